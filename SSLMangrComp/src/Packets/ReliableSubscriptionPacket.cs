using System;
using System.Data;
using System.IO;                   //This is used for memory Stream
using System.Linq;
using System.Text;

namespace SSLMangrComp.Packets
{
    /// <summary>
    /// Reliable type of subscription, can handle both one time and multiple time subscriptions
    /// </summary>
    class ReliableSubscriptionPacket : SubscriptionPacket
    {
        /// <summary>
        /// TCP port of this subscription, sent as its own TLV; it is the one field this packet
        /// carries that UnreliableSubscriptionPacket does not.
        /// </summary>
        private Int32 m_tcpPort;

        /// <summary>
        /// Reliable Constructor for creatng packets for outbound traffic
        /// </summary>
        /// <param name="dialogID"></param>
        /// <param name="TcpPort"></param>
        /// <param name="Expiry"></param>
        /// <param name="entitiesType"></param>
        /// <param name="entitieValues"></param>
        /// <param name="events"></param>
        public ReliableSubscriptionPacket(UInt16 dialogID, Int32 TcpPort, Int32 Expiry, EntitiesTypes entitiesType, string entitieValues, string events)
        {
            m_messageID = (byte)MessageCode.SSL_SUBSCRIBE_REQUEST;
            m_dialogID = dialogID;
            m_tcpPort = TcpPort;
            
            m_expiry = Expiry;

            m_entitiesType = entitiesType;
            m_entitiesValue = entitieValues;

            m_eventsValue = events;

            //Check if this is a One-time subscription
            if (Expiry <= 0)
            {
                // Zero and negative expiries both count as one-time. getData still writes the
                // expiry TLV for 0 but drops it below 0, so Expiry 0 sends an expiry of 0 and
                // Expiry -1 sends none.
                m_subscriptionType = SubscriptionPacket.SubscribtionType.OneTimeSubscription;
            }
            else
            {
                m_subscriptionType = SubscriptionPacket.SubscribtionType.Subscription;
            }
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

            // Wire order is the order of the writes: message ID (1 byte), dialog ID (2 bytes),
            // optional expiry TLV, TCP port TLV, entities TLV, events TLV.
            dataMemoryStream.WriteByte(m_messageID);                    //Write 1st byte MESSAGEID

            // BitConverter follows the host byte order; on a little-endian host dialog ID 0x0102
            // goes out as 02 01.
            dataMemoryStream.Write(BitConverter.GetBytes(m_dialogID), 0, sizeof(UInt16));   //Write 2 bytes DIALOG ID

            if (m_expiry >= 0)
            {
                EncodeTLV(dataMemoryStream, (byte)Tags.SUBSCRIBE_EXPIRY_TAG, BitConverter.GetBytes(m_expiry));
            }

            // The port goes out as the 4 bytes of an Int32, not 2.
            EncodeTLV(dataMemoryStream, (byte)Tags.SUBSCRIBE_TCP_PORT, BitConverter.GetBytes(m_tcpPort));

            //Here TLV
            EncodeTLV(dataMemoryStream, (byte)m_entitiesType, m_entitiesValue);

            // The entities TLV above uses the EntitiesTypes value itself as its tag; the byte cast
            // keeps only its low 8 bits.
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
                    return "Reliable Subscription Message";

                case SubscribtionType.RefreshSubscription:
                    return "Reliable Refresh Subscription Message";

                case SubscribtionType.CancelSubscription:
                    return "Reliable Cancel Subscription Message";

                case SubscribtionType.OneTimeSubscription:
                    return "Reliable One-Time Subscription Message";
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
            string[,] packetParams = new string[7, 2];

            packetParams[0, 0] = "Message ID";
            packetParams[0, 1] = this.m_messageID.ToString();

            packetParams[1, 0] = "Dialog ID";
            packetParams[1, 1] = this.m_dialogID.ToString();

            packetParams[2, 0] = "TCP Port Number";
            packetParams[2, 1] = this.m_tcpPort.ToString();

            packetParams[3, 0] = "Expiry (seconds)";
            packetParams[3, 1] = this.m_expiry.ToString();

            packetParams[4, 0] = "Entities type";
            // A type outside these five cases leaves this value cell null.
            switch (m_entitiesType)
            {
                case EntitiesTypes.DeviceID:
                    packetParams[4, 1] = "Device ID";
                    break;
                case EntitiesTypes.DeviceName:
                    packetParams[4, 1] = "Device Name";
                    break;
                case EntitiesTypes.UserName:
                    packetParams[4, 1] = "User Name";
                    break;
                case EntitiesTypes.IPv4:
                    packetParams[4, 1] = "IPv4 Address";
                    break;
                case EntitiesTypes.TalkGroupID:
                    packetParams[4, 1] = "TalkGroup ID";
                    break;
            }

            packetParams[5, 0] = "Entities Values";
            packetParams[5, 1] = this.m_entitiesValue;

            packetParams[6, 0] = "Events";
            packetParams[6, 1] = this.m_eventsValue;

            return packetParams;
        }

        public override SubscriptionPacket CreateRefreshSubscription(int newExpiry)
        {
            ReliableSubscriptionPacket refreshSubscription = new ReliableSubscriptionPacket(m_dialogID, m_tcpPort, newExpiry, m_entitiesType, m_entitiesValue, m_eventsValue);
            refreshSubscription.Type = this.Type;
            // The constructor marks the packet one-time when newExpiry is 0 or less, so this
            // assignment must stay after construction to override that.
            refreshSubscription.m_subscriptionType = SubscribtionType.RefreshSubscription;

            return refreshSubscription;
        }

        public override SubscriptionPacket CreateCancelSubscription()
        {
            ReliableSubscriptionPacket refreshSubscription = new ReliableSubscriptionPacket(m_dialogID, m_tcpPort, 0, m_entitiesType, m_entitiesValue, m_eventsValue);
            refreshSubscription.Type = this.Type;
            // The constructor marks expiry 0 as one-time; this replaces it. The expiry TLV is
            // still sent with value 0.
            refreshSubscription.m_subscriptionType = SubscribtionType.CancelSubscription;

            return refreshSubscription;
        }

    }
}
