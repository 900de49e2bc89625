using System;
using System.Collections.Generic;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    /// <summary>
    /// GET Request for Device Config Data portion for UDF_3
    /// </summary>
    public class UDFv3GetConfigRequestPacket : UDFNonSessionPacket
    {
        /// <summary>
        /// The raw events
        /// </summary>
        protected List<RawEvent> rawEvents = new List<RawEvent>();
        
        /// <summary>
        /// The payload starts after the configuration parameter
        /// </summary>
        private const int PAYLOAD_START = 7;

        /// <summary>
        /// Initializes a new instance of the <see cref="UDFv3GetConfigRequestPacket" /> class.
        /// </summary>
        public UDFv3GetConfigRequestPacket()
        {
        }
        
        /// <summary>
        /// Gets or sets the general pressure device status.
        /// </summary>
        /// <value>The general pressure device status.</value>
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
            // UDFv3 packets carry a four-byte CRC, where the UDFv2 ones carry two.
            get { return 4; }
        }

        /// <summary>
        /// Gets the start of the payload data
        /// </summary>
        public static Int32 PayloadStart
        {
            // Payload bytes begin at offset 7 of RawUDFData.
            get { return UDFv3GetConfigRequestPacket.PAYLOAD_START; }
        }

        /// <summary>
        /// Returns the length of the payload
        /// </summary>
        public Int32 PayloadLength
        {
            // For example, PacketLength 15 gives 15 - 7 - 4 = 4 payload bytes. There is no zero
            // case for an empty packet.
            get
            {
                // calc payload length (add support for extension)
                return ((int)PacketLength - UDFv3GetConfigRequestPacket.PAYLOAD_START - CRCLength);
            }
        }
        
        /// <summary>
        /// Gets the raw events.
        /// </summary>
        /// <value>The raw events.</value>
        public List<RawEvent> RawEvents
        {
            get { return rawEvents; }
        }
        
        /// <summary>
        /// Gets or sets the recorded CRC
        /// </summary>
        public UInt32 RecordedCRC { get; set; }
        
        /// <summary>
        /// Gets or sets the computed CRC
        /// </summary>
        public UInt32 ComputedCRC { get; set; }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            XmlElement subDocument = document.CreateElement("GetConfigRequest");
            packetNode.AppendChild(subDocument);

            // Only raw events and CRCs are written. ConfigStatus and the payload bytes do not
            // appear in this packet's XML.
            if (RawEvents != null)
            {
                foreach (RawEvent rawEvent in RawEvents)
                {
                    subDocument.AppendChild(rawEvent.ToXml(document));
                }
            }

            // Both CRC attributes are always written, as 0x00 when never assigned.
            subDocument.SetAttribute("RecordedCRC", "0x" + RecordedCRC.ToString("X2"));   
            subDocument.SetAttribute("ComputedCRC", "0x" + ComputedCRC.ToString("X2"));   

            return packetNode;
        }
    }
}
