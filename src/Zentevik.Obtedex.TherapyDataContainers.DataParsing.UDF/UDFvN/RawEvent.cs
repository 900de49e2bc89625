using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    /// <summary>
    /// This class contains the name of the event that was read, and a dictionary of
    /// key value pairs associated with that event
    /// </summary>
    public class RawEvent : IXmlDebug
    {
        /// <summary>
        /// The data
        /// </summary>
        private Dictionary<string, string> data = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RawEvent" /> class.
        /// </summary>
        public RawEvent()
        {
            // Events count as fully parsed unless a parser sets this flag.
            this.HasUnparsedData = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RawEvent" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public RawEvent(string name)
            : this()
        {
            this.Name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RawEvent" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="values">The values.</param>
        public RawEvent(string name, Dictionary<string, string> values)
            : this(name)
        {
            // The caller's dictionary is stored, not copied, so later changes to it show through
            // Data. Passing null replaces the empty default, and ToXml then throws when it
            // iterates.
            this.data = values;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets the that contains a list of the stuff parsed from the event
        /// </summary>
        public Dictionary<string, string> Data
        {
            get { return data; }
        }

        /// <summary>
        /// Determines if the Raw Event has unparsed data
        /// </summary>
        public bool HasUnparsedData { get; set; }

        /// <summary>
        /// Converts the Raw event to an xml node
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            XmlElement xmlNode = document.CreateElement("Event");
            xmlNode.SetAttribute("Type", this.Name);
            foreach (var item in data)
            {
                // Spaces are removed because XML element names cannot contain them. Any other
                // character not allowed in a name still makes CreateElement throw, and keys that
                // differ only by spaces become sibling elements with the same name.
                XmlElement element = document.CreateElement(item.Key.Replace(" ", String.Empty));
                element.SetAttribute("Value", item.Value);
                xmlNode.AppendChild(element);
            }

            xmlNode.SetAttribute("HasUnparsedData", this.HasUnparsedData.ToString());

            return xmlNode;
        }
    }
}
