/*
 * Wraps a native engine API object in a disposable managed class, and defines plain data classes
 * that carry engine, module, device and status information. WMX3Api allocates and constructs the
 * native object in its constructor and keeps its pointer in one field. It hands that pointer to
 * NativeMethods on every instance call, and Dispose or the finalizer destructs and frees it once.
 * String arguments are copied to unmanaged UTF-16 memory for each call and freed afterwards; path
 * arguments first get a trailing backslash from CheckPathString. WMX3File holds a C runtime FILE
 * pointer that is set from outside and closes it with fclose when disposed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace WMX3ApiCLR
{
    public class EngineInfo
    {
        public int MajorVersion;
        public int MinorVersion;
        public int RevisionVersion;
        public int FixVersion;
        public int IMLibVersion;
        public int IMLibRevision;
        public int NumLicensedAxes;
        public bool[] Options;

        public EngineInfo()
        {
            // Options always has 64 entries, all false until filled; the integer fields start at
            // zero.
            Options = new bool[64];
        }
    }

    /// <summary>
    /// Every slot of Modules gets its own ModuleInfo in the constructor, so no entry is null
    /// whatever NumOfModule holds.
    /// </summary>
    public class ModulesInfo
    {
        public EngineInfo Engine;
        public int NumOfModule;
        public ModuleInfo[] Modules;

        public ModulesInfo()
        {
            Engine = new EngineInfo();
            Modules = new ModuleInfo[Constants.ModuleLen];
            int i = 0;
            while(i < Constants.ModuleLen)
            {
                Modules[i] = new ModuleInfo();
                i++;
            }
        }
    }

    public class DeviceInfo
    {
        public UInt32 Id;
        public string Name;
        public DeviceType Type;
        public UInt32 Watchdog;
        public UInt32 WatchdogCount;

        public DeviceInfo()
        {
            // Name starts as an empty string rather than null; the numeric fields and Type start
            // at their zero values.
            Name = "";
        }
    }

    public class DevicesInfo
    {
        public UInt32 Count;
        public DeviceInfo[] Devices;

        public DevicesInfo()
        {
            Count = 0;
            // Devices always has Constants.MaxDevices non-null entries, regardless of Count, which
            // starts at zero.
            Devices = new DeviceInfo[Constants.MaxDevices];
            int i = 0;
            while(i < Constants.MaxDevices)
            {
                Devices[i] = new DeviceInfo();
                i++;
            }
        }
    }

    public class InterruptData
    {
        public int NumOfAxes;
        public int CycleTimeMicroseconds;
        public Int64 CycleCounter;
        public InterruptData()
        {
            NumOfAxes = 0;
            CycleTimeMicroseconds = 0;
            CycleCounter = 0;
        }
    }

    public class EngineStatus
    {
        public EngineState State;
        public UInt32 Error;
        public int NumOfInterrupts;
        public InterruptData[] Interrupts;

        public EngineStatus()
        {
            State = EngineState.Idle;
            Error = 0;
            NumOfInterrupts = 0;
            // Interrupts always holds Constants.MaxInterrupts zeroed InterruptData objects;
            // NumOfInterrupts starts at zero and is not tied to the array length.
            Interrupts = new InterruptData[Constants.MaxInterrupts];
            for(int i = 0; i < Constants.MaxInterrupts; ++i)
            {
                Interrupts[i] = new InterruptData();
            }
        }
    }

    /// <summary>
    /// Has no constructor, so every counter, time and sum field starts at zero.
    /// </summary>
    public class DeviceStatistics
    {
        public UInt32 SysFailedCount;
        public UInt32 ApiSuccessCount;
        public UInt32 ApiFailedCount;
        public UInt32 CurApiTime;
        public UInt32 AvgApiTime;
        public UInt32 MinApiTime;
        public UInt32 MaxApiTime;
        public Int64 SumApiTime;
        public UInt32 RtCount;
        public UInt32 CurRtTime;
        public UInt32 AvgRtTime;
        public UInt32 MinRtTime;
        public UInt32 MaxRtTime;
        public Int64 SumRtTime;
        public UInt32 CurFuncProcTime;
        public UInt32 AvgFuncProcTime;
        public UInt32 MinFuncProcTime;
        public UInt32 MaxFuncProcTime;
        public Int64 SumFuncProcTime;
    }

    public class ModuleSuspend
    {
        public bool[] Module;

        public ModuleSuspend()
        {
            // One flag per ModuleId.ModuleSize entry, all false initially.
            Module = new bool[ModuleId.ModuleSize];
        }
    }

    /// <summary>
    /// Owns a FILE pointer supplied through SetFilePtr. Disposal closes it once with fclose and
    /// then nulls the field, so a second Dispose or a later finalizer does nothing.
    /// </summary>
    public class WMX3File : IDisposable
    {
        private unsafe _iobuf* FilePtr;

        public unsafe WMX3File()
        {
            FilePtr = null;
        }

        private unsafe void ReleaseOnDispose()
        {
            _iobuf* file = FilePtr;
            if(file != null)
            {
                NativeMethods.fclose(file);
                FilePtr = null;
            }
        }

        private unsafe void ReleaseOnFinalize()
        {
            _iobuf* file = FilePtr;
            if(file != null)
            {
                NativeMethods.fclose(file);
                FilePtr = null;
            }
        }

        public unsafe IntPtr GetFilePtr()
        {
            // Returns zero before any SetFilePtr call and after disposal.
            return (IntPtr)FilePtr;
        }

        public unsafe void SetFilePtr(IntPtr filePtr)
        {
            // Overwrites the field without closing any pointer already held. The wrapper then owns
            // the new pointer and closes it when disposed, so the same pointer must not also be
            // closed elsewhere.
            FilePtr = (_iobuf*)filePtr.ToPointer();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                ReleaseOnDispose();
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        ~WMX3File()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The file is already closed at this point, so finalization is suppressed to skip a
            // second, empty pass.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns one native API object for its whole lifetime. Each instance method passes the stored
    /// pointer to NativeMethods and returns the native int result unchanged, except where a null
    /// string argument returns ArgumentIsNull without making the call.
    /// </summary>
    public class WMX3Api : IDisposable
    {
        private unsafe global::wmx3Api.WMX3Api* wmx3Api;

        public unsafe WMX3Api()
        {
            // Allocates an 8-byte native block, which the native constructor then initialises in
            // place.
            global::wmx3Api.WMX3Api* ptr = (global::wmx3Api.WMX3Api*)NativeMethods.OperatorNew(8uL);
            // constructed turns true only after the constructor call returns. The finally block
            // therefore frees the block only when construction threw, and the exception still
            // reaches the caller.
            bool constructed = false;
            global::wmx3Api.WMX3Api* instance;
            try
            {
                if(ptr != null)
                {
                    instance = NativeMethods.ConstructWMX3Api(ptr);
                }
                else
                {
                    // When allocation returned null, no construction is attempted and the wrapper
                    // keeps a null handle.
                    instance = null;
                }
                constructed = true;
            }
            finally
            {
                if(!constructed)
                {
                    NativeMethods.OperatorDelete(ptr);
                }
            }
            wmx3Api = instance;
        }

        /// <summary>
        /// Destruction must run before the memory is freed, and the field is nulled afterwards so a
        /// second Dispose does nothing. The finalize path does the same work, for an instance
        /// dropped without Dispose.
        /// </summary>
        private unsafe void ReleaseOnDispose()
        {
            if(wmx3Api != null)
            {
                global::wmx3Api.WMX3Api* ptr = wmx3Api;
                NativeMethods.DestructWMX3Api(ptr);
                NativeMethods.OperatorDelete(ptr);
                wmx3Api = null;
            }
        }

        private unsafe void ReleaseOnFinalize()
        {
            if(wmx3Api != null)
            {
                global::wmx3Api.WMX3Api* ptr = wmx3Api;
                NativeMethods.DestructWMX3Api(ptr);
                NativeMethods.OperatorDelete(ptr);
                wmx3Api = null;
            }
        }

        /// <summary>
        /// These three stdout calls are static and use no instance handle.
        /// </summary>
        public static int GetStdOutDataSize()
        {
            return NativeMethods.GetStdOutDataSize();
        }

        public static int ClearStdOut()
        {
            return NativeMethods.ClearStdOut();
        }

        public static int ReleaseStdOut()
        {
            return NativeMethods.ReleaseStdOut();
        }

        public unsafe bool IsDeviceValid()
        {
            // After Dispose the field is null, and that null is what gets passed to the native
            // call.
            return NativeMethods.IsDeviceValid(wmx3Api);
        }

        /// <summary>
        /// A null path returns ArgumentIsNull without reaching the native engine. The path is
        /// copied to unmanaged UTF-16 memory with a trailing backslash enforced, and that memory is
        /// freed right after the call. If the native call throws, the buffer is not freed.
        /// </summary>
        public unsafe int StartEngine(string pPath, uint waitTimeMilliseconds, int core, ulong affinityMask)
        {
            if(pPath == null)
            {
                return ErrorCode.ArgumentIsNull;
            }
            // Example: C:\Engine is passed as C:\Engine\, while C:\Engine\ is passed unchanged.
            IntPtr ptr = Marshal.StringToHGlobalUni(CheckPathString(pPath));
            char* chars = (char*)ptr.ToPointer();
            int result = NativeMethods.StartEngine(wmx3Api, chars, waitTimeMilliseconds, core, affinityMask);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public int StartEngine(string pPath, uint waitTimeMilliseconds, int core)
        {
            // The shorter overloads fill in core -1 and affinity mask 0, and the shortest also
            // uses a wait time of 0.
            return StartEngine(pPath, waitTimeMilliseconds, core, 0uL);
        }

        public int StartEngine(string pPath, uint waitTimeMilliseconds)
        {
            return StartEngine(pPath, waitTimeMilliseconds, -1, 0uL);
        }

        public int StartEngine(string pPath)
        {
            return StartEngine(pPath, 0u, -1, 0uL);
        }

        /// <summary>
        /// Follows the same null check, path normalisation and buffer lifetime as StartEngine.
        /// </summary>
        public unsafe int RestartEngine(string pPath, uint waitTimeMilliseconds, int core, ulong affinityMask)
        {
            if(pPath == null)
            {
                return ErrorCode.ArgumentIsNull;
            }
            IntPtr ptr = Marshal.StringToHGlobalUni(CheckPathString(pPath));
            char* chars = (char*)ptr.ToPointer();
            int result = NativeMethods.RestartEngine(wmx3Api, chars, waitTimeMilliseconds, core, affinityMask);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public int RestartEngine(string pPath, uint waitTimeMilliseconds, int core)
        {
            // These overloads supply the same defaults as the StartEngine overloads: core -1, mask
            // 0 and, where omitted, wait 0.
            return RestartEngine(pPath, waitTimeMilliseconds, core, 0uL);
        }

        public int RestartEngine(string pPath, uint waitTimeMilliseconds)
        {
            return RestartEngine(pPath, waitTimeMilliseconds, -1, 0uL);
        }

        public int RestartEngine(string pPath)
        {
            return RestartEngine(pPath, 0u, -1, 0uL);
        }

        public unsafe int StopEngine(uint waitTimeMilliseconds)
        {
            return NativeMethods.StopEngine(wmx3Api, waitTimeMilliseconds);
        }

        public unsafe int StopEngine()
        {
            // The parameterless form passes a wait time of 0.
            return NativeMethods.StopEngine(wmx3Api, 0u);
        }

        /// <summary>
        /// Returns the value produced by the native CreateDevice, or ArgumentIsNull for a null path.
        /// </summary>
        public unsafe int CreateDevice(string pPath, DeviceType type, uint waitTimeMilliseconds, int core, ulong affinityMask)
        {
            if(pPath == null)
            {
                return ErrorCode.ArgumentIsNull;
            }
            IntPtr ptr = Marshal.StringToHGlobalUni(CheckPathString(pPath));
            char* chars = (char*)ptr.ToPointer();
            global::wmx3Api.DeviceType.T nativeType;
            // Maps each of the four managed device types to the native enum member with the same
            // name. Any other value falls back to DeviceTypeNormal instead of failing.
            switch(type)
            {
                case DeviceType.DeviceTypeNormal:
                    nativeType = global::wmx3Api.DeviceType.T.DeviceTypeNormal;
                    break;
                case DeviceType.DeviceTypeLowPriority:
                    nativeType = global::wmx3Api.DeviceType.T.DeviceTypeLowPriority;
                    break;
                case DeviceType.DeviceTypeExitWOCnt:
                    nativeType = global::wmx3Api.DeviceType.T.DeviceTypeExitWOCnt;
                    break;
                default:
                    if(type == DeviceType.DeviceTypeLowpriorityExitWOCnt) nativeType = global::wmx3Api.DeviceType.T.DeviceTypeLowpriorityExitWOCnt;
                    else
                    {
                        nativeType = global::wmx3Api.DeviceType.T.DeviceTypeNormal;
                    }

                    break;
            }
            // The path buffer stays allocated across the enum mapping and the native call, and is
            // freed only after that call returns.
            int id = NativeMethods.CreateDevice(wmx3Api, chars, nativeType, waitTimeMilliseconds, core, affinityMask);
            Marshal.FreeHGlobal(ptr);
            return id;
        }

        public int CreateDevice(string pPath, DeviceType type, uint waitTimeMilliseconds, int core)
        {
            return CreateDevice(pPath, type, waitTimeMilliseconds, core, 0uL);
        }

        public int CreateDevice(string pPath, DeviceType type, uint waitTimeMilliseconds)
        {
            return CreateDevice(pPath, type, waitTimeMilliseconds, -1, 0uL);
        }

        public int CreateDevice(string pPath, DeviceType type)
        {
            return CreateDevice(pPath, type, 0u, -1, 0uL);
        }

        public int CreateDevice(string pPath)
        {
            // Uses DeviceTypeNormal, wait 0, core -1 and mask 0.
            return CreateDevice(pPath, DeviceType.DeviceTypeNormal, 0u, -1, 0uL);
        }

        public unsafe int CloseDevice(bool exitNoDev)
        {
            int result = NativeMethods.CloseDevice(wmx3Api, exitNoDev);
            // Keeps this wrapper reachable until the native call returns. Otherwise the finalizer
            // could destruct the native object while CloseDevice is still using it.
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int CloseDevice()
        {
            // The parameterless form passes true for exitNoDev.
            int result = NativeMethods.CloseDevice(wmx3Api, true);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int AutoQuitWithoutActiveDev(bool quit)
        {
            return NativeMethods.AutoQuitWithoutActiveDev(wmx3Api, quit);
        }

        public unsafe int SetWatchdog(int deviceId, uint watchdog)
        {
            return NativeMethods.SetWatchdog(wmx3Api, deviceId, watchdog);
        }

        public unsafe int SetWatchdog(uint watchdog)
        {
            // Forwards to the native overload that takes no device id.
            return NativeMethods.SetWatchdog(wmx3Api, watchdog);
        }

        public unsafe int ResetWatchdogTimer()
        {
            return NativeMethods.ResetWatchdogTimer(wmx3Api);
        }

        public unsafe int SetDeviceTimeout(uint milliseconds)
        {
            return NativeMethods.SetDeviceTimeout(wmx3Api, milliseconds);
        }

        public unsafe int SetStatistic(bool enable)
        {
            return NativeMethods.SetStatistic(wmx3Api, enable);
        }

        public unsafe int SetInterruptId(uint interruptId)
        {
            return NativeMethods.SetInterruptId(wmx3Api, interruptId);
        }

        public unsafe int StartCommunication(uint waitTimeMilliseconds)
        {
            return NativeMethods.StartCommunication(wmx3Api, waitTimeMilliseconds);
        }

        public unsafe int StartCommunication()
        {
            // Passes a wait time of 0.
            return NativeMethods.StartCommunication(wmx3Api, 0u);
        }

        public unsafe int StopCommunication(uint waitTimeMilliseconds)
        {
            return NativeMethods.StopCommunication(wmx3Api, waitTimeMilliseconds);
        }

        public unsafe int StopCommunication()
        {
            // Passes a wait time of 0.
            return NativeMethods.StopCommunication(wmx3Api, 0u);
        }

        /// <summary>
        /// A null name returns ArgumentIsNull. The UTF-16 copy of the name lives only for the
        /// length of the native call.
        /// </summary>
        public unsafe int SetDeviceName(string name)
        {
            if(name == null)
            {
                return ErrorCode.ArgumentIsNull;
            }
            IntPtr ptr = Marshal.StringToHGlobalUni(name);
            char* chars = (char*)ptr.ToPointer();
            int result = NativeMethods.SetDeviceName(wmx3Api, chars);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public unsafe int SetDeviceWaitEvent(int errCode)
        {
            return NativeMethods.SetDeviceWaitEvent(wmx3Api, errCode);
        }

        public unsafe int ResetDeviceWaitEvent()
        {
            return NativeMethods.ResetDeviceWaitEvent(wmx3Api);
        }

        public unsafe int AbortModuleSuspend()
        {
            return NativeMethods.AbortModuleSuspend(wmx3Api);
        }

        public unsafe int SleepAtEngine(uint microSecond)
        {
            return NativeMethods.SleepAtEngine(wmx3Api, microSecond);
        }

        /// <summary>
        /// A null string returns ArgumentIsNull. The UTF-16 copy of the string lives only for the
        /// length of the native call.
        /// </summary>
        public unsafe int PrintToServerConsole(string str)
        {
            if(str == null)
            {
                return ErrorCode.ArgumentIsNull;
            }
            IntPtr ptr = Marshal.StringToHGlobalUni(str);
            char* chars = (char*)ptr.ToPointer();
            int result = NativeMethods.PrintToServerConsole(wmx3Api, chars);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public unsafe int RecordWindowsUpdates(uint waitTimeMilliseconds)
        {
            return NativeMethods.RecordWindowsUpdates(wmx3Api, waitTimeMilliseconds);
        }

        public unsafe int RecordWindowsUpdates()
        {
            return NativeMethods.RecordWindowsUpdates(wmx3Api, 0u);
        }

        public unsafe int CompareWindowsUpdates(uint waitTimeMilliseconds)
        {
            return NativeMethods.CompareWindowsUpdates(wmx3Api, waitTimeMilliseconds);
        }

        public unsafe int CompareWindowsUpdates()
        {
            return NativeMethods.CompareWindowsUpdates(wmx3Api, 0u);
        }

        public unsafe IntPtr GetWMX3ApiHand()
        {
            // Returns the raw native pointer without giving up ownership. Copies of it become
            // invalid once this wrapper is disposed or finalized, and the value is zero after
            // Dispose or when the allocation returned null.
            return (IntPtr)wmx3Api;
        }

        /// <summary>
        /// Allocates unmanaged UTF-16 memory that the caller owns and must release with
        /// Marshal.FreeHGlobal; GetWchar is identical.
        /// </summary>
        public static void GetTchar(string str, ref IntPtr ptr)
        {
            ptr = Marshal.StringToHGlobalUni(str);
        }

        public static void GetWchar(string str, ref IntPtr ptr)
        {
            ptr = Marshal.StringToHGlobalUni(str);
        }

        /// <summary>
        /// Like GetTchar, but it produces ANSI bytes instead of UTF-16; the caller frees the result
        /// with Marshal.FreeHGlobal.
        /// </summary>
        public static void GetChar(string str, ref IntPtr ptr)
        {
            ptr = Marshal.StringToHGlobalAnsi(str);
        }

        /// <summary>
        /// Appends a backslash unless the trimmed path already ends in one. Only the trimmed copy
        /// is inspected, and the untrimmed input is what gets returned or extended: "C:\Dir "
        /// becomes "C:\Dir \", while "C:\Dir\ " is returned as is. An empty or all-whitespace path
        /// counts as already ending in a backslash, so it comes back unchanged. A null argument
        /// throws at Trim, which is why the callers test for null first.
        /// </summary>
        public static string CheckPathString(string pPath)
        {
            string text = null;
            string text2 = null;
            string text3 = pPath;
            text2 = "\\";
            text = pPath.Trim();
            if(text.Length > 0)
            {
                text = text.Substring(text.Length - 1, 1);
            }
            else
            {
                text = "\\";
            }
            if(text != text2)
            {
                text3 = pPath + text2;
            }
            return text3;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                ReleaseOnDispose();
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        ~WMX3Api()
        {
            // Runs only when Dispose was skipped, so the native object is still released.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The native object is already gone, so finalization is suppressed to avoid a
            // redundant pass.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A fixed 48-byte sequential layout that the managed code handles only through pointers; its
    /// field is never read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct _iobuf
    {
        private long reserved;
    }
}

namespace WMX3ApiCLR
{
    /// <summary>
    /// The three members take the implicit values 0, 1 and 2 in declaration order.
    /// </summary>
    public enum AxisCommandMode
    {
        Position,
        Velocity,
        Torque
    }
}
