namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System;
    using System.Text;
    using System.Xml;
    using Encore.Logger;
    using Encore.Utilities;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    /// <summary>
    /// A specific version of a UDF packet.
    /// </summary>
    public class UDFv1Packet : UDFPacket
    {
        /// <summary>
        /// Specifies the presence of a HeaderBCC within the packet.
        /// </summary>
        public const int CRC_LENGTH = 2;

        /// <summary>
        /// Specifies the fields within the common header.
        /// </summary>
        public enum CommonHeader
        {
            /// <summary>
            /// First byte indicates the version of the UDF packet.
            /// </summary>
            UDFVersion,

            /// <summary>
            /// Specifies the full length of the packet in bytes.
            /// </summary>
            PacketLength,

            /// <summary>
            /// Specifies the type of packet. For example, Config, Log, Waveform.
            /// See also <see cref="PacketTypes"/>.
            /// </summary>
            PacketType = 3, // Index into the packet

            /// <summary>
            /// Specifies the family that the packet originated from
            /// </summary>
            Family,

            /// <summary>
            /// Specifies the Family Content revision.
            /// </summary>
            FamilyContentVersion
        }

        /// <summary>
        /// Specifies the fields within the version array.
        /// </summary>
        public enum VersionArray
        {
            /// <summary>
            /// Bytes specify the UDF format revision.
            /// For example 0x01.
            /// </summary>
            UDFVersion,

            /// <summary>
            /// Identifies the UDF family: xPAP, modem, sensor.
            /// </summary>
            UDFFamily,

            /// <summary>
            /// Identifies the file family identified by family code. Each family may have its own unique UDF construction.
            /// </summary>
            UDFFamilyContentVersion
        }

        /// <summary>
        /// Initializes a new instance of the UDFv1Packet class.
        /// </summary>
        public UDFv1Packet()
            : base()
        {
            // The family content version and length start at 0, and Family keeps the base class
            // default.
            this.FamilyContentVersion = 0;
            this.PacketLength = 0;
        }

        /// <summary>
        /// Initializes a new instance of the UDFv1Packet class.
        /// </summary>
        /// <param name="udfFamily">Family of data i.e. xPAP, modem, sensor.</param>
        /// <param name="familyVersion">UDF family version.</param>
        public UDFv1Packet(FamilyTypes udfFamily, int familyVersion)
        {
            this.Family = udfFamily;
            // The cast keeps only the low 8 bits: 3 stays 3, but 300 becomes 44 and 256 becomes 0.
            this.FamilyContentVersion = (byte)familyVersion;
            this.PacketLength = 0;
        }

        /// <summary>
        /// Gets the CRCLength of the packet.
        /// </summary>
        public override int CRCLength
        {
            get
            {
                // Every v1 packet reports 2 check bytes.
                return UDFv1Packet.CRC_LENGTH;
            }
        }

        /// <summary>
        /// Adds the specified error to the packet.
        /// </summary>
        /// <param name="errorType">The type of the error to add.</param>
        /// <param name="message">The error messge.</param>
        /// <param name="offendingValue">The value triggering the error.</param>
        /// <param name="expectedValue">The value expected.</param>
        /// <param name="packetIDAvailable">Indicates if the packet ID is available.</param>
        public override void AddError(
            Zentevik.Obtedex.TherapyDataContainers.Exception.UDFParserErrorType errorType,
            string message,
            object offendingValue,
            object expectedValue,
            bool packetIDAvailable)
        {
            // Each part that is given is appended with its own leading spaces and closing period,
            // and null parts are left out. Message bad with offending value 7 gives "   Error
            // message is bad.  Offending value is 7."
            StringBuilder messageBuilder = new StringBuilder();

            if (message != null)
            {
                messageBuilder.Append("   Error message is " + message + ".");
            }

            if (offendingValue != null)
            {
                messageBuilder.Append("  Offending value is " + offendingValue.ToString() + ".");
            }

            if (expectedValue != null)
            {
                messageBuilder.Append("  Expected value is " + expectedValue.ToString() + ".");
            }

            // The mode is always Unknown here. It fills the {0} slot of the error type's text, if
            // there is one. A slot of {1} or higher would make string.Format throw.
            string mode = "Unknown";

            // The error type's name is the tag, the severity is always Error, and the packet
            // itself is the target.
            ValidationResult result = new ValidationResult(
                string.Format(Utility.ConvertEnumToString(errorType), mode) + messageBuilder.ToString(),
                this,
                errorType.ToString(),
                ParserValidationResultSeverity.Error.ToString(),
            null);

            this.Errors.AddResult(result);
        }

        /// <summary>
        /// Maps the specified code to a member of the <see cref="FamilyTypes" /> enumeration.
        /// </summary>
        /// <param name="packet">The packet to which this mapping will apply.</param>
        /// <param name="familyCode">Value parsed from the datastream.</param>
        /// <returns>A member of the <see cref="FamilyTypes" /> enumeration.</returns>
        public static FamilyTypes MapFamily(UDFPacket packet, int familyCode)
        {
            FamilyTypes family;

            // Codes 0 to 2 map to a family. Any other code, for example 7, gives Invalid and
            // records an UnknownFormatVersion error on the packet with 7 as the offending value,
            // instead of throwing.
            switch (familyCode)
            {
                case 0:
                {
                    family = FamilyTypes.xPAP;
                    break;
                }

                case 1:
                {
                    family = FamilyTypes.Modem;
                    break;
                }

                case 2:
                {
                    family = FamilyTypes.Sensor;
                    break;
                }

                default:
                {
                    family = FamilyTypes.Invalid;
                    packet.AddError(Zentevik.Obtedex.TherapyDataContainers.Exception.UDFParserErrorType.UnknownFormatVersion, null, familyCode, null, false);
                    break;
                }
            }

            return family;
        }

        /// <summary>
        /// Returns an XML representation of the UDF packet.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            // Writes the header fields only, as attributes. The element is not appended to the
            // document.
            XmlElement packetNode = document.CreateElement("UDFPacket");
            packetNode.SetAttribute("UDFVersion", this.MajorVersion.ToString());
            packetNode.SetAttribute("Length", this.PacketLength.ToString());
            packetNode.SetAttribute("Type", this.PacketType.ToString());
            packetNode.SetAttribute("Family", this.Family.ToString());
            packetNode.SetAttribute("FamilyContentVersion", this.FamilyContentVersion.ToString());
            return packetNode;
        }
    }
}
