using System;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    /// <summary>
    /// Class UDFvNDeviceStatusSetConfigRequest.
    /// </summary>
    public class UDFvNDeviceStatusSetConfigRequest : UDFvNDeviceStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UDFvNDeviceStatusSetConfigRequest" /> class.
        /// </summary>
        public UDFvNDeviceStatusSetConfigRequest()
        {
        }

        /// <summary>
        /// Gets the type of the payload.
        /// </summary>
        /// <value>The type of the payload.</value>
        public override ConfigPayloadType PayloadType
        {
            get { return ConfigPayloadType.UDFvNDeviceStatusSetConfig; }
        }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        /// <exception cref="System.ArgumentNullException">document;document missing</exception>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            // Unlike the get response, no ConfigStatus attribute is written for the request.
            XmlElement parentNode = document.CreateElement("UDFv2XpapFCV3and4SetConfigRequestID5");
            parentNode.SetAttribute("PayloadType", PayloadType.ToString());
            XmlNode node = base.ToXml(document);
            parentNode.AppendChild(node);

            return parentNode;
        }
    }
}
