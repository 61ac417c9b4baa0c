// Stand-in for the Presence Notifier (PN) server that SSLMangrComp subscribes to: a small loopback server holding the
// presence of the entities it is started with. It answers each subscription (UDP or TLS) with a Notify computed
// from that table, in the wire format written down in SSLMangrComp/src/Packets/PacketBase.cs:
// a UDP subscription (message 1) is answered by a UDP Notify (2) to its sender; a reliable one (3) by a length-prefixed
// Notify (4) on a new TCP connection (subscription over UDP) or TLS connection (subscription over TLS) to the
// sender's address and the port in its SUBSCRIBE_TCP_PORT TLV.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PresenceNotifier
{
    public class PresenceNotifierServer : IDisposable
    {
        private const byte ExpiryTag = 0x10, TcpPortTag = 0x11, EventsTag = 0x12;
        private const byte StateTag = 0x20, IPv4Tag = 0x21, EventTag = 0x22, PresenceTag = 0x23;
        private const byte EventAck = 1, EventPresence = 2, EventAbsence = 3;

        private readonly Dictionary<string, Entry> m_table;
        private readonly List<IDisposable> m_sockets = new List<IDisposable>();
        private TlsIdentity m_tls;
        private volatile bool m_stop;

        public class Entry
        {
            public bool Present;
            public IPAddress Address;
        }

        /// <summary>Entries "entity=present[:IPv4]" or "entity=absent".</summary>
        public static Dictionary<string, Entry> ParseTable(IEnumerable<string> lines)
        {
            var table = new Dictionary<string, Entry>();
            foreach (string line in lines)
            {
                string[] kv = line.Trim().Split('=');
                if (kv.Length != 2)
                {
                    continue;
                }
                string[] state = kv[1].Split(':');
                table[kv[0]] = new Entry
                {
                    Present = state[0].Equals("present", StringComparison.OrdinalIgnoreCase),
                    Address = state.Length > 1 ? IPAddress.Parse(state[1]) : null
                };
            }
            return table;
        }

        public PresenceNotifierServer(Dictionary<string, Entry> table)
        {
            m_table = table;
        }

        /// <summary>Lines written for each subscription answered.</summary>
        public TextWriter Log { get; set; }

        /// <summary>Listens for UDP subscriptions on the loopback address; returns the port.</summary>
        public int StartUdp(int port)
        {
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            m_sockets.Add(udp);
            Run(() =>
            {
                while (!m_stop)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = udp.Receive(ref from);
                    try
                    {
                        byte[] notify = Answer(data, data.Length, from, false);
                        if (notify[0] == 2)
                        {
                            udp.Send(notify, notify.Length, from);
                        }
                    }
                    catch (Exception e)
                    {
                        if (Log != null)
                        {
                            Log.WriteLine("PN: subscription from " + from + " not answered: " + e.Message);
                        }
                    }
                }
            });
            return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
        }

        /// <summary>Listens for TLS subscriptions (client certificate required) with the given identity; returns the port.</summary>
        public int StartTls(int port, byte[] pkcs12, string password, byte[] caDer, string cipherList)
        {
            m_tls = new TlsIdentity(pkcs12, password, caDer, cipherList);
            return Listen(port, client => m_tls.Accept(client.GetStream()), true);
        }

        private int Listen(int port, Func<TcpClient, Stream> open, bool overTls)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            m_sockets.Add(new Stopper(listener.Stop));
            Run(() =>
            {
                while (!m_stop)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Run(() =>
                    {
                        using (client)
                        {
                            Stream stream = open(client);
                            var buffer = new byte[1024];
                            int n;
                            // Each write of the subscriber is one packet.
                            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                Answer(buffer, n, (IPEndPoint)client.Client.RemoteEndPoint, overTls);
                            }
                        }
                    });
                }
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>Reads a subscription and returns its Notify; a reliable one is sent back on a new connection.</summary>
        private byte[] Answer(byte[] data, int length, IPEndPoint from, bool overTls)
        {
            byte messageId = data[0];
            ushort dialogId = BitConverter.ToUInt16(data, 1);
            int expiry = -1, tcpPort = 0;
            byte entityTag = 0;
            string entity = null;
            for (int i = 3; i + 1 < length; i += 2 + data[i + 1])
            {
                byte tag = data[i], len = data[i + 1];
                if (tag == ExpiryTag)
                {
                    expiry = BitConverter.ToInt32(data, i + 2);
                }
                else if (tag == TcpPortTag)
                {
                    tcpPort = BitConverter.ToInt32(data, i + 2);
                }
                else if (tag != EventsTag)
                {
                    entityTag = tag;
                    entity = Encoding.ASCII.GetString(data, i + 2, len);
                }
            }

            string state = expiry > 0 ? "active" : "terminated";

            Entry entry;
            m_table.TryGetValue(entity ?? string.Empty, out entry);
            byte eventValue = expiry == 0 || entry == null ? EventAck : entry.Present ? EventPresence : EventAbsence;
            byte presence = (byte)(entry == null ? 0 : entry.Present ? 1 : 2);

            var notify = new MemoryStream();
            notify.WriteByte((byte)(messageId == 3 ? 4 : 2));
            notify.Write(BitConverter.GetBytes(dialogId), 0, 2);
            WriteTlv(notify, StateTag, Encoding.ASCII.GetBytes(state));
            WriteTlv(notify, entityTag, Encoding.ASCII.GetBytes(entity ?? string.Empty));
            if (entry != null && entry.Address != null)
            {
                WriteTlv(notify, IPv4Tag, entry.Address.GetAddressBytes());
            }
            WriteTlv(notify, EventTag, new[] { eventValue });
            WriteTlv(notify, PresenceTag, new[] { presence });
            byte[] packet = notify.ToArray();
            if (Log != null)
            {
                Log.WriteLine("PN: subscription {0} for {1} (expiry {2}) from {3}: notify {4}, presence {5}", messageId, entity, expiry, from, state, presence);
            }

            if (messageId == 3)
            {
                SendReliable(packet, new IPEndPoint(from.Address, tcpPort), overTls);
            }
            return packet;
        }

        private void SendReliable(byte[] packet, IPEndPoint to, bool overTls)
        {
            using (var client = new TcpClient())
            {
                client.Connect(to);
                Stream stream = overTls ? m_tls.Connect(client.GetStream(), to.Address.ToString()) : client.GetStream();
                var framed = new byte[packet.Length + 2];
                BitConverter.GetBytes((ushort)packet.Length).CopyTo(framed, 0);
                packet.CopyTo(framed, 2);
                stream.Write(framed, 0, framed.Length);
                stream.Flush();
                Thread.Sleep(200);
            }
        }

        private static void WriteTlv(Stream stream, byte tag, byte[] value)
        {
            stream.WriteByte(tag);
            stream.WriteByte((byte)value.Length);
            stream.Write(value, 0, value.Length);
        }

        private void Run(Action body)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    if (!m_stop && Log != null)
                    {
                        Log.WriteLine("PN: " + e.GetType().Name + ": " + e.Message);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            m_stop = true;
            foreach (IDisposable socket in m_sockets)
            {
                socket.Dispose();
            }
        }

        private class Stopper : IDisposable
        {
            private readonly Action m_stop;

            public Stopper(Action stop)
            {
                m_stop = stop;
            }

            public void Dispose()
            {
                m_stop();
            }
        }
    }
}
