using System;
using System.Data;
using System.IO;                   //This is used for memory Stream
using System.Linq;
using System.Text;

namespace SSLMangrComp.Packets
{
    /// <summary>
    /// Base class for all subscription packets. Any subscription packet has to derive from this class
    /// </summary>
    public abstract class SubscriptionPacket : PacketBase
    {
        /// <summary>
        /// Different types of subscription packets supported in the current version
        /// </summary>
        protected enum SubscribtionType
        {
            /// <summary>
            /// Subscription is the first member, so it is the value a packet keeps when no
            /// constructor assigns m_subscriptionType.
            /// </summary>
            Subscription,
            RefreshSubscription,
            CancelSubscription,
            OneTimeSubscription
        };

        protected SubscribtionType m_subscriptionType;

        protected EntitiesTypes m_entitiesType;

        protected string m_entitiesValue;

        protected string m_eventsValue;

        /// <summary>
        /// Retrive the entity value
        /// </summary>
        public string EntityValue
        {
            get
            {
                return m_entitiesValue;
            }
        }

        /// <summary>
        /// -1 means no expiry. getData in both subclasses writes the expiry TLV only when this is 0
        /// or more. Both shown constructors overwrite it.
        /// </summary>
        protected int m_expiry = -1;

        /// <summary>
        /// Both return a new packet with the same dialog ID, entities and events, and leave this
        /// packet unchanged.
        /// </summary>
        public abstract SubscriptionPacket CreateRefreshSubscription(int newExpiry);
        public abstract SubscriptionPacket CreateCancelSubscription();

        /// <summary>
        /// Protected constructor, as this is a base class
        /// </summary>
        protected SubscriptionPacket()
        {
            
        }
    }

    /// <summary>
    /// Unreliable type of subscription, can handle both one time and multiple time subscriptions
    /// </summary>
    public class UnreliableSubscriptionPacket : SubscriptionPacket
    {
        /// <summary>
        /// Unreliable Constructor for creatng packets for outbound traffic
        /// </summary>
        /// <param name="dialogID"></param>
        /// <param name="Expiry"></param>
        /// <param name="entitiesType"></param>
        /// <param name="entitieValues"></param>
        /// <param name="events"></param>
        public UnreliableSubscriptionPacket(UInt16 dialogID, Int32 Expiry, EntitiesTypes entitiesType, string entitieValues, string events)
        {
            // Unlike the reliable constructor, this one does not derive m_subscriptionType from
            // Expiry. It stays Subscription even for an expiry of 0 or below, and the description
            // reads as a plain subscription.
            m_messageID = (byte)MessageCode.SUBSCRIBE_REQUEST;
            m_dialogID = dialogID;

            m_expiry = Expiry;

            m_entitiesType = entitiesType;
            m_entitiesValue = entitieValues;

            m_eventsValue = events;
        }


        /// <summary>
        /// Method to provide with the byte array of this packet
        /// </summary>
        /// <returns>the byte array of this packet</returns>
        public override byte[] getData()
        {
            MemoryStream dataMemoryStream;
            byte[] dataByteArray;

            dataMemoryStream = new MemoryStream();

            dataMemoryStream.WriteByte(m_messageID);                    //Write 1st byte MESSAGEID

            // BitConverter follows the host byte order; on a little-endian host dialog ID 0x0102
            // is written as 02 01.
            dataMemoryStream.Write(BitConverter.GetBytes(m_dialogID), 0, sizeof(UInt16));   //Write 2 bytes DIALOG ID

            // Negative expiry, including the base default of -1, leaves the expiry TLV out. Zero
            // is still sent.
            if (m_expiry >= 0)
            {
                EncodeTLV(dataMemoryStream, (byte)Tags.SUBSCRIBE_EXPIRY_TAG, BitConverter.GetBytes(m_expiry));
            }
            
            //Here TLV
            EncodeTLV(dataMemoryStream, (byte)m_entitiesType, m_entitiesValue);

            // There is no TCP port TLV, so the entities TLV follows the expiry directly. It is
            // tagged with the raw EntitiesTypes value cast to a byte.
            EncodeTLV(dataMemoryStream, (byte)Tags.SUBSCRIBE_EVENTS_TAG, m_eventsValue);

            dataByteArray = dataMemoryStream.ToArray();

            return dataByteArray;
        }

        /// <summary>
        /// Method to ptovide the description which has to be shown in the packet sending panel of user interface
        /// </summary>
        /// <returns></returns>
        public override string getPacketDescription()
        {
            switch (m_subscriptionType)
            {
                case SubscribtionType.Subscription:
                    return "Unreliable Subscription Message";

                case SubscribtionType.RefreshSubscription:
                    return "Unreliable Refresh Subscription Message";

                case SubscribtionType.CancelSubscription:
                    return "Unreliable Cancel Subscription Message";

                case SubscribtionType.OneTimeSubscription:
                    return "Unreliable One-Time Subscription Message";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Method from which to collect all the parameters sent a part of the packet. This is used to display all parameters in the details window
        /// This should also be used to confirm if they received parameters as expected
        /// </summary>
        /// <returns></returns>
        public override string[,] GetAllParameters()
        {
            // Six rows: the reliable layout without the TCP port row, so every index from the
            // expiry on is one lower than in ReliableSubscriptionPacket.
            string[, ] packetParams = new string[6,2];

            packetParams[0, 0] = "Message ID";
            packetParams[0, 1] = this.m_messageID.ToString();

            packetParams[1, 0] = "Dialog ID";
            packetParams[1, 1] = this.m_dialogID.ToString();

            packetParams[2, 0] = "Expiry (seconds)";
            packetParams[2, 1] = this.m_expiry.ToString();

            packetParams[3, 0] = "Entities type";
            // A type outside these five cases leaves this value cell null.
            switch (m_entitiesType)
            {
                case EntitiesTypes.DeviceID:
                    packetParams[3, 1] = "Device ID";
                    break;
                case EntitiesTypes.DeviceName:
                    packetParams[3, 1] = "Device Name";
                    break;
                case EntitiesTypes.UserName:
                    packetParams[3, 1] = "User Name";
                    break;
                case EntitiesTypes.IPv4:
                    packetParams[3, 1] = "IPv4 Address";
                    break;
                case EntitiesTypes.TalkGroupID:
                    packetParams[3, 1] = "TalkGroup ID";
                    break;
            }

            packetParams[4, 0] = "Entities Values";
            packetParams[4, 1] = this.m_entitiesValue;

            packetParams[5, 0] = "Events";
            packetParams[5, 1] = this.m_eventsValue;

            return packetParams;
        }

        public override SubscriptionPacket CreateRefreshSubscription(int newExpiry)
        {
            UnreliableSubscriptionPacket refreshSubscription = new UnreliableSubscriptionPacket(m_dialogID, newExpiry, m_entitiesType, m_entitiesValue, m_eventsValue);
            refreshSubscription.Type = this.Type;
            // Set after construction, since the constructor leaves the type at Subscription.
            refreshSubscription.m_subscriptionType = SubscribtionType.RefreshSubscription;

            return refreshSubscription;
        }

        public override SubscriptionPacket CreateCancelSubscription()
        {
            UnreliableSubscriptionPacket refreshSubscription = new UnreliableSubscriptionPacket(m_dialogID, 0, m_entitiesType, m_entitiesValue, m_eventsValue);
            refreshSubscription.Type = this.Type;
            // Expiry 0 is still written as an expiry TLV, as only negative values are left out.
            refreshSubscription.m_subscriptionType = SubscribtionType.CancelSubscription;

            return refreshSubscription;
        }
    }

}
