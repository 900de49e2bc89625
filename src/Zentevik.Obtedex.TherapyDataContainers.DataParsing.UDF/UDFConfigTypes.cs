namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF
{
    /// <summary>
    /// Config Payload types
    /// </summary>
    public enum ConfigPayloadType
    {
        /// <summary>
        /// Invalid Payload Type
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// ID used to indicate a GetConfig with a NAK config status.
        /// </summary>
        GetConfigResponseNAK,

        /// <summary>
        /// This payload type is the response to a set config packet for troubleshooting isues.
        /// </summary>
        SetConfigResponse,

        /// <summary>
        /// UDF payload for UDFv1 UDF_Modem_FCV3 set config request
        /// </summary>
        UDFv1ModemFCV0SetConfigID1,

        /// <summary>
        /// UDF payload for UDFv1 UDF_Modem_FCV3 get config request
        /// </summary>
        UDFv1ModemFCV0GetConfigID1,

        /// <summary>
        /// UDF payload for UDFvN UDF_XPap_FCV3/4 set config request ID5
        /// </summary>
        UDFvNDeviceStatusSetConfig,

        /// <summary>
        /// UDF payload for UDFvN UDF_XPap_FCV3/4 get config response ID5
        /// </summary>
        UDFvNDeviceStatusGetConfig,

        /// <summary>
        /// UDF payload for UDFvN UDF_XPap_FCV6 get config request ID6
        /// </summary>
        UDFvNPerfCheckCodesGetConfig,

        /// <summary>
        /// UDF payload for UDFvN UDF_XPap_FCV6 get config response ID6
        /// </summary>
        UDFvNPerformanceCheckGetConfig
    }

    /// <summary>
    /// Defines the status values returned for a configuration request
    /// </summary>
    public enum ConfigStatusType
    {
        /// <summary>
        /// The config was acknowledged
        /// </summary>
        Acknowledge = 0,

        /// <summary>
        /// The config was rejected
        /// </summary>
        Rejected = 1,

        /// <summary>
        /// The config ID was invalid
        /// </summary>
        RejectedConfigIDBad = 2,

        /// <summary>
        /// The config parameter was invalid
        /// </summary>
        RejectedConfigParameterInvalid = 3,

        /// <summary>
        /// The config parameter was too large/small
        /// </summary>
        RejectedConfigParameterOutRange = 4,

        /// <summary>
        /// The device was busy
        /// </summary>
        RejectedDeviceBusy = 5,

        /// <summary>
        /// Invalid status
        /// </summary>
        Invalid = 6
    }
}
