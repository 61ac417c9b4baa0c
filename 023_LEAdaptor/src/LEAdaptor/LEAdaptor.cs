using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Principal;
using Microsoft.VisualC;
using custom_datatypes;
using CrtImplementationDetails;
namespace LEAdaptor
{
    public class MRemoteSystem : System.IDisposable
    {
        private unsafe PeerManager* manager;

        private unsafe CommFeedBack* commFeedBack;

        private StatusChangeHandler statusChanged;

        public unsafe MRemoteSystem()
		{
			PeerManager* result = null;
			void* ptr = Module1.@new(8u);
			bool callbackCreated = false;
            MCallBack* mCallBack;
			try
			{
				if (ptr != null)
				{
					mCallBack = Module1.ConstructMCallBack((MCallBack*) ptr, this);
					callbackCreated = true;
				}
				else
				{
					mCallBack = null;
					callbackCreated = true;
				}
			}
			finally
			{
				if (!callbackCreated)
				{
					Module1.delete(ptr);
				}
			}
			commFeedBack = (CommFeedBack*) mCallBack;
			result = (PeerManager*) Module1.@new(464u);
			bool managerCreated = false;
			PeerManager* ptr2;
			try
			{
				if (result != null)
				{
					ptr2 = Module1.CreatePeerManager(result, commFeedBack);
					managerCreated = true;
				}
				else
				{
					ptr2 = null;
					managerCreated = true;
				}
			}
			finally
			{
				if (!managerCreated)
				{
					Module1.delete(result);
				}
			}
			manager = ptr2;
		}

		private unsafe void ReleaseNative()
		{
			PeerManager* ptr = manager;
			if (ptr != null)
			{
				Module1.DestroyPeerManager(ptr);
				Module1.delete(ptr);
			}
			Module1.delete(commFeedBack);
		}

		public unsafe int Open(byte localType, uint localID, ushort localPort, uint remoteIPAddress, ushort remotePort, ushort systemType, byte[] authKey)
		{
			byte* ptr = null;
			bool flag = false;
			if (authKey != null)
			{
				flag = true;
				ptr = (byte*) Module1.AllocBuffer((uint) authKey.Length);
				for (int i = 0; i < authKey.Length; i++)
				{
					ptr[i] = authKey[i];
				}
			}
			int num = Module1.PeerInitPeer(manager, localType, localID, localPort, remoteIPAddress, remotePort, systemType, flag, ptr, false, false, false, false, false, false, false, false, false, 1, 0, 0, 0);
			if (flag)
			{
				Module1.FreeBuffer(ptr);
			}
			if (num != 0)
			{
				return num;
			}
			num = Module1.PeerStartLinkEstablishment(manager);
			return num;
		}

		public unsafe int Close()
		{
			int num = Module1.PeerSendDeregistrationToAll(manager);
			int num2 = Module1.PeerStopLinkEstablishment(manager);
			int result;
			if (num != 0)
			{
				result = num;
				return result;
			}
			result = num2;
			return result;
		}

		public unsafe int InitPeer(byte localType, uint localID, ushort localPort, uint remoteIPAddress, ushort remotePort, ushort systemID, [MarshalAs(UnmanagedType.U1)] bool authSupport, byte[] authKey, [MarshalAs(UnmanagedType.U1)] bool altUDPTransport, [MarshalAs(UnmanagedType.U1)] bool voiceSupport, [MarshalAs(UnmanagedType.U1)] bool dataSupport, [MarshalAs(UnmanagedType.U1)] bool slaveSupport, [MarshalAs(UnmanagedType.U1)] bool masterSupport, [MarshalAs(UnmanagedType.U1)] bool consoleAppSupport, [MarshalAs(UnmanagedType.U1)] bool monitorSupport, [MarshalAs(UnmanagedType.U1)] bool csbkSupport, [MarshalAs(UnmanagedType.U1)] bool remoteProgramSupport, byte stateStatus, byte signalingMode, byte slot1Config, byte slot2Config)
		{
			byte* ptr = null;
			if (authKey != null)
			{
				ptr = (byte*) Module1.AllocBuffer((uint) authKey.Length);
				for (int i = 0; i < authKey.Length; i++)
				{
					ptr[i] = authKey[i];
				}
			}
			int num = Module1.PeerInitPeer(manager, localType, localID, localPort, remoteIPAddress, remotePort, systemID, authSupport, ptr, altUDPTransport, voiceSupport, dataSupport, slaveSupport, masterSupport, consoleAppSupport, monitorSupport, csbkSupport, remoteProgramSupport, stateStatus, signalingMode, slot1Config, slot2Config);
			if (authKey != null)
			{
				Module1.FreeBuffer(ptr);
			}
			return num;
		}

		public unsafe int StartLinkEstablishment()
		{
			return Module1.PeerStartLinkEstablishment(manager);
		}

		public unsafe int StopLinkEstablishment()
		{
			return Module1.PeerStopLinkEstablishment(manager);
		}

		public unsafe int SendDeregistrationToAll()
		{
			return Module1.PeerSendDeregistrationToAll(manager);
		}

		public event StatusChangeHandler OnStatusChange
		{
			add
			{
				statusChanged = (StatusChangeHandler)Delegate.Combine(statusChanged, value);
			}
			remove
			{
				statusChanged = (StatusChangeHandler)Delegate.Remove(statusChanged, value);
			}
		}

		[SpecialName]
		public void raise_OnStatusChange(uint eventType, uint eventID, uint peerID)
		{
			StatusChangeHandler statusChangeHandler = statusChanged;
			if (statusChangeHandler != null)
			{
				statusChangeHandler(eventType, eventID, peerID);
			}
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				PeerManager* ptr = manager;
				if (ptr != null)
				{
					Module1.DestroyPeerManager(ptr);
					Module1.delete(ptr);
					manager = null;
				}
				Module1.delete(commFeedBack);
				commFeedBack = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public delegate void StatusChangeHandler(uint eventType, uint eventID, uint peerID);
}
