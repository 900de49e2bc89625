/*
 * Models a configuration response packet and renders it as XML. Output is the base header, then a
 * GetConfigResponse element with the status, the raw payload bytes from offset 8, the CRC values
 * and one child per raw event. The CRC attributes are written only inside the payload branch, so a
 * response with no payload shows neither CRC, even when set.
 */
using System.Collections.Generic;
using System.Xml;
using Encore.Utilities;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    public class UDFv2GetConfigResponsePacket : UDFNonSessionPacket
    {
        #region Constants

        private const int PAYLOAD_START = 8;

        #endregion

        #region Data Members

        protected List<RawEvent> rawEvents = new List<RawEvent>();

        #endregion

        public UDFv2GetConfigResponsePacket()
        {
        }

        public override PacketTypes PacketType
        {
            get
            {
                return PacketTypes.GetConfigResponse;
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

        public ConfigStatusType ConfigStatus
        {
            get;
            set;
        }

        public static int PayloadStart
        {
            get { return PAYLOAD_START; }
        }

        public int PayloadLength
        {
            // For example, PacketLength 30 gives 30 - 8 - 2 = 20 payload bytes at offsets 8..27. A
            // length of exactly 8 yields 0 and a length of 9 yields -1; ToXml skips both.
            get { return (PacketLength != PayloadStart) ? (int)PacketLength - PayloadStart - CRCLength : 0; }
        }

        public List<RawEvent> RawEvents
        {
            get { return this.rawEvents; }
        }

        /// <summary>
        /// Null means no value is available. These are nullable, unlike the request packet's CRC
        /// fields.
        /// </summary>
        public uint? RecordedCRC
        {
            get;
            set;
        }

        public uint? ComputedCRC
        {
            get;
            set;
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode root = base.ToXml(document);

            XmlElement getConfigResponseElement = document.CreateElement("GetConfigResponse");
            root.AppendChild(getConfigResponseElement);

            // Enum ToString writes the member name, or the plain number if the value has no named
            // member.
            getConfigResponseElement.SetAttribute("ConfigResult", this.ConfigStatus.ToString());

            if (this.PayloadLength > 0)
            {
                // RawUDFData must span PayloadStart + PayloadLength bytes, or GetRange throws.
                List<byte> payloadBytes = RawUDFData.GetRange(PayloadStart, PayloadLength);
                XMLUtility.ToXmlData(document, getConfigResponseElement, payloadBytes, true);

                if (RecordedCRC != null)
                {
                    getConfigResponseElement.SetAttribute("RecordedCRC", "0x" + RecordedCRC.Value.ToString("X2"));
                }
                if (ComputedCRC != null)
                {
                    getConfigResponseElement.SetAttribute("ComputedCRC", "0x" + ComputedCRC.Value.ToString("X2"));
                }
            }

            if (this.RawEvents != null)
            {
                foreach (RawEvent eachConfig in this.RawEvents)
                {
                    getConfigResponseElement.AppendChild(eachConfig.ToXml(document));
                }
            }

            return root;
        }
    }
}
