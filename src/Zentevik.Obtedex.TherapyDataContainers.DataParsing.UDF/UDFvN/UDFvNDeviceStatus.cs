using System;
using System.Collections.Generic;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    /// <summary>
    /// Class UDFvNDeviceStatus.
    /// </summary>
    public abstract class UDFvNDeviceStatus : UDFConfigPayload
    {
        /// <summary>
        /// The config ID
        /// </summary>
        private const int CONFIG_ID = 5;

        /// <summary>
        /// Initializes a new instance of the <see cref="UDFvNDeviceStatus" /> class.
        /// </summary>
        protected UDFvNDeviceStatus()
        {
            // Starts as an empty dictionary. The setter may replace it with null, and ToXml
            // handles both cases.
            DeviceStatus = new Dictionary<DevicePropertyNames, string>();
        }

        /// <summary>
        /// Gets the config ID.
        /// </summary>
        /// <value>The config ID.</value>
        public static byte ConfigID
        {
            // Config ID 5 is shared by the get response and set request subclasses.
            get { return CONFIG_ID; }
        }

        /// <summary>
        /// Gets or sets the device status.
        /// </summary>
        /// <value>The device status.</value>
        public IDictionary<DevicePropertyNames, string> DeviceStatus { get; set; }

        /// <summary>
        /// Convert to XML
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement node = document.CreateElement("Data");

            // A null or empty dictionary yields a bare Data element with no TrialStatus child.
            if (DeviceStatus != null && DeviceStatus.Count != 0)
            {
                XmlElement propertyNode = document.CreateElement("TrialStatus");
                propertyNode.SetAttribute("Count", DeviceStatus.Count.ToString());

                foreach (KeyValuePair<DevicePropertyNames, string> pair in DeviceStatus)
                {
                    XmlElement elementNode = document.CreateElement("Property");
                    elementNode.SetAttribute("Name", pair.Key.ToString());
                    // A null value leaves a Property with only its Name attribute.
                    if (pair.Value != null)
                    {
                        elementNode.SetAttribute("Value", pair.Value.ToString());
                    }

                    propertyNode.AppendChild(elementNode);
                }

                node.AppendChild(propertyNode);
            }

            return node;
        }
    }
}
