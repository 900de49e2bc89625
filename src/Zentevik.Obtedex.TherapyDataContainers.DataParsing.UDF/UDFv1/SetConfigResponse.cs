namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System.Xml;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;

    /// <summary>
    /// A SetConfig Response UDFPacket.
    /// </summary>
    public class SetConfigResponsePacket : ConfigTypePacket
    {
        /// <summary>
        /// Specifies the offset to the configuration data owned by this packet.
        /// </summary>
        public enum PacketTypeSpecificLayout
        {
            /// <summary>
            /// This layout holds only a one-byte result at 6 and the BCC at 7. There is no payload
            /// offset, so ToXml writes no data bytes.
            /// </summary>
            ConfigResult = 6,
            BCC = 7
        }
        /// <summary>
        /// Initializes a new instance of the SetConfigResponsePacket class.
        /// </summary>
        public SetConfigResponsePacket()
            : base()
        {
        }

        /// <summary>
        /// Gets the PacketType of this UDF packet.
        /// </summary>
        public override PacketTypes PacketType
        {
            get
            {
                return PacketTypes.SetConfigResponse;
            }
        }

        /// <summary>
        /// Gets the <see cref="UDFv1ConfigStatusType"/> from the packet.
        /// </summary>
        public UDFv1ConfigStatusType ConfigStatus { get; set; }        

        /// <summary>
        /// Returns an XML representation of the UDF packet.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            XmlElement setConfigResponseNode = document.CreateElement("SetConfigResponse");
            // The status here uses the UDFv1-specific enum, unlike the GetConfig response, which
            // uses ConfigStatusType.
            setConfigResponseNode.SetAttribute("ConfigResult", this.ConfigStatus.ToString());
            packetNode.AppendChild(setConfigResponseNode);

            return packetNode;
        }
    }
}
