// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult: keeps what it is given.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Represents the result of one validation.
    /// </summary>
    public class ValidationResult
    {
        /// <summary>
        /// Initializes a new instance of the ValidationResult class.
        /// </summary>
        /// <param name="message">The message describing the result.</param>
        /// <param name="target">The object the result refers to.</param>
        /// <param name="key">The key of the result.</param>
        /// <param name="tag">The tag of the result.</param>
        /// <param name="validator">The validator that produced the result.</param>
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            this.Message = message;
            this.Target = target;
            this.Key = key;
            this.Tag = tag;
        }

        /// <summary>
        /// Gets the message describing the result.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Gets the object the result refers to.
        /// </summary>
        public object Target { get; private set; }

        /// <summary>
        /// Gets the key of the result.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Gets the tag of the result.
        /// </summary>
        public string Tag { get; private set; }
    }
}
