namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// Format IDs of the records in UDFv2 event packets.
    /// </summary>
    public enum UDFv2EventFormatID : byte
    {
        /// <summary>
        /// A device switched on.
        /// </summary>
        DEVICE_EVENT_ON,

        /// <summary>
        /// A device switched off.
        /// </summary>
        DEVICE_EVENT_OFF,

        /// <summary>
        /// An error event.
        /// </summary>
        ERROR_EVENT,

        /// <summary>
        /// A compliance event.
        /// </summary>
        COMPLIANCE_EVENT,

        /// <summary>
        /// A modem general periodic record.
        /// </summary>
        MODEMV0_GENERAL_PERIODIC,

        /// <summary>
        /// A modem general periodic packet.
        /// </summary>
        MODEMV0_GENERAL_PERIODIC_PACKET
    }
}
