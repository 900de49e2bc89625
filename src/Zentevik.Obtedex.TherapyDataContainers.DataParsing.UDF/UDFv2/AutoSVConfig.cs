/*
 * Names the integer codes of the second-version AutoSV data: configuration parameters, backup
 * breath and comfort settings, compliance and detail events, start and stop causes, and periodic
 * channels. The enums have no logic or shared state. Every one reserves -1 as Invalid, below all
 * real codes.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    public enum AutosvConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0,
        PatientAlarms = 1,
        MaskReminderMessage = 2,
        InstantMessage = 3
    }


    public enum AutosvBackupBreathSettin : int
    {
        Invalid = -1,
        Off = 0,
        Auto = 1,
        Fixed = 2
    }

    /// <summary>
    /// Low starts at 1, so 0, the default of an uninitialized field, is neither a setting nor
    /// Invalid.
    /// </summary>
    public enum AutosvComfortSettingCodes : int
    {
        Invalid = -1,
        Low = 1,
        Mid = 2,
        High = 3
    }

    public enum AutosvComfortTypeCodes : int
    {
        Invalid = -1,
        Flex = 0,
        BiLevelRiseTime = 1
    }

    public enum AutosvComplianceEventCodes : int
    {
        Invalid = -1,
        SessionBegin = 0,
        SessionEnd = 1,
        PatientConnect = 2,
        PatientDisconnect = 3,
        Rollover = 4,
        TimeOfDayChanged = 5,
        Erased = 6,
        CardInserted = 7,
        CardRemoved = 8,
        HumidificationChange = 9
    }

    public enum AutosvFC0andFC1StartCauseCodes : int
    {
        Invalid = -1,
        RestartOn = 0,
        ManualOn = 1,
        SerialOn = 2,
        AutoOn = 3,
        TwentyFourHrSession = 4,
        SettingsChange = 5,
        PacketTooLarge = 6
    }

    /// <summary>
    /// Causes up to 3 have the same numbers as the start-cause table. After that the numbers shift
    /// up by one because InternalOff takes 4, so TwentyFourHrSession is 4 as a start cause but 5
    /// here.
    /// </summary>
    public enum AutosvStopCauseCodes : int
    {
        Invalid = -1,
        AbnormalOff = 0,
        ManualOff = 1,
        SerialOff = 2,
        AutoOff = 3,
        InternalOff = 4,
        TwentyFourHrSession = 5,
        SettingsChange = 6,
        PacketTooLarge = 7
    }

    public enum AutosvFC0andFC1SuperComplianceDetailsEventCodes : int
    {
        Invalid = -1,
        HumidifierChange = 0,
        Rollover = 1,
        EpapPressurePoint = 2,
        PressurePulse = 3,
        TimedBreath = 4,
        ObstructedAirwayApnea = 5,
        ClearAirwayApnea = 6,
        Hypopnea = 7,
        LargeLeakApneaOrHypopnea = 8,
        FlowLimitation = 9,
        ExcessiveSnore = 10,
        PeriodicBreathing = 11,
        LargeLeak = 12,
        TwoMinuteSnapshot = 13
    }

    /// <summary>
    /// This table differs from the FC0/FC1 table in two ways. Here 0 is Reserved rather than
    /// HumidifierChange. Hypopnea (7) is split into ObstructedAirwayHypopnea 7 and
    /// ClearAirwayHypopnea 8, which moves every later code up by one; for example, FlowLimitation
    /// is 9 for FC0/FC1 and 10 here.
    /// </summary>
    public enum AutosvFC2SuperComplianceDetailsEventCodes : int
    {
        Invalid = -1,
        Reserved = 0,
        Rollover = 1,
        EpapPressurePoint = 2,
        PressurePulse = 3,
        TimedBreath = 4,
        ObstructedAirwayApnea = 5,
        ClearAirwayApnea = 6,
        ObstructedAirwayHypopnea = 7,
        ClearAirwayHypopnea = 8,
        LargeLeakApneaOrHypopnea = 9,
        FlowLimitation = 10,
        ExcessiveSnore = 11,
        PeriodicBreathing = 12,
        LargeLeak = 13,
        TwoMinuteSnapshot = 14
    }

    public enum AutosvPeriodicChannels : int
    {
        Invalid = -1,
        Flow = 0,
        Ipap = 1
    }
}
