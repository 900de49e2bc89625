namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF
{
    using System.Collections.Generic;
    using System.Xml;
    using Encore.Logger;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Interfaces;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;
    using Zentevik.Obtedex.TherapyDataContainers.Base;
    using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;

    /// <summary>
    /// Represents a file of UDF source data.
    /// </summary>
    /// <remarks>
    /// The class is abstract and uses polymorphic techniques in order to add specific
    /// functionality for different versions and generations of UDF.
    /// <para>
    /// Defining packets is left to subclasses.
    /// </para>
    /// </remarks>
    [System.Serializable]
    public abstract class UDFDownload : DeviceDataFormatType, IDeviceDataFormat, IDataSource, IXmlDebug
    {
        /// <summary>
        /// Stores the set of therapy sessions that have been decoded.
        /// </summary>
        protected TherapySessions sessions;  // containing the PTD structure after parsing.

        /// <summary>
        /// Holds the questionnaires, if any, belonging to the UDF respirator session.
        /// </summary>
        protected QuestionnairesData questionnaires = null;

        /// <summary>
        /// Holds the set of channels that have been decoded.
        /// </summary>
        protected System.Collections.Generic.IDictionary<uint, System.Collections.Generic.List<Channel>> channelSets;

        /// <summary>
        /// Holds the set of UDFPackets that are deemed to be outside the specification, such as
        /// have some corruption in them, or a bad BCC.
        /// </summary>
        protected System.Collections.Generic.List<UDFPacket> invalidPackets;

        /// <summary>
        /// Holds the set of UDFPackets that are deemed to be valid, with no corruption, and a 
        /// correct BCC.
        /// </summary>
        protected System.Collections.Generic.List<UDFPacket> validPackets;

        /// <summary>
        /// Holds the device diagnostics stored with the download.
        /// </summary>
        protected System.Collections.Generic.List<DeviceDiagnostic> deviceDiagnostics;

        /// <summary>
        /// Holds the configuration payloads stored with the download.
        /// </summary>
        protected System.Collections.Generic.List<UDFConfigPayload> configPayloads;

        /// <summary>
        /// Holds the source category of this download.
        /// </summary>
        protected SourceCategories sourceCategory;

        /// <summary>
        /// Holds the source of this download.
        /// </summary>
        protected DeviceDataSource deviceDataSource;

        /// <summary>
        /// Initializes a new instance of the UDFDownload class.
        /// </summary>
        public UDFDownload()
            : base()
        {
            // Both start Unknown, so IsSourceAble returns false until the caller sets the category
            // and the source.
            this.sourceCategory = SourceCategories.Unknown;
            this.deviceDataSource = Base.DeviceDataSource.Unknown;

            // Every collection starts empty rather than null, so the Add methods, FindSession and
            // FindPeriodicChannel work on a new download. The sessions are tagged as a Download
            // interaction.
            this.sessions = new TherapySessions(InteractionTypes.Download);
            this.questionnaires = new QuestionnairesData();
            // A SortedList keyed by session ID makes ChannelSets enumerate in ascending ID order.
            // Adding a second list under an existing ID through ChannelSets throws, so look the
            // list up and append to it instead.
            this.channelSets = new System.Collections.Generic.SortedList<uint, System.Collections.Generic.List<Channel>>();
            this.invalidPackets = new System.Collections.Generic.List<UDFPacket>();
            this.validPackets = new System.Collections.Generic.List<UDFPacket>();
            this.deviceDiagnostics = new System.Collections.Generic.List<DeviceDiagnostic>();
            this.configPayloads = new List<UDFConfigPayload>();
        }

        /// <summary>
        /// Returns the specified TherapySession.
        /// </summary>
        /// <param name="sessionID">Session to find.</param>
        /// <returns>The specified session if found, else null.</returns>
        public TherapySession FindSession(uint sessionID)
        {
            // Linear scan in collection order. If two sessions share an ID the first one wins.
            // Null comes back when none matches or there are no sessions.
            TherapySession foundSession = null;
            foreach (TherapySession session in this.sessions)
            {
                if (session.SessionID == sessionID)
                {
                    foundSession = session;
                    break;
                }
            }

            return foundSession;
        }

        /// <summary>
        /// Returns the periodic channel.
        /// </summary>
        /// <param name="sessionID">The sessionID of the requested channel.</param>
        /// <param name="channelType">Specifies required channel type (Pressure, Flow etc)</param>
        /// <returns>The selected Periodic channel, else null.</returns>
        public PeriodicChannel FindPeriodicChannel(uint sessionID, PeriodicChannelTypes channelType)
        {
            PeriodicChannel channel = null;
            // The field is protected and a subclass can replace it, so a null map is treated as
            // having no channels.
            if (this.channelSets != null)
            {
                List<Channel> channelList = null;
                // An unknown session ID gives null rather than an exception.
                if (this.channelSets.TryGetValue(sessionID, out channelList) == true)
                {
                    foreach (Channel ch in channelList)
                    {
                        // Only periodic channels are matched and other channel kinds in the same
                        // list are skipped. The first periodic channel of the requested type is
                        // returned.
                        if (ch is PeriodicChannel)
                        {
                            PeriodicChannel pCh = (PeriodicChannel)ch;
                            if (pCh.ChannelInfo.ChannelType == channelType)
                            {
                                channel = pCh;
                                break;
                            }
                        }
                    }
                }
            }

            return channel;
        }

        /// <summary>
        /// Adds a therapy session to this UD.
        /// </summary>
        /// <param name="session">Session to add.</param>
        public void AddSession(TherapySession session)
        {
            // There is no duplicate check. After adding a session whose ID is already present,
            // FindSession still returns the earlier one.
            this.sessions.Add(session);
        }

        /// <summary>
        /// Adds a questionnaire to this UD.
        /// </summary>
        /// <param name="questionnaire">Questionnaire to add.</param>
        public void AddQuestionnaire(QuestionnaireData questionnaire)
        {
            // Adds to the collection created in the constructor, with no duplicate check.
            this.questionnaires.Questionnaires.Add(questionnaire);
        }

        /// <summary>
        /// Gets the <see cref="QuestionnairesData"/> instance.
        /// </summary>
        /// <value>Collection of questionnaires stored with the download.</value>
        public QuestionnairesData Questionnaires
        {
            get
            {
                return this.questionnaires;
            }
        }

        /// <summary>
        /// Gets the ChannelSets property.
        /// </summary>
        /// <value>the ChannelSets value.</value>
        public IDictionary<uint, List<Channel>> ChannelSets
        {
            get
            {
                return this.channelSets;
            }
        }

        /// <summary>
        /// Adds an invalid packet.
        /// </summary>
        /// <param name="packet">Packet to add.</param>
        public void AddInvalidPacket(UDFPacket packet)
        {
            this.invalidPackets.Add(packet);
        }

        /// <summary>
        /// Adds a valid packet.
        /// </summary>
        /// <param name="packet">Packet to add.</param>
        public void AddValidPacket(UDFPacket packet)
        {
            this.validPackets.Add(packet);
        }

        /// <summary>
        /// Hands each packet, in order, to the factory to be added to this download, then has the factory finalize it.
        /// </summary>
        /// <param name="packets">Packets to add.</param>
        /// <param name="factory">The factory that adds the packets and finalizes the download.</param>
        public void ProcessPackets(List<UDFPacket> packets, IUDFDownloadFinishingFactory factory)
        {
            // Packets go to the factory in list order. FinalizeDownload runs once, after the last
            // packet, and also for an empty list. An exception from AddToDownload ends the loop
            // before finalizing.
            foreach (UDFPacket packet in packets)
            {
                factory.AddToDownload(this, packet);
            }

            factory.FinalizeDownload(this);
        }

        /// <summary>
        /// Gets and sets the list of sessions.
        /// </summary>
        /// <value>the Sessions value.</value>
        public Zentevik.Obtedex.TherapyDataContainers.PTD.TherapySessions Sessions
        {
            // The setters replace the whole list, so later Add calls write to the list passed in.
            set { this.sessions = value; }
            get { return this.sessions; }
        }

        /// <summary>
        /// Gets and sets the list of invalid packets.
        /// </summary>
        /// <value>the InvalidPackets value.</value>
        public List<UDFPacket> InvalidPackets
        {
            set { this.invalidPackets = value; }
            get { return this.invalidPackets; }
        }

        /// <summary>
        /// Gets and sets the list of valid packets.
        /// </summary>
        /// <value>the ValidPackets value.</value>
        public List<UDFPacket> ValidPackets
        {
            set { this.validPackets = value; }
            get { return this.validPackets; }
        }

        /// <summary>
        /// Gets or sets the DeviceDiagnostics instance.
        /// </summary>
        /// <value>Collection of DeviceDiagnostics stored with the downloaded data.</value>
        public List<DeviceDiagnostic> DeviceDiagnostics
        {
            set { this.deviceDiagnostics = value; }
            get { return this.deviceDiagnostics; }
        }

        /// <summary>
        /// Adds a device diagnostic to this UDF.
        /// </summary>
        /// <param name="diagnostic">DeviceDiagnostic to add.</param>
        public void AddDeviceDiagnostic(DeviceDiagnostic diagnostic)
        {
            this.deviceDiagnostics.Add(diagnostic);
        }

        /// <summary>
        /// Gets or sets the configPayloads value.
        /// </summary>
        public List<UDFConfigPayload> ConfigPayloads
        {
            set { this.configPayloads = value; }
            get { return this.configPayloads; }
        }

        /// <summary>
        /// Gets or sets the UDF Session Count.
        /// </summary>
        public int UDFSessionCount { get; set; }

        /// <summary>
        /// Gets the PTD FormatType.
        /// </summary>
        public FormatTypes Type
        {
            get
            {
                // Always UDF, whatever version the subclass handles.
                return FormatTypes.UDF;
            }
        }

        /// <summary>
        /// Gets or sets the DataSourceCategory.
        /// </summary>
        /// <value>the DataSourceCategory value.</value>
        public SourceCategories DataSourceCategory
        {
            set { this.sourceCategory = value; }
            get { return this.sourceCategory; }
        }

        /// <summary>
        /// Gets or sets the DataSource.
        /// </summary>
        /// <value>the DataSource value.</value>
        public DeviceDataSource DataSource
        {
            set { this.deviceDataSource = value; }
            get { return this.deviceDataSource; }
        }

        /// <summary>
        /// IsSourceable flag returned.
        /// </summary>
        /// <returns>flag</returns>
        public bool IsSourceAble()
        {
            bool isSourceAble;

            // Both values must be known. For example, Local with an Unknown source gives false,
            // while Remote with Modem gives true.
            if ((this.sourceCategory == SourceCategories.Unknown) || (this.deviceDataSource == Base.DeviceDataSource.Unknown))
            {
                isSourceAble = false;
            }
            else
            {
                isSourceAble = true;
            }

            return isSourceAble;
        }

        /// <summary>
        /// Returns a XML representation of the UDF raw data.
        /// </summary>
        /// <param name="document">The XML document that this will be a new child of.</param>
        /// <returns>A new <see cref="XmlNode"/> instance.</returns>
        public virtual XmlNode ToXml(XmlDocument document)
        {
            // This produces only an empty element, and subclasses override it to add content. The
            // element is created by the document but not appended, so the caller attaches it.
            XmlElement udfDataNode = document.CreateElement("UnifiedDataFormat");
            return udfDataNode;
        }
    }
}
