namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// Defines the return values for setting a configuration
    /// </summary>
    public enum UDFv2ConfigStatusType
    {
        /// <summary>
        /// This packet contains the acknowledgement of the config took
        /// </summary>
        Acknowledge = 0,

        /// <summary>
        /// This packet contains the fact that the config was rejected
        /// </summary>
        Rejected = 1,

        /// <summary>
        /// This packet contains the fact that the config ID was invalid
        /// </summary>
        RejectedConfigIDBad,

        /// <summary>
        /// This packet contains the fact that the config parameter was invalid
        /// </summary>
        RejectedConfigParameterInvalid,

        /// <summary>
        /// This packet contains the fact that the config parameter was too large/small
        /// </summary>
        RejectedConfigParameterOutRange,

        /// <summary>
        /// This packet contains an invalid status
        /// </summary>
        Invalid = 5,
    }
}
