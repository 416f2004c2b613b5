/*
 * Keeps a CoreMotion log input in two forms: the public AxisSel and AxisOptions, which callers
 * edit, and a native wmx3Api.CoreMotionLogInput held in unmanaged memory. Edits reach the native
 * form only when GetLogInput runs, and GetInputData calls it before serializing through
 * LogInputData.Get. SetInputData goes the other way: LogInputData.Set fills the native form, which
 * is copied back on success. The native buffer is freed once, by Dispose or by the finalizer,
 * after which logInput is null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
    /// <summary>
    /// Selects per-axis log items, one byte for each value with the same name in
    /// CoreMotionAxisLogOutput. Laid out as the native CoreMotionAxisLogInput, so that the two
    /// are copied whole.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CoreMotionAxisLogInput
    {
        public Byte ServoOn;
        public Byte ServoOffline;
        public Byte AmpAlarm;
        public Byte AmpAlarmCode;
        public Byte FollowingErrorAlarm;
        public Byte CommandPos;
        public Byte FeedbackPos;
        public Byte FollowingError;
        public Byte CompCommandPos;
        public Byte CompFeedbackPos;
        public Byte EncoderCommandPos;
        public Byte EncoderFeedbackPos;
        public Byte CommandVelocity;
        public Byte FeedbackVelocity;
        public Byte EncoderCommandVelocity;
        public Byte EncoderFeedbackVelocity;
        public Byte CommandTrq;
        public Byte FeedbackTrq;
        public Byte EncoderCommandTrq;
        public Byte EncoderFeedbackTrq;
        public Byte ActualFollowingError;
        public Byte HomeOffset;
        public Byte HomeSwitch;
        public Byte HomeDone;
        public Byte HomeState;
        public Byte InPosFlag;
        public Byte InPosFlag2;
        public Byte InPosFlag3;
        public Byte InPosFlag4;
        public Byte InPosFlag5;
        public Byte CommandDistributionEndFlag;
        public Byte PosSetFlag;
        public Byte DelayedPosSetFlag;
        public Byte PositiveLS;
        public Byte NegativeLS;
        public Byte NearPositiveLS;
        public Byte NearNegativeLS;
        public Byte ExternalPositiveLS;
        public Byte ExternalNegativeLS;
        public Byte PositiveSoftLimit;
        public Byte NegativeSoftLimit;
        public Byte OpState;
        public Byte DetailOpState;
        public Byte UserOffsetCommandPos;
        public Byte UserOffsetFeedbackPos;
        public Byte AxisCommandMode;
        public Byte AxisCommandModeFeedback;
        public Byte SyncError;
        public Byte ClosedLoopError;
        public Byte ClosedLoopErrorProportional;
        public Byte ClosedLoopErrorIntegral;
        public Byte ClosedLoopErrorDerivative;
        public Byte ClosedLoopPidOutput;
        public Byte ClosedLoopSensorFeedback;
    }

    /// <summary>
    /// Owns an unmanaged buffer from AllocHGlobal that is released through Dispose, or by the
    /// finalizer when an instance is dropped undisposed.
    /// </summary>
    public class CoreMotionLogInput : LogInput, IDisposable
    {
        /// <summary>
        /// Set in the constructor and null only after the buffer has been freed.
        /// </summary>
        private unsafe wmx3Api.CoreMotionLogInput* logInput;
        public AxisSelection AxisSel;
        public CoreMotionAxisLogInput AxisOptions;

        public unsafe CoreMotionLogInput()
        {
            // AllocHGlobal does not clear memory, so the assignment below overwrites it with a
            // default struct. If that throws, the finally block frees the buffer, because logInput
            // is not yet set and the finalizer would find nothing to free.
            wmx3Api.CoreMotionLogInput* temp = (wmx3Api.CoreMotionLogInput*)Marshal.AllocHGlobal(sizeof(wmx3Api.CoreMotionLogInput));
            bool constructed = false;
            try
            {
                *temp = new wmx3Api.CoreMotionLogInput();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal((IntPtr)temp);
                }
            }
            logInput = temp;
            AxisSel = new AxisSelection();
            AxisOptions = new CoreMotionAxisLogInput();
        }

        private unsafe void DestroyLogInput()
        {
            // The null check and reset turn a second Dispose into a no-op rather than a second
            // free.
            if (logInput != null)
            {
                Marshal.FreeHGlobal((IntPtr)logInput);
                logInput = null;
            }
        }

        /// <summary>
        /// Same steps as DestroyLogInput; this is the finalizer path, where only the unmanaged
        /// buffer is touched.
        /// </summary>
        private unsafe void FinalizeLogInput()
        {
            if (logInput != null)
            {
                Marshal.FreeHGlobal((IntPtr)logInput);
                logInput = null;
            }
        }

        public virtual uint GetModuleId()
        {
            return ModuleId.CoreMotion;
        }

        /// <summary>
        /// Copies AxisSel and AxisOptions into the native input this object owns and hands it out;
        /// it stays owned here until Dispose.
        /// </summary>
        public unsafe wmx3Api.LogInput* GetLogInput()
        {
            if (logInput != null)
            {
                logInput->AxisCount = AxisSel.AxisCount;
                // Copies all Constants.MaxAxes slots whatever AxisCount says, so AxisSel.Axis must
                // have at least that many entries.
                for (int i = 0; i < Constants.MaxAxes; i++)
                {
                    logInput->Axis[i] = AxisSel.Axis[i];
                }
                // The sequential layout makes StructureToPtr write the byte fields in declared
                // order. Passing false skips freeing the old contents, which are plain bytes with
                // nothing to free.
                Marshal.StructureToPtr(AxisOptions, (IntPtr)(&logInput->AxisOptions), false);
            }
            // After disposal this returns null without copying anything.
            return (wmx3Api.LogInput*)logInput;
        }

        public unsafe int GetInputData(byte* buff, int buffSize, uint* dataSize)
        {
            // Syncs the managed fields into the native input first, then passes the full native
            // struct size along with buff, buffSize and dataSize unchanged, and returns
            // LogInputData.Get's code.
            return LogInputData.Get(GetLogInput(), sizeof(wmx3Api.CoreMotionLogInput), buff, buffSize, dataSize);
        }

        /// <summary>
        /// Overwrites the native input and carries it into AxisSel and AxisOptions.
        /// </summary>
        public unsafe int SetInputData(int moduleId, byte* data, uint dataSize)
        {
            // Passes both the module id from GetModuleId and the caller's moduleId to
            // LogInputData.Set. Managed fields are not synced first, so on success any edits to
            // AxisSel and AxisOptions not yet pushed by GetLogInput are overwritten.
            int result = LogInputData.Set(GetModuleId(), logInput, sizeof(wmx3Api.CoreMotionLogInput), moduleId, data, dataSize);
            // On any other result, AxisSel and AxisOptions keep their previous values.
            if (result == ErrorCode.None)
            {
                AxisSel.AxisCount = logInput->AxisCount;
                for (int i = 0; i < Constants.MaxAxes; i++)
                {
                    AxisSel.Axis[i] = logInput->Axis[i];
                }
                // This overload fills the existing AxisOptions instance rather than creating a new
                // one, so references that callers hold to it see the new values.
                Marshal.PtrToStructure((IntPtr)(&logInput->AxisOptions), AxisOptions);
            }
            return result;
        }

        #region IDisposable Support
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // disposing is false only on the finalizer path; both branches free the same buffer.
            if (!disposing)
            {
                FinalizeLogInput();
            }
            else
            {
                DestroyLogInput();
            }
        }

        ~CoreMotionLogInput()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
