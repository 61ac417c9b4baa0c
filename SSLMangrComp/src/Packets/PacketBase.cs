using System;
using System.IO;
using System.Text;

namespace SSLMangrComp.Packets
{
    // The PN wire format. The PN interface document is not at hand; what the subscription packets, PacketFactory and
    // MessageBuffer already encode is kept, the rest was chosen once here:
    //   packet    = message id (1 byte), dialog id (2 bytes, little endian), then TLVs up to the end of the packet
    //   TLV       = tag (1 byte), length (1 byte), value; strings are ASCII, numbers 4-byte little endian integers
    //   message   = SUBSCRIBE_REQUEST 1 / NOTIFY 2 (UDP), SSL_SUBSCRIBE_REQUEST 3 / SSL_NOTIFY 4 (reliable), KEEP_ALIVE 11
    //   subscribe = [SUBSCRIBE_EXPIRY_TAG seconds: none = one-time query, 0 = cancel] [SUBSCRIBE_TCP_PORT port of the
    //               TCP or TLS listener the notifications come back to] entity (tag = EntitiesTypes, value) SUBSCRIBE_EVENTS_TAG
    //   notify    = NOTIFY_STATE_TAG ("active", "terminated") entity (tag = EntitiesTypes, value) [NOTIFY_IPV4_TAG 4 bytes]
    //               NOTIFY_EVENT_TAG (1 byte RequestEvent) NOTIFY_PRESENCE_TAG (1 byte PresenceState)
    // A UDP datagram holds one packet. On TCP and TLS a packet from the PN is preceded by its length (2 bytes, little endian).
    public enum MessageCode : byte
    {
        /// <summary>
        /// These values are on the wire; renumbering them breaks interoperation with the PN.
        /// </summary>
        SUBSCRIBE_REQUEST = 1,
        NOTIFY = 2,
        SSL_SUBSCRIBE_REQUEST = 3,
        SSL_NOTIFY = 4,
        KEEP_ALIVE = 11
    }

    public enum Tags : byte
    {
        /// <summary>
        /// Must not share values with EntitiesTypes. Notify matches these tags first, so a shared
        /// value would never be read as an entity.
        /// </summary>
        SUBSCRIBE_EXPIRY_TAG = 0x10,
        SUBSCRIBE_TCP_PORT = 0x11,
        SUBSCRIBE_EVENTS_TAG = 0x12,
        NOTIFY_STATE_TAG = 0x20,
        NOTIFY_IPV4_TAG = 0x21,
        NOTIFY_EVENT_TAG = 0x22,
        NOTIFY_PRESENCE_TAG = 0x23
    }

    /// <summary>
    /// Base class of every PN packet, sent or received.
    /// </summary>
    public abstract class PacketBase
    {
        protected byte m_messageID;
        protected UInt16 m_dialogID;
        /// <summary>
        /// Stamped in local time when the object is created, so for a received packet it is the
        /// time of parsing.
        /// </summary>
        private readonly DateTime m_packetDateTime = DateTime.Now;

        public byte MessageID
        {
            get { return m_messageID; }
            set { m_messageID = value; }
        }

        public UInt16 DialogID
        {
            get { return m_dialogID; }
            set { m_dialogID = value; }
        }

        public SubscriptionType Type { get; set; }

        /// <summary>True for a packet received, false for one sent.</summary>
        public bool IsPacketRecived { get; set; }

        public DateTime PacketDataTime
        {
            get { return m_packetDateTime; }
        }

        public abstract byte[] getData();

        public abstract string getPacketDescription();

        public abstract string[,] GetAllParameters();

        /// <summary>
        /// Values must be at most 255 bytes. The cast keeps only the low 8 bits of the length, so a
        /// 300-byte value is written with length 44.
        /// </summary>
        protected void EncodeTLV(MemoryStream stream, byte tag, byte[] value)
        {
            stream.WriteByte(tag);
            stream.WriteByte((byte)value.Length);
            stream.Write(value, 0, value.Length);
        }

        protected void EncodeTLV(MemoryStream stream, byte tag, string value)
        {
            // A null string is written as a zero-length TLV.
            EncodeTLV(stream, tag, Encoding.ASCII.GetBytes(value ?? String.Empty));
        }
    }
}
