namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Encore.Logger;
    using Encore.Utilities;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.Common;
    using Zentevik.Obtedex.TherapyDataContainers.Utilities;

    /// <summary>
    /// A UDF Packet that contains Event Log data.
    /// </summary>
    public class EventPacket : LogTypePacket, IComparable, IXmlDebug
    {
        /// <summary>
        /// Byte offsets within RawUDFData. The timestamp spans offsets 8 to 11 and the BCC is the
        /// single byte at 12. The payload starts at 13 and runs up to the trailing CRC.
        /// </summary>
        public enum PacketTypeSpecificLayout
        {
            LogID = 6,
            SessionID = 7,
            Timestamp = 8,
            BCC = 12,
            PAYLOAD = 13
        }

        /// <summary>
        /// Stores the log identifier.
        /// </summary>
        private SessionPacketLogs logID;

        /// <summary>
        /// Stores the session identifier.
        /// </summary>
        private int sessionID;

        /// <summary>
        /// Stores the time stamp of the packet.
        /// </summary>
        private DateTime timestamp;

        /// <summary>
        /// Stores the raw events decoded from the packet.
        /// </summary>
        private List<RawEvent> rawEvents;

        /// <summary>
        /// Initializes a new instance of the EventPacket class.
        /// </summary>
        public EventPacket()
            : base()
        {
            // Sentinel values mark fields not yet parsed: Invalid log, session -1 and
            // DateTime.MinValue.
            this.logID = SessionPacketLogs.Invalid;
            this.sessionID = -1;
            this.timestamp = DateTime.MinValue;
            this.rawEvents = new List<RawEvent>();
        }

        /// <summary>
        /// Gets the PacketType of this UDF packet.
        /// </summary>
        public override PacketTypes PacketType
        {
            get
            {
                return PacketTypes.Event;
            }
        }

        /// <summary>
        /// Gets or sets the LogID
        /// </summary>
        public SessionPacketLogs LogID 
        {
            get
            {
                return this.logID;
            }

            set
            {
                this.logID = value;
            }
        }

        /// <summary>
        /// Gets or sets the SessionID
        /// </summary>
        public int SessionID
        {
            get
            {
                return this.sessionID;
            }

            set
            {
                this.sessionID = value;
            }
        }

        /// <summary>
        /// Gets the RawEvent collection.
        /// </summary>
        public List<RawEvent> RawEvents
        {
            get
            {
                return this.rawEvents;
            }
        }

        /// <summary>
        /// Gets or sets the TimeStamp value.
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return this.timestamp;
            }

            set
            {
                this.timestamp = value;
            }
        }

        /// <summary>
        /// Gets the PayloadLength value.
        /// </summary>
        public int PayloadLength
        {
            get
            {
                // The payload is what remains after the 13 header bytes and the trailing CRC. For
                // example, PacketLength 40 gives 27 - CRC_LENGTH bytes.
                return (int)this.PacketLength - (int)PacketTypeSpecificLayout.PAYLOAD - UDFv1Packet.CRC_LENGTH;
            }
        }

        /// <summary>
        /// Gets the data enumerator for the UDF event packet RawUDFData.
        /// </summary>
        public DataEnumerator GetEnumerator()
        {
            // The enumerator is given only the payload window, starting at offset 13 and running
            // PayloadLength bytes.
            return new DataEnumerator(this.RawUDFData, (int)EventPacket.PacketTypeSpecificLayout.PAYLOAD, this.PayloadLength);
        }

        /// <summary>
        /// Compares this packet with another by time stamp.
        /// </summary>
        /// <param name="obj">The EventPacket to compare with.</param>
        /// <returns>The result of comparing the time stamps.</returns>
        public int CompareTo(object obj)
        {
            // obj must be an EventPacket, or the cast throws InvalidCastException. Ordering uses
            // the timestamp only, so packets with equal timestamps compare as equal.
            EventPacket k = (EventPacket)obj;
            return this.timestamp.CompareTo(k.timestamp);
        }

        /// <summary>
        /// Returns an XML representation of the UDF packet.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode packetNode = base.ToXml(document);
            XmlElement eventPacketNode = document.CreateElement("EventPacket");
            packetNode.AppendChild(eventPacketNode);

            eventPacketNode.SetAttribute("LogID", this.LogID.ToString());
            eventPacketNode.SetAttribute("SessionID", this.SessionID.ToString());
            eventPacketNode.SetAttribute("Timestamp", this.TimeStamp.ToString());

            foreach (RawEvent re in this.RawEvents)
            {
                eventPacketNode.AppendChild(re.ToXml(document));
            }

            // GetRange throws if RawUDFData holds fewer than 13 + PayloadLength bytes, so the
            // whole packet must be stored before this runs.
            List<byte> payload = this.RawUDFData.GetRange((int)PacketTypeSpecificLayout.PAYLOAD, this.PayloadLength);
            XMLUtility.ToXmlData<byte>(document, eventPacketNode, payload, true);

            return packetNode;
        }
    }
}
