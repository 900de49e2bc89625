namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Tests
{
    using System.Collections.Generic;
    using System.Xml;
    using Encore.Logger;

    /// <summary>
    /// Builds what the tests read back.
    /// </summary>
    internal static class XmlTestHelper
    {
        /// <summary>
        /// Writes the item's XML into a new document and returns its root element.
        /// </summary>
        /// <param name="item">The item to write.</param>
        /// <returns>The root element.</returns>
        public static XmlElement ToXml(IXmlDebug item)
        {
            XmlDocument document = new XmlDocument();
            // An XmlDocument takes only one root element, so each call builds a new document
            // before appending the item's node.
            XmlElement root = (XmlElement)item.ToXml(document);
            document.AppendChild(root);
            return root;
        }

        /// <summary>
        /// Returns the attribute of the single node at the path.
        /// </summary>
        /// <param name="root">The element the path starts from.</param>
        /// <param name="path">The XPath of the node.</param>
        /// <param name="attribute">The name of the attribute.</param>
        /// <returns>The attribute's value, empty when it is absent.</returns>
        public static string Attribute(XmlElement root, string path, string attribute)
        {
            // The path is relative to the root. A path matching nothing makes the cast yield null
            // and the call throw; an absent attribute gives an empty string.
            return ((XmlElement)root.SelectSingleNode(path)).GetAttribute(attribute);
        }

        /// <summary>
        /// Returns raw packet data of the given length whose bytes from the start hold the payload.
        /// </summary>
        /// <param name="length">The packet length.</param>
        /// <param name="start">The offset of the payload.</param>
        /// <param name="payload">The payload bytes.</param>
        /// <returns>The raw data.</returns>
        public static List<byte> RawData(int length, int start, params byte[] payload)
        {
            // The list starts zero-filled at the full packet length. A payload running past the
            // end throws ArgumentOutOfRangeException.
            List<byte> data = new List<byte>(new byte[length]);
            for (int i = 0; i < payload.Length; i++)
            {
                data[start + i] = payload[i];
            }

            return data;
        }
    }
}
