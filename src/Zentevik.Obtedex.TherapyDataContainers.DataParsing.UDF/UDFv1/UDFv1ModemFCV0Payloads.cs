/*
 * Holds the access point name, user name and password of modem configuration ID 1 and writes them
 * as XML. The abstract base builds a detached Data element with one child per field. Each of the
 * two concrete payloads creates its own outer element, adds attributes, then appends the base's
 * Data node under it. The returned nodes are not attached to the document here; the caller appends
 * them, as UDFv1Download.ToXml does for each config payload.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    using System.Xml;
    using Zentevik.Obtedex.TherapyDataContainers.Base;
    using Zentevik.Obtedex.TherapyDataContainers.Exception;

    public abstract class UDFv1ModemFCV0ConfigID1 : UDFConfigPayload
    {
        /// <summary>
        /// Exposed through the static ConfigID getter, which narrows it to byte.
        /// </summary>
        private const int CONFIG_ID = 1;

        public static byte ConfigID
        {
            get
            {
                return UDFv1ModemFCV0ConfigID1.CONFIG_ID;
            }
        }

        public string AccessPointName { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// Written to XML only in masked form; see ToXml.
        /// </summary>
        public string Password { get; set; }

        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new System.ArgumentNullException("document", "document missing");
            }

            XmlElement dataNode = document.CreateElement("Data");

            // APN
            XmlElement accessPointNameNode = document.CreateElement("APN");
            accessPointNameNode.SetAttribute("value", this.AccessPointName);
            dataNode.AppendChild(accessPointNameNode);

            // User Name
            XmlElement usernameNode = document.CreateElement("username");
            usernameNode.SetAttribute("value", this.Username);
            dataNode.AppendChild(usernameNode);

            // Password
            XmlElement passwordNode = document.CreateElement("password");
            // Null or empty passwords are written unchanged, while any other password becomes
            // eight asterisks, so the real value does not reach the XML.
            passwordNode.SetAttribute("value", string.IsNullOrEmpty(this.Password) ? this.Password : "********");
            dataNode.AppendChild(passwordNode);

            return dataNode;
        }

        #region Private Methods

        /// <summary>
        /// Protected so that only subclasses, which supply PayloadType, can be created.
        /// </summary>
        protected UDFv1ModemFCV0ConfigID1() { }

        #endregion
    }

    public class UDFv1ModemFCV0GetConfigResponseID1 : UDFv1ModemFCV0ConfigID1
    {
        public UDFv1ModemFCV0GetConfigResponseID1()
            : base()
        {
        }

        public override ConfigPayloadType PayloadType
        {
            get
            {
                return ConfigPayloadType.UDFv1ModemFCV0GetConfigID1;
            }
        }

        /// <summary>
        /// Static with no setter and fixed at Acknowledge, so every instance reports the same
        /// status.
        /// </summary>
        public static ConfigStatusType ConfigStatus
        {
            get
            {
                return ConfigStatusType.Acknowledge;
            }
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new System.ArgumentNullException("document", "document missing");
            }

            XmlElement getConfigPayloadNode = document.CreateElement("UDFv1ModemFCV0GetConfigResponseID1");

            getConfigPayloadNode.SetAttribute("ConfigStatus", ConfigStatus.ToString());
            getConfigPayloadNode.SetAttribute("PayloadType", PayloadType.ToString());

            // Called after the attributes are set, so the Data node becomes the element's only
            // child.
            XmlNode dataNode = base.ToXml(document);
            getConfigPayloadNode.AppendChild(dataNode);

            return getConfigPayloadNode;
        }        
    }

    public class UDFv1ModemFCV0SetConfigRequestID1 : UDFv1ModemFCV0ConfigID1
    {
        public UDFv1ModemFCV0SetConfigRequestID1()
            : base()
        {
        }

        public override ConfigPayloadType PayloadType
        {
            get
            {
                return ConfigPayloadType.UDFv1ModemFCV0SetConfigID1;
            }
        }

        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new System.ArgumentNullException("document", "document missing");
            }

            XmlElement setConfigPayloadNode = document.CreateElement("UDFv1ModemFCV0SetConfigRequestID1");

            // Unlike the get response, no ConfigStatus attribute is written for the set request.
            setConfigPayloadNode.SetAttribute("PayloadType", this.PayloadType.ToString());
            XmlNode dataNode = base.ToXml(document);
            setConfigPayloadNode.AppendChild(dataNode);

            return setConfigPayloadNode;
        }        
    }
}
