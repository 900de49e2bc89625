using System;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    /// <summary>
    /// Class UDFvNDeviceStatusGetConfigResponse.
    /// </summary>
    public class UDFvNDeviceStatusGetConfigResponse : UDFvNDeviceStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UDFvNDeviceStatusGetConfigResponse" /> class.
        /// </summary>
        public UDFvNDeviceStatusGetConfigResponse()
        {
        }

        /// <summary>
        /// Gets the type of the payload.
        /// </summary>
        /// <value>The type of the payload.</value>
        public override ConfigPayloadType PayloadType
        {
            get { return ConfigPayloadType.UDFvNDeviceStatusGetConfig; }
        }

        /// <summary>
        /// Gets the config status.
        /// </summary>
        /// <value>The config status.</value>
        public static ConfigStatusType ConfigStatus
        {
            // Static and constant: every instance reports Acknowledge, whatever the packet held.
            get { return ConfigStatusType.Acknowledge; }
        }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        /// <exception cref="System.ArgumentNullException">document;document missing</exception>
        public override XmlNode ToXml(XmlDocument document)
        {
            // Checked before any use, so a null document raises ArgumentNullException instead of a
            // NullReferenceException.
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            // The wrapper element's name is fixed, and the shared Data element from the base class
            // is its only child.
            XmlElement parentNode = document.CreateElement("UDFv2XPapFCV3and4GetConfigResponseID5");
            parentNode.SetAttribute("ConfigStatus", ConfigStatus.ToString());
            parentNode.SetAttribute("PayloadType", PayloadType.ToString());
            XmlNode node = base.ToXml(document);
            parentNode.AppendChild(node);

            return parentNode;
        }
    }
}
