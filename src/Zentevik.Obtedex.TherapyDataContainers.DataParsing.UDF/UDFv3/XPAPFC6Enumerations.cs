using System;
/// <SUMMARY>
/// This is a set of Container Data Enumerations specific to: 
/// XPAP01.OR-C v2.3.0
/// The enumerations can differ between the different platforms, therefore multiple sets of enumerations need to be available.
/// When adding a new set of enumerations for a new platform or version of the platform, note that custom type conversions may be required and should be added to the TypeConverter.
/// </SUMMARY>

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    //[34]I 
    //2.3.500641.298050.3                   
    public enum XpapFC6ComfortSettingCodes
    {
        /// <summary>
        /// No member is 0, so a raw 0 casts to an unnamed value and Enum.IsDefined returns false
        /// for it rather than mapping to Invalid.
        /// </summary>
        Invalid = -1,
        Low = 1,
        Mid = 2,
        High = 3,
        Auto = 4
    }

    public enum XpapFC6ComfortTypeCodes
    {
        Invalid = -1,

        Flex = 0,
        AFlex = 1,
        BiLevelRiseTime = 2,
        PFlex = 3,
        BasicFlex = 4
    }

    /// <summary>
    ///  XPAP_COMPLIANCE_EVENT_CODE             
    /// </summary>
    //[6] [3][256] lookup   
    //2.3.500641.298050.3
    public enum XpapFC6ComplianceEventCodes
    {
        /// <summary>
        /// Codes 0 through 4 match XpapFC6SuperComplianceEventCodes, but Rollover and
        /// HumidificationChange do not: they are 5 and 6 here and 9 and 10 there.
        /// </summary>
        Invalid = -1,
        SessionBegin = 0,
        SessionPrescription = 1,
        SessionEnd = 2,
        PatientConnect = 3,
        PatientDisconnect = 4,
        Rollover = 5,
        HumidificationChange = 6,
        ConnectionStatistics = 7
    }

    /// <summary>
    ///   XPAP_CONFIGURATION_PARAMETER_LIST        
    /// </summary>
    //[2] [3][256]   lookup 
    //2.3.500641.298050.3
    public enum XpapFC6ConfigurationParameters
    {
        Invalid = -1,

        /// <summary>
        /// Prescription is 0, the ParameterID named in the XpapFC6PrescriptionSettingsIDs summary.
        /// </summary>
        Prescription = 0,
        CannedMessages = 1,          // list of messages that a patient can select, general message field frmt = who( 0= all, 1=patient) + message 
        CustomMesages = 2,           // user entered text field, frmt = who + message
        PromotionalMessages = 3,     // Bulb provided or user provided 
        EncryptedDataTransfer = 4,
        DeviceStatus = 5,
        PerformanceCheck = 6,
        DMEInformation = 7,
        TimeZoneOffset = 8,
        PromotionalImages = 9
    }

    public enum XpapFC6MicroPIBatteryStatus
    {
        Invalid = -1,

        /// <summary>
        /// NA is a defined state at 0, distinct from Invalid.
        /// </summary>
        NA = 0,
        Low = 1,
        High = 2
    }

    //[29]q
    //2.3.500641.298050.3
    public enum XpapFC6PeriodicChannels
    {
        Invalid = -1,

        Flow = 0,
        Pressure = 1
    }

    /// <UDF Major Version="3">
    ///  PRESCRIPTION_SETTING_TYPE_IDENTIFIER_LIST (now Prescription Settings)
    ///  Related ParameterID = 0  
    /// </UDF> 
    //[41] 
    //2.3.500641.298050.3
    public enum XpapFC6PrescriptionSettingsIDs
    {
        /// <summary>
        /// IDs are sparse: 2 to 9, 17 to 40 and 52 have no member, so Enum.IsDefined is false for
        /// them and a cast from them yields an unnamed value.
        /// </summary>
        Invalid = -1,

        /// <UDF>
        ///  THERAPY_MODE
        /// </UDF> 
        Therapy_Mode = 0,
        /// <UDF>
        ///  THERAPY_MODE_VARIANT
        /// </UDF> 
        Therapy_Mode_Variant = 1,
        /// <UDF>
        ///  CPAP_PRESSURE
        /// </UDF> 
        CPAP_Pressure = 10,
        /// <UDF>
        ///  CPAP_CHECK_PRESSURE
        /// </UDF> 
        CPAP_Check_Pressure = 11,
        /// <UDF>
        ///  CPAP_CHECK_PRESSURE_STATUS
        /// </UDF> 
        CPAP_Check_Pressure_Status = 12,
        /// <UDF>
        ///  AUTO_CPAP_PRESSURES
        /// </UDF> 
        Auto_CPAP_Pressures = 13,
        /// <UDF>
        ///  BILEVEL_PRESSURES
        /// </UDF> 
        BiLevel_Pressures = 14,
        /// <UDF>
        ///  AUTO_BILEVEL_PRESSURES
        /// </UDF> 
        Auto_BiLevel_Pressures = 15,
        /// <UDF>
        ///  AUTO_TRIAL_PRESSURES
        /// </UDF> 
        Auto_Trial_Pressures = 16,
        /// <UDF>
        ///  GPAP_REST
        /// </UDF> 
        GPAP_Rest = 41,
        /// <UDF>
        ///  GPAP_STATUS
        /// </UDF> 
        GPAP_Status = 42,
        /// <UDF>
        ///  RAMP_TYPE
        /// </UDF> 
        Ramp_Type = 43,
        /// <UDF>
        ///  RAMP_DURATION
        /// </UDF> 
        Ramp_Duration = 44,
        /// <UDF>
        ///  RAMP_PRESSURE
        /// </UDF> 
        Ramp_Pressure = 45,
        /// <UDF>
        ///  COMFORT_FEATURE_CONTROL
        /// </UDF> 
        Comfort_Feature_Control = 46,
        /// <UDF>
        ///  COMFORT_FEATURE_LOCK
        /// </UDF> 
        Comfort_Feature_Lock = 47,
        /// <UDF>
        ///  COMFORT_FEATURE_SETTING
        /// </UDF> 
        Comfort_Feature_Setting = 48,
        /// <UDF>
        ///  HEATED_TUBE_TEMPERATURE_CONTROL
        /// </UDF> 
        Heated_Tube_Temperature_Control = 49,
        /// <UDF>
        ///  HUMIDIFIER_CONTROL
        /// </UDF> 
        Humidifier_Control = 50,
        /// <UDF>
        ///  HUMIDIFICATION_MODE_CONTROL
        /// </UDF> 
        Humidification_Mode_Control = 51,
        /// <UDF>
        ///  HUMIDIFIER_STATUS
        /// </UDF> 
        Humidifier_Status = 53,
        /// <UDF>
        ///  MASK_RESISTANCE_LOCK
        /// </UDF> 
        Mask_Resistance_Lock = 54,
        /// <UDF>
        ///  MASK_RESISTANCE_ALLOW_VIEW_SCREENS
        /// </UDF> 
        Mask_Resistance_Allow_View_Screens = 55,
        /// <UDF>
        ///  MASK_RESISTANCE_SETTING
        /// </UDF> 
        Mask_Resistance_Setting = 56,
        /// <UDF>
        ///  TUBING_TYPE_LOCK
        /// </UDF> 
        Tubing_Type_Lock = 57,
        /// <UDF>
        ///  TUBING_TYPE_ALLOW_VIEW_SCREENS
        /// </UDF> 
        Tubing_Type_Allow_View_Screens = 58,
        /// <UDF>
        ///  TUBING_TYPE_SETTING
        /// </UDF> 
        Tubing_Type_Setting = 59,
        /// <UDF>
        ///  VIEW_OPTIONAL_SCREENS
        /// </UDF> 
        View_Optional_Screens = 60,
        /// <UDF>
        /// Auto Bi-level Trial Duration
        /// </UDF>
        BiLevel_Trial_Duration = 61,

        /// <UDF>
        /// Auto mode on/off
        /// </UDF>
        Auto_On = 62,
        /// <summary>
        /// Auto_Off shares the Auto mode on/off note with Auto_On; the two are separate IDs.
        /// </summary>
        Auto_Off = 63,

        /// <UDF>
        ///  TUBING_TYPE_SETTING
        /// </UDF> 
        Tubing_Type_Setting_Rev1 = 64,

        /// <UDF>
        ///  EZAUTOSTART_RESET
        /// </UDF> 
        EZAutoStart_Reset = 65,
        /// <UDF>
        ///  EZAUTOSTART_STATUS
        /// </UDF> 
        EZAutoStart_Status = 66,
    }

    //[32]K
    //2.3.500641.298050.3
    public enum XpapFC6StartCauseCodes
    {
        Invalid = -1,

        RestartOn = 0,
        ManualOn = 1,
        SerialOn = 2,
        AutoOn = 3,
        /// <summary>
        /// 4 and 6 are unused. SettingsChange and PseudoSession are 5 and 7 here but 6 and 8 in
        /// XpapFC6StopCauseCodes, so start and stop codes cannot be compared by number.
        /// </summary>
        SettingsChange = 5,
        PseudoSession = 7
    }

    //[33]L
    //2.3.500641.298050.3
    public enum XpapFC6StopCauseCodes
    {
        Invalid = -1,

        AbnormalOff = 0,
        ManualOff = 1,
        SerialOff = 2,
        AutoOff = 3,
        InternalOff = 4,
        SettingsChange = 6,
        InternalOff_NoError = 7,
        PseudoSession = 8
    }

    //[17]a
    //2.3.500641.298050.3
    public enum XpapFC6SuperComplianceDetailsEventCodes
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
        /// <summary>
        /// 8 and 9 have no member. Hypopnea coexists with the separate obstructed and clear
        /// hypopnea codes 20 and 21.
        /// </summary>
        Hypopnea = 10,
        LargeLeakApneaOrHypopnea = 11,
        FlowLimitation = 12,
        ExcessiveSnore = 13,
        VariableBreathing = 14,
        PeriodicBreathing = 15,
        LargeLeak = 16,
        LeakAndSevereSnoreSnapshot = 17,
        SevereSnoresAtPressure = 18,
        MicroPIState = 19,
        ObstructedAirwayHypopnea = 20,
        ClearAirwayHypopnea = 21
    }

    //[16]b
    //2.3.500641.298050.3
    public enum XpapFC6SuperComplianceEventCodes
    {
        Invalid = -1,

        SessionBegin = 0,
        SessionPrescription = 1,
        SessionEnd = 2,
        PatientConnect = 3,
        PatientDisconnect = 4,
        AutoCPAPConnectionStats = 5,
        CPAPandCPAPCheckConnectionStats = 6,
        AutoBiLevelConnectionStats = 7,
        NonPressureConnectionStats = 8,
        Rollover = 9,
        HumidificationChange = 10,
        CPAPCheckStats = 11,
        EZAutoStartConnectionStats = 12
    }

    public enum XpapFC6TherapyModeCodes
    {
        Invalid = -1,

        /// <summary>
        /// CPAPCheck is 4 here, while in VentFC6TherapyModeCodes 4 is PC and 1 is S rather than
        /// BiLevel.
        /// </summary>
        Cpap = 0,
        BiLevel = 1,
        AutoCpap = 2,
        AutoBiLevel = 3,
        CPAPCheck = 4
    }
}
