/*
 * Decodes a UDFv1 change element byte whose upper six bits form one code from 0 to 63. Codes 0 to
 * 23 and 24 to 47 are the two pressure bands, and 48 to 63 are flow. Each getter shifts out the
 * low two bits, so those bits never affect the result.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using Zentevik.Obtedex.TherapyDataContainers.Exception;

    /// <summary>
    /// UDFv1 Change Element.
    /// </summary>
    public class Change : Element
    {
        /// <summary>
        /// Initializes a new instance of the Change class.
        /// </summary>
        /// <param name="value">Value of the change element.</param>
        public Change(byte value)
            : base(value)
        {
        }

        /// <summary>
        /// Gets the Change code.
        /// </summary>
        public ChangeCodes ChangeCode
        {
            get
            {
                // For example 0xC8 shifts to 50, which is above 47 and so reports Flow.
                byte value = (byte)(this.elementValue >> 2);
                if (value <= 23)
                {
                    return ChangeCodes.Ipap;
                }
                else if (value <= 47)
                {
                    return ChangeCodes.Epap_Cpap;
                }
                else
                {
                    return ChangeCodes.Flow;
                }
            }
        }

        /// <summary>
        /// Gets the Leak value.
        /// </summary>
        public int Leak
        {
            get
            {
                byte value = (byte)(this.elementValue >> 2);
                if (value > 47)
                {
                    // Codes 48 to 63 scale to leak values 4 to 109 in steps of 7; code 50 gives 2
                    // * 7 + 4 = 18.
                    return ((value - 48) * 7) +
                        4;
                }
                else
                {
                    throw new UdfException("Leak requested for pressure change element", UDFParserErrorType.DataParseError);
                }
            }
        }

        /// <summary>
        /// Gets the Pressure value.
        /// </summary>
        public int Pressure
        {
            get
            {
                byte value = (byte)(this.elementValue >> 2);
                if (value <= 23)
                {
                    return value + 4;
                }
                else if (value <= 47)
                {
                    // Codes 24 to 47 map to 4 to 27, the same range the first band yields with
                    // value + 4.
                    return (value - 20);
                }
                else
                {
                    throw new UdfException("Pressure requested for flow change element", UDFParserErrorType.DataParseError);
                }
            }
        }
    }
}
