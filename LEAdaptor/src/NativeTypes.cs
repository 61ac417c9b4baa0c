using System.Runtime.InteropServices;

// Types the decompiled C++/CLI code names but did not carry along: the native LE engine's classes (used only through
// pointers) and the start-up types of the C++ runtime that Module1's start-up lines name.
namespace custom_datatypes
{
    [StructLayout(LayoutKind.Sequential, Size = 464)]
    public struct PeerManager { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CommFeedBack { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MCallBack { }
}

namespace CrtImplementationDetails
{
    internal struct Progress
    {
        internal enum State { }
    }

    internal struct LanguageSupport { }
    internal struct StringRoot { }
    internal struct DomainRoot { }
    internal struct SystemRoot { }
    internal struct in_addr { public uint S_addr; }
    internal struct _EXCEPTION_POINTERS { }
}
