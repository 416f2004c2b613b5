// Stands in for the native engine's core-motion types; it is not that engine. The enum members
// are the ones the library's converters name, numbered in the order of their managed twins.
namespace wmx3Api
{
    /// <summary>
    /// Each setting is a type with an enum T, whose members also stand on the type itself.
    /// </summary>
    public struct Config
    {
        public struct VelocityMonitorSource
        {
            public enum T
            {
                UseVelocityFeedback,
                CalculateFromPositionFeedback,
            }
            public const T UseVelocityFeedback = T.UseVelocityFeedback;
            public const T CalculateFromPositionFeedback = T.CalculateFromPositionFeedback;
        }

        public struct HomeDirection
        {
            public enum T
            {
                Positive,
                Negative,
            }
            public const T Positive = T.Positive;
            public const T Negative = T.Negative;
        }

        public struct HomeType
        {
            public enum T
            {
                CurrentPos,
                ZPulse,
                HS,
                HSHS,
                HSZPulse,
                HSReverseZPulse,
                HSOff,
                HSOffZPulse,
                HSOffReverseZPulse,
                LSReverseZPulse,
                NearLSReverseZPulse,
                ExternalLSReverseZPulse,
                TouchProbe,
                HSTouchProbe,
                LS,
                NearLS,
                ExternalLS,
                MechanicalEndDetection,
                MechanicalEndDetectionHS,
                MechanicalEndDetectionLS,
                MechanicalEndDetectionReverseZPulse,
            }
            public const T CurrentPos = T.CurrentPos;
            public const T ZPulse = T.ZPulse;
            public const T HS = T.HS;
            public const T HSHS = T.HSHS;
            public const T HSZPulse = T.HSZPulse;
            public const T HSReverseZPulse = T.HSReverseZPulse;
            public const T HSOff = T.HSOff;
            public const T HSOffZPulse = T.HSOffZPulse;
            public const T HSOffReverseZPulse = T.HSOffReverseZPulse;
            public const T LSReverseZPulse = T.LSReverseZPulse;
            public const T NearLSReverseZPulse = T.NearLSReverseZPulse;
            public const T ExternalLSReverseZPulse = T.ExternalLSReverseZPulse;
            public const T TouchProbe = T.TouchProbe;
            public const T HSTouchProbe = T.HSTouchProbe;
            public const T LS = T.LS;
            public const T NearLS = T.NearLS;
            public const T ExternalLS = T.ExternalLS;
            public const T MechanicalEndDetection = T.MechanicalEndDetection;
            public const T MechanicalEndDetectionHS = T.MechanicalEndDetectionHS;
            public const T MechanicalEndDetectionLS = T.MechanicalEndDetectionLS;
            public const T MechanicalEndDetectionReverseZPulse = T.MechanicalEndDetectionReverseZPulse;
        }

        public struct LimitSwitchType
        {
            public enum T
            {
                None,
                ServoOff,
                DecServoOff,
                Dec,
                SlowDecServoOff,
                SlowDec,
                SeparatePositiveLSNegativeLS,
            }
            public const T None = T.None;
            public const T ServoOff = T.ServoOff;
            public const T DecServoOff = T.DecServoOff;
            public const T Dec = T.Dec;
            public const T SlowDecServoOff = T.SlowDecServoOff;
            public const T SlowDec = T.SlowDec;
            public const T SeparatePositiveLSNegativeLS = T.SeparatePositiveLSNegativeLS;
        }

        public struct LimitSwitchDirection
        {
            public enum T
            {
                Normal,
                Reverse,
            }
            public const T Normal = T.Normal;
            public const T Reverse = T.Reverse;
        }

        public struct ProhibitOvertravelType
        {
            public enum T
            {
                Disabled,
                ChangeDeceleration,
                ChangeInitialVelocity,
            }
            public const T Disabled = T.Disabled;
            public const T ChangeDeceleration = T.ChangeDeceleration;
            public const T ChangeInitialVelocity = T.ChangeInitialVelocity;
        }

        public struct LinearIntplOverrideType
        {
            public enum T
            {
                Smoothing,
                Blending,
                FastBlending,
            }
            public const T Smoothing = T.Smoothing;
            public const T Blending = T.Blending;
            public const T FastBlending = T.FastBlending;
        }

        public struct LinearIntplProfileCalcMode
        {
            public enum T
            {
                AxisLimit,
                MatchSlowestAxis,
                MatchFarthestAxis,
            }
            public const T AxisLimit = T.AxisLimit;
            public const T MatchSlowestAxis = T.MatchSlowestAxis;
            public const T MatchFarthestAxis = T.MatchFarthestAxis;
        }

        public struct CircularIntplOverrideType
        {
            public enum T
            {
                Blending,
                FastBlending,
            }
            public const T Blending = T.Blending;
            public const T FastBlending = T.FastBlending;
        }

        public struct FollowingErrorAlarmType
        {
            public enum T
            {
                NoAction,
                QuickStop,
                ServoOff,
            }
            public const T NoAction = T.NoAction;
            public const T QuickStop = T.QuickStop;
            public const T ServoOff = T.ServoOff;
        }

        public struct VelocityFollowingErrorAlarmType
        {
            public enum T
            {
                NoAction,
                QuickStop,
                ServoOff,
                Warning,
            }
            public const T NoAction = T.NoAction;
            public const T QuickStop = T.QuickStop;
            public const T ServoOff = T.ServoOff;
            public const T Warning = T.Warning;
        }

        public struct SyncCompensationMode
        {
            public enum T
            {
                None,
                VelocityOffset,
                SymmetricVelocityOffset,
            }
            public const T None = T.None;
            public const T VelocityOffset = T.VelocityOffset;
            public const T SymmetricVelocityOffset = T.SymmetricVelocityOffset;
        }

        public struct MasterDesyncType
        {
            public enum T
            {
                NoAction,
                ServoOff,
                DecServoOff,
                Dec,
            }
            public const T NoAction = T.NoAction;
            public const T ServoOff = T.ServoOff;
            public const T DecServoOff = T.DecServoOff;
            public const T Dec = T.Dec;
        }

        public struct SlaveDesyncType
        {
            public enum T
            {
                NoAction,
                ServoOff,
                DecServoOff,
                Dec,
                ResolveSync,
            }
            public const T NoAction = T.NoAction;
            public const T ServoOff = T.ServoOff;
            public const T DecServoOff = T.DecServoOff;
            public const T Dec = T.Dec;
            public const T ResolveSync = T.ResolveSync;
        }

        public struct SensorType
        {
            public enum T
            {
                None,
                AnalogData,
                AxisData,
            }
            public const T None = T.None;
            public const T AnalogData = T.AnalogData;
            public const T AxisData = T.AxisData;
        }

        public struct AnalogDataType
        {
            public enum T
            {
                None,
                Char,
                Short,
                Int,
                LongLong,
            }
            public const T None = T.None;
            public const T Char = T.Char;
            public const T Short = T.Short;
            public const T Int = T.Int;
            public const T LongLong = T.LongLong;
        }

        public struct AxisDataType
        {
            public enum T
            {
                None,
                Position,
                Velocity,
                Torque,
            }
            public const T None = T.None;
            public const T Position = T.Position;
            public const T Velocity = T.Velocity;
            public const T Torque = T.Torque;
        }

        public struct EStopSignalSource
        {
            public enum T
            {
                Input,
                Output,
                UserMemory,
            }
            public const T Input = T.Input;
            public const T Output = T.Output;
            public const T UserMemory = T.UserMemory;
        }

        public struct EStopStatusSignalDestination
        {
            public enum T
            {
                Output,
                UserMemory,
            }
            public const T Output = T.Output;
            public const T UserMemory = T.UserMemory;
        }

        public struct EStopLevel1Type
        {
            public enum T
            {
                Dec,
                DecServoOff,
            }
            public const T Dec = T.Dec;
            public const T DecServoOff = T.DecServoOff;
        }
    }

    public struct Motion
    {
        public struct HelicalIntplProfileType
        {
            public enum T
            {
                LINEAR,
                HELICAL,
                CIRCULAR,
            }
        }

        public struct WaitConditionType
        {
            public enum T
            {
                AXIS_IDLE,
                MOTION_STARTED,
                MOTION_STARTED_OVERRIDE_READY,
                EVENT,
            }
        }
    }

    public struct Sync
    {
        public struct SyncGroupStartupType
        {
            public enum T
            {
                NORMAL,
                CATCH_UP,
            }
        }

        public struct SyncGroupDesyncType
        {
            public enum T
            {
                NO_ACTION,
                SERVO_OFF,
                DEC_SERVO_OFF,
                DEC,
            }
        }

        public struct SyncOptions
        {
            public byte UseMasterFeedback;
        }
    }

    internal struct HomeState
    {
        public enum T
        {
            Idle = 0,
            ZPulseSearch = 1,
            ZPulseSearchReverse = 2,
            ZPulseSearchPauseReverse = 3,
            HSSearch = 4,
            HSSearchPause = 5,
            HSAndZPulseSearch = 6,
            HSAndZPulseSearchPause = 7,
            HSOffSearch = 8,
            HSOffSearchPause = 9,
            HSOffAndZPulseSearch = 10,
            HSOffAndZPulseSearchPause = 11,
            LSSearch = 12,
            LSSearchPause = 13,
            HSClearReverse = 14,
            HSClearReversePause = 15,
            HSFallingEdgeSearchReverse = 16,
            HSFallingEdgeSearchReversePause = 17,
            LSFallingEdgeSearchReverse = 18,
            LSFallingEdgeSearchReversePause = 19,
            TouchProbeSearch = 20,
            TouchProbeSearchPause = 21,
            SecondHSSearch = 22,
            SecondHSSearchPause = 23,
            SecondTouchProbeSearch = 24,
            SecondTouchProbeSearchPause = 25,
            MechanicalEndDetection = 26,
            HomeShift = 27,
            HomeShiftPause = 28,
            Cancel = 29,
        }
    }

    internal struct HomeError
    {
        public enum T
        {
            NoError = 0,
            LSTriggered = 1,
            MaxLSRevDistanceTraveled = 2,
            MaxHSOnAtStartRevDistanceTraveled = 3,
            ZPulseDistanceCheckError = 4,
        }
    }

    internal struct AxisSyncMode
    {
        public enum T
        {
            NoSync = 0,
            NoOffset = 1,
            VelocityOffset = 2,
            SymmetricVelocityOffset = 3,
        }
    }

    internal struct TriggerType
    {
        public enum T
        {
            RemainingTime = 0,
            RemainingDistance = 1,
            SameTimeCompletion = 2,
            CompletedTime = 3,
            CompletedDistance = 4,
            StaggeredTimeCompletion = 5,
            StaggeredDistanceCompletion = 6,
            DistanceToTarget = 7,
            AxisIdle = 8,
        }
    }

    internal struct TriggerEventInputFunction
    {
        public enum T
        {
            IOBit = 0,
            NotIOBit = 1,
            OrIOBit = 2,
            AndIOBit = 3,
            XorIOBit = 4,
            NandIOBit = 5,
            NorIOBit = 6,
            XnorIOBit = 7,
            MBit = 8,
            NotMBit = 9,
            OrMBit = 10,
            AndMBit = 11,
            XorMBit = 12,
            NandMBit = 13,
            NorMBit = 14,
            XnorMBit = 15,
            Reg = 16,
            NotReg = 17,
            OrReg = 18,
            AndReg = 19,
            XorReg = 20,
            NandReg = 21,
            NorReg = 22,
            XnorReg = 23,
            EqualPos = 24,
            GreaterPos = 25,
            LessPos = 26,
            EqualVelocity = 27,
            GreaterVelocity = 28,
            LessVelocity = 29,
            EqualTrq = 30,
            GreaterTrq = 31,
            LessTrq = 32,
            RemainingTime = 33,
            RemainingDistance = 34,
            SameTimeCompletion = 35,
            CompletedTime = 36,
            CompletedDistance = 37,
            StaggeredTimeCompletion = 38,
            StaggeredDistanceCompletion = 39,
            DistanceToTarget = 40,
            AxisIdle = 41,
            GreaterPositionError = 42,
        }
    }

    internal struct TriggerEventOutputFunction
    {
        public enum T
        {
            TriggerMotion = 0,
            SetReg = 1,
        }
    }
}
