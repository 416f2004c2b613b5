/*
 * Defines the advanced-motion error numbers as integer constants in one consecutive block, 94208
 * through 94254, with one value per name and no gaps or repeats.
 */
namespace WMX3ApiCLR
{
    /// <summary>
    /// Derives from ErrorCode, so base-class constants are also reachable through this class name.
    /// Code that compares a returned int against these values depends on each number here staying
    /// distinct.
    /// </summary>
    public class AdvancedMotionErrorCode : ErrorCode
    {
        /// <summary>
        /// Start of the block: each following constant is one greater than the previous, so the 47
        /// codes run in declaration order.
        /// </summary>
        public const int PositionNotOnPath = 94208;
        public const int SplineModeNotSupported = 94209;
        public const int SplineStartingPositionNotCurrentPosition = 94210;
        public const int PathInterpolationChannelNotCleared = 94211;
        public const int PathInterpolationConfigurationNotSet = 94212;
        public const int PathInterpolationAxesHaveBeenMoved = 94213;
        public const int PathInterpolationAbnormalStop = 94214;
        public const int NotConstLinearVelocitySlave = 94215;
        public const int ConstLinearVelocityMinRTooSmall = 94216;
        public const int ConstLinearVelocityPositiveMaxRTooSmall = 94217;
        public const int ConstLinearVelocityNegativeMaxRTooSmall = 94218;
        public const int InvalidCurrentVelocity = 94219;
        /// <summary>
        /// These are const ints, so their values are compiled into calling assemblies. Renumbering
        /// one here leaves already-built callers using the old number until they are rebuilt.
        /// </summary>
        public const int MasterPositionNotAscendingOrder = 94220;
        public const int PositionNotWithinSingleTurnEncoderCount = 94221;
        public const int TimeBetweenPointsTooClose = 94222;
        public const int TotalTimeTooSmall = 94223;
        public const int DimensionOutOfRange = 94224;
        public const int PointCountBelowMinimum = 94225;
        public const int L1ArgumentOutOfRange = 94226;
        public const int L2ArgumentOutOfRange = 94227;
        public const int LdirArgumentOutOfRange = 94228;
        public const int RzeroArgumentOutOfRange = 94229;
        public const int RspanArgumentOutOfRange = 94230;
        public const int L1ArgumentGreaterThanL2 = 94231;
        public const int SlaveCurrentPositionNotInRange = 94232;
        public const int OutputCountOutOfRange = 94233;
        public const int OutputPointNotFound = 94234;
        public const int ConfigurationNotSet = 94235;
        public const int SegmentTypeNotSupported = 94236;
        public const int AngleCorrectionProfileArgumentOutOfRange = 94237;
        public const int AxisNotExecutingPathIntpl = 94238;
        public const int AxisNotExecutingPathIntpl3D = 94239;
        public const int VelocityMultiplierOutOfRange = 94240;
        public const int NoCommandsInBuffer = 94241;
        public const int DancerControlDerivativeSamplesOutOfRange = 94242;
        public const int DancerControlIntegralTimeOutOfRange = 94243;
        public const int DancerControlInputMinMaxDifferenceOutOfRange = 94244;
        public const int FirstPointTimeNotZero = 94245;
        public const int SmoothRatioOutOfRange = 94246;
        public const int TwoLinkMotionTypeOutOfRange = 94247;
        public const int OutputIOAddressOutOfRange = 94248;
        public const int OutputPointOutOfRange = 94249;
        public const int TotalDistanceBelowMinimum = 94250;
        public const int DistanceBetweenPointsTooClose = 94251;
        public const int AuxiliaryAxisOutOfRange = 94252;
        public const int AuxiliaryAxisCountOutOfRange = 94253;
        /// <summary>
        /// Last value in the block; a new code placed after it would take 94255 to keep the
        /// sequence unbroken.
        /// </summary>
        public const int NumCommandsOutOfRange = 94254;
    }
}
