/*
 * Describes one trigger event as a selected input function, a selected output function, and one
 * argument object for every kind of input and output. Each argument object lives in its own
 * private field behind a property that creates a default instance the first time it is read, so
 * callers can fill nested values without allocating anything themselves. The properties are
 * independent of each other and of InputFunction and OutputFunction; nothing here clears, checks
 * or links them. A caller sets the function fields and fills whichever argument objects it needs.
 */
namespace WMX3ApiCLR
{
    public class TriggerEvent
    {
        public TriggerEvent()
        {
        }
        #region Input function argument structure

        /// <summary>
        /// Each backing field starts null and is filled by its property's getter on first read.
        /// After that, the same cached object is returned on every read until the setter replaces
        /// it.
        /// </summary>
        private TriggerEventInputFunctionArguments_IOBit _Input_IOBit = null;
        /// <summary>
        /// The setter accepts null. The next read then builds a fresh default object, so a get
        /// never returns null: after e.Input_IOBit = null, e.Input_IOBit yields a new
        /// TriggerEventInputFunctionArguments_IOBit with default values.
        /// </summary>
        public TriggerEventInputFunctionArguments_IOBit Input_IOBit { get { if (_Input_IOBit == null) { _Input_IOBit = new TriggerEventInputFunctionArguments_IOBit(); } return _Input_IOBit; } set { _Input_IOBit = value; }}
        /// <summary>
        /// The IOBit variants (Not, Or, And, Xor, Nand, Nor, Xnor) repeat the same lazy pattern,
        /// each with its own field, so filling one leaves the others untouched.
        /// </summary>
        private TriggerEventInputFunctionArguments_NotIOBit _Input_NotIOBit = null;
        public TriggerEventInputFunctionArguments_NotIOBit Input_NotIOBit { get { if (_Input_NotIOBit == null) { _Input_NotIOBit = new TriggerEventInputFunctionArguments_NotIOBit(); } return _Input_NotIOBit; } set { _Input_NotIOBit = value; }}
        private TriggerEventInputFunctionArguments_OrIOBit _Input_OrIOBit = null;
        /// <summary>
        /// Reading a property only to inspect it still allocates and keeps an object, so after a
        /// read a property can no longer be told apart from one that was deliberately filled.
        /// </summary>
        public TriggerEventInputFunctionArguments_OrIOBit Input_OrIOBit { get { if (_Input_OrIOBit == null) { _Input_OrIOBit = new TriggerEventInputFunctionArguments_OrIOBit(); } return _Input_OrIOBit; } set { _Input_OrIOBit = value; }}
        private TriggerEventInputFunctionArguments_AndIOBit _Input_AndIOBit = null;
        public TriggerEventInputFunctionArguments_AndIOBit Input_AndIOBit { get { if (_Input_AndIOBit == null) { _Input_AndIOBit = new TriggerEventInputFunctionArguments_AndIOBit(); } return _Input_AndIOBit; } set { _Input_AndIOBit = value; }}
        private TriggerEventInputFunctionArguments_XorIOBit _Input_XorIOBit = null;
        public TriggerEventInputFunctionArguments_XorIOBit Input_XorIOBit { get { if (_Input_XorIOBit == null) { _Input_XorIOBit = new TriggerEventInputFunctionArguments_XorIOBit(); } return _Input_XorIOBit; } set { _Input_XorIOBit = value; }}
        private TriggerEventInputFunctionArguments_NandIOBit _Input_NandIOBit = null;
        public TriggerEventInputFunctionArguments_NandIOBit Input_NandIOBit { get { if (_Input_NandIOBit == null) { _Input_NandIOBit = new TriggerEventInputFunctionArguments_NandIOBit(); } return _Input_NandIOBit; } set { _Input_NandIOBit = value; }}
        private TriggerEventInputFunctionArguments_NorIOBit _Input_NorIOBit = null;
        public TriggerEventInputFunctionArguments_NorIOBit Input_NorIOBit { get { if (_Input_NorIOBit == null) { _Input_NorIOBit = new TriggerEventInputFunctionArguments_NorIOBit(); } return _Input_NorIOBit; } set { _Input_NorIOBit = value; }}
        private TriggerEventInputFunctionArguments_XnorIOBit _Input_XnorIOBit = null;
        public TriggerEventInputFunctionArguments_XnorIOBit Input_XnorIOBit { get { if (_Input_XnorIOBit == null) { _Input_XnorIOBit = new TriggerEventInputFunctionArguments_XnorIOBit(); } return _Input_XnorIOBit; } set { _Input_XnorIOBit = value; }}
        /// <summary>
        /// The MBit group mirrors the eight IOBit variants one for one, but uses separate argument
        /// types and separate cached objects.
        /// </summary>
        private TriggerEventInputFunctionArguments_MBit _Input_MBit = null;
        public TriggerEventInputFunctionArguments_MBit Input_MBit { get { if (_Input_MBit == null) { _Input_MBit = new TriggerEventInputFunctionArguments_MBit(); } return _Input_MBit; } set { _Input_MBit = value; }}
        private TriggerEventInputFunctionArguments_NotMBit _Input_NotMBit = null;
        public TriggerEventInputFunctionArguments_NotMBit Input_NotMBit { get { if (_Input_NotMBit == null) { _Input_NotMBit = new TriggerEventInputFunctionArguments_NotMBit(); } return _Input_NotMBit; } set { _Input_NotMBit = value; }}
        /// <summary>
        /// Filling Input_OrMBit does not affect Input_OrIOBit or Input_OrReg; each of the three
        /// groups is kept apart.
        /// </summary>
        private TriggerEventInputFunctionArguments_OrMBit _Input_OrMBit = null;
        public TriggerEventInputFunctionArguments_OrMBit Input_OrMBit { get { if (_Input_OrMBit == null) { _Input_OrMBit = new TriggerEventInputFunctionArguments_OrMBit(); } return _Input_OrMBit; } set { _Input_OrMBit = value; }}
        private TriggerEventInputFunctionArguments_AndMBit _Input_AndMBit = null;
        public TriggerEventInputFunctionArguments_AndMBit Input_AndMBit { get { if (_Input_AndMBit == null) { _Input_AndMBit = new TriggerEventInputFunctionArguments_AndMBit(); } return _Input_AndMBit; } set { _Input_AndMBit = value; }}
        private TriggerEventInputFunctionArguments_XorMBit _Input_XorMBit = null;
        public TriggerEventInputFunctionArguments_XorMBit Input_XorMBit { get { if (_Input_XorMBit == null) { _Input_XorMBit = new TriggerEventInputFunctionArguments_XorMBit(); } return _Input_XorMBit; } set { _Input_XorMBit = value; }}
        private TriggerEventInputFunctionArguments_NandMBit _Input_NandMBit = null;
        public TriggerEventInputFunctionArguments_NandMBit Input_NandMBit { get { if (_Input_NandMBit == null) { _Input_NandMBit = new TriggerEventInputFunctionArguments_NandMBit(); } return _Input_NandMBit; } set { _Input_NandMBit = value; }}
        private TriggerEventInputFunctionArguments_NorMBit _Input_NorMBit = null;
        public TriggerEventInputFunctionArguments_NorMBit Input_NorMBit { get { if (_Input_NorMBit == null) { _Input_NorMBit = new TriggerEventInputFunctionArguments_NorMBit(); } return _Input_NorMBit; } set { _Input_NorMBit = value; }}
        private TriggerEventInputFunctionArguments_XnorMBit _Input_XnorMBit = null;
        public TriggerEventInputFunctionArguments_XnorMBit Input_XnorMBit { get { if (_Input_XnorMBit == null) { _Input_XnorMBit = new TriggerEventInputFunctionArguments_XnorMBit(); } return _Input_XnorMBit; } set { _Input_XnorMBit = value; }}
        /// <summary>
        /// The Reg group is a third copy of the same eight variants, again with its own types and
        /// fields.
        /// </summary>
        private TriggerEventInputFunctionArguments_Reg _Input_Reg = null;
        public TriggerEventInputFunctionArguments_Reg Input_Reg { get { if (_Input_Reg == null) { _Input_Reg = new TriggerEventInputFunctionArguments_Reg(); } return _Input_Reg; } set { _Input_Reg = value; }}
        private TriggerEventInputFunctionArguments_NotReg _Input_NotReg = null;
        public TriggerEventInputFunctionArguments_NotReg Input_NotReg { get { if (_Input_NotReg == null) { _Input_NotReg = new TriggerEventInputFunctionArguments_NotReg(); } return _Input_NotReg; } set { _Input_NotReg = value; }}
        /// <summary>
        /// As with the other groups, an object filled for one variant stays in this event after
        /// InputFunction is changed to another, until it is replaced through its setter.
        /// </summary>
        private TriggerEventInputFunctionArguments_OrReg _Input_OrReg = null;
        public TriggerEventInputFunctionArguments_OrReg Input_OrReg { get { if (_Input_OrReg == null) { _Input_OrReg = new TriggerEventInputFunctionArguments_OrReg(); } return _Input_OrReg; } set { _Input_OrReg = value; }}
        private TriggerEventInputFunctionArguments_AndReg _Input_AndReg = null;
        public TriggerEventInputFunctionArguments_AndReg Input_AndReg { get { if (_Input_AndReg == null) { _Input_AndReg = new TriggerEventInputFunctionArguments_AndReg(); } return _Input_AndReg; } set { _Input_AndReg = value; }}
        private TriggerEventInputFunctionArguments_XorReg _Input_XorReg = null;
        public TriggerEventInputFunctionArguments_XorReg Input_XorReg { get { if (_Input_XorReg == null) { _Input_XorReg = new TriggerEventInputFunctionArguments_XorReg(); } return _Input_XorReg; } set { _Input_XorReg = value; }}
        private TriggerEventInputFunctionArguments_NandReg _Input_NandReg = null;
        public TriggerEventInputFunctionArguments_NandReg Input_NandReg { get { if (_Input_NandReg == null) { _Input_NandReg = new TriggerEventInputFunctionArguments_NandReg(); } return _Input_NandReg; } set { _Input_NandReg = value; }}
        private TriggerEventInputFunctionArguments_NorReg _Input_NorReg = null;
        public TriggerEventInputFunctionArguments_NorReg Input_NorReg { get { if (_Input_NorReg == null) { _Input_NorReg = new TriggerEventInputFunctionArguments_NorReg(); } return _Input_NorReg; } set { _Input_NorReg = value; }}
        private TriggerEventInputFunctionArguments_XnorReg _Input_XnorReg = null;
        public TriggerEventInputFunctionArguments_XnorReg Input_XnorReg { get { if (_Input_XnorReg == null) { _Input_XnorReg = new TriggerEventInputFunctionArguments_XnorReg(); } return _Input_XnorReg; } set { _Input_XnorReg = value; }}
        /// <summary>
        /// The position comparisons (Equal, Greater, Less) each have a separate argument object.
        /// Values set on one are not shared with the others.
        /// </summary>
        private TriggerEventInputFunctionArguments_EqualPos _Input_EqualPos = null;
        public TriggerEventInputFunctionArguments_EqualPos Input_EqualPos { get { if (_Input_EqualPos == null) { _Input_EqualPos = new TriggerEventInputFunctionArguments_EqualPos(); } return _Input_EqualPos; } set { _Input_EqualPos = value; }}
        private TriggerEventInputFunctionArguments_GreaterPos _Input_GreaterPos = null;
        public TriggerEventInputFunctionArguments_GreaterPos Input_GreaterPos { get { if (_Input_GreaterPos == null) { _Input_GreaterPos = new TriggerEventInputFunctionArguments_GreaterPos(); } return _Input_GreaterPos; } set { _Input_GreaterPos = value; }}
        private TriggerEventInputFunctionArguments_LessPos _Input_LessPos = null;
        public TriggerEventInputFunctionArguments_LessPos Input_LessPos { get { if (_Input_LessPos == null) { _Input_LessPos = new TriggerEventInputFunctionArguments_LessPos(); } return _Input_LessPos; } set { _Input_LessPos = value; }}
        /// <summary>
        /// The velocity comparisons follow the same Equal, Greater and Less split as position, with
        /// their own argument types.
        /// </summary>
        private TriggerEventInputFunctionArguments_EqualVelocity _Input_EqualVelocity = null;
        public TriggerEventInputFunctionArguments_EqualVelocity Input_EqualVelocity { get { if (_Input_EqualVelocity == null) { _Input_EqualVelocity = new TriggerEventInputFunctionArguments_EqualVelocity(); } return _Input_EqualVelocity; } set { _Input_EqualVelocity = value; }}
        private TriggerEventInputFunctionArguments_GreaterVelocity _Input_GreaterVelocity = null;
        public TriggerEventInputFunctionArguments_GreaterVelocity Input_GreaterVelocity { get { if (_Input_GreaterVelocity == null) { _Input_GreaterVelocity = new TriggerEventInputFunctionArguments_GreaterVelocity(); } return _Input_GreaterVelocity; } set { _Input_GreaterVelocity = value; }}
        private TriggerEventInputFunctionArguments_LessVelocity _Input_LessVelocity = null;
        public TriggerEventInputFunctionArguments_LessVelocity Input_LessVelocity { get { if (_Input_LessVelocity == null) { _Input_LessVelocity = new TriggerEventInputFunctionArguments_LessVelocity(); } return _Input_LessVelocity; } set { _Input_LessVelocity = value; }}
        /// <summary>
        /// The torque comparisons complete the same three-way pattern used for position and
        /// velocity.
        /// </summary>
        private TriggerEventInputFunctionArguments_EqualTrq _Input_EqualTrq = null;
        public TriggerEventInputFunctionArguments_EqualTrq Input_EqualTrq { get { if (_Input_EqualTrq == null) { _Input_EqualTrq = new TriggerEventInputFunctionArguments_EqualTrq(); } return _Input_EqualTrq; } set { _Input_EqualTrq = value; }}
        private TriggerEventInputFunctionArguments_GreaterTrq _Input_GreaterTrq = null;
        public TriggerEventInputFunctionArguments_GreaterTrq Input_GreaterTrq { get { if (_Input_GreaterTrq == null) { _Input_GreaterTrq = new TriggerEventInputFunctionArguments_GreaterTrq(); } return _Input_GreaterTrq; } set { _Input_GreaterTrq = value; }}
        private TriggerEventInputFunctionArguments_LessTrq _Input_LessTrq = null;
        public TriggerEventInputFunctionArguments_LessTrq Input_LessTrq { get { if (_Input_LessTrq == null) { _Input_LessTrq = new TriggerEventInputFunctionArguments_LessTrq(); } return _Input_LessTrq; } set { _Input_LessTrq = value; }}
        /// <summary>
        /// The remaining-time and remaining-distance arguments are separate objects, so switching
        /// between them means filling the other property too.
        /// </summary>
        private TriggerEventInputFunctionArguments_RemainingTime _Input_RemainingTime = null;
        public TriggerEventInputFunctionArguments_RemainingTime Input_RemainingTime { get { if (_Input_RemainingTime == null) { _Input_RemainingTime = new TriggerEventInputFunctionArguments_RemainingTime(); } return _Input_RemainingTime; } set { _Input_RemainingTime = value; }}
        private TriggerEventInputFunctionArguments_RemainingDistance _Input_RemainingDistance = null;
        public TriggerEventInputFunctionArguments_RemainingDistance Input_RemainingDistance { get { if (_Input_RemainingDistance == null) { _Input_RemainingDistance = new TriggerEventInputFunctionArguments_RemainingDistance(); } return _Input_RemainingDistance; } set { _Input_RemainingDistance = value; }}
        /// <summary>
        /// SameTimeCompletion sits among the completion-related arguments; like every other
        /// property here, it is created empty on first read.
        /// </summary>
        private TriggerEventInputFunctionArguments_SameTimeCompletion _Input_SameTimeCompletion = null;
        public TriggerEventInputFunctionArguments_SameTimeCompletion Input_SameTimeCompletion { get { if (_Input_SameTimeCompletion == null) { _Input_SameTimeCompletion = new TriggerEventInputFunctionArguments_SameTimeCompletion(); } return _Input_SameTimeCompletion; } set { _Input_SameTimeCompletion = value; }}
        /// <summary>
        /// CompletedTime and CompletedDistance pair with the Remaining ones above, each behind its
        /// own lazily created object.
        /// </summary>
        private TriggerEventInputFunctionArguments_CompletedTime _Input_CompletedTime = null;
        public TriggerEventInputFunctionArguments_CompletedTime Input_CompletedTime { get { if (_Input_CompletedTime == null) { _Input_CompletedTime = new TriggerEventInputFunctionArguments_CompletedTime(); } return _Input_CompletedTime; } set { _Input_CompletedTime = value; }}
        private TriggerEventInputFunctionArguments_CompletedDistance _Input_CompletedDistance = null;
        public TriggerEventInputFunctionArguments_CompletedDistance Input_CompletedDistance { get { if (_Input_CompletedDistance == null) { _Input_CompletedDistance = new TriggerEventInputFunctionArguments_CompletedDistance(); } return _Input_CompletedDistance; } set { _Input_CompletedDistance = value; }}
        /// <summary>
        /// The two staggered-completion argument types are distinct classes with independent
        /// backing fields.
        /// </summary>
        private TriggerEventInputFunctionArguments_StaggeredTimeCompletion _Input_StaggeredTimeCompletion = null;
        public TriggerEventInputFunctionArguments_StaggeredTimeCompletion Input_StaggeredTimeCompletion { get { if (_Input_StaggeredTimeCompletion == null) { _Input_StaggeredTimeCompletion = new TriggerEventInputFunctionArguments_StaggeredTimeCompletion(); } return _Input_StaggeredTimeCompletion; } set { _Input_StaggeredTimeCompletion = value; }}
        private TriggerEventInputFunctionArguments_StaggeredDistanceCompletion _Input_StaggeredDistanceCompletion = null;
        public TriggerEventInputFunctionArguments_StaggeredDistanceCompletion Input_StaggeredDistanceCompletion { get { if (_Input_StaggeredDistanceCompletion == null) { _Input_StaggeredDistanceCompletion = new TriggerEventInputFunctionArguments_StaggeredDistanceCompletion(); } return _Input_StaggeredDistanceCompletion; } set { _Input_StaggeredDistanceCompletion = value; }}
        /// <summary>
        /// DistanceToTarget, AxisIdle and GreaterPositionError close the input list and use the
        /// same get-or-create pattern.
        /// </summary>
        private TriggerEventInputFunctionArguments_DistanceToTarget _Input_DistanceToTarget = null;
        public TriggerEventInputFunctionArguments_DistanceToTarget Input_DistanceToTarget { get { if (_Input_DistanceToTarget == null) { _Input_DistanceToTarget = new TriggerEventInputFunctionArguments_DistanceToTarget(); } return _Input_DistanceToTarget; } set { _Input_DistanceToTarget = value; }}
        private TriggerEventInputFunctionArguments_AxisIdle _Input_AxisIdle = null;
        public TriggerEventInputFunctionArguments_AxisIdle Input_AxisIdle { get { if (_Input_AxisIdle == null) { _Input_AxisIdle = new TriggerEventInputFunctionArguments_AxisIdle(); } return _Input_AxisIdle; } set { _Input_AxisIdle = value; }}
        /// <summary>
        /// Last of the input argument properties; every input property above has a matching private
        /// field that starts null.
        /// </summary>
        private TriggerEventInputFunctionArguments_GreaterPositionError _Input_GreaterPositionError = null;
        public TriggerEventInputFunctionArguments_GreaterPositionError Input_GreaterPositionError { get { if (_Input_GreaterPositionError == null) { _Input_GreaterPositionError = new TriggerEventInputFunctionArguments_GreaterPositionError(); } return _Input_GreaterPositionError; } set { _Input_GreaterPositionError = value; }}
        #endregion

        #region Output function argument structure

        /// <summary>
        /// The output side has only two argument objects, TriggerMotion and SetReg, built lazily in
        /// the same way as the inputs.
        /// </summary>
        private TriggerEventOutputFunctionArguments_TriggerMotion _Output_TriggerMotion = null;
        public TriggerEventOutputFunctionArguments_TriggerMotion Output_TriggerMotion { get { if (_Output_TriggerMotion == null) { _Output_TriggerMotion = new TriggerEventOutputFunctionArguments_TriggerMotion(); } return _Output_TriggerMotion; } set { _Output_TriggerMotion = value; }}
        /// <summary>
        /// Setting Output_SetReg replaces only this event's cached object; Output_TriggerMotion
        /// keeps whatever it held.
        /// </summary>
        private TriggerEventOutputFunctionArguments_SetReg _Output_SetReg = null;
        public TriggerEventOutputFunctionArguments_SetReg Output_SetReg { get { if (_Output_SetReg == null) { _Output_SetReg = new TriggerEventOutputFunctionArguments_SetReg(); } return _Output_SetReg; } set { _Output_SetReg = value; }}
        #endregion
        /// <summary>
        /// A plain field with no lazy default, so it stays at its type's default value until
        /// assigned. Assigning it does not allocate, reset or select any argument object.
        /// </summary>
        public TriggerEventInputFunction InputFunction;
        /// <summary>
        /// Like InputFunction, this field is independent of the output argument properties. Both
        /// output argument objects can be filled regardless of its value.
        /// </summary>
        public TriggerEventOutputFunction OutputFunction;

    }
}
