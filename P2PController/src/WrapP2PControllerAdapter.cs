using System;
using System.Runtime.InteropServices;
using custom_exception;

namespace P2PController
{
	/// <summary>
	///  Encapsulates calls to C++ in p2pcontrolleradapter.dll 
	/// </summary>
	internal class WrapP2PControllerAdapter
	{

		//
		// StartOSALMainThread
		//
        [DllImport("p2pcontrolleradapter.dll",
            EntryPoint="StartOSALMainThread")]
        public static extern bool StartOSALMainThread();

		//
		// StopOSALMainThread
		//
        [DllImport("p2pcontrolleradapter.dll",
            EntryPoint="StopOSALMainThread")]
        public static extern bool StopOSALMainThread();


		//
		// Open
		//
		[DllImport("p2pcontrolleradapter.dll",
         EntryPoint="Open")]
        public static extern System.UInt32 Open(System.UInt32 localPeerID, System.UInt32 localPeerPortNumber,
            System.UInt32 remoteIntermAddress, System.UInt32 remoteIntermPort,System.Byte[] authKey,
            System.UInt32 timeout,int systemType);
		
		//
		// Close
		//
		[DllImport("p2pcontrolleradapter.dll",
         EntryPoint="Close")]
        public static extern System.UInt32 Close();


		//
		// RegisterP2PLinkStatusListener
		//
        [DllImport("p2pcontrolleradapter.dll",
            EntryPoint="RegisterP2PLinkStatusListener")]
        public static extern System.UInt32 RegisterP2PLinkStatusListener(DP2PLinkStatusCallback pf);
				
		//
		// UnregisterP2PLinkStatusListener
		//
        [DllImport("p2pcontrolleradapter.dll",
            EntryPoint="UnregisterP2PLinkStatusListener")]
        public static extern System.UInt32 UnregisterP2PLinkStatusListener();
				
		//
		// GetPeerInformation
		//
		[DllImport("p2pcontrolleradapter.dll",
         EntryPoint="GetPeerInformation")]
        internal static extern System.UInt32 GetPeerInformation(System.UInt32 peerID, out System.UInt32 ipAddress, 
			out System.UInt16 portNumber, out System.Byte peerMode, out System.UInt32 peerServices );		

		//
		// GetPeerMapData
		//
		[DllImport("p2pcontrolleradapter.dll",
         EntryPoint="GetPeerMapData")]
        internal static extern System.UInt32 GetPeerMapData(out System.IntPtr data, out System.UInt32 length);		

		//
		// UpdateXNLConnectionStatus
		//
        [DllImport("p2pcontrolleradapter.dll",
            EntryPoint = "UpdateXNLConnectionStatus")]
        internal static extern bool UpdateXNLConnectionStatus(System.UInt32 peerID, bool status);

		//
		// SendDeregistration
		//
        [DllImport("p2pcontrolleradapter.dll",
            EntryPoint = "SendDeregistration")]
        internal static extern System.UInt32 SendDeregistration(System.UInt32 peerID);
		
		//
		// SendDeregistrationToAll
		//
        [DllImport("p2pcontrolleradapter.dll",
            EntryPoint = "SendDeregistrationToAll")]
        internal static extern System.UInt32 SendDeregistrationToAll();

		//
		// ReleaseMem
		//
		[DllImport("p2pcontrolleradapter.dll",
         EntryPoint="ReleaseMem")]
        internal static extern void ReleaseMem(IntPtr Pointer);
	}
}
