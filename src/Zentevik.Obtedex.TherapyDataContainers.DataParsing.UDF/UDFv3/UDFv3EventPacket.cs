/*
 * Holds one UDFv3 event (session) packet: an event dictionary that maps entry IDs to entry sizes,
 * the raw events parsed from its payload, and where that payload sits inside RawUDFData.
 * GetFormatId reads the ID byte at a position and GetEventDictionarySize turns an ID into a byte
 * count. PayloadStart has to be set once the dictionary's end is known, because PayloadLength is
 * computed from it. ToXml writes the header attributes, then each dictionary entry named by LogID
 * and Family, then the CRCs, the raw events and any payload bytes that are left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Encore.Utilities;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.Interfaces;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv3
{
    /// <summary>
    /// Class UDFv3EventPacket.
    /// </summary>
    public class UDFv3EventPacket : UDFSessionPacket, IFormatParsable, IDictionaryPacket
    {
        /// <summary>
        /// The raw events
        /// </summary>
        protected List<RawEvent> rawEvents = new List<RawEvent>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UDFv3EventPacket" /> class.
        /// </summary>
        public UDFv3EventPacket()
        {
            // Starts empty so that GetEventDictionarySize and ToXml can run before any entry is
            // added; the public setter can replace it, and a null value would make both of them
            // throw.
            EventDictionary = new Dictionary<uint, EventDictionaryEntry>();
        }

        /// <summary>
        /// Gets or sets the event dictionary.
        /// </summary>
        /// <value>The event dictionary.</value>
        public Dictionary<uint, EventDictionaryEntry> EventDictionary { get; set; }

        /// <summary>
        /// Gets or sets the type of the packet.
        /// </summary>
        /// <value>The type of the packet.</value>
        public override PacketTypes PacketType
        {
            // Fixed as Event whatever the packet holds; code that switches on PacketType relies on
            // this value.
            get { return PacketTypes.Event; }
        }

        /// <summary>
        /// Gets the length of the CRC.
        /// </summary>
        /// <value>The length of the CRC.</value>
        public override Int32 CRCLength
        {
            // The trailing CRC is four bytes, and PayloadLength subtracts them from the end of the
            // packet.
            get { return 4; }
        }

        /// <summary>
        /// Gets the raw events.
        /// </summary>
        /// <value>The raw events.</value>
        public List<RawEvent> RawEvents
        {
            // Returns the live list, so callers add parsed events straight into it; the field
            // initializer means it starts empty, not null.
            get { return rawEvents; }
        }

        /// <summary>
        /// Where the payload begins after the event dictionary
        /// </summary>
        public Int32 PayloadStart { get; set; }

        /// <summary>
        /// Returns the length of the payload
        /// </summary>
        public Int32 PayloadLength
        {
            get
            {
                // When the dictionary runs to the very end of the packet, the length is zero
                // rather than minus the CRC length. For example, PacketLength 40 and PayloadStart
                // 40 give 0, while PacketLength 60 and PayloadStart 20 give 60 - 20 - 4 = 36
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
        /// Get the entry payload size associated with the entry id value.
        /// </summary>
        /// <param name="id">The entry payload id channel.</param>
        /// <returns>The number of bytes of the entry.</returns>
        public uint GetEventDictionarySize(uint id)
        {
            // Checks first so that a missing ID throws a KeyNotFoundException whose message names
            // the ID, instead of the dictionary's generic one.
            if (EventDictionary.ContainsKey(id))
            {
                return EventDictionary[id].EventSize;
            }

            // An unknown ID throws rather than returning a default size, so a caller never gets a
            // made-up byte count.
            throw new KeyNotFoundException("Unable to find Event Dictionary item with ID " + id);
        }

        /// <summary>
        /// XMLs the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            // The base node carries the common packet header, and the EventPacket element goes
            // inside it.
            XmlNode packetNode = base.ToXml(document);

            XmlElement subDocument = document.CreateElement("EventPacket");
            packetNode.AppendChild(subDocument);
            subDocument.SetAttribute("LogID", LogID.ToString());
            subDocument.SetAttribute("SessionID", SessionID.ToString());
            // TimeStamp is converted with Conversions.CtimeStructureToDateTime and printed in the
            // current culture's default DateTime format.
            subDocument.SetAttribute("Timestamp", Conversions.CtimeStructureToDateTime(this.TimeStamp).ToString());

            XmlElement eventDictionaryNode = document.CreateElement("EventDictionary");
            subDocument.AppendChild(eventDictionaryNode);

            foreach (EventDictionaryEntry eventDictionaryEntry in EventDictionary.Values)
            {
                var eventDictionaryEntryNode = document.CreateElement("EventDictionaryEntry");
                eventDictionaryNode.AppendChild(eventDictionaryEntryNode);
                // This is the fallback name: the ID is cast into SessionPacketLogs, and a value
                // with no matching member prints as its plain number.
                SessionPacketLogs eventValue = (SessionPacketLogs)Enum.ToObject(typeof(SessionPacketLogs), eventDictionaryEntry.EventID);

                // The code table is chosen from the packet's LogID, not from the entry, so every
                // entry in one packet is named from the same table.
                switch (this.LogID)
                {
                    case SessionPacketLogs.Compliance:
                        // Compliance logs use the xPAP FC6 table for every family.
                        var complianceDebugString = (XpapFC6ComplianceEventCodes)Enum.ToObject(typeof(XpapFC6ComplianceEventCodes), eventDictionaryEntry.EventID);

                        eventDictionaryEntryNode.SetAttribute("EventID", complianceDebugString.ToString());
                        break;
                    // Super compliance IDs have separate tables for xPAP, AutoSV and Ventilator;
                    // any other family falls back to the SessionPacketLogs name.
                    case SessionPacketLogs.SuperCompliance:
                        //Map differently depending on the family
                        switch (Family)
                        {
                            case FamilyTypes.xPAP:
                                eventDictionaryEntryNode.SetAttribute("EventID", ((XpapFC6SuperComplianceEventCodes)Enum.ToObject(typeof(XpapFC6SuperComplianceEventCodes), eventDictionaryEntry.EventID)).ToString());
                                break;
                            case FamilyTypes.AutoSV:
                                eventDictionaryEntryNode.SetAttribute("EventID", ((AutoSVFC3SuperComplianceEventCodes)Enum.ToObject(typeof(AutoSVFC3SuperComplianceEventCodes), eventDictionaryEntry.EventID)).ToString());
                                break;
                            case FamilyTypes.Ventilator:
                                eventDictionaryEntryNode.SetAttribute("EventID", ((VentFC6SuperComplianceEventCodes)Enum.ToObject(typeof(VentFC6SuperComplianceEventCodes), eventDictionaryEntry.EventID)).ToString());
                                break;
                            default:
                                eventDictionaryEntryNode.SetAttribute("EventID", eventValue.ToString());
                                break;
                        }

                        break;
                    // Details follow the same per-family pattern, each family with its own details
                    // table.
                    case SessionPacketLogs.SuperComplianceDetails:
                        //Map differently depending on the family
                        switch (this.Family)
                        {
                            case FamilyTypes.xPAP:
                                eventDictionaryEntryNode.SetAttribute("EventID", ((XpapFC6SuperComplianceDetailsEventCodes)Enum.ToObject(typeof(XpapFC6SuperComplianceDetailsEventCodes), eventDictionaryEntry.EventID)).ToString());
                                break;
                            case FamilyTypes.AutoSV:
                                eventDictionaryEntryNode.SetAttribute("EventID", ((AutoSVFC3SuperComplianceDetailsEventCodes)Enum.ToObject(typeof(AutoSVFC3SuperComplianceDetailsEventCodes), eventDictionaryEntry.EventID)).ToString());
                                break;
                            case FamilyTypes.Ventilator:
                                eventDictionaryEntryNode.SetAttribute("EventID", ((VentFC6SuperComplianceDetailsEventCodes)Enum.ToObject(typeof(VentFC6SuperComplianceDetailsEventCodes), eventDictionaryEntry.EventID)).ToString());
                                break;
                            default:
                                eventDictionaryEntryNode.SetAttribute("EventID", eventValue.ToString());
                                break;
                        }

                        break;

                    // Every other log type names its entries by the SessionPacketLogs value.
                    default:
                        eventDictionaryEntryNode.SetAttribute("EventID", eventValue.ToString());

                        break;
                }
                // EventSize is written for every entry, whichever name was chosen.
                eventDictionaryEntryNode.SetAttribute("EventSize", eventDictionaryEntry.EventSize.ToString());
            }

            // Each CRC is written only when it has been set, as hex with at least two digits, for
            // example 0x1F or 0xDEADBEEF.
            if (this.RecordedCRC != null)
            {
                subDocument.SetAttribute("RecordedCRC", "0x" + RecordedCRC.GetValueOrDefault().ToString("X2"));
            }

            if (this.ComputedCRC != null)
            {
                subDocument.SetAttribute("ComputedCRC", "0x" + ComputedCRC.GetValueOrDefault().ToString("X2"));
            }

            // True as soon as any raw event is flagged as having unparsed data.
            bool hasUnparsedData = this.rawEvents.Where(r => r.HasUnparsedData).ToList().Count > 0;

            subDocument.SetAttribute("HasUnparsedData", hasUnparsedData.ToString());

            // Raw events are appended in list order, after the dictionary element.
            foreach (RawEvent rawEvent in RawEvents)
            {
                XmlNode eventNode = rawEvent.ToXml(document);
                subDocument.AppendChild(eventNode);
            }

            // Leftover payload bytes are written only when PayloadLength is positive; GetRange
            // throws if PayloadStart plus PayloadLength goes past the end of RawUDFData.
            if (this.PayloadLength > 0)
            {
                List<byte> payload = this.RawUDFData.GetRange(this.PayloadStart, this.PayloadLength);

                XMLUtility.ToXmlData<byte>(document, subDocument, payload, true);
            }

            return packetNode;
        }

        /// <summary>
        /// Based on the offset passed in, returns the appropriate format ID
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <returns></returns>
        public UInt32 GetFormatId(int currentPosition)
        {
            // The format ID is the single byte at currentPosition, widened to UInt32; a position
            // outside RawUDFData throws ArgumentOutOfRangeException from the list indexer.
            return this.RawUDFData[currentPosition];
        }
    }
}
