using System;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// GET Request for Device Config Data portion for UDF_2
    /// </summary>
    public partial class UDFv2GetConfigRequestPacket : UDFNonSessionPacket
    {
        /// <summary>
        /// Gets or sets the session config update.
        /// </summary>
        /// <value>The session config update.</value>
        public ConfigStatusType ConfigStatus { get; set; }
    }
}
