using System;

namespace WMX3ApiCLR
{
    /// <summary>
    /// Holds the native core motion pointer and defines position, interpolation, jog, simulation,
    /// wait and point-table command types.
    /// </summary>
    public class Motion
    {
        unsafe wmx3Api.CoreMotion* cmapi;
        //----Constructor-----
        public unsafe Motion(wmx3Api.CoreMotion* cmapi)
        {
            // The pointer is stored as given, so the native object must outlive this wrapper.
            this.cmapi = cmapi;
        }

        public class PosCommand
        {
            public int Axis;                                    //!< target axis
            public double Target;                               //!< target position (command unit)
            public Profile Profile;    //!< operation profile

            /// <summary>
            /// The profile is copied, so one Profile object can be reused to build many commands.
            /// </summary>
            public PosCommand(int axis, double target, Profile profile)
            {
                Axis = axis;
                Target = target;
                Profile = new Profile();
                this.Profile.SetData(profile);
            }

            public PosCommand()
            {
                Profile = new Profile();
            }

            /// <summary>
            /// Copies the fields in place while keeping this instance's own Profile object.
            /// </summary>
            public void SetData(Motion.PosCommand posCommand)
            {
                Axis = posCommand.Axis;
                Target = posCommand.Target;
                // This copies into the existing Profile, so Profile must not be null here.
                Profile.SetData(posCommand.Profile);
            }
        }
        public class TriggerPosCommand
        {
            public int Axis;                                    //!< target axis
            public double Target;                               //!< target position (command unit)
            public Profile Profile;    //!< operation profile
            public Trigger Trigger;    //!< trigger setting

            public TriggerPosCommand(int axis, double target, Profile profile, Trigger trigger)
            {
                Axis = axis;
                Target = target;
                Profile = new Profile();
                Trigger = new Trigger();
                this.Profile.SetData(profile);
                this.Trigger.SetData(trigger);
            }

            public TriggerPosCommand()
            {
                Profile = new Profile();
                Trigger = new Trigger();
            }
        }

        /// <summary>
        /// Every per-axis array has 128 slots, but only indices 0 to AxisCount - 1 are used.
        /// </summary>
        public class LinearIntplCommand
        {
            /// <summary>
            /// This count is unsigned and must not exceed 128, or reads would run past the arrays.
            /// </summary>
            public UInt32 AxisCount;                                 //!< Count of member in axis array
            public int[] Axis = new int[Constants.MaxAxes];                                   //!< axis number array (allow only array index 0 ~ AxisCount - 1)
            public double[] Target = new double[Constants.MaxAxes];                              //!< axis target position array (allow only array index 0 ~ AxisCount - 1)
            public double[] MaxVelocity = new double[Constants.MaxAxes];                          //!< axis max. velocity array (allow only array index 0 ~ AxisCount - 1)
            public double[] MaxAcc = new double[Constants.MaxAxes];                              //!< axis max. acceleration array (allow only array index 0 ~ AxisCount - 1)
            public double[] MaxDec = new double[Constants.MaxAxes];                              //!< axis max. deceleration array (allow only array index 0 ~ AxisCount - 1)
            public double[] MaxJerkAcc = new double[Constants.MaxAxes];                          //!< axis max. jerk acceleration array (allow only array index 0 ~ AxisCount - 1)
            public double[] MaxJerkDec = new double[Constants.MaxAxes];                          //!< axis max. jerk deceleration array (allow only array index 0 ~ AxisCount - 1)
            //Common profile
            public Profile Profile = new Profile();                    //!< Interpolation profile
            public LinearIntplCommand() { }
        }
        /// <summary>
        /// All of the 2D circular commands use fixed two-element arrays, with index 0 and 1 as the
        /// two axes.
        /// </summary>
        public class CenterAndLengthCircularIntplCommand
        {
            public int[] Axis = new int[2];                                //!< target axis array
            public double[] CenterPos = new double[2];                        //!< center target position array
            public double ArcLengthDegree;                      //!< target arc length in degree (the sign dictates the direction when Clockwise is false)
            /// <summary>
            /// Stored as a byte to match the native layout, with nonzero meaning clockwise.
            /// </summary>
            public byte Clockwise;                              //!< direction (true if the direction is clockwise)
            public Profile Profile = new Profile();    //!< operation profile
            public CenterAndLengthCircularIntplCommand() { }
        }
        public class CenterAndEndCircularIntplCommand
        {
            public int[] Axis = new int[2];                                //!< target axis array
            public double[] CenterPos = new double[2];                        //!< center target position array
            public double[] EndPos = new double[2];                           //!< target target position array
            public byte Clockwise;                              //!< direction (true if the direction is clockwise)     
            public Profile Profile = new Profile();    //!< operation profile
            public CenterAndEndCircularIntplCommand() { }
        }
        public class ThroughAndEndCircularIntplCommand
        {
            public int[] Axis = new int[2];                                //!< target axis array
            public double[] ThroughPos = new double[2];                        //!< middle position between the arc track and circle center
            public double[] EndPos = new double[2];                           //!< target target position array
            public Profile Profile = new Profile();    //!< operation profile
            public ThroughAndEndCircularIntplCommand() { }
        }
        public class LengthAndEndCircularIntplCommand
        {
            public int[] Axis = new int[2];                                //!< target axis array
            public double ArcLengthDegree;                      //!< target arc length in degree
            public byte Clockwise;                              //!< direction (True if clockwise)                      
            public double[] EndPos = new double[2];                           //!< target target position array
            public Profile Profile = new Profile();    //!< operation profile
            public LengthAndEndCircularIntplCommand() { }
        }
        public class RadiusAndEndCircularIntplCommand
        {
            public int[] Axis = new int[2];                                //!< target axis array
            public double Radius;                               //!< radius of the arc track 
            public byte Clockwise;                              //!< direction (True if clockwise)                      
            public double[] EndPos = new double[2];                           //!< target target position array
            public Profile Profile = new Profile();    //!< operation profile
            public RadiusAndEndCircularIntplCommand() { }
        }

        /// <summary>
        /// The 3D arc uses three-element arrays, one entry per axis.
        /// </summary>
        public class ThroughAndEnd3DCircularIntplCommand
        {
            public int[] Axis = new int[3];                             //!< target axis array
            public double[] ThroughPos = new double[3];                     //!< middle position of the arc track and circle center
            public double[] EndPos = new double[3];                            //!< target target position array
            public Profile Profile = new Profile();    //!< operation profile
            public ThroughAndEnd3DCircularIntplCommand() { }
        }
        /// <summary>
        /// The order here does not follow the native enum, and conversion goes through
        /// GetHelicalIntplProfileType.
        /// </summary>
        public enum HelicalIntplProfileType
        {
            Helical,               //!< Pitch will be kept constant during linear interpolation. Z axis feedrate is following the XY axis feedrate.
            Circular,             //!< Z axis circular interpolation will be synchronized with XY axis and using defined Z axis target position.
            Linear,                 //!< Z axis will operate in linear interpolation behavior with XY axis. Z axis target position is calculated based on percentage of arc length completed.                
        }
        public class HelicalIntplCommand     //!< command for helical interpolation with 3D arc track
        {
            /// <summary>
            /// Only the two plane axes go in this array, and the vertical axis is set apart in
            /// ZAxis.
            /// </summary>
            public int[] Axis = new int[2];                             //!< target axis array
            public int ZAxis;                               //!< vertical axis
            public double[] CenterPos = new double[2];                       //!< center target position array
            public double ZEndPos;                          //!< vertical axis target position
            public double ArcLengthDegree;                  //!< target arc length in degree (the sign dictates the direction when Clockwise is false)
            public byte Clockwise;                          //!< direction (true if the direction is clockwise)
            public Motion.HelicalIntplProfileType HelicalProfileType;         //!< helical interpolation profile type
            public Profile Profile = new Profile();    //!< operation profile
            public HelicalIntplCommand() { }
        }
        public class JogCommand
        {
            public int Axis;                                    //!< target axis
            public Profile Profile;    //!< operation profile

            public JogCommand(int axis, Profile profile)
            {
                Axis = axis;
                Profile = new Profile();
                this.Profile.SetData(profile);
            }

            public JogCommand()
            {
                Profile = new Profile();
            }
        }
        public class TimedJogCommand
        {
            public int Axis;                                    //!< target axis
            public double RunTimeMilliseconds;                  //!< Timed Jog total run time including acceleration and deceleration
            public Profile Profile;    //!< operation profile

            public TimedJogCommand(int axis, double runTimeMilliseconds, Profile profile)
            {
                Axis = axis;
                RunTimeMilliseconds = runTimeMilliseconds;
                Profile = new Profile();
                this.Profile.SetData(profile);
            }

            public TimedJogCommand()
            {
                Profile = new Profile();
            }
        }
        public class TriggerJogCommand
        {
            public int Axis;                                    //!< target axis
            public Profile Profile;    //!< operation profile
            public Trigger Trigger;    //!< trigger setting

            public TriggerJogCommand(int axis, Profile profile, Trigger trigger)
            {
                Axis = axis;
                Profile = new Profile();
                Trigger = new Trigger();
                this.Profile.SetData(profile);
                this.Trigger.SetData(trigger);
            }

            public TriggerJogCommand()
            {
                Profile = new Profile();
                Trigger = new Trigger();
            }
        }
        public class TriggerTimedJogCommand
        {
            public int Axis;                                    //!< target axis
            public double RunTimeMilliseconds;                  //!< Timed Jog total run time including acceleration and deceleration
            public Profile Profile;    //!< operation profile
            public Trigger Trigger;    //!< trigger setting

            public TriggerTimedJogCommand(int axis, double runTimeMilliseconds, Profile profile, Trigger trigger)
            {
                Axis = axis;
                RunTimeMilliseconds = runTimeMilliseconds;
                Profile = new Profile();
                Trigger = new Trigger();
                this.Profile.SetData(profile);
                this.Trigger.SetData(trigger);
            }

            public TriggerTimedJogCommand()
            {
                Profile = new Profile();
                Trigger = new Trigger();
            }
        }
        /// <summary>
        /// Both profiles and the trigger are copied on construction.
        /// </summary>
        public class PosToJogCommand      //!< command for position to jog operation
        {
            public int Axis;                                    //!< target axis
            public double Target;                               //!< target position for position operation (command unit)
            /// <summary>
            /// Stored as a byte, with nonzero meaning the jog direction comes from the sign of
            /// Target.
            /// </summary>
            public byte UnsignedVelocity;                       //!< use unsigned velocity for Jog operation (coordinated direction is defined by sign of Target value)
            public Profile PosProfile; //!< profile for the position operation
            public Profile JogProfile; //!< profile for the jog operation
            public Trigger Trigger;    //!< trigger setting 

            /// <summary>
            /// Every reference argument is copied through SetData, so none of them may be null.
            /// </summary>
            public PosToJogCommand(int axis, double target, byte unsignedVelocity, Profile posProfile, Profile jogProfile, Trigger trigger)
            {
                Axis = axis;
                Target = target;
                UnsignedVelocity = unsignedVelocity;
                PosProfile = new Profile();
                JogProfile = new Profile();
                Trigger = new Trigger();
                PosProfile.SetData(posProfile);
                JogProfile.SetData(jogProfile);
                Trigger.SetData(trigger);
            }

            public PosToJogCommand()
            {
                PosProfile = new Profile();
                JogProfile = new Profile();
                Trigger = new Trigger();
            }

        }
        public class StopCommand
        {
            public int Axis;                                    //!< target axis
            public double Dec;                                  //!< overwrite preset deceleration
            public StopCommand(int axis, double dec)
            {
                Axis = axis;
                Dec = dec;
            }

            public StopCommand()
            {
            }
        }
        public class TimeCommand
        {
            public int Axis;                                    //!< target axis
            public double TimeMilliseconds;                     //!< specified time in ms
            public TimeCommand(int axis, double timeMilliseconds)
            {
                Axis = axis;
                TimeMilliseconds = timeMilliseconds;
            }

            public TimeCommand()
            {
            }
        }
        public class SimulatePosCommand     //!< command for Simulation for position operation with start up position 
        {
            /// <summary>
            /// The position command is held as its own copy, made through PosCommand.SetData.
            /// </summary>
            public Motion.PosCommand PosCommand;
            public byte SetStartPos;                       //!< whether to use the specified position or the actual position as the start position (true to use specified position)
            public double StartPos;                  //!< specified start position (command unit)

            /// <summary>
            /// The command passed in is copied, so changing it afterwards does not change this
            /// simulation.
            /// </summary>
            public SimulatePosCommand(Motion.PosCommand posCommand, byte setStartPos, double startPos)
            {
                PosCommand = new Motion.PosCommand();
                PosCommand.SetData(posCommand);
                SetStartPos = setStartPos;
                StartPos = startPos;
            }

            public SimulatePosCommand()
            {
                PosCommand = new Motion.PosCommand();
            }
        }
        public class SimulateLinearIntplCommand   //!< command for Simulation for Linear Interpolaton operation with start up position 
        {
            public Motion.LinearIntplCommand LinearIntplCommand;
            /// <summary>
            /// Each entry goes with the same index in LinearIntplCommand.Axis, and only the first
            /// AxisCount entries are used.
            /// </summary>
            public byte[] SetStartPos;      //!< whether to use the specified position or the actual position as the start position for each axis (true to use specified position)
            public double[] StartPos;     //!< specified start position for each axis (command unit)

            public SimulateLinearIntplCommand()
            {
                LinearIntplCommand = new LinearIntplCommand();
                SetStartPos = new byte[Constants.MaxAxes];
                StartPos = new double[Constants.MaxAxes];
            }
        }
        public enum WaitConditionType
        {
            AxisIdle,                 //!< wait until the axes are all in Idle
            MotionStarted,             //!< wait until the axes are in Running/Decelerating State
            MotionStartedOverrideReady, //!< wait until the axes are in Running/Decelerating State and override operation is possible
            Event,                      //!< wait until the event for ID given has been received
        }
        /// <summary>
        /// Axis is used for the axis conditions and EventID for Event, and the other field is left
        /// unread.
        /// </summary>
        public class WaitCondition
        {
            public Motion.WaitConditionType WaitConditionType;  //!< wait condition type
            /// <summary>
            /// This is a signed int, while the interpolation commands use UInt32 for AxisCount.
            /// </summary>
            public int AxisCount;                             //!< specified axis count
            public int[] Axis;                                //!< axis number array (allow only array index 0 ~ AxisCount - 1)
            public UInt32 EventID;                                //!< Waiting event ID

            public WaitCondition()
            {
                Axis = new int[Constants.MaxAxes];
            }
        }
        public class PVTPoint
        {
            public double Pos;                   //!< point position (command unit)
            public double Velocity;               //!< point velocity (command unit)
            public double TimeMilliseconds;       //!< point time (ms)
            public PVTPoint() { }
        }
        /// <summary>
        /// Single-axis point-table command with room for 4096 points, of which only the first
        /// PointCount are used.
        /// </summary>
        public class PVTCommand   //!< command for PVT operation
        {
            public int Axis;                                       //!< target axis
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            /// <summary>
            /// Allocating and filling 4096 objects makes each new instance costly to create.
            /// </summary>
            public PVTPoint[] Points = new PVTPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public PVTCommand()
            {
                // Each slot is filled in advance so callers can set fields without checking for
                // null.
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new PVTPoint();
                }
            }
        }
        public class PVTAdditionalCommand   //!< command for PVT Additional operation
        {
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            public PVTPoint[] Points = new PVTPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public PVTAdditionalCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new PVTPoint();
                }
            }
        }
        /// <summary>
        /// Holds up to 8 axes with up to 2048 points each, indexed as [axis, point].
        /// </summary>
        public class PVTIntplCommand  //!< command for PVT Interpolation operation
        {
            public UInt32 AxisCount;                                 //!< Count of member in axis array
            public int[] Axis = new int[8];          //!< axis number array (allow only array index 0 ~ AxisCount - 1)
            /// <summary>
            /// Each axis keeps its own point count, which must not exceed 2048.
            /// </summary>
            public UInt32[] PointCount = new UInt32[8];     //!< target point count for each axis (count of points to be used for each axis) (allow only array index 0 ~ AxisCount - 1)
            public PVTPoint[,] Points = new PVTPoint[8, 2048]; //!< target points array (allow only array axis index 0 ~ AxisCount - 1 and point index 0 ~ PointCount - 1)
            /// <summary>
            /// This fills 8 × 2048 = 16384 point objects for each new instance.
            /// </summary>
            public PVTIntplCommand()
            {
                // GetLength(0) gives the axis dimension and GetLength(1) gives the point
                // dimension.
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    for (int j = 0; j < Points.GetLength(1); ++j)
                        Points[i, j] = new PVTPoint();
                }
            }
        }
        /// <summary>
        /// There is no AxisCount here, so the axis count has to come from the command this one adds
        /// to.
        /// </summary>
        public class PVTIntplAdditionalCommand  //!< command for PVT Interpolation Additional operation
        {
            public UInt32[] PointCount = new UInt32[8];     //!< target point count for each axis (count of points to be used for each axis) (allow only array index 0 ~ AxisCount - 1)
            public PVTPoint[,] Points = new PVTPoint[8, 2048]; //!< target points array (allow only array axis index 0 ~ AxisCount - 1 and point index 0 ~ PointCount - 1)
            public PVTIntplAdditionalCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    for (int j = 0; j < Points.GetLength(1); ++j)
                        Points[i, j] = new PVTPoint();
                }
            }
        }
        /// <summary>
        /// Position and time points for a PT command, without velocity.
        /// </summary>
        public class PTPoint
        {
            public double Pos;               //!< point position (command unit)
            public double TimeMilliseconds;       //!< point time (ms)
            public PTPoint() { }
        }
        public class PTCommand   //!< command for PT operation
        {
            public int Axis;                                       //!< target axis
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            public PTPoint[] Points = new PTPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public PTCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new PTPoint();
                }
            }
        }
        public class PTAdditionalCommand   //!< command for PT Additional operation
        {
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            public PTPoint[] Points = new PTPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public PTAdditionalCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new PTPoint();
                }
            }
        }

        /// <summary>
        /// Velocity and time points, without position.
        /// </summary>
        public class VTPoint
        {
            public double Velocity;               //!< point velocity (command unit)
            public double TimeMilliseconds;       //!< point time (ms)
            public VTPoint() { }
        }
        public class VTCommand   //!< command for VT operation
        {
            public int Axis;                                       //!< target axis
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            public VTPoint[] Points = new VTPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public VTCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new VTPoint();
                }
            }
        }
        public class VTAdditionalCommand   //!< command for VT Additional operation
        {
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            public VTPoint[] Points = new VTPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public VTAdditionalCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new VTPoint();
                }
            }
        }

        /// <summary>
        /// Acceleration and time points.
        /// </summary>
        public class ATPoint
        {
            public double Acc;               //!< point acc (command unit)
            public double TimeMilliseconds;       //!< point time (ms)
            public ATPoint() { }
        }
        public class ATCommand   //!< command for AT operation
        {
            public int Axis;                                       //!< target axis
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            public ATPoint[] Points = new ATPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public ATCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new ATPoint();
                }
            }
        }
        public class ATAdditionalCommand   //!< command for AT Additional operation
        {
            public UInt32 PointCount;                                  //!< target point count (count of "Points" member array to be used)
            public ATPoint[] Points = new ATPoint[CoreMotionConstants.MaxPvtAppendPoints]; //!< target points array (allow only array index 0 ~ PointCount - 1)
            public ATAdditionalCommand()
            {
                for (int i = 0; i < Points.GetLength(0); ++i)
                {
                    Points[i] = new ATPoint();
                }
            }
        }

        /// <summary>
        /// An undefined managed value gives LINEAR, which is also the starting value of the switch.
        /// </summary>
        public static wmx3Api.Motion.HelicalIntplProfileType.T GetHelicalIntplProfileType(Motion.HelicalIntplProfileType helicalIntplProfileType)
        {
            wmx3Api.Motion.HelicalIntplProfileType.T t = wmx3Api.Motion.HelicalIntplProfileType.T.LINEAR;
            switch (helicalIntplProfileType)
            {
                case HelicalIntplProfileType.Helical:
                    t = wmx3Api.Motion.HelicalIntplProfileType.T.HELICAL;
                    break;
                case HelicalIntplProfileType.Circular:
                    t = wmx3Api.Motion.HelicalIntplProfileType.T.CIRCULAR;
                    break;
                case HelicalIntplProfileType.Linear:
                    t = wmx3Api.Motion.HelicalIntplProfileType.T.LINEAR;
                    break;
                default:
                    break;
            }
            return t;
        }

        /// <summary>
        /// An unknown native value gives Linear rather than throwing.
        /// </summary>
        public static Motion.HelicalIntplProfileType GetHelicalIntplProfileType(wmx3Api.Motion.HelicalIntplProfileType.T helicalIntplProfileType)
        {
            Motion.HelicalIntplProfileType t = Motion.HelicalIntplProfileType.Linear;
            switch (helicalIntplProfileType)
            {
                case wmx3Api.Motion.HelicalIntplProfileType.T.HELICAL:
                    t = Motion.HelicalIntplProfileType.Helical;
                    break;
                case wmx3Api.Motion.HelicalIntplProfileType.T.CIRCULAR:
                    t = Motion.HelicalIntplProfileType.Circular;
                    break;
                case wmx3Api.Motion.HelicalIntplProfileType.T.LINEAR:
                    t = Motion.HelicalIntplProfileType.Linear;
                    break;
                default:
                    break;
            }
            return t;
        }

        /// <summary>
        /// An undefined managed value gives AXIS_IDLE.
        /// </summary>
        public static wmx3Api.Motion.WaitConditionType.T GetWaitConditionType(Motion.WaitConditionType waitConditionType)
        {
            wmx3Api.Motion.WaitConditionType.T t = wmx3Api.Motion.WaitConditionType.T.AXIS_IDLE;
            switch (waitConditionType)
            {
                case WaitConditionType.AxisIdle:
                    t = wmx3Api.Motion.WaitConditionType.T.AXIS_IDLE;
                    break;
                case WaitConditionType.MotionStarted:
                    t = wmx3Api.Motion.WaitConditionType.T.MOTION_STARTED;
                    break;
                case WaitConditionType.MotionStartedOverrideReady:
                    t = wmx3Api.Motion.WaitConditionType.T.MOTION_STARTED_OVERRIDE_READY;
                    break;
                case WaitConditionType.Event:
                    t = wmx3Api.Motion.WaitConditionType.T.EVENT;
                    break;
                default:
                    break;
            }
            return t;
        }

        /// <summary>
        /// An unknown native value gives AxisIdle.
        /// </summary>
        public static Motion.WaitConditionType GetWaitConditionType(wmx3Api.Motion.WaitConditionType.T waitConditionType)
        {
            WaitConditionType t = WaitConditionType.AxisIdle;
            switch (waitConditionType)
            {
                case wmx3Api.Motion.WaitConditionType.T.AXIS_IDLE:
                    t = Motion.WaitConditionType.AxisIdle;
                    break;
                case wmx3Api.Motion.WaitConditionType.T.MOTION_STARTED:
                    t = Motion.WaitConditionType.MotionStarted;
                    break;
                case wmx3Api.Motion.WaitConditionType.T.MOTION_STARTED_OVERRIDE_READY:
                    t = Motion.WaitConditionType.MotionStartedOverrideReady;
                    break;
                case wmx3Api.Motion.WaitConditionType.T.EVENT:
                    t = Motion.WaitConditionType.Event;
                    break;
                default:
                    break;
            }
            return t;
        }

    }

}
