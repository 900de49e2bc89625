namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF
{
    /// <summary>
    /// Structure for the UDF Packet Types
    /// </summary>
    public enum PacketTypes
    {
        /// <summary>
        /// This is the definition of the Event packet type
        /// </summary>
        Event = 0,

        /// <summary>
        /// This is the definition of the Periodic (Flow Path) packet type
        /// </summary>
        Periodic,

        /// <summary>
        /// This is the definition of the Statistics packet type
        /// </summary>
        Statistics,

        /// <summary>
        /// Defines the Get Config Request packet type
        /// </summary>
        GetConfigRequest,

        /// <summary>
        /// Defines the Get Config Response packet type
        /// </summary>
        GetConfigResponse,

        /// <summary>
        /// Defines the Set Config Request packet type
        /// </summary>
        SetConfigRequest,

        /// <summary>
        /// Defines the Set Config Response packet type
        /// </summary>
        SetConfigResponse,

        /// <summary>
        /// Defines the Invalid packet type
        /// </summary>
        Invalid = 0xff
    }

    /// <summary>
    /// Structure for the UDF Family Types
    /// </summary>
    public enum FamilyTypes
    {
        /// <summary>
        /// This is the definition of the xPAP Family
        /// </summary>
        xPAP = 0,

        /// <summary>
        /// This is the definition of the Modem Family
        /// </summary>
        Modem,

        /// <summary>
        /// This is the definition of the Sensor Family
        /// </summary>
        Sensor,

        /// <summary>
        /// This is the definition of the Ventilator Family
        /// </summary>
        Ventilator,

        /// <summary>
        /// This is the definition of the Encore Family
        /// </summary>
        Encore,

        /// <summary>
        /// This is the definition of the AutoSV Family
        /// </summary>
        AutoSV,

        /// <summary>
        /// This is the definition of the Invalid Family, used to recognize an ill-constructed UDF header
        /// </summary>
        Invalid = 0xff,
    }

    /// <summary>
    /// Structure describing the types of logs supported by the Session Packet type
    /// </summary>
    public enum SessionPacketLogs
    {
        /// <summary>
        /// Compliance Event Details Structure
        /// </summary>
        Compliance = 0,

        /// <summary>
        /// Super Compliance Details list
        /// </summary>
        SuperCompliance = 1,

        /// <summary>
        /// Super Compliance Details Detail Structure
        /// </summary>
        SuperComplianceDetails = 2,

        /// <summary>
        /// Device Event Detail structure
        /// </summary>
        Device = 3,

        /// <summary>
        /// Error Event Detail Structure
        /// </summary>
        Error = 4,

        /// <summary>
        /// Q/S4 Periodic data event structure
        /// </summary>
        QSeriesAndSV4Periodic = 5,

        /// <summary>
        /// XPAP FC6 specific event structure
        /// </summary>
        Oximetry = 6,

        /// <summary>
        /// Invalid event type
        /// </summary>
        Invalid = 7
    }

    /// <summary>
    /// Logging types for Diags
    /// </summary>
    public enum UDFParsingStatus
    {
        /// <summary>
        /// Uninitialized status
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// UDF Successfully parsed
        /// </summary>
        Success,

        /// <summary>
        /// No data found OR invalid family type
        /// </summary>
        NoTherapyDataFound,

        /// <summary>
        /// Partial failure to parse UDF, need to resynch
        /// </summary>
        PartialFailureToParse,

        /// <summary>
        /// Complete failure to parse UDF, unable to resynch
        /// </summary>
        CompleteFailureToParse,

        /// <summary>
        /// Unparseable EventDictionary or defect in Encore
        /// </summary>
        EncoreInternalProblem
    }
}
