using System;
using System.Runtime.InteropServices;
using custom_datatypes;
using CrtImplementationDetails;

// The rest of Module1 that the decompiled C++/CLI code names and did not carry along: the C++ runtime's start-up state
// (never run on Mono; plain declarations so that Module1's start-up lines stand), and the MCallBack constructor that
// ties a native callback block to its MRemoteSystem.
internal enum __enative_startup_state { }

internal struct ThisModule { }

internal partial class Module1
{
    /// <summary>
    /// uint.MaxValue means no reason is recorded, and IsManagedCodeAllowed then returns true.
    /// </summary>
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool aj, al, ap;
    internal static int allDomainsCount;
    internal static uint __exit_list_size;
    internal unsafe static delegate*<void>* __onexitend_m;
    internal unsafe static delegate*<void>* __onexitbegin_m;

    /// <summary>
    /// Fixed results: bp and bq are false, so NeedsDefaultDomainInit is always false. cv is true,
    /// so EnsureDomainReady never calls cu.
    /// </summary>
    internal static bool bp() { return false; }
    internal static bool bq() { return false; }
    internal static void bs() { }
    internal static void ck() { }
    internal static void cu() { }
    internal static bool cv() { return true; }
    internal static void cx() { }
    internal unsafe static void ch(LanguageSupport* p) { }
    internal static void _app_exit_callback() { }
    internal static void _exit_callback() { }
    internal unsafe static int _atexit_m_appdomain(delegate*<void> function) { return 0; }

    private unsafe delegate void RaiseStatusChangeCallback(MCallBack* p, uint eventType, uint eventID, uint peerID);

    /// <summary>
    /// The static field keeps the delegate reachable for as long as the engine may call through it.
    /// </summary>
    private static RaiseStatusChangeCallback s_raiseStatusChange;

    [DllImport("leengine", EntryPoint = "SetRaiseStatusChange")]
    private static extern void SetRaiseStatusChange(RaiseStatusChangeCallback callback);

    /// <summary>MCallBack's constructor: the block holds a handle to its MRemoteSystem at offset 4, which
    /// RaiseStatusChange reads when the engine reports a status change.</summary>
    internal unsafe static MCallBack* ConstructMCallBack(MCallBack* p, LEAdaptor.MRemoteSystem target)
    {
        // Registered with the engine once, on the first construction.
        if (s_raiseStatusChange == null)
        {
            s_raiseStatusChange = RaiseStatusChange;
            SetRaiseStatusChange(s_raiseStatusChange);
        }
        *(int*)((byte*)p + 4) = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToInt32();
        return p;
    }
}
