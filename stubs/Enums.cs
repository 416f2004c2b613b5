// Stands in for the native motion engine's enums; it is not that engine. The members are the
// ones the library's converters name, numbered like their managed twins.
namespace wmx3Api
{
    public struct EStopLevel
    {
        public enum T
        {
            Final = 0,
            Level1 = 1,
        }
    }

    public struct OperationState
    {
        public enum T
        {
            Idle = 0,
            Pos = 1,
            Jog = 2,
            Home = 3,
            Sync = 4,
            GantryHome = 5,
            Stop = 6,
            Intpl = 7,
            Velocity = 8,
            ConstLinearVelocity = 9,
            Trq = 10,
            DirectControl = 11,
            PVT = 12,
            ECAM = 13,
            SyncCatchUp = 14,
            DancerControl = 15,
            ClosedLoop = 16,
        }
    }

    public struct DetailOperationState
    {
        public enum T
        {
            Idle = 0,
            Pos = 200,
            Pos_OverrideSetup = Pos + 1,
            Pos_WaitingForTrigger = Pos + 2,
            Jog = 300,
            Jog_OverrideSetup = 301,
            Home = 400,
            Sync = 500,
            Sync_PhaseShift = Sync + 1,
            Sync_GearShift = Sync + 2,
            GantryHome = 600,
            Stop = 700,
            Stop_QStop = Stop + 1,
            Stop_EStop = Stop + 2,
            Intpl = 800,
            Intpl_Linear = Intpl + 1,
            Intpl_Circular = Intpl + 2,
            Intpl_Helical = Intpl + 3,
            Intpl_Spline = Intpl + 4,
            Intpl_Path = Intpl + 5,
            Intpl_PathWithRotation = Intpl + 6,
            Intpl_PathLookahead = Intpl + 7,
            Intpl_OverrideSetup = 808,
            Intpl_OverrideSmoothing = 809,
            Velocity = 900,
            Velocity_OverrideSetup = 901,
            ConstLinearVelocity = 1100,
            Trq = 1200,
            Trq_OverrideSetup = 1201,
            DirectControl = 1300,
            PVT = 1400,
            ECAM = 1500,
            SyncCatchUp = 1600,
            DancerControl = 1700,
            ClosedLoop = 1800,
        }
    }

    public struct AxisCommandMode
    {
        public enum T
        {
            Position = 0,
            Velocity = 1,
            Torque = 2,
        }
    }

    public struct IOSourceType
    {
        public enum T
        {
            Input = 0,
            Output = 1,
        }
    }

    public struct SizeUnit
    {
        public enum T
        {
            Byte = 0,
            Kilobyte = 1,
            Megabyte = 2,
        }
    }

    public struct DeviceType
    {
        public enum T
        {
            DeviceTypeNormal = 0,
            DeviceTypeLowPriority = 1,
            DeviceTypeExitWOCnt = 2,
            DeviceTypeLowpriorityExitWOCnt = 3,
        }
    }

    public struct ProfileType
    {
        public enum T
        {
            Trapezoidal = 0,
            SCurve = 1,
            JerkRatio = 2,
            Parabolic = 3,
            Sin = 4,
            AdvancedS = 5,
            TrapezoidalMAT = 6,
            JerkLimited = 7,
            JerkLimitedSCurve = 8,
            JerkLimitedAdvancedS = 9,
            JerkLimitedSinusoidalJerk = 10,
            TwoVelocityTrapezoidal = 11,
            TwoVelocitySCurve = 12,
            TwoVelocityJerkRatio = 13,
            TimeAccTrapezoidal = 14,
            TimeAccSCurve = 15,
            TimeAccJerkRatio = 16,
            TimeAccParabolic = 17,
            TimeAccSin = 18,
            TimeAccAdvancedS = 19,
            ConstantDec = 20,
            JerkRatioFixedVelocityT = 21,
            JerkRatioFixedVelocityS = 22,
            JerkLimitedFixedVelocityT = 23,
            JerkLimitedFixedVelocityS = 24,
            ParabolicVelocity = 25,
            CycleTimeIndependentTrapezoidal = 26,
            CycleTimeIndependentSCurve = 27,
            CycleTimeIndependentJerkRatio = 28,
            CycleTimeIndependentParabolic = 29,
            CycleTimeIndependentSin = 30,
            CycleTimeIndependentAdvancedS = 31,
            CycleTimeIndependentTrapezoidalMAT = 32,
            CycleTimeIndependentJerkLimited = 33,
            CycleTimeIndependentJerkLimitedSCurve = 34,
            CycleTimeIndependentJerkLimitedAdvancedS = 35,
            CycleTimeIndependentJerkLimitedSinusoidalJerk = 36,
            CycleTimeIndependentTwoVelocityTrapezoidal = 37,
            CycleTimeIndependentTwoVelocitySCurve = 38,
            CycleTimeIndependentTwoVelocityJerkRatio = 39,
            CycleTimeIndependentTimeAccTrapezoidal = 40,
            CycleTimeIndependentTimeAccSCurve = 41,
            CycleTimeIndependentTimeAccJerkRatio = 42,
            CycleTimeIndependentTimeAccParabolic = 43,
            CycleTimeIndependentTimeAccSin = 44,
            CycleTimeIndependentTimeAccAdvancedS = 45,
            CycleTimeIndependentParabolicVelocity = 46,
        }
    }
}
