/*
 * Declares an opaque 4-byte value type with a single int field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=4)]
internal struct HDC__
{
    private int alignment;
}
