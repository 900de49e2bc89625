namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF
{
    using System.Xml;
    using Encore.Logger;

    /// <summary>
    /// The top level configuration response UDF packet.
    /// </summary>
    public abstract class UDFConfigPayload : IXmlDebug
    {
        /// <summary>
        /// Initializes a new instance of the UDFConfigPayload class.
        /// </summary>
        protected UDFConfigPayload()
        {
        }

        /// <summary>
        /// Gets the PayloadType property.
        /// </summary>
        public abstract ConfigPayloadType PayloadType
        {
            // Each concrete payload returns a fixed type. The base class stores nothing for it.
            get;
        }

        /// <summary>
        /// Returns a XML representation of the UDFConfigPayload.
        /// </summary>
        /// <param name="document">The XML document configuration payload is to be part of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public virtual XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new System.ArgumentNullException("document", "document missing");
            }

            // The base returns a bare element with no attributes, not yet attached to the
            // document. The overrides shown build their own element instead of extending this one.
            XmlElement configPayloadNode = document.CreateElement("UDFConfigPayload");
            return configPayloadNode;
        }
    }
}
