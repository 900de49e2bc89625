/*
 * Decodes one UDFv1 occurrence element byte into two parts: bits 2 to 5 select the event kind, and
 * the top two bits carry a small data value. ElementInterval.Add(byte) builds an Occurrence when
 * bit 0x02 of the byte is set. Neither getter reads that bit or bit 0.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using Zentevik.Obtedex.TherapyDataContainers.Exception;

    /// <summary>
    /// Represents an UDFv1 Occurrence element.
    /// </summary>
    public class Occurrence : Element
    {
        /// <summary>
        /// Initializes a new instance of the Occurrence class.
        /// </summary>
        /// <param name="value">Specifies the Occurrence value.</param>
        public Occurrence(byte value)
            : base(value)
        {
        }

        /// <summary>
        /// Gets the Data byte from the Occurrence.
        /// </summary>
        /// <value>Some <see cref="UDFv1.Occurrence"/> values also include some form of extra data</value>
        public byte Data
        {
            get
            {
                // Shifting right by 6 keeps only the top two bits, so the result runs from 1 to 4;
                // for example 0x4A gives 1 + 1 = 2.
                return (byte)((this.elementValue >> 6) + 1);
            }
        }

        /// <summary>
        /// Gets the definition of the Occurrence element.
        /// </summary>
        public OccuranceDefValues Definition
        {
            get
            {
                // Masking with 0x3C keeps bits 2 to 5 in place, so each case compares against a
                // multiple of 4; for example 0x4A & 0x3C = 0x08, which maps to Apnea.
                byte definition = (byte)(this.elementValue & 0x3C);
                switch (definition)
                {
                    case 0x00:
                        {
                            return OccuranceDefValues.NRAH;
                        }

                    case 0x04:
                        {
                            return OccuranceDefValues.Hypopnea;
                        }

                    case 0x08:
                        {
                            return OccuranceDefValues.Apnea;
                        }

                    case 0x0C:
                        {
                            return OccuranceDefValues.FlowLimitation;
                        }

                    case 0x10:
                        {
                            return OccuranceDefValues.MildSnore;
                        }

                    case 0x14:
                        {
                            return OccuranceDefValues.ModerateSnore;
                        }

                    case 0x18:
                        {
                            return OccuranceDefValues.SevereSnore;
                        }

                    case 0x1C:
                        {
                            return OccuranceDefValues.VariableBreath;
                        }

                    case 0x20:
                        {
                            return OccuranceDefValues.LargeLeak;
                        }

                    case 0x24:
                        {
                            return OccuranceDefValues.NoOp;
                        }

                    default:
                        {
                            // Masked values 0x28 through 0x3C have no mapping and throw with the
                            // masked value attached, so any caller reading Definition must be
                            // ready for a UdfException.
                            throw new UdfException("Unknown occurance definition in autoevent", UDFParserErrorType.UnknownEventType, definition);
                        }
                }
            }
        }
    }
}
