using System;
using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.PTD;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN
{
    /// <summary>
    /// To hold the number of snores reported in the UDF at a given pressure for the
    /// family of devices.
    /// </summary>
    public class SnoreCounter
    {
        /// <summary>
        /// The type of pressure; typically EPAP or IPAP
        /// </summary>
        private PressureType type;

        /// <summary>
        /// The pressure/snore pair for this counter
        /// </summary>
        private List<SnoreAtPressure> snoreAtPressureList;

        /// <summary>
        /// Constructor puts in the type of pressure along with an empty list.
        /// </summary>
        /// <param name="type">the type of pressure.</param>
        public SnoreCounter(PressureType type)
        {
            // The pressure type is fixed at construction and has no setter.
            this.type = type;
            this.snoreAtPressureList = new List<SnoreAtPressure>();
        }

        /// <summary>
        /// Gets the <see cref="PressureType"/>.
        /// </summary>
        public PressureType Type
        {
            get { return this.type; }
        }

        /// <summary>
        /// Gets the snore at pressure list.
        /// </summary>
        public List<SnoreAtPressure> SnoreAtPressureList
        {
            // Returns the live list, so callers can add or remove entries without going through
            // AddSnoreAtPresure.
            get { return this.snoreAtPressureList; }
        }

        /// <summary>
        /// To add a snore pair to the list of pressure and snore counts.
        /// </summary>
        /// <param name="pressure">the pressure.</param>
        /// <param name="snoreCount">the snore count at the pressure.</param>
        public void AddSnoreAtPresure(uint pressure, uint snoreCount)
        {
            // Pairs are appended in call order. A repeated pressure adds a separate entry and is
            // not summed into the earlier one.
            SnoreAtPressure d = new SnoreAtPressure(pressure, snoreCount);
            this.SnoreAtPressureList.Add(d);
        }

        /// <summary>
        /// Stucture to hold pressure and snore count pair.
        /// </summary>
        public struct SnoreAtPressure
        {
            /// <summary>
            /// the pressure at which these snores were counted.
            /// </summary>
            private uint pressure;

            /// <summary>
            /// the number of snores at this pressure.
            /// </summary>
            private uint snoreCount;

            /// <summary>
            /// Initializes a new instance of the <see cref="SnoreAtPressure"/> struct.
            /// </summary>
            /// <param name="pressure">The pressure.</param>
            /// <param name="snoreCount">The snore count.</param>
            public SnoreAtPressure(uint pressure, uint snoreCount)
            {
                // Both values are set only here, so a pair is read-only once built. A default
                // struct holds pressure 0 and count 0.
                this.pressure = pressure;
                this.snoreCount = snoreCount;
            }

            /// <summary>
            /// Gets the pressure.
            /// </summary>
            public uint Pressure
            {
                get { return this.pressure; }
            }

            /// <summary>
            /// Gets the snore count at the pressure.
            /// </summary>
            public uint SnoreCount
            {
                get { return this.snoreCount; }
            }
        }
    }
}
