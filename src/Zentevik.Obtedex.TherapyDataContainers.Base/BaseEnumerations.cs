namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// Formats of device data.
    /// </summary>
    public enum FormatTypes
    {
        /// <summary>
        /// Unified Data Format.
        /// </summary>
        UDF
    }

    /// <summary>
    /// Categories of the source of a download.
    /// </summary>
    public enum SourceCategories
    {
        /// <summary>
        /// The category is not known.
        /// </summary>
        Unknown,

        /// <summary>
        /// Read where the device is.
        /// </summary>
        Local,

        /// <summary>
        /// Sent from afar.
        /// </summary>
        Remote
    }

    /// <summary>
    /// Sources of a download.
    /// </summary>
    public enum DeviceDataSource
    {
        /// <summary>
        /// The source is not known.
        /// </summary>
        Unknown,

        /// <summary>
        /// A memory card.
        /// </summary>
        Card,

        /// <summary>
        /// A modem.
        /// </summary>
        Modem,

        /// <summary>
        /// A cable to the device.
        /// </summary>
        Cable
    }

    /// <summary>
    /// Names of the device status properties (config ID 5, trial status).
    /// </summary>
    public enum DevicePropertyNames
    {
        /// <summary>
        /// The state of an auto trial.
        /// </summary>
        AutoTrial,

        /// <summary>
        /// The state of a CPAP check.
        /// </summary>
        CPAPCheck
    }
}
