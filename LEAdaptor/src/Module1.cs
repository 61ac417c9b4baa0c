/*
 * Declares the native entry points the adaptor calls, plus the load and unload bookkeeping of the
 * C++ module. Peer functions come from leengine and take the PeerManager pointer owned by
 * MRemoteSystem; runtime helpers come from msvcrt, kernel32 and ws2_32. Initialize counts this
 * domain in allDomainsCount, and OnDomainUnload or Cleanup count it down, running the app exit
 * callbacks and, only when the count reaches zero, a further shutdown step. StringRoot, SystemRoot
 * and DomainRoot keep a GCHandle as a 32-bit integer in their first field; the string-root helpers
 * store the current phase message there so a load failure can report it. RaiseStatusChange is the
 * path native status callbacks take back to an MRemoteSystem.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Principal;
using System.Threading;
using Microsoft.VisualC;
using custom_datatypes;
using CrtImplementationDetails;
internal partial class Module1
{
    /// <summary>
    /// Set to 1 by the Interlocked.Exchange in OnDomainUnload, so its unload work runs at most
    /// once.
    /// </summary>
    [FixedAddressValueType]
	internal static int uninitialized;

	[FixedAddressValueType]
	internal static Progress.State moduleState;

	[FixedAddressValueType]
	internal static bool defaultDomainFlag;

	[FixedAddressValueType]
	internal static Progress.State nativeState;

	/// <summary>
	/// While this is 0, OnDomainUnload does nothing.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	[FixedAddressValueType]
	internal static Progress.State processState;

	[FixedAddressValueType]
	internal static Progress.State domainState;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static DomainRoot domainRoot;

	/// <summary>
	/// Start of an unmanaged function-pointer list allocated by _initatexit_app_domain; the list is
	/// empty while it equals __onexitend_app_domain.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _getFiberPtrId();

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _amsg_exit(int code);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void __security_init_cookie();

	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void Sleep(uint milliseconds);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReportLoadFailure", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void ReportLoadFailure(string message, Exception innerException);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReportLoadFailure", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void ReportLoadFailure(string message);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReportNestedLoadFailure", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void ReportNestedLoadFailure();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReportUnloadFailure", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void ReportUnloadFailure(Exception innerException, Exception nestedException);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "RegisterDomainUnload", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void RegisterDomainUnload(EventHandler handler);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _cexit();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void terminate();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* pointers);

	/// <summary>
	/// new, delete, AllocBuffer and FreeBuffer all come from leengine, so memory handed to the peer
	/// functions is allocated and freed by the same library.
	/// </summary>
	[DllImport("leengine", CallingConvention = CallingConvention.Cdecl, EntryPoint = "delete", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void delete(void* pointer);

	[DllImport("leengine", CallingConvention = CallingConvention.Cdecl, EntryPoint = "FreeBuffer", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void FreeBuffer(void* pointer);

	[DllImport("leengine", CallingConvention = CallingConvention.Cdecl, EntryPoint = "new", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* @new(uint size);

	/// <summary>
	/// Winsock helpers: ntohl and ntohs convert values from network byte order to host byte order.
	/// </summary>
	[DllImport("ws2_32", CallingConvention = CallingConvention.StdCall, EntryPoint = "inet_ntoa", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* inet_ntoa(in_addr address);

	[DllImport("ws2_32", CallingConvention = CallingConvention.StdCall, EntryPoint = "ntohl", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static uint ntohl(uint value);

	[DllImport("ws2_32", CallingConvention = CallingConvention.StdCall, EntryPoint = "ntohs", SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static ushort ntohs(ushort value);

    [DllImport("leengine"), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* AllocBuffer(uint size);

	[DllImport("leengine"), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static PeerManager* CreatePeerManager(PeerManager* manager, CommFeedBack* feedBack);

	[DllImport("leengine"), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyPeerManager(PeerManager* manager);

	/// <summary>
	/// Each bool is marshalled as a single byte (U1) to match the native signature;
	/// MRemoteSystem.InitPeer uses the same attributes on its own parameters.
	/// </summary>
	[DllImport("leengine"), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PeerInitPeer(PeerManager* manager, byte localType, uint localID, ushort localPort, uint remoteIPAddress, ushort remotePort, ushort systemID, [MarshalAs(UnmanagedType.U1)] bool authSupport, byte* authKey, [MarshalAs(UnmanagedType.U1)] bool altUDPTransport, [MarshalAs(UnmanagedType.U1)] bool voiceSupport, [MarshalAs(UnmanagedType.U1)] bool dataSupport, [MarshalAs(UnmanagedType.U1)] bool slaveSupport, [MarshalAs(UnmanagedType.U1)] bool masterSupport, [MarshalAs(UnmanagedType.U1)] bool consoleAppSupport, [MarshalAs(UnmanagedType.U1)] bool monitorSupport, [MarshalAs(UnmanagedType.U1)] bool csbkSupport, [MarshalAs(UnmanagedType.U1)] bool remoteProgramSupport, byte stateStatus, byte signalingMode, byte slot1Config, byte slot2Config);

	[DllImport("leengine"), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PeerStartLinkEstablishment(PeerManager* manager);

	[DllImport("leengine"), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PeerStopLinkEstablishment(PeerManager* manager);

	[DllImport("leengine"), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PeerSendDeregistrationToAll(PeerManager* manager);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static byte* PeerReceive(PeerManager* manager, uint* size, bool* flag);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void PeerGetInfo(PeerManager* manager, uint* peerID, uint* ipAddress, ushort* port, uint* value);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PeerSend(PeerManager* manager, uint peerID, uint ipAddress, ushort port, byte type, ushort* result);

	/// <summary>
	/// Trace: a dllmain reason of uint.MaxValue gives true; otherwise a vcclrit reason other than
	/// uint.MaxValue gives true; otherwise false for reasons 0 and 1. Example: dllmain reason 1
	/// with vcclrit reason MaxValue returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedCodeAllowed()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Ignores the cookie and always returns 0.
	/// </summary>
	internal static unsafe int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NeedsDefaultDomainInit()
	{
		if (bp() && !aj)
		{
			return true;
		}
		return bq() && !al && __native_startup_state == 0;
	}

	/// <summary>
	/// Each Reset method sets one static flag or state back to zero, independently of the others.
	/// </summary>
	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetDefaultDomainFlag()
	{
		defaultDomainFlag = false;
	}

	internal static void ResetProcessState()
	{
		processState = (Progress.State)0;
	}

	internal static void ResetNativeState()
	{
		nativeState = (Progress.State)0;
	}

	internal static void ResetDomainState()
	{
		domainState = (Progress.State)0;
	}

	internal static void ResetModuleState()
	{
		moduleState = (Progress.State)0;
	}

	internal unsafe static void InitializeDefaultDomain(LanguageSupport* p)
	{
		// The phase message goes into p's string root before the work starts; Initialize wraps
		// whatever message is stored there when it reports a failure.
		SetStringRoot((StringRoot*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bs();
	}

	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEvents(LanguageSupport* p)
	{
		SetStringRoot((StringRoot*)p, "The C++ module failed to load during registration for the unload events.\n");
		// Subscribes OnDomainUnload so the domain count and exit callbacks are handled on unload.
		RegisterDomainUnload(new EventHandler(OnDomainUnload));
	}

	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears the flags. _cexit runs only while ap is set, then startup
	/// state and ap are reset, so a second call skips _cexit. Always returns 0.
	/// </summary>
	internal unsafe static int DefaultDomainExit(void* cookie)
	{
		_exit_callback();
		aj = false;
		if (ap)
		{
			_cexit();
			__native_startup_state = (__enative_startup_state)0;
			ap = false;
		}
		al = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// Exchange returns the old value, so only the first caller after initialization goes on. A
		// decrement to 0 marks the last domain: with two counted, the first unload leaves 1 and
		// the second reaches 0 and runs ck.
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			bool lastDomain = Interlocked.Decrement(ref allDomainsCount) == 0;
			_app_exit_callback();
			if (lastDomain)
			{
				ck();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(LanguageSupport* p, Exception innerException)
	{
		try
		{
			// Same countdown as OnDomainUnload. If it throws, the new exception is combined with
			// the load failure in an AggregateException so neither is lost.
			bool lastDomain = Interlocked.Decrement(ref allDomainsCount) == 0;
			RunAppExitCallbacks();
			if (lastDomain)
			{
				ck();
			}
		}
		catch (Exception ex)
		{
			throw new AggregateException(innerException, ex);
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Initialize(LanguageSupport* p)
	{
		bool counted = false;
		// The increment sits in the finally of an empty try inside a constrained region, so it
		// cannot be cut off halfway and counted always matches whether the count went up.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetStringRoot((StringRoot*)p, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref allDomainsCount);
				counted = true;
			}
			ch(p);
		}
		catch (Exception ex)
		{
			// The count is undone only if it was taken. The InvalidOperationException carries the
			// last stored phase message; if Cleanup throws, its AggregateException propagates
			// instead.
			if (counted)
			{
				Cleanup(p, ex);
			}
			throw new InvalidOperationException(GetStringRoot((StringRoot*)p), ex);
		}
	}

	internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* p)
	{
		AllocStringRoot((StringRoot*)p);
		return p;
	}

	internal unsafe static void DestructLanguageSupport(LanguageSupport* p)
	{
		FreeStringRoot((StringRoot*)p);
	}

	[DebuggerStepThrough]
	internal unsafe static StringRoot* AllocStringRoot(StringRoot* p)
	{
		// Allocates a handle with no target and stores it as a 32-bit integer in p's first field;
		// the Set, Get and Free helpers read it back from that same field.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)p = intPtr.ToInt32();
		return p;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeStringRoot(StringRoot* p)
	{
		// The field is zeroed after the handle is freed.
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)p = 0;
	}

    [DebuggerStepThrough]
    internal unsafe static StringRoot* SetStringRoot(StringRoot* p, string t)
    {
        // Only the handle's target changes; no new handle is allocated.
        IntPtr intPtr = new IntPtr(*(int*)p);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return p;
    }

	internal unsafe static string GetStringRoot(StringRoot* p)
	{
        IntPtr intPtr = new IntPtr(*(int*)p);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (string)gCHandle.Target;
	}

	internal unsafe static void RegisterDomainExit()
	{
		// Adds cx to the app-domain exit list.
		_atexit_m_appdomain((delegate*<void>)(&cx));
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureDomainReady()
	{
		// cu runs only when cv is false; cv is then checked again and its result returned.
		if (!cv())
		{
			cu();
		}
		return cv();
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureDomainReady())
		{
			// Allocates 128 bytes of unmanaged memory and sets begin equal to end, so the list
			// starts empty. Returns 1 only when the domain is ready, otherwise 0.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)intPtr.ToPointer();
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		// Unlike _initatexit_m, this returns 1 even when the domain is not ready, leaving the list
		// fields untouched.
		if (EnsureDomainReady())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)intPtr.ToPointer();
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal unsafe static ValueType GetDomainHandle(DomainRoot* p)
	{
		// A stored 0 means no handle and gives null; otherwise the boxed GCHandle is returned.
		uint num = (uint)(*(int*)p);
		if (num != 0u)
		{
			IntPtr value = new IntPtr(num);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// The pointer value is treated as a metadata token, resolved in this module and turned
		// into its native entry point.
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal unsafe static void RaiseStatusChange(MCallBack* p, uint eventType, uint eventID, uint peerID)
	{
        // Reads the GCHandle stored 4 bytes into the MCallBack and expects its target to be an
        // MRemoteSystem; the cast throws if it is anything else.
        IntPtr intPtr = new IntPtr(*(int*)((byte*)p + 4));
        GCHandle gCHandle = (GCHandle)intPtr;
        ((LEAdaptor.MRemoteSystem)gCHandle.Target).raise_OnStatusChange(eventType, eventID, peerID);
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeSystemRoot(SystemRoot* p)
	{
		// Same release pattern as FreeStringRoot: free the handle, then zero the field.
		IntPtr intPtr = new IntPtr(*(int*)p);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)p = 0;
	}
}
