/*
 * Builds the XML view of a UDFvN download. It extends the base node with the valid and invalid
 * packet lists, the questionnaires, periodic channel data grouped by session, the device
 * diagnostics, the sessions and the config payloads, in that order. AddPacketListToXml is shared
 * by both packet lists and has each packet write its own node.
 */
using System.Collections.Generic;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Interfaces;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    /// <summary>
    /// Parse UDFvN content into component parts
    /// </summary>
    public class UDFvNDownload : UDFDownload
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UDFvNDownload" /> class.
        /// </summary>
        public UDFvNDownload()
            : base()
        {
        }

        /// <summary>
        /// Converts the Packet List to the XML
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="elementName">The element name.</param>
        /// <param name="packets">The packets.</param>
        /// <returns>XmlNode.</returns>
        private static XmlNode AddPacketListToXml(XmlDocument document, string elementName, List<UDFPacket> packets)
        {
            // The element name comes from the caller, so the same helper produces both
            // ValidPackets and InvalidPackets.
            XmlElement node = document.CreateElement(elementName);

            XmlAttribute attribute = document.CreateAttribute("Count");
            // Count is taken from the list itself, so an empty list still gives an element with
            // Count 0 and no children.
            attribute.Value = packets.Count.ToString();
            node.SetAttributeNode(attribute);

            foreach (UDFPacket packet in packets)
            {
                XmlNode packetNode = packet.ToXml(document);
                node.AppendChild(packetNode);
            }

            return node;
        }

        /// <summary>
        /// Converts the instance to XML
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>XmlNode.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode parentNode = base.ToXml(document);

            // Both packet lists are always written, even when empty; a null list would throw when
            // Count is read.
            XmlNode valid = AddPacketListToXml(document, "ValidPackets", this.validPackets);
            parentNode.AppendChild(valid);

            XmlNode invalid = AddPacketListToXml(document, "InvalidPackets", this.invalidPackets);
            parentNode.AppendChild(invalid);
            
            // Questionnaires are written every time, with no null check.
            XmlNode questionnaireNode = this.questionnaires.ToXml(document);
            parentNode.AppendChild(questionnaireNode);

            // Write Periodic Data
            if (ChannelSets != null)
            {
                // Count covers every session key, including sessions that are skipped below, so it
                // can be larger than the number of SessionID children.
                XmlElement periodicParentNode = document.CreateElement("PeriodicData");
                periodicParentNode.SetAttribute("Count", this.ChannelSets.Count.ToString());
                foreach (var periodicData in ChannelSets)
                {
                    var sessionNode = document.CreateElement("SessionID");
                    sessionNode.SetAttribute("Value", periodicData.Key.ToString());
                    // A session whose channel list is null is left out entirely; an empty list
                    // still produces an empty SessionID element.
                    if (periodicData.Value != null)
                    {
                        foreach (var channel in periodicData.Value)
                        {
                            var channelNode = channel.ToXml(document);
                            sessionNode.AppendChild(channelNode);
                        }
                        periodicParentNode.AppendChild(sessionNode);
                    }
                }

                parentNode.AppendChild(periodicParentNode);
            }

            // Write DeviceDiagnostics
            XmlElement deviceDiagnosticsParentNode = document.CreateElement("DeviceDiagnostics");
            // Diagnostics are written every time, unlike periodic data and config payloads, so
            // this element appears even with Count 0.
            deviceDiagnosticsParentNode.SetAttribute("Count", this.DeviceDiagnostics.Count.ToString());
            foreach (DeviceDiagnostic diag in DeviceDiagnostics)
            {
                var deviceDiagnosticNode = diag.ToXml(document);
                deviceDiagnosticsParentNode.AppendChild(deviceDiagnosticNode);
            }

            parentNode.AppendChild(deviceDiagnosticsParentNode);

            // Write Sessions
            XmlNode sessionsNode = this.sessions.ToXml(document);
            parentNode.AppendChild(sessionsNode);

            // Write Config Payloads
            if (ConfigPayloads != null && ConfigPayloads.Count != 0)
            {
                // The whole element is left out when there are no payloads, so a Count 0 element
                // never appears; each payload writes its own element, such as
                // PerformanceCheckPayload.
                XmlElement payloadsParentNode = document.CreateElement("ConfigPayloads");
                payloadsParentNode.SetAttribute("Count", this.ConfigPayloads.Count.ToString());
                foreach (UDFConfigPayload payload in ConfigPayloads)
                {
                    payloadsParentNode.AppendChild(payload.ToXml(document));
                }

                parentNode.AppendChild(payloadsParentNode);
            }

            return parentNode;
        }
    }
}
