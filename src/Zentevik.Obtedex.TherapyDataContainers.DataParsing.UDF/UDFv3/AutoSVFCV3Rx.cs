/*
 * Names the third-version AutoSV prescription setting IDs, therapy mode, alarm IDs, comfort types,
 * backup breath settings and configuration parameters. The enums have no logic, and each reserves
 * -1 as Invalid.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    #region Enums and related

    /// <summary>
    /// The IDs are sparse, so numbers such as 2 or 52 map to no member. IDs 44 to 60 match
    /// VentFC6PrescriptionSettingsIDs. IDs 1 and 10 have different names there, and Ramp_Type 43
    /// and Auto_On 61 exist only here.
    /// </summary>
    public enum AutoSVFC3PrescriptionSettingsIDs : int
    {
        Invalid = -1,
        Therapy_Mode = 0,
        Therapy_Mode_Variant = 1,
        Pressure = 10,
        Breath_Rate = 20,
        Ramp_Type = 43,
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
        View_Optional_Screens = 60,
        Auto_On = 61
    }

    public enum AutoSVFC3TherapyModeCodes : int
    {
        Invalid = -1,
        AutoSV = 0
    }
    public enum AutoSVFC3AlarmSettingsIDs : int
    {
        Invalid = -1,
        ApneaAlarm = 0,
        LowMinuteVentilation = 1,
        PatientDisconnect = 2
    }

    /// <summary>
    /// Flex is 0 here but 1 in VentFC6ComfortTypeCodes.
    /// </summary>
    public enum AutoSVFC3ComfortTypeCodes : int
    {
        Invalid = -1,
        Flex = 0,
        BiLevelRiseTime = 1
    }

    public enum AutoSVFC3BackupBreathSetting : int
    {
        Invalid = -1,
        Off = 0,
        Auto = 1,
        Fixed = 2
    }

    public enum AutoSVFC3ConfigurationParameters : int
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
        PromotionalImages = 9,
    }
    #endregion "Rx Enum and related"
}
