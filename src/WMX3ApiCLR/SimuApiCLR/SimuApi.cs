/*
 * Wraps a native simulator object held through a raw pointer, exposing input-byte and per-axis
 * signal setters and clearers that forward their arguments and return the native integer result.
 * The constructor allocates the native object and a native master-info buffer in unmanaged memory,
 * and both release paths free them and null the pointers. From then on every forwarding call
 * returns ErrorCode.DeviceIsNull at once. GetMasterInfo fills the reusable native buffer and, on a
 * zero result, copies it into the caller's managed SimuMasterInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR.SimuApiCLR
{
    /// <summary>
    /// Derives from ErrorCode, so the inherited codes such as DeviceIsNull are reachable through
    /// this type alongside SimuError.
    /// </summary>
    public class SimuErrorCode : ErrorCode
    {
        public const int SimuError = 0x1000;
    
    }

    /// <summary>
    /// While the native pointer is null, as after Dispose, every call returns ErrorCode.DeviceIsNull without
    /// reaching native code.
    /// </summary>
    public class Simu : IDisposable
    {
        /// <summary>
        /// Native simulator object in AllocHGlobal memory; it is null when the constructor got no
        /// API and after release, and each public method tests it before dereferencing.
        /// </summary>
        private unsafe wmx3Api.simuApi.Simu *simuapi;

        /// <summary>
        /// Holds the API whose handle the native object was built from, so that managed object
        /// stays reachable for this wrapper's lifetime.
        /// </summary>
        private WMX3Api wmx3api;

        /// <summary>
        /// Scratch native buffer reused by every GetMasterInfo call; nothing here initializes it,
        /// and it is only copied out after the native call returns 0.
        /// </summary>
        private unsafe wmx3Api.simuApi.SimuMasterInfo *nMasterInfo;

        /// <summary>
        /// The native object and the native master info live in AllocHGlobal memory, which the
        /// release frees. With a null argument nothing is allocated and every call returns ErrorCode.DeviceIsNull.
        /// </summary>
        public unsafe Simu(WMX3Api wmx3Api)
        {
            if (wmx3Api != null)
            {
                // The native constructor takes the raw pointer behind the managed API's handle.
                global::wmx3Api.WMX3Api* apiPtr = (global::wmx3Api.WMX3Api*)wmx3Api.GetWMX3ApiHand().ToPointer();
                // AllocHGlobal returns uninitialized memory, so the next line builds the native
                // object in place by assigning a freshly constructed value into it.
                this.simuapi = (global::wmx3Api.simuApi.Simu*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.simuApi.Simu));
                *this.simuapi = new global::wmx3Api.simuApi.Simu(apiPtr);
                this.nMasterInfo = (global::wmx3Api.simuApi.SimuMasterInfo*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.simuApi.SimuMasterInfo));
                this.wmx3api = wmx3Api;
            }
        }

        /// <summary>
        /// Disposes the native object before freeing its memory; freeing first would leave Dispose
        /// running on released memory. Nulling each pointer makes a repeated call do nothing.
        /// </summary>
        private unsafe void ReleaseOnDispose()
        {
            if (this.simuapi != null)
            {
                this.simuapi->Dispose();
                Marshal.FreeHGlobal((IntPtr)this.simuapi);

                this.simuapi = null;
            }

            if (this.nMasterInfo != null)
            {
                Marshal.FreeHGlobal((IntPtr)this.nMasterInfo);
                this.nMasterInfo = null;
            }

            this.wmx3api = null;
        }

        /// <summary>
        /// Runs the same steps as ReleaseOnDispose, reached only from the finalizer.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
        {
            if (this.simuapi != null)
            {
                this.simuapi->Dispose();
                Marshal.FreeHGlobal((IntPtr)this.simuapi);

                this.simuapi = null;
            }

            if (this.nMasterInfo != null)
            {
                Marshal.FreeHGlobal((IntPtr)this.nMasterInfo);
                this.nMasterInfo = null;
            }

            this.wmx3api = null;
        }

        // Dispose() calls Dispose(true)
        //
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both explicit disposal and finalization release the native memory; the flag only
            // picks which helper runs.
            if (disposing)
            {
                this.ReleaseOnDispose();
                return;
            }
            this.ReleaseOnFinalize();
        }

        /// <summary>
        /// Covers the case where Dispose was never called, freeing unmanaged blocks the garbage
        /// collector cannot see.
        /// </summary>
        ~Simu()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit release the finalizer has nothing left to do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsDeviceValid()
        {
            // False without a native object; otherwise the native object's own answer.
            return this.simuapi == null ? false : this.simuapi->IsDeviceValid();
        }

        public unsafe int SetInBit(int @byte, int bit, byte data)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetInBit(@byte, bit, data);
        }

        public unsafe int SetInByte(int @byte, byte data)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetInByte(@byte, data);
        }

        public unsafe int ClearInBit(int @byte, int bit)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearInBit(@byte, bit);
        }

        public unsafe int ClearInByte(int @byte)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearInByte(@byte);
        }

        public unsafe int ClearInBytes(int @byte, int size)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearInBytes(@byte, size);
        }
        


        //*******************************Signals***************************************

        public unsafe int SetServoOnFeedback(int axis, int newStatus)
        {
            // Each signal setter and clearer forwards the axis index and value exactly as given;
            // any range handling happens in native code.
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetServoOnFeedback(axis, newStatus);
        }

        public unsafe int SetAlarm(int axis, int alarmCode)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetAlarm(axis, alarmCode);
        }

        public unsafe int SetWarning(int axis, int warningCode)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetWarning(axis, warningCode);
        }

        public unsafe int SetHomeSwitch(int axis, int newStatus)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetHomeSwitch(axis, newStatus);
        }

        public unsafe int SetLimitSwitchNegative(int axis, int newStatus)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetLimitSwitchNegative(axis, newStatus);
        }

        public unsafe int SetLimitSwitchPositive(int axis, int newStatus)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetLimitSwitchPositive(axis, newStatus);
        }

        public unsafe int SetZPulse0Detected(int axis, int latchedZPulseFeedback)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetZPulse0Detected(axis, latchedZPulseFeedback);
        }

        public unsafe int SetZPulse1Detected(int axis, int latchedZPulseFeedback)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetZPulse1Detected(axis, latchedZPulseFeedback);
        }

        public unsafe int SetTouchProbe0Detected(int axis, int touchProbe0DetectedFeedback)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetTouchProbe0Detected(axis, touchProbe0DetectedFeedback);
        }

        public unsafe int SetTouchProbe1Detected(int axis, int touchProbe1DetectedFeedback)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetTouchProbe1Detected(axis, touchProbe1DetectedFeedback);
        }

        public unsafe int ClearServoOnFeedback(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearServoOnFeedback(axis);
        }

        public unsafe int ClearAlarm(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearAlarm(axis);
        }

        public unsafe int ClearWarning(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearWarning(axis);
        }

        public unsafe int ClearHomeSwitch(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearHomeSwitch(axis);
        }

        public unsafe int ClearLimitSwitchNegative(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearLimitSwitchNegative(axis);
        }

        public unsafe int ClearLimitSwitchPositive(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearLimitSwitchPositive(axis);
        }

        public unsafe int ClearZPulse0Detected(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearZPulse0Detected(axis);
        }

        public unsafe int ClearZPulse1Detected(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearZPulse1Detected(axis);
        }

        public unsafe int ClearTouchProbe0Detected(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearTouchProbe0Detected(axis);
        }

        public unsafe int ClearTouchProbe1Detected(int axis)
        {
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->ClearTouchProbe1Detected(axis);
        }

        public unsafe int SetUpdatePeriod(UInt32 period)
        {
            // The period is forwarded unchanged, including zero.
            return this.simuapi == null ? ErrorCode.DeviceIsNull : this.simuapi->SetUpdatePeriod(period);
        }

        public unsafe int GetMasterInfo(SimuMasterInfo masterInfo)
        {
            // The same null-handle check as the other methods.
            if (this.simuapi == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            // The native call writes into the shared buffer, so two threads calling GetMasterInfo
            // on one instance would overwrite each other's data.
            int valueOrError = this.simuapi->GetMasterInfo(this.nMasterInfo);
            if (valueOrError == 0)
            {
                // Only a zero result copies data, so on any other result masterInfo keeps its
                // previous contents; masterInfo must be non-null here or the copy throws after the
                // native read succeeded.
                masterInfo.SetSimuMasterInfo(this.nMasterInfo);
            }

            return valueOrError;
        }

        // Common utility functions
        internal static void GetTchar(string str, ref IntPtr ptr)
        {
            // StringToHGlobalUni allocates a null-terminated UTF-16 copy that the caller owns and
            // must free with FreeHGlobal; a null str gives IntPtr.Zero.
            ptr = Marshal.StringToHGlobalUni(str);
        }

    }

}
