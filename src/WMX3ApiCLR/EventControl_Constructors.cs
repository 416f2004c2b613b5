/*
 * Creates the native event-control object in unmanaged memory from Marshal.AllocHGlobal, sized to
 * the native struct, and keeps the returned pointer in eventControl for all later calls.
 */
using System;
using System.Runtime.InteropServices;


namespace WMX3ApiCLR
{
    public partial class EventControl : IDisposable
    {
        unsafe wmx3Api.EventControl* eventControl;
        WMX3Api wmx3api;

        /// <summary>
        /// Create a EventControl class.
        /// </summary>
        public unsafe EventControl()
        {
            wmx3Api.EventControl* calleventControl;
            calleventControl = (wmx3Api.EventControl*)(Marshal.AllocHGlobal(sizeof(wmx3Api.EventControl)).ToPointer());
            try
            {
                // If the native factory throws, the catch frees the block and rethrows, so a
                // failed construction leaks no memory.
                eventControl = wmx3Api.API.NewEventControl(calleventControl);
            }
            catch (Exception)
            {
                Marshal.FreeHGlobal(new IntPtr(calleventControl));
                throw;
            }
        }

        /// <summary>
        /// Create a EventControl class.
        /// </summary>
        public unsafe EventControl(WMX3Api wmx3Api)
        {
            // With a null argument nothing is allocated and eventControl stays null, so the
            // methods that check for null return DeviceIsNull.
            if (wmx3Api != null)
            {
                // The global:: prefix is needed because the parameter named wmx3Api hides the
                // namespace of the same name.
                global::wmx3Api.WMX3Api* wmx3ApiPtr = (global::wmx3Api.WMX3Api*)wmx3Api.GetWMX3ApiHand().ToPointer();

                global::wmx3Api.EventControl* calleventControl = (global::wmx3Api.EventControl*)(Marshal.AllocHGlobal(sizeof(global::wmx3Api.EventControl)).ToPointer());
                try
                {
                    eventControl = global::wmx3Api.API.NewEventControl(calleventControl, wmx3ApiPtr);
                }
                catch (Exception)
                {
                    Marshal.FreeHGlobal(new IntPtr(calleventControl));
                    throw;
                }
                this.wmx3api = wmx3Api;
            }
        }
    }
}
