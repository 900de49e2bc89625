namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Encore.Logger;
    using Zentevik.Obtedex.TherapyDataContainers.Utilities;

    /// <summary>
    /// Represents a raw event that has been decoded from a UDF RawEvent formated binary stream.
    /// </summary>
    public class RawEvent : IXmlDebug
    {
        /// <summary>
        /// Stores the list of paramters associated with this event.
        /// </summary>
        private Dictionary<string, string> data = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the RawEvent class.
        /// </summary>
        public RawEvent()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RawEvent class.
        /// </summary>
        /// <param name="name">Type of event.</param>
        public RawEvent(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets or sets the Name of this Event
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the list of all parameters associated with this event.
        /// </summary>
        public Dictionary<string, string> Data
        {
            get
            {
                return this.data;
            }
        }

        /// <summary>
        /// Returns an XML representation of the Raw Event.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            XmlElement rawEvent = document.CreateElement("Event");
            rawEvent.SetAttribute("Type", this.Name);

            // Dictionary enumeration order is not guaranteed, so the parameter elements may not
            // follow insertion order.
            foreach (KeyValuePair<string, string> pair in this.data)
            {
                // Spaces are removed because XML element names cannot contain them. A key with any
                // other character not allowed in a name still makes CreateElement throw
                // XmlException.
                XmlElement rawParameter = document.CreateElement(pair.Key.Replace(" ", ""));
                rawParameter.SetAttribute("Value", pair.Value);
                rawEvent.AppendChild(rawParameter);
            }

            return rawEvent;
        }
    }
}
