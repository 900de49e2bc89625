namespace Zentevik.Obtedex.TherapyDataContainers
{
    using System.Xml;

    /// <summary>
    /// A diagnostic record of a device, stored with a download.
    /// </summary>
    public class DeviceDiagnostic
    {
        /// <summary>
        /// Returns an XML representation of the diagnostic.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            return document.CreateElement("DeviceDiagnostic");
        }
    }
}
