// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validator: only the type, which callers pass as null.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Base type of the validators that produce validation results.
    /// </summary>
    public abstract class Validator
    {
    }
}
