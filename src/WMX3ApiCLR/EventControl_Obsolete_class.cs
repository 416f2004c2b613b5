using System;
using System.Runtime.InteropServices;
namespace WMX3ApiCLR
{
    public partial class EventControl : IDisposable
    {
        /// <summary>
        /// Obsolete class for EventInputFunctionArguments.
        /// </summary>
        public class EventInputFunctionArguments : IDisposable
        {
            /// <summary>
            /// This is the base for the obsolete argument classes. It holds no resources, so
            /// Dispose does nothing.
            /// </summary>
            public EventInputFunctionArguments()
            {
            }

            /// <summary>
            /// Dispose this object.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool aDisposing)
            {
            }

            /// <summary>
            /// Dispose this object.
            /// </summary>
            public void Dispose()
            {
                // The overridable Dispose is empty here, so this pattern only matters for
                // subclasses that override it.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Obsolete class for EventOutputFunctionArguments.
        /// </summary>
        public class EventOutputFunctionArguments : IDisposable
        {
            /// <summary>
            /// This is the base for the obsolete output argument classes; like the input base, it
            /// holds no resources.
            /// </summary>
            public EventOutputFunctionArguments()
            {
            }

            /// <summary>
            /// Dispose this object.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool aDisposing)
            {
            }

            /// <summary>
            /// Dispose this object.
            /// </summary>
            public void Dispose()
            {
                // The overridable Dispose is empty here, so disposing has no effect unless a
                // subclass overrides it.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
