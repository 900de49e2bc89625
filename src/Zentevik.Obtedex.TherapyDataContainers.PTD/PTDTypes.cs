namespace Zentevik.Obtedex.TherapyDataContainers.PTD
{
    /// <summary>
    /// One questionnaire answered on a device.
    /// </summary>
    public class QuestionnaireData
    {
    }

    /// <summary>
    /// The data of one download, as its parser gives it.
    /// </summary>
    public class DownloadInfo
    {
    }

    /// <summary>
    /// Kinds of interaction with a device.
    /// </summary>
    public enum InteractionTypes
    {
        /// <summary>
        /// The data was downloaded.
        /// </summary>
        Download
    }

    /// <summary>
    /// Kinds of therapy pressure.
    /// </summary>
    public enum PressureType
    {
        /// <summary>
        /// Expiratory positive airway pressure.
        /// </summary>
        EPAP,

        /// <summary>
        /// Inspiratory positive airway pressure.
        /// </summary>
        IPAP
    }
}
