// Stands in for the native motion engine; it is not that engine. One engine per process keeps
// the state that the library's calls change and answers from it. Written from the library's
// calls only: no timing, no physics, no threads.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using WMX3ApiCLR;

// The tests read the stand-in's state to see what a call did to the device.
[assembly: InternalsVisibleTo("WMX3ApiCLR.Tests")]

namespace wmx3Api
{
    /// <summary>
    /// A device that one WMX3Api handle created, with the settings the calls give it.
    /// </summary>
    internal class Device
    {
        internal int Id;
        internal string Name = "";
        internal DeviceType.T Type;
        internal uint Watchdog;
        internal uint Timeout;
        internal bool Statistic;
        internal uint InterruptId;
        internal int WaitEventCode;
    }

    internal static partial class Engine
    {
        internal static bool Running;
        internal static string Path;
        internal static bool Communicating;
        internal static bool AutoQuit = true;
        internal static bool UpdatesRecorded;
        /// <summary>
        /// The active emergency-stop level, or null while no e-stop is active.
        /// </summary>
        internal static EStopLevel.T? EStop;
        internal static bool FlightRecorderTriggered;
        internal static readonly StringBuilder StdOut = new StringBuilder();
        /// <summary>
        /// Every constructed WMX3Api handle, with its device, or null while it has none.
        /// </summary>
        internal static readonly Dictionary<IntPtr, Device> Handles = new Dictionary<IntPtr, Device>();
        /// <summary>
        /// Every FILE that fclose was given, in order.
        /// </summary>
        internal static readonly List<IntPtr> ClosedFiles = new List<IntPtr>();
        private static int nextDeviceId;

        /// <summary>
        /// The WMX3Api handle each module object was constructed with, for the module objects
        /// whose native layout keeps no field for it.
        /// </summary>
        internal static readonly Dictionary<IntPtr, IntPtr> Bindings = new Dictionary<IntPtr, IntPtr>();

        internal static unsafe void* Bind(void* self, void* handle)
        {
            Bindings[(IntPtr)self] = (IntPtr)handle;
            return self;
        }

        internal static unsafe void Unbind(void* self)
        {
            Bindings.Remove((IntPtr)self);
        }

        /// <summary>
        /// As Check, for the handle a module object was constructed with.
        /// </summary>
        internal static unsafe int CheckBound(void* self)
        {
            Bindings.TryGetValue((IntPtr)self, out IntPtr handle);
            return Check(handle.ToPointer());
        }

        internal static unsafe Device DeviceOf(void* handle)
        {
            Handles.TryGetValue((IntPtr)handle, out Device device);
            return device;
        }

        /// <summary>
        /// 0 when the handle has a device, else the code a call that needs one answers with.
        /// </summary>
        internal static unsafe int Check(void* handle)
        {
            if(handle == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            return DeviceOf(handle) == null ? ErrorCode.DeviceIsNotInUse : ErrorCode.None;
        }

        internal static unsafe int CreateDevice(void* handle, string path, DeviceType.T type)
        {
            if(handle == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            Running = true;
            Path = path;
            Handles[(IntPtr)handle] = new Device { Id = nextDeviceId++, Type = type };
            return ErrorCode.None;
        }

        /// <summary>
        /// The engine quits with its last device when both the caller and AutoQuit allow it.
        /// </summary>
        internal static unsafe int CloseDevice(void* handle, bool exitNoDev)
        {
            int err = Check(handle);
            if(err != ErrorCode.None)
            {
                return err;
            }
            Handles[(IntPtr)handle] = null;
            if(exitNoDev && AutoQuit && CountDevices() == 0)
            {
                Running = false;
                Communicating = false;
            }
            return ErrorCode.None;
        }

        private static int CountDevices()
        {
            int count = 0;
            foreach(Device device in Handles.Values)
            {
                if(device != null)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
