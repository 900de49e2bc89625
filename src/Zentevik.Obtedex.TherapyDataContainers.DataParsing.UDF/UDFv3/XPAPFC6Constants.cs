namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    /// <summary>
    /// The .1f scales are multipliers: a stored 125 times PRESSURE_SCALE gives about 12.5, not
    /// exactly, because .1f has no exact binary form.
    /// </summary>
    public static class XPAP_FCV6_Constants
    {
        /// <summary>
        /// A constant for adjusting the scale for pressure (e.g., pressure values are stored *10 in the datastream container)
        /// </summary>
        public const float PRESSURE_SCALE = .1f;
        
        /// <summary>
        /// A constant for adjusting the scale for ordinal values (e.g., all ordinals are stored *10)
        /// </summary>
        public const float ORDI_SCALE = .1f;

        /// <summary>
        /// A constant for adjusting the scale 
        /// </summary>
        public const float AHI_SCALE = .1f;

        /// <summary>
        /// A constant for adjusting the scale for therapy hours in PTD container
        /// </summary>
        public const float THERAPY_HOURS_SCALE = .1f;

        /// <summary>
        /// A constant for adjusting the scale for Average Exhaled Tidal Volume in L/breath
        /// </summary>
        public const int AVERAGE_EXHALED_TIDAL_VOLUME_SCALE = 10;

        /// <summary>
        /// Minimum allowed value to be set by platform for cpap pressure
        /// </summary>
        public const int MIN_CPAP_PRESSURE = 40;

        /// <summary>
        /// Maximum allowed value to be set by platform for cpap pressure
        /// </summary>
        public const int MAX_CPAP_PRESSURE = 200;

        /// <summary>
        /// Minimum allowed value to be set by platform for bilevel pressure
        /// </summary>
        public const int MIN_BIPAP_PRESSURE = 40;

        /// <summary>
        /// Maximum allowed value to be set by platform for bilevel pressure
        /// </summary>
        public const int MAX_BIPAP_PRESSURE = 250;

        /// <summary>
        /// Maximum allowed value to be set by platform for pressure support
        /// </summary>
        public const int MAX_PRESSURE_SUPPORT = 80;


        /// <summary>
        /// Maximum allowed value to be set by platform for ambient humidity
        /// </summary>
        public const int MAX_AMBIENT_HUMIDITY = 100;

        /// <summary>
        /// Maximum allowed value to be set by platform for heated tube setting
        /// </summary>
        public const int MAX_HEATED_TUBE_SETTING = 5;

        /// <summary>
        /// Maximum allowed value to be set by platform for humidity level setting
        /// </summary>
        public const int MAX_HUMIDITY_LEVEL_SETTING = 5;

        /// <summary>
        /// Maximum allowed value to be set by platform for humidifier setting
        /// </summary>
        public const int MAX_HUMIDIFIER_SETTING = 5;


    }

}
