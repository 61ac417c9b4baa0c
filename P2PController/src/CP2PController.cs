/*
 * Managed front end to the native peer-to-peer adapter. Open converts the hex auth key and the
 * dotted IP address to native formats, opens the native link and registers a callback; Close
 * unregisters it and closes the link. Native link-status callbacks reach ProcessQueueItem either
 * directly or through the SignalQueue worker when the static message-pump flag is set.
 * ProcessQueueItem then queries GetPeerInformation to fill PeerEventArgs and raises the matching
 * connect, mode, address or lost event. Nonzero native return codes become CCustomException
 * throws, and m_bIsOpened makes repeated Open and Close calls return early.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using custom_exception;

namespace P2PController
{
	/// <summary>
	/// Summary of P2PController.
	/// </summary>
	/// 

	internal delegate void DP2PLinkStatusCallback(UInt32 eventType, UInt32 eventID, UInt32 peerID);

    /// <summary>
    /// Contract implemented by CP2PController: four peer events plus lifecycle and peer-query
    /// calls, each of which that class forwards to the native adapter.
    /// </summary>
    public interface IP2PController
    {
        event PeerConnectHandler OnPeerConnected;
        event PeerLostHandler OnPeerLost;
        event PeerModeHandler OnPeerMode;
        event PeerIPPortChangedHandler OnPeerIPPortChanged;


        void Open(System.UInt32 localPeerID, System.UInt32 localPeerPortNumber,
            string remoteIntermAddress, System.UInt32 remoteIntermPort, byte[] authKey,
            System.UInt32 timeout, int systemType);
        void Close();
        void StopSignaling();
        void GetPeerMapData(ref System.Byte[] peerMapData );
        void UpdateXNLConnectionStatus(System.UInt32 peerID, bool status);
        void SendDeregistration(System.UInt32 peerID);
        void SendDeregistrationToAll();
        void GetPeerInformation(System.UInt32 peerID, out string peerIPAddress, out System.UInt16 peerPort,
		    out System.Byte slot1Config, out System.Byte slot2Config, out System.Byte signalingMode, out System.Byte stateStatus,
		    out System.Boolean intermPeer, out System.Boolean voiceCallSupport, out System.Boolean dataCallSupport,
            out System.Boolean packetAuthentication, out System.Boolean xnlSlaveDevice, out System.Boolean xnlMasterDevice
            , out System.Boolean xnlConnectionStatus );
    };


    /// <summary>
    /// All four events share one signature; which PeerEventArgs fields get filled depends on the
    /// event kind, as set up in ProcessQueueItem.
    /// </summary>
    public delegate void PeerModeHandler(object sender, PeerEventArgs peerArgs);
    public delegate void PeerIPPortChangedHandler(object sender, PeerEventArgs peerArgs);
    public delegate void PeerLostHandler(object sender, PeerEventArgs eventArgs);
    public delegate void PeerConnectHandler(object sender, PeerEventArgs eventArgs);


	public class CP2PController : IP2PController
	{
        /// <summary>
        /// Static, so it applies to every controller in the process: when true, Open starts the
        /// shared SignalQueue worker, callbacks are queued instead of handled inline, and
        /// StopSignaling terminates the worker.
        /// </summary>
        private static bool bUseMessagePump = false;

        /// <summary>
        /// MethodImplOptions.Synchronized on an instance accessor locks on this instance, so
        /// concurrent subscribe and unsubscribe calls do not lose updates to the backing delegate;
        /// the three events below work the same way.
        /// </summary>
        public event PeerConnectHandler OnPeerConnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.Connected += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.Connected -= value; }
        }

        public event PeerModeHandler OnPeerMode
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.Mode += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.Mode -= value; }
        }

        public event PeerIPPortChangedHandler OnPeerIPPortChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.IPPort += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.IPPort -= value; }
        }

        public event PeerLostHandler OnPeerLost
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.Lost += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.Lost -= value; }
        }

        /// <summary>
        /// Backing delegates for the public events; ProcessQueueItem checks each one for null and
        /// invokes it directly.
        /// </summary>
        PeerConnectHandler Connected;
        PeerModeHandler Mode;
        PeerIPPortChangedHandler IPPort;
        PeerLostHandler Lost;

        /// <summary>
        /// Held in a field so the delegate handed to native code stays reachable and is not garbage
        /// collected while the native side can still call it.
        /// </summary>
        DP2PLinkStatusCallback dP2PLinkStatusCallback;


        /// <summary>
        /// True between a successful native Open and a successful Close; both methods return early
        /// when it already has the target value.
        /// </summary>
        private bool m_bIsOpened;

        //
		// Constructor
		//
		public CP2PController()
		{
			this.m_bIsOpened = false;
		}

        //
		// StartOSALMainThread
		//
        static public void StartOSALMainThread()
        {
            // Process-wide native start; the native call returns only a bool, so failure is
            // reported with the fixed error ID 0xFFFF.
            if(false == WrapP2PControllerAdapter.StartOSALMainThread())
            {
				CCustomException exception = CCustomExceptionHandler.CreateException(0xFFFF, "CP2PController", "StartOSALMainThread",Environment.StackTrace.ToString());
				throw exception;
            }
        }

        //
		// StopOSALMainThread
		//
        static public void StopOSALMainThread()
        {
			// Mirrors StartOSALMainThread, with the same fixed error ID on failure.
			if(false == WrapP2PControllerAdapter.StopOSALMainThread())
			{
				CCustomException exception = CCustomExceptionHandler.CreateException(0xFFFF, "CP2PController", "StopOSALMainThread",Environment.StackTrace.ToString());
                throw exception;
            }
        }

		//
		// Open
		//
        public void Open(System.UInt32 localPeerID, System.UInt32 localPeerPortNumber,
            string remoteIntermAddress, System.UInt32 remoteIntermPort, byte[] authKey,
            System.UInt32 timeout, int systemType)
		{
			System.UInt32 retValue;
			System.UInt32 convTimeout;
            IPAddress remoteIntermIP;

            System.UInt32 s2u_retValue = 0;
            byte[] byteArray;

            int k;
            int h;
            int l;
            int m;

            bool bFoundValidAuthKey = false;

            // A second Open on an opened controller is ignored, even when its arguments differ.
            if (m_bIsOpened == true)
			{
				return;
			}
            if (bUseMessagePump == true)
            {
                SignalQueue signalQueue = SignalQueue.Instance;
                signalQueue.StartProcess();
            }
            // Scans for any nonzero hex digit; int.Parse throws FormatException on a non-hex
            // character, so the key has to be ASCII hex text.
            if (authKey != null && authKey.GetLength(0) > 0)
            {
                for (k = 0; k < authKey.Length; k++)
                {
                    h = int.Parse(System.Text.Encoding.ASCII.GetString(authKey, k, 1), System.Globalization.NumberStyles.HexNumber);
                    if (h != 0)
                    {
                        bFoundValidAuthKey = true;
                        break;
                    }
                }
            }

            if (bFoundValidAuthKey == true)
            {
                byteArray = new byte[20];
                // Walks from the last character backwards two at a time, filling byteArray from
                // index 19 down, so the key is right-aligned and leading bytes stay zero. Example:
                // "1A3" puts 0xA3 at index 19, and the unpaired leading "1" becomes 0x01 at index
                // 18. Room exists for at most 40 characters; with more, m reaches zero first and
                // byteArray[m - 1] throws IndexOutOfRangeException.
                l = authKey.Length - 1;
                m = 20;
                while (l >= 0)
                {
                    k = (l - 1) >= 0 ? int.Parse(System.Text.Encoding.ASCII.GetString(authKey, l - 1, 1), System.Globalization.NumberStyles.HexNumber) : 0;
                    h = int.Parse(System.Text.Encoding.ASCII.GetString(authKey, l, 1), System.Globalization.NumberStyles.HexNumber);
                    byteArray[m - 1] = (byte)(k * 16 + h);
                    l = l - 2;
                    m--;
                }

                authKey = byteArray;
                byteArray = null;
            }
            else
            {
                // Null, empty or all-zero-digit input passes null to the native layer instead of a
                // packed key.
                authKey = null;
            }

            convTimeout = timeout * 10; //convert seconds to 10th of second

            // IPAddress.Parse throws on a null or malformed string before any native call is made.
            remoteIntermIP = IPAddress.Parse(remoteIntermAddress);
            s2u_retValue = 0;
            byteArray = remoteIntermIP.GetAddressBytes();
            for (k = 0; k < byteArray.Length; k++)
            {
                s2u_retValue <<= 8;
                s2u_retValue |= byteArray[k];
            }

			retValue = WrapP2PControllerAdapter.Open(localPeerID, localPeerPortNumber,
                s2u_retValue, remoteIntermPort, authKey, convTimeout, systemType);
			if(0 != retValue)
			{
				// Only the low 16 bits of the native code become the error ID, e.g. 0x00050012
				// gives 0x12.
				CCustomException exception = CCustomExceptionHandler.CreateException((UInt32) (retValue & 0x0000FFFF),this.GetType().ToString(),"Open",Environment.StackTrace.ToString());
                throw exception;
			}
            
			// Set before the listener is registered, so a throw from the registration below leaves
			// the controller marked open: a later Open returns at once, while Close still runs its
			// teardown.
			this.m_bIsOpened = true;

            dP2PLinkStatusCallback = new DP2PLinkStatusCallback(P2PLinkStatusCallback);
            if (dP2PLinkStatusCallback == null)
            {
                CCustomException exception = CCustomExceptionHandler.CreateException(1366, this.GetType().ToString(), "Open",
                Environment.StackTrace.ToString());
                throw exception;
            }

			// Once registered, native code delivers link events through P2PLinkStatusCallback.
			retValue = WrapP2PControllerAdapter.RegisterP2PLinkStatusListener(dP2PLinkStatusCallback);
			if(0 != retValue)
			{
				CCustomException exception = CCustomExceptionHandler.CreateException((UInt32) (retValue & 0x0000FFFF),this.GetType().ToString(),"Open",Environment.StackTrace.ToString());
                throw exception;
            }
        }

		//
		// P2PLinkStatusCallback
		// This method is deligate. This method is called by Native Client 
		//
        private void P2PLinkStatusCallback(System.UInt32 eventType, System.UInt32 eventID, System.UInt32 peerID)
		{
			// Peer ID 0 is dropped, which also keeps any queued item from matching the all-zero
			// stop item that SignalQueue.Terminal uses.
			if(0 == peerID)
			{
				return;
			}
            // With the pump, the event is handled later on the SignalQueue worker thread; without
            // it, handlers run on whatever thread the native code calls back on.
            if (bUseMessagePump == true)
            {
                SignalQueue signalQueue = SignalQueue.Instance;

                QueueItem signalItem = new QueueItem();
                signalItem.controller = this;
                signalItem.eventType = eventType;
                signalItem.eventID = eventID;
                signalItem.peerID = peerID;
                signalQueue.Add(signalItem);
            }
            else
            {
                ProcessQueueItem(eventType, eventID, peerID);
            }
		}

		//
		// Close
		//
		public void Close()
		{
            System.UInt32 retValue; 
            if (this.m_bIsOpened == false)
			{
				return;
			}

			// The listener is removed before the native close; a failure at either step throws
			// with m_bIsOpened still true, so Close can be called again.
			retValue = WrapP2PControllerAdapter.UnregisterP2PLinkStatusListener();
			if(0 != retValue)
			{
				CCustomException exception = CCustomExceptionHandler.CreateException((UInt32) (retValue & 0x0000FFFF),this.GetType().ToString(),"Close",Environment.StackTrace.ToString());
                throw exception;
			}
			
			retValue = WrapP2PControllerAdapter.Close();

			if(0 != retValue)
			{
				CCustomException exception = CCustomExceptionHandler.CreateException((UInt32) (retValue & 0x0000FFFF),this.GetType().ToString(),"Close",Environment.StackTrace.ToString());
                throw exception;
			}

            this.m_bIsOpened = false; 
		}

        //
        // StopSignaling
        //
        public void StopSignaling()
        {
            // Without the pump there is nothing to stop; with it, Terminal discards queued events
            // and blocks until the worker has taken the stop item.
            if (bUseMessagePump == true)
            {
                SignalQueue signalQueue = SignalQueue.Instance;
                signalQueue.Terminal();
            }
        }

        //
		// GetPeerMapData
		//
		public void GetPeerMapData(ref System.Byte[] peerMapData)
		{

            System.UInt32 retValue;
            System.IntPtr hptr;
            System.UInt32 length;
            
            int intLength;

            // Native code allocates the buffer and returns its pointer and byte length; the bytes
            // are copied into a managed array and the buffer is then handed back with ReleaseMem.
            retValue = WrapP2PControllerAdapter.GetPeerMapData(out hptr, out length);
            if (0 != retValue)
			{
				CCustomException exception = CCustomExceptionHandler.CreateException((UInt32) (retValue & 0x0000FFFF),this.GetType().ToString(),"GetPeerMapData",Environment.StackTrace.ToString());
                throw exception;
			}

            intLength = System.Convert.ToInt32(length);

            // A zero length or null pointer leaves peerMapData null rather than an empty array, so
            // callers see null.
            if (0 == intLength || IntPtr.Zero.Equals(hptr))
            {
                WrapP2PControllerAdapter.ReleaseMem(hptr);
                peerMapData = null;
                return;
            }

            peerMapData = new byte[intLength];
            if (null == peerMapData)
            {
                WrapP2PControllerAdapter.ReleaseMem(hptr);
                CCustomException exception = CCustomExceptionHandler.CreateException(1366,
                    this.GetType().ToString(), "GetPeerMapData", Environment.StackTrace.ToString());
                throw exception;
            }

            // A copy failure releases the native buffer first and is then reported as error 1363.
            try
            {
                Marshal.Copy(hptr, peerMapData, 0, intLength);
            }

            catch (System.Exception)
            {
                WrapP2PControllerAdapter.ReleaseMem(hptr);
                CCustomException exception = CCustomExceptionHandler.CreateException(1363,
                    this.GetType().ToString(), "GetPeerMapData", Environment.StackTrace.ToString());
                throw exception;
			}

            // Released only after the copy, since peerMapData now holds its own copy of the bytes.
            WrapP2PControllerAdapter.ReleaseMem(hptr);
		}

		//
		// SendDeregistration
		//
        public void SendDeregistration(System.UInt32 peerID)
		{
            System.UInt32 retValue;

            // The native failure code is not passed on: any nonzero result throws with the fixed
            // ID 1, and the other peer calls below do the same.
            retValue = WrapP2PControllerAdapter.SendDeregistration(peerID);
			if(0 != retValue)
			{
				CCustomException exception = CCustomExceptionHandler.CreateException(1,this.GetType().ToString(),"SendDeregistration",Environment.StackTrace.ToString());
                throw exception;
			}
		}

		//
		// SendDeregistrationToAll
		//
        public void SendDeregistrationToAll()
		{
            System.UInt32 retValue;
            retValue = WrapP2PControllerAdapter.SendDeregistrationToAll();

			if(0 != retValue)
			{
				CCustomException exception = CCustomExceptionHandler.CreateException(1,this.GetType().ToString(),"SendDeregistrationToAll",Environment.StackTrace.ToString());
                throw exception;
			}
        }

		//
		// GetPeerInformation
		//
        public void GetPeerInformation(System.UInt32 peerID, out System.String peerIPAddress, 
			out System.UInt16 peerPort,out System.Byte slot1Config, out System.Byte slot2Config, 
			out System.Byte signalingMode, out System.Byte stateStatus, out System.Boolean intermPeer, 
			out System.Boolean voiceCallSupport, out System.Boolean dataCallSupport, 
			out System.Boolean packetAuthentication, out System.Boolean xnlSlaveDevice, 
			out System.Boolean xnlMasterDevice, out System.Boolean xnlConnectionStatus )
		{
            System.UInt32 retValue;

            System.UInt32 ipAddress;

            System.Byte peerMode;

            System.UInt32 peerServices;

            // The native call returns packed fields: the IPv4 address as a UInt32, a one-byte peer
            // mode and a services bitmask, which are unpacked below.
            retValue = WrapP2PControllerAdapter.GetPeerInformation(peerID, out ipAddress, out peerPort, out peerMode, out peerServices);

            if (0 != retValue)
			{
				CCustomException exception = CCustomExceptionHandler.CreateException(1,this.GetType().ToString(),"GetPeerInformation",Environment.StackTrace.ToString());
                throw exception;
			}

            // Reverses the byte order because IPAddress(long) reads its value in network order
            // from memory; on a little-endian host, native 0xC0A8010A becomes 0x0A01A8C0 and is
            // shown as 192.168.1.10.
            System.UInt32 s2u_peerIPAddress = (ipAddress & 0x000000FFU) << 24 | (ipAddress & 0x0000FF00U) << 8 |
                (ipAddress & 0x00FF0000U) >> 8 | (ipAddress & 0xFF000000U) >> 24;

            IPAddress jobj = new IPAddress(s2u_peerIPAddress);
            peerIPAddress = jobj.ToString();

			// peerMode holds four 2-bit fields: bits 0-1 slot 2, bits 2-3 slot 1, bits 4-5
			// signalling mode and bits 6-7 state. Example: 0xB6 gives slot1Config 1, slot2Config
			// 2, signalingMode 3 and stateStatus 2.
			slot1Config = (System.Byte)((peerMode & P2PControllerConstants.SLOT1_ASSIGNMENT_BIT_MASK) >> 2);
			slot2Config = (System.Byte)(peerMode & P2PControllerConstants.SLOT2_ASSIGNMENT_BIT_MASK);
			signalingMode = (System.Byte)((peerMode & P2PControllerConstants.SIGNALING_MODE_BIT_MASK) >> 4);
			stateStatus = (System.Byte)((peerMode & P2PControllerConstants.PEER_STATE_STATUS_BIT_MASK) >> 6);
            // Each service flag is a single bit of peerServices, using bit 0 and bits 2 to 7; bit
            // 1 is not read.
            intermPeer =  (peerServices & 0x00000001U) == 0x00000001U; 
            voiceCallSupport = (peerServices & 0x00000004U) == 0x00000004U;
			dataCallSupport = (peerServices & 0x00000008U) == 0x00000008U;
			packetAuthentication = (peerServices & 0x00000010U) == 0x00000010U;
			xnlSlaveDevice = (peerServices & 0x00000020U) == 0x00000020U;
			xnlMasterDevice = (peerServices & 0x00000040U) == 0x00000040U;
			xnlConnectionStatus = (peerServices & 0x00000080U) == 0x00000080U;
		}

		//
		// UpdateXNLConnectionStatus
		//
		public void UpdateXNLConnectionStatus(System.UInt32 peerID, System.Boolean status)
		{
			// The native call reports success as a bool, so there is no error code to forward.
			if(false == WrapP2PControllerAdapter.UpdateXNLConnectionStatus(peerID, status))
			{
				CCustomException exception = CCustomExceptionHandler.CreateException(1,this.GetType().ToString(),"UpdateXNLConnectionStatus",Environment.StackTrace.ToString());
                throw exception;
			}
		}

        //
		// ProcessQueueItem
		//
        public void ProcessQueueItem(UInt32 eventType, UInt32 eventID, UInt32 peerID)
		{
			// Dispatches on eventType, and types not listed here are ignored. Handlers run on the
			// caller's thread, which is either the native callback thread or the SignalQueue
			// worker.
			if(P2PControllerConstants.LE_LINK_STATUS_UPDATE_EVENT == eventType)
			{
				// Of the link-status opcodes only REMOVE raises an event, and it carries only
				// peerID; the other opcodes and unmatched IDs raise nothing.
				switch (eventID)
				{
					case P2PControllerConstants.UNKNOWN_LINK_STATUS_OPCODE: 
						break;
					case P2PControllerConstants.REGISTERING_LINK_STATUS_OPCODE: 
						break;
					case P2PControllerConstants.ACTIVE_LINK_STATUS_OPCODE: 
						break;
					case P2PControllerConstants.IDLE_LINK_STATUS_OPCODE: 
						break;
					case P2PControllerConstants.REMOVE_LINK_STATUS_OPCODE: 
						if (null != this.Lost)
						{
                            PeerEventArgs peerEventArgs = new PeerEventArgs();
							peerEventArgs.peerID = peerID;
							this.Lost(this, peerEventArgs); 
						}
						break;
				}
				return;
			}
			else if(P2PControllerConstants.LE_PEER_SERVICES_UPDATE_EVENT == eventType)
			{
				// Peer details are fetched only when someone is subscribed; if the lookup throws,
				// the event is dropped silently rather than raised with partial data.
				if(null != this.Connected)
				{
                    PeerEventArgs peerEventArgs = new PeerEventArgs();
					peerEventArgs.peerID = peerID;
					try
					{
						this.GetPeerInformation(peerEventArgs.peerID,
							out peerEventArgs.peerIPAddress,out peerEventArgs.peerPort,
							out peerEventArgs.slot1Config, out peerEventArgs.slot2Config, out peerEventArgs.signalingMode,
							out peerEventArgs.stateStatus, out peerEventArgs.intermPeer,out peerEventArgs.voiceCallSupport,
							out peerEventArgs.dataCallSupport, out peerEventArgs.packetAuthentication,
							out peerEventArgs.xnlSlaveDevice, out peerEventArgs.xnlMasterDevice,
							out peerEventArgs.xnlConnectionStatus);
					}
					catch(Exception)
					{                       
						return;
					}
					this.Connected(this, peerEventArgs);
				}
			}
			else if(P2PControllerConstants.LE_PEER_MODE_UPDATE_EVENT == eventType)
			{
				if(null != this.Mode)
				{
                    PeerEventArgs peerEventArgs = new PeerEventArgs();
					peerEventArgs.peerID = peerID;
					try
					{
						this.GetPeerInformation(peerEventArgs.peerID,
							out peerEventArgs.peerIPAddress,out peerEventArgs.peerPort,
							out peerEventArgs.slot1Config, out peerEventArgs.slot2Config, out peerEventArgs.signalingMode,
							out peerEventArgs.stateStatus, out peerEventArgs.intermPeer,out peerEventArgs.voiceCallSupport,
							out peerEventArgs.dataCallSupport, out peerEventArgs.packetAuthentication,
							out peerEventArgs.xnlSlaveDevice, out peerEventArgs.xnlMasterDevice,
							out peerEventArgs.xnlConnectionStatus);
					}
					catch(Exception)
					{         
						return;
					}
					// Here eventID is a bitmask of the changed mode fields, using the same masks
					// as peerMode: e.g. 0x30 sets only signalingModeChange, and either slot mask
					// sets slotChange.
					if(0 < (eventID & P2PControllerConstants.PEER_STATE_STATUS_BIT_MASK))
					{
						peerEventArgs.stateStatusChange = true;
					}
					if(0 < (eventID & P2PControllerConstants.SIGNALING_MODE_BIT_MASK))
					{
						peerEventArgs.signalingModeChange = true;
					}
					if(0 < (eventID & P2PControllerConstants.SLOT1_ASSIGNMENT_BIT_MASK))
					{
						peerEventArgs.slotChange = true;
					}
					if(0 < (eventID & P2PControllerConstants.SLOT2_ASSIGNMENT_BIT_MASK))
					{
						peerEventArgs.slotChange = true;
					}
					this.Mode(this,peerEventArgs);
				}
			}
			else if(P2PControllerConstants.LE_PEER_IP_PORT_EVENT == eventType)
			{
				// Address changes carry the freshly queried IP and port; a failed lookup drops the
				// event, as in the branches above.
				if (null != this.IPPort)
				{
                    PeerEventArgs peerEventArgs = new PeerEventArgs();
					peerEventArgs.peerID = peerID;
					try
					{
						this.GetPeerInformation(peerEventArgs.peerID,
							out peerEventArgs.peerIPAddress,out peerEventArgs.peerPort,
							out peerEventArgs.slot1Config, out peerEventArgs.slot2Config, out peerEventArgs.signalingMode,
							out peerEventArgs.stateStatus, out peerEventArgs.intermPeer,out peerEventArgs.voiceCallSupport,
							out peerEventArgs.dataCallSupport, out peerEventArgs.packetAuthentication,
							out peerEventArgs.xnlSlaveDevice, out peerEventArgs.xnlMasterDevice,
							out peerEventArgs.xnlConnectionStatus);
					}
					catch(Exception)
					{         
						return;
					}
					
					this.IPPort(this,peerEventArgs);
				}
			}
		}
	}

}
