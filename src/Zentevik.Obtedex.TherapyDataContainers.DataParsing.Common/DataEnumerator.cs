namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Iterates forwards through a range of a byte list.
    /// </summary>
    public class DataEnumerator : IEnumerator<byte>
    {
        /// <summary>
        /// Stores the data iterated over.
        /// </summary>
        private List<byte> data;

        /// <summary>
        /// Stores the index of the first byte of the range.
        /// </summary>
        private int start;

        /// <summary>
        /// Stores the number of bytes in the range.
        /// </summary>
        private int length;

        /// <summary>
        /// Stores the index of the current byte.
        /// </summary>
        private int position;

        /// <summary>
        /// Initializes a new instance of the DataEnumerator class.
        /// </summary>
        /// <param name="data">The data to iterate over.</param>
        /// <param name="start">The index of the first byte of the range.</param>
        /// <param name="length">The number of bytes in the range.</param>
        public DataEnumerator(List<byte> data, int start, int length)
        {
            this.data = data;
            this.start = start;
            this.length = length;
            this.Reset();
        }

        /// <summary>
        /// Gets the current byte.
        /// </summary>
        public byte Current
        {
            get
            {
                return this.data[this.position];
            }
        }

        /// <summary>
        /// Gets the current byte.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }

        /// <summary>
        /// Advances to the next byte of the range.
        /// </summary>
        /// <returns>True while a byte of the range remains.</returns>
        public bool MoveNext()
        {
            this.position++;
            return this.position < this.start + this.length;
        }

        /// <summary>
        /// Returns to the position before the first byte of the range.
        /// </summary>
        public void Reset()
        {
            this.position = this.start - 1;
        }

        /// <summary>
        /// Releases nothing; the data belongs to its owner.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
