/*
 * Gathers named numeric limits and scale factors as compile-time constants and has no behaviour.
 * Because they are const, their values are copied into any code that reads them, so callers must
 * be recompiled for a change to take effect.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    /// <summary>
    /// This class contains all Family C v6 ventilator UDF constants as they are specified in UDF specification.
    /// </summary>
    public class Vent_FCV6_Constants
    {
        #region Pressure

        /// <summary>
        /// These pressure limits are floats. MAX_PRESSURE and MAX_IPAP_SETTING share 30, while
        /// MAX_EPAP_PRESSURE stops at 25 and MAX_CPAP_SETTING at 20.
        /// </summary>
        public const float MIN_PRESSURE = 4.0f;
        public const float MAX_PRESSURE = 30.0f;
        public const float MIN_EPAP_PRESSURE = 4.0f;
        public const float MAX_EPAP_PRESSURE = 25.0f;
        public const float MIN_PRESSURE_SUPPORT = 0.0f;
        public const float MAX_PRESSURE_SUPPORT = 26.0f;
        public const float MIN_CPAP_SETTING = 4.0f;
        public const float MAX_CPAP_SETTING = 20.0f;
        public const float MIN_IPAP_SETTING = 4.0f;
        public const float MAX_IPAP_SETTING = 30.0f;
        public const float MIN_RECORDED_PRESSURE = 0.0f;
        public const float MAX_RECORDED_PRESSURE = 60.0f;

        /// <summary>
        /// 0.125 is exact in binary floating point, unlike the 0.1f scales below.
        /// </summary>
        public const float SCALE_PRESSURE = 0.125f;
        #endregion Pressure

        #region Humidity

        /// <summary>
        /// These are integer maximums with no paired minimum declared here.
        /// </summary>
        public const int MAX_AMBIENT_HUMIDITY = 100;
        public const int MAX_HEATED_TUBE_SETTING = 5;
        public const int MAX_HUMIDITY_LEVEL_SETTING = 5;
        public const int MAX_HUMIDIFIER_SETTING = 5;

        #endregion Humidity

        #region Micro PI

        public const int MAX_MICRO_PI_STATE = 2;

        #endregion Micro PI

        #region BPV Constants

        public const int MIN_TIMED_BREATH_RATE = 0;
        public const int MAX_TIMED_BREATH_RATE = 30;
        public const int MIN_RAW_INSPIRATORY_RATE = 5;
        public const int MAX_RAW_INSPIRATORY_RATE = 30;

        public const int MIN_FLEX = 1;
        public const int MAX_FLEX = 3;

        public const int MIN_RISETIME = 1;
        public const int MAX_RISETIME = 6;

        #endregion BPV Constants

        #region Time

        /// <summary>
        /// 0.1f is not exactly representable in binary, so results computed with it can differ
        /// slightly from decimal arithmetic; for example, 3 * 0.1f is not exactly 0.3.
        /// </summary>
        public const float SCALE_INSPIRATORY_TIME = 0.1f;

        #endregion Time

        #region Tidal Volume
        /// <summary>
        /// This is an integer scale. Dividing an integer by it truncates in C#, so 1234 / 10 gives
        /// 123.
        /// </summary>
        public const int SCALE_AVERAGE_TIDAL_VOLUME = 10;
        #endregion Tidal Volume

        #region Timed Breath

        public const float SCALE_TIMED_BREATH = 0.1f;

        #endregion Timed Breath

        #region MAX_PRESSURE_PULSE

        public const float SCALE_PRESSURE_PULSE = 0.1f;

        #endregion MAX_PRESSURE_PULSE

        /// <summary>
        /// This and SCALE_LL_DURATION are integers, so integer division by 2 drops the remainder: 7
        /// / 2 gives 3.
        /// </summary>
        public const int SCALE_PB_DURATION = 2;

        #region LeakLimiter

        public const int SCALE_LL_DURATION = 2;

        #endregion LeakLimiter

        #region ApneaAlarmIndex

        public const int SCALE_APNEA_ALARM = 10;
        public const int MAX_APNEA_ALARM = 4;

        #endregion ApneaAlarmIndex

        #region Volume Assured Pressure Support

        /// <summary>
        /// MIN_TIDAL_VOLUME and MAX_TIDAL_VOLUME, 200 and 1500, are both whole multiples of this
        /// scale of 10.
        /// </summary>
        public const int SCALE_TIDAL_VOLUME = 10;
        public const int MIN_TIDAL_VOLUME = 200;
        public const int MAX_TIDAL_VOLUME = 1500;

        #endregion Volume Assured Pressure Support
    }
}
