/*
 * Gives the C runtime FILE type an opaque 48-byte layout so log file pointers travel as typed
 * pointers.
 */
using System.Runtime.InteropServices;

/// <summary>
/// The Size setting fixes the layout at 48 bytes, whatever the single long field occupies.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=48)]
internal struct _iobuf{private long data;}
