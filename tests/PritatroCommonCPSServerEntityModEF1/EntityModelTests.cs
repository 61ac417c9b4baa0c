/*
 * Tests the entity classes: factory methods, change events, required-property checks, keeping both
 * ends of a relation in step, and DataContract round trips that keep references and known types.
 * It also tests reading the server version from versions.xml. RoundTrip writes a graph with a
 * DataContractSerializer for T and reads it back from the same stream, so every round-trip test
 * goes through the same path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;

namespace Tests.EntityModelEf
{
    public class EntityModelTests
    {
        private static T RoundTrip<T>(T graph)
        {
            var ser = new DataContractSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                ser.WriteObject(ms, graph);
                // The stream must be rewound to the start, or ReadObject would begin at its end.
                ms.Position = 0;
                return (T)ser.ReadObject(ms);
            }
        }

        [Fact]
        public void FactoryAndPropertyChangeRaiseEvents()
        {
            Device device = Device.CreateDevice("d-1", "481TGR1234", new byte[] { 1 });
            var seen = new List<string>();
            device.PropertyChanging += (s, e) => seen.Add("-" + e.PropertyName);
            device.PropertyChanged += (s, e) => seen.Add("+" + e.PropertyName);

            device.SerialNumber = "481TGR9999";

            // PropertyChanging is raised before PropertyChanged, and each is raised exactly once.
            Assert.Equal(new[] { "-SerialNumber", "+SerialNumber" }, seen);
            Assert.Equal("d-1", device.DeviceUuid);
        }

        [Fact]
        public void NullOnARequiredPropertyIsRefused()
        {
            JobContainer container = JobContainer.CreateJobContainer("jc-1", new byte[] { 1 }, DateTime.UtcNow);

            // Null on a required property throws a ConstraintException, both through the setter
            // and through a factory method.
            Assert.Throws<ConstraintException>(() => container.JobContainerUuid = null);
            Assert.Throws<ConstraintException>(() => MatrixOTAPKey.CreateMatrixOTAPKey(null, "k-1", 7));
        }

        [Fact]
        public void SettingOneEndOfARelationFixesUpTheOther()
        {
            Device device = Device.CreateDevice("d-1", "481TGR1234", new byte[] { 1 });
            MatrixCodeplug codeplug = MatrixCodeplug.CreateMatrixCodeplug("s-1", new byte[] { 2 });
            Job job = Job.CreateJob("j-1", new byte[] { 3 }, 0, 0, 1);
            JobContainer container = JobContainer.CreateJobContainer("jc-1", new byte[] { 4 }, DateTime.UtcNow);

            codeplug.Device = device;
            job.JobContainer = container;

            // Setting the single-valued end adds the object to the collection on the other end.
            Assert.Same(codeplug, Assert.Single(device.Codeplugs));
            Assert.Same(job, Assert.Single(container.Jobs));
        }

        [Fact]
        public void EntityGraphRoundTripsThroughDataContract()
        {
            Radio radio = Radio.CreateRadio("r-1", "481TGR1234", new byte[] { 1, 2 }, 3);
            MatrixCodeplug codeplug = MatrixCodeplug.CreateMatrixCodeplug("s-1", new byte[] { 2 });
            codeplug.SubscriberIP = "10.0.0.5";
            // The Device property accepts a Radio, so the round trip below passes a Radio through
            // it.
            codeplug.Device = radio;

            Radio back = RoundTrip(radio);

            Assert.Equal("481TGR1234", back.SerialNumber);
            var backCodeplug = Assert.IsType<MatrixCodeplug>(Assert.Single(back.Codeplugs));
            Assert.Equal("10.0.0.5", backCodeplug.SubscriberIP);
            // After the round trip the codeplug's Device points back to the same Radio object, so
            // references are kept, not duplicated.
            Assert.Same(back, backCodeplug.Device);
        }

        [Fact]
        public void CruncherDataArrivesWithItsJobAndFiles()
        {
            // CruncherData uses lower-case fields, which are set directly.
            var data = new CruncherData { job = Job.CreateJob("j-1", new byte[] { 3 }, 0, 0, 1), arvFile = new byte[] { 1, 2 }, ctFile = new byte[] { 9 } };

            CruncherData back = RoundTrip(data);

            Assert.Equal("j-1", back.job.JobUuid);
            Assert.Equal(new byte[] { 1, 2 }, back.arvFile);
            Assert.Equal(new byte[] { 9 }, back.ctFile);
        }

        [Fact]
        public void JobContainerSummaryKeepsTransportSwitchoverSuppressionAndFamily()
        {
            var summary = new JobContainerSummary { JobName = "night", TransportPreference = 1, Matrix2SwitchoverDelayTimer = 30, Matrix2ARSSuppression = true, RadioProductFamily = 4 };

            JobContainerSummary back = RoundTrip(summary);

            Assert.Equal("night", back.JobName);
            Assert.Equal(1, back.TransportPreference);
            Assert.Equal(30, back.Matrix2SwitchoverDelayTimer);
            Assert.Equal(true, back.Matrix2ARSSuppression);
            Assert.Equal(4, back.RadioProductFamily);
        }

        [Fact]
        public void ClientEventInfoCarriesEntitiesAsKnownTypes()
        {
            MatrixOTAPKey key = MatrixOTAPKey.CreateMatrixOTAPKey(new byte[] { 1 }, "k-1", 7);
            key.Alias = "otap";
            // The constructor takes the source and the first entry; further entries are added to
            // EventEntries.
            var info = new ClientEventInfo("server", new ClientEventEntry(ClientEventType.EntityCreated, key));
            info.EventEntries.Add(new ClientEventEntry(ClientEventType.GroupCreated, Group.CreateGroup("g-1", "North", new byte[] { 2 })));

            ClientEventInfo back = RoundTrip(info);

            // EventArgs comes back as the concrete entity types, so MatrixOTAPKey and Group must
            // be known types of this contract.
            var backKey = Assert.IsType<MatrixOTAPKey>(back.EventEntries[0].EventArgs);
            Assert.Equal("otap", backKey.Alias);
            Assert.Equal(7, backKey.Id);
            Assert.Equal("North", Assert.IsType<Group>(back.EventEntries[1].EventArgs).Name);
            Assert.Equal(ClientEventType.GroupCreated, back.EventEntries[1].EventType);
        }

        [Fact]
        public void ServerVersionIsReadFromVersionsXml()
        {
            // The file is written where the helper reads it from. CurrentServerVersion picks the
            // entry with ID 2, so version 7.0 is expected, not 6.0.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "versions.xml"),
                "<Versions><CurrentVersion><CurrentServerVersion ServerVersionID=\"2\"/></CurrentVersion><ServerVersions>"
                + "<ServerVersion ID=\"1\" RMVersion=\"01.01\" ProductVersion=\"6.0\"><CompatibleClientVersions/></ServerVersion>"
                + "<ServerVersion ID=\"2\" RMVersion=\"01.02\" ProductVersion=\"7.0\"><CompatibleClientVersions>"
                + "<ClientVersion ClientType=\"DP\" ClientRMVersion=\"01.02\" PAC=\"ASTRO\"/></CompatibleClientVersions></ServerVersion>"
                + "</ServerVersions></Versions>");

            ServerVersion version = new VersionInfoHelper().GetServerVersion();

            Assert.Equal("7.0", version.ProductVersion);
            CompatibleClientVersion client = Assert.Single(version.CompatibleClientVersions);
            // The ClientType attribute "DP" maps to RMClientType.DeviceProgrammer, and the PAC
            // attribute becomes Pac.
            Assert.Equal(RMClientType.DeviceProgrammer, client.ClientType);
            Assert.Equal("ASTRO", client.Pac);
        }
    }
}
