using System;

namespace WMX3ApiCLR
{
    /// <summary>
    /// The class contains functions to manipulate event control.
    /// </summary>
    public partial class EventControl : IDisposable
    {
        /// <summary>
        /// Get the given API specific input function for internal use.
        /// </summary>
        /// <param name="eventInputFunction">Input function.</param>
        /// <returns>API specific input function.</returns>
        public static unsafe wmx3Api.EventControl.EventInputFunction.T GetEventInputFunction(EventInputFunction eventInputFunction)
        {
            // Any value not matched by a case below falls through and is sent to the native side
            // as 0, the same code as None.
            wmx3Api.EventControl.EventInputFunction.T result = wmx3Api.EventControl.EventInputFunction.T.None;
            switch (eventInputFunction)
            {
                case EventInputFunction.None:
                    // Each case casts the managed member's integer value straight to the native
                    // enum, so the managed members must keep the same order as the native list;
                    // inserting a member in the middle would shift every code after it.
                    result = wmx3Api.EventControl.EventInputFunction.T.None;
                    break;
                case EventInputFunction.IOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.IOBit;
                    break;
                case EventInputFunction.NotIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.NotIOBit;
                    break;
                case EventInputFunction.OrIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.OrIOBit;
                    break;
                case EventInputFunction.AndIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.AndIOBit;
                    break;
                case EventInputFunction.XorIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.XorIOBit;
                    break;
                case EventInputFunction.NandIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.NandIOBit;
                    break;
                case EventInputFunction.NorIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.NorIOBit;
                    break;
                case EventInputFunction.XnorIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.XnorIOBit;
                    break;
                case EventInputFunction.DelayIOBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.DelayIOBit;
                    break;
                case EventInputFunction.MBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.MBit;
                    break;
                case EventInputFunction.NotMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.NotMBit;
                    break;
                case EventInputFunction.OrMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.OrMBit;
                    break;
                case EventInputFunction.AndMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.AndMBit;
                    break;
                case EventInputFunction.XorMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.XorMBit;
                    break;
                case EventInputFunction.NandMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.NandMBit;
                    break;
                case EventInputFunction.NorMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.NorMBit;
                    break;
                case EventInputFunction.XnorMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.XnorMBit;
                    break;
                case EventInputFunction.DelayMBit:
                    result = wmx3Api.EventControl.EventInputFunction.T.DelayMBit;
                    break;
                case EventInputFunction.AnotherEvent:
                    result = wmx3Api.EventControl.EventInputFunction.T.AnotherEvent;
                    break;
                case EventInputFunction.DelayAnotherEvent:
                    result = wmx3Api.EventControl.EventInputFunction.T.DelayAnotherEvent;
                    break;
                case EventInputFunction.EqualPos:
                    result = wmx3Api.EventControl.EventInputFunction.T.EqualPos;
                    break;
                case EventInputFunction.GreaterPos:
                    result = wmx3Api.EventControl.EventInputFunction.T.GreaterPos;
                    break;
                case EventInputFunction.LessPos:
                    result = wmx3Api.EventControl.EventInputFunction.T.LessPos;
                    break;
                case EventInputFunction.EqualVelocity:
                    result = wmx3Api.EventControl.EventInputFunction.T.EqualVelocity;
                    break;
                case EventInputFunction.GreaterVelocity:
                    result = wmx3Api.EventControl.EventInputFunction.T.GreaterVelocity;
                    break;
                case EventInputFunction.LessVelocity:
                    result = wmx3Api.EventControl.EventInputFunction.T.LessVelocity;
                    break;
                case EventInputFunction.EqualTrq:
                    result = wmx3Api.EventControl.EventInputFunction.T.EqualTrq;
                    break;
                case EventInputFunction.GreaterTrq:
                    result = wmx3Api.EventControl.EventInputFunction.T.GreaterTrq;
                    break;
                case EventInputFunction.LessTrq:
                    result = wmx3Api.EventControl.EventInputFunction.T.LessTrq;
                    break;
                case EventInputFunction.OpState:
                    result = wmx3Api.EventControl.EventInputFunction.T.OpState;
                    break;
                case EventInputFunction.PosSET:
                    result = wmx3Api.EventControl.EventInputFunction.T.PosSET;
                    break;
                case EventInputFunction.DelayedPosSET:
                    result = wmx3Api.EventControl.EventInputFunction.T.DelayedPosSET;
                    break;
                case EventInputFunction.CommandDistributedEnd:
                    result = wmx3Api.EventControl.EventInputFunction.T.CommandDistributedEnd;
                    break;
                case EventInputFunction.RemainingTime:
                    result = wmx3Api.EventControl.EventInputFunction.T.RemainingTime;
                    break;
                case EventInputFunction.RemainingDistance:
                    result = wmx3Api.EventControl.EventInputFunction.T.RemainingDistance;
                    break;
                case EventInputFunction.CompletedTime:
                    result = wmx3Api.EventControl.EventInputFunction.T.CompletedTime;
                    break;
                case EventInputFunction.CompletedDistance:
                    result = wmx3Api.EventControl.EventInputFunction.T.CompletedDistance;
                    break;
                case EventInputFunction.Unknown:
                    // Unknown is still passed through as its own number, so the native side
                    // receives a code that the managed enum marks as client-only.
                    result = wmx3Api.EventControl.EventInputFunction.T.Unknown;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Get the .Net specific input function from the given API specific input function.
        /// </summary>
        /// <param name="eventInputFunction">API specific input function.</param>
        /// <returns>Input function.</returns>
        public static unsafe EventInputFunction GetEventInputFunction(wmx3Api.EventControl.EventInputFunction.T eventInputFunction)
        {
            // A native code outside 0 to 38 is not matched and comes back as None rather than
            // Unknown.
            EventInputFunction result = EventInputFunction.None;
            switch (eventInputFunction)
            {
                // Each native member maps to the managed member of the same name. For example,
                // native code 21 maps to EqualPos, which is the 22nd member counting from None at 0.
                case wmx3Api.EventControl.EventInputFunction.T.None:
                    result = EventInputFunction.None;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.IOBit:
                    result = EventInputFunction.IOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.NotIOBit:
                    result = EventInputFunction.NotIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.OrIOBit:
                    result = EventInputFunction.OrIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.AndIOBit:
                    result = EventInputFunction.AndIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.XorIOBit:
                    result = EventInputFunction.XorIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.NandIOBit:
                    result = EventInputFunction.NandIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.NorIOBit:
                    result = EventInputFunction.NorIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.XnorIOBit:
                    result = EventInputFunction.XnorIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.DelayIOBit:
                    result = EventInputFunction.DelayIOBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.MBit:
                    result = EventInputFunction.MBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.NotMBit:
                    result = EventInputFunction.NotMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.OrMBit:
                    result = EventInputFunction.OrMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.AndMBit:
                    result = EventInputFunction.AndMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.XorMBit:
                    result = EventInputFunction.XorMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.NandMBit:
                    result = EventInputFunction.NandMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.NorMBit:
                    result = EventInputFunction.NorMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.XnorMBit:
                    result = EventInputFunction.XnorMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.DelayMBit:
                    result = EventInputFunction.DelayMBit;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.AnotherEvent:
                    result = EventInputFunction.AnotherEvent;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.DelayAnotherEvent:
                    result = EventInputFunction.DelayAnotherEvent;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.EqualPos:
                    result = EventInputFunction.EqualPos;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.GreaterPos:
                    result = EventInputFunction.GreaterPos;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.LessPos:
                    result = EventInputFunction.LessPos;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.EqualVelocity:
                    result = EventInputFunction.EqualVelocity;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.GreaterVelocity:
                    result = EventInputFunction.GreaterVelocity;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.LessVelocity:
                    result = EventInputFunction.LessVelocity;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.EqualTrq:
                    result = EventInputFunction.EqualTrq;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.GreaterTrq:
                    result = EventInputFunction.GreaterTrq;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.LessTrq:
                    result = EventInputFunction.LessTrq;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.OpState:
                    result = EventInputFunction.OpState;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.PosSET:
                    result = EventInputFunction.PosSET;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.DelayedPosSET:
                    result = EventInputFunction.DelayedPosSET;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.CommandDistributedEnd:
                    result = EventInputFunction.CommandDistributedEnd;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.RemainingTime:
                    result = EventInputFunction.RemainingTime;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.RemainingDistance:
                    result = EventInputFunction.RemainingDistance;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.CompletedTime:
                    result = EventInputFunction.CompletedTime;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.CompletedDistance:
                    result = EventInputFunction.CompletedDistance;
                    break;
                case wmx3Api.EventControl.EventInputFunction.T.Unknown:
                    result = EventInputFunction.Unknown;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Get the given API specific output function for internal use.
        /// </summary>
        /// <param name="eventOutputFunction">Output function.</param>
        /// <returns>API specific output function.</returns>
        public static unsafe wmx3Api.EventControl.EventOutputFunction.T GetEventOutputFunction(EventOutputFunction eventOutputFunction)
        {
            // Unmatched values, including StartListMotion, leave this at 0 and so reach the native
            // side as None.
            wmx3Api.EventControl.EventOutputFunction.T result = wmx3Api.EventControl.EventOutputFunction.T.None;
            switch (eventOutputFunction)
            {
                case EventOutputFunction.None:
                    // Up to StartAPIBuffer the managed and native numbers are equal, so the member
                    // value is cast directly.
                    result = wmx3Api.EventControl.EventOutputFunction.T.None;
                    break;
                case EventOutputFunction.SetIOOutBit:
                    result = wmx3Api.EventControl.EventOutputFunction.T.SetIOOutBit;
                    break;
                case EventOutputFunction.SetMBit:
                    result = wmx3Api.EventControl.EventOutputFunction.T.SetMBit;
                    break;
                case EventOutputFunction.EnableAnotherEvent:
                    result = wmx3Api.EventControl.EventOutputFunction.T.EnableAnotherEvent;
                    break;
                case EventOutputFunction.StopSingleAxis:
                    result = wmx3Api.EventControl.EventOutputFunction.T.StopSingleAxis;
                    break;
                case EventOutputFunction.StopMultipleAxis:
                    result = wmx3Api.EventControl.EventOutputFunction.T.StopMultipleAxis;
                    break;
                case EventOutputFunction.StartSinglePos:
                    result = wmx3Api.EventControl.EventOutputFunction.T.StartSinglePos;
                    break;
                case EventOutputFunction.StartSingleMov:
                    result = wmx3Api.EventControl.EventOutputFunction.T.StartSingleMov;
                    break;
                case EventOutputFunction.StartMultiplePos:
                    result = wmx3Api.EventControl.EventOutputFunction.T.StartMultiplePos;
                    break;
                case EventOutputFunction.StartMultipleMov:
                    result = wmx3Api.EventControl.EventOutputFunction.T.StartMultipleMov;
                    break;
                case EventOutputFunction.LinearIntplPos:
                    result = wmx3Api.EventControl.EventOutputFunction.T.LinearIntplPos;
                    break;
                case EventOutputFunction.LinearIntplMov:
                    result = wmx3Api.EventControl.EventOutputFunction.T.LinearIntplMov;
                    break;
                case EventOutputFunction.StartAPIBuffer:
                    result = wmx3Api.EventControl.EventOutputFunction.T.StartAPIBuffer;
                    break;
                // StartListMotion has no native code; it breaks with the result still 0, so an
                // event set to it is sent as None.
                case EventOutputFunction.StartListMotion:
                    break;
                case EventOutputFunction.ExecQuickStopSingleAxis:
                    // From here on the managed members sit one higher than the native codes
                    // because StartListMotion occupies managed value 13. ExecQuickStopSingleAxis
                    // is managed 14 and native 13, so these cases name the native member instead of
                    // casting the managed one.
                    result = wmx3Api.EventControl.EventOutputFunction.T.ExecQuickStopSingleAxis;
                    break;
                case EventOutputFunction.OverrideVelSingleAxis:
                    result = wmx3Api.EventControl.EventOutputFunction.T.OverrideVelSingleAxis;
                    break;
                case EventOutputFunction.ExecEStop:
                    result = wmx3Api.EventControl.EventOutputFunction.T.ExecEStop;
                    break;
                case EventOutputFunction.TriggerFlightRecorder:
                    result = wmx3Api.EventControl.EventOutputFunction.T.TriggerFlightRecorder;
                    break;
                case EventOutputFunction.ResetFlightRecorder:
                    result = wmx3Api.EventControl.EventOutputFunction.T.ResetFlightRecorder;
                    break;
                case EventOutputFunction.Unknown:
                    // Unknown is managed 19 and native 18, following the same one-step shift.
                    result = wmx3Api.EventControl.EventOutputFunction.T.Unknown;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Get the .Net specific output function from the given API specific output function.
        /// </summary>
        /// <param name="eventOutputFunction">API specific output function.</param>
        /// <returns>Output function.</returns>
        public static unsafe EventOutputFunction GetEventOutputFunction(wmx3Api.EventControl.EventOutputFunction.T eventOutputFunction)
        {
            // Native codes above 18 are not matched and come back as None.
            EventOutputFunction result = EventOutputFunction.None;
            switch (eventOutputFunction)
            {
                // Native 13 maps to ExecQuickStopSingleAxis, not StartListMotion, so a value
                // converted to native and back never returns StartListMotion.
                case wmx3Api.EventControl.EventOutputFunction.T.None:
                    result = EventOutputFunction.None;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.SetIOOutBit:
                    result = EventOutputFunction.SetIOOutBit;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.SetMBit:
                    result = EventOutputFunction.SetMBit;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.EnableAnotherEvent:
                    result = EventOutputFunction.EnableAnotherEvent;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.StopSingleAxis:
                    result = EventOutputFunction.StopSingleAxis;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.StopMultipleAxis:
                    result = EventOutputFunction.StopMultipleAxis;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.StartSinglePos:
                    result = EventOutputFunction.StartSinglePos;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.StartSingleMov:
                    result = EventOutputFunction.StartSingleMov;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.StartMultiplePos:
                    result = EventOutputFunction.StartMultiplePos;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.StartMultipleMov:
                    result = EventOutputFunction.StartMultipleMov;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.LinearIntplPos:
                    result = EventOutputFunction.LinearIntplPos;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.LinearIntplMov:
                    result = EventOutputFunction.LinearIntplMov;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.StartAPIBuffer:
                    result = EventOutputFunction.StartAPIBuffer;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.ExecQuickStopSingleAxis:
                    result = EventOutputFunction.ExecQuickStopSingleAxis;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.OverrideVelSingleAxis:
                    result = EventOutputFunction.OverrideVelSingleAxis;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.ExecEStop:
                    result = EventOutputFunction.ExecEStop;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.TriggerFlightRecorder:
                    result = EventOutputFunction.TriggerFlightRecorder;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.ResetFlightRecorder:
                    result = EventOutputFunction.ResetFlightRecorder;
                    break;
                case wmx3Api.EventControl.EventOutputFunction.T.Unknown:
                    result = EventOutputFunction.Unknown;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Convert the .Net specific TouchProbeSource value to API specific value.(.Net specific value -> API Specific Value).
        /// </summary>
        /// <param name="TouchProbeSource"></param>
        /// <returns></returns>
        public static unsafe wmx3Api.EventControl.TouchProbeSource.T GetTouchProbeSource(TouchProbeSource TouchProbeSource)
        {
            // A value other than ZPulse or TouchProbe falls through to 0, which is the ZPulse
            // code.
            wmx3Api.EventControl.TouchProbeSource.T result = wmx3Api.EventControl.TouchProbeSource.T.ZPulse;
            if ((TouchProbeSource == TouchProbeSource.ZPulse))
            {
                result = wmx3Api.EventControl.TouchProbeSource.T.ZPulse;
            }
            else
            {
                if ((TouchProbeSource == TouchProbeSource.TouchProbe))
                {
                    result = wmx3Api.EventControl.TouchProbeSource.T.TouchProbe;
                }
            }
            return result;
        }


        /// <summary>
        /// Convert the API specific TouchProbeSource value to .Net specific value.(API Specific Value -> .Net specific Value).
        /// </summary>
        /// <param name="touchProbeSource"></param>
        /// <returns></returns>
        public static unsafe TouchProbeSource GetTouchProbeSource(wmx3Api.EventControl.TouchProbeSource.T touchProbeSource)
        {
            // A native code other than 0 or 1 comes back as ZPulse.
            TouchProbeSource result = TouchProbeSource.ZPulse;
            if ((touchProbeSource == wmx3Api.EventControl.TouchProbeSource.T.ZPulse))
            {
                result = TouchProbeSource.ZPulse;
            }
            else
            {
                if ((touchProbeSource == wmx3Api.EventControl.TouchProbeSource.T.TouchProbe))
                {
                    result = TouchProbeSource.TouchProbe;
                }
            }
            return result;
        }

        /// <summary>
        /// Convert the .Net specific TouchProbeMode value to API specific value.(.Net specific value -> API Specific Value).
        /// </summary>
        /// <param name="TouchProbeMode"></param>
        /// <returns></returns>
        public static unsafe wmx3Api.EventControl.TouchProbeMode.T GetTouchProbeMode(TouchProbeMode TouchProbeMode)
        {
            // A value other than the two listed modes becomes 0, which is the LatchFirst code.
            wmx3Api.EventControl.TouchProbeMode.T result = wmx3Api.EventControl.TouchProbeMode.T.LatchFirst;
            if ((TouchProbeMode == TouchProbeMode.LatchFirst))
            {
                result = wmx3Api.EventControl.TouchProbeMode.T.LatchFirst;
            }
            else
            {
                if ((TouchProbeMode == TouchProbeMode.LatchLast))
                {
                    result = wmx3Api.EventControl.TouchProbeMode.T.LatchLast;
                }
            }
            return result;
        }

        /// <summary>
        /// Convert the API specific TouchProbeMode value to .Net specific value.(API Specific Value -> .Net specific Value).
        /// </summary>
        /// <param name="touchProbeMode"></param>
        /// <returns></returns>
        public static unsafe TouchProbeMode GetTouchProbeMode(wmx3Api.EventControl.TouchProbeMode.T touchProbeMode)
        {
            // A native code other than 0 or 1 comes back as LatchFirst.
            TouchProbeMode result = TouchProbeMode.LatchFirst;
            if ((touchProbeMode == wmx3Api.EventControl.TouchProbeMode.T.LatchFirst))
            {
                result = TouchProbeMode.LatchFirst;
            }
            else
            {
                if ((touchProbeMode == wmx3Api.EventControl.TouchProbeMode.T.LatchLast))
                {
                    result = TouchProbeMode.LatchLast;
                }
            }
            return result;
        }

        /// <summary>
        /// Convert the .Net specific PSOOutputType value to API specific value.(.Net specific value -> API Specific Value).
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static unsafe wmx3Api.EventControl.PSOOutputType.T GetPSOOutputType(PSOOutputType type)
        {
            // A value other than the two listed types becomes 0, which is the IOOutput code.
            wmx3Api.EventControl.PSOOutputType.T result = wmx3Api.EventControl.PSOOutputType.T.IOOutput;
            if ((type == PSOOutputType.IOOutput))
            {
                result = wmx3Api.EventControl.PSOOutputType.T.IOOutput;
            }
            else
            {
                if ((type == PSOOutputType.UserMemory))
                {
                    result = wmx3Api.EventControl.PSOOutputType.T.UserMemory;
                }
            }
            return result;
        }

        /// <summary>
        /// Convert the API specific PSOOutputType value to .Net specific value.(API Specific Value -> .Net specific Value).
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static unsafe PSOOutputType GetPSOOutputType(wmx3Api.EventControl.PSOOutputType.T type)
        {
            // A native code other than 0 or 1 comes back as IOOutput.
            PSOOutputType result = PSOOutputType.IOOutput;
            if ((type == wmx3Api.EventControl.PSOOutputType.T.IOOutput))
            {
                result = PSOOutputType.IOOutput;
            }
            else
            {
                if ((type == wmx3Api.EventControl.PSOOutputType.T.UserMemory))
                {
                    result = PSOOutputType.UserMemory;
                }
            }
            return result;
        }

        /// <summary>
        /// Convert the .Net specific ComparatorSourceType values to API specific values (.Net specific values -> API specific values).
        /// </summary>
        /// <param name="comparatorSourceType"></param>
        /// <returns></returns>
        public static unsafe wmx3Api.EventControl.ComparatorSourceType.T GetComparatorSourceType(ComparatorSourceType comparatorSourceType)
        {
            // An unmatched value becomes 0, which is the PosCommand code.
            wmx3Api.EventControl.ComparatorSourceType.T result = wmx3Api.EventControl.ComparatorSourceType.T.PosCommand;
            switch (comparatorSourceType)
            {
                case ComparatorSourceType.PosCommand:
                    result = wmx3Api.EventControl.ComparatorSourceType.T.PosCommand;
                    break;
                case ComparatorSourceType.PosFeedback:
                    result = wmx3Api.EventControl.ComparatorSourceType.T.PosFeedback;
                    break;
                case ComparatorSourceType.FollowingError:
                    result = wmx3Api.EventControl.ComparatorSourceType.T.FollowingError;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Convert the API specific ComparatorSourceType values to .Net specific values (API specific values -> .Net specific values).
        /// </summary>
        /// <param name="comparatorSourceType"></param>
        /// <returns></returns>
        public static unsafe ComparatorSourceType GetComparatorSourceType(wmx3Api.EventControl.ComparatorSourceType.T comparatorSourceType)
        {
            // A native code outside 0 to 2 comes back as PosCommand.
            ComparatorSourceType result = ComparatorSourceType.PosCommand;
            switch (comparatorSourceType)
            {
                case wmx3Api.EventControl.ComparatorSourceType.T.PosCommand:
                    result = ComparatorSourceType.PosCommand;
                    break;
                case wmx3Api.EventControl.ComparatorSourceType.T.PosFeedback:
                    result = ComparatorSourceType.PosFeedback;
                    break;
                case wmx3Api.EventControl.ComparatorSourceType.T.FollowingError:
                    result = ComparatorSourceType.FollowingError;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Convert the .Net specific ComparisonType value to API specific value (.Net specific value -> API specific value).
        /// </summary>
        /// <param name="ComparisonType"></param>
        /// <returns></returns>
        public static unsafe wmx3Api.EventControl.ComparisonType.T GetComparisonType(ComparisonType ComparisonType)
        {
            // An unmatched value becomes 0, which is the Disable code.
            wmx3Api.EventControl.ComparisonType.T result = wmx3Api.EventControl.ComparisonType.T.Disable;
            switch (ComparisonType)
            {
                case ComparisonType.Disable:
                    result = wmx3Api.EventControl.ComparisonType.T.Disable;
                    break;
                case ComparisonType.Equal:
                    result = wmx3Api.EventControl.ComparisonType.T.Equal;
                    break;
                case ComparisonType.PositiveDirection:
                    result = wmx3Api.EventControl.ComparisonType.T.PositiveDirection;
                    break;
                case ComparisonType.NegativeDirection:
                    result = wmx3Api.EventControl.ComparisonType.T.NegativeDirection;
                    break;
                case ComparisonType.MoreThan:
                    result = wmx3Api.EventControl.ComparisonType.T.MoreThan;
                    break;
                case ComparisonType.LessThan:
                    result = wmx3Api.EventControl.ComparisonType.T.LessThan;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Convert the API specific ComparisonType value to .Net specific value (API specific value -> .Net specific value).
        /// </summary>
        /// <param name="comparisonType"></param>
        /// <returns></returns>
        public static unsafe ComparisonType GetComparisonType(wmx3Api.EventControl.ComparisonType.T comparisonType)
        {
            // A native code outside 0 to 5 comes back as Disable, so an unexpected value reads as
            // a disabled comparison.
            ComparisonType result = ComparisonType.Disable;
            switch (comparisonType)
            {
                case wmx3Api.EventControl.ComparisonType.T.Disable:
                    result = ComparisonType.Disable;
                    break;
                case wmx3Api.EventControl.ComparisonType.T.Equal:
                    result = ComparisonType.Equal;
                    break;
                case wmx3Api.EventControl.ComparisonType.T.PositiveDirection:
                    result = ComparisonType.PositiveDirection;
                    break;
                case wmx3Api.EventControl.ComparisonType.T.NegativeDirection:
                    result = ComparisonType.NegativeDirection;
                    break;
                case wmx3Api.EventControl.ComparisonType.T.MoreThan:
                    result = ComparisonType.MoreThan;
                    break;
                case wmx3Api.EventControl.ComparisonType.T.LessThan:
                    result = ComparisonType.LessThan;
                    break;
            }
            return result;
        }

        
        /// <summary>
        /// The supported event input function.
        /// </summary>
        [Obsolete("Use EventInput and its inherited classes instead")]
        public enum EventInputFunction : int
        {
            /// <summary>
            /// These members carry the native codes 0 to 38 in this order, so adding, removing or
            /// reordering a member breaks the native mapping.
            /// </summary>
            None,  //!< No event
            IOBit, // !< IO bit state
            NotIOBit,  //!< Nend of io bit state
            OrIOBit, //!< Or of iobit
            AndIOBit,  //!< And of iobit
            XorIOBit,   //!< Xor of iobit
            NandIOBit, //!< Nand of iobit
            NorIOBit,  //!< Nor of iobit
            XnorIOBit,  //!< Xnor of io bit
            DelayIOBit,  //!< Delayed io bit
            MBit,  //!< M bit state
            NotMBit,  //!< Not of m bit state
            OrMBit,  //!< Or of Mbit
            AndMBit,  //!< And of Mbit
            XorMBit,  //!< Xor of Mbit
            NandMBit,  //!< Nand of Mbit
            NorMBit,  //!< Nor of Mbit
            XnorMBit,  //!< Xnor of Mbit
            DelayMBit,  //!< Delayed Mbit
            AnotherEvent,  //!< Another event
            DelayAnotherEvent,  //!< Delayed another event
            EqualPos,  //!< Compare equal position
            GreaterPos, //!< Compare greater position
            LessPos, //!< Compare less position
            EqualVelocity,  //!< Compare equal velocity
            GreaterVelocity, //!< Compare greater velocity
            LessVelocity, //!< Compare less velocity
            EqualTrq,  //!< Compare equal torque
            GreaterTrq, //!< Compare greator torque
            LessTrq, //!< Compare less torque
            OpState,  //!< Compare operation mode
            PosSET,  //!< Compare valid velocity command exist
            DelayedPosSET,  //!< Delayed valid velocity command exist
            CommandDistributedEnd,   //!< Command distribution end
            RemainingTime,  //!< Remaining time
            RemainingDistance,  //!< Remaining distance
            CompletedTime,    //!< Completed time
            CompletedDistance, //!< Completed distance
            /// <summary>
            /// Unknown is still given native code 38 by the converters.
            /// </summary>
            Unknown,	//!<The undefined value. This value not used for API. It used for client only.
        }

        /// <summary>
        /// The supported event output function.
        /// </summary>
        [Obsolete("Use EventOutput and its inherited classes instead")]
        public enum EventOutputFunction : int
        {
            /// <summary>
            /// The converters rely on this order. StartListMotion at 13 has no native code, and
            /// every member after it maps to its managed value minus one.
            /// </summary>
            None, //!< No output function
            SetIOOutBit, //!< Change IO out bit state
            SetMBit, //!< Change M bit state
            EnableAnotherEvent, //!< Change another event state
            StopSingleAxis, //!< Stop single axis motion
            StopMultipleAxis, //!< Stop multiple axis motion
            StartSinglePos, //!< Start single position motion
            StartSingleMov, //!< Start single velocity motion
            StartMultiplePos, //!< Start multiple position motion
            StartMultipleMov, //!< Start multiple velocity motion
            LinearIntplPos, //!< Start linear interpolation with position profile.
            LinearIntplMov, //!< Start linear interpolation with velocity profile.
            StartAPIBuffer, //!< Start API buffer
            StartListMotion, //!< List motion is obsolete on v2. Please use StartAPIBuffer
            ExecQuickStopSingleAxis, //!< Execute quick stop of single axis
            OverrideVelSingleAxis, //!< Override velocity of single axis motion
            ExecEStop, //!< Execute emergency stop
            TriggerFlightRecorder, //!< Trigger flight recorder
            ResetFlightRecorder, //!< Reset flight recorder
            /// <summary>
            /// Unknown is managed 19 and is sent to the native side as 18.
            /// </summary>
            Unknown,   //!<The undefined value. This value not used for API. It used for client only.
        }
        
        /// <summary>
        /// The supported event input function.
        /// </summary>
        /// <remarks>
        /// Caution: This class will be obsolete. Use <see cref="WMX3ApiCLR.EventInput"/> and its inherited classes.
        /// </remarks>
        public class EventInputFunctionArguments_None : EventInputFunctionArguments
        {
            /// <summary>
            /// This class carries only a placeholder field; the None input needs no real arguments.
            /// </summary>
            public uint Reserved;
        }

        /// <summary>
        /// The single-bit argument classes hold one address, while the Or, And, Xor, Nand, Nor and
        /// Xnor classes below hold parallel arrays. In those arrays, entry i of each array
        /// describes the same bit.
        /// </summary>
        public class EventInputFunctionArguments_IOBit : EventInputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public IOSourceType IOSourceType;
        }

        public class EventInputFunctionArguments_NotIOBit : EventInputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public IOSourceType IOSourceType;
        }

        public class EventInputFunctionArguments_OrIOBit : EventInputFunctionArguments
        {
            /// <summary>
            /// These arrays are null until the caller assigns them, and nothing here checks that
            /// they have equal lengths.
            /// </summary>
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IOSourceType;
        }

        public class EventInputFunctionArguments_AndIOBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IOSourceType;
        }

        public class EventInputFunctionArguments_XorIOBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IOSourceType;
        }

        public class EventInputFunctionArguments_NandIOBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IOSourceType;
        }

        public class EventInputFunctionArguments_NorIOBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IOSourceType;
        }

        public class EventInputFunctionArguments_XnorIOBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IOSourceType;
        }

        public class EventInputFunctionArguments_DelayIOBit : EventInputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public IOSourceType IOSourceType;
            /// <summary>
            /// This adds a delay time to the IOBit fields. Its unit is not given here.
            /// </summary>
            public uint DelayTime;
        }

        /// <summary>
        /// The M-bit classes have no IOSourceType, unlike the IO-bit classes.
        /// </summary>
        public class EventInputFunctionArguments_MBit : EventInputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;
        }

        public class EventInputFunctionArguments_NotMBit : EventInputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;
        }

        public class EventInputFunctionArguments_OrMBit : EventInputFunctionArguments
        {
            /// <summary>
            /// These are parallel per-bit arrays, as in the IO-bit forms, and they start as null.
            /// </summary>
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
        }

        public class EventInputFunctionArguments_AndMBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
        }

        public class EventInputFunctionArguments_XorMBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
        }

        public class EventInputFunctionArguments_NandMBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
        }

        public class EventInputFunctionArguments_NorMBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
        }

        public class EventInputFunctionArguments_XnorMBit : EventInputFunctionArguments
        {
            public uint[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
        }

        public class EventInputFunctionArguments_DelayMBit : EventInputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public uint DelayTime;
        }

        public class EventInputFunctionArguments_AnotherEvent : EventInputFunctionArguments
        {
            /// <summary>
            /// This is the ID of the event whose state is used as the input.
            /// </summary>
            public uint EventID;
            public byte Invert;
        }

        public class EventInputFunctionArguments_DelayAnotherEvent : EventInputFunctionArguments
        {
            public uint EventID;
            public byte Invert;
            public uint DelayTime;
        }

        public class EventInputFunctionArguments_EqualPos : EventInputFunctionArguments
        {
            /// <summary>
            /// Axis is unsigned here, while the output argument classes use Int32 for their axes.
            /// </summary>
            public uint Axis;
            public double Pos;
            public byte DisablePositiveDirection;
            public byte DisableNegativeDirection;
            public byte UseFeedback;
            public byte Invert;
            /// <summary>
            /// Tolerance is a separate field from EnableTolerance and is read only together with
            /// it.
            /// </summary>
            public byte EnableTolerance;
            public double Tolerance;
        }

        public class EventInputFunctionArguments_GreaterPos : EventInputFunctionArguments
        {
            public uint Axis;
            public double Pos;
            public byte DisablePositiveDirection;
            public byte DisableNegativeDirection;
            public byte UseFeedback;
            public byte Invert;
        }

        public class EventInputFunctionArguments_LessPos : EventInputFunctionArguments
        {
            public uint Axis;
            public double Pos;
            public byte DisablePositiveDirection;
            public byte DisableNegativeDirection;
            public byte UseFeedback;
            public byte Invert;
        }

        public class EventInputFunctionArguments_EqualVelocity : EventInputFunctionArguments
        {
            public uint Axis;
            public double Velocity;
            public byte UseFeedback;
            public byte Invert;
            public byte EnableTolerance;
            public double Tolerance;
            /// <summary>
            /// This flag is a byte, not a bool, presumably so it matches the native field width.
            /// </summary>
            public byte EnableUnsigned;
        }

        public class EventInputFunctionArguments_GreaterVelocity : EventInputFunctionArguments
        {
            public uint Axis;
            public double Velocity;
            public byte UseFeedback;
            public byte Invert;
            public byte EnableUnsigned;
        }

        public class EventInputFunctionArguments_LessVelocity : EventInputFunctionArguments
        {
            public uint Axis;
            public double Velocity;
            public byte UseFeedback;
            public byte Invert;
            public byte EnableUnsigned;
        }

        public class EventInputFunctionArguments_EqualTrq : EventInputFunctionArguments
        {
            public uint Axis;
            public double Trq;
            public byte Invert;
            public byte EnableTolerance;
            public double Tolerance;
            public byte EnableUnsigned;
        }

        public class EventInputFunctionArguments_GreaterTrq : EventInputFunctionArguments
        {
            public uint Axis;
            public double Trq;
            public byte Invert;
            public byte EnableUnsigned;
        }

        public class EventInputFunctionArguments_LessTrq : EventInputFunctionArguments
        {
            public uint Axis;
            public double Trq;
            public byte Invert;
            public byte EnableUnsigned;
        }

        public class EventInputFunctionArguments_OpState : EventInputFunctionArguments
        {
            public uint Axis;
            /// <summary>
            /// This uses the OperationState enum.
            /// </summary>
            public OperationState OpState;
            public byte Invert;
        }

        public class EventInputFunctionArguments_PosSET : EventInputFunctionArguments
        {
            public uint Axis;
            public byte Invert;
        }

        public class EventInputFunctionArguments_DelayedPosSET : EventInputFunctionArguments
        {
            public uint Axis;
            public byte Invert;
        }

        public class EventInputFunctionArguments_CommandDistributedEnd : EventInputFunctionArguments
        {
            public uint Axis;
            public byte Invert;
        }

        public class EventInputFunctionArguments_RemainingTime : EventInputFunctionArguments
        {
            public uint Axis;
            public byte Invert;
            /// <summary>
            /// The unit is milliseconds, as the field name states, unlike the DelayTime fields
            /// above, whose unit is not given.
            /// </summary>
            public double TimeMilliseconds;
            public byte DisableIdleAxisTrigger;
        }

        public class EventInputFunctionArguments_RemainingDistance : EventInputFunctionArguments
        {
            public uint Axis;
            public byte Invert;
            public double Distance;
            public byte DisableIdleAxisTrigger;
        }

        public class EventInputFunctionArguments_CompletedTime : EventInputFunctionArguments
        {
            public uint Axis;
            public byte Invert;
            public double TimeMilliseconds;
            public byte DisableIdleAxisTrigger;
        }

        public class EventInputFunctionArguments_CompletedDistance : EventInputFunctionArguments
        {
            public uint Axis;
            public byte Invert;
            public double Distance;
            public byte DisableIdleAxisTrigger;
        }

        /// <summary>
        /// The supported event output function.
        /// </summary>
        public class EventOutputFunctionArguments_None : EventOutputFunctionArguments
        {
            /// <summary>
            /// SingleShot and DisableAfterActivate appear in every output argument class, including
            /// None, so every output form carries them.
            /// </summary>
            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_SetIOOutBit : EventOutputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;

            public byte SingleShot;
            public byte DisableAfterActivate;

            /// <summary>
            /// SetOffState exists only on the bit-setting outputs and the event-enable output.
            /// </summary>
            public byte SetOffState;
        }

        public class EventOutputFunctionArguments_SetMBit : EventOutputFunctionArguments
        {
            public uint ByteAddress;
            public byte BitAddress;
            public byte Invert;

            public byte SingleShot;
            public byte DisableAfterActivate;

            public byte SetOffState;
        }

        public class EventOutputFunctionArguments_EnableAnotherEvent : EventOutputFunctionArguments
        {
            public uint EventID;
            public byte Invert;

            public byte SingleShot;
            public byte DisableAfterActivate;

            public byte SetOffState;
        }

        public class EventOutputFunctionArguments_StopSingleAxis : EventOutputFunctionArguments
        {
            /// <summary>
            /// Axis is Int32 here, while the input classes use uint.
            /// </summary>
            public Int32 Axis;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_StopMultipleAxis : EventOutputFunctionArguments
        {
            /// <summary>
            /// AxisCount is a separate field from the Axis array, and nothing here ties the two
            /// together; the caller has to keep them consistent.
            /// </summary>
            public Int32 AxisCount;
            public Int32[] Axis;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_StartSinglePos : EventOutputFunctionArguments
        {
            public Int32 Axis;
            public double Target;
            public ProfileType Type;
            public double Velocity;
            public double Acc;
            public double Dec;
            public double JerkAcc;
            public double JerkDec;
            public double JerkAccRatio;
            public double JerkDecRatio;
            public double AccTime;
            public double DecTime;
            public double StartingVelocity;
            public double EndVelocity;
            public double SecondVelocity;
            public double MovingAverageTimeMilliseconds;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_StartSingleMov : EventOutputFunctionArguments
        {
            public Int32 Axis;
            public double Target;
            public ProfileType Type;
            public double Velocity;
            public double Acc;
            public double Dec;
            public double JerkAcc;
            public double JerkDec;
            public double JerkAccRatio;
            public double JerkDecRatio;
            public double AccTime;
            public double DecTime;
            public double StartingVelocity;
            public double EndVelocity;
            public double SecondVelocity;
            public double MovingAverageTimeMilliseconds;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_StartMultiplePos : EventOutputFunctionArguments
        {
            /// <summary>
            /// AxisCount is uint here but Int32 in StopMultipleAxis. Every array below is indexed
            /// per axis and starts as null.
            /// </summary>
            public uint AxisCount;
            public Int32[] Axis;
            public double[] Target;
            public ProfileType[] Type;
            public double[] Velocity;
            public double[] Acc;
            public double[] Dec;
            public double[] JerkAcc;
            public double[] JerkDec;
            public double[] JerkAccRatio;
            public double[] JerkDecRatio;
            public double[] AccTime;
            public double[] DecTime;
            public double[] StartingVelocity;
            public double[] EndVelocity;
            public double[] SecondVelocity;
            public double[] MovingAverageTimeMilliseconds;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_StartMultipleMov : EventOutputFunctionArguments
        {
            public uint AxisCount;
            public Int32[] Axis;
            public double[] Target;
            public ProfileType[] Type;
            public double[] Velocity;
            public double[] Acc;
            public double[] Dec;
            public double[] JerkAcc;
            public double[] JerkDec;
            public double[] JerkAccRatio;
            public double[] JerkDecRatio;
            public double[] AccTime;
            public double[] DecTime;
            public double[] StartingVelocity;
            public double[] EndVelocity;
            public double[] SecondVelocity;
            public double[] MovingAverageTimeMilliseconds;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_StartAPIBuffer : EventOutputFunctionArguments
        {
            public uint Channel;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_ExecQuickStopSingleAxis : EventOutputFunctionArguments
        {
            public Int32 Axis;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_OverrideVelSingleAxis : EventOutputFunctionArguments
        {
            public Int32 Axis;
            public double Velocity;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_ExecEStop : EventOutputFunctionArguments
        {
            public EStopLevel EStopLevel;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_TriggerFlightRecorder : EventOutputFunctionArguments
        {
            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_ResetFlightRecorder : EventOutputFunctionArguments
        {
            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_LinearIntplPos : EventOutputFunctionArguments
        {
            /// <summary>
            /// Only the per-axis limits and targets are arrays; the profile fields after Type apply
            /// to the whole interpolation.
            /// </summary>
            public uint AxisCount;
            public Int32[] Axis;
            public double[] Target;
            public double[] MaxVelocity;
            public double[] MaxAcc;
            public double[] MaxDec;
            public double[] MaxJerkAcc;
            public double[] MaxJerkDec;
            public ProfileType Type;
            public double Velocity;
            public double Acc;
            public double Dec;
            public double JerkAcc;
            public double JerkDec;
            public double JerkAccRatio;
            public double JerkDecRatio;
            public double AccTime;
            public double DecTime;
            public double StartingVelocity;
            public double EndVelocity;
            public double SecondVelocity;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        public class EventOutputFunctionArguments_LinearIntplMov : EventOutputFunctionArguments
        {
            public uint AxisCount;
            public Int32[] Axis;
            public double[] Target;
            public double[] MaxVelocity;
            public double[] MaxAcc;
            public double[] MaxDec;
            public double[] MaxJerkAcc;
            public double[] MaxJerkDec;
            public ProfileType Type;
            public double Velocity;
            public double Acc;
            public double Dec;
            public double JerkAcc;
            public double JerkDec;
            public double JerkAccRatio;
            public double JerkDecRatio;
            public double AccTime;
            public double DecTime;
            public double StartingVelocity;
            public double EndVelocity;
            public double SecondVelocity;

            public byte SingleShot;
            public byte DisableAfterActivate;
        }

        /// <summary>
        /// PSO Output type.
        /// </summary>
        /// <remarks>
        /// Caution: The enum values must be identical with the PSOOutputType that API has.
        /// </remarks>
        public enum PSOOutputType : int
        {
            /// <summary>
            /// These values match the native codes 0 and 1 that GetPSOOutputType names, so their
            /// order must stay as it is.
            /// </summary>
            IOOutput,   //!< Use IO output
            UserMemory  //!< Use user memory. This option rarely used. Please read the manual carefully before you use this function.
        }

        /// <summary>
        /// Touch probe mode
        /// </summary>
        public enum TouchProbeMode : int
        {
            /// <summary>
            /// Latch first
            /// </summary>
            LatchFirst = 0,
            /// <summary>
            /// Latch last
            /// </summary>
            LatchLast = 1
        }

        /// <summary>
        /// Touch probe Source type
        /// </summary>
        public enum TouchProbeSource : int
        {
            /// <summary>
            /// Z Pulse
            /// </summary>
            ZPulse = 0,
            /// <summary>
            /// Touch probe
            /// </summary>
            TouchProbe = 1
        }

        /// <summary>
        /// Drive controlling bit(as position, feedback) source type enum.
        /// </summary>
        public enum ComparatorSourceType : int
        {
            /// <summary>
            /// Position command
            /// </summary>
            PosCommand,
            /// <summary>
            /// Position feedback
            /// </summary>
            PosFeedback,
            /// <summary>
            /// Following error
            /// </summary>
            FollowingError,
        }

        /// <summary>
        /// Comparison type.
        /// 
        /// 1 Equal: Use this comparison type to generate an output bit when the input signal is equal to the specified position or when it is located 
        /// between the start and end positions of the signal.
        /// 
        /// 2 Positive/Negative Direction: Select positive or negative direction as the comparison direction 
        /// to generate an output bit based on the input signal direction whenever the input signal is equal to target position or 
        /// satisfies the output bit condition. It is possible to compare the starting position of the input signal with the target position or 
        /// compare the input signal range with the target position.
        /// 
        /// 3 More Than/Less Than: Use this comparison type to set the output bit to ON based on whether the input signal is greater or less than the 
        /// specified position.
        /// 
        /// </summary>
        public enum ComparisonType : int
        {
            /// <summary>
            /// Disable
            /// </summary>
            Disable,
            /// <summary>
            /// Equal
            /// </summary>
            Equal,
            /// <summary>
            /// Positive direction
            /// </summary>
            PositiveDirection,
            /// <summary>
            /// Negative direction
            /// </summary>
            NegativeDirection,
            /// <summary>
            /// More than
            /// </summary>
            MoreThan,
            /// <summary>
            /// Less than
            /// </summary>
            LessThan
        }

        /// <summary>
        /// The obsolete class holding an event definition with its input and output function arguments.
        /// </summary>
        /// <remarks>
        /// Caution: This class will be obsolete. use EventControl.EventInput and its inherited classes.
        /// </remarks>
        [Obsolete("Use EventInput/EventOutput and their inherited classes instead")]
        public class Event
        {
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_None _Input_None = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_IOBit _Input_IOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_NotIOBit _Input_NotIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_OrIOBit _Input_OrIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_AndIOBit _Input_AndIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_XorIOBit _Input_XorIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_NandIOBit _Input_NandIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_NorIOBit _Input_NorIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_XnorIOBit _Input_XnorIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_DelayIOBit _Input_DelayIOBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_MBit _Input_MBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_NotMBit _Input_NotMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_OrMBit _Input_OrMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_AndMBit _Input_AndMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_XorMBit _Input_XorMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_NandMBit _Input_NandMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_NorMBit _Input_NorMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_XnorMBit _Input_XnorMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_DelayMBit _Input_DelayMBit = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_AnotherEvent _Input_AnotherEvent = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_DelayAnotherEvent _Input_DelayAnotherEvent = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_EqualPos _Input_EqualPos = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_GreaterPos _Input_GreaterPos = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_LessPos _Input_LessPos = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_EqualVelocity _Input_EqualVelocity = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_GreaterVelocity _Input_GreaterVelocity = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_LessVelocity _Input_LessVelocity = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_EqualTrq _Input_EqualTrq = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_GreaterTrq _Input_GreaterTrq = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_LessTrq _Input_LessTrq = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_OpState _Input_OpState = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_PosSET _Input_PosSET = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_DelayedPosSET _Input_DelayedPosSET = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_CommandDistributedEnd _Input_CommandDistributedEnd = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_RemainingTime _Input_RemainingTime = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_RemainingDistance _Input_RemainingDistance = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_CompletedTime _Input_CompletedTime = null;
            /// <summary>
            /// Backing field for Dynamic Input function arguments.
            /// </summary>
            private EventInputFunctionArguments_CompletedDistance _Input_CompletedDistance = null;





            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_None _Output_None = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_SetIOOutBit _Output_SetIOOutBit = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_SetMBit _Output_SetMBit = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_EnableAnotherEvent _Output_EnableAnotherEvent = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_StopSingleAxis _Output_StopSingleAxis = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_StopMultipleAxis _Output_StopMultipleAxis = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_StartSinglePos _Output_StartSinglePos = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_StartSingleMov _Output_StartSingleMov = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_StartMultiplePos _Output_StartMultiplePos = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_StartMultipleMov _Output_StartMultipleMov = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_LinearIntplPos _Output_LinearIntplPos = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_LinearIntplMov _Output_LinearIntplMov = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_StartAPIBuffer _Output_StartAPIBuffer = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_ExecQuickStopSingleAxis _Output_ExecQuickStopSingleAxis = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_OverrideVelSingleAxis _Output_OverrideVelSingleAxis = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_ExecEStop _Output_ExecEStop = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_TriggerFlightRecorder _Output_TriggerFlightRecorder = null;
            /// <summary>
            /// Backing field for Dynamic Output function arguments.
            /// </summary>
            private EventOutputFunctionArguments_ResetFlightRecorder _Output_ResetFlightRecorder = null;
            /// <summary>
            /// Enable the event input and output.
            /// </summary>
            public byte Enabled;
            /// <summary>
            /// Event input function.
            /// </summary>
            public EventInputFunction InputFunction;
            /// <summary>
            /// Event output function.
            /// </summary>
            public EventOutputFunction OutputFunction;

            /// <summary>
            /// <see cref="EventInputFunctionArguments_None"/>
            /// </summary>
            public EventInputFunctionArguments_None Input_None { get { if (this._Input_None == null) this._Input_None = new EventInputFunctionArguments_None(); return this._Input_None; } set { this._Input_None = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_IOBit"/>
            /// </summary>
            public EventInputFunctionArguments_IOBit Input_IOBit { get { if (this._Input_IOBit == null) this._Input_IOBit = new EventInputFunctionArguments_IOBit(); return this._Input_IOBit; } set { this._Input_IOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_NotIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_NotIOBit Input_NotIOBit { get { if (this._Input_NotIOBit == null) this._Input_NotIOBit = new EventInputFunctionArguments_NotIOBit(); return this._Input_NotIOBit; } set { this._Input_NotIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_OrIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_OrIOBit Input_OrIOBit { get { if (this._Input_OrIOBit == null) this._Input_OrIOBit = new EventInputFunctionArguments_OrIOBit(); return this._Input_OrIOBit; } set { this._Input_OrIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_AndIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_AndIOBit Input_AndIOBit { get { if (this._Input_AndIOBit == null) this._Input_AndIOBit = new EventInputFunctionArguments_AndIOBit(); return this._Input_AndIOBit; } set { this._Input_AndIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_XorIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_XorIOBit Input_XorIOBit { get { if (this._Input_XorIOBit == null) this._Input_XorIOBit = new EventInputFunctionArguments_XorIOBit(); return this._Input_XorIOBit; } set { this._Input_XorIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_NandIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_NandIOBit Input_NandIOBit { get { if (this._Input_NandIOBit == null) this._Input_NandIOBit = new EventInputFunctionArguments_NandIOBit(); return this._Input_NandIOBit; } set { this._Input_NandIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_NorIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_NorIOBit Input_NorIOBit { get { if (this._Input_NorIOBit == null) this._Input_NorIOBit = new EventInputFunctionArguments_NorIOBit(); return this._Input_NorIOBit; } set { this._Input_NorIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_XnorIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_XnorIOBit Input_XnorIOBit { get { if (this._Input_XnorIOBit == null) this._Input_XnorIOBit = new EventInputFunctionArguments_XnorIOBit(); return this._Input_XnorIOBit; } set { this._Input_XnorIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_DelayIOBit"/>
            /// </summary>
            public EventInputFunctionArguments_DelayIOBit Input_DelayIOBit { get { if (this._Input_DelayIOBit == null) this._Input_DelayIOBit = new EventInputFunctionArguments_DelayIOBit(); return this._Input_DelayIOBit; } set { this._Input_DelayIOBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_MBit"/>
            /// </summary>
            public EventInputFunctionArguments_MBit Input_MBit { get { if (this._Input_MBit == null) this._Input_MBit = new EventInputFunctionArguments_MBit(); return this._Input_MBit; } set { this._Input_MBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_NotMBit"/>
            /// </summary>
            public EventInputFunctionArguments_NotMBit Input_NotMBit { get { if (this._Input_NotMBit == null) this._Input_NotMBit = new EventInputFunctionArguments_NotMBit(); return this._Input_NotMBit; } set { this._Input_NotMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_OrMBit"/>
            /// </summary>
            public EventInputFunctionArguments_OrMBit Input_OrMBit { get { if (this._Input_OrMBit == null) this._Input_OrMBit = new EventInputFunctionArguments_OrMBit(); return this._Input_OrMBit; } set { this._Input_OrMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_AndMBit"/>
            /// </summary>
            public EventInputFunctionArguments_AndMBit Input_AndMBit { get { if (this._Input_AndMBit == null) this._Input_AndMBit = new EventInputFunctionArguments_AndMBit(); return this._Input_AndMBit; } set { this._Input_AndMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_XorMBit"/>
            /// </summary>
            public EventInputFunctionArguments_XorMBit Input_XorMBit { get { if (this._Input_XorMBit == null) this._Input_XorMBit = new EventInputFunctionArguments_XorMBit(); return this._Input_XorMBit; } set { this._Input_XorMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_NandMBit"/>
            /// </summary>
            public EventInputFunctionArguments_NandMBit Input_NandMBit { get { if (this._Input_NandMBit == null) this._Input_NandMBit = new EventInputFunctionArguments_NandMBit(); return this._Input_NandMBit; } set { this._Input_NandMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_NorMBit"/>
            /// </summary>
            public EventInputFunctionArguments_NorMBit Input_NorMBit { get { if (this._Input_NorMBit == null) this._Input_NorMBit = new EventInputFunctionArguments_NorMBit(); return this._Input_NorMBit; } set { this._Input_NorMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_XnorMBit"/>
            /// </summary>
            public EventInputFunctionArguments_XnorMBit Input_XnorMBit { get { if (this._Input_XnorMBit == null) this._Input_XnorMBit = new EventInputFunctionArguments_XnorMBit(); return this._Input_XnorMBit; } set { this._Input_XnorMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_DelayMBit"/>
            /// </summary>
            public EventInputFunctionArguments_DelayMBit Input_DelayMBit { get { if (this._Input_DelayMBit == null) this._Input_DelayMBit = new EventInputFunctionArguments_DelayMBit(); return this._Input_DelayMBit; } set { this._Input_DelayMBit = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_AnotherEvent"/>
            /// </summary>
            public EventInputFunctionArguments_AnotherEvent Input_AnotherEvent { get { if (this._Input_AnotherEvent == null) this._Input_AnotherEvent = new EventInputFunctionArguments_AnotherEvent(); return this._Input_AnotherEvent; } set { this._Input_AnotherEvent = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_DelayAnotherEvent"/>
            /// </summary>
            public EventInputFunctionArguments_DelayAnotherEvent Input_DelayAnotherEvent { get { if (this._Input_DelayAnotherEvent == null) this._Input_DelayAnotherEvent = new EventInputFunctionArguments_DelayAnotherEvent(); return this._Input_DelayAnotherEvent; } set { this._Input_DelayAnotherEvent = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_EqualPos"/>
            /// </summary>
            public EventInputFunctionArguments_EqualPos Input_EqualPos { get { if (this._Input_EqualPos == null) this._Input_EqualPos = new EventInputFunctionArguments_EqualPos(); return this._Input_EqualPos; } set { this._Input_EqualPos = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_GreaterPos"/>
            /// </summary>
            public EventInputFunctionArguments_GreaterPos Input_GreaterPos { get { if (this._Input_GreaterPos == null) this._Input_GreaterPos = new EventInputFunctionArguments_GreaterPos(); return this._Input_GreaterPos; } set { this._Input_GreaterPos = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_LessPos"/>
            /// </summary>
            public EventInputFunctionArguments_LessPos Input_LessPos { get { if (this._Input_LessPos == null) this._Input_LessPos = new EventInputFunctionArguments_LessPos(); return this._Input_LessPos; } set { this._Input_LessPos = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_EqualVelocity"/>
            /// </summary>
            public EventInputFunctionArguments_EqualVelocity Input_EqualVelocity { get { if (this._Input_EqualVelocity == null) this._Input_EqualVelocity = new EventInputFunctionArguments_EqualVelocity(); return this._Input_EqualVelocity; } set { this._Input_EqualVelocity = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_GreaterVelocity"/>
            /// </summary>
            public EventInputFunctionArguments_GreaterVelocity Input_GreaterVelocity { get { if (this._Input_GreaterVelocity == null) this._Input_GreaterVelocity = new EventInputFunctionArguments_GreaterVelocity(); return this._Input_GreaterVelocity; } set { this._Input_GreaterVelocity = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_LessVelocity"/>
            /// </summary>
            public EventInputFunctionArguments_LessVelocity Input_LessVelocity { get { if (this._Input_LessVelocity == null) this._Input_LessVelocity = new EventInputFunctionArguments_LessVelocity(); return this._Input_LessVelocity; } set { this._Input_LessVelocity = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_EqualTrq"/>
            /// </summary>
            public EventInputFunctionArguments_EqualTrq Input_EqualTrq { get { if (this._Input_EqualTrq == null) this._Input_EqualTrq = new EventInputFunctionArguments_EqualTrq(); return this._Input_EqualTrq; } set { this._Input_EqualTrq = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_GreaterTrq"/>
            /// </summary>
            public EventInputFunctionArguments_GreaterTrq Input_GreaterTrq { get { if (this._Input_GreaterTrq == null) this._Input_GreaterTrq = new EventInputFunctionArguments_GreaterTrq(); return this._Input_GreaterTrq; } set { this._Input_GreaterTrq = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_LessTrq"/>
            /// </summary>
            public EventInputFunctionArguments_LessTrq Input_LessTrq { get { if (this._Input_LessTrq == null) this._Input_LessTrq = new EventInputFunctionArguments_LessTrq(); return this._Input_LessTrq; } set { this._Input_LessTrq = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_OpState"/>
            /// </summary>
            public EventInputFunctionArguments_OpState Input_OpState { get { if (this._Input_OpState == null) this._Input_OpState = new EventInputFunctionArguments_OpState(); return this._Input_OpState; } set { this._Input_OpState = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_PosSET"/>
            /// </summary>
            public EventInputFunctionArguments_PosSET Input_PosSET { get { if (this._Input_PosSET == null) this._Input_PosSET = new EventInputFunctionArguments_PosSET(); return this._Input_PosSET; } set { this._Input_PosSET = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_DelayedPosSET"/>
            /// </summary>
            public EventInputFunctionArguments_DelayedPosSET Input_DelayedPosSET { get { if (this._Input_DelayedPosSET == null) this._Input_DelayedPosSET = new EventInputFunctionArguments_DelayedPosSET(); return this._Input_DelayedPosSET; } set { this._Input_DelayedPosSET = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_CommandDistributedEnd"/>
            /// </summary>
            public EventInputFunctionArguments_CommandDistributedEnd Input_CommandDistributedEnd { get { if (this._Input_CommandDistributedEnd == null) this._Input_CommandDistributedEnd = new EventInputFunctionArguments_CommandDistributedEnd(); return this._Input_CommandDistributedEnd; } set { this._Input_CommandDistributedEnd = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_RemainingTime"/>
            /// </summary>
            public EventInputFunctionArguments_RemainingTime Input_RemainingTime { get { if (this._Input_RemainingTime == null) this._Input_RemainingTime = new EventInputFunctionArguments_RemainingTime(); return this._Input_RemainingTime; } set { this._Input_RemainingTime = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_RemainingDistance"/>
            /// </summary>
            public EventInputFunctionArguments_RemainingDistance Input_RemainingDistance { get { if (this._Input_RemainingDistance == null) this._Input_RemainingDistance = new EventInputFunctionArguments_RemainingDistance(); return this._Input_RemainingDistance; } set { this._Input_RemainingDistance = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_CompletedTime"/>
            /// </summary>
            public EventInputFunctionArguments_CompletedTime Input_CompletedTime { get { if (this._Input_CompletedTime == null) this._Input_CompletedTime = new EventInputFunctionArguments_CompletedTime(); return this._Input_CompletedTime; } set { this._Input_CompletedTime = value; } }

            /// <summary>
            /// <see cref="EventInputFunctionArguments_CompletedDistance"/>
            /// </summary>
            public EventInputFunctionArguments_CompletedDistance Input_CompletedDistance { get { if (this._Input_CompletedDistance == null) this._Input_CompletedDistance = new EventInputFunctionArguments_CompletedDistance(); return this._Input_CompletedDistance; } set { this._Input_CompletedDistance = value; } }


            /// <summary>
            /// <see cref="EventOutputFunctionArguments_None"/>
            /// </summary>
            public EventOutputFunctionArguments_None Output_None { get { if (this._Output_None == null) this._Output_None = new EventOutputFunctionArguments_None(); return this._Output_None; } set { this._Output_None = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_SetIOOutBit"/>
            /// </summary>
            public EventOutputFunctionArguments_SetIOOutBit Output_SetIOOutBit { get { if (this._Output_SetIOOutBit == null) this._Output_SetIOOutBit = new EventOutputFunctionArguments_SetIOOutBit(); return this._Output_SetIOOutBit; } set { this._Output_SetIOOutBit = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_SetMBit"/>
            /// </summary>
            public EventOutputFunctionArguments_SetMBit Output_SetMBit { get { if (this._Output_SetMBit == null) this._Output_SetMBit = new EventOutputFunctionArguments_SetMBit(); return this._Output_SetMBit; } set { this._Output_SetMBit = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_EnableAnotherEvent"/>
            /// </summary>
            public EventOutputFunctionArguments_EnableAnotherEvent Output_EnableAnotherEvent { get { if (this._Output_EnableAnotherEvent == null) this._Output_EnableAnotherEvent = new EventOutputFunctionArguments_EnableAnotherEvent(); return this._Output_EnableAnotherEvent; } set { this._Output_EnableAnotherEvent = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_StopSingleAxis"/>
            /// </summary>
            public EventOutputFunctionArguments_StopSingleAxis Output_StopSingleAxis { get { if (this._Output_StopSingleAxis == null) this._Output_StopSingleAxis = new EventOutputFunctionArguments_StopSingleAxis(); return this._Output_StopSingleAxis; } set { this._Output_StopSingleAxis = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_StopMultipleAxis"/>
            /// </summary>
            public EventOutputFunctionArguments_StopMultipleAxis Output_StopMultipleAxis { get { if (this._Output_StopMultipleAxis == null) this._Output_StopMultipleAxis = new EventOutputFunctionArguments_StopMultipleAxis(); return this._Output_StopMultipleAxis; } set { this._Output_StopMultipleAxis = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_StartSinglePos"/>
            /// </summary>
            public EventOutputFunctionArguments_StartSinglePos Output_StartSinglePos { get { if (this._Output_StartSinglePos == null) this._Output_StartSinglePos = new EventOutputFunctionArguments_StartSinglePos(); return this._Output_StartSinglePos; } set { this._Output_StartSinglePos = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_StartSingleMov"/>
            /// </summary>
            public EventOutputFunctionArguments_StartSingleMov Output_StartSingleMov { get { if (this._Output_StartSingleMov == null) this._Output_StartSingleMov = new EventOutputFunctionArguments_StartSingleMov(); return this._Output_StartSingleMov; } set { this._Output_StartSingleMov = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_StartMultiplePos"/>
            /// </summary>
            public EventOutputFunctionArguments_StartMultiplePos Output_StartMultiplePos { get { if (this._Output_StartMultiplePos == null) this._Output_StartMultiplePos = new EventOutputFunctionArguments_StartMultiplePos(); return this._Output_StartMultiplePos; } set { this._Output_StartMultiplePos = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_StartMultipleMov"/>
            /// </summary>
            public EventOutputFunctionArguments_StartMultipleMov Output_StartMultipleMov { get { if (this._Output_StartMultipleMov == null) this._Output_StartMultipleMov = new EventOutputFunctionArguments_StartMultipleMov(); return this._Output_StartMultipleMov; } set { this._Output_StartMultipleMov = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_LinearIntplPos"/>
            /// </summary>
            public EventOutputFunctionArguments_LinearIntplPos Output_LinearIntplPos { get { if (this._Output_LinearIntplPos == null) this._Output_LinearIntplPos = new EventOutputFunctionArguments_LinearIntplPos(); return this._Output_LinearIntplPos; } set { this._Output_LinearIntplPos = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_LinearIntplMov"/>
            /// </summary>
            public EventOutputFunctionArguments_LinearIntplMov Output_LinearIntplMov { get { if (this._Output_LinearIntplMov == null) this._Output_LinearIntplMov = new EventOutputFunctionArguments_LinearIntplMov(); return this._Output_LinearIntplMov; } set { this._Output_LinearIntplMov = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_StartAPIBuffer"/>
            /// </summary>
            public EventOutputFunctionArguments_StartAPIBuffer Output_StartAPIBuffer { get { if (this._Output_StartAPIBuffer == null) this._Output_StartAPIBuffer = new EventOutputFunctionArguments_StartAPIBuffer(); return this._Output_StartAPIBuffer; } set { this._Output_StartAPIBuffer = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_ExecQuickStopSingleAxis"/>
            /// </summary>
            public EventOutputFunctionArguments_ExecQuickStopSingleAxis Output_ExecQuickStopSingleAxis { get { if (this._Output_ExecQuickStopSingleAxis == null) this._Output_ExecQuickStopSingleAxis = new EventOutputFunctionArguments_ExecQuickStopSingleAxis(); return this._Output_ExecQuickStopSingleAxis; } set { this._Output_ExecQuickStopSingleAxis = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_OverrideVelSingleAxis"/>
            /// </summary>
            public EventOutputFunctionArguments_OverrideVelSingleAxis Output_OverrideVelSingleAxis { get { if (this._Output_OverrideVelSingleAxis == null) this._Output_OverrideVelSingleAxis = new EventOutputFunctionArguments_OverrideVelSingleAxis(); return this._Output_OverrideVelSingleAxis; } set { this._Output_OverrideVelSingleAxis = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_ExecEStop"/>
            /// </summary>
            public EventOutputFunctionArguments_ExecEStop Output_ExecEStop { get { if (this._Output_ExecEStop == null) this._Output_ExecEStop = new EventOutputFunctionArguments_ExecEStop(); return this._Output_ExecEStop; } set { this._Output_ExecEStop = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_TriggerFlightRecorder"/>
            /// </summary>
            public EventOutputFunctionArguments_TriggerFlightRecorder Output_TriggerFlightRecorder { get { if (this._Output_TriggerFlightRecorder == null) this._Output_TriggerFlightRecorder = new EventOutputFunctionArguments_TriggerFlightRecorder(); return this._Output_TriggerFlightRecorder; } set { this._Output_TriggerFlightRecorder = value; } }

            /// <summary>
            /// <see cref="EventOutputFunctionArguments_ResetFlightRecorder"/>
            /// </summary>
            public EventOutputFunctionArguments_ResetFlightRecorder Output_ResetFlightRecorder { get { if (this._Output_ResetFlightRecorder == null) this._Output_ResetFlightRecorder = new EventOutputFunctionArguments_ResetFlightRecorder(); return this._Output_ResetFlightRecorder; } set { this._Output_ResetFlightRecorder = value; } }
        }

        /// <summary>
        /// The class contains status information about hardware touch probe.
        /// </summary>
        /// <remarks>
        /// Caution: The class is same with wmx3Api native struct of EventControl.HardwareProbeStatus
        /// </remarks>
        public class HardwareTouchProbeStatus
        {
            /// <summary>
            /// Axis of this hardware touch probe is applied.
            /// </summary>
            public Int32 Axis;
            /// <summary>
            /// Whether this hardware touch probe is enabled.
            /// </summary>
            public byte Enabled;
            /// <summary>
            /// Hardware touch probe mode.
            /// </summary>
            public TouchProbeMode Mode;
            /// <summary>
            /// Hardware touch probe source type.
            /// </summary>
            public TouchProbeSource TriggerSource;
            /// <summary>
            /// Drive touch probe channel number.
            /// </summary>
            public uint Channel;
            /// <summary>
            /// Whether the hardware touch probe was latched.
            /// </summary>
            public byte Latched;
            /// <summary>
            /// Latched touch probe value count.
            /// </summary>
            public uint LatchedValueCount;
            /// <summary>
            /// Latched touch probe value array.
            /// </summary>
            public uint[] LatchedValue;
            /// <summary>
            /// Latched touch probe position array.
            /// </summary>
            public double[] LatchedPos;

            /// <summary>
            /// Constructor of hardware touch probe status class.
            /// </summary>
            public HardwareTouchProbeStatus()
            {
                // Both arrays are fixed at 256 entries, while LatchedValueCount says how many
                // entries are valid.
                LatchedValue = new uint[EventConstants.MaxHardwareTouchProbeLatchedValues];
                LatchedPos = new double[EventConstants.MaxHardwareTouchProbeLatchedValues];
            }
        }

        /// <summary>
        /// Class of PSO Output.
        /// </summary>
        /// <remarks>
        /// Caution: The class is same with wmx3Api native struct of PSOOutput.
        /// </remarks>
        public class PSOOutput
        {
            /// <summary>
            /// IO Output type
            /// </summary>
            public PSOOutputType OutputType;
            /// <summary>
            /// Output byte address (PSO_OUT00)
            /// </summary>
            public uint ByteAddress;
            /// <summary>
            /// Output bit address (PSO_OUTxx)
            /// </summary>
            public byte BitAddress;
            /// <summary>
            /// Invert flag(0,1)
            /// </summary>
            public byte Invert;

            /// <summary>
            /// Constructor for easy access.
            /// </summary>
            /// <param name="outputType"></param>
            /// <param name="byteAddress"></param>
            /// <param name="bitAddress"></param>
            /// <param name="invert"></param>
            public PSOOutput(PSOOutputType outputType, uint byteAddress, byte bitAddress, byte invert)
            {
                // The constructor only stores the values it is given; no range check is done on
                // the address or the invert flag.
                this.OutputType = outputType;
                this.ByteAddress = byteAddress;
                this.BitAddress = bitAddress;
                this.Invert = invert;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            public PSOOutput()
            {
            }
        }

        /// <summary>
        /// Class of PSO Status.
        /// </summary>
        /// <remarks>
        /// Caution: The class is same with wmx3Api native struct of PSOStatus
        /// </remarks>
        public class PSOStatus
        {
            /// <summary>
            /// Running status.
            /// WMX_FALSE(0)  : Stop
            /// WMX_TRUE(1) : Running
            /// </summary>
            public byte Enabled;
            /// <summary>
            /// Active status.
            /// </summary>
            public byte Active;
            /// <summary>
            /// Current active PSO data index.
            /// </summary>
            public int ActiveDataIndex;

            /// <summary>
            /// PSO Output config.
            /// </summary>
            public PSOOutput Output;

            /// <summary>
            /// Constructor for easy access.
            /// </summary>
            public PSOStatus()
            {
                // Output is created here so that status readers never find it null.
                Output = new PSOOutput();
            }
        }

        /// <summary>
        /// Settable PSO Option value
        /// </summary>
        public class PSOOption
        {
            /// <summary>
            /// This field is copied to and from the native PSOOption by SetData and GetData.
            /// </summary>
            public byte AllowTriggerOnStart;

            public PSOOption()
            {
            }

            /// <summary>
            /// SetData reads from the native struct into this object, and GetData writes the other
            /// way, despite what the names suggest. The pointer must not be null.
            /// </summary>
            public unsafe void SetData(wmx3Api.EventControl.PSOOption* pSOOption)
            {
                this.AllowTriggerOnStart = pSOOption[0].AllowTriggerOnStart;
            }

            /// <summary>
            /// This writes this object's value into the caller's native struct.
            /// </summary>
            public unsafe void GetData(wmx3Api.EventControl.PSOOption* pSOOption)
            {
                pSOOption[0].AllowTriggerOnStart = this.AllowTriggerOnStart;
            }
        }

        /// <summary>
        /// Comparator source type.
        /// </summary>
        public class ComparatorSource
        {
            /// <summary>
            /// Target source type.
            /// </summary>
            public ComparatorSourceType SourceType;
            /// <summary>
            /// Target source axis.
            /// </summary>
            public Int32 Axis;


            /// <summary>
            /// Constructor for easy access.
            /// </summary>
            /// <param name="sourceType"></param>
            /// <param name="axis"></param>
            public ComparatorSource(ComparatorSourceType sourceType, Int32 axis)
            {
                // The constructor stores the values as given, with no range check on the axis.
                this.SourceType = sourceType;
                this.Axis = axis;

            }

            /// <summary>
            /// The parameterless constructor leaves SourceType as PosCommand, the enum's zero
            /// value, and Axis as 0.
            /// </summary>
            public ComparatorSource()
            {
            }
        }

        /// <summary>
        /// This is one position and velocity point for planned velocity override.
        /// </summary>
        public class PlannedVelocityData
        {
            /// <summary>
            /// The position that the planned velocity is being applied
            /// </summary>
            public double Pos;
            /// <summary>
            /// Velocity that wish to modify to
            /// </summary>
            public double Velocity;


            /// <summary>
            /// Constructor of Planned velocity setting structure
            /// </summary>
            /// <param name="pos"></param>
            /// <param name="velocity"></param>
            public PlannedVelocityData(double pos, double velocity)
            {
                this.Pos = pos;
                this.Velocity = velocity;
            }

            /// <summary>
            /// The parameterless constructor leaves both fields at 0.
            /// </summary>
            public PlannedVelocityData()
            {
            }
        }

        /// <summary>
        /// The class contains the status information of single axis planned velocity override.
        /// </summary>
        public class PlannedVelocityStatus
        {
            /// <summary>
            /// Whether the planned velocity is enabled.
            /// </summary>
            public byte Enabled;
            /// <summary>
            /// Whether the planned velocity profile is started.
            /// </summary>
            public byte Active;
            /// <summary>
            /// Active planned velocty data index.
            /// </summary>
            public int ActiveDataIndex;
            /// <summary>
            /// Active velocty command.
            /// </summary>
            public double ActiveVelocityCommand;
            /// <summary>
            /// Axis this value feedback.
            /// </summary>
            public int Axis;

        }
    }
}
