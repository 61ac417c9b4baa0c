/*
 * Carries one peer's state to event handlers. CP2PController sets peerID first and, for connect,
 * mode and address events, fills the rest from GetPeerInformation; lost events carry only peerID.
 */
using System;


namespace P2PController
{
	/// <summary>
	///  Summary description for PeerEventArgs.
	/// </summary>
	public class PeerEventArgs : EventArgs
	{
		public UInt32 peerID;
		public string peerIPAddress;
		public UInt16 peerPort;
		public byte slot1Config;
		public byte slot2Config;
		public byte signalingMode;
		public byte stateStatus;
		public bool intermPeer;
		public bool voiceCallSupport;
		public bool dataCallSupport;
		public bool packetAuthentication;
		public bool xnlSlaveDevice;
		public bool xnlMasterDevice;
		public bool xnlConnectionStatus;
		/// <summary>
		/// The three change flags are set only for mode-update events, from the eventID bitmask,
		/// and stay false for every other event kind.
		/// </summary>
		public bool signalingModeChange;
		public bool stateStatusChange;
		public bool slotChange;


		/// <summary>
		/// Constructor
		/// </summary>
		public PeerEventArgs()
		{
			this.peerID = 0;
			this.peerIPAddress = "";
			this.peerPort = 0;
			this.slot1Config = 0;
			this.slot2Config = 0;
			this.signalingMode = 0;
			this.stateStatus = 0;
			this.intermPeer = false;
			this.voiceCallSupport = false;
			this.dataCallSupport = false;
			this.packetAuthentication = false;
			this.xnlSlaveDevice = false;
			this.xnlMasterDevice = false;
			this.xnlConnectionStatus = false;
			this.stateStatusChange = false;
			this.signalingModeChange = false;
			this.slotChange = false;
		}
	}
}
