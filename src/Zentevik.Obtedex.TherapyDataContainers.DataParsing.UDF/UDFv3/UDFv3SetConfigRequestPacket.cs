using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    /// <summary>
    /// Class UDFv3SetConfigRequestPacket.
    /// </summary>
    public class UDFv3SetConfigRequestPacket : UDFNonSessionPacket
    {
        /// <summary>
        /// The payload starts after the configuration parameter
        /// </summary>
        private const int PAYLOAD_START = 7;

        /// <summary>
        /// The raw events
        /// </summary>
        protected List<RawEvent> rawEvents = new List<RawEvent>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UDFv3SetConfigRequestPacket" /> class.
        /// </summary>
        public UDFv3SetConfigRequestPacket()
        {
            // -1 marks a parameter that was never assigned; it shows as "-1" in the XML.
            ConfigurationParameter = -1;
        }

        /// <summary>
        /// Gets or sets the type of the packet.
        /// </summary>
        /// <value>The type of the packet.</value>
        public override PacketTypes PacketType
        {
            get { return PacketTypes.SetConfigRequest; }
        }

        /// <summary>
        /// Gets the length of the CRC.
        /// </summary>
        /// <value>The length of the CRC.</value>
        public override Int32 CRCLength
        {
            // UDFv3 packets carry a four-byte CRC, where UDFv2 ones carry two.
            get { return 4; }
        }

        /// <summary>
        /// Gets or sets the configuration parameter.
        /// </summary>
        /// <value>The configuration parameter.</value>
        public Int32 ConfigurationParameter { get; set; }

        /// <summary>
        /// Gets the start starting position of the payload
        /// </summary>
        public static Int32 PayloadStart
        {
            // Payload bytes begin at offset 7 of RawUDFData, after the configuration parameter.
            get { return UDFv3SetConfigRequestPacket.PAYLOAD_START; }
        }

        /// <summary>
        /// Returns the length of the payload
        /// </summary>
        public Int32 PayloadLength
        {
            // For example, PacketLength 14 gives 14 - 7 - 4 = 3 payload bytes. There is no zero
            // case for an empty packet.
            get
            {
                // calc payload length (add support for extension)
                return ((int)PacketLength - UDFv3SetConfigRequestPacket.PAYLOAD_START - CRCLength);
            }
        }

        /// <summary>
        /// returns the recorded CRC
        /// </summary>
        public UInt32 RecordedCRC { get; set; }

        /// <summary>
        /// returns the computed CRC
        /// </summary>
        public UInt32 ComputedCRC { get; set; }

        /// <summary>
        /// Gets the raw events.
        /// </summary>
        /// <value>The raw events.</value>
        public List<RawEvent> RawEvents
        {
            get { return rawEvents; }
        }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            XmlElement subDocument = document.CreateElement("SetConfigRequest");
            packetNode.AppendChild(subDocument);

            subDocument.SetAttribute("ConfigurationParameter", ConfigurationParameter.ToString());   
            StringBuilder data = new StringBuilder();
            // Each payload byte becomes bracketed two-digit hex, for example "[01][A0]". With a
            // zero or negative length the loop does not run and Data is an empty string.
            for (int i = 0; i < PayloadLength; i++)
            {
                data.Append("[" + RawUDFData[UDFv3SetConfigRequestPacket.PayloadStart + i].ToString("X2") + "]");
            }
            subDocument.SetAttribute("Data", data.ToString());
            // Both CRC attributes are always written, as 0x00 when never assigned.
            subDocument.SetAttribute("RecordedCRC", "0x" + RecordedCRC.ToString("X2"));   
            subDocument.SetAttribute("ComputedCRC", "0x" + ComputedCRC.ToString("X2"));   

            if (RawEvents != null)
            {
                foreach (RawEvent rawEvent in RawEvents)
                {
                    subDocument.AppendChild(rawEvent.ToXml(document));
                }
            }

            return packetNode;
        }
    }
}
