namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    using System.Xml;

    /// <summary>
    /// A performance check code as the device recorded it.
    /// </summary>
    public class PerformanceCheckCodeRaw : PerformanceCheckBase
    {
        /// <summary>
        /// Gets or sets the raw Code.
        /// </summary>
        public uint Code { get; set; }

        /// <summary>
        /// Returns an XML representation of the code.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlElement codeNode = document.CreateElement("PerformanceCheckCodeRaw");
            codeNode.SetAttribute("Code", this.Code.ToString());
            return codeNode;
        }
    }
}
