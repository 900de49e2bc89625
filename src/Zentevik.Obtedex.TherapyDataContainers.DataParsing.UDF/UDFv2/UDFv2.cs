/*
 * Holds the second-version code tables for several device families, grouped by region: Xpap by
 * generation from FC2 to FC5, then Vent, Merlin, Omnilab and Sensor. Each enum maps raw integers
 * to names and has no logic or shared state, and a cast never checks that a number is named. Later
 * tables often keep the earlier numbers and append new values, but some renumber entries or reuse
 * a number for a different meaning. A raw code is therefore meaningful only against the table for
 * its own family and generation.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// After the -1 marker, numbering starts at 1, so 0 is unnamed.
    /// </summary>
    public enum EncoreFC0ErrorIDs : int
    {
        Invalid = -1,
        CorruptedUDFFile = 1,
        CardLastUsedDate = 2
    }

    #region Xpap Family

    #region FC2

    public enum XpapFC2TherapyModeCodes : int
    {
        Invalid = -1,
        Cpap = 0,
        BiLevel = 1,
        AutoCpap = 2,
        AutoBiLevel = 3
    }

    public enum XpapFC2ComfortTypeCodes : int
    {
        Invalid = -1,
        Flex = 0,
        AFlex = 1,
        BiLevelRiseTime = 2
    }

    /// <summary>
    /// There is no Invalid member and numbering starts at 1, so 0 is unnamed.
    /// XpapFC4ComfortSettingCodes keeps 1 to 3 and adds Auto as 4 and Invalid as -1.
    /// </summary>
    public enum XpapFC2ComfortSettingCodes : int
    {
        Low = 1,
        Mid = 2,
        High = 3
    }

    /// <summary>
    /// There is no Invalid marker. XpapFC4StartCauseCodes keeps these numbers 0 to 6 and appends
    /// TwentyFourHourSession as 7.
    /// </summary>
    public enum XpapFC2StartCauseCodes : int
    {
        RestartOn = 0,
        ManualOn = 1,
        SerialOn = 2,
        AutoOn = 3,
        SplitNight = 4,
        SettingsChange = 5,
        PacketTooLarge = 6
    }

    /// <summary>
    /// Numbers match the start-cause table up to 3, then shift up by one because InternalOff takes
    /// 4. SplitNight is 4 as a start cause and 5 as a stop cause. The FC4 stop table keeps 0 to 7
    /// and appends 8.
    /// </summary>
    public enum XpapFC2StopCauseCodes : int
    {
        AbnormalOff = 0,
        ManualOff = 1,
        SerialOff = 2,
        AutoOff = 3,
        InternalOff = 4,
        SplitNight = 5,
        SettingsChange = 6,
        PacketTooLarge = 7
    }

    /// <summary>
    /// The first five codes differ from XpapFC4SuperComplianceDetailsEventCodes, which drops
    /// HumidifierChange and inserts AdaptiveThresholdPressurePoint. For example, 1 is Rollover here
    /// but CpapPressurePoint for FC4. From PressurePulse at 4 through SevereSnoresAtPressure at 18,
    /// the two tables agree.
    /// </summary>
    public enum XpapFC2SuperComplianceDetailsEventCodes : int
    {
        Invalid = -1,
        HumidifierChange = 0,
        Rollover = 1,
        CpapPressurePoint = 2,
        BiLevelPressurePoint = 3,
        PressurePulse = 4,
        RERA = 5,
        ObstructedAirwayApnea = 6,
        ClearAirwayApnea = 7,
        Apnea = 8,
        NRAH = 9,
        Hypopnea = 10,
        LargeLeakApneaOrHypopnea = 11,
        FlowLimitation = 12,
        ExcessiveSnore = 13,
        VariableBreathing = 14,
        PeriodicBreathing = 15,
        LargeLeak = 16,
        LeakAndSevereSnoreSnapshot = 17,
        SevereSnoresAtPressure = 18
    }
    #endregion // FC2

    #region FC3

    /// <summary>
    /// Numbering starts at 1, leaving 0 without a name.
    /// </summary>
    public enum XpapFC3RxPressureType : int
    {
        Invalid = -1,
        Cpap = 1,
        Ipap = 2,
        Epap = 3,
        PressureSupport = 4,
        AutoCheck = 5,
    }

    /// <summary>
    /// Adds AutoIQ as 4. The FC4 mode table uses 4 for AutoTrial instead, so 4 must be read against
    /// its own generation.
    /// </summary>
    public enum XpapFC3TherapyModeCodes : int
    {
        Invalid = -1,
        Cpap = 0,
        BiLevel = 1,
        AutoCpap = 2,
        AutoBiLevel = 3,
        AutoIQ = 4
    }

    public enum XpapFC3ComfortTypeCodes : int
    {
        Invalid = -1,
        Flex = 0,
        AFlex = 1,
        BiLevelRiseTime = 2
    }

    #endregion // FC3

    #region FC4

    public enum XpapFC4TherapyModeCodes : int
    {
        Invalid = -1,
        Cpap = 0,
        BiLevel = 1,
        AutoCpap = 2,
        AutoBiLevel = 3,
        AutoTrial = 4,
        CPAPCheck = 5,
    }

    public enum XpapFC4ComfortSettingCodes : int
    {
        Invalid = -1,
        Low = 1,
        Mid = 2,
        High = 3,
        Auto = 4
    }

    public enum XpapFC4StartCauseCodes : int
    {
        Invalid = -1,
        RestartOn = 0,
        ManualOn = 1,
        SerialOn = 2,
        AutoOn = 3,
        SplitNight = 4,
        SettingsChange = 5,
        PacketTooLarge = 6,
        TwentyFourHourSession = 7,
    }

    public enum XpapFC4StopCauseCodes : int
    {
        Invalid = -1,
        AbnormalOff = 0,
        ManualOff = 1,
        SerialOff = 2,
        AutoOff = 3,
        InternalOff = 4,
        SplitNight = 5,
        SettingsChange = 6,
        PacketTooLarge = 7,
        TwentyFourHourSession = 8,
    }

    #endregion // FC4

    #region FC5

    /// <summary>
    /// Here 3 is PAP, whereas the FC2, FC3 and FC4 mode tables use 3 for AutoBiLevel.
    /// </summary>
    public enum XpapFC5TherapyModeCodes : int
    {
        Invalid = -1,
        Cpap = 0,
        BiLevel = 1,
        AutoCpap = 2,
        PAP = 3,
        AutoTrial = 4,
        CPAPCheck = 5, // this value came from FC4, and must be different from the ones defined here
    }

    #endregion // FC5

    #region CF2

    public enum XpapFC2PeriodicChannels : int
    {
        Invalid = -1,

        Flow = 0
    }

    /// <summary>
    /// Codes 0 to 6. XpapFC4ComplianceEventCodes keeps them and appends HumidificationChange 7 and
    /// CPAPCheckStats 8.
    /// </summary>
    public enum XpapFC2ComplianceEventCodes : int
    {
        Invalid = -1,
        SessionBegin = 0,
        SessionEnd = 1,
        PatientConnect = 2,
        PatientDisconnect = 3,
        Rollover = 4,
        TimeOfDayChanged = 5,
        Erased = 6
    }

    /// <summary>
    /// XpapFC3ConfigurationParameters repeats these numbers and appends TrialStatus as 5.
    /// </summary>
    public enum XpapFC2ConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0,
        SplitNightFeature = 1,
        MaskReminderMessage = 2,
        InstantMessage = 3,
        ExceptionCallCriteria = 4
    }

    #endregion // CF2

    #region CF3

    public enum XpapFC3ConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0,
        SplitNightFeature = 1,
        MaskReminderMessage = 2,
        InstantMessage = 3,
        ExceptionCallCriteria = 4,
        TrialStatus = 5
    }

    #endregion

    #region CF4 & CF5

    /// <summary>
    /// The first three values match the FC2 and FC3 comfort type tables. PFlex and BasicFlex are
    /// appended as 3 and 4.
    /// </summary>
    public enum XpapFC4AndFC5ComfortTypeCodes : int
    {
        Invalid = -1,
        Flex = 0,
        AFlex = 1,
        BiLevelRiseTime = 2,
        PFlex = 3,
        BasicFlex = 4
    }

    /// <summary>
    /// Extends XpapFC2PeriodicChannels: Flow stays at 0 and Pressure is added as 1.
    /// </summary>
    public enum XpapFC4PeriodicChannels : int
    {
        Invalid = -1,

        Flow = 0,
        Pressure = 1
    }

    public enum XpapFC4ComplianceEventCodes : int
    {
        Invalid = -1,

        SessionBegin = 0,
        SessionEnd = 1,
        PatientConnect = 2,
        PatientDisconnect = 3,
        Rollover = 4,
        TimeOfDayChanged = 5,
        Erased = 6,
        HumidificationChange = 7,
        CPAPCheckStats = 8
    }

    /// <summary>
    /// The numbers are not packed, so 1 and 4 are unnamed gaps here. Each remaining name has the
    /// same number as in XpapFC3ConfigurationParameters.
    /// </summary>
    public enum XpapFC4ConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0,
        MaskReminderMessage = 2,
        InstantMessage = 3,
        TrialStatus = 5
    }

    public enum XpapFC4SuperComplianceDetailsEventCodes : int
    {
        Invalid = -1,

        Rollover = 0,
        CpapPressurePoint = 1,
        BiLevelPressurePoint = 2,
        AdaptiveThresholdPressurePoint = 3,
        PressurePulse = 4,
        RERA = 5,
        ObstructedAirwayApnea = 6,
        ClearAirwayApnea = 7,
        Apnea = 8,
        NRAH = 9,
        Hypopnea = 10,
        LargeLeakApneaOrHypopnea = 11,
        FlowLimitation = 12,
        ExcessiveSnore = 13,
        VariableBreathing = 14,
        PeriodicBreathing = 15,
        LargeLeak = 16,
        LeakAndSevereSnoreSnapshot = 17,
        SevereSnoresAtPressure = 18
    }

    #endregion // CF4 & CF5

    #endregion // Xpap family

    #region Vent Family

    public enum VentFC0ConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0
    }

    public enum VentFC0PeriodicChannels : int
    {
        Invalid = -1,
        IPAP = 0,
        EPAP = 1,
        Leak = 2,
        ExhaledTidalVolume = 3,
        PeakInspiratoryFlow = 4,
        PctPatientTriggeredBreaths = 5,
        BreathRate = 6,
        PctTiTot = 7,
        AlarmFlags = 8,
        MinuteVentilation = 9,
        ApneaEventCount = 10,
        HypopneaCount = 11,
        ClearAirwayApneaCount = 12,
        ObstructedAirwayApneaCount = 13
    }

    public enum VentFC0andFC3BilevelModeAttributeCodes : int
    {
        Invalid = -1,
        None = 0,
        BiFlex = 1,
        AVAPS = 2
    }

    public enum VentFC0andFC3ComplianceEventCodes : int
    {
        Invalid = -1,
        SessionBegin = 0,
        SessionEnd = 1,
        PatientConnect = 2,
        PatientDisconnect = 3
    }

    public enum VentFC0andFC3TherapyModeCodes : int
    {
        Invalid = -1,
        Cpap = 0,
        S = 1,
        ST = 2,
        T = 3,
        PC = 4
    }

    /// <summary>
    /// This is not a superset of VentFC0PeriodicChannels. ApneaEventCount (10) is gone, so
    /// HypopneaCount and the two apnea counts each move down by one, and UnintentionalLeak takes
    /// 13. Channel 13 is ObstructedAirwayApneaCount for FC0 but UnintentionalLeak here.
    /// </summary>
    public enum VentFC3PeriodicChannels : int
    {
        Invalid = -1,
        IPAP = 0,
        EPAP = 1,
        TotalLeak = 2,
        ExhaledTidalVolume = 3,
        PeakInspiratoryFlow = 4,
        PctPatientTriggeredBreaths = 5,
        BreathRate = 6,
        PctTiTot = 7,
        AlarmFlags = 8,
        MinuteVentilation = 9,
        HypopneaCount = 10,
        ClearAirwayApneaCount = 11,
        ObstructedAirwayApneaCount = 12,
        UnintentionalLeak = 13
    }

    #endregion // Vent family

    #region Merlin

    /// <summary>
    /// The numbers are the same as in VentFC0andFC3BilevelModeAttributeCodes.
    /// OmnilabModeAttributeCodes extends them with 3 and 4 and names 1 BiFlexOrCflex.
    /// </summary>
    public enum MerlinBilevelModeAttributeCodes : int
    {
        Invalid = -1,
        None = 0,
        BiFlex = 1,
        AVAPS = 2
    }

    public enum MerlinComplianceEventCodes : int
    {
        Invalid = -1,
        SessionBegin = 0,
        SessionEnd = 1,
        PatientConnect = 2,
        PatientDisconnect = 3,
        OximetryConnected = 4,
        OximetryDisconnected = 5,
        PatientDisconnectAlarm = 6,
        ApneaAlarm = 7,
        LowTidalVolumeAlarm = 8,
        LowMinuteVentilationAlarm = 9,
        HighRespiratoryRateAlarm = 10,
        Hypopnea = 11,
        ClearAirwayApnea = 12,
        ObstructedAirwayApnea = 13,
        LargeLeakObserved = 14,
        PeriodicBreathingObserved = 15,
        RERAObserved = 16,
        SevereSnoreObserved = 17,
        HumidificationChange = 18
    }

    public enum MerlinConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0
    }

    public enum MerlinPeriodicChannels : int
    {
        Invalid = -1,
        AverageCPAP = 0,
        AverageAttainedIPAP = 1,
        MinimumIPAP = 2,
        MaximumIPAP = 3,
        AverageAttainedEPAP = 4,
        AverageExhaledTidalVolume = 5,
        MinimumExhaledTidalVolume = 6,
        MaximumExhaledTidalVolume = 7,
        AverageTotalLeak = 8,
        AveragePeakInspiratoryPatientFlow = 9,
        AverageMinuteVentilation = 10,
        AverageBreathRate = 11,
        AveragePctPatientTriggeredBreaths = 12,
        AveragePctTiTot = 13,
        AverageUnintentionalLeak = 14
    }

    /// <summary>
    /// Matches VentFC0andFC3TherapyModeCodes for 0 to 4 and adds AVAPS_AE as 5.
    /// </summary>
    public enum MerlinTherapyModeCodes : int
    {
        Invalid = -1,
        Cpap = 0,
        S = 1,
        ST = 2,
        T = 3,
        PC = 4,
        AVAPS_AE = 5
    }

    public enum MerlinTriggerType : int
    {
        Invalid = -1,
        AutoTrak = 0,
        AutoTrakSensitive = 1,
        FlowTrigger = 2
    }

    #endregion // Merlin

    #region Omnilab

    /// <summary>
    /// Matches MerlinComplianceEventCodes for 0 to 18 except 11, which is ObstructedAirwayHypopnea
    /// here and Hypopnea for Merlin. Codes 19 to 22 exist only here.
    /// </summary>
    public enum OmnilabComplianceEventCodes : int
    {
        Invalid = -1,
        SessionBegin = 0,
        SessionEnd = 1,
        PatientConnect = 2,
        PatientDisconnect = 3,
        OximetryConnected = 4,
        OximetryDisconnected = 5,
        PatientDisconnectAlarm = 6,
        ApneaAlarm = 7,
        LowTidalVolumeAlarm = 8,
        LowMinuteVentilationAlarm = 9,
        HighRespiratoryRateAlarm = 10,
        ObstructedAirwayHypopnea = 11,
        ClearAirwayApnea = 12,
        ObstructedAirwayApnea = 13,
        LargeLeakObserved = 14,
        PeriodicBreathingObserved = 15,
        RERAObserved = 16,
        SevereSnoreObserved = 17,
        HumidificationChange = 18,
        ClearAirwayHypopnea = 19,
        FlowLimitationObserved = 20,
        LowSpO2Alarm = 21,
        LossOfSpO2SignalAlarm = 22
    }

    public enum OmnilabConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0
    }

    public enum OmnilabModeAttributeCodes : int
    {
        Invalid = -1,
        None = 0,
        BiFlexOrCflex = 1,
        AVAPS = 2,
        AFlexOrCFlexPlus = 3,
        PFlex = 4
    }

    /// <summary>
    /// Names and numbers are identical to MerlinPeriodicChannels.
    /// </summary>
    public enum OmnilabPeriodicChannels : int
    {
        Invalid = -1,
        AverageCPAP = 0,
        AverageAttainedIPAP = 1,
        MinimumIPAP = 2,
        MaximumIPAP = 3,
        AverageAttainedEPAP = 4,
        AverageExhaledTidalVolume = 5,
        MinimumExhaledTidalVolume = 6,
        MaximumExhaledTidalVolume = 7,
        AverageTotalLeak = 8,
        AveragePeakInspiratoryPatientFlow = 9,
        AverageMinuteVentilation = 10,
        AverageBreathRate = 11,
        AveragePctPatientTriggeredBreaths = 12,
        AveragePctTiTot = 13,
        AverageUnintentionalLeak = 14
    }

    /// <summary>
    /// Differs from MerlinTherapyModeCodes at 1, which is BiLevel here rather than S, and appends
    /// AutoCPAP 6, AutoBiLevel 7 and AutoSV 8.
    /// </summary>
    public enum OmnilabTherapyModeCodes : int
    {
        Invalid = -1,
        Cpap = 0,
        BiLevel = 1,
        ST = 2,
        T = 3,
        PC = 4,
        AVAPS_AE = 5,
        AutoCPAP = 6,
        AutoBiLevel = 7,
        AutoSV = 8
    }

    /// <summary>
    /// Identical in names and numbers to MerlinTriggerType.
    /// </summary>
    public enum OmnilabTriggerType : int
    {
        Invalid = -1,
        AutoTrak = 0,
        AutoTrakSensitive = 1,
        FlowTrigger = 2
    }

    #endregion // Omnilab

    #region Sensor

    public enum SensorFC0PeriodicChannels : int
    {
        Invalid = -1,
        HeartRate = 0,
        SpO2 = 1
    }

    #endregion // Sensor
}
