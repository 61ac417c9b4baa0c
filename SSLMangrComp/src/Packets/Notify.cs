/*
 * Parses a PN notification into its fields and rebuilds a keep-alive's bytes. Notify reads the
 * message id and dialog id, copies the message for getData, then walks tag-length-value triples to
 * the end of the buffer, storing the state, address, event, presence and entity; GetAllParameters
 * turns those fields into name/value rows.
 */
using System;
using System.Net;
using System.Text;

namespace SSLMangrComp.Packets
{
    /// <summary>
    /// A notification from the PN: the presence of one subscribed entity (wire format in PacketBase.cs).
    /// </summary>
    public class Notify : PacketBase
    {
        private readonly byte[] m_data;
        private string m_subscriptionState = String.Empty;
        private EntitiesTypes m_entityType;
        private string m_entity = String.Empty;
        private string m_ipv4 = String.Empty;
        private RequestEvent m_event = RequestEvent.Unknown;
        private PresenceState m_presence = PresenceState.Unknown;

        /// <summary>
        /// Reads a notification that starts at offset (after the length of a stream message) and runs to the end of data.
        /// </summary>
        public Notify(byte[] data, ushort offset)
        {
            // Layout from offset: one byte of message id, then the dialog id read by BitConverter
            // in the machine's byte order, then the TLVs.
            m_messageID = data[offset];
            m_dialogID = BitConverter.ToUInt16(data, offset + 1);
            // Only the SSL_NOTIFY id means Reliable; any other id is taken as Unreliable.
            Type = m_messageID == (byte)MessageCode.SSL_NOTIFY ? SubscriptionType.Reliable : SubscriptionType.Unreliable;
            // Keeps the message without what precedes offset, such as the 2-byte stream length: a
            // 20-byte buffer with offset 2 gives an 18-byte copy.
            m_data = new byte[data.Length - offset];
            Array.Copy(data, offset, m_data, 0, m_data.Length);

            int i = offset + 3;
            while (i < data.Length)
            {
                byte tag = data[i];
                int length = data[i + 1];
                // Each TLV is a tag byte, a one-byte length (0 to 255) and that many bytes; with
                // data.Length 9, a TLV at i = 5 with length 3 needs 5 + 2 + 3 = 10 bytes and is
                // rejected, while length 2 ends exactly at 9.
                if (i + 2 + length > data.Length)
                {
                    throw new ArgumentException("TLV " + tag + " runs past the end of the notification");
                }
                byte[] value = new byte[length];
                Array.Copy(data, i + 2, value, 0, length);
                i += 2 + length;

                switch (tag)
                {
                    case (byte)Tags.NOTIFY_STATE_TAG:
                        m_subscriptionState = Encoding.ASCII.GetString(value);
                        break;
                    case (byte)Tags.NOTIFY_IPV4_TAG:
                        // The value's length picks the address family; a value that is neither 4
                        // nor 16 bytes makes IPAddress throw.
                        m_ipv4 = new IPAddress(value).ToString();
                        break;
                    case (byte)Tags.NOTIFY_EVENT_TAG:
                        // Only the first value byte is used, for event and presence alike; a byte
                        // outside the enum is kept as its number.
                        m_event = (RequestEvent)value[0];
                        break;
                    case (byte)Tags.NOTIFY_PRESENCE_TAG:
                        m_presence = (PresenceState)value[0];
                        break;
                    default:
                        // Any other tag that is an EntitiesTypes value names the entity; a later
                        // such TLV overwrites an earlier one, and unknown tags are skipped.
                        if (Enum.IsDefined(typeof(EntitiesTypes), tag))
                        {
                            m_entityType = (EntitiesTypes)tag;
                            m_entity = Encoding.ASCII.GetString(value);
                        }
                        break;
                }
            }
        }

        public override byte[] getData()
        {
            // Returns the stored array itself, running from the message id to the end.
            return m_data;
        }

        public override string getPacketDescription()
        {
            return Type == SubscriptionType.Reliable ? "Reliable Notify Message" : "Unreliable Notify Message";
        }

        public override string[,] GetAllParameters()
        {
            // Rows follow MasterParametersKey: column 0 holds the name, column 1 the value. Absent
            // TLVs show as empty text or Unknown, the entity type as 0, and presence as its
            // number, e.g. Present as 1.
            return new string[,]
            {
                { "Message ID", m_messageID.ToString() },
                { "Dialog ID", m_dialogID.ToString() },
                { "Subscription State", m_subscriptionState },
                { "Entity Type", m_entityType.ToString() },
                { "Entity", m_entity },
                { "Attribute(IPv4)", m_ipv4 },
                { "Event", m_event.ToString() },
                { "Attribute(Presence)", ((int)m_presence).ToString() }
            };
        }
    }

    /// <summary>
    /// The PN's keep-alive: message id and dialog id only.
    /// </summary>
    public class KeepAlive : PacketBase
    {
        public override byte[] getData()
        {
            // Rebuilds the keep-alive as the message id followed by the dialog id bytes from
            // BitConverter, the order Notify reads them in.
            byte[] data = new byte[3];
            data[0] = m_messageID;
            BitConverter.GetBytes(m_dialogID).CopyTo(data, 1);
            return data;
        }

        public override string getPacketDescription()
        {
            return "Keep Alive Message";
        }

        public override string[,] GetAllParameters()
        {
            return new string[,]
            {
                { "Message ID", m_messageID.ToString() },
                { "Dialog ID", m_dialogID.ToString() }
            };
        }
    }
}
