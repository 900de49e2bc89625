/*
 * Checks how config payloads, the snore counter and the UDFv2 modem event format list behave,
 * mostly by writing each object to XML through XmlTestHelper.ToXml and reading attributes back by
 * XPath. Each test builds its own objects, so nothing depends on parsing raw packets and no state
 * is shared between tests.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Xunit;
    using Zentevik.Obtedex.TherapyDataContainers.Base;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
    using Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;

    /// <summary>
    /// Tests of the config payloads, the snore counter and the modem format IDs.
    /// </summary>
    public class PayloadTests
    {
        [Fact]
        public void ConfigPayloadsXml()
        {
            // The get-config response writes the APN and username as given but masks the password
            // with eight asterisks, so the six-letter secret is written as ********.
            UDFv1ModemFCV0GetConfigResponseID1 apn = new UDFv1ModemFCV0GetConfigResponseID1 { AccessPointName = "apn.example", Username = "user", Password = "secret" };
            XmlElement apnXml = XmlTestHelper.ToXml(apn);
            Assert.Equal("Acknowledge", apnXml.GetAttribute("ConfigStatus"));
            Assert.Equal("UDFv1ModemFCV0GetConfigID1", apnXml.GetAttribute("PayloadType"));
            Assert.Equal("apn.example", XmlTestHelper.Attribute(apnXml, "Data/APN", "value"));
            Assert.Equal("user", XmlTestHelper.Attribute(apnXml, "Data/username", "value"));
            Assert.Equal("********", XmlTestHelper.Attribute(apnXml, "Data/password", "value"));

            // The set-config request masks its password the same way, so neither direction writes
            // the real value into XML.
            UDFv1ModemFCV0SetConfigRequestID1 apnRequest = new UDFv1ModemFCV0SetConfigRequestID1 { Password = "secret" };
            XmlElement apnRequestXml = XmlTestHelper.ToXml(apnRequest);
            Assert.Equal("UDFv1ModemFCV0SetConfigID1", apnRequestXml.GetAttribute("PayloadType"));
            Assert.Equal("********", XmlTestHelper.Attribute(apnRequestXml, "Data/password", "value"));

            UDFvNDeviceStatusGetConfigResponse status = new UDFvNDeviceStatusGetConfigResponse();
            // The null entry still counts, so Count is 2, and it is written as a Property without
            // a Value attribute.
            status.DeviceStatus[DevicePropertyNames.AutoTrial] = "Active";
            status.DeviceStatus[DevicePropertyNames.CPAPCheck] = null;
            XmlElement statusXml = XmlTestHelper.ToXml(status);
            // The root element takes the UDFv2 xPAP config response ID 5 name rather than the
            // UDFvN class name, so the XPaths below start from that element.
            Assert.Equal("UDFv2XPapFCV3and4GetConfigResponseID5", statusXml.Name);
            Assert.Equal("2", XmlTestHelper.Attribute(statusXml, "Data/TrialStatus", "Count"));
            Assert.Equal("Active", XmlTestHelper.Attribute(statusXml, "Data/TrialStatus/Property[@Name='AutoTrial']", "Value"));
            Assert.False(((XmlElement)statusXml.SelectSingleNode("Data/TrialStatus/Property[@Name='CPAPCheck']")).HasAttribute("Value"));

            UDFvNDeviceStatusSetConfigRequest statusRequest = new UDFvNDeviceStatusSetConfigRequest();
            XmlElement statusRequestXml = XmlTestHelper.ToXml(statusRequest);
            Assert.Equal("UDFvNDeviceStatusSetConfig", statusRequestXml.GetAttribute("PayloadType"));
            // SelectSingleNode is used directly because XmlTestHelper.Attribute would throw on a
            // missing node; a default set request writes no TrialStatus element.
            Assert.Null(statusRequestXml.SelectSingleNode("Data/TrialStatus"));

            UDFvNPerformanceCheckPayload performance = new UDFvNPerformanceCheckPayload();
            performance.PerformanceCodes.Add(new PerformanceCheckCodeRaw { Code = 17 });
            performance.PerformanceCodes.Add(new PerformanceCheckCodeRaw { Code = 42 });
            XmlElement performanceXml = XmlTestHelper.ToXml(performance);
            Assert.Equal("2", XmlTestHelper.Attribute(performanceXml, "PerformanceCheckCodes", "Count"));
            // XPath positions are 1-based, so [2] selects the second code added, 42.
            Assert.Equal("42", XmlTestHelper.Attribute(performanceXml, "PerformanceCheckCodes/PerformanceCheckCodeRaw[2]", "Code"));

            UDFConfigPayload[] payloads =
            {
                new UDFGetConfigResponseNAK(), new UDFSetConfigResponse(), apn, apnRequest, status, statusRequest, performance
            };
            // Every payload kind, including the two created inline, must reject a null document
            // with ArgumentNullException.
            foreach (UDFConfigPayload payload in payloads)
            {
                Assert.Throws<ArgumentNullException>(() => payload.ToXml(null));
            }
        }

        [Fact]
        public void EmptyPasswordIsWrittenAsItIs()
        {
            // An empty password is expected to stay empty rather than become asterisks.
            XmlElement apnXml = XmlTestHelper.ToXml(new UDFv1ModemFCV0GetConfigResponseID1 { Password = string.Empty });
            Assert.Equal(string.Empty, XmlTestHelper.Attribute(apnXml, "Data/password", "value"));
        }

        [Fact]
        public void SnoreCounting()
        {
            SnoreCounter counter = new SnoreCounter(PressureType.IPAP);
            // Each call adds one pressure and count pair, and the list keeps the order added, so
            // pressures read 10 then 12 and counts 3 then 1.
            counter.AddSnoreAtPresure(10, 3);
            counter.AddSnoreAtPresure(12, 1);

            Assert.Equal(PressureType.IPAP, counter.Type);
            Assert.Equal(new uint[] { 10, 12 }, counter.SnoreAtPressureList.Select(s => s.Pressure));
            Assert.Equal(new uint[] { 3, 1 }, counter.SnoreAtPressureList.Select(s => s.SnoreCount));
        }

        [Fact]
        public void ModemFC0EventFormats()
        {
            // FormatIds must return every UDFv2EventFormatID value once, in enum order, and the
            // enum has six distinct values.
            List<uint> formatIds = UDFv2ModemFCV0Data.FormatIds(new UDFv2EventPacket());

            Assert.Equal(Enum.GetValues<UDFv2EventFormatID>().Select(id => (uint)id), formatIds);
            Assert.Equal(6, formatIds.Distinct().Count());
        }
    }
}
