namespace Encore.Utilities
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// General purpose helpers.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Returns the text of an enumeration member's <see cref="DescriptionAttribute"/>, else its name.
        /// </summary>
        /// <param name="value">The enumeration member.</param>
        /// <returns>The description of the member.</returns>
        public static string ConvertEnumToString(Enum value)
        {
            string name = value.ToString();
            FieldInfo field = value.GetType().GetField(name);
            DescriptionAttribute description = (field == null) ? null : field.GetCustomAttribute<DescriptionAttribute>();

            return (description == null) ? name : description.Description;
        }
    }
}
