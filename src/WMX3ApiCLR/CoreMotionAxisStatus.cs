/*
 * Plain data holders for a motion engine status snapshot. CoreMotionStatus carries engine-wide
 * fields plus one CoreMotionAxisStatus per axis, and each axis status owns an AxisCompensation and
 * an AxisSupportedFunction. Every nested object and array is allocated in the constructors, so a
 * freshly built CoreMotionStatus can be read or filled at any axis index without null checks.
 * Nothing here fills the values; callers populate them. GetActiveAxis is the only logic: it scans
 * the axis array and reports which axes have ServoOffline false.
 */
namespace WMX3ApiCLR
{
    public class AxisCompensation
    {
        public AxisCompensation()
        {
        }

        public double PitchErrorCompensation;
        public double PitchErrorCompensation2D;
        public double BacklashCompensation;
        public double TotalPosCompensation;
    }

    public class AxisSupportedFunction
    {
        public AxisSupportedFunction()
        {
        }

        public bool PosFeedbackSupport;
        public bool PosCommandSupport;
        public bool VelocityFeedbackSupport;
        public bool VelocityCommandSupport;
        public bool VelocityOffsetSupport;
        public bool TrqFeedbackSupport;
        public bool TrqCommandSupport;
        public bool MaxTrqLimitSupport;
        public bool PositiveTrqLimitSupport;
        public bool NegativeTrqLimitSupport;
        public bool MaxMotorSpeedSupport;
    }

    public class CoreMotionAxisStatus
    {
        /// <summary>
        /// Both nested objects are created up front so code can write
        /// Compensation.BacklashCompensation or AxisSupportedFunction.PosFeedbackSupport directly
        /// on a new instance.
        /// </summary>
        public CoreMotionAxisStatus()
        {
            Compensation = new AxisCompensation();
            AxisSupportedFunction = new AxisSupportedFunction();
        }

        //Axis status
        public bool ServoOn;
        public bool ServoOffline;
        public bool AmpAlarm;
        public int AmpAlarmCode;
        public int MasterAxis;
        public int SecondMasterAxis;

        public double PosCmd;
        public double ActualPos;
        public double FollowingError;
        public double CompPosCmd;
        public double CompActualPos;
        public double SyncPosCmd;
        public double SyncActualPos;

        public int EncoderCommand;
        public int EncoderFeedback;
        public long AccumulatedEncoderFeedback;

        public double VelocityCmd;
        public double ActualVelocity;
        public double VelocityLag;
        public double TorqueCmd;
        public double ActualTorque;
        public int ActualFollowingError;
        public AxisCompensation Compensation;
        /// <summary>
        /// The field has the same name as its type; C# resolves the constructor's new
        /// AxisSupportedFunction() to the type, so the name clash compiles.
        /// </summary>
        public AxisSupportedFunction AxisSupportedFunction;

        public OperationState OpState;
        public DetailOperationState DetailOpState;
        public AxisCommandMode AxisCommandMode;
        public AxisCommandMode AxisCommandModeFeedback;
        public AxisSyncMode AxisSyncMode;
        public double SyncOffset;
        public double SyncPhaseOffset;
        public double SyncGearRatio;
        public double SyncError;

        //Profile/Motion status
        public double ProfileTotalMilliseconds;
        public double ProfileAccMilliseconds;
        public double ProfileCruiseMilliseconds;
        public double ProfileDecMilliseconds;
        public double ProfileRemainingMilliseconds;
        public double ProfileCompletedMilliseconds;
        public double ProfileTargetPos;

        public double ProfileTotalDistance;
        public double ProfileRemainingDistance;
        public double ProfileCompletedDistance;

        public double IntplVelocity;
        public int IntplSegment;

        public bool FollowingErrorAlarm;
        public bool CommandReady;
        public bool WaitingForTrigger;
        public bool MotionPaused;
        public bool MotionComplete;
        public bool ExecSuperimposedMotion;

        public double CmdAcc;
        public bool AccFlag;
        public bool DecFlag;
        public bool InPos;
        public bool InPos2;
        public bool InPos3;
        public bool InPos4;
        public bool InPos5;

        public bool CmdDistributionEnd;
        public bool PosSet;
        public bool DelayedPosSet;
        public uint CmdDistributionEndDelayedPosSetDiff;

        public bool PositiveLS;
        public bool NegativeLS;
        public bool NearPositiveLS;
        public bool NearNegativeLS;
        public bool ExternalPositiveLS;
        public bool ExternalNegativeLS;
        public bool PositiveSoftLimit;
        public bool NegativeSoftLimit;

        //Home Status
        public HomeState HomeState;
        public HomeError HomeError;
        public double HomeOffset;
        public bool HomeSwitch;
        public bool HomeDone;
        public bool HomePaused;

        public bool CmdPosToFbPosFlag;
        public uint SingleTurnCounter;

        public double UserOffset;
        public double UserOffsetPosCmd;
        public double UserOffsetActualPos;
        public double UserVelocityOffset;
        public double UserTorqueOffset;

        public double VibrationPosMin;
        public double VibrationPosMax;
        public double VibrationPosAvg;
        public double VibrationVelMin;
        public double VibrationVelMax;
        public double VibrationVelAvg;
        public double VibrationTrqMin;
        public double VibrationTrqMax;
        public double VibrationTrqAvg;

        public double ClosedLoopError;
        public double ClosedLoopErrorProportional;
        public double ClosedLoopErrorIntegral;
        public double ClosedLoopErrorDerivative;
        public double ClosedLoopPidOutput;
        public double ClosedLoopSensorFeedback;
    }

    public class CoreMotionStatus
    {
        public CoreMotionStatus()
        {
            // Both arrays hold exactly two entries, one value per index, and are created here so
            // they are never null on a new instance.
            CycleTimeMilliseconds = new double[2];
            CycleCounter = new long[2];
            // Sized by Constants.MaxAxes so an axis number can index AxesStatus directly.
            AxesStatus = new CoreMotionAxisStatus[Constants.MaxAxes];
            // Every slot gets its own object; without this loop, AxesStatus[i] would be null until
            // a caller filled it.
            for (int i = 0; i < AxesStatus.Length; i++) { AxesStatus[i] = new CoreMotionAxisStatus(); }
        }

        /// <summary>
        /// Because the parameter is passed by ref, a null selection is replaced with a new
        /// AxisSelection that the caller then receives. The method writes axis numbers in ascending
        /// order into Axis and sets AxisCount to how many it wrote.
        /// </summary>
        public void GetActiveAxis(ref AxisSelection axisSelection)
        {
            // The counter is also the next free slot in axisSelection.Axis.
            int axisCount = 0;
            if (axisSelection == null) { axisSelection = new AxisSelection(); }

            for (int i = 0; i < AxesStatus.Length; i++)
            {
                // Only ServoOffline decides inclusion; ServoOn and AmpAlarm are not checked, so an
                // online axis with its servo off still counts. For example, if only axes 0 and 2
                // have ServoOffline false, Axis[0] = 0, Axis[1] = 2 and AxisCount = 2.
                if (AxesStatus[i].ServoOffline == false)
                {
                    // Axis must have room for every online axis; an index past its end throws
                    // IndexOutOfRangeException.
                    axisSelection.Axis[axisCount] = i;
                    axisCount++;
                }
            }
            // Slots of Axis at or beyond AxisCount are not cleared and keep whatever they held
            // before, so readers must stop at AxisCount.
            axisSelection.AxisCount = axisCount;
        }

        public bool InvalidLicenseError;
        public EngineState EngineState;
        public int NumOfInterrupts;
        public double[] CycleTimeMilliseconds;
        public long[] CycleCounter;
        public bool EmergencyStop;
        public EStopLevel EmergencyStopLevel;

        /// <summary>
        /// Indexed by axis number, which matches the numbers GetActiveAxis writes into an
        /// AxisSelection.
        /// </summary>
        public CoreMotionAxisStatus[] AxesStatus;
    }
}
