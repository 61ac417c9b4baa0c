using System.Runtime.InteropServices;

// The global functions of the C++/CLI module.
internal static class Module1
{
    // key order of the STL/CLR map: string less-than
    internal static bool sr(string _Left, string _Right)
    {
        // Ordinal comparison orders by UTF-16 code unit, so "B" (66) sorts before "a" (97).
        return string.CompareOrdinal(_Left, _Right) < 0;
    }

    // frees memory that marshalling allocated
    internal static unsafe void amc(void* _Ptr)
    {
        // A null pointer is ignored; any other pointer must come from the HGlobal allocator.
        if (_Ptr != null)
            Marshal.FreeHGlobal((System.IntPtr)_Ptr);
    }
}
