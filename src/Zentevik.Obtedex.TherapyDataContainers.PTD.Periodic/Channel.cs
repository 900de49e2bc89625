namespace Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic
{
    using System.Xml;

    /// <summary>
    /// A channel of data recorded during a session.
    /// </summary>
    public abstract class Channel
    {
        /// <summary>
        /// Returns an XML representation of the channel.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public abstract XmlNode ToXml(XmlDocument document);
    }
}
