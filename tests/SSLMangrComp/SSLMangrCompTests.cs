/*
 * Drives the SSL manager components end to end against an in-process presence notifier server on
 * loopback. The helpers build the server from a presence table, build a connection configuration
 * from the shared test certificates, and poll for notifications that arrive on listener threads.
 * The tests cover packet parsing, one-shot connections over UDP and TLS, subscriptions and their
 * cancellation through LinkManager and LinkManagerWatcher, and TLS refusals mapped to
 * CommonException codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PresenceNotifier;
using Pritatro.Common.CustomException;
using SSLMangrComp;
using SSLMangrComp.Packets;
using Xunit;

namespace Tests.SSLMangr
{
    /// <summary>
    /// Classes in this collection run with parallelization disabled, so they do not overlap tests
    /// in other collections.
    /// </summary>
    [CollectionDefinition("PresenceNotifier", DisableParallelization = true)]
    public class PresenceNotifierCollection
    {
    }

    /// <summary>
    /// The certificate fixture is created once for the class and passed to each test's constructor,
    /// so the RSA keys are generated only once.
    /// </summary>
    [Collection("PresenceNotifier")]
    public class SSLMangrCompTests : IClassFixture<TestCertificates>
    {
        private readonly TestCertificates m_certs;

        public SSLMangrCompTests(TestCertificates certs)
        {
            m_certs = certs;
        }

        /// <summary>
        /// Each table entry maps an entity value to the presence the server answers with, for
        /// example "5678=absent", or present followed by an address after a colon.
        /// </summary>
        private static PresenceNotifierServer Pn(params string[] table)
        {
            return new PresenceNotifierServer(PresenceNotifierServer.ParseTable(table));
        }

        /// <summary>
        /// Client and server TLS settings both use the client PKCS#12 and the test CA, and
        /// clientCiphers lets a test offer more suites than the server's AES256-SHA.
        /// </summary>
        private PNConnectionInfo Info(int port, SubscriptionType mode, string entity, string clientCiphers = "AES256-SHA")
        {
            string ca = Convert.ToBase64String(m_certs.CaDer);
            return new PNConnectionInfo
            {
                PNConnectionConfig = new ConnectionConfig
                {
                    PnIp = IPAddress.Loopback, PnPort = port, SubscriptionMode = mode, ConnectionAttemptTimeout = 20,
                    Expiration = -1, EntityType = EntitiesTypes.DeviceID, EntityValue = entity
                },
                TLSClientConfig = new SecureClientConfiguration
                {
                    CACertificate = ca, ClientCertificate = Convert.ToBase64String(m_certs.Client),
                    ClientKeyPassphrase = TestCertificates.Password, CipherSuites = clientCiphers
                },
                TLSServerConfig = new SecureServerConfiguration
                {
                    CACertificate = ca, ServerCertificate = Convert.ToBase64String(m_certs.Client),
                    ServerKeyPassphrase = TestCertificates.Password, CipherSuites = "AES256-SHA"
                }
            };
        }

        /// <summary>
        /// Polls every 100 ms for up to 300 tries, about 30 seconds, then asserts once more so that
        /// a timeout fails the test.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Takes the lock the event handlers use, because packets arrive on other threads, and
        /// turns each received packet into a PresenceNotification.
        /// </summary>
        private static List<PresenceNotification> Received(List<PacketBase> packets)
        {
            lock (packets)
            {
                return packets.Where(p => p.IsPacketRecived).Select(p => PresenceInfo.Instance.SendPresenceNotification(p)).ToList();
            }
        }

        [Fact]
        public void PacketFactoryReadsStreamNotifiesAndKeepAlives()
        {
            byte[] notify = { 0, 0, 4, 7, 0, 0x20, 6, (byte)'a', (byte)'c', (byte)'t', (byte)'i', (byte)'v', (byte)'e',
                1, 4, (byte)'1', (byte)'2', (byte)'3', (byte)'4', 0x21, 4, 127, 0, 0, 20, 0x22, 1, 2, 0x23, 1, 1 };
            // The packet is parsed as received by a server-role endpoint, and the assertions give
            // the fields the bytes must yield.
            PacketBase packet = PacketFactory.GetPacket(notify, (ushort)EndPointRoles.Server);
            Assert.Equal("Reliable Notify Message", packet.getPacketDescription());
            Assert.Equal(7, packet.DialogID);
            PresenceNotification pn = PresenceInfo.Instance.SendPresenceNotification(packet);
            Assert.Equal("1234", pn.DeviceId);
            Assert.Equal("127.0.0.20", pn.IPAddr);
            Assert.Equal("active", pn.SubscriptionState);
            Assert.Equal(RequestEvent.Presence, pn.EventValue);
            Assert.Equal(PresenceState.Present, pn.PresenceState);

            // A short keep-alive parses to KeepAlive with dialog id 5, while an unrecognised type
            // gives null instead of an exception.
            Assert.Equal(5, Assert.IsType<KeepAlive>(PacketFactory.GetPacket(new byte[] { 11, 5, 0 }, 0)).DialogID);
            Assert.Null(PacketFactory.GetPacket(new byte[] { 9, 1, 0 }, 0));
            Assert.Null(PacketFactory.GetPacket(new byte[] { 2, 1, 0, 0x20, 9, 1 }, 0)); // a TLV running past the end
        }

        [Fact]
        public void InitiateConnectionOverUdpGivesThePresence()
        {
            using (var pn = Pn("1234=present:127.0.0.20"))
            {
                // StartUdp(0) lets the system pick a free port and returns it; InitiateConnection
                // returns 1 for a present entity, and the absent case below returns 2.
                var manager = new ConnectionManager(Info(pn.StartUdp(0), SubscriptionType.Unreliable, "1234"), true);
                var notification = new PresenceNotification();
                var error = new ErrorReport();
                Assert.Equal(1, manager.InitiateConnection(ref notification, ref error));
                Assert.Equal("127.0.0.20", notification.IPAddr);
                Assert.Equal(RequestEvent.Presence, notification.EventValue);
                manager.StopListener();
            }
        }

        [Fact]
        public void TwoManagersEachWakeOnTheirOwnNotify()
        {
            // This socket never replies, so the first manager keeps waiting until its attempt
            // timeout of 8 runs out.
            using (var silentPn = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var pn = Pn("1234=present:127.0.0.20"))
            {
                PNConnectionInfo silent = Info(((IPEndPoint)silentPn.Client.LocalEndPoint).Port, SubscriptionType.Unreliable, "1234");
                silent.PNConnectionConfig.ConnectionAttemptTimeout = 8;
                var other = new ConnectionManager(silent, true);
                var waiting = new Thread(() =>
                {
                    var n = new PresenceNotification();
                    var e = new ErrorReport();
                    other.InitiateConnection(ref n, ref e);
                });
                waiting.Start();
                Thread.Sleep(2500); // the other manager is waiting for its PN, which never answers

                var manager = new ConnectionManager(Info(pn.StartUdp(0), SubscriptionType.Unreliable, "1234"), true);
                var notification = new PresenceNotification();
                var error = new ErrorReport();
                Assert.Equal(1, manager.InitiateConnection(ref notification, ref error));
                // The first manager is still waiting, so the notify that answered this manager did
                // not wake it.
                Assert.True(waiting.IsAlive);
                manager.StopListener();
                // Join lets the waiting manager finish its timeout before the sockets are
                // disposed.
                waiting.Join();
            }
        }

        [Fact]
        public void InitiateConnectionOverTlsGivesTheAbsence()
        {
            using (var pn = Pn("5678=absent"))
            {
                // The server uses the pn certificate with the same CA and cipher as the client.
                var manager = new ConnectionManager(Info(pn.StartTls(0, m_certs.Pn, TestCertificates.Password, m_certs.CaDer, "AES256-SHA"),
                    SubscriptionType.Reliable, "5678"), true);
                var notification = new PresenceNotification();
                var error = new ErrorReport();
                Assert.Equal(2, manager.InitiateConnection(ref notification, ref error));
                Assert.Equal("5678", notification.DeviceId);
                Assert.Equal(RequestEvent.Absence, notification.EventValue);
                manager.StopListener();
            }
        }

        [Fact]
        public void LinkManagerReportsTheSubscriptionSentAndTheNotifyReceived()
        {
            using (var pn = Pn("1234=present:127.0.0.20"))
            {
                var packets = new List<PacketBase>();
                var link = new LinkManager();
                // The handler may run on a listener thread, so it adds under the same lock that
                // Received uses.
                link.PacketSentOrRecived += p => { lock (packets) packets.Add(p); };
                link.SetTimeOut(5, null);
                link.Subscribe(-1, EntitiesTypes.DeviceID, "1234", "12", SubscriptionType.Unreliable, IPAddress.Loopback, pn.StartUdp(0));
                WaitFor(() => Received(packets).Count == 1);
                // Exactly one sent packet is expected, the subscription itself.
                Assert.Equal("Unreliable Subscription Message", packets.Single(p => !p.IsPacketRecived).getPacketDescription());
                Assert.Equal(PresenceState.Present, Received(packets)[0].PresenceState);
                // The unreliable subscription stays listed as active after its notify.
                Assert.Single(link.ActiveSubscriptionList);
            }
        }

        [Fact]
        public void LinkManagerSendsAReliableSubscriptionWithoutClientTlsConfigurationOverUdp()
        {
            using (var pn = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Receive throws after 5000 ms instead of blocking the test when nothing arrives.
                pn.Client.ReceiveTimeout = 5000;
                var link = new LinkManager();
                link.Subscribe(-1, EntitiesTypes.DeviceID, "1234", "12", SubscriptionType.Reliable, IPAddress.Loopback,
                    ((IPEndPoint)pn.Client.LocalEndPoint).Port, true, null, null);
                IPEndPoint from = null;
                // The first byte of the datagram is the subscribe request code, so a reliable
                // subscription with null TLS settings still goes out over UDP.
                Assert.Equal((byte)MessageCode.SSL_SUBSCRIBE_REQUEST, pn.Receive(ref from)[0]);
                link.shutDownListen(SubscriptionType.Unreliable);
            }
        }

        /// <summary>
        /// Shared flow for the watcher tests: connect, subscribe, expect one active and present
        /// notify, cancel through the given action, then expect a terminated Ack notify and no
        /// active subscription left.
        /// </summary>
        private void WatchSubscribeAndCancel(SubscriptionType mode, Func<PresenceNotifierServer, int> start, Action<LinkManagerWatcher> cancel)
        {
            using (var pn = Pn("1234=present:127.0.0.20"))
            {
                var packets = new List<PacketBase>();
                var watcher = new LinkManagerWatcher();
                // The second callback receives errors, which these tests ignore.
                watcher.AddSubscriber(p => { lock (packets) packets.Add(p); }, e => { });
                watcher.serverInfo = Info(start(pn), mode, "1234");
                // A positive expiration replaces the -1 that Info sets.
                watcher.serverInfo.PNConnectionConfig.Expiration = 60;
                try
                {
                    // StartListener, ClientConnect and Subscribe run in this order, and the
                    // finally block closes the client and the listener even when an assertion
                    // fails, which frees the ports for the next test.
                    watcher.StartListener();
                    watcher.ClientConnect();
                    watcher.Subscribe("12");
                    WaitFor(() => Received(packets).Count == 1);
                    Assert.Equal("active", Received(packets)[0].SubscriptionState);
                    Assert.Equal(PresenceState.Present, Received(packets)[0].PresenceState);

                    cancel(watcher);
                    WaitFor(() => Received(packets).Count == 2);
                    Assert.Equal("terminated", Received(packets)[1].SubscriptionState);
                    Assert.Equal(RequestEvent.Ack, Received(packets)[1].EventValue);
                    Assert.Empty(watcher.ActiveSubscriptionList);
                }
                finally
                {
                    watcher.ClientClose();
                    watcher.shutDownListen();
                }
            }
        }

        [Fact]
        public void WatcherOverTlsDeliversNotifiesAndCancelsOneSubscription()
        {
            WatchSubscribeAndCancel(SubscriptionType.Secure,
                pn => pn.StartTls(0, m_certs.Pn, TestCertificates.Password, m_certs.CaDer, "AES256-SHA"),
                w => w.CancelExistingSubscription(new List<string> { "1234" }));
        }

        [Fact]
        public void WatcherOverUdpAndTcpDeliversNotifiesAndCancelsAll()
        {
            WatchSubscribeAndCancel(SubscriptionType.Reliable, pn => pn.StartUdp(0), w => w.CancelAllSubscriptions());
        }

        /// <summary>
        /// Starts a TLS server with the given certificate and cipher list, then returns the error
        /// code of the CommonException that ClientConnect must throw.
        /// </summary>
        private CommonErrorCode ConnectError(byte[] pnCertificate, string pnCiphers, string clientCiphers)
        {
            using (var pn = Pn("1234=present"))
            {
                var watcher = new LinkManagerWatcher();
                watcher.serverInfo = Info(pn.StartTls(0, pnCertificate, TestCertificates.Password, m_certs.CaDer, pnCiphers),
                    SubscriptionType.Secure, "1234", clientCiphers);
                try
                {
                    watcher.StartListener();
                    return Assert.Throws<CommonException>(() => watcher.ClientConnect()).ErrorCode;
                }
                finally
                {
                    watcher.ClientClose();
                    watcher.shutDownListen();
                }
            }
        }

        [Fact]
        public void AnExpiredCertificateAndAWeakerCipherAreRefused()
        {
            Assert.Equal(CommonErrorCode.SSL_CE_CertificateExpired, ConnectError(m_certs.ExpiredPn, "AES256-SHA", "AES256-SHA"));
            // The server offers only AES128-SHA while the client accepts both, and the connection
            // is still refused as a cipher strength failure.
            Assert.Equal(CommonErrorCode.SSL_PE_CipherStrengthFail, ConnectError(m_certs.Pn, "AES128-SHA", "AES256-SHA:AES128-SHA"));
        }
    }
}
