/*
 * Maps the integer codes of the first-version format to names: therapy events, therapy modes,
 * start and stop causes, configuration status, and modem log and failure categories. The enums
 * have no logic or shared state, and each stands alone. A cast between a number and an enum never
 * checks that the number is named, so an unknown code passes through as an unnamed value. The
 * failure tables attach readable text through the Description attribute from
 * System.ComponentModel; that text is metadata and can only be read by reflection over the enum
 * field. Several tables reserve a high or negative value as an Invalid marker.
 */
using System.ComponentModel;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    /// <summary>
    /// Codes 0 to 26 are contiguous. Invalid is 256, one past the largest value a single byte can
    /// hold, so no byte-sized code can equal it.
    /// </summary>
    public enum EventCodes : int
    {
        RollOverMark = 0,

        BlowerOn = 1,
        BlowerOff = 2,
        CPAPSetting = 3,
        RampStart = 4,
        RampEnd = 5,
        FOSQ = 6,
        HumidifierSetting = 7,
        FlexComfortSetting = 8,
        TherapyMode = 9,
        PatientReconnect = 10,
        PatientDisconnect = 11,
        MinAPAPSetting = 12,
        MaxAPAPSetting = 13,
        SplitNightStart = 14,
        SplitNightTransition = 15,
        IPAPSetting = 16,
        EPAPSetting = 17,
        MinEpapSetting = 18,
        MaxIPAPSetting = 19,
        AutoData = 20,
        MinPressureSupportSetting = 21,
        MaxPressureSupportSetting = 22,
        BiPaPComfortSetting = 23,
        TimeStamp = 24,
        AutoEventDurationUpdate = 25,
        ComfortType = 26,
        Invalid = 256,
    }

    /// <summary>
    /// The underlying type is byte, unlike the other tables here. Casting a larger int to this type
    /// must be explicit, and in an unchecked context only the low eight bits are kept: 257 becomes
    /// 1, which is Prescription.
    /// </summary>
    public enum AvailableConfigs : byte
    {
        MaskReminderMsg = 0,
        Prescription = 1,
    }

    /// <summary>
    /// There is no Invalid member and numbering starts at 0. A zero-initialized field of this type
    /// therefore reads as TimeOfDayUnknown, not as an unset value.
    /// </summary>
    public enum DeviceLogEventCodes : int
    {
        TimeOfDayUnknown = 0,
        InvalidHost = 1,
        HostLinkFailure = 2,
        HostInSafeState = 3,
        HostMemoryOverwritten = 4,
        UnacceptableConnection = 5
    }

    /// <summary>
    /// Invalid is 255, the top of a byte's range, which leaves 4 to 254 unnamed. Casting any of
    /// those numbers still succeeds and gives a value with no name and no Description.
    /// </summary>
    public enum ErrorLogEventCodes : int
    {
        [Description("An internal error has been detected by the modem.")]
        InternalError = 0,
        [Description("A connection attempt failed due to a possibly transient cause.")]
        ConnectionFailureTransient = 1,
        [Description("A connection attempt failed because Encore.NET refused the connection.")]
        ConnectionFailureEncore = 2,
        [Description("A connection attempt failed due to an internal fault.")]
        ConnectionFailureInternal = 3,
        [Description("Invalid")]
        Invalid = 255
    }

    /// <summary>
    /// No underlying type is written, so it defaults to int. The line comment between the
    /// Description attribute and ConnectionSpeed does not detach the attribute, so the label still
    /// belongs to ConnectionSpeed.
    /// </summary>
    public enum UnacceptableConnectionFailureTypes
    {
        [Description("Connection Speed")]
        //Connection speed is less than the specified minimum.
        ConnectionSpeed = 0,
        [Description("Unauthorized Wireless Network")]
        UnauthorizedWirelessNetwork = 1,
        [Description("Invalid")]
        Invalid = 255
    }

    /// <summary>
    /// The numbers line up with StopCauses: 0 is RestartOn here and AbnormalOff there, 1 is
    /// ManualOn and ManualOff, and so on through 4, InternalOn and InternalOff.
    /// </summary>
    public enum StartCauses : int
    {
        RestartOn = 0,
        ManualOn = 1,
        SerialOn = 2,
        AutoOn = 3,
        InternalOn = 4
    }

    public enum OccuranceDefValues : int
    {
        NRAH = 0,
        Hypopnea = 1,
        Apnea = 2,
        FlowLimitation = 3,
        MildSnore = 4,
        ModerateSnore = 5,
        SevereSnore = 6,
        VariableBreath = 7,
        LargeLeak = 8,
        NoOp = 9
    }

    public enum StopCauses : int
    {
        AbnormalOff = 0,
        ManualOff = 1,
        SerialOff = 2,
        AutoOff = 3,
        InternalOff = 4
    }

    public enum ChangeCodes : int
    {
        Ipap = 0,
        Epap_Cpap = 1,
        Flow = 2
    }

    /// <summary>
    /// Numbering starts at 1, so 0 has no name even though it is the default of any unassigned
    /// field of this type. CfiFailureTypes and CftFailureTypes also start at 1.
    /// </summary>
    public enum CfeFailureTypes : int
    {
        [Description("Not Authorized")]
        NotAuthorized = 1,
        [Description("Patient Not Identified")]
        NotIdentified = 2,
        [Description("Invalid")]
        Invalid = 255
    }

    /// <summary>
    /// Value 7 is skipped between BadConfig (6) and BadResponse (8), so a raw 7 converts to an
    /// unnamed value.
    /// </summary>
    public enum CfiFailureTypes : int
    {
        [Description("Failed Challenge")]
        FailedChallenge = 1,
        [Description("Received request with incorrect CRC")]
        BadCrc = 2,
        [Description("Received request with incorrect RTP version")]
        BadRtpVersion = 3,
        [Description("Received request with invalid message type")]
        InvalidMessage = 4,
        [Description("Received request with invalid format")]
        InvalidFormat = 5,
        [Description("Bad Configuration")]
        BadConfig = 6,
        [Description("Encore.NET detected a fault in the modem's response")]
        BadResponse = 8,
        [Description("SIM read error (wireless)")]
        SimReadError = 9,
        [Description("SIM ID does not match (wireless)")]
        SimIdMismatch = 10,
        [Description("SIM is locked (wireless)")]
        SimLocked = 11,
        [Description("Invalid")]
        Invalid = 255
    }

    public enum CftFailureTypes : int
    {
        [Description("No Signal")]
        NoSignal = 1,
        [Description("In Use")]
        InUse = 2,
        [Description("ISP Unavailable")]
        IspUnavailable = 3,
        [Description("ISP Not Found")]
        IspNotFound = 4,
        [Description("ISP Login Failure")]
        IspLoginFailure = 5,
        [Description("Connection Interrupted")]
        ConnInterrupted = 6,
        [Description("Connection Lost")]
        ConnLost = 7,
        [Description("Network Error")]
        NetworkError = 8,
        [Description("Session Refused (server busy)")]
        SessionRefused = 9,
        [Description("Session Timeout")]
        SessionTimeout = 10,
        [Description("Unacceptable Connection")]
        UnacceptableConn = 11,
        [Description("Invalid")]
        Invalid = 255
    }

    public enum TherapyCodes : int
    {
        CPAP = 0,
        BiPAP = 1,
        CFLEX = 2,
        BiFLEX = 3,
        AutoCPAP = 4,
        AutoBIPAP = 5,
        AutoCFLEX = 6,
        AutoBiFlex = 7
    }
    /// <summary>
    /// Invalid is 5 here, but UDFv3ConfigStatusType uses 5 for RejectedDeviceBusy. A raw status
    /// number has to be read against the table for its own format version.
    /// </summary>
    public enum UDFv1ConfigStatusType : int
    {
        Acknowledge = 0,
        Rejected = 1, // Unable to configure.
        RejectedConfigIDBad = 2, // Bad Config ID
        RejectedConfigParameterInvalid = 3, // Parameter invalid.
        RejectedConfigParameterOutRange = 4, // Parameter out of range.
        Invalid = 5
    }

    /// <summary>
    /// Invalid is -1, below every real parameter number from 0 to 6.
    /// </summary>
    public enum ModemFC0ConfigurationParameters : int
    {
        Invalid = -1,
        WiredISPParameters = 0,
        WirelessISPParameters = 1,
        ServerParameters = 2,
        DialingPrefixes = 3,
        HostLogPercentageFull = 4,
        MinimumConnectionSpeeds = 5,
        AuthorizedNetworks = 6
    }
}
