/*
 * Declares an opaque 16-byte value type whose Size reserves more than its one long field fills.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x10)]
internal struct _EXCEPTION_POINTERS
{
    private long alignment;
}
