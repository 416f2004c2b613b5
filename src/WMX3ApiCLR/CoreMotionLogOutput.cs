/*
 * Holds a CoreMotion log output: an unmanaged wmx3Api.CoreMotionLogOutput buffer that is
 * allocated, zeroed and freed like the log input's, plus managed results in Count, OverflowFlag,
 * CycleCounter and AxisData. The constructor preallocates the managed arrays so every slot can be
 * written without a null check. Disposal frees only the unmanaged buffer; the managed arrays stay
 * readable afterwards.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
    public class CoreMotionAxisLogOutput
    {
        public Boolean ServoOn;
        public Boolean ServoOffline;
        public Boolean AmpAlarm;
        public Int32 AmpAlarmCode;
        public Boolean FollowingErrorAlarm;
        public Double CommandPos;
        public Double FeedbackPos;
        public Double FollowingError;
        public Double CompCommandPos;
        public Double CompFeedbackPos;
        public Int32 EncoderCommandPos;
        public Int32 EncoderFeedbackPos;
        public Double CommandVelocity;
        public Double FeedbackVelocity;
        public Int32 EncoderCommandVelocity;
        public Int32 EncoderFeedbackVelocity;
        public Double CommandTrq;
        public Double FeedbackTrq;
        public Int32 EncoderCommandTrq;
        public Int32 EncoderFeedbackTrq;
        public Int32 ActualFollowingError;
        public Double HomeOffset;
        public Boolean HomeSwitch;
        public Boolean HomeDone;
        public Int32 HomeState;
        public Boolean InPosFlag;
        public Boolean InPosFlag2;
        public Boolean InPosFlag3;
        public Boolean InPosFlag4;
        public Boolean InPosFlag5;
        public Boolean CommandDistributionEndFlag;
        public Boolean PosSetFlag;
        public Boolean DelayedPosSetFlag;
        public Boolean PositiveLS;
        public Boolean NegativeLS;
        public Boolean NearPositiveLS;
        public Boolean NearNegativeLS;
        public Boolean ExternalPositiveLS;
        public Boolean ExternalNegativeLS;
        public Boolean PositiveSoftLimit;
        public Boolean NegativeSoftLimit;
        public Int32 OpState;
        public Int32 DetailOpState;
        public Double UserOffsetCommandPos;
        public Double UserOffsetFeedbackPos;
        public Int32 AxisCommandMode;
        public Int32 AxisCommandModeFeedback;
        public Double SyncError;
        public Double ClosedLoopError;
        public Double ClosedLoopErrorProportional;
        public Double ClosedLoopErrorIntegral;
        public Double ClosedLoopErrorDerivative;
        public Double ClosedLoopPidOutput;
        public Double ClosedLoopSensorFeedback;
    }

    public class CoreMotionLogOutput : LogOutput, IDisposable
    {
        /// <summary>
        /// Owned by this object from construction until Dispose or the finalizer frees it and sets
        /// it to null.
        /// </summary>
        private unsafe wmx3Api.CoreMotionLogOutput* logOutput;
        private UInt32 _Count;
        private Byte _OverflowFlag;
        private Int64[] _CycleCounter;
        public unsafe CoreMotionLogOutput()
        {
            // The buffer is zeroed by assigning a default struct. If that throws, the finally
            // block frees it, since logOutput is not yet set and no later cleanup could reach it.
            wmx3Api.CoreMotionLogOutput* temp = (wmx3Api.CoreMotionLogOutput*)Marshal.AllocHGlobal(sizeof(wmx3Api.CoreMotionLogOutput));
            bool constructed = false;
            try
            {
                *temp = new wmx3Api.CoreMotionLogOutput();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Marshal.FreeHGlobal((IntPtr)temp);
                }
            }
            logOutput = temp;
            // Sized by Constants.MaxLogOutputDataSize and assigned through the virtual property,
            // so an override of CycleCounter receives this first write.
            CycleCounter = new Int64[Constants.MaxLogOutputDataSize];
            // The 100 by 128 array is filled cell by cell, so each instance builds 12,800
            // CoreMotionAxisLogOutput objects up front, with all fields zero or false. No cell is
            // null until a caller replaces one.
            CoreMotionAxisLogOutput[,] axisData = new CoreMotionAxisLogOutput[100, 128];
            for (int i = 0; i < axisData.GetLength(0); i++)
            {
                for (int j = 0; j < axisData.GetLength(1); j++)
                {
                    axisData[i, j] = new CoreMotionAxisLogOutput();
                }
            }
            AxisData = axisData;
        }

        private unsafe void DestroyLogOutput()
        {
            // The null check plus reset mean a repeated Dispose never frees the buffer twice.
            if (logOutput != null)
            {
                Marshal.FreeHGlobal((IntPtr)logOutput);
                logOutput = null;
            }
        }

        private unsafe void FinalizeLogOutput()
        {
            if (logOutput != null)
            {
                Marshal.FreeHGlobal((IntPtr)logOutput);
                logOutput = null;
            }
        }

        /// <summary>
        /// Count, OverflowFlag and CycleCounter are plain virtual storage with no checks;
        /// CycleCounter's setter may replace the preallocated array with one of any length, or with
        /// null.
        /// </summary>
        public virtual UInt32 Count
        {
            get
            {
                return _Count;
            }

            set
            {
                _Count = value;
            }
        }

        public virtual Byte OverflowFlag
        {
            get
            {
                return _OverflowFlag;
            }

            set
            {
                _OverflowFlag = value;
            }
        }

        public virtual Int64[] CycleCounter
        {
            get
            {
                return _CycleCounter;
            }

            set
            {
                _CycleCounter = value;
            }
        }

        /// <summary>
        /// A public field, so callers can swap the whole array; its dimensions then come from
        /// whatever is assigned.
        /// </summary>
        public CoreMotionAxisLogOutput[,] AxisData;

        public override uint GetModuleId()
        {
            return ModuleId.CoreMotion;
        }

        #region IDisposable Support
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The finalizer passes false and Dispose passes true; both paths free the same buffer
            // and touch nothing managed.
            if (!disposing)
            {
                FinalizeLogOutput();
            }
            else
            {
                DestroyLogOutput();
            }
        }

        ~CoreMotionLogOutput()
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
