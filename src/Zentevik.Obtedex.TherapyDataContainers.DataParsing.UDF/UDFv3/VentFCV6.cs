/*
 * Names the third-version Vent FC6 prescription setting IDs, alarm IDs, comfort types, backup
 * breath settings, configuration parameters, start and stop causes, and periodic channels. The
 * enums have no logic, and each reserves -1 as Invalid. The prescription IDs are sparse, so
 * unlisted numbers such as 14 or 26 convert to no named member.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    #region Enums and related



    public enum VentFC6PrescriptionSettingsIDs : int
    {
        Invalid = -1,
        Therapy_Mode = 0,
        Therapy_Mode_Attribute = 1,
        AutomatedAirwayManagement = 2,
        CPAP = 3,
        EPAP = 4,
        Min_EPAP = 5,
        Max_EPAP = 6,
        IPAP = 7,
        Min_IPAP = 8,
        Max_IPAP = 9,
        PS = 10,
        Min_PS = 11,
        Max_PS = 12,
        Max_Pressure = 13,
        Target_Tidal_Volume = 25,
        Breath_Rate_Parameters = 30,
        Ramp_Duration = 44,
        Ramp_Pressure = 45,
        Comfort_Feature = 46,
        Comfort_Feature_Lock = 47,
        Heated_Tube_Temperature_Control = 49,
        Humidifier_Control = 50,
        Humidification_Mode_Control = 51,
        Humidifier_Status = 53,
        Mask_Resistance_Lock = 54,
        Mask_Resistance_Setting = 56,
        Tubing_Type_Lock = 57,
        Tubing_Type_Setting = 59,
        View_Optional_Screens = 60
    }

    /// <summary>
    /// Keeps the AutoSV alarm IDs 0 to 2 and adds LowTidalVolume as 3.
    /// </summary>
    public enum VentFC6AlarmSettingsIDs : int
    {
        Invalid = -1,
        ApneaAlarm = 0,
        LowMinuteVentilation = 1,
        PatientDisconnect = 2,
        LowTidalVolume = 3
    }

    public enum VentFC6ComfortTypeCodes : int
    {
        Invalid = -1,
        None = 0,
        Flex = 1,
        AVAPS = 2,
    }

    public enum VentFC6BackupBreathSetting : int
    {
        Invalid = -1,
        Off = 0,
        Auto = 1,
        Fixed = 2
    }

    /// <summary>
    /// Same names and numbers as AutoSVFC3ConfigurationParameters.
    /// </summary>
    public enum VentFC6ConfigurationParameters : int
    {
        Invalid = -1,
        Prescription = 0,
        CannedMessages = 1,
        CustomMesages = 2,
        PromotionalMessages = 3,
        EncryptedDataTransfer = 4,
        PatientAlarms = 5,
        PerformanceCheck = 6,
        DMEInformation = 7,
        TimeZoneOffset = 8,
        PromotionalImages = 9
    }
    #endregion  // Enums and related

}

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    #region FC5

    /// <summary>
    /// The numbers differ from AutoSVFC3StartCauseCodes: SettingsChange is 4 here and 5 there, and
    /// PseudoSession is 5 here and 7 there. AutoOn has no entry.
    /// </summary>
    public enum VentFC6StartCauseCodes : int
    {
        Invalid = -1,
        RestartOn = 0,
        ManualOn = 1,
        SerialOn = 2,
        SettingsChange = 4,
        PseudoSession = 5
    }

    public enum VentFC6StopCauseCodes : int
    {
        Invalid = -1,
        AbnormalOff = 0,
        ManualOff = 1,
        SerialOff = 2,
        InternalOff = 3,
        SettingsChange = 4,
        InternalOff_NoError = 5,
        PseudoSession = 6
    }

    public enum VentFC6PeriodicChannels : int
    {
        Invalid = -1,

        Flow = 0,
        /// <summary>
        /// Pressure has no explicit value and follows Flow, so it is 1.
        /// </summary>
        Pressure
    }

    #endregion // FC5

}
