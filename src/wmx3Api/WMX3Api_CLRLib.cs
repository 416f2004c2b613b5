/*
 * Declares value types whose StructLayout Size fixes their byte length, from 8 up to 74080 bytes,
 * while each names a single private field at offset 0. They act as opaque blocks of the right size
 * that can be stack-allocated, stored in arrays or passed by pointer, as LogInput and LogOutput
 * implementations do when they return wmx3Api.LogInput* or wmx3Api.LogOutput*. No content past the
 * first field can be read by name from C#. Changing a Size changes how many bytes every copy and
 * pointer step over that type covers.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
/* ############################################################################ */
//


namespace wmx3Api
{
using long_t = System.Int64;
using ulong_t = System.UInt64;
using uint_t = System.UInt32;
using ushort_t = System.UInt16;
using byte_t = System.Byte;

using WMX3ApiCLR;

//------------------------------------------------------------------------------

[CLSCompliant(false)]
[StructLayout(LayoutKind.Sequential, Size = 12)]
public unsafe struct MAddress
{
    /// <summary>
    /// Only this int is named. The other 8 of the 12 bytes are padding that the runtime adds to
    /// reach Size, and default construction zeroes them.
    /// </summary>
    private int jv;

} /* MAddress */

//------------------------------------------------------------------------------

[CLSCompliant(false)]
[StructLayout(LayoutKind.Sequential, Size = 12)]
public unsafe struct IOAddress
{
    private int jt;

} /* IOAddress */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 12)]
[CLSCompliant(false)]
public unsafe struct AIOFormat
{
    private int ju;

} /* AIOFormat */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 1156)]
public unsafe struct ModuleInfoW
{
    private int jw;

} /* ModuleInfoW */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 92)]
public unsafe struct EngineInfo
{
    private int jx;

} /* EngineInfo */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 74080)]
public unsafe struct ModulesInfoW
{
    /// <summary>
    /// At 74080 bytes this is the largest block here, and a local of this type takes that much
    /// stack.
    /// </summary>
    private int jy;

} /* ModulesInfoW */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 144)]
public unsafe struct DeviceInfoW
{
    private int jz;

} /* DeviceInfoW */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 36868)]
public unsafe struct DevicesInfoW
{
    private int ka;

} /* DevicesInfoW */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 96)]
public unsafe struct DeviceStatistics
{
    /// <summary>
    /// A long as the first field gives this struct 8-byte alignment, unlike the int-first structs,
    /// which affects its offset inside any containing layout.
    /// </summary>
    private long kd;

} /* DeviceStatistics */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size=516)]
[CLSCompliant(false)]
public unsafe struct AxisSelection
{
    private int jr;

} /* AxisSelection */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 112)]
[CLSCompliant(false)]
public unsafe struct Profile
{
    private long js;

} /* Profile */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 48)]
public unsafe struct EngineStatus
{
    private long kc;

} /* EngineStatus */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 16)]
public unsafe struct InterruptData
{
    private long kb;

} /* InterruptData */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 8)]
[CLSCompliant(false)]
public unsafe struct LogInput
{
    /// <summary>
    /// Size 8 equals one long, so the declared field fills the whole struct with no padding.
    /// </summary>
    private long ke;

} /* LogInput */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 816)]
[CLSCompliant(false)]
public unsafe struct LogOutput
{
    private long kf;

} /* LogOutput */

//------------------------------------------------------------------------------

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct WMX3Api
{
    private long kh;

} /* WMX3Api */
}
//
/* ############################################################################ */
