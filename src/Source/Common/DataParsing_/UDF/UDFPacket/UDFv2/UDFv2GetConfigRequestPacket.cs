using System;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// GET Request for Device Config Data portion for UDF_2
    /// </summary>
    public class UDFv2GetConfigRequestPacket : UDFNonSessionPacket
    {
        /// <summary>
        /// The payload starts after the configuration parameter
        /// </summary>
        private const int PAYLOAD_START = 7;

        /// <summary>
        /// Initializes a new instance of the <see cref="UDFv2GetConfigRequestPacket" /> class.
        /// </summary>
        public UDFv2GetConfigRequestPacket()
        {
        }

        /// <summary>
        /// Gets or sets the session config update.
        /// </summary>
        /// <value>The session config update.</value>
        public ConfigStatusType ConfigStatus { get; set; }

        /// <summary>
        /// Gets or sets the type of the packet.
        /// </summary>
        /// <value>The type of the packet.</value>
        public override PacketTypes PacketType
        {
            get { return PacketTypes.GetConfigRequest; }
        }

        /// <summary>
        /// Gets the length of the CRC.
        /// </summary>
        /// <value>The length of the CRC.</value>
        public override Int32 CRCLength
        {
            get { return 2; }
        }

        /// <summary>
        /// Gets the start of the payload data
        /// </summary>
        public static Int32 PayloadStart
        {
            get { return UDFv2GetConfigRequestPacket.PAYLOAD_START; }
        }

        /// <summary>
        /// Returns the length of the payload
        /// </summary>
        public Int32 PayloadLength
        {
            get
            {
                // calc payload length (add support for extension)
                return ((int)PacketLength - UDFv2GetConfigRequestPacket.PAYLOAD_START - CRCLength);
            }
        }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            return packetNode;
        }
    }
}
