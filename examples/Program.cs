/*
 * Builds a download the way a reader would: one session, three valid packets with their side data,
 * and one invalid packet that carries an error. It then writes the whole download as indented XML
 * to the console and prints that packet's error messages. The session ID is the key that links the
 * session, the event and periodic packets, and the channel set. The XML is written before the
 * messages, and both come from the same invalidPacket instance.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Example
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Zentevik.Obtedex.TherapyDataContainers.Base;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
    using Zentevik.Obtedex.TherapyDataContainers.Exception;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;
    using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;

    /// <summary>
    /// Builds a UDFvN download as a UDF reader would, then prints its debug XML and the errors found.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        public static void Main()
        {
            // The same ID goes on the session, on both session packets and on the ChannelSets key,
            // so all of them refer to one session.
            const uint sessionID = 1;
            const uint timeStamp = 1700000000;
            UDFvNDownload download = new UDFvNDownload();
            download.AddSession(new TherapySession { SessionID = sessionID });

            UDFv3EventPacket eventPacket = new UDFv3EventPacket { MajorVersion = 3, Family = FamilyTypes.xPAP, FamilyContentVersion = 6 };
            eventPacket.LogID = SessionPacketLogs.SuperCompliance;
            eventPacket.SessionID = sessionID;
            eventPacket.TimeStamp = timeStamp;
            // The dictionary key matches the entry's own EventID, 0.
            eventPacket.EventDictionary[0] = new EventDictionaryEntry { EventID = 0, EventSize = 4 };
            eventPacket.RawEvents.Add(new RawEvent("SessionBegin", new Dictionary<string, string> { { "Start Cause", "ManualOn" } }));
            download.AddValidPacket(eventPacket);

            UDFv2PeriodicPacket periodicPacket = new UDFv2PeriodicPacket { MajorVersion = 2, Family = FamilyTypes.xPAP, FamilyContentVersion = 2 };
            periodicPacket.LogID = SessionPacketLogs.QSeriesAndSV4Periodic;
            periodicPacket.SessionID = sessionID;
            periodicPacket.TimeStamp = timeStamp;
            // NumberOfChannels is 1 to match the single descriptor added below and the single
            // channel put in ChannelSets.
            periodicPacket.NumberOfChannels = 1;
            periodicPacket.SecondsPerDataRecord = 1;
            periodicPacket.ChannelDescriptors.Add(new UDFvNPeriodicPacket.ChannelDescriptor { ChannelTypeCode = 0, SamplesPerDataRecord = 5 });
            download.AddValidPacket(periodicPacket);
            // The channel set is keyed by the session ID and holds one channel, matching the one
            // channel descriptor.
            download.ChannelSets[sessionID] = new List<Channel> { new PeriodicChannel(PeriodicChannelTypes.Flow) };

            UDFv3GetConfigResponsePacket configPacket = new UDFv3GetConfigResponsePacket { MajorVersion = 3, Family = FamilyTypes.xPAP, FamilyContentVersion = 6 };
            configPacket.ConfigStatus = ConfigStatusType.Acknowledge;
            // A length equal to the payload start means the packet declares no payload bytes. The
            // device status travels separately through ConfigPayloads.
            configPacket.PacketLength = (uint)UDFv3GetConfigResponsePacket.PayloadStart;
            download.AddValidPacket(configPacket);
            UDFvNDeviceStatusGetConfigResponse deviceStatus = new UDFvNDeviceStatusGetConfigResponse();
            deviceStatus.DeviceStatus[DevicePropertyNames.AutoTrial] = "Completed";
            download.ConfigPayloads.Add(deviceStatus);

            UDFInvalidTypePacket invalidPacket = new UDFInvalidTypePacket { MajorVersion = 3, PacketLength = 6 };
            // The error recorded here is the one printed by the loop at the end.
            invalidPacket.AddError(UDFParserErrorType.UnknownEventType, "packet type not defined", 0x42, null, true);
            download.AddInvalidPacket(invalidPacket);

            XmlDocument document = new XmlDocument();
            // ToXml only creates the node, and appending it makes it the document root.
            document.AppendChild(download.ToXml(document));
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
            // Disposing the writer flushes the XML to the console before the blank line and the
            // error messages are written.
            using (XmlWriter writer = XmlWriter.Create(Console.Out, settings))
            {
                document.Save(writer);
            }

            Console.WriteLine();
            foreach (ValidationResult error in invalidPacket.Errors)
            {
                Console.WriteLine(error.Message);
            }
        }
    }
}
