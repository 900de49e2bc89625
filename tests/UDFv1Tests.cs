/*
 * Exercises the UDFv1 layer: decoding single element bytes into Occurrence and Change objects,
 * mapping family codes and recording validation errors on packets, walking and sorting event
 * packets, and writing packets and a whole download to XML. Raw packet data comes from
 * XmlTestHelper.RawData, which places payload bytes at an offset in a zeroed buffer of the packet
 * length. Every XML check reads attributes back through XPath, and the tests share no state.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Xunit;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1;
    using Zentevik.Obtedex.TherapyDataContainers.Exception;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;

    /// <summary>
    /// Tests of the UDFv1 elements, packets and download.
    /// </summary>
    public class UDFv1Tests
    {
        [Fact]
        public void UDFv1ElementDecoding()
        {
            // Bytes are added one at a time and ToList returns the elements in the same order;
            // here the bytes with bit 1 (0x02) set decode as Occurrence, and the shifted change
            // codes, whose two low bits are zero, decode as Change.
            ElementInterval interval = new ElementInterval(2);
            interval.Add(0x46);            // occurrence bit set: Hypopnea, data 2
            interval.Add((byte)(16 << 2)); // IPAP change to 20
            interval.Add((byte)(50 << 2)); // flow change, leak 18
            interval.Add(0x2A);            // occurrence with an undefined definition
            List<Element> elements = interval.ToList();

            Occurrence hypopnea = Assert.IsType<Occurrence>(elements[0]);
            Assert.Equal(OccuranceDefValues.Hypopnea, hypopnea.Definition);
            Assert.Equal(2, hypopnea.Data);

            Change pressure = Assert.IsType<Change>(elements[1]);
            Assert.Equal(ChangeCodes.Ipap, pressure.ChangeCode);
            Assert.Equal(20, pressure.Pressure);
            // A pressure change has no leak, so reading Leak throws UdfException with
            // DataParseError; the flow change below is the mirror case, where reading Pressure
            // throws.
            Assert.Equal(UDFParserErrorType.DataParseError, Assert.Throws<UdfException>(() => pressure.Leak).ErrorType);

            Change flow = Assert.IsType<Change>(elements[2]);
            Assert.Equal(ChangeCodes.Flow, flow.ChangeCode);
            Assert.Equal(18, flow.Leak);
            Assert.Throws<UdfException>(() => flow.Pressure);

            // ToList succeeded, so an undefined definition only throws when Definition is read.
            // The offending value 0x28 is 0x2A with its two low bits cleared, and 0x28 >> 2 is 10,
            // just above the definitions 0 to 9 checked in the next test.
            UdfException unknown = Assert.Throws<UdfException>(() => ((Occurrence)elements[3]).Definition);
            Assert.Equal(UDFParserErrorType.UnknownEventType, unknown.ErrorType);
            Assert.Equal((byte)0x28, unknown.OffendingValue);

            Assert.Equal(90u, interval.SecondsFromEvent(5));
        }

        [Fact]
        public void ChangeCodeBoundariesAndOccurrenceDefinitions()
        {
            // The change code sits above the two low bits. Codes 0 to 23 are IPAP with pressure
            // code + 4 (23 gives 27), 24 to 47 are EPAP/CPAP with pressure code - 20 (24 gives 4,
            // 47 gives 27), and from 48 on they are flow changes whose leak starts at 4.
            Assert.Equal(ChangeCodes.Ipap, new Change(23 << 2).ChangeCode);
            Assert.Equal(27, new Change(23 << 2).Pressure);
            Assert.Equal(ChangeCodes.Epap_Cpap, new Change(24 << 2).ChangeCode);
            Assert.Equal(4, new Change(24 << 2).Pressure);
            Assert.Equal(ChangeCodes.Epap_Cpap, new Change(47 << 2).ChangeCode);
            Assert.Equal(27, new Change(47 << 2).Pressure);
            Assert.Equal(ChangeCodes.Flow, new Change(48 << 2).ChangeCode);
            Assert.Equal(4, new Change(48 << 2).Leak);

            // Definitions 0 to 9 map straight onto OccuranceDefValues; 0x3E carries definition 15
            // and must throw.
            for (int definition = 0; definition <= 9; definition++)
            {
                Occurrence occurrence = new Occurrence((byte)((definition << 2) | 0x02));
                Assert.Equal((OccuranceDefValues)definition, occurrence.Definition);
            }

            Assert.Throws<UdfException>(() => new Occurrence(0x3E).Definition);
        }

        [Fact]
        public void UDFv1PacketFamilyAndErrors()
        {
            UDFv1Packet packet = new UDFv1Packet();
            // Codes 0, 1 and 2 map to xPAP, Modem and Sensor and record nothing on the packet.
            Assert.Equal(FamilyTypes.xPAP, UDFv1Packet.MapFamily(packet, 0));
            Assert.Equal(FamilyTypes.Modem, UDFv1Packet.MapFamily(packet, 1));
            Assert.Equal(FamilyTypes.Sensor, UDFv1Packet.MapFamily(packet, 2));
            Assert.Empty(packet.Errors);

            // Any other code, here 7, returns Invalid and adds one error to the packet passed in,
            // with that packet as target, UnknownFormatVersion as key and Error as tag.
            Assert.Equal(FamilyTypes.Invalid, UDFv1Packet.MapFamily(packet, 7));
            ValidationResult error = Assert.Single(packet.Errors);
            Assert.Equal("Unknown format version in packet Unknown.  Offending value is 7.", error.Message);
            Assert.Same(packet, error.Target);
            Assert.Equal("UnknownFormatVersion", error.Key);
            Assert.Equal("Error", error.Tag);

            // A default UDFv1 packet names itself Unknown even when the last argument is true;
            // offending and expected values are appended as separate sentences.
            packet.AddError(UDFParserErrorType.DataParseError, "bad length", 3, 4, true);
            Assert.Equal(
                "Data parse error in packet Unknown.   Error message is bad length.  Offending value is 3.  Expected value is 4.",
                packet.Errors.Last().Message);

            // Braces pass through literally, so the message is not used as a format string, and a
            // null expected value leaves that sentence out.
            packet.AddError(UDFParserErrorType.DataParseError, "bad {length}", "{7}", null, false);
            Assert.Equal(
                "Data parse error in packet Unknown.   Error message is bad {length}.  Offending value is {7}.",
                packet.Errors.Last().Message);
        }

        [Fact]
        public void UDFv1EventPacket()
        {
            EventPacket packet = new EventPacket();
            // With length 18 and the payload at offset 13, only the three payload bytes are
            // enumerated; the last two bytes of the buffer are not part of the payload.
            packet.PacketLength = 18;
            packet.RawUDFData = XmlTestHelper.RawData(18, 13, 0x01, 0xAB, 0x10);
            packet.LogID = SessionPacketLogs.Compliance;
            packet.SessionID = 4;
            packet.TimeStamp = new DateTime(2020, 1, 2, 3, 4, 5);
            RawEvent blowerOn = new RawEvent("BlowerOn");
            blowerOn.Data["Start Cause"] = "ManualOn";
            packet.RawEvents.Add(blowerOn);

            List<byte> walked = new List<byte>();
            foreach (byte b in packet)
            {
                walked.Add(b);
            }

            Assert.Equal(new byte[] { 0x01, 0xAB, 0x10 }, walked);

            EventPacket earlier = new EventPacket();
            earlier.TimeStamp = new DateTime(2019, 1, 1);
            List<EventPacket> packets = new List<EventPacket> { packet, earlier };
            // Event packets sort by TimeStamp, so the 2019 packet comes first even though it was
            // added second.
            packets.Sort();
            Assert.Same(earlier, packets[0]);

            XmlElement root = XmlTestHelper.ToXml(packet);
            Assert.Equal("Event", root.GetAttribute("Type"));
            Assert.Equal("Compliance", XmlTestHelper.Attribute(root, "EventPacket", "LogID"));
            Assert.Equal("4", XmlTestHelper.Attribute(root, "EventPacket", "SessionID"));
            Assert.Equal(packet.TimeStamp.ToString(), XmlTestHelper.Attribute(root, "EventPacket", "Timestamp"));
            // The data key Start Cause, which contains a space, is written as a StartCause child
            // element that holds the value.
            Assert.Equal("ManualOn", XmlTestHelper.Attribute(root, "EventPacket/Event[@Type='BlowerOn']/StartCause", "Value"));
            Assert.Equal("3", XmlTestHelper.Attribute(root, "EventPacket/Data", "Count"));
            // Data is written as its byte count plus each byte as two hex digits in brackets.
            Assert.Equal("[01][AB][10]", XmlTestHelper.Attribute(root, "EventPacket/Data", "Value"));
        }

        [Fact]
        public void UDFv1ConfigPacketsXml()
        {
            GetConfigRequestPacket getRequest = new GetConfigRequestPacket();
            getRequest.RawEvents.Add(new RawEvent("Prescription"));
            XmlElement getRequestXml = XmlTestHelper.ToXml(getRequest);
            Assert.Equal("GetConfigRequest", getRequestXml.GetAttribute("Type"));
            // A get-config request writes its raw events as Event elements typed by name, as event
            // packets do.
            Assert.NotNull(getRequestXml.SelectSingleNode("GetConfigRequest/Event[@Type='Prescription']"));

            GetConfigResponsePacket getResponse = new GetConfigResponsePacket();
            getResponse.ConfigStatus = ConfigStatusType.RejectedConfigIDBad;
            getResponse.PacketLength = 12;
            getResponse.RawUDFData = XmlTestHelper.RawData(12, 8, 0x05, 0x06);
            XmlElement getResponseXml = XmlTestHelper.ToXml(getResponse);
            // The status is written by enum name as ConfigResult; from a 12-byte packet with the
            // payload at 8, only the two payload bytes appear, as with the event packet above.
            Assert.Equal("RejectedConfigIDBad", XmlTestHelper.Attribute(getResponseXml, "GetConfigResponse", "ConfigResult"));
            Assert.Equal("[05][06]", XmlTestHelper.Attribute(getResponseXml, "GetConfigResponse/Data", "Value"));

            SetConfigRequestPacket setRequest = new SetConfigRequestPacket();
            setRequest.PacketLength = 10;
            setRequest.RawUDFData = XmlTestHelper.RawData(10, 7, 0x2F);
            // Length 10 with the payload at 7 leaves one payload byte, 2F.
            Assert.Equal("[2F]", XmlTestHelper.Attribute(XmlTestHelper.ToXml(setRequest), "SetConfigRequest/Data", "Value"));

            SetConfigResponsePacket setResponse = new SetConfigResponsePacket();
            // The set response uses the UDFv1 status enum rather than ConfigStatusType but writes
            // its name in the same way.
            setResponse.ConfigStatus = UDFv1ConfigStatusType.RejectedConfigParameterOutRange;
            Assert.Equal(
                "RejectedConfigParameterOutRange",
                XmlTestHelper.Attribute(XmlTestHelper.ToXml(setResponse), "SetConfigResponse", "ConfigResult"));
        }

        [Fact]
        public void UDFv1DownloadXml()
        {
            UDFv1Download download = new UDFv1Download();
            download.AddValidPacket(new EventPacket { PacketLength = 15, RawUDFData = XmlTestHelper.RawData(15, 13) });
            download.AddInvalidPacket(new UDFv1Packet(FamilyTypes.Modem, 1));
            download.AddQuestionnaire(new QuestionnaireData());
            download.AddSession(new TherapySession { SessionID = 3 });
            // With no config payloads, the download writes no ConfigPayloads element at all rather
            // than an empty one.
            Assert.Null(XmlTestHelper.ToXml(download).SelectSingleNode("ConfigPayloads"));

            download.ConfigPayloads.Add(new UDFSetConfigResponse { ConfigStatus = ConfigStatusType.Rejected });
            XmlElement root = XmlTestHelper.ToXml(download);

            // Once a payload is added, the UnifiedDataFormat root holds counted sections for valid
            // packets, invalid packets, questionnaires and config payloads, each with a Count
            // equal to the items added, plus the therapy sessions.
            Assert.Equal("UnifiedDataFormat", root.Name);
            Assert.Equal("1", XmlTestHelper.Attribute(root, "ValidPackets", "Count"));
            Assert.NotNull(root.SelectSingleNode("ValidPackets/UDFPacket/EventPacket"));
            Assert.Equal("1", XmlTestHelper.Attribute(root, "InvalidPackets", "Count"));
            // The invalid packet keeps the family given to its constructor.
            Assert.Equal("Modem", XmlTestHelper.Attribute(root, "InvalidPackets/UDFPacket", "Family"));
            Assert.Equal("1", XmlTestHelper.Attribute(root, "QuestionnairesData", "Count"));
            Assert.Equal("3", XmlTestHelper.Attribute(root, "TherapySessions/TherapySession", "SessionID"));
            Assert.Equal("1", XmlTestHelper.Attribute(root, "ConfigPayloads", "Count"));
            Assert.Equal("Rejected", XmlTestHelper.Attribute(root, "ConfigPayloads/UDFSetConfigResponse", "ConfigStatus"));
        }
    }
}
