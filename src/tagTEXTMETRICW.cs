/*
 * Declares an opaque 60-byte value type with one int field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=60)]
internal struct tagTEXTMETRICW
{
    private int alignment;
}
