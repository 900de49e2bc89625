namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines an interval that UDFv1 Elements are recorded.
    /// </summary>
    public class ElementInterval : IEnumerable<Element>
    {
        /// <summary>
        /// Defines how long, in seconds, each time interval is.
        /// </summary>
        private const int intervalValue = 30;

        /// <summary>
        /// Identifies the time interval.
        /// </summary>
        private byte intervalNumber;

        /// <summary>
        /// Stores the list of elements recorded during this time interval.
        /// </summary>
        private List<Element> elements;

        /// <summary>
        /// Initializes a new instance of the ElementInterval class.
        /// </summary>
        /// <param name="number">Specifies the time interval, in seconds.</param>
        public ElementInterval(byte number)
        {
            // number is an interval index, not seconds. SecondsFromEvent multiplies the difference
            // of indices by intervalValue (30).
            this.intervalNumber = number;
            this.elements = new List<Element>();
        }

        /// <summary>
        /// Adds an Element to the interval.
        /// </summary>
        /// <param name="element">Element to add.</param>
        public void Add(Element element)
        {
            this.elements.Add(element);
        }

        /// <summary>
        /// Adds an Element to the interval.
        /// </summary>
        /// <param name="element">Element byte used to form appropriate Element.</param>
        public void Add(byte element)
        {
            // The byte alone decides which element type is built, using the bit test in
            // Element.occurance.
            if (Element.occurance(element))
            {
                this.elements.Add(new Occurrence(element));
            }
            else
            {
                this.elements.Add(new Change(element));
            }
        }

        /// <summary>
        /// Calculates the total number of seconds that the element event lasted for.
        /// </summary>
        /// <param name="numberIntervals">Total number of intervals the element event lasted for.</param>
        /// <returns>Number of seconds that the element event lasted for.</returns>
        public uint SecondsFromEvent(int numberIntervals)
        {
            // Example: numberIntervals 10 and intervalNumber 4 give (10 - 4) * 30 = 180 seconds.
            return (uint)(numberIntervals - this.intervalNumber) * intervalValue;
        }

        /// <summary>
        /// Returns an <see cref="IEnumerator"/> that can be used to iterate forwards
        /// through the contents of this interval.
        /// </summary>
        /// <returns>An iterator for the contents of this interval.</returns>
        public IEnumerator<Element> GetEnumerator()
        {
            return this.elements.GetEnumerator();
        }

        /// <summary>
        /// Returns an <see cref="IEnumerator"/> that can be used to iterate forwards
        /// through the contents of this interval.
        /// </summary>
        /// <returns>An iterator for the contents of this interval.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.elements.GetEnumerator();
        }
    }
}
