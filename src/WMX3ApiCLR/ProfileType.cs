/*
 * Numbers the motion profile shapes. Values 0 to 25 are the base shapes in plain, jerk-limited,
 * two-velocity, TimeAcc and fixed-velocity groups, and values 26 to 46 repeat most of them with a
 * CycleTimeIndependent prefix.
 */
namespace WMX3ApiCLR
{
public enum ProfileType {
	Trapezoidal			= 0,
	SCurve				= 1,
	JerkRatio			= 2,
	Parabolic			= 3,
	Sin				    = 4,
	AdvancedS			= 5,
	TrapezoidalMAT		= 6,
	JerkLimited			= 7,
	JerkLimitedSCurve		= 8,
	JerkLimitedAdvancedS		= 9,
	JerkLimitedSinusoidalJerk	= 10,
	TwoVelocityTrapezoidal		= 11,
	TwoVelocitySCurve		= 12,
	TwoVelocityJerkRatio		= 13,
	TimeAccTrapezoidal		= 14,
	TimeAccSCurve			= 15,
	TimeAccJerkRatio		= 16,
	TimeAccParabolic		= 17,
	TimeAccSin			= 18,
	TimeAccAdvancedS		= 19,
	/// <summary>
	/// ConstantDec and the four FixedVelocity kinds (20 to 24) have no prefixed counterpart.
	/// </summary>
	ConstantDec			= 20,
	JerkRatioFixedVelocityT		= 21,
	JerkRatioFixedVelocityS		= 22,
	JerkLimitedFixedVelocityT	= 23,
	JerkLimitedFixedVelocityS	= 24,
    ParabolicVelocity			= 25,
    /// <summary>
    /// For bases 0 to 19 the prefixed value is the base plus 26, so SCurve 1 becomes 27 and
    /// TimeAccAdvancedS 19 becomes 45.
    /// </summary>
    CycleTimeIndependentTrapezoidal			= 26,
    CycleTimeIndependentSCurve			= 27,
    CycleTimeIndependentJerkRatio			= 28,
    CycleTimeIndependentParabolic			= 29,
    CycleTimeIndependentSin			= 30,
    CycleTimeIndependentAdvancedS			= 31,
    CycleTimeIndependentTrapezoidalMAT			= 32,
    CycleTimeIndependentJerkLimited			= 33,
    CycleTimeIndependentJerkLimitedSCurve			= 34,
    CycleTimeIndependentJerkLimitedAdvancedS			= 35,
    CycleTimeIndependentJerkLimitedSinusoidalJerk			= 36,
    CycleTimeIndependentTwoVelocityTrapezoidal			= 37,
    CycleTimeIndependentTwoVelocitySCurve			= 38,
    CycleTimeIndependentTwoVelocityJerkRatio			= 39,
    CycleTimeIndependentTimeAccTrapezoidal			= 40,
    CycleTimeIndependentTimeAccSCurve			= 41,
    CycleTimeIndependentTimeAccJerkRatio			= 42,
    CycleTimeIndependentTimeAccParabolic			= 43,
    CycleTimeIndependentTimeAccSin			= 44,
    CycleTimeIndependentTimeAccAdvancedS			= 45,
    /// <summary>
    /// Breaks the plus-26 rule: ParabolicVelocity is 25, so its prefixed form takes the next free
    /// value, 46, not 51.
    /// </summary>
    CycleTimeIndependentParabolicVelocity			= 46,
} /* ProfileType */
}
//
/* ############################################################################ */
