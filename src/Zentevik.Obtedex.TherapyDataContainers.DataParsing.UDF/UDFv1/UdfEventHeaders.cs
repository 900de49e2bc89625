namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    /// <summary>
    /// Represents the header of an xPAP event.
    /// </summary>
    public class XpapEventHeader
    {
        /// <summary>
        /// Stores the event code.
        /// </summary>
        private EventCodes eventCode;

        /// <summary>
        /// Stores the event length.
        /// </summary>
        private int eventLength;

        /// <summary>
        /// Stores the relative time of the event.
        /// </summary>
        private uint relativeTime;

        /// <summary>
        /// Initializes a new instance of the XpapEventHeader class.
        /// </summary>
        public XpapEventHeader()
        {
        }

        /// <summary>
        /// Gets or sets the EventCode.
        /// </summary>
        public EventCodes EventCode
        {
            // This is a plain holder with no validation. Until set, the code is the enum's zero
            // value and the length and time are 0.
            get
            {
                return this.eventCode;
            }

            set
            {
                this.eventCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the EventLength.
        /// </summary>
        public int EventLength
        {
            get
            {
                return this.eventLength;
            }

            set
            {
                this.eventLength = value;
            }
        }

        /// <summary>
        /// Gets or sets the RelativeTime.
        /// </summary>
        public uint RelativeTime
        {
            // RelativeTime is unsigned, so it cannot hold a negative offset.
            get
            {
                return this.relativeTime;
            }

            set
            {
                this.relativeTime = value;
            }
        }
    }
}
