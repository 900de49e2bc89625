namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Encore.Logger;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Zentevik.Obtedex.TherapyDataContainers.Base;
    using Zentevik.Obtedex.TherapyDataContainers.Exception;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;
    using Zentevik.Obtedex.TherapyDataContainers.Utilities;

    /// <summary>
    /// All high-level UDF packets are derived from this class.
    /// <para>
    /// Defines a good number of properties consistent across all UDF packets.
    /// </para>
    /// </summary>
    /// <remarks>
    /// UDF defined data is represented in higher-level packets. Higher-level packets may be composed
    /// from various smaller constructs called 'fragments', or 'elements'.
    /// <para>
    /// The lowest level class, below higher-level packets and fragments, is the tag-less UDF
    /// 'chunk'. RawData is stored as a re-usable collection.
    /// </para>
    /// </remarks>
    public abstract class UDFPacket : DeviceDataFormatType,  IDeviceDataFormat, IXmlDebug
    {
        /// <summary>
        /// Holds any errors associated with parsing this PTD type.
        /// </summary>
        private ValidationResults errors;

        /// <summary>
        /// Initializes a new instance of the UDFPacket class.
        /// </summary>
        public UDFPacket()
            : base()
        {
            // Both collections start empty so parsing can add errors and bytes without null
            // checks. RawUDFData has a public setter, so a caller can still replace it.
            this.errors = new ValidationResults();
            this.RawUDFData = new List<byte>();
        }

        /// <summary>
        /// Gets or sets the MajorVersion.
        /// </summary>
        /// <value>The major version of the Unified Data Format governing this packet.</value>
        public uint MajorVersion { get; set; }

        /// <summary>
        /// Gets or sets the number of bytes in the packet.
        /// </summary>
        public uint PacketLength { get; set; }

        /// <summary>
        /// Gets or sets the Family this packet originated from.
        /// </summary>
        /// <value>the Family value.</value>
        public FamilyTypes Family { get; set; }

        /// <summary>
        /// Gets or sets the FamilyContentVersion.
        /// </summary>
        /// <value>the FamilyContentVersion value.</value>
        public byte FamilyContentVersion { get; set; }

        /// <summary>
        /// Gets or sets the RecordedHeaderBCC.
        /// </summary>
        /// <value>the CRC value from the packet</value>
        public uint RecordedHeaderBCC { get; set; }

        /// <summary>
        /// Gets or sets the ComputedHeaderBCC.
        /// </summary>
        /// <value>the CRC computed for the packet</value>
        public uint ComputedHeaderBCC { get; set; }

        /// <summary>
        /// Gets the Errors instance.
        /// </summary>
        /// <value>Collection of errors stored with the packet.</value>
        public ValidationResults Errors
        {
            get
            {
                // The reference never changes after construction, but the collection is mutable
                // and shared with anyone who holds it.
                return this.errors;
            }
        }

        /// <summary>
        /// Gets the PacketType of the packet.
        /// </summary>
        public virtual PacketTypes PacketType
        {
            get
            {
                // Invalid here, and a CRC length of 0 below, apply only to packets that do not
                // override these members. Concrete packet types supply their own values.
                return PacketTypes.Invalid;
            }
        }

        /// <summary>
        /// Gets the CRCLength of the packet.
        /// </summary>
        public virtual int CRCLength
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the RawData of the packet.
        /// </summary>
        public List<byte> RawUDFData { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this UDF packet contains waveform data.
        /// </summary>
        public bool ContainsWaveformData { get; set; }

        /// <summary>
        /// Gets the PTD Type.
        /// </summary>
        public FormatTypes Type
        {
            get
            {
                // Every UDF packet reports the UDF format, whatever its version or packet type.
                return FormatTypes.UDF;
            }
        }

        /// <summary>
        /// When overridden in a derived class, adds the specified error to the packet.
        /// </summary>
        /// <param name="errorType">Enumerated type of error.</param>
        /// <param name="errorMessage">Descriptive error message.</param>
        /// <param name="offendingValue">Value that caused the error.</param>
        /// <param name="expectedValue">Expected value.</param>
        /// <param name="packetIDavailable">Indicates whether packet context is available?</param>
        public abstract void AddError(UDFParserErrorType errorType,
            string errorMessage,
            object offendingValue,
            object expectedValue,
            bool packetIDavailable);

        /// <summary>
        /// Returns an XML representation of the packet.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance, or null.</returns>
        public virtual XmlNode ToXml(XmlDocument document)
        {
            // This base returns null, so callers that use it directly must not append the result.
            return null;
        }
    }
}
