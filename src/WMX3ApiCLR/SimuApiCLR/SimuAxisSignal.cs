/*
 * Managed mirror of one axis's native signal record, filled field by field by
 * SimuMasterInfo.SetSimuMasterInfo. Most signals come as a Flag byte paired with a value byte, and
 * the Int32 fields carry alarm and warning codes and latched feedback values.
 */
using System;

namespace WMX3ApiCLR.SimuApiCLR
{
    public class SimuAxisSignal
    {
        /// <summary>
        /// Every field is 0 until a copy from native data fills it.
        /// </summary>
        public byte ServoOnFeedbackFlag;
        public byte ServoOnFeedback;
        public byte AmpAlarmFlag;
        public byte AmpAlarm;
        public byte AmpWarningFlag;
        public byte AmpWarning;
        public byte AmpHsFlg;
        public byte AmpHs;
        public byte AmpLSPFlag;
        public byte AmpLSP;
        public byte AmpLSNFlag;
        public byte AmpLSN;
       
        public byte ZPulse0DetectedFlag;
        public byte ZPulse0Detected;
        public byte ZPulse1DetectedFlag;
        public byte ZPulse1Detected;
        public byte TouchProbe0DetectedFlag;
        public byte TouchProbe0Detected;
        public byte TouchProbe1DetectedFlag;
        public byte TouchProbe1Detected;

        public Int32 AlarmCode;
        public Int32 WarningCode;
        public Int32 LatchedZPulse0Feedback;
        public Int32 LatchedZPulse1Feedback;
        public Int32 LatchedTouchProbe0Feedback;
        public Int32 LatchedTouchProbe1Feedback;

         

    }
}
