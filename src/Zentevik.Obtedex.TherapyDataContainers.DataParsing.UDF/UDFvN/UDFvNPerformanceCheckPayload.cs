/*
 * A config payload that carries a list of performance check codes and reports its type as
 * UDFvNPerformanceCheckGetConfig. ToXml puts each code's own XML under a counted
 * PerformanceCheckCodes element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    public class UDFvNPerformanceCheckPayload : UDFConfigPayload
    {
        /// <summary>
        /// Exposed through the static ConfigID, so it can be read without an instance.
        /// </summary>
        private const int CONFIG_ID = 6;

        public UDFvNPerformanceCheckPayload()
        {
            // Starts empty, so ToXml writes a PerformanceCheckCodes element with Count 0 instead
            // of leaving it out.
            PerformanceCodes = new List<PerformanceCheckCodeRaw>();
        }

        public override ConfigPayloadType PayloadType
        {
            get { return ConfigPayloadType.UDFvNPerformanceCheckGetConfig; }
        }

        public static byte ConfigID
        {
            get { return CONFIG_ID; }
        }

        public List<PerformanceCheckCodeRaw> PerformanceCodes { get; set; }

        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement node = document.CreateElement("PerformanceCheckPayload");

            // The setter can assign null; in that case only the bare PerformanceCheckPayload
            // element is returned.
            if (PerformanceCodes != null)
            {
                XmlElement performanceChecksParentNode = document.CreateElement("PerformanceCheckCodes");
                performanceChecksParentNode.SetAttribute("Count", PerformanceCodes.Count.ToString());

                foreach (PerformanceCheckCodeRaw performanceCheckCode in PerformanceCodes)
                {
                    performanceChecksParentNode.AppendChild(performanceCheckCode.ToXml(document));
                }
                node.AppendChild(performanceChecksParentNode);
            }

            return node;
        }
    }
}
