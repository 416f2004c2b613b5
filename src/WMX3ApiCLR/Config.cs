/*
 * Translates configuration settings between this wrapper's managed types and the native
 * wmx3Api.Config types, and defines the managed parameter classes that hold those settings. Each
 * managed enum has a pair of static overloads with the same name. One takes the managed enum and
 * returns the native .T value; the other takes the native value and returns the managed enum. Both
 * match member by member in a switch, so the numbers on the two sides never need to agree. Input
 * that no case matches falls back to a fixed value instead of throwing. The parameter classes are
 * plain public fields; their constructors pre-allocate per-axis arrays of Constants.MaxAxes
 * entries and child objects. A few internal helpers copy strings into unmanaged memory for native
 * calls.
 */
using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
    /// <summary>
    /// An instance only keeps the native CoreMotion pointer it was given. Every Get* converter and
    /// string helper is static and needs no instance, so they can be called before any CoreMotion
    /// object exists.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Raw native pointer taken from the constructor. This class neither allocates nor releases
        /// the object it points to, so that object has to outlive this instance for the pointer to
        /// stay meaningful.
        /// </summary>
        private unsafe wmx3Api.CoreMotion* cmapi;

        /// <summary>
        /// Stores the pointer exactly as passed, with no null check. Because the parameter is a
        /// pointer type, the caller needs an unsafe context to construct a Config.
        /// </summary>
        public unsafe Config(wmx3Api.CoreMotion* cmapi)
        {
            this.cmapi = cmapi;
        }

        /// <summary>
        /// Managed mirror of the native velocity monitor choice. With no explicit values,
        /// UseVelocityFeedback is 0 and CalculateFromPositionFeedback is 1. A new FeedbackParam
        /// therefore starts with UseVelocityFeedback.
        /// </summary>
        public enum VelocityMonitorSource
        {
            UseVelocityFeedback,
            CalculateFromPositionFeedback
        }

        /// <summary>
        /// Converts the managed choice to the native constant of the same name. For example,
        /// CalculateFromPositionFeedback returns the native CalculateFromPositionFeedback. The
        /// overload is selected purely by the argument's type, so passing a managed value always
        /// lands here.
        /// </summary>
        public static wmx3Api.Config.VelocityMonitorSource.T GetVelocityMonitorSource(Config.VelocityMonitorSource velMonSource)
        {
            // Starts at the native type's zero. A managed value outside the declared members, such
            // as (VelocityMonitorSource)7, matches no case and is returned as this zero rather
            // than raising an error.
            wmx3Api.Config.VelocityMonitorSource.T value = 0;
            switch (velMonSource)
            {
                case Config.VelocityMonitorSource.UseVelocityFeedback:
                    // global:: starts name lookup at the root namespace. This guarantees the
                    // native wmx3Api constant is named, never a member of the managed Config enums
                    // nested in this class.
                    value = global::wmx3Api.Config.VelocityMonitorSource.UseVelocityFeedback;
                    break;
                case Config.VelocityMonitorSource.CalculateFromPositionFeedback:
                    value = global::wmx3Api.Config.VelocityMonitorSource.CalculateFromPositionFeedback;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Reverse overload for values read back from the native side. It maps by name, so the
        /// managed numbers 0 and 1 are never compared with native numbers.
        /// </summary>
        public static Config.VelocityMonitorSource GetVelocityMonitorSource(wmx3Api.Config.VelocityMonitorSource.T velMonSource)
        {
            // Fallback for native codes without a case. Such a code comes back as
            // UseVelocityFeedback, so an unknown native value cannot survive a round trip through
            // the managed enum.
            Config.VelocityMonitorSource value = Config.VelocityMonitorSource.UseVelocityFeedback;
            switch (velMonSource)
            {
                case global::wmx3Api.Config.VelocityMonitorSource.UseVelocityFeedback:
                    value = Config.VelocityMonitorSource.UseVelocityFeedback;
                    break;
                case global::wmx3Api.Config.VelocityMonitorSource.CalculateFromPositionFeedback:
                    value = Config.VelocityMonitorSource.CalculateFromPositionFeedback;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Two-member direction. Positive is declared first, so it is 0 and is the direction a
        /// fresh HomeParam carries.
        /// </summary>
        public enum HomeDirection
        {
            Positive,
            Negative
        }

        /// <summary>
        /// Example: Negative maps to global::wmx3Api.Config.HomeDirection.Negative. An undeclared
        /// managed value returns the native zero. Which native member that zero corresponds to
        /// depends on the native enum, not on this code.
        /// </summary>
        public static wmx3Api.Config.HomeDirection.T GetHomeDirection(Config.HomeDirection homeDirection)
        {
            wmx3Api.Config.HomeDirection.T value = 0;
            switch (homeDirection)
            {
                case Config.HomeDirection.Positive:
                    value = global::wmx3Api.Config.HomeDirection.Positive;
                    break;
                case Config.HomeDirection.Negative:
                    value = global::wmx3Api.Config.HomeDirection.Negative;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Reads a native direction into the managed enum. Unrecognised native codes become
        /// Positive, the same member an unset managed field would hold, so the two situations
        /// cannot be told apart afterwards.
        /// </summary>
        public static Config.HomeDirection GetHomeDirection(wmx3Api.Config.HomeDirection.T homeDirection)
        {
            Config.HomeDirection value = Config.HomeDirection.Positive;
            switch (homeDirection)
            {
                case global::wmx3Api.Config.HomeDirection.Positive:
                    value = Config.HomeDirection.Positive;
                    break;
                case global::wmx3Api.Config.HomeDirection.Negative:
                    value = Config.HomeDirection.Negative;
                    break;
            }

            return value;
        }

        /// <summary>
        /// The largest enum here. Every member name has a same-named native constant. CurrentPos is
        /// 0 and is the default of HomeParam.HomeType. A new member needs a case in both
        /// GetHomeType overloads; without one it converts to the fallback in each direction.
        /// </summary>
        public enum HomeType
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
            MechanicalEndDetectionReverseZPulse
        }

        /// <summary>
        /// Flat lookup from managed to native by name. For example, HSZPulse (managed value 4)
        /// returns the native HSZPulse. The 4 itself is never passed on, so reordering this enum
        /// does not change what the native side receives, as long as every case stays.
        /// </summary>
        public static wmx3Api.Config.HomeType.T GetHomeType(Config.HomeType homeType)
        {
            // Stays the native zero only when the input matches none of the cases below, that is,
            // for a managed value cast from an undeclared number.
            wmx3Api.Config.HomeType.T value = 0;
            switch (homeType)
            {
                case Config.HomeType.CurrentPos:
                    value = global::wmx3Api.Config.HomeType.CurrentPos;
                    break;
                case Config.HomeType.ZPulse:
                    value = global::wmx3Api.Config.HomeType.ZPulse;
                    break;
                case Config.HomeType.HS:
                    value = global::wmx3Api.Config.HomeType.HS;
                    break;
                case Config.HomeType.HSHS:
                    value = global::wmx3Api.Config.HomeType.HSHS;
                    break;
                case Config.HomeType.HSZPulse:
                    value = global::wmx3Api.Config.HomeType.HSZPulse;
                    break;
                case Config.HomeType.HSReverseZPulse:
                    value = global::wmx3Api.Config.HomeType.HSReverseZPulse;
                    break;
                case Config.HomeType.HSOff:
                    value = global::wmx3Api.Config.HomeType.HSOff;
                    break;
                case Config.HomeType.HSOffZPulse:
                    value = global::wmx3Api.Config.HomeType.HSOffZPulse;
                    break;
                case Config.HomeType.HSOffReverseZPulse:
                    value = global::wmx3Api.Config.HomeType.HSOffReverseZPulse;
                    break;
                case Config.HomeType.LSReverseZPulse:
                    value = global::wmx3Api.Config.HomeType.LSReverseZPulse;
                    break;
                case Config.HomeType.NearLSReverseZPulse:
                    value = global::wmx3Api.Config.HomeType.NearLSReverseZPulse;
                    break;
                case Config.HomeType.ExternalLSReverseZPulse:
                    value = global::wmx3Api.Config.HomeType.ExternalLSReverseZPulse;
                    break;
                case Config.HomeType.TouchProbe:
                    value = global::wmx3Api.Config.HomeType.TouchProbe;
                    break;
                case Config.HomeType.HSTouchProbe:
                    value = global::wmx3Api.Config.HomeType.HSTouchProbe;
                    break;
                case Config.HomeType.LS:
                    value = global::wmx3Api.Config.HomeType.LS;
                    break;
                case Config.HomeType.NearLS:
                    value = global::wmx3Api.Config.HomeType.NearLS;
                    break;
                case Config.HomeType.ExternalLS:
                    value = global::wmx3Api.Config.HomeType.ExternalLS;
                    break;
                case Config.HomeType.MechanicalEndDetection:
                    value = global::wmx3Api.Config.HomeType.MechanicalEndDetection;
                    break;
                case Config.HomeType.MechanicalEndDetectionHS:
                    value = global::wmx3Api.Config.HomeType.MechanicalEndDetectionHS;
                    break;
                case Config.HomeType.MechanicalEndDetectionLS:
                    value = global::wmx3Api.Config.HomeType.MechanicalEndDetectionLS;
                    break;
                case Config.HomeType.MechanicalEndDetectionReverseZPulse:
                    value = global::wmx3Api.Config.HomeType.MechanicalEndDetectionReverseZPulse;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Reverse lookup for native home types. A native code that has no case below returns
        /// CurrentPos, the same result as a genuine native CurrentPos.
        /// </summary>
        public static Config.HomeType GetHomeType(wmx3Api.Config.HomeType.T homeType)
        {
            // Fallback result; chosen to match the first managed member, which is also the default
            // of a new HomeParam.
            Config.HomeType value = Config.HomeType.CurrentPos;
            switch (homeType)
            {
                case global::wmx3Api.Config.HomeType.CurrentPos:
                    value = Config.HomeType.CurrentPos;
                    break;
                case global::wmx3Api.Config.HomeType.ZPulse:
                    value = Config.HomeType.ZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.HS:
                    value = Config.HomeType.HS;
                    break;
                case global::wmx3Api.Config.HomeType.HSHS:
                    value = Config.HomeType.HSHS;
                    break;
                case global::wmx3Api.Config.HomeType.HSZPulse:
                    value = Config.HomeType.HSZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.HSReverseZPulse:
                    value = Config.HomeType.HSReverseZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.HSOff:
                    value = Config.HomeType.HSOff;
                    break;
                case global::wmx3Api.Config.HomeType.HSOffZPulse:
                    value = Config.HomeType.HSOffZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.HSOffReverseZPulse:
                    value = Config.HomeType.HSOffReverseZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.LSReverseZPulse:
                    value = Config.HomeType.LSReverseZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.NearLSReverseZPulse:
                    value = Config.HomeType.NearLSReverseZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.ExternalLSReverseZPulse:
                    value = Config.HomeType.ExternalLSReverseZPulse;
                    break;
                case global::wmx3Api.Config.HomeType.TouchProbe:
                    value = Config.HomeType.TouchProbe;
                    break;
                case global::wmx3Api.Config.HomeType.HSTouchProbe:
                    value = Config.HomeType.HSTouchProbe;
                    break;
                case global::wmx3Api.Config.HomeType.LS:
                    value = Config.HomeType.LS;
                    break;
                case global::wmx3Api.Config.HomeType.NearLS:
                    value = Config.HomeType.NearLS;
                    break;
                case global::wmx3Api.Config.HomeType.ExternalLS:
                    value = Config.HomeType.ExternalLS;
                    break;
                case global::wmx3Api.Config.HomeType.MechanicalEndDetection:
                    value = Config.HomeType.MechanicalEndDetection;
                    break;
                case global::wmx3Api.Config.HomeType.MechanicalEndDetectionHS:
                    value = Config.HomeType.MechanicalEndDetectionHS;
                    break;
                case global::wmx3Api.Config.HomeType.MechanicalEndDetectionLS:
                    value = Config.HomeType.MechanicalEndDetectionLS;
                    break;
                case global::wmx3Api.Config.HomeType.MechanicalEndDetectionReverseZPulse:
                    value = Config.HomeType.MechanicalEndDetectionReverseZPulse;
                    break;
            }
            return value;
        }

        /// <summary>
        /// One enum shared by every limit-type field in LimitParam: the plain, near, external and
        /// soft-limit variants, each with general, positive and negative forms. None is 0, so all
        /// of those fields start as None.
        /// </summary>
        public enum LimitSwitchType
        {
            None,
            ServoOff,
            DecServoOff,
            Dec,
            SlowDecServoOff,
            SlowDec,
            SeparatePositiveLSNegativeLS
        }

        /// <summary>
        /// Managed to native by name, e.g. SlowDec becomes the native SlowDec.
        /// SeparatePositiveLSNegativeLS is converted like any other member; this converter gives it
        /// no special meaning or extra handling.
        /// </summary>
        public static wmx3Api.Config.LimitSwitchType.T GetLimitSwitchType(Config.LimitSwitchType limitSwitchType)
        {
            // Native zero for managed values outside the declared members.
            wmx3Api.Config.LimitSwitchType.T value = 0;
            switch (limitSwitchType)
            {
                case Config.LimitSwitchType.None:
                    value = global::wmx3Api.Config.LimitSwitchType.None;
                    break;
                case Config.LimitSwitchType.ServoOff:
                    value = global::wmx3Api.Config.LimitSwitchType.ServoOff;
                    break;
                case Config.LimitSwitchType.DecServoOff:
                    value = global::wmx3Api.Config.LimitSwitchType.DecServoOff;
                    break;
                case Config.LimitSwitchType.Dec:
                    value = global::wmx3Api.Config.LimitSwitchType.Dec;
                    break;
                case Config.LimitSwitchType.SlowDecServoOff:
                    value = global::wmx3Api.Config.LimitSwitchType.SlowDecServoOff;
                    break;
                case Config.LimitSwitchType.SlowDec:
                    value = global::wmx3Api.Config.LimitSwitchType.SlowDec;
                    break;
                case Config.LimitSwitchType.SeparatePositiveLSNegativeLS:
                    value = global::wmx3Api.Config.LimitSwitchType.SeparatePositiveLSNegativeLS;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed. An unmatched native value becomes None, so a None result does not
        /// prove the native side reported None.
        /// </summary>
        public static Config.LimitSwitchType GetLimitSwitchType(wmx3Api.Config.LimitSwitchType.T limitSwitchType)
        {
            Config.LimitSwitchType value = Config.LimitSwitchType.None;
            switch (limitSwitchType)
            {
                case global::wmx3Api.Config.LimitSwitchType.None:
                    value = Config.LimitSwitchType.None;
                    break;
                case global::wmx3Api.Config.LimitSwitchType.ServoOff:
                    value = Config.LimitSwitchType.ServoOff;
                    break;
                case global::wmx3Api.Config.LimitSwitchType.DecServoOff:
                    value = Config.LimitSwitchType.DecServoOff;
                    break;
                case global::wmx3Api.Config.LimitSwitchType.Dec:
                    value = Config.LimitSwitchType.Dec;
                    break;
                case global::wmx3Api.Config.LimitSwitchType.SlowDecServoOff:
                    value = Config.LimitSwitchType.SlowDecServoOff;
                    break;
                case global::wmx3Api.Config.LimitSwitchType.SlowDec:
                    value = Config.LimitSwitchType.SlowDec;
                    break;
                case global::wmx3Api.Config.LimitSwitchType.SeparatePositiveLSNegativeLS:
                    value = Config.LimitSwitchType.SeparatePositiveLSNegativeLS;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Two members. Normal is 0, which LimitParam.LSDirection holds until it is set.
        /// </summary>
        public enum LimitSwitchDirection
        {
            Normal,
            Reverse
        }

        /// <summary>
        /// Normal and Reverse map to the native constants of the same names; any other managed
        /// value yields the native zero.
        /// </summary>
        public static wmx3Api.Config.LimitSwitchDirection.T GetLimitSwitchDirection(Config.LimitSwitchDirection limitSwitchDirection)
        {
            wmx3Api.Config.LimitSwitchDirection.T value = 0;
            switch (limitSwitchDirection)
            {
                case Config.LimitSwitchDirection.Normal:
                    value = global::wmx3Api.Config.LimitSwitchDirection.Normal;
                    break;
                case Config.LimitSwitchDirection.Reverse:
                    value = global::wmx3Api.Config.LimitSwitchDirection.Reverse;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Unknown native directions read back as Normal.
        /// </summary>
        public static Config.LimitSwitchDirection GetLimitSwitchDirection(wmx3Api.Config.LimitSwitchDirection.T limitSwitchDirection)
        {
            Config.LimitSwitchDirection value = Config.LimitSwitchDirection.Normal;
            switch (limitSwitchDirection)
            {
                case global::wmx3Api.Config.LimitSwitchDirection.Normal:
                    value = Config.LimitSwitchDirection.Normal;
                    break;
                case global::wmx3Api.Config.LimitSwitchDirection.Reverse:
                    value = Config.LimitSwitchDirection.Reverse;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Disabled is declared first and is 0, so MotionParam.ProhibitOvertravel starts out
        /// Disabled.
        /// </summary>
        public enum ProhibitOvertravelType
        {
            Disabled,
            ChangeDeceleration,
            ChangeInitialVelocity
        }

        /// <summary>
        /// The parameter is named type but is the managed enum, and overload resolution on it
        /// selects this managed-to-native direction. ChangeInitialVelocity, for example, returns
        /// the native ChangeInitialVelocity.
        /// </summary>
        public static wmx3Api.Config.ProhibitOvertravelType.T GetProhibitOvertravelType(Config.ProhibitOvertravelType type)
        {
            wmx3Api.Config.ProhibitOvertravelType.T value = 0;
            switch (type)
            {
                case Config.ProhibitOvertravelType.Disabled:
                    value = global::wmx3Api.Config.ProhibitOvertravelType.Disabled;
                    break;
                case Config.ProhibitOvertravelType.ChangeDeceleration:
                    value = global::wmx3Api.Config.ProhibitOvertravelType.ChangeDeceleration;
                    break;
                case Config.ProhibitOvertravelType.ChangeInitialVelocity:
                    value = global::wmx3Api.Config.ProhibitOvertravelType.ChangeInitialVelocity;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Returns Disabled both for the native Disabled and for any native value that has no case.
        /// Callers cannot use the result to distinguish the two.
        /// </summary>
        public static Config.ProhibitOvertravelType GetProhibitOvertravelType(wmx3Api.Config.ProhibitOvertravelType.T type)
        {
            Config.ProhibitOvertravelType value = Config.ProhibitOvertravelType.Disabled;
            switch (type)
            {
                case global::wmx3Api.Config.ProhibitOvertravelType.Disabled:
                    value = Config.ProhibitOvertravelType.Disabled;
                    break;
                case global::wmx3Api.Config.ProhibitOvertravelType.ChangeDeceleration:
                    value = Config.ProhibitOvertravelType.ChangeDeceleration;
                    break;
                case global::wmx3Api.Config.ProhibitOvertravelType.ChangeInitialVelocity:
                    value = Config.ProhibitOvertravelType.ChangeInitialVelocity;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Smoothing is 0 and is the starting value of MotionParam.LinearIntplOverrideType. The
        /// related LinearIntplOverrideSmoothPercent is a separate field that these converters never
        /// read or write.
        /// </summary>
        public enum LinearIntplOverrideType
        {
            Smoothing,
            Blending,
            FastBlending
        }

        /// <summary>
        /// Example: FastBlending becomes the native FastBlending. A managed value outside the three
        /// declared members gives the native zero.
        /// </summary>
        public static wmx3Api.Config.LinearIntplOverrideType.T GetLinearIntplOverrideType(Config.LinearIntplOverrideType type)
        {
            wmx3Api.Config.LinearIntplOverrideType.T value = 0;
            switch (type)
            {
                case Config.LinearIntplOverrideType.Smoothing:
                    value = global::wmx3Api.Config.LinearIntplOverrideType.Smoothing;
                    break;
                case Config.LinearIntplOverrideType.Blending:
                    value = global::wmx3Api.Config.LinearIntplOverrideType.Blending;
                    break;
                case Config.LinearIntplOverrideType.FastBlending:
                    value = global::wmx3Api.Config.LinearIntplOverrideType.FastBlending;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Falls back to Smoothing for any native value not listed below.
        /// </summary>
        public static Config.LinearIntplOverrideType GetLinearIntplOverrideType(wmx3Api.Config.LinearIntplOverrideType.T type)
        {
            Config.LinearIntplOverrideType value = Config.LinearIntplOverrideType.Smoothing;
            switch (type)
            {
                case global::wmx3Api.Config.LinearIntplOverrideType.Smoothing:
                    value = Config.LinearIntplOverrideType.Smoothing;
                    break;
                case global::wmx3Api.Config.LinearIntplOverrideType.Blending:
                    value = Config.LinearIntplOverrideType.Blending;
                    break;
                case global::wmx3Api.Config.LinearIntplOverrideType.FastBlending:
                    value = Config.LinearIntplOverrideType.FastBlending;
                    break;
            }

            return value;
        }

        /// <summary>
        /// AxisLimit is declared first and so is 0, which is the initial
        /// MotionParam.LinearIntplProfileCalcMode.
        /// </summary>
        public enum LinearIntplProfileCalcMode
        {
            AxisLimit,
            MatchSlowestAxis,
            MatchFarthestAxis
        }

        /// <summary>
        /// Maps each of the three managed modes to the native constant with the same name. Unlisted
        /// managed values produce the native zero.
        /// </summary>
        public static wmx3Api.Config.LinearIntplProfileCalcMode.T GetLinearIntplProfileCalcMode(Config.LinearIntplProfileCalcMode mode)
        {
            wmx3Api.Config.LinearIntplProfileCalcMode.T value = 0;
            switch (mode)
            {
                case Config.LinearIntplProfileCalcMode.AxisLimit:
                    value = global::wmx3Api.Config.LinearIntplProfileCalcMode.AxisLimit;
                    break;
                case Config.LinearIntplProfileCalcMode.MatchSlowestAxis:
                    value = global::wmx3Api.Config.LinearIntplProfileCalcMode.MatchSlowestAxis;
                    break;
                case Config.LinearIntplProfileCalcMode.MatchFarthestAxis:
                    value = global::wmx3Api.Config.LinearIntplProfileCalcMode.MatchFarthestAxis;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed. For example, a native MatchFarthestAxis returns MatchFarthestAxis,
        /// and an unlisted native code returns AxisLimit.
        /// </summary>
        public static Config.LinearIntplProfileCalcMode GetLinearIntplProfileCalcMode(wmx3Api.Config.LinearIntplProfileCalcMode.T mode)
        {
            Config.LinearIntplProfileCalcMode value = Config.LinearIntplProfileCalcMode.AxisLimit;
            switch (mode)
            {
                case global::wmx3Api.Config.LinearIntplProfileCalcMode.AxisLimit:
                    value = Config.LinearIntplProfileCalcMode.AxisLimit;
                    break;
                case global::wmx3Api.Config.LinearIntplProfileCalcMode.MatchSlowestAxis:
                    value = Config.LinearIntplProfileCalcMode.MatchSlowestAxis;
                    break;
                case global::wmx3Api.Config.LinearIntplProfileCalcMode.MatchFarthestAxis:
                    value = Config.LinearIntplProfileCalcMode.MatchFarthestAxis;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Unlike the linear override enum, this one has no Smoothing member, so Blending is 0 here
        /// but 1 in LinearIntplOverrideType. Casting between the two enums would therefore shift
        /// members: (CircularIntplOverrideType)LinearIntplOverrideType.Blending is FastBlending.
        /// </summary>
        public enum CircularIntplOverrideType
        {
            Blending,
            FastBlending
        }

        /// <summary>
        /// Blending and FastBlending map to their native namesakes. Anything else returns the
        /// native zero.
        /// </summary>
        public static wmx3Api.Config.CircularIntplOverrideType.T GetCircularIntplOverrideType(Config.CircularIntplOverrideType type)
        {
            wmx3Api.Config.CircularIntplOverrideType.T value = 0;
            switch (type)
            {
                case Config.CircularIntplOverrideType.Blending:
                    value = global::wmx3Api.Config.CircularIntplOverrideType.Blending;
                    break;
                case Config.CircularIntplOverrideType.FastBlending:
                    value = global::wmx3Api.Config.CircularIntplOverrideType.FastBlending;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed, with Blending as the fallback for unmatched native values.
        /// </summary>
        public static Config.CircularIntplOverrideType GetCircularIntplOverrideType(wmx3Api.Config.CircularIntplOverrideType.T type)
        {
            Config.CircularIntplOverrideType value = Config.CircularIntplOverrideType.Blending;
            switch (type)
            {
                case global::wmx3Api.Config.CircularIntplOverrideType.Blending:
                    value = Config.CircularIntplOverrideType.Blending;
                    break;
                case global::wmx3Api.Config.CircularIntplOverrideType.FastBlending:
                    value = Config.CircularIntplOverrideType.FastBlending;
                    break;
            }

            return value;
        }

        /// <summary>
        /// NoAction is 0 and is the default of AlarmParam.FollowingErrorType.
        /// </summary>
        public enum FollowingErrorAlarmType
        {
            NoAction,
            QuickStop,
            ServoOff
        }

        /// <summary>
        /// Each of the three managed members has a same-named native constant. Any other value
        /// gives the native zero.
        /// </summary>
        public static wmx3Api.Config.FollowingErrorAlarmType.T GetFollowingErrorAlarmType(Config.FollowingErrorAlarmType followingErrorAlarmType)
        {
            wmx3Api.Config.FollowingErrorAlarmType.T value = 0;
            switch (followingErrorAlarmType)
            {
                case Config.FollowingErrorAlarmType.NoAction:
                    value = global::wmx3Api.Config.FollowingErrorAlarmType.NoAction;
                    break;
                case Config.FollowingErrorAlarmType.QuickStop:
                    value = global::wmx3Api.Config.FollowingErrorAlarmType.QuickStop;
                    break;
                case Config.FollowingErrorAlarmType.ServoOff:
                    value = global::wmx3Api.Config.FollowingErrorAlarmType.ServoOff;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native values with no case below become NoAction.
        /// </summary>
        public static Config.FollowingErrorAlarmType GetFollowingErrorAlarmType(wmx3Api.Config.FollowingErrorAlarmType.T followingErrorAlarmType)
        {
            Config.FollowingErrorAlarmType value = Config.FollowingErrorAlarmType.NoAction;
            switch (followingErrorAlarmType)
            {
                case global::wmx3Api.Config.FollowingErrorAlarmType.NoAction:
                    value = Config.FollowingErrorAlarmType.NoAction;
                    break;
                case global::wmx3Api.Config.FollowingErrorAlarmType.QuickStop:
                    value = Config.FollowingErrorAlarmType.QuickStop;
                    break;
                case global::wmx3Api.Config.FollowingErrorAlarmType.ServoOff:
                    value = Config.FollowingErrorAlarmType.ServoOff;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Repeats the three FollowingErrorAlarmType members with the same managed numbers
        /// (NoAction 0, QuickStop 1, ServoOff 2) and adds Warning as 3. Its native type is
        /// separate, so each enum still goes through its own converter pair.
        /// </summary>
        public enum VelocityFollowingErrorAlarmType
        {
            NoAction,
            QuickStop,
            ServoOff,
            Warning
        }

        /// <summary>
        /// The method name differs from the name of the enum it converts, so a search for the
        /// enum's name will not find this converter. Warning maps to the native Warning; undeclared
        /// managed values return the native zero.
        /// </summary>
        public static wmx3Api.Config.VelocityFollowingErrorAlarmType.T GetVelFollowingErrorAlarmType(Config.VelocityFollowingErrorAlarmType velFollowingErrorAlarmType)
        {
            wmx3Api.Config.VelocityFollowingErrorAlarmType.T value = 0;
            switch (velFollowingErrorAlarmType)
            {
                case Config.VelocityFollowingErrorAlarmType.NoAction:
                    value = global::wmx3Api.Config.VelocityFollowingErrorAlarmType.NoAction;
                    break;
                case Config.VelocityFollowingErrorAlarmType.QuickStop:
                    value = global::wmx3Api.Config.VelocityFollowingErrorAlarmType.QuickStop;
                    break;
                case Config.VelocityFollowingErrorAlarmType.ServoOff:
                    value = global::wmx3Api.Config.VelocityFollowingErrorAlarmType.ServoOff;
                    break;
                case Config.VelocityFollowingErrorAlarmType.Warning:
                    value = global::wmx3Api.Config.VelocityFollowingErrorAlarmType.Warning;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Reverse lookup. A native Warning returns Warning, and unlisted native codes return
        /// NoAction.
        /// </summary>
        public static Config.VelocityFollowingErrorAlarmType GetVelFollowingErrorAlarmType(wmx3Api.Config.VelocityFollowingErrorAlarmType.T velFollowingErrorAlarmType)
        {
            Config.VelocityFollowingErrorAlarmType value = Config.VelocityFollowingErrorAlarmType.NoAction;
            switch (velFollowingErrorAlarmType)
            {
                case global::wmx3Api.Config.VelocityFollowingErrorAlarmType.NoAction:
                    value = Config.VelocityFollowingErrorAlarmType.NoAction;
                    break;
                case global::wmx3Api.Config.VelocityFollowingErrorAlarmType.QuickStop:
                    value = Config.VelocityFollowingErrorAlarmType.QuickStop;
                    break;
                case global::wmx3Api.Config.VelocityFollowingErrorAlarmType.ServoOff:
                    value = Config.VelocityFollowingErrorAlarmType.ServoOff;
                    break;
                case global::wmx3Api.Config.VelocityFollowingErrorAlarmType.Warning:
                    value = Config.VelocityFollowingErrorAlarmType.Warning;
                    break;
            }

            return value;
        }

        /// <summary>
        /// None is 0 and is the default of SyncParam.SyncCompensationMode.
        /// </summary>
        public enum SyncCompensationMode
        {
            None,
            VelocityOffset,
            SymmetricVelocityOffset
        }

        /// <summary>
        /// Translates each of the three modes by name, e.g. SymmetricVelocityOffset to the native
        /// SymmetricVelocityOffset. Out-of-range managed input returns the native zero.
        /// </summary>
        public static wmx3Api.Config.SyncCompensationMode.T GetSyncCompensationMode(Config.SyncCompensationMode syncCompensationMode)
        {
            wmx3Api.Config.SyncCompensationMode.T value = 0;
            switch (syncCompensationMode)
            {
                case Config.SyncCompensationMode.None:
                    value = global::wmx3Api.Config.SyncCompensationMode.None;
                    break;
                case Config.SyncCompensationMode.VelocityOffset:
                    value = global::wmx3Api.Config.SyncCompensationMode.VelocityOffset;
                    break;
                case Config.SyncCompensationMode.SymmetricVelocityOffset:
                    value = global::wmx3Api.Config.SyncCompensationMode.SymmetricVelocityOffset;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed, falling back to None for unknown native codes.
        /// </summary>
        public static Config.SyncCompensationMode GetSyncCompensationMode(wmx3Api.Config.SyncCompensationMode.T syncCompensationMode)
        {
            Config.SyncCompensationMode value = Config.SyncCompensationMode.None;
            switch (syncCompensationMode)
            {
                case global::wmx3Api.Config.SyncCompensationMode.None:
                    value = Config.SyncCompensationMode.None;
                    break;
                case global::wmx3Api.Config.SyncCompensationMode.VelocityOffset:
                    value = Config.SyncCompensationMode.VelocityOffset;
                    break;
                case global::wmx3Api.Config.SyncCompensationMode.SymmetricVelocityOffset:
                    value = Config.SyncCompensationMode.SymmetricVelocityOffset;
                    break;
            }

            return value;
        }

        /// <summary>
        /// NoAction is 0 and is the default of SyncParam.MasterDesyncType. This enum has no
        /// ResolveSync member; only SlaveDesyncType declares one.
        /// </summary>
        public enum MasterDesyncType
        {
            NoAction,
            ServoOff,
            DecServoOff,
            Dec
        }

        /// <summary>
        /// Maps the four managed members to their native namesakes. An undeclared value, for
        /// example 4 obtained by casting SlaveDesyncType.ResolveSync, matches no case and returns
        /// the native zero.
        /// </summary>
        public static wmx3Api.Config.MasterDesyncType.T GetMasterDesyncType(Config.MasterDesyncType masterDesyncType)
        {
            wmx3Api.Config.MasterDesyncType.T value = 0;
            switch (masterDesyncType)
            {
                case Config.MasterDesyncType.NoAction:
                    value = global::wmx3Api.Config.MasterDesyncType.NoAction;
                    break;
                case Config.MasterDesyncType.ServoOff:
                    value = global::wmx3Api.Config.MasterDesyncType.ServoOff;
                    break;
                case Config.MasterDesyncType.DecServoOff:
                    value = global::wmx3Api.Config.MasterDesyncType.DecServoOff;
                    break;
                case Config.MasterDesyncType.Dec:
                    value = global::wmx3Api.Config.MasterDesyncType.Dec;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed, with NoAction as the fallback.
        /// </summary>
        public static Config.MasterDesyncType GetMasterDesyncType(wmx3Api.Config.MasterDesyncType.T masterDesyncType)
        {
            Config.MasterDesyncType value = Config.MasterDesyncType.NoAction;
            switch (masterDesyncType)
            {
                case global::wmx3Api.Config.MasterDesyncType.NoAction:
                    value = Config.MasterDesyncType.NoAction;
                    break;
                case global::wmx3Api.Config.MasterDesyncType.ServoOff:
                    value = Config.MasterDesyncType.ServoOff;
                    break;
                case global::wmx3Api.Config.MasterDesyncType.DecServoOff:
                    value = Config.MasterDesyncType.DecServoOff;
                    break;
                case global::wmx3Api.Config.MasterDesyncType.Dec:
                    value = Config.MasterDesyncType.Dec;
                    break;
            }

            return value;
        }

        /// <summary>
        /// The first four members repeat MasterDesyncType with the same numbers 0 to 3; ResolveSync
        /// (4) exists only here. A slave setting cast to the master enum therefore yields an
        /// undeclared value for ResolveSync.
        /// </summary>
        public enum SlaveDesyncType
        {
            NoAction,
            ServoOff,
            DecServoOff,
            Dec,
            ResolveSync
        }

        /// <summary>
        /// ResolveSync maps to the native ResolveSync, and the other four members map by name.
        /// Unlisted managed values give the native zero.
        /// </summary>
        public static wmx3Api.Config.SlaveDesyncType.T GetSlaveDesyncType(Config.SlaveDesyncType slaveDesyncType)
        {
            wmx3Api.Config.SlaveDesyncType.T value = 0;
            switch (slaveDesyncType)
            {
                case Config.SlaveDesyncType.NoAction:
                    value = global::wmx3Api.Config.SlaveDesyncType.NoAction;
                    break;
                case Config.SlaveDesyncType.ServoOff:
                    value = global::wmx3Api.Config.SlaveDesyncType.ServoOff;
                    break;
                case Config.SlaveDesyncType.DecServoOff:
                    value = global::wmx3Api.Config.SlaveDesyncType.DecServoOff;
                    break;
                case Config.SlaveDesyncType.Dec:
                    value = global::wmx3Api.Config.SlaveDesyncType.Dec;
                    break;
                case Config.SlaveDesyncType.ResolveSync:
                    value = global::wmx3Api.Config.SlaveDesyncType.ResolveSync;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed. An unmatched native value becomes NoAction.
        /// </summary>
        public static Config.SlaveDesyncType GetSlaveDesyncType(wmx3Api.Config.SlaveDesyncType.T slaveDesyncType)
        {
            Config.SlaveDesyncType value = Config.SlaveDesyncType.NoAction;
            switch (slaveDesyncType)
            {
                case global::wmx3Api.Config.SlaveDesyncType.NoAction:
                    value = Config.SlaveDesyncType.NoAction;
                    break;
                case global::wmx3Api.Config.SlaveDesyncType.ServoOff:
                    value = Config.SlaveDesyncType.ServoOff;
                    break;
                case global::wmx3Api.Config.SlaveDesyncType.DecServoOff:
                    value = Config.SlaveDesyncType.DecServoOff;
                    break;
                case global::wmx3Api.Config.SlaveDesyncType.Dec:
                    value = Config.SlaveDesyncType.Dec;
                    break;
                case global::wmx3Api.Config.SlaveDesyncType.ResolveSync:
                    value = Config.SlaveDesyncType.ResolveSync;
                    break;
            }

            return value;
        }

        /// <summary>
        /// None is 0 and is the starting SensorParam.SensorType.
        /// </summary>
        public enum SensorType
        {
            None,
            AnalogData,
            AxisData
        }

        /// <summary>
        /// Translates the three sensor types by name. For example, AxisData becomes the native
        /// AxisData.
        /// </summary>
        public static wmx3Api.Config.SensorType.T GetSensorType(Config.SensorType sensorType)
        {
            wmx3Api.Config.SensorType.T value = 0;
            switch (sensorType)
            {
                case Config.SensorType.None:
                    value = global::wmx3Api.Config.SensorType.None;
                    break;
                case Config.SensorType.AnalogData:
                    value = global::wmx3Api.Config.SensorType.AnalogData;
                    break;
                case Config.SensorType.AxisData:
                    value = global::wmx3Api.Config.SensorType.AxisData;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed, returning None for native codes that have no case.
        /// </summary>
        public static Config.SensorType GetSensorType(wmx3Api.Config.SensorType.T sensorType)
        {
            Config.SensorType value = Config.SensorType.None;
            switch (sensorType)
            {
                case global::wmx3Api.Config.SensorType.None:
                    value = Config.SensorType.None;
                    break;
                case global::wmx3Api.Config.SensorType.AnalogData:
                    value = Config.SensorType.AnalogData;
                    break;
                case global::wmx3Api.Config.SensorType.AxisData:
                    value = Config.SensorType.AxisData;
                    break;
            }

            return value;
        }

        /// <summary>
        /// The managed values are just 0 to 4 in declaration order and encode no byte width.
        /// SensorParamFeedback_AnalogData.Type starts as None.
        /// </summary>
        public enum AnalogDataType
        {
            None,
            Char,
            Short,
            Int,
            LongLong
        }

        /// <summary>
        /// Maps each member to the native constant of the same name; for example, Short becomes the
        /// native Short. Any width meaning comes only from that native constant, never from the
        /// managed number.
        /// </summary>
        public static wmx3Api.Config.AnalogDataType.T GetAnalogDataType(Config.AnalogDataType analogDataType)
        {
            wmx3Api.Config.AnalogDataType.T value = 0;
            switch (analogDataType)
            {
                case Config.AnalogDataType.None:
                    value = global::wmx3Api.Config.AnalogDataType.None;
                    break;
                case Config.AnalogDataType.Char:
                    value = global::wmx3Api.Config.AnalogDataType.Char;
                    break;
                case Config.AnalogDataType.Short:
                    value = global::wmx3Api.Config.AnalogDataType.Short;
                    break;
                case Config.AnalogDataType.Int:
                    value = global::wmx3Api.Config.AnalogDataType.Int;
                    break;
                case Config.AnalogDataType.LongLong:
                    value = global::wmx3Api.Config.AnalogDataType.LongLong;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed, with None for unmatched native values.
        /// </summary>
        public static Config.AnalogDataType GetAnalogDataType(wmx3Api.Config.AnalogDataType.T analogDataType)
        {
            Config.AnalogDataType value = Config.AnalogDataType.None;
            switch (analogDataType)
            {
                case global::wmx3Api.Config.AnalogDataType.None:
                    value = Config.AnalogDataType.None;
                    break;
                case global::wmx3Api.Config.AnalogDataType.Char:
                    value = Config.AnalogDataType.Char;
                    break;
                case global::wmx3Api.Config.AnalogDataType.Short:
                    value = Config.AnalogDataType.Short;
                    break;
                case global::wmx3Api.Config.AnalogDataType.Int:
                    value = Config.AnalogDataType.Int;
                    break;
                case global::wmx3Api.Config.AnalogDataType.LongLong:
                    value = Config.AnalogDataType.LongLong;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Common base of the two sensor feedback variants. It owns no resources, so Dispose only
        /// runs the standard pattern; a derived class can override Dispose(bool) to add cleanup.
        /// </summary>
        public class SensorParamFeedback : IDisposable
        {
            /// <summary>
            /// Virtual hook that Dispose calls with disposing set to true; its body is empty here.
            /// The MarshalAs U1 attribute declares the bool as a one-byte value for interop
            /// marshalling.
            /// </summary>
            protected virtual void Dispose(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
                bool disposing)
            {
            }

            /// <summary>
            /// Runs the hook and then GC.SuppressFinalize, which tells the runtime not to run a
            /// finalizer for this object. Calling Dispose repeatedly just repeats the empty hook.
            /// </summary>
            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Plain holder for analog feedback settings. Fields start at 0, None, 0.0 and 0.0, and
        /// nothing here checks that Minimum is below Maximum.
        /// </summary>
        public class SensorParamFeedback_AnalogData : Config.SensorParamFeedback
        {
            public int ByteAddress;
            public Config.AnalogDataType Type;
            public double Minimum;
            public double Maximum;
        }

        /// <summary>
        /// None is 0 and is the starting SensorParamFeedback_AxisData.Type.
        /// </summary>
        public enum AxisDataType
        {
            None,
            Position,
            Velocity,
            Torque
        }

        /// <summary>
        /// Maps each of the four managed axis data types to its native namesake; unlisted values
        /// return the native zero.
        /// </summary>
        public static wmx3Api.Config.AxisDataType.T GetAxisDataType(Config.AxisDataType axisDataType)
        {
            wmx3Api.Config.AxisDataType.T value = 0;
            switch (axisDataType)
            {
                case Config.AxisDataType.None:
                    value = global::wmx3Api.Config.AxisDataType.None;
                    break;
                case Config.AxisDataType.Position:
                    value = global::wmx3Api.Config.AxisDataType.Position;
                    break;
                case Config.AxisDataType.Velocity:
                    value = global::wmx3Api.Config.AxisDataType.Velocity;
                    break;
                case Config.AxisDataType.Torque:
                    value = global::wmx3Api.Config.AxisDataType.Torque;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed; an unmatched native code returns None.
        /// </summary>
        public static Config.AxisDataType GetAxisDataType(wmx3Api.Config.AxisDataType.T axisDataType)
        {
            Config.AxisDataType value = Config.AxisDataType.None;
            switch (axisDataType)
            {
                case global::wmx3Api.Config.AxisDataType.None:
                    value = Config.AxisDataType.None;
                    break;
                case global::wmx3Api.Config.AxisDataType.Position:
                    value = Config.AxisDataType.Position;
                    break;
                case global::wmx3Api.Config.AxisDataType.Velocity:
                    value = Config.AxisDataType.Velocity;
                    break;
                case global::wmx3Api.Config.AxisDataType.Torque:
                    value = Config.AxisDataType.Torque;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Holds an axis number and a data type. Axis is a plain int that defaults to 0 and is not
        /// compared against Constants.MaxAxes here.
        /// </summary>
        public class SensorParamFeedback_AxisData : Config.SensorParamFeedback
        {
            public int Axis;
            public Config.AxisDataType Type;
        }

        /// <summary>
        /// Keeps both feedback variants side by side. Both are created lazily, so reading either
        /// property never yields null.
        /// </summary>
        public class SensorParam
        {
            public Config.SensorType SensorType;
            public double Minimum;
            public double Maximum;
            public double Offset;

            /// <summary>
            /// Backing field that stays null until the getter first runs or a value is assigned.
            /// </summary>
            private Config.SensorParamFeedback_AnalogData _Feedback_AnalogData;

            /// <summary>
            /// The getter builds a default instance on first access and returns that same object
            /// afterwards, so edits made through the property persist. Assigning null resets it:
            /// the next read creates a new empty object, and the earlier values are gone.
            /// </summary>
            public Config.SensorParamFeedback_AnalogData Feedback_AnalogData
            {
                get
                {
                    if (_Feedback_AnalogData == null)
                        _Feedback_AnalogData = new Config.SensorParamFeedback_AnalogData();
                    return _Feedback_AnalogData;
                }

                set
                {
                    _Feedback_AnalogData = value;
                }
            }

            private Config.SensorParamFeedback_AxisData _Feedback_AxisData;

            /// <summary>
            /// Same lazy pattern as Feedback_AnalogData. Disposing the returned object only runs
            /// the empty base hook, since this subclass does not override it.
            /// </summary>
            public Config.SensorParamFeedback_AxisData Feedback_AxisData
            {
                get
                {
                    if (_Feedback_AxisData == null)
                        _Feedback_AxisData = new Config.SensorParamFeedback_AxisData();
                    return _Feedback_AxisData;
                }

                set
                {
                    _Feedback_AxisData = value;
                }
            }
        }

        /// <summary>
        /// The constructor fills both members, so Pid and Sensor are non-null on a new object. They
        /// are public fields, however, and a caller can still replace either with null afterwards.
        /// </summary>
        public class ClosedLoopParam
        {
            public Config.PidParam Pid;
            public Config.SensorParam Sensor;

            public ClosedLoopParam()
            {
                this.Pid = new Config.PidParam();
                this.Sensor = new Config.SensorParam();
            }
        }

        /// <summary>
        /// System-wide flight recorder switches. The three single flags start false.
        /// </summary>
        public class FlightRecorderParam
        {
            public bool EnableFlightRecorder;
            public bool FlightRecorderTimeStamp;
            public bool[] CollectAxisFlightRecorderData;
            public bool TriggerFlightRecorderOnAmpAlarm;

            public FlightRecorderParam()
            {
                // One flag per axis, indexed from 0 to Constants.MaxAxes - 1, all false until set.
                this.CollectAxisFlightRecorderData = new bool[Constants.MaxAxes];
            }
        }

        /// <summary>
        /// System-wide emergency stop settings. The signal source and the status destination are
        /// each described by a byte address plus a bit address, and both are stored as given.
        /// </summary>
        public class EmergencyStopParam
        {
            public double[] EStopDec;
            public bool EnableEStopSignal;
            public Config.EStopSignalSource EStopSignalSource;
            public EStopLevel EStopSignalLevel;
            public bool InvertEStopSignalPolarity;
            /// <summary>
            /// The input signal's location: a byte address here and a bit within that byte in the
            /// next field. EStopSignalSource chooses among input, output and user memory.
            /// </summary>
            public uint EStopSignalByteAddress;
            public byte EStopSignalBitAddress;
            public bool EnableEStopStatusSignal;
            public Config.EStopStatusSignalDestination EStopStatusSignalDestination;
            public bool InvertEStopStatusSignalPolarity;
            /// <summary>
            /// The status output's location, with the same byte and bit split as the input signal.
            /// EStopStatusSignalDestination chooses where it is written.
            /// </summary>
            public uint EStopStatusSignalByteAddress;
            public byte EStopStatusSignalBitAddress;
            public Config.EStopLevel1Type EStopLevel1Type;

            public EmergencyStopParam()
            {
                // Per-axis deceleration values, Constants.MaxAxes long and all 0.0 until set.
                this.EStopDec = new double[Constants.MaxAxes];
            }
        }

        /// <summary>
        /// Input is 0 and is the default EmergencyStopParam.EStopSignalSource.
        /// </summary>
        public enum EStopSignalSource
        {
            Input,
            Output,
            UserMemory
        }

        /// <summary>
        /// Translates Input, Output and UserMemory to the native constants of the same names. Other
        /// values return the native zero.
        /// </summary>
        public static wmx3Api.Config.EStopSignalSource.T GetEStopSignalSource(Config.EStopSignalSource eStopSignalSource)
        {
            wmx3Api.Config.EStopSignalSource.T value = 0;
            switch (eStopSignalSource)
            {
                case Config.EStopSignalSource.Input:
                    value = global::wmx3Api.Config.EStopSignalSource.Input;
                    break;
                case Config.EStopSignalSource.Output:
                    value = global::wmx3Api.Config.EStopSignalSource.Output;
                    break;
                case Config.EStopSignalSource.UserMemory:
                    value = global::wmx3Api.Config.EStopSignalSource.UserMemory;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed, with Input as the fallback for unknown native codes.
        /// </summary>
        public static Config.EStopSignalSource GetEStopSignalSource(wmx3Api.Config.EStopSignalSource.T eStopSignalSource)
        {
            Config.EStopSignalSource value = Config.EStopSignalSource.Input;
            switch (eStopSignalSource)
            {
                case global::wmx3Api.Config.EStopSignalSource.Input:
                    value = Config.EStopSignalSource.Input;
                    break;
                case global::wmx3Api.Config.EStopSignalSource.Output:
                    value = Config.EStopSignalSource.Output;
                    break;
                case global::wmx3Api.Config.EStopSignalSource.UserMemory:
                    value = Config.EStopSignalSource.UserMemory;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Has no Input member, so Output is 0 here while Output is 1 in EStopSignalSource. The two
        /// enums must therefore not be cast into each other.
        /// </summary>
        public enum EStopStatusSignalDestination
        {
            Output,
            UserMemory
        }

        /// <summary>
        /// Maps Output and UserMemory to their native namesakes. An undeclared managed value such
        /// as 2 returns the native zero.
        /// </summary>
        public static wmx3Api.Config.EStopStatusSignalDestination.T GetEStopStatusSignalDestination(Config.EStopStatusSignalDestination eStopStatusSignalDestination)
        {
            wmx3Api.Config.EStopStatusSignalDestination.T value = 0;
            switch (eStopStatusSignalDestination)
            {
                case Config.EStopStatusSignalDestination.Output:
                    value = global::wmx3Api.Config.EStopStatusSignalDestination.Output;
                    break;
                case Config.EStopStatusSignalDestination.UserMemory:
                    value = global::wmx3Api.Config.EStopStatusSignalDestination.UserMemory;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed; unmatched native values become Output.
        /// </summary>
        public static Config.EStopStatusSignalDestination GetEStopStatusSignalDestination(wmx3Api.Config.EStopStatusSignalDestination.T eStopStatusSignalDestination)
        {
            Config.EStopStatusSignalDestination value = Config.EStopStatusSignalDestination.Output;
            switch (eStopStatusSignalDestination)
            {
                case global::wmx3Api.Config.EStopStatusSignalDestination.Output:
                    value = Config.EStopStatusSignalDestination.Output;
                    break;
                case global::wmx3Api.Config.EStopStatusSignalDestination.UserMemory:
                    value = Config.EStopStatusSignalDestination.UserMemory;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Dec is 0 and is the default of EmergencyStopParam.EStopLevel1Type.
        /// </summary>
        public enum EStopLevel1Type
        {
            Dec,
            DecServoOff
        }

        /// <summary>
        /// Dec and DecServoOff map to the native constants with the same names. Anything else gives
        /// the native zero.
        /// </summary>
        public static wmx3Api.Config.EStopLevel1Type.T GetEStopLevel1Type(Config.EStopLevel1Type eStopLevel1Type)
        {
            wmx3Api.Config.EStopLevel1Type.T value = 0;
            switch (eStopLevel1Type)
            {
                case Config.EStopLevel1Type.Dec:
                    value = global::wmx3Api.Config.EStopLevel1Type.Dec;
                    break;
                case Config.EStopLevel1Type.DecServoOff:
                    value = global::wmx3Api.Config.EStopLevel1Type.DecServoOff;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Native to managed, returning Dec for native codes without a case.
        /// </summary>
        public static Config.EStopLevel1Type GetEStopLevel1Type(wmx3Api.Config.EStopLevel1Type.T eStopLevel1Type)
        {
            Config.EStopLevel1Type value = Config.EStopLevel1Type.Dec;
            switch (eStopLevel1Type)
            {
                case global::wmx3Api.Config.EStopLevel1Type.Dec:
                    value = Config.EStopLevel1Type.Dec;
                    break;
                case global::wmx3Api.Config.EStopLevel1Type.DecServoOff:
                    value = Config.EStopLevel1Type.DecServoOff;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Gathers one of each per-axis parameter object for every axis, plus the two system-wide
        /// objects, into a single tree.
        /// </summary>
        public class SystemParam
        {
            public Config.FeedbackParam[] FeedbackParam;
            public Config.HomeParam[] HomeParam;
            public Config.LimitParam[] LimitParam;
            public Config.MotionParam[] MotionParam;
            public Config.AlarmParam[] AlarmParam;
            public Config.SyncParam[] SyncParam;
            public Config.ClosedLoopParam[] ClosedLoopParam;
            public Config.FlightRecorderParam FlightRecorderParam;
            public Config.EmergencyStopParam EmergencyStopParam;

            /// <summary>
            /// Allocates seven arrays of Constants.MaxAxes slots each and then fills every slot
            /// with a new object. After construction, any element, for example
            /// HomeParam[i].HomeType, can be written for a valid i without a null check. For N axes
            /// this builds 7N element objects, and each ClosedLoopParam adds its own PidParam and
            /// SensorParam.
            /// </summary>
            public SystemParam()
            {
                this.FeedbackParam = new Config.FeedbackParam[Constants.MaxAxes];
                this.HomeParam = new Config.HomeParam[Constants.MaxAxes];
                this.LimitParam = new Config.LimitParam[Constants.MaxAxes];
                this.MotionParam = new Config.MotionParam[Constants.MaxAxes];
                this.AlarmParam = new Config.AlarmParam[Constants.MaxAxes];
                this.SyncParam = new Config.SyncParam[Constants.MaxAxes];
                this.ClosedLoopParam = new Config.ClosedLoopParam[Constants.MaxAxes];
                this.FlightRecorderParam = new Config.FlightRecorderParam();
                this.EmergencyStopParam = new Config.EmergencyStopParam();
                int i;
                // GetLength(0) is the length of the single dimension, which is Constants.MaxAxes
                // for every array created above.
                for (i = 0; (i < this.FeedbackParam.GetLength(0)); i = (i + 1))
                {
                    Config.FeedbackParam[] feedbackParams = this.FeedbackParam;
                    feedbackParams[i] = new Config.FeedbackParam();
                }
                int j;
                for (j = 0; (j < this.HomeParam.GetLength(0)); j = (j + 1))
                {
                    Config.HomeParam[] homeParams = this.HomeParam;
                    homeParams[j] = new Config.HomeParam();
                }
                int k;
                for (k = 0; (k < this.LimitParam.GetLength(0)); k = (k + 1))
                {
                    Config.LimitParam[] limitParams = this.LimitParam;
                    limitParams[k] = new Config.LimitParam();
                }
                int l;
                for (l = 0; (l < this.MotionParam.GetLength(0)); l = (l + 1))
                {
                    Config.MotionParam[] motionParams = this.MotionParam;
                    motionParams[l] = new Config.MotionParam();
                }
                int m;
                for (m = 0; (m < this.AlarmParam.GetLength(0)); m = (m + 1))
                {
                    Config.AlarmParam[] alarmParams = this.AlarmParam;
                    alarmParams[m] = new Config.AlarmParam();
                }
                int n;
                for (n = 0; (n < this.SyncParam.GetLength(0)); n = (n + 1))
                {
                    Config.SyncParam[] syncParams = this.SyncParam;
                    syncParams[n] = new Config.SyncParam();
                }
                int num;
                for (num = 0; (num < this.SyncParam.GetLength(0)); num = (num + 1))
                {
                    // Each ClosedLoopParam constructor in turn creates its PidParam and
                    // SensorParam, so this loop also produces two further objects per axis.
                    this.ClosedLoopParam[num] = new Config.ClosedLoopParam();
                }
            }
        }

        /// <summary>
        /// Uses a structure-of-arrays layout: each setting is its own array indexed by axis number.
        /// Axis i's values are spread across these arrays at index i, instead of being grouped in
        /// one object per axis as SystemParam does.
        /// </summary>
        public class AxisParam
        {
            public AxisCommandMode[] AxisCommandMode;
            public double[] GearRatioNumerator;
            public double[] GearRatioDenominator;
            public bool[] SingleTurnMode;
            public uint[] SingleTurnEncoderCount;
            public double[] MaxTrqLimit;
            public double[] NegativeTrqLimit;
            public double[] PositiveTrqLimit;
            public double[] AxisUnit;
            public double[] VelocityFeedforwardGain;
            public sbyte[] AxisPolarity;
            public double[] MaxMotorSpeed;
            public bool[] AbsoluteEncoderMode;
            public double[] AbsoluteEncoderHomeOffset;
            public bool[] EncoderRangeMode;
            public int[] EncoderRangeLow;
            public int[] EncoderRangeHigh;

            /// <summary>
            /// Each array is created with Constants.MaxAxes elements holding its type's zero:
            /// false, 0 or 0.0. AxisCommandMode entries start at that enum's zero value.
            /// </summary>
            public AxisParam()
            {
                this.AxisCommandMode = new AxisCommandMode[Constants.MaxAxes];
                this.GearRatioNumerator = new double[Constants.MaxAxes];
                this.GearRatioDenominator = new double[Constants.MaxAxes];
                this.SingleTurnMode = new bool[Constants.MaxAxes];
                this.SingleTurnEncoderCount = new uint[Constants.MaxAxes];
                this.MaxTrqLimit = new double[Constants.MaxAxes];
                this.NegativeTrqLimit = new double[Constants.MaxAxes];
                this.PositiveTrqLimit = new double[Constants.MaxAxes];
                this.AxisUnit = new double[Constants.MaxAxes];
                this.VelocityFeedforwardGain = new double[Constants.MaxAxes];
                this.AxisPolarity = new sbyte[Constants.MaxAxes];
                this.MaxMotorSpeed = new double[Constants.MaxAxes];
                this.AbsoluteEncoderMode = new bool[Constants.MaxAxes];
                this.AbsoluteEncoderHomeOffset = new double[Constants.MaxAxes];
                this.EncoderRangeMode = new bool[Constants.MaxAxes];
                this.EncoderRangeLow = new int[Constants.MaxAxes];
                this.EncoderRangeHigh = new int[Constants.MaxAxes];
            }
        }

        /// <summary>
        /// Per-axis feedback settings; SystemParam holds one instance per axis. Numeric fields
        /// start at 0.0, and VelocityMonitorSource starts at UseVelocityFeedback.
        /// </summary>
        public class FeedbackParam
        {
            public double InPosWidth;
            public double InPosWidth2;
            public double InPosWidth3;
            public double InPosWidth4;
            public double InPosWidth5;
            public Config.VelocityMonitorSource VelocityMonitorSource;
            public double PosSetWidth;
            public double DelayedPosSetWidth;
            public double DelayedPosSetMilliseconds;
        }

        /// <summary>
        /// Per-axis homing settings held as public fields with no validation. A new instance has
        /// HomeType CurrentPos, HomeDirection Positive, every velocity, acceleration and distance
        /// at 0.0, and every flag false.
        /// </summary>
        public class HomeParam
        {
            public Config.HomeType HomeType;
            public Config.HomeDirection HomeDirection;
            public double HomingVelocitySlow;
            public double HomingVelocitySlowAcc;
            public double HomingVelocitySlowDec;
            public double HomingVelocityFast;
            public double HomingVelocityFastAcc;
            public double HomingVelocityFastDec;
            public double HomingReverseDistance;
            public double HomeShiftVelocity;
            public double HomeShiftAcc;
            public double HomeShiftDec;
            public double HomeShiftDistance;
            public bool InvertHSPolarity;
            /// <summary>
            /// Unsigned, like ZPulseDistanceCheck below, so a negative count cannot be stored in
            /// either field.
            /// </summary>
            public uint MultipleZPulse;
            public bool RoundPosCmdAfterHoming;
            public bool PauseMode;
            public double MaxHSOnAtStartReverseDistance;
            public double MaxLSReverseDistance;
            public uint ZPulseDistanceCheck;
            public double HomePosition;
            public bool GantryHomingUseSlaveHS;
            public bool GantryHomingUseSlaveLS;
            public bool GantryHomingUseSlaveZPulse;
            public bool GantryHomingUseSlaveTouchProbe;
            public bool GantryHomingUseSlaveMechanicalEnd;
            /// <summary>
            /// The gantry flags are independent booleans that all start false. This class does not
            /// check them against each other or against HomeType.
            /// </summary>
            public bool GantryHomingRetainSyncOffset;
            public bool ImmediateStopAtLS;
            public double MechanicalEndDetectionPosDiff;
            public double MechanicalEndDetectionTimeMilliseconds;
            public bool MechanicalEndDetectionIgnoreLS;
            public double MechanicalEndDetectionFirstTorqueLimit;
            public double MechanicalEndDetectionSecondTorqueLimit;
            public bool OpenLoopHoming;
            public bool ClearHomeDoneOnServoOff;
            public bool ClearHomeDoneOnCommStop;
        }

        /// <summary>
        /// Per-axis limit settings. Every LimitSwitchType field starts as None and every polarity
        /// flag as false.
        /// </summary>
        public class LimitParam
        {
            public Config.LimitSwitchType LSType;
            public Config.LimitSwitchType PositiveLSType;
            public Config.LimitSwitchType NegativeLSType;
            public bool InvertPositiveLSPolarity;
            public bool InvertNegativeLSPolarity;
            public Config.LimitSwitchType NearLSType;
            public Config.LimitSwitchType NearPositiveLSType;
            public Config.LimitSwitchType NearNegativeLSType;
            /// <summary>
            /// Near and external switch locations are stored as plain int byte and bit numbers,
            /// with no range checks in this class.
            /// </summary>
            public int NearPositiveLSByte;
            public int NearPositiveLSBit;
            public bool InvertNearPositiveLSPolarity;
            public int NearNegativeLSByte;
            public int NearNegativeLSBit;
            public bool InvertNearNegativeLSPolarity;
            public Config.LimitSwitchType ExternalLSType;
            public Config.LimitSwitchType ExternalPositiveLSType;
            public Config.LimitSwitchType ExternalNegativeLSType;
            public int ExternalPositiveLSByte;
            public int ExternalPositiveLSBit;
            public bool InvertExternalPositiveLSPolarity;
            public int ExternalNegativeLSByte;
            public int ExternalNegativeLSBit;
            public bool InvertExternalNegativeLSPolarity;
            public Config.LimitSwitchType SoftLimitType;
            public Config.LimitSwitchType PositiveSoftLimitType;
            public Config.LimitSwitchType NegativeSoftLimitType;
            /// <summary>
            /// Soft limit positions are plain doubles. Nothing here requires SoftLimitPositivePos
            /// to exceed SoftLimitNegativePos.
            /// </summary>
            public double SoftLimitPositivePos;
            public double SoftLimitNegativePos;
            public double LSDec;
            public double LSSlowDec;
            public bool AllLSDuringHoming;
            public Config.LimitSwitchDirection LSDirection; // = Config.LimitSwitchDirection
        }

        /// <summary>
        /// Per-axis motion settings. Each Enable flag is separate from its value field, so setting
        /// GlobalStartingVelocity alone leaves EnableGlobalStartingVelocity false.
        /// </summary>
        public class MotionParam
        {
            public double QuickStopDec;
            public Config.ProhibitOvertravelType ProhibitOvertravel; // =Config.ProhibitOvertravelType
            public Config.LinearIntplOverrideType LinearIntplOverrideType; // => Config.LinearIntplOverrideType
            /// <summary>
            /// Unsigned, so a negative percentage cannot be stored; this class places no upper cap
            /// on it.
            /// </summary>
            public uint LinearIntplOverrideSmoothPercent;
            public Config.CircularIntplOverrideType CircularIntplOverrideType; // => Config.CircularIntplOverrideType
            public bool InterruptedIntplUseQuickStop;
            public bool SingleTurnReduceToHalfTurn;
            public bool EnableGlobalStartingVelocity;
            public double GlobalStartingVelocity;
            public bool EnableGlobalEndVelocity;
            public double GlobalEndVelocity;
            public bool EnableGlobalMinVelocity;
            public double GlobalMinVelocity;
            public bool EnableGlobalMovingAverageProfileTimeMilliseconds;
            public double GlobalMovingAverageProfileTimeMilliseconds;
            public bool APIWaitUntilMotionStart;
            public Config.LinearIntplProfileCalcMode LinearIntplProfileCalcMode; // => Config.LinearIntplProfileCalcMode
        }

        /// <summary>
        /// Per-axis alarm settings. Both alarm-type enums start at NoAction. ServoOnFollowingError
        /// is an int, while the other thresholds are doubles.
        /// </summary>
        public class AlarmParam
        {
            public double FollowingErrorStopped;
            public double FollowingErrorMoving;
            public Config.FollowingErrorAlarmType FollowingErrorType; // =Config.FollowingErrorAlarmType
            public double VelocityFollowingErrorStopped;
            public double VelocityFollowingErrorStoppedMilliseconds;
            public double VelocityFollowingErrorMoving;
            public double VelocityFollowingErrorMovingMilliseconds;
            public Config.VelocityFollowingErrorAlarmType VelocityFollowingErrorType; // => Config.VelocityFollowingErrorAlarmType
            public bool ServoOffDuringAmpAlarm;
            public int ServoOnFollowingError;
        }

        /// <summary>
        /// Per-axis synchronisation settings. InSyncWidth is an int, unlike the double widths in
        /// FeedbackParam. SyncCompensationMode starts at None, and both desync types start at
        /// NoAction.
        /// </summary>
        public class SyncParam
        {
            public int InSyncWidth;
            public double SyncGain;
            public Config.SyncCompensationMode SyncCompensationMode; // => Config.SyncCompensationMode
            public Config.MasterDesyncType MasterDesyncType; // => Config.MasterDesyncType
            public double MasterDesyncDec;
            public Config.SlaveDesyncType SlaveDesyncType; // => Config.SlaveDesyncType
            public double SlaveDesyncDec;
            public bool SyncLS;
            public bool MatchPos;
        }

        /// <summary>
        /// Gains and limits for one closed loop, all starting at 0.0. A ClosedLoopParam creates one
        /// of these in its constructor.
        /// </summary>
        public class PidParam
        {
            public double ProportionalGain;
            public double IntegralGain;
            public double DerivativeGain;
            public double DerivativeFilterTimeConstant;
            public double LimitIntegral;
            public double LimitOutput;
            public double Deadband;
            public double ControlOutputOffset;
        }

        /// <summary>
        /// Copies str into newly allocated unmanaged memory as null-terminated UTF-16 and writes
        /// the address into ptr. The caller owns that block and must release it with
        /// Marshal.FreeHGlobal; a null str yields IntPtr.Zero. The previous value of ptr is
        /// overwritten, so any block it pointed to has to be freed before the call.
        /// </summary>
        internal static void GetTchar(string str, ref IntPtr ptr)
        {
            nint val = Marshal.StringToHGlobalUni(str);
            ptr = val;
        }

        /// <summary>
        /// Has the same body as GetTchar, so it also produces UTF-16 under the same ownership rule.
        /// For example, "ab" takes 6 bytes: two characters plus a two-byte terminator.
        /// </summary>
        internal static void GetWchar(string str, ref IntPtr ptr)
        {
            nint val = Marshal.StringToHGlobalUni(str);
            ptr = val;
        }

        /// <summary>
        /// Uses StringToHGlobalAnsi instead, which converts through the system ANSI code page. In a
        /// single-byte code page, "ab" takes 3 bytes including the terminator, and characters that
        /// page cannot represent are not kept exactly. The block must still be released with
        /// Marshal.FreeHGlobal.
        /// </summary>
        internal static void GetChar(string str, ref IntPtr ptr)
        {
            nint val = Marshal.StringToHGlobalAnsi(str);
            ptr = val;
        }
    }
}
