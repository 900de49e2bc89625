namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System.Collections.Generic;
    using System.Xml;
    using Encore.Logger;

    /// <summary>
    /// Represents a Unified Data Format (UDF) xPAP data source - specific to UDFv1 format.
    /// </summary>
    /// <remarks>
    /// UDF defined data is represented in higher-level packets. Higher-level packets may be composed
    /// from various smaller constructs called 'fragments', or 'elements'.
    /// <para>
    /// The lowest level class, below higher-level packets and fragments, is the tag-less UDF
    /// 'chunk'. RawData is stored as a re-usable collection.
    /// </para>
    /// </remarks>
    public class UDFv1Download : UDFDownload
    {
        /// <summary>
        /// Initializes a new instance of the UDFv1Download class.
        /// </summary>
        public UDFv1Download()
            : base()
        {
        }

        /// <summary>
        /// Write list of Packets to XmlNode.
        /// </summary>
        /// <param name="document">Document to create nodes from.</param>
        /// <param name="elementName">New Element Name to Create.</param>
        /// <param name="packets">List of Packets to write to XmlNode.</param>
        /// <returns>Node of UDF packets.</returns>
        static private XmlNode AddPacketListToXml(XmlDocument document, string elementName, List<UDFPacket> packets)
        {
            XmlElement packetElementsNode = document.CreateElement(elementName);

            // Count is the list size and is written before any children, so it appears even for an
            // empty list.
            XmlAttribute countNode = document.CreateAttribute("Count");
            countNode.Value = packets.Count.ToString();
            packetElementsNode.SetAttributeNode(countNode);

            UDFv1Packet pkt;
            XmlNode packetNode;            
            foreach (UDFPacket packet in packets)
            {
                // Every entry must be a UDFv1Packet. Any other UDFPacket subclass throws
                // InvalidCastException here.
                pkt = (UDFv1Packet)packet;
                packetNode = pkt.ToXml(document);
                packetElementsNode.AppendChild(packetNode);
            }

            return packetElementsNode;
        }

        /// <summary>
        /// Returns a XML representation of the UDF raw data.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode udfDataNode = base.ToXml(document);
                        
            // Child order is fixed: valid packets, invalid packets, questionnaires, sessions, then
            // config payloads. Both packet lists are always written, even when empty.
            XmlNode packets = UDFv1Download.AddPacketListToXml(document, "ValidPackets", this.validPackets);
            udfDataNode.AppendChild(packets);

            XmlNode invalidPackets = UDFv1Download.AddPacketListToXml(document, "InvalidPackets", this.invalidPackets);            
            udfDataNode.AppendChild(invalidPackets);

            XmlNode questionnairesNode = this.questionnaires.ToXml(document);
            udfDataNode.AppendChild(questionnairesNode);

            XmlNode sessionsNode = this.sessions.ToXml(document);
            udfDataNode.AppendChild(sessionsNode);

            // Unlike the packet lists, the ConfigPayloads element is left out entirely when the
            // list is null or empty.
            if (this.ConfigPayloads != null && this.ConfigPayloads.Count > 0)
            {
                XmlElement getConfigResponses = document.CreateElement("ConfigPayloads");
                getConfigResponses.SetAttribute("Count", this.ConfigPayloads.Count.ToString());
                foreach (UDFConfigPayload cp in this.ConfigPayloads)
                {
                    getConfigResponses.AppendChild(cp.ToXml(document));
                }

                udfDataNode.AppendChild(getConfigResponses);
            }

            return udfDataNode;
        }
    }
}
