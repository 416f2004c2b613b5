// Stands in for the native motion engine; it is not that engine. One engine per process keeps
// the state that the library's calls change and answers from it. Written from the library's
// calls only: no timing, no physics, no threads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using WMX3ApiCLR;

// The tests read the stand-in's state to see what a call did to the device.
[assembly: InternalsVisibleTo("WMX3ApiCLR.Tests")]

namespace wmx3Api
{
    /// <summary>
    /// A device that one WMX3Api handle created, with the settings the calls give it.
    /// </summary>
    internal partial class Device
    {
        internal int Id;
        internal string Name = "";
        internal DeviceType.T Type;
        internal uint Watchdog;
        internal uint Timeout;
        internal bool Statistic;
        internal uint InterruptId;
        internal int WaitEventCode;
        internal ApiLog ApiLog;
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
        /// The FILEs the engine opened, with their streams, and every FILE closed, in order.
        /// </summary>
        internal static readonly Dictionary<IntPtr, FileStream> OpenFiles = new Dictionary<IntPtr, FileStream>();
        internal static readonly List<IntPtr> ClosedFiles = new List<IntPtr>();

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
        internal static unsafe int CheckBound(void* self, int moduleId, [CallerMemberName] string call = "")
        {
            Bindings.TryGetValue((IntPtr)self, out IntPtr handle);
            return Check(handle.ToPointer(), moduleId, call);
        }

        internal static unsafe Device DeviceOf(void* handle)
        {
            Handles.TryGetValue((IntPtr)handle, out Device device);
            return device;
        }

        /// <summary>
        /// 0 when the handle has a device, else the code a call that needs one answers with. Every
        /// call that reaches the engine for a device passes here, and goes into its API log under
        /// the module's id and the library call's name.
        /// </summary>
        internal static unsafe int Check(void* handle, int moduleId = WMX3ApiCLR.ModuleId.WMX3Engine, [CallerMemberName] string call = "")
        {
            if(handle == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            Device device = DeviceOf(handle);
            if(device == null)
            {
                return ErrorCode.DeviceIsNotInUse;
            }
            device.ApiLog?.Write(device.Id, moduleId, call);
            return ErrorCode.None;
        }

        internal static unsafe int CreateDevice(void* handle, string path, DeviceType.T type)
        {
            if(handle == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            Running = true;
            Path = path;
            // A device takes the lowest id no other device has.
            int id = 0;
            while(Handles.Values.Any(device => device?.Id == id))
            {
                id++;
            }
            Handles[(IntPtr)handle] = new Device { Id = id, Type = type };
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
                Stop();
            }
            return ErrorCode.None;
        }

        /// <summary>
        /// The engine stops, and its devices, communication, e-stop and flight recorder go with it.
        /// </summary>
        internal static void Stop()
        {
            Running = false;
            Communicating = false;
            EStop = null;
            FlightRecorderTriggered = false;
            foreach(IntPtr handle in new List<IntPtr>(Handles.Keys))
            {
                Handles[handle] = null;
            }
        }

        /// <summary>
        /// The C runtime's FILE for a stream: 48 bytes that stand for it.
        /// </summary>
        internal static unsafe WMX3ApiCLR._iobuf* OpenFile(FileStream stream)
        {
            IntPtr file = Marshal.AllocHGlobal(sizeof(WMX3ApiCLR._iobuf));
            OpenFiles[file] = stream;
            return (WMX3ApiCLR._iobuf*)file;
        }

        /// <summary>
        /// Closes the FILE's stream, if the engine opened it, and frees the FILE.
        /// </summary>
        internal static unsafe void CloseFile(WMX3ApiCLR._iobuf* file)
        {
            if(OpenFiles.Remove((IntPtr)file, out FileStream stream))
            {
                stream.Dispose();
            }
            ClosedFiles.Add((IntPtr)file);
            Marshal.FreeHGlobal((IntPtr)file);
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
