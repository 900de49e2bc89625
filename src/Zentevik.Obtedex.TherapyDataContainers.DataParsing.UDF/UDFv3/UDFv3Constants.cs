/*
 * Collects fixed limits and scale factors for third-version AutoSV data, plus the third-version
 * configuration status codes. These are compile-time constants, so other assemblies embed their
 * values when built and see a change only after they are rebuilt.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    public static class AutoSV_FCV3_Constants
    {
        public const float MIN_PRESSURE = 4;
        public const float MAX_PRESSURE = 30;
        public const float MIN_EPAP_PRESSURE = 4;
        public const float MAX_EPAP_PRESSURE = 25;
        public const float MIN_PRESSURE_SUPPORT = 0;
        /// <summary>
        /// 26 equals MAX_PRESSURE minus MIN_EPAP_PRESSURE (30 − 4).
        /// </summary>
        public const float MAX_PRESSURE_SUPPORT = 26;

        public const int MAX_AMBIENT_HUMIDITY = 100;
        public const int MAX_HEATED_TUBE_SETTING = 5;
        public const int MAX_HUMIDITY_LEVEL_SETTING = 5;
        public const int MAX_HUMIDIFIER_SETTING = 5;
        public const int MAX_MICRO_PI_STATE = 2;

        public const int MIN_TIMED_BREATH_RATE = 4;
        public const int MAX_TIMED_BREATH_RATE = 30;

        public const int MIN_RAW_INSPIRATORY_RATE = 5;
        public const int MAX_RAW_INSPIRATORY_RATE = 30;

        public const int MIN_FLEX = 1;
        public const int MAX_FLEX = 3;

        public const int MIN_RISETIME = 1;
        public const int MAX_RISETIME = 6;

        /// <summary>
        /// A double literal cannot implicitly become a float constant, which is why the casts are
        /// there. 0.125 is exactly one eighth in binary, while 0.1 is stored as the nearest float
        /// rather than exactly 0.1.
        /// </summary>
        public const float SCALE_PRESSURE = (float)0.125;
        public const float SCALE_INSPIRATORY_TIME = (float)0.1;
        public const int SCALE_AVERAGE_TIDAL_VOLUME = 10;
        public const float SCALE_TIMED_BREATH = (float)0.1;
        public const float SCALE_PRESSURE_PULSE = (float)0.1;
        public const int SCALE_PB_DURATION = 2;
        public const int SCALE_LL_DURATION = 2;

        public const int SCALE_APNEA_ALARM = 10;
        public const int MAX_APNEA_ALARM = 4;
    }

    /// <summary>
    /// Matches UDFv1ConfigStatusType for 0 to 4, but uses 5 for RejectedDeviceBusy, where the first
    /// version put Invalid.
    /// </summary>
    public enum UDFv3ConfigStatusType : int
    {
        Acknowledge = 0,
        Rejected = 1,  // Unable to configure.
        RejectedConfigIDBad = 2, // Bad Config ID
        RejectedConfigParameterInvalid = 3, // Parameter invalid.
        RejectedConfigParameterOutRange = 4, // Parameter out of range.
        RejectedDeviceBusy = 5, // Device was busy
        Invalid = 6
    }
}
