namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    using System.Xml;

    /// <summary>
    /// Base class of the results of a device's performance check.
    /// </summary>
    public abstract class PerformanceCheckBase
    {
        /// <summary>
        /// Returns an XML representation of the result.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public abstract XmlNode ToXml(XmlDocument document);
    }
}
