/*
 * Declares an opaque 16-byte value type with one long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x10)]
internal struct localeinfo_struct
{
    private long alignment;
}
