using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// Class UDFv2ModemFCV0SetConfigRequestPacket.
    /// </summary>
    public class UDFv2ModemFCV0SetConfigRequestPacket : UDFNonSessionPacket
    {
        /// <summary>
        /// The raw events
        /// </summary>
        protected List<RawEvent> rawEvents = new List<RawEvent>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UDFv2ModemFCV0SetConfigRequestPacket" /> class.
        /// </summary>
        public UDFv2ModemFCV0SetConfigRequestPacket()
        {
            // -1 marks the parameter as not yet assigned, and it is written to the XML as "-1" if
            // nothing sets it.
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
        /// Gets or sets the length of the CRC.
        /// </summary>
        /// <value>The length of the CRC.</value>
        public override Int32 CRCLength
        {
            get { return 2; }
        }

        /// <summary>
        /// Gets or sets the configuration parameter.
        /// </summary>
        /// <value>The configuration parameter.</value>
        public Int32 ConfigurationParameter { get; set; }

        /// <summary>
        /// Starting position of the payload within the data
        /// </summary>
        public static Int32 PayloadStart 
        {
            // The payload of this packet type starts at byte offset 9, two bytes later than in the
            // get-config request.
            get { return 9; }
        }

        /// <summary>
        /// Returns the length of the payload
        /// </summary>
        public Int32 PayloadLength
        {
            // Example: a PacketLength of 15 gives 15 - 9 - 2 = 4 payload bytes.
            get
            {
                // calc payload length (add support for extension)
                return ((int)PacketLength - PayloadStart - CRCLength);
            }
        }

        /// <summary>
        /// returns the recorded CRC
        /// </summary>
        public UInt32? RecordedCRC { get; set; }

        /// <summary>
        /// returns the computed CRC
        /// </summary>
        public UInt32? ComputedCRC { get; set; }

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
            // Each payload byte is rendered as "[XX]", so the bytes 0x01 and 0xFF give "[01][FF]".
            // RawUDFData must hold at least PacketLength - CRCLength bytes, or the indexer throws.
            for (int i = 0; i < PayloadLength; i++)
            {
                data.Append("[" + RawUDFData[UDFv2ModemFCV0SetConfigRequestPacket.PayloadStart + i].ToString("X2") + "]");
            }

            subDocument.SetAttribute("Data", data.ToString());
            // Unlike the other packets, both CRC attributes are always written. An unset CRC
            // appears as "0x00" through GetValueOrDefault.
            subDocument.SetAttribute("RecordedCRC", "0x" + RecordedCRC.GetValueOrDefault().ToString("X2"));
            subDocument.SetAttribute("ComputedCRC", "0x" + ComputedCRC.GetValueOrDefault().ToString("X2"));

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
