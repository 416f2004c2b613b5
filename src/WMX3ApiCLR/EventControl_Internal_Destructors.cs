/*
 * Releases the native object on both the Dispose and finalizer paths by deleting it, freeing its
 * block and then clearing the pointer.
 */
using System;
using System.Runtime.InteropServices;


namespace WMX3ApiCLR
{
    public partial class EventControl : IDisposable
    {
        /// <summary>
        /// Internal disposing function.
        /// </summary>
        private unsafe void internalDispose()
        {
            if (this.eventControl != null)
            {
                wmx3Api.API.DeleteEventControl(this.eventControl);
                Marshal.FreeHGlobal(new IntPtr(this.eventControl));
                // Clearing the pointer makes a second Dispose or a later finalizer skip the
                // release, and makes the methods that check for null return DeviceIsNull.
                this.eventControl = null;
            }
            wmx3api = null;
        }

        /// <summary>
        /// Internal disposing function used on finalization.
        /// </summary>
        private unsafe void internalDisposeOnGC()
        {
            if (this.eventControl != null)
            {
                wmx3Api.API.DeleteEventControl(this.eventControl);
                Marshal.FreeHGlobal(new IntPtr(this.eventControl));
                this.eventControl = null;
            }
            wmx3api = null;
        }
    }
}
