using Zentevik.Obtedex.TherapyDataContainers.PTD;
using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Interfaces
{
    /// <summary>
    /// interface for specifying operations that take place in the UDFDownload.ProcessPackets method after all packets have been added to the UDFDownload
    /// </summary>
    public interface IUDFDownloadFinishingFactory
   {
       /// <summary>
       /// Adds UDFPackets to the UDFDownload
       /// </summary>
       /// <param name="udfDownload">containing export of a UDF file from certified hardware</param>
       /// <param name="udfPacket">Contains a component of a UDF download from certified hardware</param>
        void AddToDownload(UDFDownload udfDownload, UDFPacket udfPacket);

       /// <summary>
       /// Finalizes the download.
       /// </summary>
       /// <param name="udfDownload">The udf download.</param>
        void FinalizeDownload(UDFDownload udfDownload);     
   }
}
