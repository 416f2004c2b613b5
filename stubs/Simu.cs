// Stands in for the native engine's simulator module; it is not that engine. It keeps the
// simulated input bytes with their override flags, each axis's simulated signals and the update
// period.
using System.Runtime.CompilerServices;
using WMX3ApiCLR;

namespace wmx3Api.simuApi
{
    /// <summary>
    /// Each ...Flag byte says that the engine simulates the value beside it.
    /// </summary>
    public struct SimuAxisSignal
    {
        public byte ServoOnFeedbackFlag, ServoOnFeedback, AmpAlarmFlag, AmpAlarm, AmpWarningFlag, AmpWarning, AmpHsFlg, AmpHs,
            AmpLSPFlag, AmpLSP, AmpLSNFlag, AmpLSN, ZPulse0DetectedFlag, ZPulse0Detected, ZPulse1DetectedFlag, ZPulse1Detected,
            TouchProbe0DetectedFlag, TouchProbe0Detected, TouchProbe1DetectedFlag, TouchProbe1Detected;
        public int AlarmCode, WarningCode, LatchedZPulse0Feedback, LatchedZPulse1Feedback, LatchedTouchProbe0Feedback, LatchedTouchProbe1Feedback;
    }

    public struct SimuAxisData
    {
        public int State;
        public SimuAxisSignal Signals;
    }

    [InlineArray(Constants.MaxAxes)]
    public struct SimuAxisDataArray
    {
        private SimuAxisData axis;
    }

    /// <summary>
    /// The 128 axes, then the input bytes' override flags (one bit for each input bit) and the
    /// input bytes.
    /// </summary>
    public unsafe struct SimuMasterInfo
    {
        public SimuAxisDataArray AxisData;
        public fixed byte InputFlag[Constants.MaxIoInSize];
        public fixed byte Input[Constants.MaxIoInSize];
    }

    /// <summary>
    /// Lives in memory the wrapper allocates; valid while the WMX3Api it is bound to has a device.
    /// </summary>
    public unsafe struct Simu
    {
        private WMX3Api* api;

        internal Simu(WMX3Api* api)
        {
            this.api = api;
        }

        internal void Dispose()
        {
            api = null;
        }

        internal bool IsDeviceValid()
        {
            return Engine.Check(api, ModuleId.SimuPlatform) == ErrorCode.None;
        }

        internal int SetInBit(int @byte, int bit, byte data)
        {
            int err = CheckInput(@byte, 1, bit);
            if(err == ErrorCode.None)
            {
                int mask = 1 << bit;
                Engine.Simulator.InputFlag[@byte] |= (byte)mask;
                Engine.Simulator.Input[@byte] = (byte)(data != 0 ? Engine.Simulator.Input[@byte] | mask : Engine.Simulator.Input[@byte] & ~mask);
            }
            return err;
        }

        internal int SetInByte(int @byte, byte data)
        {
            int err = CheckInput(@byte, 1);
            if(err == ErrorCode.None)
            {
                Engine.Simulator.InputFlag[@byte] = 0xFF;
                Engine.Simulator.Input[@byte] = data;
            }
            return err;
        }

        internal int ClearInBit(int @byte, int bit)
        {
            int err = CheckInput(@byte, 1, bit);
            if(err == ErrorCode.None)
            {
                int mask = ~(1 << bit);
                Engine.Simulator.InputFlag[@byte] &= (byte)mask;
                Engine.Simulator.Input[@byte] &= (byte)mask;
            }
            return err;
        }

        internal int ClearInByte(int @byte)
        {
            return ClearInBytes(@byte, 1);
        }

        internal int ClearInBytes(int @byte, int size, [CallerMemberName] string call = "")
        {
            int err = CheckInput(@byte, size, 0, call);
            if(err == ErrorCode.None)
            {
                System.Array.Clear(Engine.Simulator.InputFlag, @byte, size);
                System.Array.Clear(Engine.Simulator.Input, @byte, size);
            }
            return err;
        }

        internal int SetServoOnFeedback(int axis, int newStatus)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.ServoOnFeedbackFlag = 1; s.ServoOnFeedback = (byte)newStatus; });
        }

        internal int SetAlarm(int axis, int alarmCode)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpAlarmFlag = 1; s.AmpAlarm = 1; s.AlarmCode = alarmCode; });
        }

        internal int SetWarning(int axis, int warningCode)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpWarningFlag = 1; s.AmpWarning = 1; s.WarningCode = warningCode; });
        }

        internal int SetHomeSwitch(int axis, int newStatus)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpHsFlg = 1; s.AmpHs = (byte)newStatus; });
        }

        internal int SetLimitSwitchNegative(int axis, int newStatus)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpLSNFlag = 1; s.AmpLSN = (byte)newStatus; });
        }

        internal int SetLimitSwitchPositive(int axis, int newStatus)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpLSPFlag = 1; s.AmpLSP = (byte)newStatus; });
        }

        internal int SetZPulse0Detected(int axis, int latchedZPulseFeedback)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.ZPulse0DetectedFlag = 1; s.ZPulse0Detected = 1; s.LatchedZPulse0Feedback = latchedZPulseFeedback; });
        }

        internal int SetZPulse1Detected(int axis, int latchedZPulseFeedback)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.ZPulse1DetectedFlag = 1; s.ZPulse1Detected = 1; s.LatchedZPulse1Feedback = latchedZPulseFeedback; });
        }

        internal int SetTouchProbe0Detected(int axis, int touchProbe0DetectedFeedback)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.TouchProbe0DetectedFlag = 1; s.TouchProbe0Detected = 1; s.LatchedTouchProbe0Feedback = touchProbe0DetectedFeedback; });
        }

        internal int SetTouchProbe1Detected(int axis, int touchProbe1DetectedFeedback)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.TouchProbe1DetectedFlag = 1; s.TouchProbe1Detected = 1; s.LatchedTouchProbe1Feedback = touchProbe1DetectedFeedback; });
        }

        internal int ClearServoOnFeedback(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.ServoOnFeedbackFlag = 0; s.ServoOnFeedback = 0; });
        }

        internal int ClearAlarm(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpAlarmFlag = 0; s.AmpAlarm = 0; s.AlarmCode = 0; });
        }

        internal int ClearWarning(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpWarningFlag = 0; s.AmpWarning = 0; s.WarningCode = 0; });
        }

        internal int ClearHomeSwitch(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpHsFlg = 0; s.AmpHs = 0; });
        }

        internal int ClearLimitSwitchNegative(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpLSNFlag = 0; s.AmpLSN = 0; });
        }

        internal int ClearLimitSwitchPositive(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.AmpLSPFlag = 0; s.AmpLSP = 0; });
        }

        internal int ClearZPulse0Detected(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.ZPulse0DetectedFlag = 0; s.ZPulse0Detected = 0; s.LatchedZPulse0Feedback = 0; });
        }

        internal int ClearZPulse1Detected(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.ZPulse1DetectedFlag = 0; s.ZPulse1Detected = 0; s.LatchedZPulse1Feedback = 0; });
        }

        internal int ClearTouchProbe0Detected(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.TouchProbe0DetectedFlag = 0; s.TouchProbe0Detected = 0; s.LatchedTouchProbe0Feedback = 0; });
        }

        internal int ClearTouchProbe1Detected(int axis)
        {
            return SetSignal(axis, (ref SimuAxisSignal s) => { s.TouchProbe1DetectedFlag = 0; s.TouchProbe1Detected = 0; s.LatchedTouchProbe1Feedback = 0; });
        }

        internal int SetUpdatePeriod(uint period)
        {
            int err = Engine.Check(api, ModuleId.SimuPlatform);
            if(err == ErrorCode.None)
            {
                Engine.Simulator.UpdatePeriod = period;
            }
            return err;
        }

        /// <summary>
        /// Every axis is reported Offline: the simulator has no axes of its own.
        /// </summary>
        internal int GetMasterInfo(SimuMasterInfo* info)
        {
            int err = Engine.Check(api, ModuleId.SimuPlatform);
            if(err != ErrorCode.None)
            {
                return err;
            }
            for(int axis = 0; axis < Constants.MaxAxes; axis++)
            {
                info->AxisData[axis] = new SimuAxisData { Signals = Engine.Simulator.Signals[axis] };
            }
            for(int i = 0; i < Constants.MaxIoInSize; i++)
            {
                info->InputFlag[i] = Engine.Simulator.InputFlag[i];
                info->Input[i] = Engine.Simulator.Input[i];
            }
            return ErrorCode.None;
        }

        private delegate void SignalChange(ref SimuAxisSignal signal);

        private int SetSignal(int axis, SignalChange change, [CallerMemberName] string call = "")
        {
            int err = Engine.Check(api, ModuleId.SimuPlatform, call);
            if(err == ErrorCode.None && (axis < 0 || axis >= Constants.MaxAxes))
            {
                return ErrorCode.AxisOutOfRange;
            }
            if(err == ErrorCode.None)
            {
                change(ref Engine.Simulator.Signals[axis]);
            }
            return err;
        }

        private int CheckInput(int @byte, int size, int bit = 0, [CallerMemberName] string call = "")
        {
            int err = Engine.Check(api, ModuleId.SimuPlatform, call);
            if(err != ErrorCode.None)
            {
                return err;
            }
            if(@byte < 0 || @byte >= Constants.MaxIoInSize || bit < 0 || bit > 7)
            {
                return ErrorCode.IOAddressOutOfRange;
            }
            return size < 0 || @byte + size > Constants.MaxIoInSize ? ErrorCode.IOSizeOutOfRange : ErrorCode.None;
        }
    }

    internal class SimulatorState
    {
        internal readonly byte[] InputFlag = new byte[Constants.MaxIoInSize];
        internal readonly byte[] Input = new byte[Constants.MaxIoInSize];
        internal readonly SimuAxisSignal[] Signals = new SimuAxisSignal[Constants.MaxAxes];
        internal uint UpdatePeriod;
    }
}

namespace wmx3Api
{
    internal static partial class Engine
    {
        internal static readonly simuApi.SimulatorState Simulator = new simuApi.SimulatorState();
    }
}
