/*
 * Declares an opaque 24-byte (0x18) value type with one long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x18)]
internal struct _SECURITY_ATTRIBUTES
{
    private long alignment;
}
