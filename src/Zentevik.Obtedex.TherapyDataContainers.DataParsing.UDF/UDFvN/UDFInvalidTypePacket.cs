/*
 * Represents a packet whose type is not recognised. It reports PacketTypes.Invalid, has no CRC
 * trailer, and writes an XML element with only its version, length and type. AddError builds a
 * validation message from optional details plus the packet's type and length, then adds it to the
 * packet's error collection. The file also declares a plain pair of event ID and event size.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Encore.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Zentevik.Obtedex.TherapyDataContainers.Exception;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    public struct EventDictionaryEntry
    {
        public uint EventID
        {
            get;
            set;
        }

        public uint EventSize
        {
            get;
            set;
        }
    }

    public class UDFInvalidTypePacket : UDFPacket
    {
        public UDFInvalidTypePacket()
        {
        }

        public override PacketTypes PacketType
        {
            get
            {
                return PacketTypes.Invalid;
            }
        }

        /// <summary>
        /// Returns length of packet trailer.
        /// </summary>
        public override int CRCLength
        {
            get
            {
                // With a zero-length trailer, no bytes are reserved for a CRC.
                return 0;
            }
        }

        public override void AddError(UDFParserErrorType errorType, string message, object offendingValue, object expectedValue, bool packetIDAvailable)
        {
            // Each non-null detail adds one sentence. For example, message "bad", offending 5 and
            // expected 3 give "   Error message is bad.  Offending value is 5.  Expected value is
            // 3."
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
            // When the packet's identity cannot be read, "Unknown" replaces the type and length
            // text.
            if (!packetIDAvailable)
            {
                packetIDString = "Unknown";
            }
            else
            {
                packetIDString = "Type: " + this.PacketType + ", Length: " + this.PacketLength;
            }
            // The error type's text serves as a format string that receives the packet identity.
            // The result also carries this packet as target, the error type name as key and
            // "Error" as tag.
            ValidationResult newError = new ValidationResult(String.Format(Utility.ConvertEnumToString(errorType), packetIDString) + errorMessage.ToString(), this, errorType.ToString(), ParserValidationResultSeverity.Error.ToString(), null);
            this.Errors.AddResult(newError);
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            // Family, content version, BCC and waveform attributes are left out, unlike the
            // session and non-session headers.
            XmlElement packetElement = document.CreateElement("UDFPacket");
            packetElement.SetAttribute("UDFVersion", this.MajorVersion.ToString());
            packetElement.SetAttribute("Length", this.PacketLength.ToString());
            packetElement.SetAttribute("Type", this.PacketType.ToString());
            return packetElement;
        }
    }
}
