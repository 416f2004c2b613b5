/*
 * Translates motion-control enum values between the WMX3ApiCLR wrapper types and the native
 * wmx3Api nested T enums, and defines small data holders for IO and memory addresses, analog IO
 * format and module information. Each converter class offers a pair of overloads, one per
 * direction, and each overload starts from a fixed default and overwrites it in a switch that
 * matches members by name. An input with no matching case returns that default instead of
 * throwing, so callers cannot tell a fallback from a real match. No state is shared between
 * methods, so any call order works. The data classes are plain public-field containers: the
 * address classes can be filled in one step through their three-argument constructors.
 */
using System;

namespace WMX3ApiCLR
{
    /// <summary>
    /// Defines the System error level.
    /// </summary>
    public static class EStopLevelMethods
    {
        /// <summary>
        /// Converts WMX3ApiCLR.EStopLevel to wmx3Api.EStopLevel
        /// </summary>
        /// <param name="eStopLevel">The EStopLevel.</param>
        /// <returns></returns>
        public static global::wmx3Api.EStopLevel.T GetEStopLevel(EStopLevel eStopLevel)
        {
            // Final is the starting value, so any wrapper EStopLevel that matches neither case
            // below, such as an integer cast to the enum that is not Final or Level1, comes back
            // as the native Final level.
            wmx3Api.EStopLevel.T eStop = wmx3Api.EStopLevel.T.Final;

            // Cases match members by name, so the result does not depend on the numeric values the
            // two enums give their members.
            switch (eStopLevel)
            {
                case EStopLevel.Final:
                    eStop = wmx3Api.EStopLevel.T.Final;
                    break;
                // These two cases are the only ones handled, so a member added to the wrapper enum
                // needs a case here and a matching case in the reverse overload, or it will
                // silently map to Final.
                case EStopLevel.Level1:
                    eStop = wmx3Api.EStopLevel.T.Level1;
                    break;
            }

            // The value returned is either the one set by a matching case or the Final default
            // from the start of the method.
            return eStop;
        }

        /// <summary>
        /// Convert wmx3Api.EStopLevel to WMX3ApiCLR.EStopLevel
        /// </summary>
        /// <param name="eStopLevel">The EStopLevel.</param>
        /// <returns></returns>
        public static EStopLevel GetEStopLevel(global::wmx3Api.EStopLevel.T eStopLevel)
        {
            // This is the mirror of the overload above, with the same Final fallback. Converting
            // Final or Level1 to native and back returns the original value.
            EStopLevel eStopLevel_ = EStopLevel.Final;

            // A native value with neither name leaves the default untouched, so it is reported to
            // callers as Final.
            switch (eStopLevel)
            {
                case wmx3Api.EStopLevel.T.Final:
                    eStopLevel_ = EStopLevel.Final;
                    break;
                case wmx3Api.EStopLevel.T.Level1:
                    eStopLevel_ = EStopLevel.Level1;
                    break;
            }

            return eStopLevel_;
        }
    }

    /// <summary>
    /// Defines the Axis Operation state.
    /// </summary>
    public static class OperationStateMethods
    {
        /// <summary>
        /// Converts WMX3ApiCLR.OperationState to wmx3Api.OperationState
        /// </summary>
        /// <param name="operationState">State of the operation.</param>
        /// <returns></returns>
        public static global::wmx3Api.OperationState.T GetOperationState(OperationState operationState)
        {
            // Unlike most converters in this file, the fallback here is ConstLinearVelocity, not
            // the Idle state. A wrapper value with no case below is sent to the native side as
            // ConstLinearVelocity.
            wmx3Api.OperationState.T operationState_ = wmx3Api.OperationState.T.ConstLinearVelocity;

            // The case list below is kept in the same order as the reverse overload's list. When a
            // state is added, both switches need the new line, or one direction will fall back to
            // ConstLinearVelocity.
            switch (operationState)
            {
                case OperationState.Idle:
                    operationState_ = wmx3Api.OperationState.T.Idle;
                    break;
                case OperationState.Pos:
                    operationState_ = wmx3Api.OperationState.T.Pos;
                    break;
                case OperationState.Jog:
                    operationState_ = wmx3Api.OperationState.T.Jog;
                    break;
                case OperationState.Home:
                    operationState_ = wmx3Api.OperationState.T.Home;
                    break;
                case OperationState.Sync:
                    operationState_ = wmx3Api.OperationState.T.Sync;
                    break;
                case OperationState.GantryHome:
                    operationState_ = wmx3Api.OperationState.T.GantryHome;
                    break;
                case OperationState.Stop:
                    operationState_ = wmx3Api.OperationState.T.Stop;
                    break;
                case OperationState.Intpl:
                    operationState_ = wmx3Api.OperationState.T.Intpl;
                    break;
                case OperationState.Velocity:
                    operationState_ = wmx3Api.OperationState.T.Velocity;
                    break;
                // This case gives the same result as the default, so the returned value cannot
                // show whether the input really was ConstLinearVelocity or simply had no case.
                case OperationState.ConstLinearVelocity:
                    operationState_ = wmx3Api.OperationState.T.ConstLinearVelocity;
                    break;
                case OperationState.Trq:
                    operationState_ = wmx3Api.OperationState.T.Trq;
                    break;
                case OperationState.DirectControl:
                    operationState_ = wmx3Api.OperationState.T.DirectControl;
                    break;
                case OperationState.PVT:
                    operationState_ = wmx3Api.OperationState.T.PVT;
                    break;
                case OperationState.ECAM:
                    operationState_ = wmx3Api.OperationState.T.ECAM;
                    break;
                case OperationState.SyncCatchUp:
                    operationState_ = wmx3Api.OperationState.T.SyncCatchUp;
                    break;
                case OperationState.DancerControl:
                    operationState_ = wmx3Api.OperationState.T.DancerControl;
                    break;
                case OperationState.ClosedLoop:
                    operationState_ = wmx3Api.OperationState.T.ClosedLoop;
                    break;
            }

            // The result is a single native state taken from a matching case, or
            // ConstLinearVelocity when no case matched.
            return operationState_;
        }

        /// <summary>
        /// Converts wmx3Api.OperationState to WMX3ApiCLR.OperationState
        /// </summary>
        /// <param name="operationState">State of the operation.</param>
        /// <returns></returns>
        public static OperationState GetOperationState(global::wmx3Api.OperationState.T operationState)
        {
            // The reverse direction uses the same ConstLinearVelocity fallback. A native state
            // without a case below reads as ConstLinearVelocity to wrapper callers, not as Idle.
            OperationState operationState_ = OperationState.ConstLinearVelocity;

            // Each native member listed maps to the wrapper member of the same name. The round
            // trip wrapper to native to wrapper returns the input for all seventeen listed states.
            switch (operationState)
            {
                case wmx3Api.OperationState.T.Idle:
                    operationState_ = OperationState.Idle;
                    break;
                case wmx3Api.OperationState.T.Pos:
                    operationState_ = OperationState.Pos;
                    break;
                case wmx3Api.OperationState.T.Jog:
                    operationState_ = OperationState.Jog;
                    break;
                case wmx3Api.OperationState.T.Home:
                    operationState_ = OperationState.Home;
                    break;
                case wmx3Api.OperationState.T.Sync:
                    operationState_ = OperationState.Sync;
                    break;
                case wmx3Api.OperationState.T.GantryHome:
                    operationState_ = OperationState.GantryHome;
                    break;
                case wmx3Api.OperationState.T.Stop:
                    operationState_ = OperationState.Stop;
                    break;
                case wmx3Api.OperationState.T.Intpl:
                    operationState_ = OperationState.Intpl;
                    break;
                case wmx3Api.OperationState.T.Velocity:
                    operationState_ = OperationState.Velocity;
                    break;
                // As in the forward overload, this case and the fallback produce the same wrapper
                // value.
                case wmx3Api.OperationState.T.ConstLinearVelocity:
                    operationState_ = OperationState.ConstLinearVelocity;
                    break;
                case wmx3Api.OperationState.T.Trq:
                    operationState_ = OperationState.Trq;
                    break;
                case wmx3Api.OperationState.T.DirectControl:
                    operationState_ = OperationState.DirectControl;
                    break;
                case wmx3Api.OperationState.T.PVT:
                    operationState_ = OperationState.PVT;
                    break;
                case wmx3Api.OperationState.T.ECAM:
                    operationState_ = OperationState.ECAM;
                    break;
                case wmx3Api.OperationState.T.SyncCatchUp:
                    operationState_ = OperationState.SyncCatchUp;
                    break;
                case wmx3Api.OperationState.T.DancerControl:
                    operationState_ = OperationState.DancerControl;
                    break;
                case wmx3Api.OperationState.T.ClosedLoop:
                    operationState_ = OperationState.ClosedLoop;
                    break;
            }

            // Returns the mapped wrapper state, or the ConstLinearVelocity default when the native
            // value had no case.
            return operationState_;
        }
    }

    /// <summary>
    /// Defines the Axis detail Operation state.
    /// </summary>
    public static class DetailOperationStateMethods
    {
        /// <summary>
        /// Converts WMX3ApiCLR.DetailOperationState to wmx3Api.DetailOperationState
        /// </summary>
        /// <param name="operationState">State of the operation.</param>
        /// <returns></returns>
        public static global::wmx3Api.DetailOperationState.T GetDetailOperationState(DetailOperationState operationState)
        {
            // Idle is the fallback here, so an unmatched detail state is sent to the native side
            // as Idle. That differs from the coarser OperationState converter, which falls back to
            // ConstLinearVelocity.
            wmx3Api.DetailOperationState.T operationState_ = wmx3Api.DetailOperationState.T.Idle;

            // Every sub-state maps to the sub-state of the same name and is never reduced to its
            // parent. For example, Intpl_Circular stays Intpl_Circular and does not become Intpl.
            switch (operationState)
            {
                // Jog_OverrideSetup is listed ahead of Idle and Jog. Each label is a distinct
                // constant, so the order of the labels has no effect on the result.
                case DetailOperationState.Jog_OverrideSetup:
                    operationState_ = wmx3Api.DetailOperationState.T.Jog_OverrideSetup;
                    break;
                case DetailOperationState.Idle:
                    operationState_ = wmx3Api.DetailOperationState.T.Idle;
                    break;
                case DetailOperationState.Pos:
                    operationState_ = wmx3Api.DetailOperationState.T.Pos;
                    break;
                case DetailOperationState.Pos_OverrideSetup:
                    operationState_ = wmx3Api.DetailOperationState.T.Pos_OverrideSetup;
                    break;
                // Pos_WaitingForTrigger is kept apart from Pos, so a caller can tell a move that
                // is waiting from one that is running.
                case DetailOperationState.Pos_WaitingForTrigger:
                    operationState_ = wmx3Api.DetailOperationState.T.Pos_WaitingForTrigger;
                    break;
                case DetailOperationState.Jog:
                    operationState_ = wmx3Api.DetailOperationState.T.Jog;
                    break;
                case DetailOperationState.Home:
                    operationState_ = wmx3Api.DetailOperationState.T.Home;
                    break;
                case DetailOperationState.Sync:
                    operationState_ = wmx3Api.DetailOperationState.T.Sync;
                    break;
                case DetailOperationState.Sync_PhaseShift:
                    operationState_ = wmx3Api.DetailOperationState.T.Sync_PhaseShift;
                    break;
                case DetailOperationState.Sync_GearShift:
                    operationState_ = wmx3Api.DetailOperationState.T.Sync_GearShift;
                    break;
                case DetailOperationState.GantryHome:
                    operationState_ = wmx3Api.DetailOperationState.T.GantryHome;
                    break;
                case DetailOperationState.Stop:
                    operationState_ = wmx3Api.DetailOperationState.T.Stop;
                    break;
                // The two stop variants, Stop_QStop and Stop_EStop, are mapped separately from
                // plain Stop. Code that checks for any stopping state must test all three.
                case DetailOperationState.Stop_QStop:
                    operationState_ = wmx3Api.DetailOperationState.T.Stop_QStop;
                    break;
                case DetailOperationState.Stop_EStop:
                    operationState_ = wmx3Api.DetailOperationState.T.Stop_EStop;
                    break;
                case DetailOperationState.Intpl:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl;
                    break;
                // The interpolation sub-states from Intpl_Linear through Intpl_OverrideSmoothing
                // each have their own case. A new interpolation kind added to the enum would fall
                // back to Idle until a case is added here and in the reverse switch.
                case DetailOperationState.Intpl_Linear:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_Linear;
                    break;
                case DetailOperationState.Intpl_Circular:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_Circular;
                    break;
                case DetailOperationState.Intpl_Helical:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_Helical;
                    break;
                case DetailOperationState.Intpl_Spline:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_Spline;
                    break;
                case DetailOperationState.Intpl_Path:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_Path;
                    break;
                case DetailOperationState.Intpl_PathWithRotation:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_PathWithRotation;
                    break;
                case DetailOperationState.Intpl_PathLookahead:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_PathLookahead;
                    break;
                case DetailOperationState.Intpl_OverrideSetup:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_OverrideSetup;
                    break;
                case DetailOperationState.Intpl_OverrideSmoothing:
                    operationState_ = wmx3Api.DetailOperationState.T.Intpl_OverrideSmoothing;
                    break;
                case DetailOperationState.Velocity:
                    operationState_ = wmx3Api.DetailOperationState.T.Velocity;
                    break;
                case DetailOperationState.Velocity_OverrideSetup:
                    operationState_ = wmx3Api.DetailOperationState.T.Velocity_OverrideSetup;
                    break;
                case DetailOperationState.ConstLinearVelocity:
                    operationState_ = wmx3Api.DetailOperationState.T.ConstLinearVelocity;
                    break;
                case DetailOperationState.Trq:
                    operationState_ = wmx3Api.DetailOperationState.T.Trq;
                    break;
                // Like the other _OverrideSetup members, Trq_OverrideSetup keeps its own identity
                // and is not folded into Trq.
                case DetailOperationState.Trq_OverrideSetup:
                    operationState_ = wmx3Api.DetailOperationState.T.Trq_OverrideSetup;
                    break;
                case DetailOperationState.DirectControl:
                    operationState_ = wmx3Api.DetailOperationState.T.DirectControl;
                    break;
                case DetailOperationState.PVT:
                    operationState_ = wmx3Api.DetailOperationState.T.PVT;
                    break;
                case DetailOperationState.ECAM:
                    operationState_ = wmx3Api.DetailOperationState.T.ECAM;
                    break;
                case DetailOperationState.SyncCatchUp:
                    operationState_ = wmx3Api.DetailOperationState.T.SyncCatchUp;
                    break;
                case DetailOperationState.DancerControl:
                    operationState_ = wmx3Api.DetailOperationState.T.DancerControl;
                    break;
                case DetailOperationState.ClosedLoop:
                    operationState_ = wmx3Api.DetailOperationState.T.ClosedLoop;
                    break;
            }

            // Returns the matched native detail state, or the Idle default.
            return operationState_;
        }

        /// <summary>
        /// Converts wmx3Api.DetailOperationState to WMX3ApiCLR.DetailOperationState
        /// </summary>
        /// <param name="operationState">State of the operation.</param>
        /// <returns></returns>
        public static DetailOperationState GetDetailOperationState(global::wmx3Api.DetailOperationState.T operationState)
        {
            // An unmatched native detail state reads as Idle. A state the wrapper does not list
            // therefore looks like an idle axis to callers.
            DetailOperationState operationState_ = DetailOperationState.Idle;

            // The case labels mirror the forward switch line for line. Keeping the two lists in
            // step keeps the round trip lossless for every listed sub-state.
            switch (operationState)
            {
                case wmx3Api.DetailOperationState.T.Jog_OverrideSetup:
                    operationState_ = DetailOperationState.Jog_OverrideSetup;
                    break;
                case wmx3Api.DetailOperationState.T.Idle:
                    operationState_ = DetailOperationState.Idle;
                    break;
                case wmx3Api.DetailOperationState.T.Pos:
                    operationState_ = DetailOperationState.Pos;
                    break;
                case wmx3Api.DetailOperationState.T.Pos_OverrideSetup:
                    operationState_ = DetailOperationState.Pos_OverrideSetup;
                    break;
                case wmx3Api.DetailOperationState.T.Pos_WaitingForTrigger:
                    operationState_ = DetailOperationState.Pos_WaitingForTrigger;
                    break;
                case wmx3Api.DetailOperationState.T.Jog:
                    operationState_ = DetailOperationState.Jog;
                    break;
                case wmx3Api.DetailOperationState.T.Home:
                    operationState_ = DetailOperationState.Home;
                    break;
                case wmx3Api.DetailOperationState.T.Sync:
                    operationState_ = DetailOperationState.Sync;
                    break;
                case wmx3Api.DetailOperationState.T.Sync_PhaseShift:
                    operationState_ = DetailOperationState.Sync_PhaseShift;
                    break;
                case wmx3Api.DetailOperationState.T.Sync_GearShift:
                    operationState_ = DetailOperationState.Sync_GearShift;
                    break;
                case wmx3Api.DetailOperationState.T.GantryHome:
                    operationState_ = DetailOperationState.GantryHome;
                    break;
                case wmx3Api.DetailOperationState.T.Stop:
                    operationState_ = DetailOperationState.Stop;
                    break;
                case wmx3Api.DetailOperationState.T.Stop_QStop:
                    operationState_ = DetailOperationState.Stop_QStop;
                    break;
                // Stop_EStop is mapped to its own wrapper value, so an emergency stop stays
                // distinct from Stop and Stop_QStop after conversion.
                case wmx3Api.DetailOperationState.T.Stop_EStop:
                    operationState_ = DetailOperationState.Stop_EStop;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl:
                    operationState_ = DetailOperationState.Intpl;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_Linear:
                    operationState_ = DetailOperationState.Intpl_Linear;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_Circular:
                    operationState_ = DetailOperationState.Intpl_Circular;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_Helical:
                    operationState_ = DetailOperationState.Intpl_Helical;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_Spline:
                    operationState_ = DetailOperationState.Intpl_Spline;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_Path:
                    operationState_ = DetailOperationState.Intpl_Path;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_PathWithRotation:
                    operationState_ = DetailOperationState.Intpl_PathWithRotation;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_PathLookahead:
                    operationState_ = DetailOperationState.Intpl_PathLookahead;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_OverrideSetup:
                    operationState_ = DetailOperationState.Intpl_OverrideSetup;
                    break;
                case wmx3Api.DetailOperationState.T.Intpl_OverrideSmoothing:
                    operationState_ = DetailOperationState.Intpl_OverrideSmoothing;
                    break;
                case wmx3Api.DetailOperationState.T.Velocity:
                    operationState_ = DetailOperationState.Velocity;
                    break;
                case wmx3Api.DetailOperationState.T.Velocity_OverrideSetup:
                    operationState_ = DetailOperationState.Velocity_OverrideSetup;
                    break;
                case wmx3Api.DetailOperationState.T.ConstLinearVelocity:
                    operationState_ = DetailOperationState.ConstLinearVelocity;
                    break;
                case wmx3Api.DetailOperationState.T.Trq:
                    operationState_ = DetailOperationState.Trq;
                    break;
                case wmx3Api.DetailOperationState.T.Trq_OverrideSetup:
                    operationState_ = DetailOperationState.Trq_OverrideSetup;
                    break;
                case wmx3Api.DetailOperationState.T.DirectControl:
                    operationState_ = DetailOperationState.DirectControl;
                    break;
                case wmx3Api.DetailOperationState.T.PVT:
                    operationState_ = DetailOperationState.PVT;
                    break;
                case wmx3Api.DetailOperationState.T.ECAM:
                    operationState_ = DetailOperationState.ECAM;
                    break;
                case wmx3Api.DetailOperationState.T.SyncCatchUp:
                    operationState_ = DetailOperationState.SyncCatchUp;
                    break;
                case wmx3Api.DetailOperationState.T.DancerControl:
                    operationState_ = DetailOperationState.DancerControl;
                    break;
                case wmx3Api.DetailOperationState.T.ClosedLoop:
                    operationState_ = DetailOperationState.ClosedLoop;
                    break;
            }

            // Returns the mapped wrapper detail state, or Idle when the native value had no case.
            return operationState_;
        }
    }

    /// <summary>
    /// Defines the command mode on torque control.
    /// </summary>
    public static class AxisCommandModeMethods
    {
        /// <summary>
        /// Converts WMX3ApiCLR.AxisCommandMode to wmx3Api.AxisCommandMode
        /// </summary>
        /// <param name="axisCommandMode">The axis command mode.</param>
        /// <returns></returns>
        public static global::wmx3Api.AxisCommandMode.T GetAxisCommandMode(AxisCommandMode axisCommandMode)
        {
            // Position is both the default and the first case, so an unmatched wrapper command
            // mode is sent to the native side as Position control.
            wmx3Api.AxisCommandMode.T axisCommandMode_ = wmx3Api.AxisCommandMode.T.Position;

            // Only Position, Velocity and Torque are handled. A member added to either enum needs
            // a case in both overloads, or it will silently become Position.
            switch (axisCommandMode)
            {
                case AxisCommandMode.Position:
                    axisCommandMode_ = wmx3Api.AxisCommandMode.T.Position;
                    break;
                case AxisCommandMode.Velocity:
                    axisCommandMode_ = wmx3Api.AxisCommandMode.T.Velocity;
                    break;
                case AxisCommandMode.Torque:
                    axisCommandMode_ = wmx3Api.AxisCommandMode.T.Torque;
                    break;
            }

            // The result is one of the three native modes.
            return axisCommandMode_;
        }

        /// <summary>
        /// Converts wmx3Api.AxisCommandMode to WMX3ApiCLR.AxisCommandMode
        /// </summary>
        /// <param name="axisCommandMode">The axis command mode.</param>
        /// <returns></returns>
        public static AxisCommandMode GetAxisCommandMode(global::wmx3Api.AxisCommandMode.T axisCommandMode)
        {
            // The reverse direction also falls back to Position. A native mode outside the three
            // cases is reported as Position.
            AxisCommandMode axisCommandMode_ = AxisCommandMode.Position;

            switch (axisCommandMode)
            {
                case wmx3Api.AxisCommandMode.T.Position:
                    axisCommandMode_ = AxisCommandMode.Position;
                    break;
                case wmx3Api.AxisCommandMode.T.Velocity:
                    axisCommandMode_ = AxisCommandMode.Velocity;
                    break;
                case wmx3Api.AxisCommandMode.T.Torque:
                    axisCommandMode_ = AxisCommandMode.Torque;
                    break;
            }

            // Returns Position, Velocity or Torque.
            return axisCommandMode_;
        }
    }

    /// <summary>
    /// Bit Assign structure.
    /// </summary>
    public class IOAddress
    {
        /// <summary>The byte</summary>
        public int Byte;
        /// <summary>The bit</summary>
        public int Bit;
        /// <summary>The size</summary>
        public int Size;

        /// <summary>
        /// Initializes a new instance of the <see cref="IOAddress"/> class.
        /// </summary>
        /// <param name="byte">The byte.</param>
        /// <param name="bit">The bit.</param>
        /// <param name="size">The size.</param>
        public IOAddress(int @byte, int bit, int size)
        {
            // The constructor stores the three values exactly as given, with no range check.
            // Negative or oversized byte, bit or size values reach the fields unchanged. The
            // parameterless constructor leaves all three at zero.
            this.Byte = @byte;
            this.Bit = bit;
            this.Size = size;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IOAddress"/> class.
        /// </summary>
        public IOAddress()
        {
        }
    }

    /// <summary>
    /// Setup struct for the AIO Format.
    /// </summary>
    public class AIOFormat
    {
        /// <summary>
        /// AIO PWM IO Location in Bytes.
        /// </summary>
        public int Byte;
        /// <summary>
        /// AIO PWM IO Location in Bits.
        /// </summary>
        public int Bit;
        /// <summary>
        /// AIO PFM Format type.
        /// </summary>
        public FormatType AioFormatType;
    }

    /// <summary>
    /// Defines the source type.
    /// </summary>
    public static class IOSourceTypeMethods
    {
        /// <summary>
        /// Get the source type.
        /// </summary>
        /// <param name="ioSourceType"></param>
        /// <returns></returns>
        public static global::wmx3Api.IOSourceType.T GetIOSourceType(IOSourceType ioSourceType)
        {
            // Input is the default and the first case, so any wrapper value other than Output is
            // sent to the native side as Input.
            wmx3Api.IOSourceType.T sourceType = wmx3Api.IOSourceType.T.Input;

            // Two cases cover the enum's two named members by name. Any other value keeps the
            // Input default.
            switch (ioSourceType)
            {
                case IOSourceType.Input:
                    sourceType = wmx3Api.IOSourceType.T.Input;
                    break;
                case IOSourceType.Output:
                    sourceType = wmx3Api.IOSourceType.T.Output;
                    break;
            }

            // Returns native Input or Output.
            return sourceType;
        }

        /// <summary>
        /// Get the source type.
        /// </summary>
        /// <param name="ioSourceType"></param>
        /// <returns></returns>
        public static IOSourceType GetIOSourceType(global::wmx3Api.IOSourceType.T ioSourceType)
        {
            // The reverse conversion also defaults to Input. A native value other than Output is
            // reported as Input.
            IOSourceType ioSourceType_ = IOSourceType.Input;

            switch (ioSourceType)
            {
                case wmx3Api.IOSourceType.T.Input:
                    ioSourceType_ = IOSourceType.Input;
                    break;
                case wmx3Api.IOSourceType.T.Output:
                    ioSourceType_ = IOSourceType.Output;
                    break;
            }

            // Returns wrapper Input or Output.
            return ioSourceType_;
        }
    }

    /// <summary>
    /// Memory Assign structure.
    /// </summary>
    public class MAddress
    {
        /// <summary>
        /// The byte
        /// </summary>
        public int Byte;
        /// <summary>
        /// The bit
        /// </summary>
        public int Bit;
        /// <summary>
        /// The size
        /// </summary>
        public int Size;

        /// <summary>
        /// Initializes a new instance of the <see cref="MAddress"/> class.
        /// </summary>
        /// <param name="byte">The byte.</param>
        /// <param name="bit">The bit.</param>
        /// <param name="size">The size.</param>
        public MAddress(int @byte, int bit, int size)
        {
            // The layout and behaviour match IOAddress: the three values are stored as given with
            // no checks, and the parameterless constructor leaves them at zero.
            this.Byte = @byte;
            this.Bit = bit;
            this.Size = size;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MAddress"/> class.
        /// </summary>
        public MAddress()
        {
        }
    }

    /// <summary>
    /// Defines the Memory size unit.
    /// </summary>
    public static class SizeUnitMethods
    {
        /// <summary>
        /// Converts WMX3ApiCLR.SizeUnit to wmx3Api.SizeUnit
        /// </summary>
        /// <param name="sizeUnit">The size unit.</param>
        /// <returns></returns>
        public static global::wmx3Api.SizeUnit.T GetSizeUnit(SizeUnit sizeUnit)
        {
            // Byte is the default, so an unmatched wrapper unit is sent to the native side as
            // Byte. A size read in the wrong unit would then be far smaller than intended.
            wmx3Api.SizeUnit.T sizeUnit_ = wmx3Api.SizeUnit.T.Byte;

            // Units are matched by member name only. The method converts the unit label and does
            // not rescale any size value; for example, 4 with Kilobyte stays 4.
            switch (sizeUnit)
            {
                case SizeUnit.Byte:
                    sizeUnit_ = wmx3Api.SizeUnit.T.Byte;
                    break;
                case SizeUnit.Kilobyte:
                    sizeUnit_ = wmx3Api.SizeUnit.T.Kilobyte;
                    break;
                case SizeUnit.Megabyte:
                    sizeUnit_ = wmx3Api.SizeUnit.T.Megabyte;
                    break;
            }

            // Returns native Byte, Kilobyte or Megabyte.
            return sizeUnit_;
        }

        /// <summary>
        /// Converts wmx3Api.SizeUnit to WMX3ApiCLR.SizeUnit
        /// </summary>
        /// <param name="sizeUnit">The size unit.</param>
        /// <returns></returns>
        public static SizeUnit GetSizeUnit(global::wmx3Api.SizeUnit.T sizeUnit)
        {
            // The reverse conversion also falls back to Byte, so an unlisted native unit is
            // reported to wrapper callers as Byte.
            SizeUnit sizeUnit_ = SizeUnit.Byte;

            switch (sizeUnit)
            {
                case wmx3Api.SizeUnit.T.Byte:
                    sizeUnit_ = SizeUnit.Byte;
                    break;
                case wmx3Api.SizeUnit.T.Kilobyte:
                    sizeUnit_ = SizeUnit.Kilobyte;
                    break;
                case wmx3Api.SizeUnit.T.Megabyte:
                    sizeUnit_ = SizeUnit.Megabyte;
                    break;
            }

            // Returns the wrapper unit matched by name, or Byte.
            return sizeUnit_;
        }
    }

    /// <summary>
    /// Module Information.
    /// </summary>
    public class ModuleInfo
    {
        /// <summary>Get the Module ID.</summary>
        public int Id;
        /// <summary>Get the Module Type.</summary>
        public ModuleType Type;
        /// <summary>Get the Slot Number.</summary>
        public int Slot;
        /// <summary>Get the Used Memory size (byte).</summary>
        public int Memory;
        /// <summary>Get the Module File Name.</summary>
        public string FileName;
        /// <summary>Get the Module Name.</summary>
        public string ModuleName;
        /// <summary>Get the Module Description.</summary>
        public string ModuleDesc;
        /// <summary>Get the Module Suspending status.</summary>
        public byte Suspend;
        /// <summary>Get the Major Module Version.</summary>
        public int MajorVersion;
        /// <summary>Get the Minor Module Version.</summary>
        public int MinorVersion;
        /// <summary>Get the Revision Module Version.</summary>
        public int RevisionVersion;
        /// <summary>Get the Fix Module Version.</summary>
        public int FixVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleInfo"/> class.
        /// </summary>
        public ModuleInfo()
        {
            // The chained assignment sets all three strings to String.Empty, so text fields on a
            // new instance start empty rather than null. The numeric fields and Suspend stay at
            // zero, and Type keeps the default value of its enum.
            FileName = ModuleName = ModuleDesc = String.Empty;
        }
    }
};
