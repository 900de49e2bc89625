namespace Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic
{
    using System.Xml;

    /// <summary>
    /// Kinds of periodic channel.
    /// </summary>
    public enum PeriodicChannelTypes
    {
        /// <summary>
        /// Pressure samples.
        /// </summary>
        Pressure,

        /// <summary>
        /// Flow samples.
        /// </summary>
        Flow
    }

    /// <summary>
    /// Describes a periodic channel.
    /// </summary>
    public class PeriodicChannelInfo
    {
        /// <summary>
        /// Gets or sets the ChannelType.
        /// </summary>
        public PeriodicChannelTypes ChannelType { get; set; }
    }

    /// <summary>
    /// A channel of samples taken at a fixed rate.
    /// </summary>
    public class PeriodicChannel : Channel
    {
        /// <summary>
        /// Initializes a new instance of the PeriodicChannel class.
        /// </summary>
        /// <param name="channelType">The kind of channel.</param>
        public PeriodicChannel(PeriodicChannelTypes channelType)
        {
            this.ChannelInfo = new PeriodicChannelInfo();
            this.ChannelInfo.ChannelType = channelType;
        }

        /// <summary>
        /// Gets the description of the channel.
        /// </summary>
        public PeriodicChannelInfo ChannelInfo { get; private set; }

        /// <summary>
        /// Returns an XML representation of the channel.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlElement channelNode = document.CreateElement("PeriodicChannel");
            channelNode.SetAttribute("ChannelType", this.ChannelInfo.ChannelType.ToString());
            return channelNode;
        }
    }
}
