// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults: an ordered collection of results.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds a set of validation results.
    /// </summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        /// <summary>
        /// Stores the results in the order they were added.
        /// </summary>
        private List<ValidationResult> results = new List<ValidationResult>();

        /// <summary>
        /// Adds a result.
        /// </summary>
        /// <param name="validationResult">The result to add.</param>
        public void AddResult(ValidationResult validationResult)
        {
            this.results.Add(validationResult);
        }

        /// <summary>
        /// Returns an enumerator over the results.
        /// </summary>
        /// <returns>An iterator for the results.</returns>
        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return this.results.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator over the results.
        /// </summary>
        /// <returns>An iterator for the results.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.results.GetEnumerator();
        }
    }
}
