namespace Zentevik.Obtedex.TherapyDataContainers.Exception
{
    /// <summary>
    /// Thrown when UDF data cannot be interpreted.
    /// </summary>
    public class UdfException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the UdfException class.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="errorType">The type of the error.</param>
        public UdfException(string message, UDFParserErrorType errorType)
            : this(message, errorType, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the UdfException class.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="errorType">The type of the error.</param>
        /// <param name="offendingValue">The value that caused the error.</param>
        public UdfException(string message, UDFParserErrorType errorType, object offendingValue)
            : base(message)
        {
            this.ErrorType = errorType;
            this.OffendingValue = offendingValue;
        }

        /// <summary>
        /// Gets the type of the error.
        /// </summary>
        public UDFParserErrorType ErrorType { get; private set; }

        /// <summary>
        /// Gets the value that caused the error, or null.
        /// </summary>
        public object OffendingValue { get; private set; }
    }
}
