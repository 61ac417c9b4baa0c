/*
 * Sends subscription packets to a remote endpoint over UDP or, for reliable subscriptions, over a
 * per-send TLS client connection. It also relays packets and errors arriving on the UDP connector
 * and the TLS server listener to its own two events. Each subscription gets the smallest free
 * dialog ID from the active list and is added to that list before it is sent. A reliable
 * subscription first starts the TLS listener once, records its port and carries that port in the
 * packet. After a successful send, PacketSentOrRecived is raised with IsPacketRecived set to
 * false.
 */
using System;
using System.Net;
using System.Collections.Generic;

using SSLMangrComp.Connectors;
using SSLMangrComp.Packets;
using SSLMangrComp.ConnectionLayer;

namespace SSLMangrComp
{
    /// <summary>
    /// Sends subscriptions over UDP or TLS and reports sent or received packets and errors
    /// </summary>
    public class LinkManager
    {
        #region Callback Methods

        /// <summary>
        /// Method which handles packet Send or recieved
        /// </summary>
        /// <param name="packet"></param>
        public delegate void PacketSendOrRecievedHandle(PacketBase packet);

        /// <summary>
        /// Method which delegates the Error recieved
        /// </summary>
        /// <param name="errorReport"></param>
        public delegate void ErrorRecievedHandle(ErrorReport errorReport);

        #endregion

        #region Events

        /// <summary>
        /// To Detect Whether any packet is Sent or Received
        /// </summary>
        public event PacketSendOrRecievedHandle PacketSentOrRecived;

        /// <summary>
        /// To detect whether any Error is Received
        /// </summary>
        public event ErrorRecievedHandle ErrorReceived;

        #endregion

        #region Private Members

        /// <summary>
        /// Every subscription created by Subscribe is added here even when its send then fails, and
        /// CreateNewDialogID scans this list to avoid reusing a dialog ID.
        /// </summary>
        private List<PacketBase> m_activeSubscriptionList = new List<PacketBase>();
        private List<UInt16> m_dialogIDList = new List<UInt16>();

        /// <summary>
        /// Used only for sending: it is connected and shut down around each reliable subscription,
        /// and no incoming handlers are registered on it.
        /// </summary>
        private IClientConnector m_TLSclientConnector = new TLSClientConnector();
        private IServerListener m_TLSServerListener = new TLSServerListener();

        private IClientServerConnector m_UDPConnector = new UDPCConnector();

        /// <summary>
        /// Port reported by the TLS listener when StartConnection last ran; reliable packets carry
        /// it, and it stays 0 until then.
        /// </summary>
        private int m_securePortNumber;

        /// <summary>
        /// Defaults to loopback. A reliable Subscribe overwrites it with the subscription's
        /// destination address, and it is passed to the listener if the listener is started
        /// afterwards.
        /// </summary>
        private IPAddress inboundIPAddress = new IPAddress(new byte[] { 127, 0, 0, 1 });

        #endregion

        /// <summary>
        /// List for Active Subscriptions
        /// </summary>
        public List<PacketBase> ActiveSubscriptionList
        {
            get
            {
                // Returns the live list, not a copy, so callers see and can change the entries
                // that CreateNewDialogID relies on.
                return m_activeSubscriptionList;
            }
        }

        #region Constructor

        /// <summary>
        /// Public Constructor to initialize the SSL Manager.
        /// </summary>
        public LinkManager()
        {
            // The UDP connector and the TLS listener both feed the same two handlers, which only
            // forward to the public events.
            m_UDPConnector.RegisterIncomingPacketHandler(new PacketRecivedHandle(handleIncomingPacket));
            m_UDPConnector.RegisterIncomingErrorHandler(new ErrorReceivedHandle(handleIncomingError));

            m_TLSServerListener.RegisterIncomingPacketHandler(new PacketRecivedHandle(handleIncomingPacket));
            m_TLSServerListener.RegisterIncomingErrorHandler(new ErrorReceivedHandle(handleIncomingError));

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Public Method to Set TimeOut Duration for SSL UDP packet.
        /// </summary>
        /// <param name="TimeoutDurationInSeconds"></param>
        public void SetTimeOut(Int32 TimeoutDurationInSeconds, ReportOnError_CallBack errorCallBack)
        {
            ((UDPCConnector)m_UDPConnector).ErrorCallback = errorCallBack;
            // The cast ties this method to the UDPCConnector implementation; the error callback is
            // set before the timeout value is applied.
            m_UDPConnector.SetTimeOutVal(TimeoutDurationInSeconds);
        }

        /// <summary>
        /// Public Method to Subscribe for Location subscription
        /// </summary>
        /// <param name="expiry"></param>
        /// <param name="entitiesType"></param>
        /// <param name="entitieValues"></param>
        /// <param name="events"></param>
        /// <param name="type"></param>
        public void Subscribe(Int32 expiry, EntitiesTypes entitiesType, string entitieValues, string events, SubscriptionType type, IPAddress ipAddress, Int32 UDPPort)
        {
            SubscriptionPacket subscriptionPacket = null;

            // This overload builds a packet only for Unreliable, starting the UDP listener with
            // port 0 before the packet is made.
            if (type == SubscriptionType.Unreliable)
            {
                m_UDPConnector.StartListner(0);

                subscriptionPacket = new UnreliableSubscriptionPacket(CreateNewDialogID(), expiry, entitiesType, entitieValues, events);
            }

            subscriptionPacket.Type = type;

            // The packet is added before sending, so a failed send still leaves it listed and its
            // dialog ID taken.
            m_activeSubscriptionList.Add(subscriptionPacket);
            try
            {
                SendSubscription(subscriptionPacket, ipAddress, UDPPort);
            }
            catch (System.ArgumentException e)
            {
                // Argument, socket and other failures map to ILLEGALPORT, SOCKETERROR and
                // DATASENDERROR, with the cause kept as inner exception.
                throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.ILLEGALPORT, e);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.SOCKETERROR, e);
            }
            catch (Exception e)
            {
                throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.DATASENDERROR, e);
            }
        }

        /// <summary>
        /// Public Method to Shut down the UDP Port.
        /// </summary>
        /// <param name="type"></param>
        public void shutDownListen(SubscriptionType type)
        {
            if (type == SubscriptionType.Reliable)
            {
                m_TLSServerListener.ShutdownServer();
            }
            else if (type == SubscriptionType.Unreliable)
            {
                m_UDPConnector.ShutdownServer();
            }
        }

        /// <summary>
        /// Public Method to Subscribe for Location subscription
        /// </summary>
        /// <param name="expiry"></param>
        /// <param name="entitiesType"></param>
        /// <param name="entitieValues"></param>
        /// <param name="events"></param>
        /// <param name="type"></param>
        /// <param name="ipAddress"></param>
        /// <param name="port"></param>
        /// <param name="isDisconnectClient"></param>
        /// <param name="secureClientConfig"></param>
        /// <param name="secureServerConfig"></param>
        public void Subscribe(Int32 expiry, EntitiesTypes entitiesType, string entitieValues, string events,
                              SubscriptionType type, IPAddress ipAddress, Int32 port, bool isDisconnectClient,
                              SecureClientConfiguration secureClientConfig, SecureServerConfiguration secureServerConfig)
        {
            // Type name plus ":Subscribe", set as Source on the exceptions thrown below.
            String methodName = this.GetType().ToString();
            methodName += ":" + "Subscribe";

            SubscriptionPacket subscriptionPacket = null;
            if (type == SubscriptionType.Reliable)
            {
                // The destination address is also what the TLS listener receives when it is
                // started below.
                inboundIPAddress = ipAddress;

                // The listener is started only once. Later reliable subscriptions reuse it and the
                // port recorded the first time, and their secureServerConfig is not used.
                if (!m_TLSServerListener.IsServerRunning())
                {
                    StartConnection(type, secureServerConfig);
                }

                // m_securePortNumber is read after StartConnection, so the packet carries the
                // listener's current port.
                subscriptionPacket = new ReliableSubscriptionPacket(CreateNewDialogID(), m_securePortNumber, expiry, entitiesType, entitieValues, events);
            }
            else
            {
                m_UDPConnector.StartListner(0);

                subscriptionPacket = new UnreliableSubscriptionPacket(CreateNewDialogID(), expiry, entitiesType, entitieValues, events);
            }

            subscriptionPacket.Type = type;

            m_activeSubscriptionList.Add(subscriptionPacket); //Add to active subscription list

            try
            {
                SendSubscription(subscriptionPacket, ipAddress, port, secureClientConfig, isDisconnectClient);
            }
            catch (System.ArgumentException)
            {
                // Unlike the UDP-only overload, these exceptions drop the original cause and set
                // Source instead.
                Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.ILLEGALPORT);
                ex.Source = methodName;
                throw ex;
            }
            catch (System.Net.Sockets.SocketException)
            {
                Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.SOCKETERROR);
                ex.Source = methodName;
                throw ex;
            }
            catch (Exception)
            {
                Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.DATASENDERROR);
                ex.Source = methodName;
                throw ex;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method to send Subscription data
        /// </summary>
        /// <param name="PNip"></param>
        /// <param name="PNport"></param>
        private void SendSubscription(SubscriptionPacket packet, IPAddress PNip, Int32 PNport)
        {
            String methodName = this.GetType().ToString();
            methodName += ":" + "SendSubscription";

            // Connect, write and ShutdownClient run on every call, so each packet gets its own UDP
            // client session. The finally block shuts down even when the write fails, and
            // exceptions other than ArgumentException and SocketException pass out unchanged after
            // it.
            try
            {
                //For unreliable type or if TLS config is null
                m_UDPConnector.Connect(PNip, PNport);

                m_UDPConnector.WriteData(packet.getData());
            }
            catch (System.ArgumentException)
            {
                Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.ILLEGALPORT);
                ex.Source = methodName;
                throw ex;
            }
            catch (System.Net.Sockets.SocketException)
            {
                Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.SOCKETERROR);
                ex.Source = methodName;
                throw ex;
            }
            finally
            {
                m_UDPConnector.ShutdownClient();
            }

            // Reached only when the send did not throw; IsPacketRecived is set to false to mark
            // the packet as outgoing before the event is raised.
            packet.IsPacketRecived = false;
            if (PacketSentOrRecived != null)
            {
                PacketSentOrRecived(packet);
            }

        }

        /// <summary>
        /// Method to send Subscription data
        /// </summary>
        /// <param name="PNip"></param>
        /// <param name="PNport"></param>
        private void SendSubscription(SubscriptionPacket packet, IPAddress PNip, Int32 PNport, SecureClientConfiguration secureClientConfig, bool disconnectSecureConnection)
        {
            String methodName = this.GetType().ToString();
            methodName += ":" + "SendSubscription";

            // TLS is used only when the packet is Reliable and a client configuration was given;
            // otherwise the UDP overload sends it.
            if ((packet.Type == SubscriptionType.Reliable)
                && (secureClientConfig != null))
            {
                try
                {
                    // A TLS connection is opened for this one packet and closed in finally,
                    // whether or not the write succeeds.
                    m_TLSclientConnector.Connect(PNip, PNport, secureClientConfig);

                    m_TLSclientConnector.WriteData(packet.getData());
                }
                catch (Exception)
                {
                    // Any failure, including connection and certificate errors, is reported as
                    // DATASENDERROR without the original exception.
                    Pritatro.Common.CustomException.CommonException ex = new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.DATASENDERROR);
                    ex.Source = methodName;
                    throw ex;
                }
                finally
                {
                    m_TLSclientConnector.ShutdownClient();
                }
            }
            else
            {
                // The UDP overload raises PacketSentOrRecived itself, so returning here keeps the
                // event from firing twice.
                SendSubscription(packet, PNip, PNport);
                return;
            }

            packet.IsPacketRecived = false;
            if (PacketSentOrRecived != null)
            {
                PacketSentOrRecived(packet);
            }
        }

        /// <summary>
        /// Packet recieved handler
        /// </summary>
        /// <param name="pb"></param>
        private void handleIncomingPacket(PacketBase pb)
        {
            // Called by both the UDP connector and the TLS listener; with no subscribers the
            // packet is dropped.
            if (PacketSentOrRecived != null)
            {
                PacketSentOrRecived(pb);
            }
        }

        /// <summary>
        /// Error recieved handler
        /// </summary>
        /// <param name="Er"></param>
        private void handleIncomingError(ErrorReport Er)
        {
            // Errors are dropped when ErrorReceived has no subscribers.
            if (ErrorReceived != null)
            {
                ErrorReceived(Er);
            }
        }

        /// <summary>
        /// Starts the secure listener and stores its port number
        /// </summary>
        /// <param name="LMMode"></param>
        /// <param name="secureServerConfig"></param>
        private void StartConnection(SubscriptionType LMMode, SecureServerConfiguration secureServerConfig)
        {
            // Without a server configuration the listener is not started, but its port number is
            // still read and stored.
            if (secureServerConfig != null)
            {
                m_TLSServerListener.StartListner(inboundIPAddress, secureServerConfig, LMMode);
            }

            m_securePortNumber = m_TLSServerListener.getPortNumber();
        }

        private UInt16 CreateNewDialogID()
        {
            // Returns the smallest ID from 1 upward that no active subscription uses. Example:
            // with IDs 1, 2 and 4 listed, 1 and 2 are found and skipped, 3 is not found, so 3 is
            // returned.
            UInt16 candidateDialogID = 1;

            do
            {
                Int32 i = 0;
                for (i = 0; i < m_activeSubscriptionList.Count; i++)
                {
                    if (m_activeSubscriptionList[i].DialogID == candidateDialogID)
                    {
                        //Already in use
                        break;
                    }
                }

                // i reaches Count only when the inner loop finished without a break, meaning no
                // subscription holds the candidate.
                if (i >= m_activeSubscriptionList.Count)
                {
                    return candidateDialogID;
                }
                else
                {
                    candidateDialogID++;
                }
            } while (candidateDialogID < UInt16.MaxValue);

            // The loop stops once the candidate reaches 65535, without testing that value, so 0 is
            // returned when every ID from 1 to 65534 is in use.
            return 0; //No free Dialog found
        }

        #endregion
    }

}
