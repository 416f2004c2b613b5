/*
 * Converts motion profile kinds in both directions between the WMX3ApiCLR.ProfileType enum and the
 * wmx3Api.ProfileType.T enum. Two overloads share the name GetProfileType, and the C# compiler
 * picks one by the argument's type, so each call goes in the direction its argument implies. Each
 * overload is a switch that maps a member to the member of the same name in the other enum,
 * matching by name rather than by numeric value. Both switches list the same 47 names, so a listed
 * value converted one way and back comes out unchanged. Any value that neither switch names comes
 * back as Trapezoidal.
 */
using WMX3ApiCLR;

namespace WMX3ApiCLR
{
    /// <summary>
    /// The class holds no fields, and each call depends only on its argument, so results do not
    /// depend on call order.
    /// </summary>
    public static class ProfileTypeMethods
    {
        /// <summary>
        /// Maps a WMX3ApiCLR.ProfileType to the wmx3Api.ProfileType.T member of the same name. When
        /// a profile name is added to either enum, a case must be added here and in the reverse
        /// overload. Otherwise the new value falls through to Trapezoidal in one or both
        /// directions.
        /// </summary>
        public static wmx3Api.ProfileType.T GetProfileType(WMX3ApiCLR.ProfileType profileType)
        {
            // Trapezoidal is preset so the method still returns a value when no case matches, for
            // example an int cast to the enum that equals no named member.
            // (WMX3ApiCLR.ProfileType)999 returns Trapezoidal if 999 is not a member's value.
            wmx3Api.ProfileType.T convType = wmx3Api.ProfileType.T.Trapezoidal;
            // The switch has no default label; the assignment before it is what covers unmatched
            // input, and the Trapezoidal case below sets the same value again.
            switch (profileType)
            {
                // The first eleven cases cover the base shapes from Trapezoidal through
                // JerkLimitedSinusoidalJerk. Each case carries only the name across, so the two
                // enums may number their members differently without breaking the mapping.
                case WMX3ApiCLR.ProfileType.Trapezoidal:
                    convType = wmx3Api.ProfileType.T.Trapezoidal;
                    break;

                case WMX3ApiCLR.ProfileType.SCurve:
                    convType = wmx3Api.ProfileType.T.SCurve;
                    break;

                case WMX3ApiCLR.ProfileType.JerkRatio:
                    convType = wmx3Api.ProfileType.T.JerkRatio;
                    break;

                case WMX3ApiCLR.ProfileType.Parabolic:
                    convType = wmx3Api.ProfileType.T.Parabolic;
                    break;

                case WMX3ApiCLR.ProfileType.Sin:
                    convType = wmx3Api.ProfileType.T.Sin;
                    break;

                case WMX3ApiCLR.ProfileType.AdvancedS:
                    convType = wmx3Api.ProfileType.T.AdvancedS;
                    break;

                // TrapezoidalMAT is its own member in both enums and is not folded into
                // Trapezoidal, so the two convert to different results.
                case WMX3ApiCLR.ProfileType.TrapezoidalMAT:
                    convType = wmx3Api.ProfileType.T.TrapezoidalMAT;
                    break;

                // The four JerkLimited base names follow, each kept apart from the plain SCurve
                // and AdvancedS cases above.
                case WMX3ApiCLR.ProfileType.JerkLimited:
                    convType = wmx3Api.ProfileType.T.JerkLimited;
                    break;

                case WMX3ApiCLR.ProfileType.JerkLimitedSCurve:
                    convType = wmx3Api.ProfileType.T.JerkLimitedSCurve;
                    break;

                case WMX3ApiCLR.ProfileType.JerkLimitedAdvancedS:
                    convType = wmx3Api.ProfileType.T.JerkLimitedAdvancedS;
                    break;

                case WMX3ApiCLR.ProfileType.JerkLimitedSinusoidalJerk:
                    convType = wmx3Api.ProfileType.T.JerkLimitedSinusoidalJerk;
                    break;

                // The three TwoVelocity cases follow, each mapping to its same-named counterpart.
                case WMX3ApiCLR.ProfileType.TwoVelocityTrapezoidal:
                    convType = wmx3Api.ProfileType.T.TwoVelocityTrapezoidal;
                    break;

                case WMX3ApiCLR.ProfileType.TwoVelocitySCurve:
                    convType = wmx3Api.ProfileType.T.TwoVelocitySCurve;
                    break;

                case WMX3ApiCLR.ProfileType.TwoVelocityJerkRatio:
                    convType = wmx3Api.ProfileType.T.TwoVelocityJerkRatio;
                    break;

                // Six TimeAcc cases follow, one each for Trapezoidal, SCurve, JerkRatio,
                // Parabolic, Sin and AdvancedS.
                case WMX3ApiCLR.ProfileType.TimeAccTrapezoidal:
                    convType = wmx3Api.ProfileType.T.TimeAccTrapezoidal;
                    break;

                case WMX3ApiCLR.ProfileType.TimeAccSCurve:
                    convType = wmx3Api.ProfileType.T.TimeAccSCurve;
                    break;

                case WMX3ApiCLR.ProfileType.TimeAccJerkRatio:
                    convType = wmx3Api.ProfileType.T.TimeAccJerkRatio;
                    break;

                case WMX3ApiCLR.ProfileType.TimeAccParabolic:
                    convType = wmx3Api.ProfileType.T.TimeAccParabolic;
                    break;

                case WMX3ApiCLR.ProfileType.TimeAccSin:
                    convType = wmx3Api.ProfileType.T.TimeAccSin;
                    break;

                case WMX3ApiCLR.ProfileType.TimeAccAdvancedS:
                    convType = wmx3Api.ProfileType.T.TimeAccAdvancedS;
                    break;

                // ConstantDec and the four FixedVelocity names after it have no
                // CycleTimeIndependent counterpart in either switch, so each appears only once.
                case WMX3ApiCLR.ProfileType.ConstantDec:
                    convType = wmx3Api.ProfileType.T.ConstantDec;
                    break;

                case WMX3ApiCLR.ProfileType.JerkRatioFixedVelocityT:
                    convType = wmx3Api.ProfileType.T.JerkRatioFixedVelocityT;
                    break;

                case WMX3ApiCLR.ProfileType.JerkRatioFixedVelocityS:
                    convType = wmx3Api.ProfileType.T.JerkRatioFixedVelocityS;
                    break;

                case WMX3ApiCLR.ProfileType.JerkLimitedFixedVelocityT:
                    convType = wmx3Api.ProfileType.T.JerkLimitedFixedVelocityT;
                    break;

                case WMX3ApiCLR.ProfileType.JerkLimitedFixedVelocityS:
                    convType = wmx3Api.ProfileType.T.JerkLimitedFixedVelocityS;
                    break;

                // ParabolicVelocity closes the 26 cases that lack the CycleTimeIndependent prefix.
                case WMX3ApiCLR.ProfileType.ParabolicVelocity:
                    convType = wmx3Api.ProfileType.T.ParabolicVelocity;
                    break;

                // From here, 21 CycleTimeIndependent cases repeat the base, TwoVelocity and
                // TimeAcc shapes plus ParabolicVelocity, in the same order as above. Like every
                // other case, each is matched by a case of the same name in the reverse overload.
                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTrapezoidal:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTrapezoidal;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentSCurve:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentSCurve;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkRatio:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentJerkRatio;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentParabolic:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentParabolic;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentSin:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentSin;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentAdvancedS:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentAdvancedS;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTrapezoidalMAT:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTrapezoidalMAT;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimited:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimited;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimitedSCurve:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimitedSCurve;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimitedAdvancedS:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimitedAdvancedS;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimitedSinusoidalJerk:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimitedSinusoidalJerk;
                    break;

                // These three CycleTimeIndependentTwoVelocity cases match the three TwoVelocity
                // ones above.
                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTwoVelocityTrapezoidal:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTwoVelocityTrapezoidal;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTwoVelocitySCurve:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTwoVelocitySCurve;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTwoVelocityJerkRatio:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTwoVelocityJerkRatio;
                    break;

                // These six CycleTimeIndependentTimeAcc cases mirror the six TimeAcc ones earlier,
                // one per shape.
                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccTrapezoidal:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccTrapezoidal;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccSCurve:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccSCurve;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccJerkRatio:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccJerkRatio;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccParabolic:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccParabolic;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccSin:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccSin;
                    break;

                case WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccAdvancedS:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccAdvancedS;
                    break;

                // This is the last of the 47 cases; a value matched by none of them leaves
                // convType as Trapezoidal.
                case WMX3ApiCLR.ProfileType.CycleTimeIndependentParabolicVelocity:
                    convType = wmx3Api.ProfileType.T.CycleTimeIndependentParabolicVelocity;
                    break;

            }
            // Returns the mapped member, or Trapezoidal for unmatched input, so a caller cannot
            // tell a genuine Trapezoidal from an unmatched value by the result alone.
            return convType;
        }

        /// <summary>
        /// Converts from wmx3Api.ProfileType.T back to WMX3ApiCLR.ProfileType, using the same 47
        /// names in the same order. For each listed name it undoes the overload above, so
        /// GetProfileType(GetProfileType(WMX3ApiCLR.ProfileType.TimeAccSin)) yields TimeAccSin
        /// again.
        /// </summary>
        public static WMX3ApiCLR.ProfileType GetProfileType(wmx3Api.ProfileType.T profileType)
        {
            // Trapezoidal is preset here too, so a T value with no same-named case below converts
            // to Trapezoidal rather than failing.
            WMX3ApiCLR.ProfileType convType = WMX3ApiCLR.ProfileType.Trapezoidal;
            // This switch also has no default label; the preset above handles every value not
            // listed, and nothing is thrown for it.
            switch (profileType)
            {
                // The cases run in the same order as the forward switch, so the two lists can be
                // checked line by line when a name is added or removed.
                case wmx3Api.ProfileType.T.Trapezoidal:
                    convType = WMX3ApiCLR.ProfileType.Trapezoidal;
                    break;

                case wmx3Api.ProfileType.T.SCurve:
                    convType = WMX3ApiCLR.ProfileType.SCurve;
                    break;

                case wmx3Api.ProfileType.T.JerkRatio:
                    convType = WMX3ApiCLR.ProfileType.JerkRatio;
                    break;

                case wmx3Api.ProfileType.T.Parabolic:
                    convType = WMX3ApiCLR.ProfileType.Parabolic;
                    break;

                case wmx3Api.ProfileType.T.Sin:
                    convType = WMX3ApiCLR.ProfileType.Sin;
                    break;

                case wmx3Api.ProfileType.T.AdvancedS:
                    convType = WMX3ApiCLR.ProfileType.AdvancedS;
                    break;

                case wmx3Api.ProfileType.T.TrapezoidalMAT:
                    convType = WMX3ApiCLR.ProfileType.TrapezoidalMAT;
                    break;

                case wmx3Api.ProfileType.T.JerkLimited:
                    convType = WMX3ApiCLR.ProfileType.JerkLimited;
                    break;

                case wmx3Api.ProfileType.T.JerkLimitedSCurve:
                    convType = WMX3ApiCLR.ProfileType.JerkLimitedSCurve;
                    break;

                case wmx3Api.ProfileType.T.JerkLimitedAdvancedS:
                    convType = WMX3ApiCLR.ProfileType.JerkLimitedAdvancedS;
                    break;

                case wmx3Api.ProfileType.T.JerkLimitedSinusoidalJerk:
                    convType = WMX3ApiCLR.ProfileType.JerkLimitedSinusoidalJerk;
                    break;

                // The TwoVelocity names come back one to one, as in the forward switch.
                case wmx3Api.ProfileType.T.TwoVelocityTrapezoidal:
                    convType = WMX3ApiCLR.ProfileType.TwoVelocityTrapezoidal;
                    break;

                case wmx3Api.ProfileType.T.TwoVelocitySCurve:
                    convType = WMX3ApiCLR.ProfileType.TwoVelocitySCurve;
                    break;

                case wmx3Api.ProfileType.T.TwoVelocityJerkRatio:
                    convType = WMX3ApiCLR.ProfileType.TwoVelocityJerkRatio;
                    break;

                // The six TimeAcc names convert back in the same order as in the forward
                // direction.
                case wmx3Api.ProfileType.T.TimeAccTrapezoidal:
                    convType = WMX3ApiCLR.ProfileType.TimeAccTrapezoidal;
                    break;

                case wmx3Api.ProfileType.T.TimeAccSCurve:
                    convType = WMX3ApiCLR.ProfileType.TimeAccSCurve;
                    break;

                case wmx3Api.ProfileType.T.TimeAccJerkRatio:
                    convType = WMX3ApiCLR.ProfileType.TimeAccJerkRatio;
                    break;

                case wmx3Api.ProfileType.T.TimeAccParabolic:
                    convType = WMX3ApiCLR.ProfileType.TimeAccParabolic;
                    break;

                case wmx3Api.ProfileType.T.TimeAccSin:
                    convType = WMX3ApiCLR.ProfileType.TimeAccSin;
                    break;

                case wmx3Api.ProfileType.T.TimeAccAdvancedS:
                    convType = WMX3ApiCLR.ProfileType.TimeAccAdvancedS;
                    break;

                // ConstantDec and the four FixedVelocity cases after it again have no
                // CycleTimeIndependent form.
                case wmx3Api.ProfileType.T.ConstantDec:
                    convType = WMX3ApiCLR.ProfileType.ConstantDec;
                    break;

                case wmx3Api.ProfileType.T.JerkRatioFixedVelocityT:
                    convType = WMX3ApiCLR.ProfileType.JerkRatioFixedVelocityT;
                    break;

                case wmx3Api.ProfileType.T.JerkRatioFixedVelocityS:
                    convType = WMX3ApiCLR.ProfileType.JerkRatioFixedVelocityS;
                    break;

                case wmx3Api.ProfileType.T.JerkLimitedFixedVelocityT:
                    convType = WMX3ApiCLR.ProfileType.JerkLimitedFixedVelocityT;
                    break;

                case wmx3Api.ProfileType.T.JerkLimitedFixedVelocityS:
                    convType = WMX3ApiCLR.ProfileType.JerkLimitedFixedVelocityS;
                    break;

                // ParabolicVelocity converts back to itself, closing the names without the prefix.
                case wmx3Api.ProfileType.T.ParabolicVelocity:
                    convType = WMX3ApiCLR.ProfileType.ParabolicVelocity;
                    break;

                // The 21 CycleTimeIndependent cases mirror those in the forward switch name for
                // name. Dropping one here while keeping it there would break the round trip for
                // that name, turning it into Trapezoidal on the way back.
                case wmx3Api.ProfileType.T.CycleTimeIndependentTrapezoidal:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTrapezoidal;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentSCurve:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentSCurve;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentJerkRatio:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkRatio;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentParabolic:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentParabolic;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentSin:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentSin;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentAdvancedS:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentAdvancedS;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTrapezoidalMAT:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTrapezoidalMAT;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimited:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimited;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimitedSCurve:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimitedSCurve;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimitedAdvancedS:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimitedAdvancedS;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentJerkLimitedSinusoidalJerk:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentJerkLimitedSinusoidalJerk;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTwoVelocityTrapezoidal:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTwoVelocityTrapezoidal;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTwoVelocitySCurve:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTwoVelocitySCurve;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTwoVelocityJerkRatio:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTwoVelocityJerkRatio;
                    break;

                // The six CycleTimeIndependentTimeAcc names convert back in the same order as
                // forward.
                case wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccTrapezoidal:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccTrapezoidal;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccSCurve:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccSCurve;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccJerkRatio:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccJerkRatio;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccParabolic:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccParabolic;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccSin:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccSin;
                    break;

                case wmx3Api.ProfileType.T.CycleTimeIndependentTimeAccAdvancedS:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentTimeAccAdvancedS;
                    break;

                // CycleTimeIndependentParabolicVelocity is the final case, matching the final case
                // of the forward switch.
                case wmx3Api.ProfileType.T.CycleTimeIndependentParabolicVelocity:
                    convType = WMX3ApiCLR.ProfileType.CycleTimeIndependentParabolicVelocity;
                    break;
            }
            // Returns the same-named member, or Trapezoidal when the switch matched nothing.
            return convType;
        }
    }
}
