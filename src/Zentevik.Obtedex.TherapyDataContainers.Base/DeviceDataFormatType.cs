namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// Base class of the containers of device data in a given format.
    /// </summary>
    public abstract class DeviceDataFormatType
    {
    }
}
