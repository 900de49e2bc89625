using System;
using System.Collections.Generic;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    /// <summary>
    /// Class UDFv3GetConfigResponsePacket.
    /// </summary>
    public class UDFv3GetConfigResponsePacket : UDFNonSessionPacket
    {
        /// <summary>
        /// The payload starts after the config status
        /// </summary>
        private const int PAYLOAD_START = 8;

        /// <summary>
        /// The raw events
        /// </summary>
        protected List<RawEvent> rawEvents = new List<RawEvent>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UDFv3GetConfigResponsePacket" /> class.
        /// </summary>
        public UDFv3GetConfigResponsePacket()
        {
        }

        /// <summary>
        /// Gets or sets the type of the packet.
        /// </summary>
        /// <value>The type of the packet.</value>
        public override PacketTypes PacketType
        {
            get { return PacketTypes.GetConfigResponse; }
        }

        /// <summary>
        /// Gets the length of the CRC.
        /// </summary>
        /// <value>The length of the CRC.</value>
        public override Int32 CRCLength
        {
            // UDFv3 packets carry a four-byte CRC.
            get { return 4; }
        }

        /// <summary>
        /// Gets or sets the general pressure device status.
        /// </summary>
        /// <value>The general pressure device status.</value>
        public ConfigStatusType ConfigStatus { get; set; }

        /// <summary>
        /// Gets the start of the payload
        /// </summary>
        public static Int32 PayloadStart
        {
            // Payload bytes begin at offset 8, one byte later than in the request packets, after
            // the config status.
            get { return PAYLOAD_START; }
        }

        /// <summary>
        /// Returns the length of the payload
        /// </summary>
        public Int32 PayloadLength
        {
            get
            {
                // A packet exactly PayloadStart bytes long has neither payload nor CRC, so zero is
                // returned. Otherwise, for example, PacketLength 20 gives 20 - 8 - 4 = 8 payload
                // bytes.
                if (PacketLength == PayloadStart)
                {
                    return 0;
                }

                // calc payload length (add support for extension)
                return ((int)PacketLength - PayloadStart - CRCLength);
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
        public UInt32? RecordedCRC { get; set; }

        /// <summary>
        /// Gets or sets the computed CRC
        /// </summary>
        public UInt32? ComputedCRC { get; set; }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            XmlElement subDocument = document.CreateElement("GetConfigResponse");
            packetNode.AppendChild(subDocument);
            subDocument.SetAttribute("ConfigResult", ConfigStatus.ToString());   

            // Payload and CRCs are written only when there is at least one payload byte; this also
            // keeps GetRange from receiving a negative count.
            if (this.PayloadLength > 0)
            {
                List<byte> payload = this.RawUDFData.GetRange(PayloadStart, PayloadLength);
                // The extra true argument is the one difference from the UDFv2 response's call
                // into XMLUtility.
                XMLUtility.ToXmlData<byte>(document, subDocument, payload, true);

                // A CRC attribute appears only when a payload exists and that CRC was set.
                if (RecordedCRC != null)
                {
                    subDocument.SetAttribute("RecordedCRC", "0x" + RecordedCRC.GetValueOrDefault().ToString("X2"));
                }

                if (ComputedCRC != null)
                {
                    subDocument.SetAttribute("ComputedCRC", "0x" + ComputedCRC.GetValueOrDefault().ToString("X2"));
                }
            }

            // Raw events follow the payload data as child elements, in list order.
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
