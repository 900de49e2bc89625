/*
 * Tests that drive a UDFvNDownload only through its public members and check what comes back: its
 * XML rendering, its lookups of sessions and periodic channels, its lists of valid and invalid
 * packets, the recording of the data source, and the handing of packets to a caller's finishing
 * factory. Each test builds its own download, so no state passes between tests. RecordingFactory
 * logs every call it gets in arrival order, so the sequence from ProcessPackets can be compared as
 * one list.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Tests
{
    using System.Collections.Generic;
    using System.Xml;
    using Xunit;
    using Zentevik.Obtedex.TherapyDataContainers.Base;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.Interfaces;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2;
    using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;
    using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;

    /// <summary>
    /// Tests of the downloads that gather packets.
    /// </summary>
    public class DownloadTests
    {
        [Fact]
        public void UDFvNDownloadXml()
        {
            UDFvNDownload download = new UDFvNDownload();
            download.AddValidPacket(new UDFv2EventPacket { SessionID = 7 });
            download.AddInvalidPacket(new UDFInvalidTypePacket());
            download.AddQuestionnaire(new QuestionnaireData());
            // The channel set is keyed by session ID 7, the same ID as the event packet and the
            // session, which is the key the XPath predicate below selects on.
            download.ChannelSets[7] = new List<Channel> { new PeriodicChannel(PeriodicChannelTypes.Flow) };
            download.AddDeviceDiagnostic(new DeviceDiagnostic());
            download.AddSession(new TherapySession { SessionID = 7 });
            download.ConfigPayloads.Add(new UDFGetConfigResponseNAK { ConfigStatus = ConfigStatusType.RejectedConfigIDBad });

            XmlElement root = XmlTestHelper.ToXml(download);
            Assert.Equal("UnifiedDataFormat", root.Name);
            // The expected paths show that each part of the download is written under its own
            // named child of the UnifiedDataFormat root.
            Assert.Equal("7", XmlTestHelper.Attribute(root, "ValidPackets/UDFPacket/EventPacket", "SessionID"));
            Assert.Equal("Invalid", XmlTestHelper.Attribute(root, "InvalidPackets/UDFPacket", "Type"));
            Assert.Equal("1", XmlTestHelper.Attribute(root, "QuestionnairesData", "Count"));
            Assert.Equal("1", XmlTestHelper.Attribute(root, "PeriodicData", "Count"));
            // The predicate picks the SessionID element whose Value is 7, so channels are grouped
            // under the key of their session.
            Assert.Equal("Flow", XmlTestHelper.Attribute(root, "PeriodicData/SessionID[@Value='7']/PeriodicChannel", "ChannelType"));
            Assert.Equal("1", XmlTestHelper.Attribute(root, "DeviceDiagnostics", "Count"));
            Assert.NotNull(root.SelectSingleNode("DeviceDiagnostics/DeviceDiagnostic"));
            Assert.Equal("7", XmlTestHelper.Attribute(root, "TherapySessions/TherapySession", "SessionID"));
            Assert.Equal("RejectedConfigIDBad", XmlTestHelper.Attribute(root, "ConfigPayloads/UDFGetConfigResponseNAK", "ConfigStatus"));
        }

        [Fact]
        public void DownloadBookkeeping()
        {
            UDFvNDownload download = new UDFvNDownload();
            TherapySession session = new TherapySession { SessionID = 4 };
            download.AddSession(new TherapySession { SessionID = 3 });
            download.AddSession(session);
            // Assert.Same checks reference identity, so the lookup must return the stored
            // instance; two sessions are added so that returning the first one would fail.
            Assert.Same(session, download.FindSession(4));
            // An ID with no session gives null rather than an exception.
            Assert.Null(download.FindSession(5));

            PeriodicChannel pressure = new PeriodicChannel(PeriodicChannelTypes.Pressure);
            download.ChannelSets[4] = new List<Channel> { new PeriodicChannel(PeriodicChannelTypes.Flow), pressure };
            // Flow is listed first, so passing proves the lookup filters by channel type and not
            // by position in the list.
            Assert.Same(pressure, download.FindPeriodicChannel(4, PeriodicChannelTypes.Pressure));

            UDFPacket valid = new UDFv2EventPacket();
            UDFPacket invalid = new UDFInvalidTypePacket();
            download.AddValidPacket(valid);
            download.AddInvalidPacket(invalid);
            // Each list holds only its own packet, so valid and invalid packets are kept apart.
            Assert.Equal(new[] { valid }, download.ValidPackets);
            Assert.Equal(new[] { invalid }, download.InvalidPackets);

            download.AddQuestionnaire(new QuestionnaireData());
            download.AddDeviceDiagnostic(new DeviceDiagnostic());
            Assert.Single(download.Questionnaires.Questionnaires);
            Assert.Single(download.DeviceDiagnostics);

            // A new download has both values Unknown; only after both are set does the check pass.
            Assert.False(download.IsSourceAble());
            download.DataSourceCategory = SourceCategories.Remote;
            download.DataSource = DeviceDataSource.Modem;
            Assert.True(download.IsSourceAble());
        }

        [Fact]
        public void ProcessPacketsThroughCallersFactory()
        {
            UDFvNDownload download = new UDFvNDownload();
            List<UDFPacket> packets = new List<UDFPacket> { new UDFv2EventPacket(), new UDFv2PeriodicPacket(), new UDFInvalidTypePacket() };
            RecordingFactory factory = new RecordingFactory();

            download.ProcessPackets(packets, factory);

            // Every packet, the invalid one included, reaches the factory in list order, followed
            // by exactly one finalize call.
            Assert.Equal(new List<object> { packets[0], packets[1], packets[2], "Finalize" }, factory.Calls);
            // Each call must receive the download that ProcessPackets was called on.
            Assert.All(factory.Downloads, d => Assert.Same(download, d));
        }

        [Fact]
        public void LookupsAndSourceFindNothingWhenIncomplete()
        {
            UDFvNDownload download = new UDFvNDownload();
            Assert.Null(download.FindSession(1));
            // A session with no channel set gives null rather than a missing-key exception.
            Assert.Null(download.FindPeriodicChannel(1, PeriodicChannelTypes.Flow));
            download.ChannelSets[1] = new List<Channel> { new PeriodicChannel(PeriodicChannelTypes.Pressure) };
            // A channel set without a channel of the requested type also gives null.
            Assert.Null(download.FindPeriodicChannel(1, PeriodicChannelTypes.Flow));

            download.DataSourceCategory = SourceCategories.Local;
            // A known category with an Unknown source is not enough.
            Assert.False(download.IsSourceAble());
            download.DataSourceCategory = SourceCategories.Unknown;
            download.DataSource = DeviceDataSource.Card;
            Assert.False(download.IsSourceAble());
        }

        /// <summary>
        /// A caller's factory that records what it is handed.
        /// </summary>
        private class RecordingFactory : IUDFDownloadFinishingFactory
        {
            /// <summary>
            /// Packets and the "Finalize" marker share one list, so their order relative to each
            /// other is kept.
            /// </summary>
            public List<object> Calls { get; } = new List<object>();

            /// <summary>
            /// Holds the download passed to each call, in the same order as Calls.
            /// </summary>
            public List<UDFDownload> Downloads { get; } = new List<UDFDownload>();

            public void AddToDownload(UDFDownload udfDownload, UDFPacket udfPacket)
            {
                this.Downloads.Add(udfDownload);
                this.Calls.Add(udfPacket);
            }

            public void FinalizeDownload(UDFDownload udfDownload)
            {
                this.Downloads.Add(udfDownload);
                this.Calls.Add("Finalize");
            }
        }
    }
}
