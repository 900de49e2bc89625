namespace Zentevik.Obtedex.TherapyDataContainers.Exception
{
    using System.ComponentModel;

    /// <summary>
    /// The kinds of error found while reading UDF data; {0} in a description takes the packet's identity.
    /// </summary>
    public enum UDFParserErrorType
    {
        /// <summary>
        /// An event type that is not defined.
        /// </summary>
        [Description("Unknown event type in packet {0}.")]
        UnknownEventType,

        /// <summary>
        /// Data that could not be parsed.
        /// </summary>
        [Description("Data parse error in packet {0}.")]
        DataParseError,

        /// <summary>
        /// A format version or family that is not defined.
        /// </summary>
        [Description("Unknown format version in packet {0}.")]
        UnknownFormatVersion
    }
}
