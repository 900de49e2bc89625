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
            this.ChannelDescriptors = new List<ChannelDescriptor>();
        }

        /// <summary>
        /// Returns length of packet trailer.
        /// </summary>
        public override int CRCLength
        {
            get
            {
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

                if (this.Family == FamilyTypes.xPAP && this.FamilyContentVersion == 2)
                {
                    XpapFC2PeriodicChannels newRates = XpapFC2PeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(XpapFC2PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        newRates = (XpapFC2PeriodicChannels)Enum.ToObject(typeof(XpapFC2PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", newRates.ToString());

                }
                else if (this.Family == FamilyTypes.Ventilator && this.FamilyContentVersion == 0)
                {
                    VentFC0PeriodicChannels newRates = VentFC0PeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(VentFC0PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        newRates = (VentFC0PeriodicChannels)Enum.ToObject(typeof(VentFC0PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", newRates.ToString());

                }
                else if (this.Family == FamilyTypes.Ventilator && this.FamilyContentVersion == 3)
                {
                    VentFC3PeriodicChannels newRates = VentFC3PeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(VentFC3PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        newRates = (VentFC3PeriodicChannels)Enum.ToObject(typeof(VentFC3PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", newRates.ToString());

                }
                else if ((this.Family == FamilyTypes.Ventilator && (this.FamilyContentVersion == 1 || this.FamilyContentVersion == 2)))
                {
                    MerlinPeriodicChannels newRates = MerlinPeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(MerlinPeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        newRates = (MerlinPeriodicChannels)Enum.ToObject(typeof(MerlinPeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", newRates.ToString());

                }
                else if (this.Family == FamilyTypes.AutoSV && this.FamilyContentVersion == 0)
                {
                    AutosvPeriodicChannels newRates = AutosvPeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(AutosvPeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        newRates = (AutosvPeriodicChannels)Enum.ToObject(typeof(AutosvPeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", newRates.ToString());

                }
                else if (this.Family == FamilyTypes.Sensor && this.FamilyContentVersion == 0)
                {
                    SensorFC0PeriodicChannels newRates = SensorFC0PeriodicChannels.Invalid;
                    if (Enum.IsDefined(typeof(SensorFC0PeriodicChannels), (int)channelDescriptor.ChannelTypeCode))
                    {
                        newRates = (SensorFC0PeriodicChannels)Enum.ToObject(typeof(SensorFC0PeriodicChannels), channelDescriptor.ChannelTypeCode);
                    }
                    channelDescriptorElement.SetAttribute("ChannelType", newRates.ToString());

                }
                else
                {
                    channelDescriptorElement.SetAttribute("ChannelType", channelDescriptor.ChannelTypeCode.ToString());
                }


                channelDescriptorElement.SetAttribute("SamplesPerDataRecord", channelDescriptor.SamplesPerDataRecord.ToString());
            }

            periodicElement.SetAttribute("CompressionScheme", this.CompressionScheme.ToString());

            foreach (RawEvent rawEvent in this.RawEvents)
            {
                periodicElement.AppendChild(rawEvent.ToXml(document));
            }

            if (this.PayloadLength > 0)
            {
                List<byte> payloadBytes = RawUDFData.GetRange(PayloadStart, PayloadLength);
                XMLUtility.ToXmlData(document, periodicElement, payloadBytes, true);
            }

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
