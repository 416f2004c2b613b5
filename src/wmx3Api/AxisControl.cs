/*
 * Declares an 8-byte sequential value type that represents a native C++ class.
 */
namespace wmx3Api
{
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8 )]
    internal struct AxisControl
    {
        private long nativeData;
    }
}
