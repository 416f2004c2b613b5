/*
 * Holds the parameters of one motion profile as public fields and builds them through static
 * factory methods, one family of Setup methods for each profile type handled here. Each family's
 * longest overload writes every field in an object initializer. It puts its arguments into the
 * fields that type uses and 0.0 into all the rest. Most families also have two shorter overloads
 * that delegate to the longest one, defaulting endVelocity, and then startingVelocity as well, to
 * 0.0. No method checks ranges or derives one field from another, so values are stored exactly as
 * passed. SetData copies every field from another Profile, which lets a caller overwrite an
 * existing object in place instead of replacing its reference.
 */
using System;

namespace WMX3ApiCLR
{
    /// <summary>
    /// A mutable parameter holder whose fields are all public and settable. Nothing ties the
    /// numeric fields to Type, so a profile changed after creation can hold values that the
    /// matching Setup method would have zeroed for that Type. The static Setup methods are the only
    /// code shown here that produces a profile whose unused fields are zeroed for its Type.
    /// </summary>
    public class Profile
    {
        /// <summary>
        /// Motion profile type. ::ProfileType
        /// </summary>
        public ProfileType Type;

        /// <summary>
        /// Profile of velocity [pulse/msec].
        /// </summary>
        public double Velocity;

        /// <summary>
        /// Acceleration value [pulse/ms/ms].
        /// </summary>
        public double Acc;

        /// <summary>
        /// Deceleration value [pulse/ms/ms].
        /// </summary>
        public double Dec;

        /// <summary>
        /// Acceleration jerk value [pulse/ms/ms/ms].
        /// </summary>
        public double JerkAcc;

        /// <summary>
        /// Deceleration jerk value [pulse/ms/ms/ms].
        /// </summary>
        public double JerkDec;

        /// <summary>
        /// Acceleration jerk ratio (%).
        /// </summary>
        public double JerkAccRatio;

        /// <summary>
        /// Deceleration jerk ratio (%).
        /// </summary>
        public double JerkDecRatio;

        /// <summary>
        /// Acceleration time [msec].
        /// </summary>
        public double AccTimeMilliseconds;

        /// <summary>
        /// Deceleration time [msec].
        /// </summary>
        public double DecTimeMilliseconds;

        /// <summary>
        /// Starting velocity [pulse/msec].
        /// </summary>
        public double StartingVelocity;

        /// <summary>
        /// End velocity [pulse/msec].
        /// </summary>
        public double EndVelocity;

        /// <summary>
        /// Second velocity [pulse/msec]. ::ProfileType::TwoVelocityTrapezoidal, ::ProfileType::TwoVelocitySCurve, ::ProfileType::TwoVelocityJerkRatio can use this value.
        /// </summary>
        public double SecondVelocity;

        /// <summary>
        /// Moving average smoothing filter time [msec]. ::ProfileType::TrapezoidalMAT Can use this value.
        /// The resulting final profile applied the moving average filter to the target command velocity profile during a motion.
        /// </summary>
        public double MovingAverageTimeMilliseconds;


        /// <summary>
        /// The body is empty, so every double field starts at 0.0 and Type starts at its type's
        /// default value. The object initializer in each full Setup method runs after this
        /// constructor and overwrites every field explicitly.
        /// </summary>
        public Profile()
        {
        }

        /// <summary>
        /// Copies all fourteen fields from profile into this instance, one assignment each,
        /// overwriting whatever was there, with no validation or merging. If profile is null, the
        /// first read throws NullReferenceException before any field of this instance has changed.
        /// Passing the instance to itself leaves it unchanged. A field added to the class has to be
        /// added here as well, or SetData will keep this instance's old value for it.
        /// </summary>
        public void SetData(Profile profile)
        {
            // Type is copied along with the numbers, so the receiver also takes on the source's
            // profile type. The double fields are copied by value, so later changes to the
            // source's numbers do not reach this instance.
            Type = profile.Type;
            Velocity = profile.Velocity;
            Acc = profile.Acc;
            Dec = profile.Dec;
            JerkAcc = profile.JerkAcc;
            JerkDec = profile.JerkDec;
            JerkAccRatio = profile.JerkAccRatio;
            JerkDecRatio = profile.JerkDecRatio;
            AccTimeMilliseconds = profile.AccTimeMilliseconds;
            DecTimeMilliseconds = profile.DecTimeMilliseconds;
            StartingVelocity = profile.StartingVelocity;
            EndVelocity = profile.EndVelocity;
            SecondVelocity = profile.SecondVelocity;
            MovingAverageTimeMilliseconds = profile.MovingAverageTimeMilliseconds;
        }

        /// <summary>
        /// Builds a rate-driven Trapezoidal profile. Velocity, Acc, Dec, StartingVelocity and
        /// EndVelocity come from the arguments, and every jerk, time, second-velocity and filter
        /// field is 0.0. For example, SetupTrapezoidal(100, 2, 4, 10, 0) yields Velocity 100, Acc
        /// 2, Dec 4, StartingVelocity 10, EndVelocity 0, and zero everywhere else. Zero or negative
        /// inputs are stored unchanged.
        /// </summary>
        public static Profile SetupTrapezoidal(double velocity, double acc, double dec,
            double startingVelocity, double endVelocity)
        {
            // Every field is named even where the constructor already left it at 0.0, so the
            // initializer reads as the full list of what this profile type sets. The same layout
            // repeats in each full Setup method below.
            Profile profile = new Profile
            {
                Type = ProfileType.Trapezoidal,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// The fourth argument is startingVelocity, not endVelocity. EndVelocity becomes 0.0, so
        /// SetupTrapezoidal(100, 2, 4, 10) equals SetupTrapezoidal(100, 2, 4, 10, 0).
        /// </summary>
        public static Profile SetupTrapezoidal(double velocity, double acc, double dec, double startingVelocity)
        {
            Profile profile = SetupTrapezoidal(velocity, acc, dec, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Both StartingVelocity and EndVelocity become 0.0. All parameters are doubles and the
        /// overloads differ only in count, so a nonzero endVelocity can only be given together with
        /// an explicit startingVelocity.
        /// </summary>
        public static Profile SetupTrapezoidal(double velocity, double acc, double dec)
        {
            Profile profile = SetupTrapezoidal(velocity, acc, dec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same arguments and field layout as SetupTrapezoidal; only Type = SCurve differs. For the
        /// same arguments the numeric fields of the two profiles are identical, and Type alone
        /// tells them apart.
        /// </summary>
        public static Profile SetupSCurve(double velocity, double acc, double dec,
            double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.SCurve,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// Delegates with EndVelocity 0.0; the fourth argument is startingVelocity.
        /// </summary>
        public static Profile SetupSCurve(double velocity, double acc, double dec, double startingVelocity)
        {
            Profile profile = SetupSCurve(velocity, acc, dec, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both StartingVelocity and EndVelocity set to 0.0.
        /// </summary>
        public static Profile SetupSCurve(double velocity, double acc, double dec)
        {
            Profile profile = SetupSCurve(velocity, acc, dec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Rate-driven like SetupTrapezoidal, plus jerkAccRatio and jerkDecRatio stored in the
        /// ratio fields, which the field docs give in percent. The absolute JerkAcc and JerkDec
        /// stay 0.0. For example, SetupJerkRatio(100, 2, 2, 50, 50) gives ratios of 50 and 50,
        /// StartingVelocity 0 and EndVelocity 0.
        /// </summary>
        public static Profile SetupJerkRatio(double velocity, double acc, double dec, double jerkAccRatio,
            double jerkDecRatio, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkRatio,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// The sixth argument is startingVelocity; EndVelocity becomes 0.0.
        /// </summary>
        public static Profile SetupJerkRatio(double velocity, double acc, double dec, double jerkAccRatio,
            double jerkDecRatio, double startingVelocity)
        {
            Profile profile = SetupJerkRatio(velocity, acc, dec, jerkAccRatio, jerkDecRatio, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// With five arguments both boundary velocities are 0.0 and the last two values are the
        /// jerk ratios.
        /// </summary>
        public static Profile SetupJerkRatio(double velocity, double acc, double dec, double jerkAccRatio,
            double jerkDecRatio)
        {
            Profile profile = SetupJerkRatio(velocity, acc, dec, jerkAccRatio, jerkDecRatio, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same arguments and field layout as SetupTrapezoidal; only Type = Parabolic differs.
        /// </summary>
        public static Profile SetupParabolic(double velocity, double acc, double dec, double startingVelocity,
            double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.Parabolic,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// Delegates with EndVelocity 0.0.
        /// </summary>
        public static Profile SetupParabolic(double velocity, double acc, double dec, double startingVelocity)
        {
            Profile profile = SetupParabolic(velocity, acc, dec, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupParabolic(double velocity, double acc, double dec)
        {
            Profile profile = SetupParabolic(velocity, acc, dec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same arguments and field layout as SetupTrapezoidal; only Type = Sin differs.
        /// </summary>
        public static Profile SetupSin(double velocity, double acc, double dec, double startingVelocity,
            double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.Sin,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupSin(double velocity, double acc, double dec, double startingVelocity)
        {
            Profile profile = SetupSin(velocity, acc, dec, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupSin(double velocity, double acc, double dec)
        {
            Profile profile = SetupSin(velocity, acc, dec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same argument order and fields as SetupJerkRatio, with the ratios in JerkAccRatio and
        /// JerkDecRatio and the absolute jerks 0.0. Only Type = AdvancedS differs.
        /// </summary>
        public static Profile SetupAdvancedS(double velocity, double acc, double dec, double jerkAccRatio,
            double jerkDecRatio, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.AdvancedS,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupAdvancedS(double velocity, double acc, double dec, double jerkAccRatio,
            double jerkDecRatio, double startingVelocity)
        {
            Profile profile = SetupAdvancedS(velocity, acc, dec, jerkAccRatio, jerkDecRatio, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0; the fourth and fifth arguments remain the
        /// jerk ratios.
        /// </summary>
        public static Profile SetupAdvancedS(double velocity, double acc, double dec, double jerkAccRatio,
            double jerkDecRatio)
        {
            Profile profile = SetupAdvancedS(velocity, acc, dec, jerkAccRatio, jerkDecRatio, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// The only family that writes MovingAverageTimeMilliseconds. That argument sits fourth,
        /// ahead of startingVelocity, unlike the other rate-driven families where the fourth
        /// argument is startingVelocity. For example, SetupTrapezoidalMAT(100, 2, 2, 20) sets a 20
        /// ms filter time with StartingVelocity and EndVelocity at 0.
        /// </summary>
        public static Profile SetupTrapezoidalMAT(double velocity, double acc, double dec,
            double movingAverageTimeMilliseconds, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TrapezoidalMAT,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = movingAverageTimeMilliseconds
            };

            return profile;
        }

        /// <summary>
        /// The fifth argument is startingVelocity, and the filter time stays fourth; EndVelocity
        /// becomes 0.0.
        /// </summary>
        public static Profile SetupTrapezoidalMAT(double velocity, double acc, double dec,
            double movingAverageTimeMilliseconds, double startingVelocity)
        {
            Profile profile = SetupTrapezoidalMAT(velocity, acc, dec, movingAverageTimeMilliseconds, startingVelocity,
                0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0 and keeps the filter time.
        /// </summary>
        public static Profile SetupTrapezoidalMAT(double velocity, double acc, double dec,
            double movingAverageTimeMilliseconds)
        {
            Profile profile = SetupTrapezoidalMAT(velocity, acc, dec, movingAverageTimeMilliseconds, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Stores absolute jerk values in JerkAcc and JerkDec, in pulse/ms/ms/ms per the field
        /// docs, and leaves the ratio fields at 0.0, the opposite of SetupJerkRatio. Both factories
        /// take the fourth and fifth doubles in the same positions. Switching between them changes
        /// the meaning of, say, 50 from a 50 percent ratio to an absolute jerk of 50.
        /// </summary>
        public static Profile SetupJerkLimited(double velocity, double acc, double dec, double jerkAcc, double jerkDec,
            double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkLimited,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = jerkAcc,
                JerkDec = jerkDec,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// Delegates with EndVelocity 0.0; the sixth argument is startingVelocity.
        /// </summary>
        public static Profile SetupJerkLimited(double velocity, double acc, double dec, double jerkAcc, double jerkDec,
            double startingVelocity)
        {
            Profile profile = SetupJerkLimited(velocity, acc, dec, jerkAcc, jerkDec, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkLimited(double velocity, double acc, double dec, double jerkAcc, double jerkDec)
        {
            Profile profile = SetupJerkLimited(velocity, acc, dec, jerkAcc, jerkDec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupJerkLimited, with absolute jerks and zero ratios; only Type =
        /// JerkLimitedSCurve differs.
        /// </summary>
        public static Profile SetupJerkLimitedSCurve(double velocity, double acc, double dec, double jerkAcc,
            double jerkDec, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkLimitedSCurve,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = jerkAcc,
                JerkDec = jerkDec,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupJerkLimitedSCurve(double velocity, double acc, double dec, double jerkAcc,
            double jerkDec, double startingVelocity)
        {
            Profile profile = SetupJerkLimitedSCurve(velocity, acc, dec, jerkAcc, jerkDec, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkLimitedSCurve(double velocity, double acc, double dec, double jerkAcc,
            double jerkDec)
        {
            Profile profile = SetupJerkLimitedSCurve(velocity, acc, dec, jerkAcc, jerkDec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupJerkLimited; only Type = JerkLimitedAdvancedS differs.
        /// </summary>
        public static Profile SetupJerkLimitedAdvancedS(double velocity, double acc, double dec,
            double jerkAcc, double jerkDec, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkLimitedAdvancedS,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = jerkAcc,
                JerkDec = jerkDec,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupJerkLimitedAdvancedS(double velocity, double acc, double dec,
            double jerkAcc, double jerkDec, double startingVelocity)
        {
            Profile profile = SetupJerkLimitedAdvancedS(velocity, acc, dec, jerkAcc, jerkDec, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkLimitedAdvancedS(double velocity, double acc, double dec,
            double jerkAcc, double jerkDec)
        {
            Profile profile = SetupJerkLimitedAdvancedS(velocity, acc, dec, jerkAcc, jerkDec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupJerkLimited; only Type = JerkLimitedSinusoidalJerk differs.
        /// </summary>
        public static Profile SetupJerkLimitedSinusoidalJerk(double velocity, double acc, double dec,
            double jerkAcc, double jerkDec, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkLimitedSinusoidalJerk,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = jerkAcc,
                JerkDec = jerkDec,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// Delegates with EndVelocity 0.0.
        /// </summary>
        public static Profile SetupJerkLimitedSinusoidalJerk(double velocity, double acc, double dec,
            double jerkAcc, double jerkDec, double startingVelocity)
        {
            Profile profile = SetupJerkLimitedSinusoidalJerk(velocity, acc, dec, jerkAcc, jerkDec, startingVelocity,
                0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkLimitedSinusoidalJerk(double velocity, double acc, double dec,
            double jerkAcc, double jerkDec)
        {
            Profile profile = SetupJerkLimitedSinusoidalJerk(velocity, acc, dec, jerkAcc, jerkDec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Sets both Velocity and SecondVelocity, with secondVelocity taken as the fourth argument
        /// ahead of the boundary velocities. For example, SetupTwoVelocityTrapezoidal(100, 2, 2,
        /// 40) gives Velocity 100, SecondVelocity 40, StartingVelocity 0 and EndVelocity 0. The
        /// jerk, time and filter fields are 0.0.
        /// </summary>
        public static Profile SetupTwoVelocityTrapezoidal(double velocity, double acc, double dec,
            double secondVelocity, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TwoVelocityTrapezoidal,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = secondVelocity,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// The fifth argument is startingVelocity, not endVelocity; EndVelocity becomes 0.0.
        /// </summary>
        public static Profile SetupTwoVelocityTrapezoidal(double velocity, double acc, double dec,
            double secondVelocity, double startingVelocity)
        {
            Profile profile =
                SetupTwoVelocityTrapezoidal(velocity, acc, dec, secondVelocity, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0 and keeps secondVelocity.
        /// </summary>
        public static Profile SetupTwoVelocityTrapezoidal(double velocity, double acc, double dec,
            double secondVelocity)
        {
            Profile profile =
                SetupTwoVelocityTrapezoidal(velocity, acc, dec, secondVelocity, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same arguments and fields as SetupTwoVelocityTrapezoidal; only Type = TwoVelocitySCurve
        /// differs.
        /// </summary>
        public static Profile SetupTwoVelocitySCurve(double velocity, double acc, double dec,
            double secondVelocity, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TwoVelocitySCurve,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = secondVelocity,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupTwoVelocitySCurve(double velocity, double acc, double dec,
            double secondVelocity, double startingVelocity)
        {
            Profile profile =
                SetupTwoVelocitySCurve(velocity, acc, dec, secondVelocity, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupTwoVelocitySCurve(double velocity, double acc, double dec,
            double secondVelocity)
        {
            Profile profile =
                SetupTwoVelocitySCurve(velocity, acc, dec, secondVelocity, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Takes eight doubles in this order: velocity, acc, dec, the two jerk ratios,
        /// secondVelocity, then the boundary velocities. It is the only family that writes both the
        /// ratio fields and SecondVelocity. The three two-velocity families are the only Setup
        /// methods here that set SecondVelocity at all.
        /// </summary>
        public static Profile SetupTwoVelocityJerkRatio(double velocity, double acc, double dec,
            double jerkAccRatio, double jerkDecRatio, double secondVelocity, double startingVelocity,
            double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TwoVelocityJerkRatio,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = secondVelocity,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// The seventh argument is startingVelocity; EndVelocity becomes 0.0.
        /// </summary>
        public static Profile SetupTwoVelocityJerkRatio(double velocity, double acc, double dec,
            double jerkAccRatio, double jerkDecRatio, double secondVelocity, double startingVelocity)
        {
            Profile profile =
                SetupTwoVelocityJerkRatio(velocity, acc, dec, jerkAccRatio, jerkDecRatio, secondVelocity,
                    startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0 after secondVelocity.
        /// </summary>
        public static Profile SetupTwoVelocityJerkRatio(double velocity, double acc, double dec,
            double jerkAccRatio, double jerkDecRatio, double secondVelocity)
        {
            Profile profile =
                SetupTwoVelocityJerkRatio(velocity, acc, dec, jerkAccRatio, jerkDecRatio, secondVelocity, 0.0,
                    0.0);

            return profile;
        }


        /// <summary>
        /// A time-driven profile. Acc and Dec stay 0.0, and the ramp durations go into
        /// AccTimeMilliseconds and DecTimeMilliseconds. No rate is computed from the times here.
        /// For example, SetupTimeAccTrapezoidal(100, 50, 80) gives AccTime 50, DecTime 80, Acc 0
        /// and Dec 0.
        /// </summary>
        public static Profile SetupTimeAccTrapezoidal(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TimeAccTrapezoidal,
                Velocity = velocity,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = accTimeMilliseconds,
                DecTimeMilliseconds = decTimeMilliseconds,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// The fourth argument is startingVelocity; EndVelocity becomes 0.0.
        /// </summary>
        public static Profile SetupTimeAccTrapezoidal(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity)
        {
            Profile profile = SetupTimeAccTrapezoidal(velocity, accTimeMilliseconds, decTimeMilliseconds,
                startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupTimeAccTrapezoidal(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds)
        {
            Profile profile = SetupTimeAccTrapezoidal(velocity, accTimeMilliseconds, decTimeMilliseconds, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupTimeAccTrapezoidal, with times set and Acc and Dec zero; only Type =
        /// TimeAccSCurve differs.
        /// </summary>
        public static Profile SetupTimeAccSCurve(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TimeAccSCurve,
                Velocity = velocity,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = accTimeMilliseconds,
                DecTimeMilliseconds = decTimeMilliseconds,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupTimeAccSCurve(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity)
        {
            Profile profile = SetupTimeAccSCurve(velocity, accTimeMilliseconds, decTimeMilliseconds,
                startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupTimeAccSCurve(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds)
        {
            Profile profile = SetupTimeAccSCurve(velocity, accTimeMilliseconds, decTimeMilliseconds, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Time-driven like SetupTimeAccTrapezoidal, with the jerk ratios fourth and fifth written
        /// to the ratio fields. Acc, Dec and the absolute jerks stay 0.0.
        /// </summary>
        public static Profile SetupTimeAccJerkRatio(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds,
            double jerkAccRatio, double jerkDecRatio, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TimeAccJerkRatio,
                Velocity = velocity,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = accTimeMilliseconds,
                DecTimeMilliseconds = decTimeMilliseconds,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupTimeAccJerkRatio(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double jerkAccRatio, double jerkDecRatio, double startingVelocity)
        {
            Profile profile = SetupTimeAccJerkRatio(velocity, accTimeMilliseconds, decTimeMilliseconds,
                jerkAccRatio, jerkDecRatio, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupTimeAccJerkRatio(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds,
            double jerkAccRatio, double jerkDecRatio)
        {
            Profile profile = SetupTimeAccJerkRatio(velocity, accTimeMilliseconds, decTimeMilliseconds,
                jerkAccRatio, jerkDecRatio, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupTimeAccTrapezoidal; only Type = TimeAccParabolic differs.
        /// </summary>
        public static Profile SetupTimeAccParabolic(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TimeAccParabolic,
                Velocity = velocity,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = accTimeMilliseconds,
                DecTimeMilliseconds = decTimeMilliseconds,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupTimeAccParabolic(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity)
        {
            Profile profile = SetupTimeAccParabolic(velocity, accTimeMilliseconds, decTimeMilliseconds,
                startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupTimeAccParabolic(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds)
        {
            Profile profile =
                SetupTimeAccParabolic(velocity, accTimeMilliseconds, decTimeMilliseconds, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupTimeAccTrapezoidal; only Type = TimeAccSin differs.
        /// </summary>
        public static Profile SetupTimeAccSin(double velocity, double accTimeMilliseconds, double decTimeMilliseconds,
            double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TimeAccSin,
                Velocity = velocity,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = accTimeMilliseconds,
                DecTimeMilliseconds = decTimeMilliseconds,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupTimeAccSin(double velocity, double accTimeMilliseconds, double decTimeMilliseconds,
            double startingVelocity)
        {
            Profile profile =
                SetupTimeAccSin(velocity, accTimeMilliseconds, decTimeMilliseconds, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupTimeAccSin(double velocity, double accTimeMilliseconds, double decTimeMilliseconds)
        {
            Profile profile =
                SetupTimeAccSin(velocity, accTimeMilliseconds, decTimeMilliseconds, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same argument order and fields as SetupTimeAccJerkRatio; only Type = TimeAccAdvancedS
        /// differs.
        /// </summary>
        public static Profile SetupTimeAccAdvancedS(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds, double jerkAccRatio, double jerkDecRatio, double startingVelocity,
            double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.TimeAccAdvancedS,
                Velocity = velocity,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = accTimeMilliseconds,
                DecTimeMilliseconds = decTimeMilliseconds,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupTimeAccAdvancedS(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds,
            double jerkAccRatio, double jerkDecRatio, double startingVelocity)
        {
            Profile profile =
                SetupTimeAccAdvancedS(velocity, accTimeMilliseconds, decTimeMilliseconds, jerkAccRatio,
                    jerkDecRatio, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupTimeAccAdvancedS(double velocity, double accTimeMilliseconds,
            double decTimeMilliseconds,
            double jerkAccRatio, double jerkDecRatio)
        {
            Profile profile = SetupTimeAccAdvancedS(velocity, accTimeMilliseconds, decTimeMilliseconds,
                jerkAccRatio, jerkDecRatio, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Sets only StartingVelocity and EndVelocity, leaving Velocity, Acc, Dec and every other
        /// field at 0.0. It has a single overload, so both arguments are always required. For
        /// example, SetupConstantDec(100, 0) gives StartingVelocity 100 and EndVelocity 0.
        /// </summary>
        public static Profile SetupConstantDec(double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.ConstantDec,
                Velocity = 0.0,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// Same argument order and fields as SetupJerkRatio, with ratios set and absolute jerks
        /// zero; only Type = JerkRatioFixedVelocityT differs.
        /// </summary>
        public static Profile SetupJerkRatioFixedVelocityT(double velocity, double acc, double dec,
            double jerkAccRatio,
            double jerkDecRatio, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkRatioFixedVelocityT,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupJerkRatioFixedVelocityT(double velocity, double acc, double dec,
            double jerkAccRatio, double jerkDecRatio, double startingVelocity)
        {
            Profile profile = SetupJerkRatioFixedVelocityT(velocity, acc, dec, jerkAccRatio, jerkDecRatio,
                startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkRatioFixedVelocityT(double velocity, double acc, double dec, double jerkAccRatio,
            double jerkDecRatio)
        {
            Profile profile = SetupJerkRatioFixedVelocityT(velocity, acc, dec, jerkAccRatio, jerkDecRatio, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupJerkRatio; only Type = JerkRatioFixedVelocityS differs.
        /// </summary>
        public static Profile SetupJerkRatioFixedVelocityS(double velocity, double acc, double dec,
            double jerkAccRatio,
            double jerkDecRatio, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkRatioFixedVelocityS,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupJerkRatioFixedVelocityS(double velocity, double acc, double dec,
            double jerkAccRatio, double jerkDecRatio, double startingVelocity)
        {
            Profile profile =
                SetupJerkRatioFixedVelocityS(velocity, acc, dec, jerkAccRatio, jerkDecRatio, startingVelocity,
                    0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkRatioFixedVelocityS(double velocity, double acc, double dec,
            double jerkAccRatio, double jerkDecRatio)
        {
            Profile profile =
                SetupJerkRatioFixedVelocityS(velocity, acc, dec, jerkAccRatio, jerkDecRatio, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same argument order and fields as SetupJerkLimited, with absolute jerks set and ratios
        /// zero; only Type = JerkLimitedFixedVelocityT differs.
        /// </summary>
        public static Profile SetupJerkLimitedFixedVelocityT(double velocity, double acc, double dec,
            double jerkAcc,
            double jerkDec, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkLimitedFixedVelocityT,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = jerkAcc,
                JerkDec = jerkDec,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupJerkLimitedFixedVelocityT(double velocity, double acc, double dec,
            double jerkAcc,
            double jerkDec, double startingVelocity)
        {
            Profile profile = SetupJerkLimitedFixedVelocityT(velocity, acc, dec, jerkAcc, jerkDec,
                startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkLimitedFixedVelocityT(double velocity, double acc, double dec, double jerkAcc,
            double jerkDec)
        {
            Profile profile =
                SetupJerkLimitedFixedVelocityT(velocity, acc, dec, jerkAcc, jerkDec, 0.0, 0.0);

            return profile;
        }

        /// <summary>
        /// Same fields as SetupJerkLimited; only Type = JerkLimitedFixedVelocityS differs.
        /// </summary>
        public static Profile SetupJerkLimitedFixedVelocityS(double velocity, double acc, double dec,
            double jerkAcc,
            double jerkDec, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.JerkLimitedFixedVelocityS,
                Velocity = velocity,
                Acc = acc,
                Dec = dec,
                JerkAcc = jerkAcc,
                JerkDec = jerkDec,
                JerkAccRatio = 0.0,
                JerkDecRatio = 0.0,
                AccTimeMilliseconds = 0.0,
                DecTimeMilliseconds = 0.0,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        public static Profile SetupJerkLimitedFixedVelocityS(double velocity, double acc, double dec,
            double jerkAcc,
            double jerkDec, double startingVelocity)
        {
            Profile profile = SetupJerkLimitedFixedVelocityS(velocity, acc, dec, jerkAcc, jerkDec,
                startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0.
        /// </summary>
        public static Profile SetupJerkLimitedFixedVelocityS(double velocity, double acc, double dec, double jerkAcc,
            double jerkDec)
        {
            Profile profile =
                SetupJerkLimitedFixedVelocityS(velocity, acc, dec, jerkAcc, jerkDec, 0.0, 0.0);

            return profile;
        }


        /// <summary>
        /// Unlike every other family, the first arguments are the jerk ratios, not velocity.
        /// Velocity, Acc, Dec and the absolute jerks stay 0.0, and the ramp durations go into the
        /// time fields. For example, SetupParabolicVelocity(30, 30, 100, 100) gives ratios 30 and
        /// 30, AccTime 100, DecTime 100 and Velocity 0.
        /// </summary>
        public static Profile SetupParabolicVelocity(double jerkAccRatio, double jerkDecRatio,
            double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity, double endVelocity)
        {
            Profile profile = new Profile
            {
                Type = ProfileType.ParabolicVelocity,
                Velocity = 0.0,
                Acc = 0.0,
                Dec = 0.0,
                JerkAcc = 0.0,
                JerkDec = 0.0,
                JerkAccRatio = jerkAccRatio,
                JerkDecRatio = jerkDecRatio,
                AccTimeMilliseconds = accTimeMilliseconds,
                DecTimeMilliseconds = decTimeMilliseconds,
                StartingVelocity = startingVelocity,
                EndVelocity = endVelocity,
                SecondVelocity = 0.0,
                MovingAverageTimeMilliseconds = 0.0
            };

            return profile;
        }

        /// <summary>
        /// The fifth argument is startingVelocity; EndVelocity becomes 0.0.
        /// </summary>
        public static Profile SetupParabolicVelocity(double jerkAccRatio, double jerkDecRatio,
            double accTimeMilliseconds,
            double decTimeMilliseconds, double startingVelocity)
        {
            Profile profile = SetupParabolicVelocity(jerkAccRatio, jerkDecRatio, accTimeMilliseconds,
                decTimeMilliseconds, startingVelocity, 0.0);

            return profile;
        }

        /// <summary>
        /// Delegates with both boundary velocities 0.0, keeping the ratios and times.
        /// </summary>
        public static Profile SetupParabolicVelocity(double jerkAccRatio, double jerkDecRatio,
            double accTimeMilliseconds,
            double decTimeMilliseconds)
        {
            Profile profile = SetupParabolicVelocity(jerkAccRatio, jerkDecRatio, accTimeMilliseconds,
                decTimeMilliseconds, 0.0, 0.0);

            return profile;
        }


    }
}
