/*
 * Declares fixed-size, sequentially laid out value types, each marked as representing a native C++
 * class, nested under an 8-byte outer struct.
 */
using System;

namespace wmx3Api
{
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8 )]
    internal struct ClosedLoop
    {
        private long nativeData;

        /// <summary>
        /// Although these nested types are public, the enclosing struct is internal, so they can be
        /// reached only from within this assembly.
        /// </summary>
        [System.CLSCompliant( false )]
        [System.Runtime.CompilerServices.NativeCppClass]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16 )]
        public struct Command
        {
            /// <summary>
            /// The declared Size, not the field, sets the footprint: Command occupies 16 bytes
            /// although its only field is an 8-byte long.
            /// </summary>
            private long nativeData;
        }

        [System.CLSCompliant( false )]
        [System.Runtime.CompilerServices.NativeCppClass]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24 )]
        public struct PidGain
        {
            /// <summary>
            /// The struct is sized at 24 bytes, three times this 8-byte double field.
            /// </summary>
            private double nativeData;
        }

        [System.CLSCompliant( false )]
        [System.Runtime.CompilerServices.NativeCppClass]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24 )]
        public struct SineCommand
        {
            private long nativeData;
        }

        [System.CLSCompliant( false )]
        [System.Runtime.CompilerServices.NativeCppClass]
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24 )]
        public struct VelocityCommand
        {
            private long nativeData;
        }
    }
}
