/*
 * Renders a version-3 periodic packet as XML in the same shape as version 2, with three
 * differences. It uses a four-byte CRC trailer, writes a BitsPerSample attribute per channel, and
 * names channel types only for xPAP content version 6. It also implements IFormatParsable by
 * reading a single byte of the raw packet as a format identifier.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Utilities;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.Interfaces;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    public class UDFv3PeriodicPacket : UDFvNPeriodicPacket, IFormatParsable
    {
        /// <summary>
        /// Unlike version 2, this constructor creates no channel list. ChannelDescriptors must
        /// therefore be assigned before ToXml, which iterates it.
        /// </summary>
        public UDFv3PeriodicPacket()
            : base()
        {
        }

        /// <summary>
        /// Returns length of packet trailer.
        /// </summary>
        public override int CRCLength
        {
            get
            {
                // With four trailer bytes, PacketLength 100 and PayloadStart 30 give a base
                // PayloadLength of 100 - 30 - 4 = 66.
                return 4;
            }
        }

        override public XmlNode ToXml(XmlDocument document)
        {
            XmlNode root = base.ToXml(document);

            XmlElement periodicElement = document.CreateElement("Periodic");
            root.AppendChild(periodicElement);

            periodicElement.SetAttribute("LogID", this.LogID.ToString());
            periodicElement.SetAttribute("SessionID", this.SessionID.ToString());
            periodicElement.SetAttribute("Timestamp", Encore.Utilities.Conversions.CtimeStructureToDateTime(this.TimeStamp).ToString());

            periodicElement.SetAttribute("NumberOfDataRecords", this.NumberOfDataRecords.ToString());
            periodicElement.SetAttribute("SecondsPerDataRecord", this.SecondsPerDataRecord.ToString());
            periodicElement.SetAttribute("NumberOfChannels", this.NumberOfChannels.ToString());

            XmlElement channelDescriptorsElement = document.CreateElement("ChannelDescriptors");
            periodicElement.AppendChild(channelDescriptorsElement);

            foreach (ChannelDescriptor channelDescriptor in this.ChannelDescriptors)
            {
                XmlElement channelDescriptorElement = document.CreateElement("ChannelDescriptor");
                channelDescriptorsElement.AppendChild(channelDescriptorElement);

                // Only this one family and version pair is mapped to names. Every other pair
                // writes the numeric code.
                if (this.Family == FamilyTypes.xPAP && this.FamilyContentVersion == 6)
                {
                    XpapFC6PeriodicChannels channelType = XpapFC6PeriodicChannels.Invalid;
                    // A code that XpapFC6PeriodicChannels does not define stays Invalid rather
                    // than printing as bare digits.
                    if (Enum.IsDefined(typeof(XpapFC6PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        channelType = (XpapFC6PeriodicChannels)Enum.ToObject(typeof(XpapFC6PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", channelType.ToString());
                }
                else
                {
                    channelDescriptorElement.SetAttribute("ChannelType", channelDescriptor.ChannelTypeCode.ToString());
                }

                channelDescriptorElement.SetAttribute("SamplesPerDataRecord", channelDescriptor.SamplesPerDataRecord.ToString());
                // Version 3 writes the per-channel sample width, which the version-2 output omits.
                channelDescriptorElement.SetAttribute("BitsPerSample", channelDescriptor.BitsPerSample.ToString());

            }

            periodicElement.SetAttribute("CompressionScheme", this.CompressionScheme.ToString());

            foreach (RawEvent rawEvent in this.RawEvents)
            {
                periodicElement.AppendChild(rawEvent.ToXml(document));
            }

            if (this.PayloadLength > 0)
            {
                List<byte> payloadBytes = RawUDFData.GetRange(PayloadStart, PayloadLength);
                // No payload bytes are written when NumberOfDataRecords is 0, because the base
                // length is then 0.
                XMLUtility.ToXmlData(document, periodicElement, payloadBytes, true);
            }

            // CRC values are written independently of whether a payload exists.
            if (RecordedCRC != null)
            {
                periodicElement.SetAttribute("RecordedCRC", "0x" + RecordedCRC.Value.ToString("X2"));
            }
            if (ComputedCRC != null)
            {
                periodicElement.SetAttribute("ComputedCRC", "0x" + ComputedCRC.Value.ToString("X2"));
            }

            return root;
        }

        public uint GetFormatId(int currentPosition)
        {
            // Returns the byte at currentPosition widened to uint. A position outside RawUDFData
            // makes the indexer throw ArgumentOutOfRangeException.
            return this.RawUDFData[currentPosition];
        }
    }
}
