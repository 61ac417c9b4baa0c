/*
 * Sends a presence subscription through LinkManager and blocks until a notify message arrives or
 * the configured timeout passes. InitiateConnection resets shared state, asks LinkManager to
 * subscribe, then waits on signalPacket. HandlePacket copies presence data into the public fields
 * through the PresenceInfo singleton and sets the signal, while ErrorReceived copies error codes.
 * Both remove placeholder handlers, and the waiting side reads the result only when one of the two
 * events has lost all its subscribers. The PresenceInfo and ErrorReporter singletons are shared
 * with every other instance.
 */
using System;
using System.Threading;
using System.Diagnostics;
using SSLMangrComp.ConnectionLayer;
using Pritatro.Common.CustomException;
using SSLMangrComp.Packets;

namespace SSLMangrComp
{
    public class ConnectionManager
    {
        #region Variable Declartions
        public PresenceInfo_CallBack m_pCB;
        public ReportOnError_CallBack m_eCB;
        private PresenceInfo m_PI = PresenceInfo.Instance;
        private ErrorReporter m_ER = ErrorReporter.Instance;
        private int mExpire;
        private EntitiesTypes mEntityType = EntitiesTypes.DeviceID;
        private string mEntity = "0";
        /// <summary>
        /// Passed unchanged as the events argument of both Subscribe overloads, while every other
        /// Subscribe argument comes from PnConnectionConfig.
        /// </summary>
        private string mEvents = "12";
        private SubscriptionType mMode;
        private string mTimeout = String.Empty;
        public string strRadIP = String.Empty;
        public string strSubState = String.Empty;
        public string strDeviceId = String.Empty;
        public string strEntityType = String.Empty;
        /// <summary>
        /// Default event value, restored by ResetParentDataObjects.
        /// </summary>
        public uint reEventValue = 2u;
        public uint psPresenceState;
        public int nErrorCategory = 0;
        public int nErrorId = 0;

        /// <summary>
        /// Created unsignalled; HandlePacket sets it and a single WaitOne consumes it, after which
        /// it resets itself.
        /// </summary>
        private AutoResetEvent signalPacket = new AutoResetEvent(false);
        public delegate void ErrorReceivedHandle(ErrorReport report);

        private SecureClientConfiguration secureClientConfig;
        private SecureServerConfiguration secureServerConfig;
        private ConnectionConfig PnConnectionConfig;

        private LinkManager _linkManager;
        /// <summary>
        /// Forwarded only to the reliable-mode Subscribe overload.
        /// </summary>
        private bool isDisconnectFromClient;

        #endregion

        public event PacketRecivedHandle PacketReceived;
        public event ErrorReceivedHandle HandleError;
     
        #region Properties

        public int Expire
        {
            get { return this.mExpire; }
            set { this.mExpire = value; }
        }
        public EntitiesTypes EntityType
        {
            get { return this.mEntityType; }
            set { this.mEntityType = value; }
        }
        public string Entity
        {
            get { return this.mEntity; }
            set { this.mEntity = value; }
        }

        public string subEvents
        {
            get { return this.mEvents; }
            set { this.mEvents = value; }
        }
        public SubscriptionType Mode
        {
            get { return this.mMode; }
            set { this.mMode = value; }
        }

        public string Timeout
        {
            get { return this.mTimeout; }
            set { this.mTimeout = value; }
        }

        public ConnectionConfig ConnConfig
        {
            get
            {
                return PnConnectionConfig;
            }
            set
            {
                PnConnectionConfig = value;
            }
        }

        public SecureClientConfiguration SecureClient
        {
            get
            {
                return secureClientConfig;
            }
            set
            {
                secureClientConfig = value;
            }
        }
        public SecureServerConfiguration SecureServer
        {
            get
            {
                return secureServerConfig;
            }
            set
            {
                secureServerConfig = value;
            }
        }
        #endregion
       
        /// <summary>
        /// Wires the presence and error callbacks to this instance and subscribes to LinkManager
        /// before the public constructor copies in the configuration.
        /// </summary>
        private ConnectionManager()
        {
            m_pCB = new PresenceInfo_CallBack(SetParentDataObjects);
            m_eCB = new ReportOnError_CallBack(SetErrorDataObjects);
            _linkManager = new LinkManager();
            if (null != _linkManager)
            {
                _linkManager.PacketSentOrRecived += new LinkManager.PacketSendOrRecievedHandle(HandlePacket);
                _linkManager.ErrorReceived += new LinkManager.ErrorRecievedHandle(ErrorReceived);
            }
        }

        public ConnectionManager(PNConnectionInfo pnConnectionInfo, bool disconnectFromClient)
            : this()   
        {
            this.PnConnectionConfig = pnConnectionInfo.PNConnectionConfig;
            this.secureClientConfig = pnConnectionInfo.TLSClientConfig;
            this.secureServerConfig = pnConnectionInfo.TLSServerConfig;

            this.isDisconnectFromClient = disconnectFromClient;

            this.mMode = pnConnectionInfo.PNConnectionConfig.SubscriptionMode;
            // Kept as text and parsed back to seconds in WaitUntilResultReturnsOrTimout.
            this.mTimeout = pnConnectionInfo.PNConnectionConfig.ConnectionAttemptTimeout.ToString();
        }

        #region EventHandlers
        /// <summary>
        /// Records the link error and removes the placeholder handlers but does not set
        /// signalPacket, so a waiting InitiateConnection reads the error only after its timeout
        /// elapses.
        /// </summary>
        private void ErrorReceived(ErrorReport errorReport)
        {
            this.nErrorCategory = (int)errorReport.ErrCat;
            this.nErrorId = (int)errorReport.ErrorID;
            RemoveHandles();
        }
        
        private void HandlePacket(PacketBase packet)
        {
            DateTime receiveTime = packet.PacketDataTime;
            String time = receiveTime.ToLongTimeString();
            String dlgid = packet.DialogID.ToString();
            string packetName = packet.getPacketDescription();
            string PName = packet.getPacketDescription();
            // Only notify messages are handled; any other packet leaves the waiter blocked.
            if (PName == "Reliable Notify Message" || PName == "Unreliable Notify Message")
            {
                PresenceInfo pr = PresenceInfo.Instance;
                PresenceNotification Pn = new PresenceNotification();
                Pn = pr.SendPresenceNotification(packet);
                if (null != PacketReceived)
                {
                    PacketReceived(packet);
                }
                
                // Registers m_pCB and then invokes it, so SetParentDataObjects fills the public
                // fields before signalPacket is set and the waiter reads them.
                pr.SendPresenceInfo(m_pCB);
                pr.CallPresenceInfoCallback(ref Pn);
                RemoveHandles();
                signalPacket.Set();
            }
        }
        /// <summary>
        /// Removing the placeholder handlers is how completion is flagged: once an event has no
        /// subscribers left, the wait reads the result. Only ConnectionManager_PacketReceived and
        /// ConnectionManager_ErrorReceived are removed, so any handler attached from outside keeps
        /// its event non-null.
        /// </summary>
        private void RemoveHandles()
        {
            if (null != PacketReceived)
            {
                PacketReceived -= ConnectionManager_PacketReceived;
            }
            if (null != HandleError)
            {
                HandleError -= ConnectionManager_ErrorReceived;
            }
        }
      
        #endregion

        #region PublicMethods
        /// <summary>
        /// Error category and ID come from the ErrorReporter singleton, so a presence update also
        /// overwrites any error recorded earlier in this instance.
        /// </summary>
        public void SetParentDataObjects(ref PresenceNotification Pn)
        {
            this.strRadIP = Pn.IPAddr;
            this.strSubState = Pn.SubscriptionState;
            this.strDeviceId = Pn.DeviceId;
            this.strEntityType = Pn.EntityType;
            this.reEventValue = (uint)Pn.EventValue;
            this.psPresenceState = (uint)Pn.PresenceState;
            this.nErrorCategory = (int)m_ER.ReportCategory;
            this.nErrorId = (int)m_ER.ReportId;
            
        }
        /// <summary>
        /// Restores the same values the field initializers give, so a new attempt starts with no
        /// presence or error data.
        /// </summary>
        public void ResetParentDataObjects()
        {
            this.strRadIP = String.Empty;
            this.strSubState = String.Empty;
            this.strDeviceId = String.Empty;
            this.strEntityType = String.Empty;
            this.reEventValue = 2u;
            this.psPresenceState = 0u;
            this.nErrorCategory = 0;
            this.nErrorId = 0;
        }

        public void SetErrorDataObjects(ref ErrorReport ErrorRep)
        {
            this.nErrorCategory = (int)ErrorRep.ErrCat;
            this.nErrorId = (int)ErrorRep.ErrorID;
        }
        /// <summary>
        /// Returns the presence state as 0, 1 or 2 when a result is read, -7 when none arrived in
        /// time, and 0 when a non-timeout failure is swallowed because the ErrorReporter already
        /// holds a category. Preparation failures other than CommonException become
        /// EC_CANNOT_GET_IP.
        /// </summary>
        public int InitiateConnection(ref PresenceNotification presNot,ref ErrorReport err)
        {
            int subStatus = 0;
            bool Fail = false;
            try
            {
                PrepareForConnection();
            }
            catch (CommonException)
            {
                throw;
            }
            catch(Exception )
            {
                Fail = true;
                throw new CommonException(CommonErrorCode.EC_CANNOT_GET_IP);
            }
            if (!Fail)
            {
                try
                {
                    // Placeholder handlers; their later removal by RemoveHandles signals that a
                    // result or an error has come in.
                    PacketReceived += ConnectionManager_PacketReceived;
                    HandleError += ErrorReceived;
                    // Reliable mode passes the disconnect flag and both TLS configurations; other
                    // modes use the shorter overload.
                    if (mMode == SubscriptionType.Reliable)
                    {
                        this._linkManager.Subscribe(PnConnectionConfig.Expiration,
                                                        PnConnectionConfig.EntityType,
                                                        PnConnectionConfig.EntityValue,
                                                        this.mEvents,
                                                        PnConnectionConfig.SubscriptionMode,
                                                        PnConnectionConfig.PnIp,
                                                        PnConnectionConfig.PnPort,
                                                        isDisconnectFromClient,
                                                        secureClientConfig,
                                                        secureServerConfig);
                    }
                    else
                    {
                        this._linkManager.Subscribe(PnConnectionConfig.Expiration,
                                                        PnConnectionConfig.EntityType,
                                                        PnConnectionConfig.EntityValue,
                                                        this.mEvents,
                                                        PnConnectionConfig.SubscriptionMode,
                                                        PnConnectionConfig.PnIp,
                                                        PnConnectionConfig.PnPort);
                    }
                                            
                    subStatus = WaitUntilResultReturnsOrTimout(ref presNot,ref err);
                }
                catch (Exception ex)
                {
                    if (ex is CommonException)
                    {
                        throw;
                    }
                    else if (ex is TimeoutException)
                    {
                        throw new CommonException(CommonErrorCode.EC_TIMEOUT, ex);
                    }
                    else if (m_ER.ReportCategory == 0u)
                    {
                        // Other failures are rethrown only while the ErrorReporter has no
                        // category; otherwise they are swallowed and subStatus stays 0.
                        throw new CommonException(CommonErrorCode.EC_LINK_SERVICE_ERROR, ex);
                    }
                }
            }
            return subStatus;
        }

        public void StopListener()
        {
            Debug.WriteLine("stopping listeners");
            // Passes the subscription mode of the current configuration to LinkManager.
            _linkManager.shutDownListen(this.mMode);
        }
        #endregion

        #region Private Methods
        private void PrepareForConnection()
        {
            Debug.WriteLine("Preparing for connection");
            // Clears a signal left by a packet that arrived after an earlier wait timed out, so it
            // cannot end this wait early.
            signalPacket.Reset();
            ResetParentDataObjects();
            // LinkManager is given m_eCB, which writes any error it is called with into
            // nErrorCategory and nErrorId.
            this._linkManager.SetTimeOut(PnConnectionConfig.ConnectionAttemptTimeout, m_eCB);
            this.m_PI.ResetPresenceNotification();
            this.m_ER.ResetErrorReport();
        }

        #region EventHandleMethods
        private void ConnectionManager_PacketReceived(PacketBase packet)
        {
            Debug.WriteLine("Callback on packet received");
        }
        private void ConnectionManager_ErrorReceived(ErrorReport report)
        {
            Debug.WriteLine("Callback on error received");
        }
       
        #endregion

        private int WaitUntilResultReturnsOrTimout(ref PresenceNotification myReturnPn, ref ErrorReport myReturnErr)
        {
            // -7 marks that no result was read; it also seeds sTimeOut, though TryParse overwrites
            // that with 0 when mTimeout is not a number.
            int subStatus = -7;
            int sTimeOut = subStatus; 
            DateTime expTime = DateTime.Now;
            Int32.TryParse(this.mTimeout, out sTimeOut);
            // Two seconds are taken off when possible: a timeout of "10" waits 8000 ms, "1" waits
            // 1000 ms, and an unparsable value waits 0 ms.
            if (sTimeOut >= 2) sTimeOut = sTimeOut - 2;
            // The wait result is ignored; the handler state checked below decides whether a result
            // came in.
            signalPacket.WaitOne(sTimeOut * 1000);
            // Either event being left without subscribers means RemoveHandles has removed its last
            // handler.
            if (null == PacketReceived || null == HandleError)
            { 
                // A presence state outside 0 to 2 leaves subStatus at -7.
                if(this.psPresenceState == 2u)
                {
                    subStatus = 2;
                }
                if(this.psPresenceState == 1u)
                {
                    subStatus = 1;
                }
                if(this.psPresenceState == 0u)
                {
                    subStatus = 0;
                }
                myReturnPn.DeviceId = this.strDeviceId;
                myReturnPn.EntityType = this.strEntityType;
                myReturnPn.EventValue = (RequestEvent)this.reEventValue;
                myReturnPn.IPAddr = this.strRadIP;
                myReturnPn.PresenceState = (PresenceState)this.psPresenceState;
                myReturnPn.SubscriptionState = this.strSubState;
                
                // A non-zero error category turns the stored error ID into the CommonException
                // code.
                if (this.nErrorCategory != 0)
                {
                    throw new CommonException((CommonErrorCode)this.nErrorId);
                }
            }

            // With no result, listening is shut down before -7 is returned.
            if (subStatus == -7)
            {
                _linkManager.shutDownListen(this.mMode);
            }

            return subStatus;
        }
        #endregion
    }
}
