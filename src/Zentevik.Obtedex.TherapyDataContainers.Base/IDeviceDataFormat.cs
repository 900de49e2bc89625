namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// Implemented by containers of device data that know their format.
    /// </summary>
    public interface IDeviceDataFormat
    {
        /// <summary>
        /// Gets the format of the data.
        /// </summary>
        FormatTypes Type { get; }
    }
}
