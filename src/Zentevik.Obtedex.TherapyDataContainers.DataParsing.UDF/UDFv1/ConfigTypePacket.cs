namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv1
{
    /// <summary>
    /// A UDF Packet that contains Configuration data.
    /// </summary>
    public abstract class ConfigTypePacket : UDFv1Packet
    {
        /// <summary>
        /// Initializes a new instance of the ConfigTypePacket class.
        /// </summary>
        public ConfigTypePacket()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConfigTypePacket class.
        /// </summary>
        /// <param name="udfFamily">Family of data i.e. xPAP, modem, sensor.</param>
        /// <param name="familyVersion">UDF family version.</param>
        public ConfigTypePacket(FamilyTypes udfFamily, int familyVersion)
            : base(udfFamily, familyVersion)
        {
        }
    }
}
