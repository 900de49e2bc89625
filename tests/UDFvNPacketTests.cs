/*
 * Covers the UDFv2 and UDFv3 packet classes and the shared UDFvN base: XML output of session,
 * config and periodic packets, the ordering of session packets, payload length rules, error
 * message text, and the tables that name periodic channel types and UDFv3 dictionary events. The
 * three private helpers at the end each build a minimal packet, write it through
 * XmlTestHelper.ToXml and read back one attribute. That turns each table check into a single call
 * taking a family or log, a content version or family, and a code. No test shares state with
 * another.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Xunit;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
    using Zentevik.Obtedex.TherapyDataContainers.Exception;

    /// <summary>
    /// Tests of the UDFv2 and UDFv3 packets.
    /// </summary>
    public class UDFvNPacketTests
    {
        [Fact]
        public void UDFv2AndUDFv3SessionPackets()
        {
            UDFv2EventPacket packet = new UDFv2EventPacket();
            packet.Family = FamilyTypes.xPAP;
            packet.LogID = SessionPacketLogs.Device;
            packet.SessionID = 9;
            // TimeStamp counts seconds from 1970-01-01, so 86400 is written as 1970-01-02 through
            // DateTime.ToString.
            packet.TimeStamp = 86400;
            // CRCs are written as 0x followed by at least two upper-case hex digits (15 gives
            // 0x0F); the computed CRC, never set here, is expected to be empty.
            packet.RecordedCRC = 0x1234;
            packet.PacketLength = 20;
            packet.RawUDFData = XmlTestHelper.RawData(20, 16, 0x0C, 0x0D);
            packet.RawEvents.Add(new RawEvent("DeviceOn"));

            XmlElement root = XmlTestHelper.ToXml(packet);
            Assert.Equal("xPAP", root.GetAttribute("Family"));
            Assert.Equal("Device", XmlTestHelper.Attribute(root, "EventPacket", "LogID"));
            Assert.Equal("9", XmlTestHelper.Attribute(root, "EventPacket", "SessionID"));
            Assert.Equal(new DateTime(1970, 1, 2).ToString(), XmlTestHelper.Attribute(root, "EventPacket", "Timestamp"));
            Assert.Equal("0x1234", XmlTestHelper.Attribute(root, "EventPacket", "RecordedCRC"));
            Assert.Empty(XmlTestHelper.Attribute(root, "EventPacket", "ComputedCRC"));
            // A raw event with no unparsed data writes HasUnparsedData as False.
            Assert.Equal("False", XmlTestHelper.Attribute(root, "EventPacket/Event", "HasUnparsedData"));
            Assert.Equal("[0C][0D]", XmlTestHelper.Attribute(root, "EventPacket/Data", "Value"));

            UDFv2EventPacket error = new UDFv2EventPacket { LogID = SessionPacketLogs.Error, TimeStamp = 1 };
            UDFv2EventPacket late = new UDFv2EventPacket { LogID = SessionPacketLogs.Compliance, TimeStamp = 5 };
            UDFv2EventPacket early = new UDFv2EventPacket { LogID = SessionPacketLogs.Compliance, TimeStamp = 2 };
            // Sorting puts the Error log packet last even though its timestamp, 1, is the
            // smallest, while the two Compliance packets are ordered by timestamp, 2 before 5.
            List<UDFSessionPacket> packets = new List<UDFSessionPacket> { error, late, early };
            packets.Sort();
            Assert.Equal(new UDFSessionPacket[] { early, late, error }, packets);

            UDFv3EventPacket v3Packet = new UDFv3EventPacket();
            v3Packet.EventDictionary[1] = new EventDictionaryEntry { EventID = 1, EventSize = 6 };
            v3Packet.RawUDFData = XmlTestHelper.RawData(8, 3, 0x21);
            // GetEventDictionarySize looks up the entry's EventSize by event ID and throws
            // KeyNotFoundException for an ID not in the dictionary, here 2.
            Assert.Equal(6u, v3Packet.GetEventDictionarySize(1));
            Assert.Throws<KeyNotFoundException>(() => v3Packet.GetEventDictionarySize(2));
            // GetFormatId reads the byte at the given offset of the raw data, and offset 3 holds
            // 0x21.
            Assert.Equal(0x21u, v3Packet.GetFormatId(3));
        }

        [Fact]
        public void PeriodicChannelTypesNamedByFamilyAndContentVersion()
        {
            // V2 channel names depend on both family and family content version: for a ventilator,
            // code 2 names Leak in version 0, MinimumIPAP in versions 1 and 2, and TotalLeak in
            // version 3.
            Assert.Equal("Flow", V2ChannelType(FamilyTypes.xPAP, 2, 0));
            Assert.Equal("Leak", V2ChannelType(FamilyTypes.Ventilator, 0, 2));
            Assert.Equal("MinimumIPAP", V2ChannelType(FamilyTypes.Ventilator, 1, 2));
            Assert.Equal("MinimumIPAP", V2ChannelType(FamilyTypes.Ventilator, 2, 2));
            Assert.Equal("TotalLeak", V2ChannelType(FamilyTypes.Ventilator, 3, 2));
            Assert.Equal("Ipap", V2ChannelType(FamilyTypes.AutoSV, 0, 1));
            Assert.Equal("SpO2", V2ChannelType(FamilyTypes.Sensor, 0, 1));
            // A code missing from a known table writes Invalid, while an unmapped content version,
            // such as xPAP version 4, writes the bare code number instead.
            Assert.Equal("Invalid", V2ChannelType(FamilyTypes.Sensor, 0, 9));
            Assert.Equal("1", V2ChannelType(FamilyTypes.xPAP, 4, 1));

            // UDFv3 packets follow the same rules with their own tables: xPAP version 6 knows code
            // 1 but not code 9, and AutoSV version 3 falls back to the number.
            Assert.Equal("Pressure", V3ChannelType(FamilyTypes.xPAP, 6, 1));
            Assert.Equal("Invalid", V3ChannelType(FamilyTypes.xPAP, 6, 9));
            Assert.Equal("1", V3ChannelType(FamilyTypes.AutoSV, 3, 1));
        }

        [Fact]
        public void V3EventDictionaryNamedByLogAndFamily()
        {
            // Event names depend on both the log and the family, and the same ID can name
            // different events, so each case pins down one combination.
            Assert.Equal("SessionEnd", V3EventName(SessionPacketLogs.Compliance, FamilyTypes.Ventilator, 2));
            Assert.Equal("CPAPCheckStats", V3EventName(SessionPacketLogs.SuperCompliance, FamilyTypes.xPAP, 11));
            Assert.Equal("Alarms", V3EventName(SessionPacketLogs.SuperCompliance, FamilyTypes.AutoSV, 9));
            Assert.Equal("PatientConnect", V3EventName(SessionPacketLogs.SuperCompliance, FamilyTypes.Ventilator, 4));
            Assert.Equal("Device", V3EventName(SessionPacketLogs.SuperCompliance, FamilyTypes.Sensor, 3));
            Assert.Equal("MicroPIState", V3EventName(SessionPacketLogs.SuperComplianceDetails, FamilyTypes.xPAP, 19));
            Assert.Equal("TimedBreath", V3EventName(SessionPacketLogs.SuperComplianceDetails, FamilyTypes.AutoSV, 2));
            Assert.Equal("LowTidalVolumeAlarm", V3EventName(SessionPacketLogs.SuperComplianceDetails, FamilyTypes.Ventilator, 15));
            // Modem packets in the SuperComplianceDetails log have their own table, in which ID 4
            // names Error.
            Assert.Equal("Error", V3EventName(SessionPacketLogs.SuperComplianceDetails, FamilyTypes.Modem, 4));
            Assert.Equal("Oximetry", V3EventName(SessionPacketLogs.Device, FamilyTypes.xPAP, 6));

            UDFv3EventPacket packet = new UDFv3EventPacket();
            packet.RawEvents.Add(new RawEvent("Parsed"));
            packet.RawEvents.Add(new RawEvent("Partial") { HasUnparsedData = true });
            // The packet-level flag is True as soon as one raw event has unparsed data, even when
            // the other event does not.
            Assert.Equal("True", XmlTestHelper.Attribute(XmlTestHelper.ToXml(packet), "EventPacket", "HasUnparsedData"));
        }

        [Fact]
        public void UDFv2AndUDFv3ConfigPacketsXml()
        {
            UDFv3GetConfigResponsePacket v3Response = new UDFv3GetConfigResponsePacket();
            v3Response.ConfigStatus = ConfigStatusType.Acknowledge;
            v3Response.PacketLength = 14;
            v3Response.RawUDFData = XmlTestHelper.RawData(14, 8, 0x01, 0x02);
            v3Response.RecordedCRC = 0xAB;
            v3Response.ComputedCRC = 0xAC;
            XmlElement v3ResponseXml = XmlTestHelper.ToXml(v3Response);
            // Both CRCs are written in hex; with length 14 and the payload at 8, only the two
            // bytes 01 and 02 count as payload, leaving four trailing bytes out.
            Assert.Equal("Acknowledge", XmlTestHelper.Attribute(v3ResponseXml, "GetConfigResponse", "ConfigResult"));
            Assert.Equal("[01][02]", XmlTestHelper.Attribute(v3ResponseXml, "GetConfigResponse/Data", "Value"));
            Assert.Equal("0xAB", XmlTestHelper.Attribute(v3ResponseXml, "GetConfigResponse", "RecordedCRC"));
            Assert.Equal("0xAC", XmlTestHelper.Attribute(v3ResponseXml, "GetConfigResponse", "ComputedCRC"));

            UDFv2SetConfigRequestPacket v2SetRequest = new UDFv2SetConfigRequestPacket();
            v2SetRequest.ConfigurationParameter = 5;
            v2SetRequest.PacketLength = 11;
            v2SetRequest.RawUDFData = XmlTestHelper.RawData(11, 7, 0x0A, 0x0B);
            v2SetRequest.RecordedCRC = 0x0F;
            XmlElement v2SetRequestXml = XmlTestHelper.ToXml(v2SetRequest);
            // The v2 set request writes its parameter and its payload as attributes of
            // SetConfigRequest rather than in a Data child; 11 bytes with the payload at 7 leaves
            // the two bytes 0A and 0B.
            Assert.Equal("5", XmlTestHelper.Attribute(v2SetRequestXml, "SetConfigRequest", "ConfigurationParameter"));
            Assert.Equal("[0A][0B]", XmlTestHelper.Attribute(v2SetRequestXml, "SetConfigRequest", "Data"));
            Assert.Equal("0x0F", XmlTestHelper.Attribute(v2SetRequestXml, "SetConfigRequest", "RecordedCRC"));

            UDFv2GetConfigRequestPacket v2GetRequest = new UDFv2GetConfigRequestPacket();
            v2GetRequest.ConfigStatus = ConfigStatusType.RejectedDeviceBusy;
            v2GetRequest.ComputedCRC = 0x1F;
            v2GetRequest.RawEvents.Add(new RawEvent("TrialStatus"));
            XmlElement v2GetRequestXml = XmlTestHelper.ToXml(v2GetRequest);
            // The get request writes the computed CRC that was set, 0x1F, and its raw events as
            // Event elements typed by name.
            Assert.Equal("0x1F", XmlTestHelper.Attribute(v2GetRequestXml, "GetConfigRequest", "ComputedCRC"));
            Assert.NotNull(v2GetRequestXml.SelectSingleNode("GetConfigRequest/Event[@Type='TrialStatus']"));

            UDFv2ModemFCV0GetConfigRequestPacket modemRequest = new UDFv2ModemFCV0GetConfigRequestPacket();
            modemRequest.ConfigStatus = ConfigStatusType.Rejected;
            // The modem request writes ConfigStatus as a number, with Rejected giving 1, while the
            // other packets here write status names.
            Assert.Equal("1", XmlTestHelper.Attribute(XmlTestHelper.ToXml(modemRequest), "GetConfigRequest", "ConfigStatus"));

            UDFv2ModemFCV0GetConfigResponsePacket modemResponse = new UDFv2ModemFCV0GetConfigResponsePacket();
            modemResponse.PacketLength = 12;
            modemResponse.RawUDFData = XmlTestHelper.RawData(12, 9, 0x07);
            // The modem response writes its single payload byte as plain decimal, 7, rather than
            // in the bracketed hex form.
            Assert.Equal("7", XmlTestHelper.Attribute(XmlTestHelper.ToXml(modemResponse), "GetConfigResponse/Data", "Value"));

            // Each protocol version has its own set-response status enum, and each writes the
            // status by name.
            UDFv2SetConfigResponsePacket v2SetResponse = new UDFv2SetConfigResponsePacket { ConfigStatus = UDFv2ConfigStatusType.Invalid };
            Assert.Equal("Invalid", XmlTestHelper.Attribute(XmlTestHelper.ToXml(v2SetResponse), "SetConfigResponse", "ConfigResult"));

            UDFv3SetConfigResponsePacket v3SetResponse = new UDFv3SetConfigResponsePacket { ConfigStatus = UDFv3ConfigStatusType.RejectedDeviceBusy };
            Assert.Equal("RejectedDeviceBusy", XmlTestHelper.Attribute(XmlTestHelper.ToXml(v3SetResponse), "SetConfigResponse", "ConfigResult"));
        }

        [Fact]
        public void PacketsWithoutPayloadWriteNoData()
        {
            UDFv2GetConfigResponsePacket v2Response = new UDFv2GetConfigResponsePacket { PacketLength = 8, RecordedCRC = 1 };
            // Each of these lengths gives a payload length of 0, and then no Data element is
            // written; the RecordedCRC attribute is expected to be empty even though the property
            // is 1.
            Assert.Equal(0, v2Response.PayloadLength);
            XmlElement v2ResponseXml = XmlTestHelper.ToXml(v2Response);
            Assert.Null(v2ResponseXml.SelectSingleNode("GetConfigResponse/Data"));
            Assert.Empty(XmlTestHelper.Attribute(v2ResponseXml, "GetConfigResponse", "RecordedCRC"));

            Assert.Equal(0, new UDFv2ModemFCV0GetConfigResponsePacket { PacketLength = 9 }.PayloadLength);
            Assert.Equal(0, new UDFv3GetConfigResponsePacket { PacketLength = 8 }.PayloadLength);
            Assert.Equal(0, new UDFv2EventPacket { PacketLength = 16 }.PayloadLength);
            Assert.Equal(0, new UDFv1.GetConfigResponsePacket { PacketLength = 8 }.PayloadLength);

            // A periodic packet's payload length follows its record count rather than its packet
            // length: zero records give 0 and no Data element, and one record gives 8 bytes, read
            // from PayloadStart 20.
            UDFv2PeriodicPacket periodic = new UDFv2PeriodicPacket { PacketLength = 30, PayloadStart = 20, RawUDFData = XmlTestHelper.RawData(30, 20) };
            Assert.Equal(0, periodic.PayloadLength);
            Assert.Null(XmlTestHelper.ToXml(periodic).SelectSingleNode("Periodic/Data"));
            periodic.NumberOfDataRecords = 1;
            Assert.Equal(8, periodic.PayloadLength);
            Assert.Equal("8", XmlTestHelper.Attribute(XmlTestHelper.ToXml(periodic), "Periodic/Data", "Count"));
        }

        [Fact]
        public void UDFvNPacketErrors()
        {
            // When true is passed, a session packet is named by log and timestamp, and 60 seconds
            // from 1970-01-01 is written as 00:01:00 of that day.
            UDFv2EventPacket session = new UDFv2EventPacket { LogID = SessionPacketLogs.Error, TimeStamp = 60 };
            session.AddError(UDFParserErrorType.DataParseError, "bad", 3, 4, true);
            Assert.Equal(
                "Data parse error in packet LogID: Error, Timestamp: " + new DateTime(1970, 1, 1, 0, 1, 0)
                    + ".   Error message is bad.  Offending value is 3.  Expected value is 4.",
                Assert.Single(session.Errors).Message);

            UDFv2SetConfigResponsePacket nonSession = new UDFv2SetConfigResponsePacket { PacketLength = 8 };
            // When true is passed, other packets are named by type and length; null message,
            // offending and expected parts are left out, so the message ends after the packet
            // name.
            nonSession.AddError(UDFParserErrorType.UnknownEventType, null, null, null, true);
            Assert.Equal("Unknown event type in packet Type: SetConfigResponse, Length: 8.", Assert.Single(nonSession.Errors).Message);

            // With false passed, an invalid-type packet is named Unknown, and only the offending
            // value sentence is added.
            UDFInvalidTypePacket invalid = new UDFInvalidTypePacket { MajorVersion = 2, PacketLength = 6 };
            invalid.AddError(UDFParserErrorType.UnknownFormatVersion, null, 9, null, false);
            Assert.Equal("Unknown format version in packet Unknown.  Offending value is 9.", Assert.Single(invalid.Errors).Message);

            // Passing false names every packet Unknown, and braces in any part are written
            // literally, so no part is treated as a format string.
            session.AddError(UDFParserErrorType.DataParseError, "bad {x}", null, "}", false);
            nonSession.AddError(UDFParserErrorType.DataParseError, null, "{", null, false);
            invalid.AddError(UDFParserErrorType.DataParseError, "{0}", null, null, false);
            Assert.Equal("Data parse error in packet Unknown.   Error message is bad {x}.  Expected value is }.", session.Errors.Last().Message);
            Assert.Equal("Data parse error in packet Unknown.  Offending value is {.", nonSession.Errors.Last().Message);
            Assert.Equal("Data parse error in packet Unknown.   Error message is {0}.", invalid.Errors.Last().Message);

            XmlElement invalidXml = XmlTestHelper.ToXml(invalid);
            // The invalid packet writes its major version, its length and Type Invalid, but no
            // Family attribute.
            Assert.Equal("2", invalidXml.GetAttribute("UDFVersion"));
            Assert.Equal("6", invalidXml.GetAttribute("Length"));
            Assert.Equal("Invalid", invalidXml.GetAttribute("Type"));
            Assert.False(invalidXml.HasAttribute("Family"));
        }

        [Fact]
        public void AddErrorWritesUnknownIdentityWhenNotAvailable()
        {
            UDFv2EventPacket session = new UDFv2EventPacket();
            // With false passed, a session packet with no log or timestamp set is named Unknown.
            session.AddError(UDFParserErrorType.DataParseError, null, null, 4, false);
            Assert.Equal("Data parse error in packet Unknown.  Expected value is 4.", Assert.Single(session.Errors).Message);

            UDFInvalidTypePacket invalid = new UDFInvalidTypePacket { PacketLength = 6 };
            // With true passed, an invalid-type packet is named by Type: Invalid and its length,
            // even with no version set.
            invalid.AddError(UDFParserErrorType.DataParseError, "short", null, null, true);
            Assert.Equal("Data parse error in packet Type: Invalid, Length: 6.   Error message is short.", Assert.Single(invalid.Errors).Message);

            UDFv3SetConfigResponsePacket nonSession = new UDFv3SetConfigResponsePacket();
            // With every part null and false passed, the message holds only the error type and
            // Unknown.
            nonSession.AddError(UDFParserErrorType.DataParseError, null, null, null, false);
            Assert.Equal("Data parse error in packet Unknown.", Assert.Single(nonSession.Errors).Message);
        }

        /// <summary>
        /// Returns the channel type a UDFv2 periodic packet writes for the code.
        /// </summary>
        private static string V2ChannelType(FamilyTypes family, byte version, uint code)
        {
            // The packet holds exactly one descriptor, so the XPath finds that descriptor's
            // ChannelType.
            UDFv2PeriodicPacket packet = new UDFv2PeriodicPacket { Family = family, FamilyContentVersion = version };
            packet.ChannelDescriptors.Add(new UDFvNPeriodicPacket.ChannelDescriptor { ChannelTypeCode = code });
            return XmlTestHelper.Attribute(XmlTestHelper.ToXml(packet), "Periodic/ChannelDescriptors/ChannelDescriptor", "ChannelType");
        }

        /// <summary>
        /// Returns the channel type a UDFv3 periodic packet writes for the code.
        /// </summary>
        private static string V3ChannelType(FamilyTypes family, byte version, uint code)
        {
            UDFv3PeriodicPacket packet = new UDFv3PeriodicPacket { Family = family, FamilyContentVersion = version };
            // A new descriptor list is assigned here before the descriptor is added, while the
            // UDFv2 helper adds to the packet's existing list.
            packet.ChannelDescriptors = new List<UDFvNPeriodicPacket.ChannelDescriptor>();
            packet.ChannelDescriptors.Add(new UDFvNPeriodicPacket.ChannelDescriptor { ChannelTypeCode = code });
            return XmlTestHelper.Attribute(XmlTestHelper.ToXml(packet), "Periodic/ChannelDescriptors/ChannelDescriptor", "ChannelType");
        }

        /// <summary>
        /// Returns the event name a UDFv3 event packet writes for the ID in its dictionary.
        /// </summary>
        private static string V3EventName(SessionPacketLogs log, FamilyTypes family, uint id)
        {
            UDFv3EventPacket packet = new UDFv3EventPacket { LogID = log, Family = family };
            // The entry's key and its EventID are the same ID, and the written EventID attribute
            // holds the name looked up from log, family and ID, not the number.
            packet.EventDictionary[id] = new EventDictionaryEntry { EventID = id, EventSize = 1 };
            return XmlTestHelper.Attribute(XmlTestHelper.ToXml(packet), "EventPacket/EventDictionary/EventDictionaryEntry", "EventID");
        }
    }
}
