namespace Zentevik.Obtedex.TherapyDataContainers.PTD
{
    using System.Xml;

    /// <summary>
    /// One therapy session of a device.
    /// </summary>
    public class TherapySession
    {
        /// <summary>
        /// Gets or sets the SessionID.
        /// </summary>
        public uint SessionID { get; set; }

        /// <summary>
        /// Returns an XML representation of the session.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            XmlElement sessionNode = document.CreateElement("TherapySession");
            sessionNode.SetAttribute("SessionID", this.SessionID.ToString());
            return sessionNode;
        }
    }
}
