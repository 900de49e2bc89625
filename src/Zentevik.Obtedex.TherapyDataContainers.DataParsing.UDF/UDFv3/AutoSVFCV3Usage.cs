/*
 * Names the third-version AutoSV usage codes: start and stop causes, compliance and detail events,
 * and periodic channels. Members without an explicit value take the previous value plus one, so
 * inserting a member mid-list renumbers everything after it.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    public enum AutoSVFC3StartCauseCodes : int
    {
        Invalid = -1,
        RestartOn = 0,
        ManualOn = 1,
        SerialOn = 2,
        AutoOn = 3,
        SettingsChange = 5,
        PseudoSession = 7
    }

    /// <summary>
    /// Numbers 3 and 5 are unused. VentFC6StopCauseCodes numbers the same names differently, so 6
    /// is SettingsChange here but PseudoSession there.
    /// </summary>
    public enum AutoSVFC3StopCauseCodes : int
    {
        Invalid = -1,
        AbnormalOff = 0,
        ManualOff = 1,
        SerialOff = 2,
        InternalOff = 4,
        SettingsChange = 6,
        InternalOff_NoError = 7,
        PseudoSession = 8
    }

    #region Compliance

    /// <summary>
    /// SessionBegin follows Invalid (-1), so it is implicitly 0, and Alarms ends at 9.
    /// </summary>
    public enum AutoSVFC3SuperComplianceEventCodes : int
    {
        Invalid = -1,
        SessionBegin,
        SessionPrescription,
        SessionEnd,
        PatientConnect,
        PatientDisconnect,
        PressureConnectionStats,
        NonPressureConnectionStats,
        Rollover,
        HumidificationChange,
        Alarms
    }

    /// <summary>
    /// The values after Rollover are implicit: EpapPressurePoint is 1, MicroPIState is 12 and
    /// AdaptiveThresholdPressurePoint is 15.
    /// </summary>
    public enum AutoSVFC3SuperComplianceDetailsEventCodes : int
    {
        Invalid = -1,
        Rollover = 0,
        EpapPressurePoint,
        TimedBreath,
        TwoMinuteSnapshot,
        PressurePulse,
        ObstructedAirwayApnea,
        ClearAirwayApnea,
        LargeLeakApneaOrHypopnea,
        FlowLimitation,
        ExcessiveSnore,
        PeriodicBreathing,
        LargeLeak,
        MicroPIState,
        ObstructedAirwayHypopnea,
        ClearAirwayHypopnea,
        AdaptiveThresholdPressurePoint,
    }

    #endregion //Compliance data

    #region Periodic
    public enum AutoSVFC3PeriodicChannels : int
    {
        Invalid = -1,
        Flow = 0,
        Pressure
    }
    #endregion "Periodic Data"
}
