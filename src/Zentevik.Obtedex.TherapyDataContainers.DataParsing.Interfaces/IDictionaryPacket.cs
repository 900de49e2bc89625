namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.Interfaces
{
    using System.Collections.Generic;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;

    /// <summary>
    /// Implemented by packets that carry an event dictionary of event IDs and sizes.
    /// </summary>
    public interface IDictionaryPacket
    {
        /// <summary>
        /// Gets or sets the event dictionary.
        /// </summary>
        Dictionary<uint, EventDictionaryEntry> EventDictionary { get; set; }

        /// <summary>
        /// Returns the size of the event with the given ID.
        /// </summary>
        /// <param name="id">The event ID.</param>
        /// <returns>The number of bytes of the event.</returns>
        uint GetEventDictionarySize(uint id);
    }
}
