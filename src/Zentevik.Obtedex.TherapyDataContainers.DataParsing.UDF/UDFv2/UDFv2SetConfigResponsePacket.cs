using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// Class UDFv2SetConfigResponsePacket.
    /// </summary>
    public class UDFv2SetConfigResponsePacket : UDFNonSessionPacket
    {
        /// <summary>
        /// Gets or sets the type of the packet.
        /// </summary>
        /// <value>The type of the packet.</value>
        public override PacketTypes PacketType
        {
            // Fixed for this class. The packet type does not come from the parsed bytes.
            get { return PacketTypes.SetConfigResponse; }
        }

        /// <summary>
        /// Gets or sets the config status.
        /// </summary>
        /// <value>The config status.</value>
        public UDFv2ConfigStatusType ConfigStatus { get; set; }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            XmlElement subDocument = document.CreateElement("SetConfigResponse");
            // ConfigStatus is UDFv2ConfigStatusType, not the shared ConfigStatusType, so the text
            // comes from that enum's names. No payload or CRC is written for this packet.
            subDocument.SetAttribute("ConfigResult", ConfigStatus.ToString());
            packetNode.AppendChild(subDocument);

            return packetNode;
        }
    }
}
