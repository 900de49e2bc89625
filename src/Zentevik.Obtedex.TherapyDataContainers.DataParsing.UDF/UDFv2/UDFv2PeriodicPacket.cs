/*
 * Renders a version-2 periodic packet as XML. The base classes supply the header element, record
 * counts, channel list, raw events and payload bounds. ToXml adds a Periodic element holding the
 * session identity, record layout, one ChannelDescriptor per channel, the compression scheme, the
 * events, the payload bytes and any CRC values. Channel type codes become names through an enum
 * chosen from the packet's Family and FamilyContentVersion pair. A code missing from that enum
 * prints as Invalid, and a pair with no enum keeps the raw number.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Utilities;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    public class UDFv2PeriodicPacket : UDFvNPeriodicPacket
    {
        public UDFv2PeriodicPacket()
        {
            // An empty channel list is created up front so ToXml can iterate it even when no
            // channels are added. Callers fill this same list in place.
            this.ChannelDescriptors = new List<ChannelDescriptor>();
        }

        /// <summary>
        /// Returns length of packet trailer.
        /// </summary>
        public override int CRCLength
        {
            get
            {
                // This two-byte trailer is subtracted by the base PayloadLength, so version-2
                // payloads end two bytes before PacketLength.
                return 2;
            }
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode root = base.ToXml(document);

            XmlElement periodicElement = document.CreateElement("Periodic");
            root.AppendChild(periodicElement);

            periodicElement.SetAttribute("LogID", this.LogID.ToString());
            periodicElement.SetAttribute("SessionID", this.SessionID.ToString());
            // The converted timestamp is written in the current culture's default DateTime text
            // form.
            periodicElement.SetAttribute("Timestamp", Encore.Utilities.Conversions.CtimeStructureToDateTime(this.TimeStamp).ToString());

            // These counts are written as stored. Nothing here checks NumberOfChannels against the
            // number of descriptors in the list.
            periodicElement.SetAttribute("NumberOfDataRecords", this.NumberOfDataRecords.ToString());
            periodicElement.SetAttribute("SecondsPerDataRecord", this.SecondsPerDataRecord.ToString());
            periodicElement.SetAttribute("NumberOfChannels", this.NumberOfChannels.ToString());

            XmlElement channelDescriptorsElement = document.CreateElement("ChannelDescriptors");
            periodicElement.AppendChild(channelDescriptorsElement);

            // One ChannelDescriptor child is written per list entry, in list order.
            foreach (ChannelDescriptor channelDescriptor in this.ChannelDescriptors)
            {
                XmlElement channelDescriptorElement = document.CreateElement("ChannelDescriptor");
                channelDescriptorsElement.AppendChild(channelDescriptorElement);

                // The branches cover disjoint pairs: xPAP 2, Ventilator 0, Ventilator 3,
                // Ventilator 1 or 2, AutoSV 0 and Sensor 0. For example, Ventilator version 2 with
                // code 5 prints the MerlinPeriodicChannels name for 5 if that enum defines it, and
                // Invalid otherwise. Ventilator version 4 matches no branch and falls through to
                // the raw number.
                if (this.Family == FamilyTypes.xPAP && this.FamilyContentVersion == 2)
                {
                    XpapFC2PeriodicChannels channelType = XpapFC2PeriodicChannels.Invalid;
                    // IsDefined guards the conversion because Enum.ToObject accepts any number and
                    // would otherwise produce an unnamed value whose ToString is just digits.
                    if (Enum.IsDefined(typeof(XpapFC2PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        channelType = (XpapFC2PeriodicChannels)Enum.ToObject(typeof(XpapFC2PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", channelType.ToString());

                }
                else if (this.Family == FamilyTypes.Ventilator && this.FamilyContentVersion == 0)
                {
                    VentFC0PeriodicChannels channelType = VentFC0PeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(VentFC0PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        channelType = (VentFC0PeriodicChannels)Enum.ToObject(typeof(VentFC0PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", channelType.ToString());

                }
                else if (this.Family == FamilyTypes.Ventilator && this.FamilyContentVersion == 3)
                {
                    VentFC3PeriodicChannels channelType = VentFC3PeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(VentFC3PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        channelType = (VentFC3PeriodicChannels)Enum.ToObject(typeof(VentFC3PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", channelType.ToString());

                }
                else if ((this.Family == FamilyTypes.Ventilator && (this.FamilyContentVersion == 1 || this.FamilyContentVersion == 2)))
                {
                    MerlinPeriodicChannels channelType = MerlinPeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(MerlinPeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        channelType = (MerlinPeriodicChannels)Enum.ToObject(typeof(MerlinPeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", channelType.ToString());

                }
                else if (this.Family == FamilyTypes.AutoSV && this.FamilyContentVersion == 0)
                {
                    AutosvPeriodicChannels channelType = AutosvPeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(AutosvPeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        channelType = (AutosvPeriodicChannels)Enum.ToObject(typeof(AutosvPeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", channelType.ToString());

                }
                else if (this.Family == FamilyTypes.Sensor && this.FamilyContentVersion == 0)
                {
                    SensorFC0PeriodicChannels channelType = SensorFC0PeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(SensorFC0PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        channelType = (SensorFC0PeriodicChannels)Enum.ToObject(typeof(SensorFC0PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", channelType.ToString());

                }
                else
                {
                    // Pairs that match no branch keep the numeric code, so the output still
                    // records the channel type.
                    channelDescriptorElement.SetAttribute("ChannelType", channelDescriptor.ChannelTypeCode.ToString());
                }


                // Written for every channel, whichever branch produced its type.
                channelDescriptorElement.SetAttribute("SamplesPerDataRecord", channelDescriptor.SamplesPerDataRecord.ToString());
            }

            periodicElement.SetAttribute("CompressionScheme", this.CompressionScheme.ToString());

            foreach (RawEvent rawEvent in this.RawEvents)
            {
                periodicElement.AppendChild(rawEvent.ToXml(document));
            }

            // No payload bytes are emitted when NumberOfDataRecords is 0, because the base then
            // reports a length of 0.
            if (this.PayloadLength > 0)
            {
                List<byte> payloadBytes = RawUDFData.GetRange(PayloadStart, PayloadLength);
                XMLUtility.ToXmlData(document, periodicElement, payloadBytes, true);
            }

            // Unlike the configuration response, CRC values are written whether or not a payload
            // exists.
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
    }
}
