/*
 * Wraps a native peer manager from the leengine library in a disposable managed object. The
 * constructor first builds a native callback object tied to this instance, then a native peer
 * manager that gets that callback as its feedback target. Each public operation forwards to a
 * Module1 entry point with the stored manager pointer and returns the native integer status
 * unchanged. Status events come back from native code through Module1.RaiseStatusChange into
 * raise_OnStatusChange and reach subscribers of OnStatusChange. Dispose tears the manager down
 * before freeing the callback object it reports to.
 */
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
        /// <summary>
        /// Native peer manager built in the constructor; null if the native allocation returned
        /// null, and set to null again by Dispose.
        /// </summary>
        private unsafe PeerManager* manager;

        /// <summary>
        /// The same block as the MCallBack built in the constructor, reinterpreted as the
        /// CommFeedBack the manager reports to.
        /// </summary>
        private unsafe CommFeedBack* commFeedBack;

        /// <summary>
        /// Invocation list behind OnStatusChange; null while nobody is subscribed.
        /// </summary>
        private StatusChangeHandler statusChanged;

        public unsafe MRemoteSystem()
		{
			// Raw native block that ConstructMCallBack then initialises. The flag is set only
			// after construction returns, so the finally block frees the block just when
			// ConstructMCallBack throws.
			void* callbackBlock = Module1.@new(8u);
			bool callbackCreated = false;
            MCallBack* mCallBack;
			try
			{
				if (callbackBlock != null)
				{
					mCallBack = Module1.ConstructMCallBack((MCallBack*) callbackBlock, this);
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
					Module1.delete(callbackBlock);
				}
			}
			// The callback pointer is reused as the feedback interface, so the manager built next
			// reports into this instance.
			commFeedBack = (CommFeedBack*) mCallBack;
			PeerManager* managerBlock = (PeerManager*) Module1.@new(464u);
			bool managerCreated = false;
			PeerManager* createdManager;
			try
			{
				if (managerBlock != null)
				{
					// Same guard as above: the 464-byte block is freed only if CreatePeerManager
					// throws, otherwise ownership passes to the manager field.
					createdManager = Module1.CreatePeerManager(managerBlock, commFeedBack);
					managerCreated = true;
				}
				else
				{
					createdManager = null;
					managerCreated = true;
				}
			}
			finally
			{
				if (!managerCreated)
				{
					Module1.delete(managerBlock);
				}
			}
			manager = createdManager;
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

		/// <summary>
		/// Runs InitPeer and StartLinkEstablishment in one call, with every optional feature off,
		/// stateStatus 1 and the other modes 0. Authentication is on exactly when a key is given.
		/// </summary>
		public unsafe int Open(byte localType, uint localID, ushort localPort, uint remoteIPAddress, ushort remotePort, ushort systemType, byte[] authKey)
		{
			byte* nativeAuthKey = null;
			bool authSupport = false;
			if (authKey != null)
			{
				authSupport = true;
				// The key is copied into a native buffer because PeerInitPeer takes a raw pointer.
				// The buffer is freed right after the call returns.
				nativeAuthKey = (byte*) Module1.AllocBuffer((uint) authKey.Length);
				for (int i = 0; i < authKey.Length; i++)
				{
					nativeAuthKey[i] = authKey[i];
				}
			}
			int status = Module1.PeerInitPeer(manager, localType, localID, localPort, remoteIPAddress, remotePort, systemType, authSupport, nativeAuthKey, false, false, false, false, false, false, false, false, false, 1, 0, 0, 0);
			if (authSupport)
			{
				Module1.FreeBuffer(nativeAuthKey);
			}
			// A non-zero init status is returned as is, and link establishment is not started.
			if (status != 0)
			{
				return status;
			}
			return Module1.PeerStartLinkEstablishment(manager);
		}

		public unsafe int Close()
		{
			// Both steps always run. A deregistration error wins over a stop error; for example,
			// deregistration 0 and stop 5 returns 5.
			int deregisterStatus = Module1.PeerSendDeregistrationToAll(manager);
			int stopStatus = Module1.PeerStopLinkEstablishment(manager);
			if (deregisterStatus != 0)
			{
				return deregisterStatus;
			}
			return stopStatus;
		}

		/// <summary>
		/// Unlike Open, authSupport is passed exactly as given, separate from whether a key exists;
		/// a null key sends a null pointer. Link establishment is not started here.
		/// </summary>
		public unsafe int InitPeer(byte localType, uint localID, ushort localPort, uint remoteIPAddress, ushort remotePort, ushort systemID, [MarshalAs(UnmanagedType.U1)] bool authSupport, byte[] authKey, [MarshalAs(UnmanagedType.U1)] bool altUDPTransport, [MarshalAs(UnmanagedType.U1)] bool voiceSupport, [MarshalAs(UnmanagedType.U1)] bool dataSupport, [MarshalAs(UnmanagedType.U1)] bool slaveSupport, [MarshalAs(UnmanagedType.U1)] bool masterSupport, [MarshalAs(UnmanagedType.U1)] bool consoleAppSupport, [MarshalAs(UnmanagedType.U1)] bool monitorSupport, [MarshalAs(UnmanagedType.U1)] bool csbkSupport, [MarshalAs(UnmanagedType.U1)] bool remoteProgramSupport, byte stateStatus, byte signalingMode, byte slot1Config, byte slot2Config)
		{
			byte* nativeAuthKey = null;
			if (authKey != null)
			{
				nativeAuthKey = (byte*) Module1.AllocBuffer((uint) authKey.Length);
				for (int i = 0; i < authKey.Length; i++)
				{
					nativeAuthKey[i] = authKey[i];
				}
			}
			int status = Module1.PeerInitPeer(manager, localType, localID, localPort, remoteIPAddress, remotePort, systemID, authSupport, nativeAuthKey, altUDPTransport, voiceSupport, dataSupport, slaveSupport, masterSupport, consoleAppSupport, monitorSupport, csbkSupport, remoteProgramSupport, stateStatus, signalingMode, slot1Config, slot2Config);
			if (authKey != null)
			{
				Module1.FreeBuffer(nativeAuthKey);
			}
			return status;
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
			// A local copy keeps a concurrent unsubscribe between the null check and the call from
			// leaving a null delegate to invoke.
			StatusChangeHandler statusChangeHandler = statusChanged;
			if (statusChangeHandler != null)
			{
				statusChangeHandler(eventType, eventID, peerID);
			}
		}

		/// <summary>
		/// Native memory is released only on the disposing path. Nulling the manager makes a
		/// repeated Dispose skip DestroyPeerManager.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				PeerManager* ptr = manager;
				if (ptr != null)
				{
					// The manager is destroyed and freed before its feedback object, so it can no
					// longer report into memory that is gone.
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

	/// <summary>
	/// Signature shared by OnStatusChange and raise_OnStatusChange; Module1.RaiseStatusChange
	/// passes the three native values through unchanged.
	/// </summary>
	public delegate void StatusChangeHandler(uint eventType, uint eventID, uint peerID);
}
