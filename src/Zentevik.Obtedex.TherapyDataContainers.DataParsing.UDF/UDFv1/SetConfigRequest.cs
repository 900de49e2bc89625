namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System.Collections.Generic;
    using System.Xml;
    using Zentevik.Obtedex.TherapyDataContainers.Exception;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.Common;
    using Zentevik.Obtedex.TherapyDataContainers.Utilities;

    /// <summary>
    /// Represents a SetConfigRequest Configuration packet.
    /// </summary>
    public class SetConfigRequestPacket : ConfigTypePacket
    {
        /// <summary>
        /// Specifies the offset to the configuration data owned by this packet.
        /// </summary>
        public enum PacketTypeSpecificLayout
        {
            /// <summary>
            /// Byte offsets within RawUDFData: the BCC is at 6, and the payload runs from 7 up to
            /// the CRC.
            /// </summary>
            BCC = 6,
            PAYLOAD = 7
        }

        protected List<RawEvent> _rawEvents = new List<RawEvent>();

        /// <summary>
        /// Initializes a new instance of the SetConfigRequestPacket class.
        /// </summary>
        public SetConfigRequestPacket()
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
                return PacketTypes.SetConfigRequest;
            }
        }

        /// <summary>
        /// Gets the payload length.
        /// </summary>
        public int PayloadLength
        {
            get
            {
                // The result goes negative for a packet shorter than 7 + CRC_LENGTH. ToXml reads
                // the payload only when the result is positive.
                return (int)this.PacketLength - (int)PacketTypeSpecificLayout.PAYLOAD - UDFv1Packet.CRC_LENGTH;
            }
        }

        /// <summary>
        /// Gets the RawEvent collection.
        /// </summary>
        public List<RawEvent> RawEvents
        {
            get
            {
                return _rawEvents;
            }
        }

        /// <summary>
        /// Returns an XML representation of the UDF packet.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            XmlElement setConfigRequestNode = document.CreateElement("SetConfigRequest");
            packetNode.AppendChild(setConfigRequestNode);

            if (this.PayloadLength > 0)
            {
                List<byte> payload = this.RawUDFData.GetRange((int)PacketTypeSpecificLayout.PAYLOAD, this.PayloadLength);
                XMLUtility.ToXmlData<byte>(document, setConfigRequestNode, payload, true);
            }

            // _rawEvents is protected and a subclass can replace it, hence the null check.
            if (this.RawEvents != null)
            {
                foreach (RawEvent re in this.RawEvents)
                {
                    setConfigRequestNode.AppendChild(re.ToXml(document));
                }
            }

            return packetNode;
        }
    }
}
