namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF
{
    using System.Xml;
    using Zentevik.Obtedex.TherapyDataContainers.Exception;
    using Zentevik.Obtedex.TherapyDataContainers.Base;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;
    using Zentevik.Obtedex.TherapyDataContainers.Utilities;

    /// <summary>
    /// A SetConfig Response UDFPacket.
    /// </summary>
    public class UDFSetConfigResponse : UDFConfigPayload
    {
        /// <summary>
        /// Initializes a new instance of the UDFSetConfigResponse.
        /// </summary>
        public UDFSetConfigResponse()
            : base()
        {
        }

        /// <summary>
        /// Gets and sets the PayloadType.
        /// </summary>
        public override ConfigPayloadType PayloadType
        {
            get
            {
                // The type is fixed by the class, while ConfigStatus varies per instance.
                return ConfigPayloadType.SetConfigResponse;
            }
        }

        /// <summary>
        /// Gets and sets the ConfigStatus.
        /// </summary>
        public ConfigStatusType ConfigStatus { get; set; }

        /// <summary>
        /// Returns a XML representation of the config data packet.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new System.ArgumentNullException("document", "document missing");
            }

            // The element name matches the class, and the status is written by enum name. An unset
            // status writes the enum's zero value.
            XmlElement setConfigPayloadNode = document.CreateElement("UDFSetConfigResponse");
            setConfigPayloadNode.SetAttribute("ConfigStatus", this.ConfigStatus.ToString());

            return setConfigPayloadNode;
        }
    }
}
