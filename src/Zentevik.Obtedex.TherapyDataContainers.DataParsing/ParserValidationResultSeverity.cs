namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing
{
    /// <summary>
    /// The severity written as the tag of a parser's validation result.
    /// </summary>
    public enum ParserValidationResultSeverity
    {
        /// <summary>
        /// The result is an error.
        /// </summary>
        Error
    }
}
