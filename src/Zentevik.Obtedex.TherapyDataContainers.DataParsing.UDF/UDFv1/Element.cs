namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    /// <summary>
    /// Logical grouping of UDF elements.
    /// </summary>
    /// <remarks>
    /// UDFv1 Elements acts as a base class for higher-level constructs, either "occurrences" or "changes".
    /// </remarks>
    public abstract class Element
    {
        /// <summary>
        /// Initializes a new instance of the Element class.
        /// </summary>
        /// <param name="Value">Value of the element.</param>
        public Element(byte Value)
        {
            this.elementValue = Value;
        }

        /// <summary>
        /// Returns a value indicating whether a specified Element is an occurrence.
        /// </summary>
        /// <param name="element">The element flag.</param>
        /// <returns>Result based on element flag.</returns>
        public static bool occurance(byte element)
        {
            // Bit 1 (0x02) selects the kind: set means Occurrence, clear means Change. For
            // example, 0x06 is an occurrence and 0x05 is a change.
            return (element & 0x02) == 0x02;
        }

        /// <summary>
        /// Stores the element value.
        /// </summary>
        protected byte elementValue;
    }
}
