/*
 * Tests WMX3Api directly against the process-wide wmx3Api.Engine. The tests cover handle
 * registration and disposal, engine start, restart and stop, device creation for each DeviceType,
 * auto quit, device settings, communication, std-out and update records, string helpers, and
 * WMX3File closing. Most tests create their own WMX3Api and read the engine's static fields to
 * confirm each call, so within a test the earlier calls set up the state the later asserts depend
 * on.
 */
using System;
using System.Runtime.InteropServices;
using WMX3ApiCLR;
using Xunit;
using Engine = wmx3Api.Engine;

// The stand-in engine is one per process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WMX3ApiCLR.Tests
{
    public class WMX3ApiTests
    {
        /// <summary>
        /// Resolves the engine-side Device behind the api's handle, so tests can read settings the
        /// wrapper itself does not return.
        /// </summary>
        private static unsafe wmx3Api.Device DeviceOf(WMX3Api api)
        {
            return Engine.DeviceOf(api.GetWMX3ApiHand().ToPointer());
        }

        [Fact]
        public void ConstructAndDisposeTwice()
        {
            WMX3Api api = new WMX3Api();
            IntPtr handle = api.GetWMX3ApiHand();
            Assert.NotEqual(IntPtr.Zero, handle);
            // The handle is registered in Engine.Handles while the api lives and is removed by
            // Dispose. The second Dispose must not fail.
            Assert.True(Engine.Handles.ContainsKey(handle));
            api.Dispose();
            api.Dispose();
            Assert.Equal(IntPtr.Zero, api.GetWMX3ApiHand());
            Assert.False(Engine.Handles.ContainsKey(handle));
        }

        [Fact]
        public void StartRestartStopEngine()
        {
            using WMX3Api api = new WMX3Api();
            Assert.Equal(0, api.StartEngine("/opt/wmx3", 100, 1, 3));
            Assert.True(Engine.Running);
            // StartEngine appends a trailing backslash to the path, as CheckPathString does below.
            Assert.Equal("/opt/wmx3\\", Engine.Path);
            using CoreMotion coreMotion = new CoreMotion(api);
            api.CreateDevice("/opt/wmx3");
            api.StartCommunication();
            coreMotion.ExecEStop(EStopLevel.Final);
            coreMotion.TriggerFlightRecorder();
            // RestartEngine keeps a path that already ends in a backslash. It drops the device,
            // communication, e-stop and flight recorder state set up above.
            Assert.Equal(0, api.RestartEngine("/opt/other\\"));
            Assert.Equal("/opt/other\\", Engine.Path);
            Assert.Equal((false, false, null, false), (api.IsDeviceValid(), Engine.Communicating, Engine.EStop, Engine.FlightRecorderTriggered));
            api.CreateDevice("/opt/wmx3");
            Assert.Equal(0, coreMotion.ExecEStop(EStopLevel.Level1));
            api.StartCommunication();
            Assert.Equal(0, api.StopEngine());
            Assert.False(Engine.Running);
            // StopEngine clears the same state, so StartCommunication without a device reports
            // DeviceIsNotInUse.
            Assert.Equal((false, false, null), (api.IsDeviceValid(), Engine.Communicating, Engine.EStop));
            Assert.Equal(ErrorCode.DeviceIsNotInUse, api.StartCommunication());
            api.CreateDevice("/opt/wmx3");
            api.StartCommunication();
            WMX3Api disposed = new WMX3Api();
            disposed.Dispose();
            // A disposed api returns 301 and does not reach the engine, so communication started
            // by the other api stays on.
            Assert.Equal(301, disposed.RestartEngine("/opt/wmx3"));
            Assert.True(Engine.Communicating);
            api.StopEngine();
            // Stopping an engine that is not running gives SystemIsNoRunning.
            Assert.Equal(ErrorCode.SystemIsNoRunning, api.StopEngine(10));
            // A null path gives 1556 and leaves the engine stopped.
            Assert.Equal(1556, api.StartEngine(null));
            Assert.Equal(1556, api.RestartEngine(null, 10));
            Assert.False(Engine.Running);
        }

        [Fact]
        public void CreateAndCloseDeviceOfEachType()
        {
            using WMX3Api api = new WMX3Api();
            // Each type is created on the same api in turn. The CloseDevice(false) at the end of
            // each round is what lets the next round start without a device.
            foreach(DeviceType type in Enum.GetValues<DeviceType>())
            {
                Assert.False(api.IsDeviceValid());
                Assert.Equal(0, api.CreateDevice("/opt/wmx3", type, 100));
                Assert.True(api.IsDeviceValid());
                Assert.Equal((int)type, (int)DeviceOf(api).Type);
                Assert.Equal(0, api.CloseDevice(false));
            }
            Assert.Equal(1556, api.CreateDevice(null));
            Assert.Equal(ErrorCode.DeviceIsNotInUse, api.CloseDevice());
        }

        [Fact]
        public void AutoQuitDecidesWhetherTheLastCloseStopsTheEngine()
        {
            using WMX3Api api = new WMX3Api();
            api.CreateDevice("/opt/wmx3");
            // With auto quit off, closing the device leaves the engine running. With it on, the
            // same close stops the engine.
            Assert.Equal(0, api.AutoQuitWithoutActiveDev(false));
            Assert.Equal(0, api.CloseDevice());
            Assert.True(Engine.Running);
            api.CreateDevice("/opt/wmx3");
            Assert.Equal(0, api.AutoQuitWithoutActiveDev(true));
            Assert.Equal(0, api.CloseDevice());
            Assert.False(Engine.Running);
        }

        [Fact]
        public void WatchdogTimeoutsAndDeviceSettings()
        {
            using WMX3Api api = new WMX3Api();
            // Device settings need a device, so SetDeviceName fails before CreateDevice.
            Assert.Equal(ErrorCode.DeviceIsNotInUse, api.SetDeviceName("rig"));
            api.CreateDevice("/opt/wmx3");
            wmx3Api.Device device = DeviceOf(api);
            Assert.Equal(0, api.SetWatchdog(500));
            // Passing an id sets that device's watchdog. -1 is not a defined id.
            Assert.Equal(0, api.SetWatchdog(device.Id, 700));
            Assert.Equal(700u, device.Watchdog);
            Assert.Equal(ErrorCode.IDNotDefined, api.SetWatchdog(-1, 700));
            Assert.Equal(0, api.ResetWatchdogTimer());
            Assert.Equal(0, api.SetDeviceTimeout(2000));
            Assert.Equal(2000u, device.Timeout);
            Assert.Equal(0, api.SetDeviceName("rig"));
            Assert.Equal("rig", device.Name);
            Assert.Equal(1556, api.SetDeviceName(null));
            Assert.Equal(0, api.SetStatistic(true));
            Assert.True(device.Statistic);
            Assert.Equal(0, api.SetInterruptId(1));
            // Interrupt ids run from 0 to MaxInterrupts - 1. The rejected call leaves the earlier
            // value 1 in place.
            Assert.Equal(ErrorCode.ArgumentOutOfRange, api.SetInterruptId(Constants.MaxInterrupts));
            Assert.Equal(1u, device.InterruptId);
            Assert.Equal(0, api.SetDeviceWaitEvent(42));
            Assert.Equal(42, device.WaitEventCode);
            Assert.Equal(0, api.ResetDeviceWaitEvent());
            Assert.Equal(0, device.WaitEventCode);
            Assert.Equal(0, api.AbortModuleSuspend());
            api.CloseDevice(false);
        }

        [Fact]
        public void StartAndStopCommunication()
        {
            using WMX3Api api = new WMX3Api();
            api.CreateDevice("/opt/wmx3");
            Assert.Equal(0, api.StartCommunication(100));
            Assert.True(Engine.Communicating);
            Assert.Equal(0, api.StopCommunication());
            Assert.False(Engine.Communicating);
            // Stopping communication a second time reports CommNotStarted.
            Assert.Equal(ErrorCode.CommNotStarted, api.StopCommunication(100));
            api.CloseDevice(false);
        }

        [Fact]
        public void EngineUtilitiesAndStdOut()
        {
            using WMX3Api api = new WMX3Api();
            api.CreateDevice("/opt/wmx3");
            Assert.Equal(0, api.SleepAtEngine(10));
            Assert.Equal(0, WMX3Api.ClearStdOut());
            Assert.Equal(0, api.PrintToServerConsole("axis 1 ready"));
            // The std-out buffer is static. Printing "axis 1 ready" after ClearStdOut gives size
            // 12, one per character, and ReleaseStdOut brings the size back to 0.
            Assert.Equal("axis 1 ready", Engine.StdOut.ToString());
            Assert.Equal(12, WMX3Api.GetStdOutDataSize());
            Assert.Equal(1556, api.PrintToServerConsole(null));
            Assert.Equal(0, WMX3Api.ReleaseStdOut());
            Assert.Equal(0, WMX3Api.GetStdOutDataSize());
            // UpdatesRecorded is reset so that CompareWindowsUpdates fails until
            // RecordWindowsUpdates has run.
            Engine.UpdatesRecorded = false;
            Assert.Equal(ErrorCode.UpdatesListUninitialized, api.CompareWindowsUpdates());
            Assert.Equal(0, api.RecordWindowsUpdates(100));
            Assert.Equal(0, api.CompareWindowsUpdates(100));
            api.CloseDevice(false);
        }

        [Fact]
        public void PathAndStringHelpers()
        {
            // CheckPathString appends a backslash when one is missing and keeps trailing spaces,
            // but a string of only spaces comes back unchanged.
            Assert.Equal("C:\\wmx3\\", WMX3Api.CheckPathString("C:\\wmx3"));
            Assert.Equal("C:\\wmx3\\", WMX3Api.CheckPathString("C:\\wmx3\\"));
            Assert.Equal("C:\\wmx3 \\", WMX3Api.CheckPathString("C:\\wmx3 "));
            Assert.Equal("  ", WMX3Api.CheckPathString("  "));
            IntPtr ptr = IntPtr.Zero;
            // Each helper writes into ptr unmanaged memory that the caller frees with FreeHGlobal.
            // GetTchar and GetWchar produce UTF-16 text, and GetChar produces ANSI text.
            WMX3Api.GetTchar("tchar", ref ptr);
            Assert.Equal("tchar", Marshal.PtrToStringUni(ptr));
            Marshal.FreeHGlobal(ptr);
            WMX3Api.GetWchar("wchar", ref ptr);
            Assert.Equal("wchar", Marshal.PtrToStringUni(ptr));
            Marshal.FreeHGlobal(ptr);
            WMX3Api.GetChar("char", ref ptr);
            Assert.Equal("char", Marshal.PtrToStringAnsi(ptr));
            Marshal.FreeHGlobal(ptr);
        }

        [Fact]
        public void WMX3FileClosesItsFileOnce()
        {
            // ClosedFiles is static and other tests add to it, so it is cleared first.
            Engine.ClosedFiles.Clear();
            IntPtr file = Marshal.AllocHGlobal(48);
            WMX3File wmx3File = new WMX3File();
            wmx3File.SetFilePtr(file);
            Assert.Equal(file, wmx3File.GetFilePtr());
            // Dispose closes the file and zeroes the pointer, so the second Dispose adds no second
            // entry to ClosedFiles.
            wmx3File.Dispose();
            wmx3File.Dispose();
            Assert.Equal(IntPtr.Zero, wmx3File.GetFilePtr());
            Assert.Single(Engine.ClosedFiles, file);
        }
    }
}
