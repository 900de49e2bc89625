/*
 * Models a configuration request packet sent outside any session and writes it to XML as a
 * GetConfigRequest element beneath the base header. One child is added per raw event. Unlike the
 * session packets, it keeps its own non-nullable CRC fields, so both CRC attributes are always
 * written and read 0x00 when never set.
 */
using System.Collections.Generic;
using System.Xml;
using Encore.Utilities;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    public partial class UDFv2GetConfigRequestPacket : UDFNonSessionPacket
    {
        #region Constants

        private const int PAYLOAD_START = 7;

        #endregion

        #region Data Members

        protected List<RawEvent> rawEvents = new List<RawEvent>();

        #endregion

        public UDFv2GetConfigRequestPacket()
        {
        }

        public override PacketTypes PacketType
        {
            get
            {
                return PacketTypes.GetConfigRequest;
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

        public static int PayloadStart
        {
            get { return PAYLOAD_START; }
        }

        public int PayloadLength
        {
            // The result can go negative for short packets. PacketLength 20 gives 20 - 7 - 2 = 11,
            // while PacketLength 7 gives -2. ToXml does not read this value.
            get { return (int)PacketLength - PAYLOAD_START - CRCLength; }
        }

        public List<RawEvent> RawEvents
        {
            get { return this.rawEvents; }
        }

        public uint RecordedCRC
        {
            get;
            set;
        }

        public uint ComputedCRC
        {
            get;
            set;
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode root = base.ToXml(document);

            XmlElement getConfigRequestElement = document.CreateElement("GetConfigRequest");
            root.AppendChild(getConfigRequestElement);

            // The list is created with the instance, so entries are written in the order they were
            // added.
            if (this.RawEvents != null)
            {
                foreach (RawEvent configuration in this.RawEvents)
                {
                    getConfigRequestElement.AppendChild(configuration.ToXml(document));
                }
            }

            // X2 pads to at least two hex digits, so a CRC of 0x1A2B prints in full while 5 prints
            // as 0x05.
            getConfigRequestElement.SetAttribute("RecordedCRC", "0x" + this.RecordedCRC.ToString("X2"));
            getConfigRequestElement.SetAttribute("ComputedCRC", "0x" + this.ComputedCRC.ToString("X2"));

            return root;
        }
    }
}
