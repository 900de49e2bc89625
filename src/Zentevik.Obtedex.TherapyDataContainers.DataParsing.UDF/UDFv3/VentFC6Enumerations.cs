/// <SUMMARY>
/// This is a set of Container Data Enumerations specific to: 
/// Data Stream Format: $DataStreamFormat.FirmwareNumber.$DataStreamFormat.HardwareNumber.$DataStreamFormat.ProductID
/// 06.Vent
/// The enumerations can differ between the different platforms, therefore multiple sets of enumerations need to be available.
/// When adding a new set of enumerations for a new platform or version of the platform, note that custom type conversions may be required and should be added to the TypeConverter.
/// 
/// The enumerations are listed by DataSegmentID
/// </SUMMARY>

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    //[14]C
    //2.10.500641.290256.7
    public enum VentFC6SuperComplianceDetailsEventCodes
    {
        /// <summary>
        /// Invalid is -1 so it cannot collide with a defined code; every real code in this set is 0
        /// or above.
        /// </summary>
        Invalid = -1,
        /// <summary>
        /// Rollover is 0 in this set but 11 in VentFC6SuperComplianceEventCodes, so a number only
        /// has meaning within its own enum.
        /// </summary>
        Rollover = 0,
        TimedBreath = 1,
        TwoMinuteSnapshot = 2,
        PressurePulse = 3,
        ObstructedAirwayApnea = 4,
        ClearAirwayApnea = 5,
        LargeLeakAH = 6,
        PeriodicBreathing = 7,
        RERA = 8,
        LargeLeak = 9,
        ObstructedAirwayHypopnea = 10,
        ClearAirwayHypopnea = 11,
        ApneaAlarm = 12,
        LowMinuteVentAlarm = 13,
        PatientDisconnectAlarm = 14,
        LowTidalVolumeAlarm = 15        
    }

    //[13]D
    //2.10.500641.290256.7
    public enum VentFC6SuperComplianceEventCodes
    {
        Invalid = -1,
        SessionBegin = 0,
        SessionPrescription = 1,
        Alarms = 2,
        /// <summary>
        /// SessionEnd is 3 here but 2 in the XPAP compliance sets, so a raw code must be cast with
        /// the Vent enum only for Vent streams.
        /// </summary>
        SessionEnd = 3,
        PatientConnect = 4,
        PatientDisconnect = 5,
        ConnectionStatisticsCPAP = 6,
        ConnectionStatisticsEPAP = 7,
        ConnectionStatisticsIPAP = 8,
        ConnectionStatisticsPS = 9,
        ConnectionStatisticsNonPressure = 10,
        Rollover = 11,
        HumidificationChange = 12,
    }

    //[30]U
    //2.10.500641.290256.7
    public enum VentFC6TherapyModeCodes
    {
        Invalid = -1,
        CPAP = 0,
        S = 1,
        ST = 2,
        T = 3,
        PC = 4,
        AVAPS_AE = 5,
    }
}
