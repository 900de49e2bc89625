namespace Encore.Utilities
{
    using System;

    /// <summary>
    /// Conversions between device and .NET representations.
    /// </summary>
    public static class Conversions
    {
        /// <summary>
        /// The start of C time, 1970-01-01 00:00:00.
        /// </summary>
        private static readonly DateTime ctimeEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Converts a C time value to a <see cref="DateTime"/>.
        /// </summary>
        /// <param name="ctime">Seconds since 1970-01-01 00:00:00.</param>
        /// <returns>The date and time of the C time value.</returns>
        public static DateTime CtimeStructureToDateTime(uint ctime)
        {
            return Conversions.ctimeEpoch.AddSeconds(ctime);
        }
    }
}
