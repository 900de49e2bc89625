namespace Encore.Logger
{
    using System.Xml;

    /// <summary>
    /// Implemented by objects that write an XML representation of themselves for debugging.
    /// </summary>
    public interface IXmlDebug
    {
        /// <summary>
        /// Returns an XML representation of the object.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        XmlNode ToXml(XmlDocument document);
    }
}
