namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    /// <summary>
    /// A UDF Packet that contains Logging data.
    /// </summary>
    public abstract class LogTypePacket : UDFv1Packet
    {
        /// <summary>
        /// Initializes a new instance of the LogTypePacket class.
        /// </summary>
        public LogTypePacket()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LogTypePacket class.
        /// </summary>
        /// <param name="udfFamily">Family of data i.e. xPAP, modem, sensor.</param>
        /// <param name="familyVersion">UDF family version.</param>
        public LogTypePacket(FamilyTypes udfFamily, int familyVersion)
            : base(udfFamily, familyVersion)
        {
        }
    }
}
