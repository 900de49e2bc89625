namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.Interfaces
{
    /// <summary>
    /// Implemented by packets whose payload holds records led by a format ID.
    /// </summary>
    public interface IFormatParsable
    {
        /// <summary>
        /// Returns the format ID at the given offset of the packet.
        /// </summary>
        /// <param name="currentPosition">The offset into the packet's data.</param>
        /// <returns>The format ID.</returns>
        uint GetFormatId(int currentPosition);
    }
}
