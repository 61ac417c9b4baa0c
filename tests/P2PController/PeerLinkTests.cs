/*
 * Runs a controller and a remote peer against each other over loopback UDP and checks what each
 * side reports. Each test opens both sides on ports chosen at construction. It then waits for
 * event text that the constructor's handlers push into two blocking queues. Expect consumes a
 * queue until the wanted line appears, so earlier unrelated events are skipped and lost. The OSAL
 * main thread is started before either side is opened and is stopped in Dispose only after both
 * sides are shut.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using custom_exception;
using LEAdaptor;
using P2PController;
using Xunit;

namespace Tests.PeerLinks
{
    // 027's CP2PController and 023's MRemoteSystem linked to each other over loopback UDP, each on its native stand-in.
    public class PeerLinkTests : IDisposable
    {
        /// <summary>
        /// The remote's id of 20 is what the peer map later holds as the big-endian bytes 0,0,0,20.
        /// </summary>
        private const uint ControllerPeerId = 10, RemotePeerId = 20;
        private const uint Loopback = 0x7F000001;
        private readonly CP2PController m_controller = new CP2PController();
        private readonly MRemoteSystem m_remote = new MRemoteSystem();
        /// <summary>
        /// Each handler flattens its event into one line of text, so a test can compare a whole
        /// event with a single string.
        /// </summary>
        private readonly BlockingCollection<string> m_controllerEvents = new BlockingCollection<string>();
        private readonly BlockingCollection<string> m_remoteEvents = new BlockingCollection<string>();
        /// <summary>
        /// Chosen once per test instance, and xUnit makes a new instance for each test, so every
        /// test gets its own pair of ports.
        /// </summary>
        private readonly ushort m_controllerPort = FreePort(), m_remotePort = FreePort();

        public PeerLinkTests()
        {
            CP2PController.StartOSALMainThread();
            m_controller.OnPeerConnected += (s, e) => m_controllerEvents.Add("connected " + e.peerID + " " + e.peerIPAddress + ":" + e.peerPort);
            m_controller.OnPeerMode += (s, e) => m_controllerEvents.Add("mode " + e.peerID + " slot1=" + e.slot1Config + " slotChange=" + e.slotChange);
            m_controller.OnPeerIPPortChanged += (s, e) => m_controllerEvents.Add("ipport " + e.peerID + " " + e.peerIPAddress + ":" + e.peerPort);
            m_controller.OnPeerLost += (s, e) => m_controllerEvents.Add("lost " + e.peerID);
            // The status type is written in hex with no prefix, then the status id and the peer
            // id, as in "1021 0 10".
            m_remote.OnStatusChange += (type, id, peer) => m_remoteEvents.Add(type.ToString("X") + " " + id + " " + peer);
        }

        public void Dispose()
        {
            m_controller.Close();
            m_remote.Dispose();
            CP2PController.StopOSALMainThread();
        }

        private static ushort FreePort()
        {
            // Binding to port 0 lets the OS pick a free port; the probe socket closes when the
            // using block ends, and only the number is kept.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return (ushort)((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        private static void Expect(BlockingCollection<string> events, string expected)
        {
            string seen;
            // The 15-second limit applies to each single take and restarts after every event that
            // does not match.
            while (events.TryTake(out seen, 15000))
                if (seen == expected)
                    return;
            // Reached only when 15 seconds pass with no event at all.
            Assert.Fail("no event \"" + expected + "\"");
        }

        private int OpenRemote(ushort port, byte slot1Config, byte[] authKey = null)
        {
            // Only the authentication flag is derived from authKey; slot1Config is passed through
            // as the slot 1 value that the controller's mode event echoes.
            int result = m_remote.InitPeer(0, RemotePeerId, port, Loopback, m_controllerPort, 0, authKey != null, authKey,
                false, true, true, false, false, false, false, false, false, 1, 0, slot1Config, 0);
            // A nonzero InitPeer result is returned as it is, so StartLinkEstablishment runs only
            // after InitPeer returns 0.
            return result != 0 ? result : m_remote.StartLinkEstablishment();
        }

        [Fact]
        public void PeersLinkAndReportTheirInformation()
        {
            // The controller is pointed at the remote's port and the remote at the controller's
            // port, so each side addresses the other.
            m_controller.Open(ControllerPeerId, m_controllerPort, "127.0.0.1", m_remotePort, null, 3, 0);
            Assert.Equal(0, m_remote.Open(0, RemotePeerId, m_remotePort, Loopback, m_controllerPort, 0, null));

            Expect(m_controllerEvents, "connected " + RemotePeerId + " 127.0.0.1:" + m_remotePort);
            Expect(m_remoteEvents, "1021 0 " + ControllerPeerId);

            m_controller.GetPeerInformation(RemotePeerId, out string ip, out ushort port, out byte slot1, out byte slot2, out byte signaling,
                out byte state, out bool interm, out bool voice, out bool data, out bool auth, out bool slave, out bool master, out bool xnl);
            // Address, port and state are compared as one tuple, so a failure shows all three
            // values together.
            Assert.Equal(("127.0.0.1", m_remotePort, (byte)1), (ip, port, state));
            Assert.False(interm || voice || data || auth || xnl);

            m_controller.UpdateXNLConnectionStatus(RemotePeerId, true);
            m_controller.GetPeerInformation(RemotePeerId, out ip, out port, out slot1, out slot2, out signaling,
                out state, out interm, out voice, out data, out auth, out slave, out master, out xnl);
            Assert.True(xnl);
            // A peer id that was never linked makes the call throw instead of being ignored.
            Assert.Throws<CCustomException>(() => m_controller.UpdateXNLConnectionStatus(99, true));

            byte[] map = null;
            m_controller.GetPeerMapData(ref map);
            // The layout is the peer id as four big-endian bytes, then the four IPv4 bytes, then
            // the port high byte first. For example, port 50000 (0xC350) ends the map with 195,
            // 80.
            Assert.Equal(new byte[] { 0, 0, 0, 20, 127, 0, 0, 1, (byte)(m_remotePort >> 8), (byte)m_remotePort }, map);
        }

        [Fact]
        public void ModePortChangesAndDeregistrationsAreDecoded()
        {
            m_controller.Open(ControllerPeerId, m_controllerPort, "127.0.0.1", m_remotePort, null, 3, 0);
            Assert.Equal(0, OpenRemote(m_remotePort, 0));
            Expect(m_controllerEvents, "connected " + RemotePeerId + " 127.0.0.1:" + m_remotePort);

            m_remote.StopLinkEstablishment();
            // Relinking on the same port with a new slot 1 value gives a mode event with
            // slotChange=True and no new connected event.
            Assert.Equal(0, OpenRemote(m_remotePort, 2));
            Expect(m_controllerEvents, "mode " + RemotePeerId + " slot1=2 slotChange=True");

            m_remote.StopLinkEstablishment();
            // The remote queue is emptied so that the next "1021" Expect can only match an event
            // from the relink on the new port.
            while (m_remoteEvents.TryTake(out string _)) { }
            ushort newPort = FreePort();
            Assert.Equal(0, OpenRemote(newPort, 2));
            // Relinking from another port gives an ipport event that carries the new port.
            Expect(m_controllerEvents, "ipport " + RemotePeerId + " 127.0.0.1:" + newPort);

            Expect(m_remoteEvents, "1021 0 " + ControllerPeerId);
            m_controller.SendDeregistration(RemotePeerId);
            Expect(m_remoteEvents, "1017 4 " + ControllerPeerId);
            // A second deregistration straight after the first throws.
            Assert.Throws<CCustomException>(() => m_controller.SendDeregistration(RemotePeerId));

            // After deregistration the remote links again by itself, and the controller reports it
            // as connected on the new port.
            Expect(m_controllerEvents, "connected " + RemotePeerId + " 127.0.0.1:" + newPort);
            Expect(m_remoteEvents, "1021 0 " + ControllerPeerId);
            Assert.Equal(0, m_remote.Close());
            // Closing the remote returns 0, and the controller then reports the peer as lost.
            Expect(m_controllerEvents, "lost " + RemotePeerId);
        }

        [Fact]
        public void AuthenticationKeysMustMatchAndBeHex()
        {
            // "12XY" is not valid hex, so the controller's Open throws a FormatException.
            Assert.Throws<FormatException>(() => m_controller.Open(ControllerPeerId, m_controllerPort, "127.0.0.1", m_remotePort,
                Encoding.ASCII.GetBytes("12XY"), 3, 0));

            // The controller takes its key as ASCII hex text, while the remote takes 20 raw bytes.
            m_controller.Open(ControllerPeerId, m_controllerPort, "127.0.0.1", m_remotePort, Encoding.ASCII.GetBytes("1234ABCD"), 3, 0);
            byte[] otherKey = new byte[20];
            otherKey[19] = 0x55;
            Assert.Equal(0, OpenRemote(m_remotePort, 0, otherKey));
            // Nothing at all may reach the controller within 1.5 seconds; seen is passed as the
            // failure message so that any event that did arrive is shown.
            Assert.False(m_controllerEvents.TryTake(out string seen, 1500), seen);

            byte[] sameKey = new byte[20];
            // 12 34 AB CD in the last four of 20 bytes, with zeros before them, matches the
            // controller's "1234ABCD". The hex text therefore lines up with the end of the 20-byte
            // key.
            sameKey[16] = 0x12; sameKey[17] = 0x34; sameKey[18] = 0xAB; sameKey[19] = 0xCD;
            m_remote.StopLinkEstablishment();
            Assert.Equal(0, OpenRemote(m_remotePort, 0, sameKey));
            Expect(m_controllerEvents, "connected " + RemotePeerId + " 127.0.0.1:" + m_remotePort);
        }

        [Fact]
        public void AnAddressOffThisMachineIsRefused()
        {
            var error = Assert.Throws<CCustomException>(() => m_controller.Open(ControllerPeerId, m_controllerPort, "192.0.2.1", m_remotePort, null, 3, 0));
            Assert.Equal(0x0102u, error.ErrorID);
            Assert.Equal(0x0102, m_remote.Open(0, RemotePeerId, m_remotePort, 0xC0000201, m_controllerPort, 0, null));
        }
    }
}
