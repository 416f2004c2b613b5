/*
 * Gathers, in one object, a selector naming a motion action and a separate argument object for
 * each of its thirteen possible actions, plus a fixed module id. The OutputFunction field holds an
 * enum member, and for each member there is a property named Output_ plus that member's name,
 * whose lazily created argument object holds that action's parameters. Nothing in this class links
 * the selector to the argument objects, so the caller sets OutputFunction and fills the matching
 * arguments. Every argument class derives from OutputFunctionArguments, whose disposal does
 * nothing beyond suppressing finalization. Single-axis arguments hold scalars, while the
 * multiple-axis and interpolation ones hold per-axis arrays that the caller sizes.
 */
using System;

namespace WMX3ApiCLR
{
    public class CoreMotionEventOutput : EventOutput
    {
        /// <summary>
        /// Each backing field stays null until its property is first read; the thirteen are
        /// independent, so filling one leaves the others untouched and unallocated.
        /// </summary>
        private OutputFunctionArguments_StopSingleAxis _Output_StopSingleAxis;
        private OutputFunctionArguments_StopMultipleAxis _Output_StopMultipleAxis;
        private OutputFunctionArguments_StartSinglePos _Output_StartSinglePos;
        private OutputFunctionArguments_StartSingleMov _Output_StartSingleMov;
        private OutputFunctionArguments_StartMultiplePos _Output_StartMultiplePos;
        private OutputFunctionArguments_StartMultipleMov _Output_StartMultipleMov;
        private OutputFunctionArguments_LinearIntplPos _Output_LinearIntplPos;
        private OutputFunctionArguments_LinearIntplMov _Output_LinearIntplMov;
        private OutputFunctionArguments_ExecQuickStopSingleAxis _Output_ExecQuickStopSingleAxis;
        private OutputFunctionArguments_OverrideVelSingleAxis _Output_OverrideVelSingleAxis;
        private OutputFunctionArguments_ExecEStop _Output_ExecEStop;
        private OutputFunctionArguments_TriggerFlightRecorder _Output_TriggerFlightRecorder;
        private OutputFunctionArguments_ResetFlightRecorder _Output_ResetFlightRecorder;
        /// <summary>
        /// The first read creates a default argument object, and every later read returns that same
        /// instance, so callers can set its fields in place: writing Output_StopSingleAxis.Axis = 3
        /// persists without assigning the property. The other twelve properties below follow the
        /// same pattern.
        /// </summary>
        public OutputFunctionArguments_StopSingleAxis Output_StopSingleAxis
        {
            get
            {
                if (_Output_StopSingleAxis == null)
                {
                    _Output_StopSingleAxis = new OutputFunctionArguments_StopSingleAxis();
                }
                return _Output_StopSingleAxis;
            }
            // Null is accepted; the next read then replaces it with a fresh default object, so the
            // getter never returns null.
            set
            {
                _Output_StopSingleAxis = value;
            }
        }

        public OutputFunctionArguments_StopMultipleAxis Output_StopMultipleAxis
        {
            get
            {
                if (_Output_StopMultipleAxis == null)
                {
                    _Output_StopMultipleAxis = new OutputFunctionArguments_StopMultipleAxis();
                }
                return _Output_StopMultipleAxis;
            }
            set
            {
                _Output_StopMultipleAxis = value;
            }
        }

        public OutputFunctionArguments_StartSinglePos Output_StartSinglePos
        {
            get
            {
                if (_Output_StartSinglePos == null)
                {
                    _Output_StartSinglePos = new OutputFunctionArguments_StartSinglePos();
                }
                return _Output_StartSinglePos;
            }
            set
            {
                _Output_StartSinglePos = value;
            }
        }

        public OutputFunctionArguments_StartSingleMov Output_StartSingleMov
        {
            get
            {
                if (_Output_StartSingleMov == null)
                {
                    _Output_StartSingleMov = new OutputFunctionArguments_StartSingleMov();
                }
                return _Output_StartSingleMov;
            }
            set
            {
                _Output_StartSingleMov = value;
            }
        }

        public OutputFunctionArguments_StartMultiplePos Output_StartMultiplePos
        {
            get
            {
                if (_Output_StartMultiplePos == null)
                {
                    _Output_StartMultiplePos = new OutputFunctionArguments_StartMultiplePos();
                }
                return _Output_StartMultiplePos;
            }
            set
            {
                _Output_StartMultiplePos = value;
            }
        }

        public OutputFunctionArguments_StartMultipleMov Output_StartMultipleMov
        {
            get
            {
                if (_Output_StartMultipleMov == null)
                {
                    _Output_StartMultipleMov = new OutputFunctionArguments_StartMultipleMov();
                }
                return _Output_StartMultipleMov;
            }
            set
            {
                _Output_StartMultipleMov = value;
            }
        }

        public OutputFunctionArguments_LinearIntplPos Output_LinearIntplPos
        {
            get
            {
                if (_Output_LinearIntplPos == null)
                {
                    _Output_LinearIntplPos = new OutputFunctionArguments_LinearIntplPos();
                }
                return _Output_LinearIntplPos;
            }
            set
            {
                _Output_LinearIntplPos = value;
            }
        }

        public OutputFunctionArguments_LinearIntplMov Output_LinearIntplMov
        {
            get
            {
                if (_Output_LinearIntplMov == null)
                {
                    _Output_LinearIntplMov = new OutputFunctionArguments_LinearIntplMov();
                }
                return _Output_LinearIntplMov;
            }
            set
            {
                _Output_LinearIntplMov = value;
            }
        }

        public OutputFunctionArguments_ExecQuickStopSingleAxis Output_ExecQuickStopSingleAxis
        {
            get
            {
                if (_Output_ExecQuickStopSingleAxis == null)
                {
                    _Output_ExecQuickStopSingleAxis = new OutputFunctionArguments_ExecQuickStopSingleAxis();
                }
                return _Output_ExecQuickStopSingleAxis;
            }
            set
            {
                _Output_ExecQuickStopSingleAxis = value;
            }
        }

        public OutputFunctionArguments_OverrideVelSingleAxis Output_OverrideVelSingleAxis
        {
            get
            {
                if (_Output_OverrideVelSingleAxis == null)
                {
                    _Output_OverrideVelSingleAxis = new OutputFunctionArguments_OverrideVelSingleAxis();
                }
                return _Output_OverrideVelSingleAxis;
            }
            set
            {
                _Output_OverrideVelSingleAxis = value;
            }
        }

        public OutputFunctionArguments_ExecEStop Output_ExecEStop
        {
            get
            {
                if (_Output_ExecEStop == null)
                {
                    _Output_ExecEStop = new OutputFunctionArguments_ExecEStop();
                }
                return _Output_ExecEStop;
            }
            set
            {
                _Output_ExecEStop = value;
            }
        }

        public OutputFunctionArguments_TriggerFlightRecorder Output_TriggerFlightRecorder
        {
            get
            {
                if (_Output_TriggerFlightRecorder == null)
                {
                    _Output_TriggerFlightRecorder = new OutputFunctionArguments_TriggerFlightRecorder();
                }
                return _Output_TriggerFlightRecorder;
            }
            set
            {
                _Output_TriggerFlightRecorder = value;
            }
        }

        public OutputFunctionArguments_ResetFlightRecorder Output_ResetFlightRecorder
        {
            get
            {
                if (_Output_ResetFlightRecorder == null)
                {
                    _Output_ResetFlightRecorder = new OutputFunctionArguments_ResetFlightRecorder();
                }
                return _Output_ResetFlightRecorder;
            }
            set
            {
                _Output_ResetFlightRecorder = value;
            }
        }

        /// <summary>
        /// Members take the implicit values 0 to 12 in declared order, so inserting or reordering
        /// members changes the underlying integer of every later member.
        /// </summary>
        public enum CoreMotionEventOutputType
        {
            StopSingleAxis,
            StopMultipleAxis,
            StartSinglePos,
            StartSingleMov,
            StartMultiplePos,
            StartMultipleMov,
            LinearIntplPos,
            LinearIntplMov,
            ExecQuickStopSingleAxis,
            OverrideVelSingleAxis,
            ExecEStop,
            TriggerFlightRecorder,
            ResetFlightRecorder
        }

        /// <summary>
        /// A plain public field with no lazy creation; a new instance starts at StopSingleAxis, the
        /// member with value 0, until the caller assigns another.
        /// </summary>
        public CoreMotionEventOutputType OutputFunction;
        /// <summary>
        /// Common base of every argument class here; it holds no data and owns nothing.
        /// </summary>
        public class OutputFunctionArguments : IDisposable
        {
            #region IDisposable Support
            /// <summary>
            /// Parameterless and empty, so in each subclass the field defaults (0, null, the first
            /// enum member) are the starting values.
            /// </summary>
            public OutputFunctionArguments()
            {
            }

            /// <summary>
            /// Empty here, so disposing a base instance releases nothing; a subclass that gains
            /// state to release overrides this, and Dispose reaches the override.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
            }

            /// <summary>
            /// Runs the virtual Dispose(true) first so an override can release its state, then
            /// suppresses finalization.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
        }

        public class OutputFunctionArguments_StopSingleAxis : OutputFunctionArguments
        {
            public int Axis;
        }

        /// <summary>
        /// AxisCount is stored beside the Axis array and is not compared with its length here, so
        /// the caller keeps them consistent; Axis is null until assigned.
        /// </summary>
        public class OutputFunctionArguments_StopMultipleAxis : OutputFunctionArguments
        {
            public uint AxisCount;
            public int[] Axis;
        }

        /// <summary>
        /// Holds one axis's target and full motion profile. StartSingleMov below declares the
        /// identical field list in the same order.
        /// </summary>
        public class OutputFunctionArguments_StartSinglePos : OutputFunctionArguments
        {
            public int Axis;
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
        }

        public class OutputFunctionArguments_StartSingleMov : OutputFunctionArguments
        {
            public int Axis;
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
        }

        /// <summary>
        /// Each scalar of the single-axis profile, including Type, becomes a per-axis array. All
        /// arrays start null, and nothing here checks that they share a length or match AxisCount.
        /// </summary>
        public class OutputFunctionArguments_StartMultiplePos : OutputFunctionArguments
        {
            public uint AxisCount;
            public int[] Axis;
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
        }

        /// <summary>
        /// Same field list and order as StartMultiplePos.
        /// </summary>
        public class OutputFunctionArguments_StartMultipleMov : OutputFunctionArguments
        {
            public uint AxisCount;
            public int[] Axis;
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
        }

        /// <summary>
        /// Mixes per-axis arrays (Axis, Target and the Max limits) with a single shared profile
        /// from Type onward. Unlike the start classes, it has no MovingAverageTimeMilliseconds
        /// field.
        /// </summary>
        public class OutputFunctionArguments_LinearIntplPos : OutputFunctionArguments
        {
            public uint AxisCount;
            public int[] Axis;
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
        }

        /// <summary>
        /// Same fields as LinearIntplPos, in the same order.
        /// </summary>
        public class OutputFunctionArguments_LinearIntplMov : OutputFunctionArguments
        {
            public uint AxisCount;
            public int[] Axis;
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
        }

        /// <summary>
        /// Has the same single Axis field as StopSingleAxis but is a separate type, so the two
        /// actions use distinct argument objects.
        /// </summary>
        public class OutputFunctionArguments_ExecQuickStopSingleAxis : OutputFunctionArguments
        {
            public int Axis;
        }

        public class OutputFunctionArguments_OverrideVelSingleAxis : OutputFunctionArguments
        {
            public int Axis;
            public double Velocity;
        }

        public class OutputFunctionArguments_ExecEStop : OutputFunctionArguments
        {
            public EStopLevel EStopLevel;
        }

        /// <summary>
        /// Both flight recorder argument classes carry only a uint named Reserved, which starts at
        /// 0.
        /// </summary>
        public class OutputFunctionArguments_TriggerFlightRecorder : OutputFunctionArguments
        {
            public uint Reserved;
        }

        public class OutputFunctionArguments_ResetFlightRecorder : OutputFunctionArguments
        {
            public uint Reserved;
        }

        #region implemented abstract members of EventOutput

        /// <summary>
        /// Returns a fixed constant, independent of OutputFunction and of the contents of every
        /// argument object.
        /// </summary>
        public override int GetOutputModuleId()
        {
            return 10;
        }
        #endregion
    }
}
