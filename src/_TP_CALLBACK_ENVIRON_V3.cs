/*
 * Declares an opaque 72-byte (0x48) value type with one long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x48)]
internal struct _TP_CALLBACK_ENVIRON_V3
{
    private long alignment;
}
