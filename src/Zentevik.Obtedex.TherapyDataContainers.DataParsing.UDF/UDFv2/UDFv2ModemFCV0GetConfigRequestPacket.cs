using System;
using System.Collections.Generic;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// Class UDFv2ModemFCV0GetConfigRequestPacket.
    /// </summary>
   public class UDFv2ModemFCV0GetConfigRequestPacket : UDFNonSessionPacket
   {
       /// <summary>
       /// The raw events
       /// </summary>
       protected List<RawEvent> rawEvents = new List<RawEvent>();

       /// <summary>
        /// Initializes a new instance of the <see cref="UDFv2ModemFCV0GetConfigRequestPacket" /> class.
        /// </summary>
       public UDFv2ModemFCV0GetConfigRequestPacket()
       {
       }

       /// <summary>
        /// Gets or sets the config status.
        /// </summary>
        /// <value>The config status.</value>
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
        /// Gets or sets the length of the CRC.
        /// </summary>
        /// <value>The length of the CRC.</value>
       public override Int32 CRCLength
       {
           get { return 2; }
       }

       /// <summary>
        /// Get the start of the payload
        /// </summary>
       public static Int32 PayloadStart 
       {
           // The payload of this packet type always starts at byte offset 7 of the raw data.
           get { return 7; }
       }

       /// <summary>
       /// Returns the length of the payload
       /// </summary>
       public Int32 PayloadLength
       {
           // Example: a PacketLength of 20 gives 20 - 7 - 2 = 11 payload bytes. Nothing here stops
           // the result from going to zero or below when PacketLength is under 9.
           get
           {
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
        /// Gets or sets the recorded CRC.
       /// </summary>
        /// <value>The recorded CRC.</value>
       public UInt32? RecordedCRC { get; set; }

       /// <summary>
        /// Gets or sets the computed CRC.
       /// </summary>
        /// <value>The computed CRC.</value>
       public UInt32? ComputedCRC { get; set; }

       /// <summary>
       /// XMLs the specified document.
       /// </summary>
       /// <param name="document">The document.</param>
       /// <returns>XmlNode.</returns>
       public override XmlNode ToXml(XmlDocument document)
       {
           if (document == null)
           {
             throw new ArgumentNullException("document");
           }

           XmlNode packetNode = base.ToXml(document);
           XmlElement subDocument = document.CreateElement("GetConfigRequest");
           packetNode.AppendChild(subDocument);
           // The status is written as its numeric value, not the enum name.
           subDocument.SetAttribute("ConfigStatus", ((Int32)ConfigStatus).ToString());   

           // The list is created with the object, but a derived class can replace the protected
           // field.
           if (this.RawEvents != null)
           {
               foreach (RawEvent rawEvent in RawEvents)
               {
                   subDocument.AppendChild(rawEvent.ToXml(document));
               }
           }

           if (this.RecordedCRC != null)
           {
               // The CRC is written only when it has been set. "X2" pads to at least two hex
               // digits, so a 16-bit CRC prints as up to four, e.g. 0x1A2B.
               subDocument.SetAttribute("RecordedCRC", "0x" + RecordedCRC.GetValueOrDefault().ToString("X2"));
           }

           if (this.ComputedCRC != null)
           {
               subDocument.SetAttribute("ComputedCRC", "0x" + ComputedCRC.GetValueOrDefault().ToString("X2"));
           }

           return packetNode;
       }
   }
}
