/*
 * Base for packets sent outside a session. Its AddError identifies the packet by type and length
 * when these are known, and appends the optional message, offending value and expected value. Its
 * ToXml produces the shared UDFPacket header element, which derived request and response packets
 * extend with their own child element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Encore.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Zentevik.Obtedex.TherapyDataContainers.Exception;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    public abstract class UDFNonSessionPacket : UDFPacket
    {
        public UDFNonSessionPacket()
        {
        }

        public override void AddError(UDFParserErrorType errorType, string message, object offendingValue, object expectedValue, bool packetIDAvailable)
        {
            System.Text.StringBuilder errorMessage = new System.Text.StringBuilder();

            if (message != null)
            {
                errorMessage.Append("   Error message is " + message + ".");
            }
            if (offendingValue != null)
            {
                errorMessage.Append("  Offending value is " + offendingValue.ToString() + ".");
            }
            if (expectedValue != null)
            {
                errorMessage.Append("  Expected value is " + expectedValue.ToString() + ".");
            }

            string packetIDString = string.Empty;
            if (!packetIDAvailable)
            {
                packetIDString = "Unknown";
            }
            else
            {
                // Gives text such as "Type: GetConfigRequest, Length: 20", which fills the error
                // type's format string.
                packetIDString = "Type: " + this.PacketType + ", Length: " + this.PacketLength;
            }
            // The layout matches the session variant; only the identity text differs.
            ValidationResult newError = new ValidationResult(String.Format(Utility.ConvertEnumToString(errorType), packetIDString) + errorMessage.ToString(), this, errorType.ToString(), ParserValidationResultSeverity.Error.ToString(), null);
            this.Errors.AddResult(newError);
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            XmlElement packetElement = document.CreateElement("UDFPacket");
            packetElement.SetAttribute("UDFVersion", this.MajorVersion.ToString());
            packetElement.SetAttribute("Length", this.PacketLength.ToString());
            packetElement.SetAttribute("Type", this.PacketType.ToString());
            packetElement.SetAttribute("Family", this.Family.ToString());
            packetElement.SetAttribute("FamilyContentVersion", this.FamilyContentVersion.ToString());
            // BCC values print as hex with at least two digits, so 10 prints as 0x0A.
            packetElement.SetAttribute("RecordedBCC", "0x" + this.RecordedHeaderBCC.ToString("X2"));
            packetElement.SetAttribute("ComputedBCC", "0x" + this.ComputedHeaderBCC.ToString("X2"));
            // Lowercased so the attribute reads true or false, the spelling XML booleans use.
            packetElement.SetAttribute("ContainsWaveformData", this.ContainsWaveformData.ToString().ToLower());
            return packetElement;
        }
    }
}
