using System;
using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    /// <summary>
    /// This class is used to encapsulate the parsing routines for all UDFv2 Session ID packets for the
    /// UDF_ModemFCV0 family
    /// </summary>
    public static class UDFv2ModemFCV0Data
    {
        /// <summary>
        /// Formats ids collection.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <returns>List&lt;UInt32&gt;.</returns>
        public static List<uint> FormatIds(UDFv2EventPacket packet)
        {
            // A new list is built on each call, so callers may change it without affecting later
            // calls. Each ID passes through a byte cast, so only the low eight bits of each enum
            // value reach the list.
            return new List<uint>(new uint[]
                {
                   (byte)UDFv2EventFormatID.DEVICE_EVENT_ON,
                   (byte)UDFv2EventFormatID.DEVICE_EVENT_OFF,
                   (byte)UDFv2EventFormatID.ERROR_EVENT,
                   (byte)UDFv2EventFormatID.COMPLIANCE_EVENT,
                   (byte)UDFv2EventFormatID.MODEMV0_GENERAL_PERIODIC,
                   (byte)UDFv2EventFormatID.MODEMV0_GENERAL_PERIODIC_PACKET
                });
        }
    }
}
