/*
 * Shared base for periodic packets of every version. It fixes the packet type as Periodic and
 * holds record and channel layout fields, a settable payload start, the raw event list and the
 * channel descriptors. PayloadLength is 0 when there are no data records; otherwise it is the span
 * from PayloadStart up to the trailer, whose size each version sets.
 */
using System.Collections.Generic;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    public abstract class UDFvNPeriodicPacket : UDFSessionPacket
    {
        #region Data Members

        protected List<RawEvent> rawEvents = new List<RawEvent>();

        #endregion

        public UDFvNPeriodicPacket()
        {
        }

        public override PacketTypes PacketType
        {
            get
            {
                return PacketTypes.Periodic;
            }
        }

        public uint NumberOfDataRecords
        {
            get;
            set;
        }

        public uint SecondsPerDataRecord
        {
            get;
            set;
        }

        public uint NumberOfChannels
        {
            get;
            set;
        }

        public uint CompressionScheme
        {
            get;
            set;
        }

        /// <summary>
        /// This is an instance property, unlike the fixed constants of the other packet types, so
        /// it must be set before PayloadLength is read.
        /// </summary>
        public int PayloadStart
        {
            get;
            set;
        }

        public int PayloadLength
        {
            get
            {
                if (this.NumberOfDataRecords > 0)
                {
                    // CRCLength comes from the derived version, 2 for version 2 and 4 for version
                    // 3, so the same PacketLength yields different payload sizes.
                    return (int)PacketLength - PayloadStart - CRCLength;
                }
                else
                {
                    return 0;
                }
            }
        }

        public List<RawEvent> RawEvents
        {
            // Returns the same list instance each time, so callers add events to it in place.
            get { return this.rawEvents; }
        }

        public List<ChannelDescriptor> ChannelDescriptors
        {
            get;
            set;
        }

        #region Channel Structure

        /// <summary>
        /// ChannelDescriptor is a struct, so editing an element fetched from ChannelDescriptors
        /// changes only a copy. To update an entry, write the changed value back into the list.
        /// </summary>
        public struct ChannelDescriptor
        {
            public uint ChannelTypeCode
            {
                get;
                set;
            }

            public uint SamplesPerDataRecord
            {
                get;
                set;
            }
            public uint BitsPerSample
            {
                get;
                set;
            }
        }

        #endregion
    }
}
