/*
 * Managed snapshot of the simulator's master info: an axis array sized Constants.MaxAxes and one
 * IO block. The constructor preallocates every axis object and both IO arrays, so
 * SetSimuMasterInfo overwrites fields in place without allocating. Simu.GetMasterInfo calls it
 * after a successful native read, so one instance can be reused across repeated reads.
 */
namespace WMX3ApiCLR.SimuApiCLR
{
    public class SimuMasterInfo
    {
        //Axis Data (up to MaxAxisNum)	
        public SimuAxisData[] AxisData; //Dimension:128
        //Io Data
        public SimuIoData IoData;


        public SimuMasterInfo()
        {
            // Filling every slot lets later copies write into each axis's Signals without null
            // checks.
            this.AxisData = new SimuAxisData[Constants.MaxAxes];

            for (int i = 0; i < (int)this.AxisData.Length; ++i)
            {
                this.AxisData[i] = new SimuAxisData();
            }
            this.IoData = new SimuIoData();
        }

        /// <summary>
        /// Copies the native master info, every axis and every input byte, into this object.
        /// </summary>
        internal unsafe void SetSimuMasterInfo(wmx3Api.simuApi.SimuMasterInfo* info)
        {
            // Loop bounds come from the managed arrays, so the native structure must hold at least
            // MaxAxes axes and MaxIoInSize input bytes.
            for (int i = 0; i < (int)this.AxisData.Length; ++i)
            {
                // source is a value copy of the native record, read once per axis; signals is a
                // reference, so the writes below land in the object stored in AxisData.
                wmx3Api.simuApi.SimuAxisSignal source = info->AxisData[i].Signals;
                SimuAxisSignal signals = this.AxisData[i].Signals;
                // The native state is cast straight to the enum: 0 becomes Offline, 1 becomes
                // Normal, and any other value passes through without a name.
                this.AxisData[i].State = (SimuAxisState)info->AxisData[i].State;
                signals.ServoOnFeedbackFlag = source.ServoOnFeedbackFlag;
                signals.ServoOnFeedback = source.ServoOnFeedback;
                signals.AmpAlarmFlag = source.AmpAlarmFlag;
                signals.AmpAlarm = source.AmpAlarm;
                signals.AmpWarningFlag = source.AmpWarningFlag;
                signals.AmpWarning = source.AmpWarning;
                signals.AmpHsFlg = source.AmpHsFlg;
                signals.AmpHs = source.AmpHs;
                signals.AmpLSPFlag = source.AmpLSPFlag;
                signals.AmpLSP = source.AmpLSP;
                signals.AmpLSNFlag = source.AmpLSNFlag;
                signals.AmpLSN = source.AmpLSN;
                signals.ZPulse0DetectedFlag = source.ZPulse0DetectedFlag;
                signals.ZPulse0Detected = source.ZPulse0Detected;
                signals.ZPulse1DetectedFlag = source.ZPulse1DetectedFlag;
                signals.ZPulse1Detected = source.ZPulse1Detected;
                signals.TouchProbe0DetectedFlag = source.TouchProbe0DetectedFlag;
                signals.TouchProbe0Detected = source.TouchProbe0Detected;
                signals.TouchProbe1DetectedFlag = source.TouchProbe1DetectedFlag;
                signals.TouchProbe1Detected = source.TouchProbe1Detected;
                signals.AlarmCode = source.AlarmCode;
                signals.WarningCode = source.WarningCode;
                signals.LatchedZPulse0Feedback = source.LatchedZPulse0Feedback;
                signals.LatchedZPulse1Feedback = source.LatchedZPulse1Feedback;
                signals.LatchedTouchProbe0Feedback = source.LatchedTouchProbe0Feedback;
                signals.LatchedTouchProbe1Feedback = source.LatchedTouchProbe1Feedback;
            }
            // Flags and values are copied together, index by index, over the full input length.
            for (int i = 0; i < (int)this.IoData.Input.Length; ++i)
            {
                this.IoData.InputFlag[i] = info->InputFlag[i];
                this.IoData.Input[i] = info->Input[i];
            }
        }
    }


}
