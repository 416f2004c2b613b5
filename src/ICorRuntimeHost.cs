/*
 * Declares an opaque 8-byte value type with a single long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=8)]
internal struct ICorRuntimeHost
{
    private long alignment;
}
