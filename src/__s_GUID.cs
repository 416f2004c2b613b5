/*
 * Declares an opaque 16-byte value type marked UnsafeValueType, with one int field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size=0x10), UnsafeValueType]
internal struct __s_GUID
{
    private int alignment;
}
