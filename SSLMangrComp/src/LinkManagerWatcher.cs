using System;
using System.Collections.Generic;
using SSLMangrComp.Connectors;
using Pritatro.Common.CustomException;
using SSLMangrComp.Packets;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using SSLMangrComp.ConnectionLayer;

namespace SSLMangrComp
{
    /// <summary>
    /// This class does the min & max of link management Watcher as per a10 requirements.
    /// </summary>
    public class LinkManagerWatcher
    {
        #region Data_Members
        /// <summary>
        /// List of Active subscriptions that we are currently having, applications can get these
        /// subscription if needed.
        /// </summary>
        private List<PacketBase> m_activeSubscriptionList = new List<PacketBase>();
        /// <summary>
        /// List of Dialog IDs already in use
        /// </summary>
        private List<UInt16> m_dialogIDList = new List<ushort>();

        /// <summary>
        /// Refrence to Client connector object which connects to PN server Deamon
        /// </summary>
        private IClientWatcher clientConnector;
        /// <summary>
        /// Refrence to Server listener object which will listen for PN server packets
        /// </summary>
        static IServerWatcher serverListener;

        /// <summary>
        /// PortNumber ClientApp chooses fot receiving PN responses.
        /// </summary>
        private int _PCPortNumber;
        

        IPAddress inboundIPAddress = new IPAddress(new byte[] { 127, 0, 0, 1 });
        #endregion Data_Members

        #region Delegate_Definitions

        /// <summary>
        /// Delegate Definition for PacketSendOrRecieved
        /// </summary>
        /// <param name="packet">Packet passed to the Callback from Watcher</param>
        public delegate void PacketSendOrRecievedHandle(PacketBase packet);

        /// <summary>
        /// Delegate Definition for ErrorRecieved
        /// </summary>
        /// <param name="errorReport">Error Report Structure</param>
        public delegate void ErrorRecievedHandle(ErrorReport errorReport);
        #endregion Delegate_Definitions

        #region Callback_Events

        /// <summary>
        /// This Event gets fired from the PacketSent method, which notufies all its subscribers about
        /// sent and recieved packets.
        /// </summary>     
        public event PacketSendOrRecievedHandle PacketSentOrRecived;

        /// <summary>
        /// This Event gets fired from the ErrorReceived method, which in turn notifies events 
        /// for error packets received.
        /// </summary>
        public event ErrorRecievedHandle ErrorReceived;

        #endregion Callback_Events

        #region Callback_Registration Functions
        /// <summary>
        /// AddSubscriber for Packets Sent and Error events.
        /// </summary>
        /// <param name="packetSendOrRecieved">Event handler which registered for packets sent or recieved udated 
        /// and errors if any</param>
        /// <param name="errorRecieved">Event handler which registered for error messages</param>
        public void AddSubscriber(PacketSendOrRecievedHandle packetSendOrRecieved, ErrorRecievedHandle errorRecieved)
        {
              PacketSentOrRecived += new PacketSendOrRecievedHandle(packetSendOrRecieved);
              ErrorReceived += new ErrorRecievedHandle(errorRecieved);
        }

        /// <summary>
        /// RemoveSubscriber for Packets Sent and Error events, Usually by the UI.
        /// </summary>
        /// <param name="packetSendOrRecieved">Event handler which is currently registered for packets sent or recieved udpated 
        /// and errors if any</param>
        /// <param name="errorRecieved">Event handler which is currrently registered for error messages</param>
        public void RemoveSubscriber(PacketSendOrRecievedHandle packetSendOrRecieved, ErrorRecievedHandle errorRecieved)
        {
             // Delegate removal compares target and method, so a new wrapper around the same
             // handler removes the one added in AddSubscriber.
             PacketSentOrRecived -= new PacketSendOrRecievedHandle(packetSendOrRecieved);
             ErrorReceived -= new ErrorRecievedHandle(errorRecieved);
        }
        #endregion Callback_Registration Functions


        /// <summary>
        /// This function returns an active subscription list.
        /// </summary>
        public List<PacketBase> ActiveSubscriptionList
        {
            get
            {
                // Returns the live list, not a copy; changes by callers alter dialog ID allocation
                // and which subscriptions get cancelled.
                return m_activeSubscriptionList;
            }
        }


        #region ProxyServerInformation
        /// <summary>
        /// This Property holds the connection information of the PN server.
        /// </summary>
        public PNConnectionInfo serverInfo
        {
            get;
            set;
        }
        private SubscriptionType Mode
        {
            // Throws if serverInfo or its config is unset, and StartListener reads this before
            // anything else.
            get { return serverInfo.PNConnectionConfig.SubscriptionMode; }
        }
        #endregion ProxyServerInformation

        #region Component_Interface

        /// <summary>
        /// This interface stops the TCP Listener.
        /// </summary>
        public void shutDownListen()
        {
            // Drops the list without sending cancels; the listener is static, so shutting it down
            // stops it for every instance.
            m_activeSubscriptionList.Clear();
            if (serverListener != null && serverListener.IsServerRunning())
            {
                serverListener.ShutdownServer();
            }
        }

        /// <summary>
        /// This interface is used to send a SSL/TCP/UDP subscription(Subscribe)
        /// </summary>
        /// <param name="events">Event type(s) for which the subscription is sent</param>
        public void Subscribe(string events)
        {
            string r_source;
            r_source = GetType().ToString();
            r_source += ":Subscribe";
        
            ErrorReport er = new ErrorReport();
            // Created outside the try, so failures here reach the caller instead of ErrorReceived.
            SubscriptionPacket receivedPacket = CreateSubscription(serverInfo.PNConnectionConfig, events);
            try
            {
                SendSubscription(receivedPacket);
            }
            catch (ArgumentException)
            {
                // Category 200 with ID 1066 for argument errors, 1065 for socket errors and 1055
                // for anything else; with no ErrorReceived subscriber the failure is dropped.
                er.ErrCat = 200;
                er.ErrorID = 1066;
                if (ErrorReceived != null)
                {
                    ErrorReceived(er);
                }
            }
            catch (SocketException)
            {
                er.ErrCat = 200;
                er.ErrorID = 1065;
                if (ErrorReceived != null)
                {
                    ErrorReceived(er);
                }
            }
            catch (Exception)
            {
                er.ErrCat = 200;
                er.ErrorID = 1055;
                if (ErrorReceived != null)
                {
                    ErrorReceived(er);
                }
            }
            
        }

        /// <summary>
        /// This interface is internal function to create the subscription packet based ont the interface parameters
        /// </summary>
        /// <param name="PNInfo">Connection Configration  Info</param>
        /// <param name="events">Event Interest by the application to be subscribed</param>
        /// <returns>Subscription Packet</returns>
        private SubscriptionPacket CreateSubscription(ConnectionConfig PNInfo,string events)
        {
            SubscriptionPacket newPkt = new ReliableSubscriptionPacket(CreateNewDialogID(), (int)_PCPortNumber,  PNInfo.Expiration, PNInfo.EntityType, PNInfo.EntityValue, events);
            newPkt.Type = PNInfo.SubscriptionMode;

            // The packet is listed, and its dialog ID reserved, before it is sent, so it stays
            // listed even when Subscribe reports a send failure.
            this.m_activeSubscriptionList.Add(newPkt);
            return newPkt;
        }

        /// <summary>
        /// This Interface is used to cancel all the active subscription from within the link manager list
        /// on user command.
        /// </summary>
        public void CancelAllSubscriptions()
        {
            // some temporary list to copy the list of subscriptions, subsequently iteratarting over the 
            // list a can't removed items from the activeSubscription list
            List<PacketBase> tempList = new List<PacketBase>();

            // The foreach casts every entry to SubscriptionPacket; only CreateSubscription adds to
            // the list, and it adds ReliableSubscriptionPacket instances.
            foreach (SubscriptionPacket sub in m_activeSubscriptionList)
            {
                SubscriptionPacket packet = sub.CreateCancelSubscription();
                SendSubscription(packet);
                // Blocks the calling thread 1.75 s per cancel, so four active subscriptions hold
                // it for 7 s.
                Thread.Sleep(1750);                
                tempList.Add(sub);
            }

            // Removal waits until the loop ends; if any cancel send throws, nothing is removed,
            // including subscriptions already cancelled.
            foreach (SubscriptionPacket sub in tempList)
            {
                m_activeSubscriptionList.Remove(sub);
            }
        }

        /// <summary>
        /// This interface cancels active subscription to the PN specified in the list. 
        /// </summary>
        /// <param name="RadioList">List of Alis IDs for which sub has to be cancelled</param>
        public void CancelExistingSubscription(List<string> RadioList)
        {
            List<PacketBase> tempList = new List<PacketBase>();
            foreach (SubscriptionPacket sub in m_activeSubscriptionList)
            {
                // Matches on EntityValue by exact string; a null RadioList throws here.
                if (RadioList.Contains(((SubscriptionPacket)sub).EntityValue))
                {
                    SubscriptionPacket packet = ((ReliableSubscriptionPacket)sub).CreateCancelSubscription();
                    SendSubscription(packet);
                    Thread.Sleep(1750);
                    tempList.Add(sub);
                }
            }

            foreach (SubscriptionPacket sub in tempList)
            {
                m_activeSubscriptionList.Remove(sub);
            }
        }

        /// <summary>
        /// This interface sends a SUBSCRIPTION to PN Server WITHOUT validating the What field, this functionality is
        /// soley for testing&debugging purpose
        /// </summary>
        /// <param name="packet">Subscription packet</param>
        /// <param name="PNip">IP Address of PN</param>
        /// <param name="PNport">Port Number of PN Daemon</param>
        void SendSubscription(SubscriptionPacket packet, IPAddress PNip, int PNport)
        {
            string r_source;
            r_source = GetType().ToString();
            r_source += ":SendSubscription";
            try
            {
                
                try
                {
                    clientConnector.Connect(serverInfo);
                    clientConnector.WriteData(packet.getData());
                }
                catch (ArgumentException e)
                {
                    throw new CommonException(CommonErrorCode.ArgumentException, e);
                }
                catch (SocketException e)
                {
                    throw new CommonException(CommonErrorCode.SocketException, e);
                }
            }
            finally
            {
                clientConnector.ShutdownClient();
            }
            packet.IsPacketRecived = false;
            if (PacketSentOrRecived != null)
            {
                PacketSentOrRecived(packet);
            }
        }

        /// <summary>
        /// This interface connects to the PN based on the configuration-network address
        /// </summary>
        public void ClientConnect()
        {
            clientConnector.Connect(serverInfo);
        }

        /// <summary>
        /// This interface shuts down the client connection towards the PN
        /// </summary>
        public void ClientClose()
        {
            clientConnector.ShutdownClient();
        }

        /// <summary>
        /// This interface is used to send subscription to PN Server on the network address and port based on the configuraion
        /// </summary>
        /// <param name="packet">Subscription Packet</param>
        void SendSubscription(SubscriptionPacket packet)
        {
            // Writes over the existing connection without connecting, so ClientConnect must have
            // opened it and StartListener must have set clientConnector.
            clientConnector.WriteData(packet.getData());
            // Marks the packet as outgoing, since subscribers get sent and received packets
            // through the same event.
            packet.IsPacketRecived = false;
            if (PacketSentOrRecived != null)
            {
                PacketSentOrRecived(packet);
            }
        }

        
        /// <summary>
        /// This Handler is mapped to watcher.PacketRecieved event, so the components
        /// can Call this handler for Each Packet Received and then subsequently this handler
        /// will call the local call back handler which is registered by the applications
        /// </summary>
        /// <param name="pb">Packet Base pointer, this object will ultimately point to either 
        /// Presence or Notify packet based on the packet type revived </param>
        private void handleIncomingPacket(PacketBase pb)
        {
            if (PacketSentOrRecived != null)
            {
                PacketSentOrRecived(pb);
            }
        }

        /// <summary>
        /// This Handler is mapped to watcher.ErrorReceived event, so the components
        /// can Call this handler for Each Error.Received then subsequently this handler
        /// will call the local call back handler which is registered by the applications
        /// </summary>
        /// <param name="Er">Error Report Structure</param>
        private void handleIncomingError(ErrorReport Er)
        {
            if (ErrorReceived != null)
            {
                ErrorReceived(Er);
            }
        }

        /// <summary>
        /// This interface initialises and prepares the link manager watcher component to send subscription packets
        /// and also to receive presence updates from the A10-PN based on the configuration provided ia the
        /// config file.
        /// PC uses TLS to send the subscritpion from any dynamic port(given from the OS on a socket being connected)
        /// PN destination port(from SSL Connection Config file) and to receive the presence updates based on the subsription
        /// pc will use a TCP lsitener and will listen for the packets from PN.
        /// </summary>
        public void StartListener()
        {
                
                // Zero is the default value of SubscriptionType.
                if (Mode == 0)
               {
                    // For TLS scenario listener will be registered to the loopback address- since the connection will be initialied from the TLS Client
                    // to the A10 PN SSL public certificate- which will not have the IP Address of the client embdedded i.e not configured as a common 
                    // name in the subject field.
                   clientConnector = new TLSClientWatcher();
                   // serverListener is static, so all instances share one listener; a listener
                   // that is already running is reused and keeps the handlers registered by the
                   // instance that created it.
                   if (serverListener == null || !serverListener.IsServerRunning())
                   {
                       serverListener = new TLSServerWatcher();
                       serverListener.RegisterIncomingPacketHandler(handleIncomingPacket);
                       serverListener.RegisterIncomingErrorHandler(handleIncomingError);
                   }
               }
               else if (Mode == SubscriptionType.Reliable)
               {
                  
                   // for TCP scenario listener will be set to the interface to which client interacts with as per the fleetmap file- using the network card IP Address
                   clientConnector = new UDPClientConnector();
                   if (serverListener == null || !serverListener.IsServerRunning())
                   {
                       serverListener = new TCPServerListener();
                       serverListener.RegisterIncomingPacketHandler(handleIncomingPacket);
                       serverListener.RegisterIncomingErrorHandler(handleIncomingError);
                   }
               }
               // For a mode other than the two above nothing is created here, so this relies on a
               // listener left by an earlier call.
               if (!serverListener.IsServerRunning())
               {
                   serverListener.StartListener(serverInfo);
               }
                 // Every later subscription carries this port (see CreateSubscription), so
                 // StartListener must run before Subscribe.
                 _PCPortNumber = serverListener.getPortNumber();
        }

        /// <summary>
        /// This interface creates a new Dialog ID required for sending the subscription packet 
        /// </summary>
        /// <returns>16 bit Dialogue ID</returns>
        private UInt16 CreateNewDialogID()
        {
            // Begin looking from 1 up. Note that zero is a reserved dialog id, so don't use it.
            UInt16 nextDialogID = 1;

            // Loop through this all to make sure that it isn't
            // currently being used
            int i = 0;
            // The bound excludes UInt16.MaxValue, so IDs run from 1 to 65534 and the lowest free
            // one wins; with IDs 1, 2 and 4 active this returns 3.
            for (; nextDialogID < UInt16.MaxValue; nextDialogID++)
            {
                // Assume that this id isn't in use
                for (i = 0; i < m_activeSubscriptionList.Count; i++)
                {
                    if (m_activeSubscriptionList[i].DialogID == nextDialogID)
                    {
                        break;
                    }
                }

                // If we got to the end of the active list, the ID is good
                // (the for loop will exit)
                if (i >= m_activeSubscriptionList.Count)
                {
                    return nextDialogID;
                }
            }

            // No id is available!! :(
            return 0;
        }
        #endregion Component_Interface
    }
}
