namespace Zentevik.Obtedex.TherapyDataContainers.Utilities
{
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Helpers for writing debug XML.
    /// </summary>
    public static class XMLUtility
    {
        /// <summary>
        /// Appends a Data element holding the count and the values of the data to the parent.
        /// </summary>
        /// <typeparam name="T">The type of the values.</typeparam>
        /// <param name="document">The XML document the element is to be part of.</param>
        /// <param name="parent">The element the data is appended to.</param>
        /// <param name="data">The values to write.</param>
        /// <param name="hexadecimal">Whether each value is written as two-digit hex in brackets, else separated by spaces.</param>
        public static void ToXmlData<T>(XmlDocument document, XmlElement parent, List<T> data, bool hexadecimal = false)
        {
            XmlElement dataNode = document.CreateElement("Data");
            dataNode.SetAttribute("Count", data.Count.ToString());
            dataNode.SetAttribute(
                "Value",
                hexadecimal ? string.Concat(data.ConvertAll(value => string.Format("[{0:X2}]", value))) : string.Join(" ", data));
            parent.AppendChild(dataNode);
        }
    }
}
