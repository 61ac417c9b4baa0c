/*
 * A native value buffer with a fixed size of 24 bytes (0x18), used only through pointers; Assign
 * passes both pointers to Module1.c and Destroy passes its pointer to Module1.a.
 */
namespace std
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

	[NativeCppClass, UnsafeValueType, StructLayout(LayoutKind.Sequential, Size=0x18)]
	internal struct NativeValueBuffer
	{
	    [SpecialName]
	    public static unsafe void Assign(NativeValueBuffer* A_0, NativeValueBuffer* A_1)
	    {
	        Module1.c(A_0, A_1);
	    }
	    
	    [SpecialName]
	    public static unsafe void Destroy(NativeValueBuffer* A_0)
        {
	        Module1.a(A_0);
	    }
	}
}
