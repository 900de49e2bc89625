/*
 * Represents an event packet within a logging session and renders it as XML. ToXml first takes the
 * shared header element from the base session class. It then appends an EventPacket child carrying
 * the log, session and time identity, any CRC values, one child per collected raw event, and
 * finally the raw payload bytes. Those bytes run from offset 16 up to the two-byte CRC trailer.
 */
using System.Collections.Generic;
using System.Xml;
using Encore.Utilities;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    public class UDFv2EventPacket : UDFSessionPacket
    {
        #region Constants

        private const int PAYLOAD_START = 16;

        #endregion

        #region Data Members

        protected List<RawEvent> rawEvents = new List<RawEvent>();

        #endregion

        public UDFv2EventPacket()
        {
        }

        public override PacketTypes PacketType
        {
            get
            {
                return PacketTypes.Event;
            }
        }

        /// <summary>
        /// Returns length of packet trailer.
        /// </summary>
        public override int CRCLength
        {
            get
            {
                return 2;
            }
        }

        public List<RawEvent> RawEvents
        {
            get { return this.rawEvents; }
        }

        public static int PayloadStart
        {
            get { return PAYLOAD_START; }
        }

        public int PayloadLength
        {
            // A packet exactly 16 bytes long yields 0. Otherwise, for example, PacketLength 40
            // gives 40 - 16 - 2 = 22 bytes at offsets 16..37. A length of 17 gives -1, which the
            // check in ToXml treats as no payload.
            get { return (PacketLength != PayloadStart) ? (int)PacketLength - PayloadStart - CRCLength : 0; }
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode root = base.ToXml(document);

            XmlElement eventPacketElement = document.CreateElement("EventPacket");
            root.AppendChild(eventPacketElement);

            eventPacketElement.SetAttribute("LogID", this.LogID.ToString());
            eventPacketElement.SetAttribute("SessionID", this.SessionID.ToString());
            eventPacketElement.SetAttribute("Timestamp", Encore.Utilities.Conversions.CtimeStructureToDateTime(this.TimeStamp).ToString());

            // CRC attributes appear only once a value has been set. The X2 format pads to at least
            // two hex digits, so 10 prints as 0x0A.
            if (RecordedCRC != null)
            {
                eventPacketElement.SetAttribute("RecordedCRC", "0x" + RecordedCRC.Value.ToString("X2"));
            }
            if (ComputedCRC != null)
            {
                eventPacketElement.SetAttribute("ComputedCRC", "0x" + ComputedCRC.Value.ToString("X2"));
            }

            foreach (RawEvent currentEvent in this.RawEvents)
            {
                eventPacketElement.AppendChild(currentEvent.ToXml(document));
            }

            if (this.PayloadLength > 0)
            {
                // RawUDFData must hold at least PayloadStart + PayloadLength bytes, or GetRange
                // throws.
                List<byte> payloadBytes = RawUDFData.GetRange(PayloadStart, PayloadLength);
                XMLUtility.ToXmlData(document, eventPacketElement, payloadBytes, true);
            }

            return root;
        }
    }
}
