namespace WMX3ApiCLR
{
	using System;
	using System.Runtime.InteropServices;
	using wmx3Api;

	/// <summary>
	/// Thin managed wrapper over the native advanced motion object, plus managed mirrors of its
	/// command, configuration and status data. Each enum pairs with two static converters, one for
	/// each direction between the managed and native forms.
	/// </summary>
	public class AdvMotion
	{
		/// <summary>
		/// The pointer is only stored. This class never allocates, frees or null-checks it, so the
		/// caller must keep the native object alive for as long as this wrapper is used.
		/// </summary>
		private unsafe wmx3Api.AdvancedMotion *amapi;

		public unsafe AdvMotion(wmx3Api.AdvancedMotion *amapi)
		{
			this.amapi = amapi;
		}

		public enum PathIntplSegmentType
		{
			Linear,
			Circular,
			Pause
		}
		public enum PathIntplOutputType
		{
			Immediate,
			RemainingTime,
			CompletedTime,
			RemainingDist,
			CompletedDist,
			DistanceRatio
		}
		public enum PathIntplCoordinateType
		{
			Absolute,
			RelativeFromStart,
			RelativeFromEnd
		}
		public enum PathIntplWithRotationState
		{
			Idle,
			Executing
		}
		public enum PathIntplLookaheadSegmentType
		{
			Linear,
			CenterAndLengthCircular,
			CenterAndEndCircular,
			ThroughAndEndCircular,
			LengthAndEndCircular,
			RadiusAndEndCircular,
			ThroughAndEnd3DCircular,
			Sleep,
			SetOutputBit
		}
		public enum PathIntplLookaheadCoordinateType
		{
			Absolute,
			RelativeFromPreviousPoint,
			RelativeFromStart
		}
		public enum PathIntplLookaheadState
		{
			Idle,
			Configured,
			Executing,
			Stopping,
			Stopped
		}
		public enum PathIntplOutputSource
		{
			IOOutput,
			UserMemory
		}

		/// <summary>
		/// Maps each managed member to the native member of the same name. An input outside the
		/// declared members matches no case and comes back as native value 0, not as an error.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplSegmentType.T GetPathIntplSegmentType(PathIntplSegmentType pathIntplSegmentType)
		{
			// Starting at 0 sets the fallback result for an unmatched input.
			wmx3Api.AdvMotion.PathIntplSegmentType.T pit = 0;
			switch(pathIntplSegmentType)
			{
				case PathIntplSegmentType.Linear:
					pit = wmx3Api.AdvMotion.PathIntplSegmentType.T.Linear;
					break;

				case PathIntplSegmentType.Circular:
					pit = wmx3Api.AdvMotion.PathIntplSegmentType.T.Circular;
					break;

				case PathIntplSegmentType.Pause:
					pit = wmx3Api.AdvMotion.PathIntplSegmentType.T.Pause;
					break;
			}
			return pit;
		}


		/// <summary>
		/// Reverse of the converter above. An unmatched native value returns managed value 0, which
		/// is Linear, because the managed enum declares no explicit values.
		/// </summary>
		public static PathIntplSegmentType GetPathIntplSegmentType(wmx3Api.AdvMotion.PathIntplSegmentType.T pathIntplSegmentType)
		{
			// Value 0 of this enum is Linear, so an unknown segment type silently becomes a linear
			// segment.
			PathIntplSegmentType t = 0;
			switch(pathIntplSegmentType)
			{
				case wmx3Api.AdvMotion.PathIntplSegmentType.T.Linear:
					t = PathIntplSegmentType.Linear;
					break;

				case wmx3Api.AdvMotion.PathIntplSegmentType.T.Circular:
					t = PathIntplSegmentType.Circular;
					break;

				case wmx3Api.AdvMotion.PathIntplSegmentType.T.Pause:
					t = PathIntplSegmentType.Pause;
					break;
			}

			return t;
		}

		/// <summary>
		/// An unmatched input returns native value 0 instead of failing.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplOutputType.T GetPathIntplOutputType(PathIntplOutputType pathIntplOutputType)
		{
			wmx3Api.AdvMotion.PathIntplOutputType.T t = 0;

			switch(pathIntplOutputType)
			{
				case PathIntplOutputType.Immediate:
					t = wmx3Api.AdvMotion.PathIntplOutputType.T.Immediate;
					break;

				case PathIntplOutputType.RemainingTime:
					t = wmx3Api.AdvMotion.PathIntplOutputType.T.RemainingTime;
					break;

				case PathIntplOutputType.CompletedTime:
					t = wmx3Api.AdvMotion.PathIntplOutputType.T.CompletedTime;
					break;

				case PathIntplOutputType.RemainingDist:
					t = wmx3Api.AdvMotion.PathIntplOutputType.T.RemainingDist;
					break;

				case PathIntplOutputType.CompletedDist:
					t = wmx3Api.AdvMotion.PathIntplOutputType.T.CompletedDist;
					break;

				case PathIntplOutputType.DistanceRatio:
					t = wmx3Api.AdvMotion.PathIntplOutputType.T.DistanceRatio;
					break;
			}

			return t;
		}

		/// <summary>
		/// An unmatched native value returns Immediate, the first declared and therefore
		/// zero-valued member.
		/// </summary>
		public static PathIntplOutputType GetPathIntplOutputType(wmx3Api.AdvMotion.PathIntplOutputType.T pathIntplOutputType)
		{
			// Value 0 here is Immediate.
			PathIntplOutputType t = 0;

			switch(pathIntplOutputType)
			{
				case wmx3Api.AdvMotion.PathIntplOutputType.T.Immediate:
					t = PathIntplOutputType.Immediate;
					break;

				case wmx3Api.AdvMotion.PathIntplOutputType.T.RemainingTime:
					t = PathIntplOutputType.RemainingTime;
					break;

				case wmx3Api.AdvMotion.PathIntplOutputType.T.CompletedTime:
					t = PathIntplOutputType.CompletedTime;
					break;

				case wmx3Api.AdvMotion.PathIntplOutputType.T.RemainingDist:
					t = PathIntplOutputType.RemainingDist;
					break;

				case wmx3Api.AdvMotion.PathIntplOutputType.T.CompletedDist:
					t = PathIntplOutputType.CompletedDist;
					break;

				case wmx3Api.AdvMotion.PathIntplOutputType.T.DistanceRatio:
					t = PathIntplOutputType.DistanceRatio;
					break;
			}
			return t;
		}

		/// <summary>
		/// Only the two declared sources are checked. Any other input returns native value 0.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplOutputSource.T GetPathIntplOutputSource(PathIntplOutputSource pathIntplOutputSource)
		{
			wmx3Api.AdvMotion.PathIntplOutputSource.T t = 0;

			if(pathIntplOutputSource == PathIntplOutputSource.IOOutput)
			{
				t = wmx3Api.AdvMotion.PathIntplOutputSource.T.IOOutput;
			}
			else if(pathIntplOutputSource == PathIntplOutputSource.UserMemory)
			{
				t = wmx3Api.AdvMotion.PathIntplOutputSource.T.UserMemory;
			}

			return t;
		}

		/// <summary>
		/// An unmatched native value falls back to IOOutput, managed value 0.
		/// </summary>
		public static PathIntplOutputSource GetPathIntplOutputSource(wmx3Api.AdvMotion.PathIntplOutputSource.T pathIntplOutputSource)
		{
			PathIntplOutputSource t = 0;

			if(pathIntplOutputSource == wmx3Api.AdvMotion.PathIntplOutputSource.T.IOOutput)
			{
				t = PathIntplOutputSource.IOOutput;
			}
			else if(pathIntplOutputSource == wmx3Api.AdvMotion.PathIntplOutputSource.T.UserMemory)
			{
				t = PathIntplOutputSource.UserMemory;
			}

			return t;
		}

		/// <summary>
		/// An unmatched input returns native value 0.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplCoordinateType.T GetPathIntplCoordinateType(PathIntplCoordinateType type)
		{
			wmx3Api.AdvMotion.PathIntplCoordinateType.T t = 0;

			switch(type)
			{
				case PathIntplCoordinateType.Absolute:
					t = wmx3Api.AdvMotion.PathIntplCoordinateType.T.Absolute;
					break;

				case PathIntplCoordinateType.RelativeFromStart:
					t = wmx3Api.AdvMotion.PathIntplCoordinateType.T.RelativeFromStart;
					break;

				case PathIntplCoordinateType.RelativeFromEnd:
					t = wmx3Api.AdvMotion.PathIntplCoordinateType.T.RelativeFromEnd;
					break;
			}

			return t;
		}


		/// <summary>
		/// An unmatched native value returns Absolute, managed value 0.
		/// </summary>
		public static PathIntplCoordinateType GetPathIntplCoordinateType(wmx3Api.AdvMotion.PathIntplCoordinateType.T type)
		{
			PathIntplCoordinateType t = 0;
			switch(type)
			{
				case wmx3Api.AdvMotion.PathIntplCoordinateType.T.Absolute:
					t = PathIntplCoordinateType.Absolute;
					break;

				case wmx3Api.AdvMotion.PathIntplCoordinateType.T.RelativeFromStart:
					t = PathIntplCoordinateType.RelativeFromStart;
					break;

				case wmx3Api.AdvMotion.PathIntplCoordinateType.T.RelativeFromEnd:
					t = PathIntplCoordinateType.RelativeFromEnd;
					break;
			}
			return t;
		}

		/// <summary>
		/// An unmatched input returns native value 0.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplWithRotationState.T GetPathIntplWithRotationState(PathIntplWithRotationState state)
		{
			wmx3Api.AdvMotion.PathIntplWithRotationState.T t = 0;

			if(state == PathIntplWithRotationState.Idle)
			{
				t = wmx3Api.AdvMotion.PathIntplWithRotationState.T.Idle;
			}
			else if(state == PathIntplWithRotationState.Executing)
			{
				t = wmx3Api.AdvMotion.PathIntplWithRotationState.T.Executing;
			}

			return t;
		}

		/// <summary>
		/// An unmatched native value reads as Idle, managed value 0. An unknown state therefore
		/// looks like an idle one.
		/// </summary>
		public static PathIntplWithRotationState GetPathIntplWithRotationState(wmx3Api.AdvMotion.PathIntplWithRotationState.T state)
		{
			PathIntplWithRotationState t = 0;

			if(state == wmx3Api.AdvMotion.PathIntplWithRotationState.T.Idle)
			{
				t = PathIntplWithRotationState.Idle;
			}
			else if(state == wmx3Api.AdvMotion.PathIntplWithRotationState.T.Executing)
			{
				t = PathIntplWithRotationState.Executing;
			}

			return t;
		}

		/// <summary>
		/// This covers all nine lookahead segment kinds. When a member is added to the managed
		/// enum, it also needs a case here and in the reverse converter; otherwise it maps to 0.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T GetPathIntplLookaheadSegmentType(PathIntplLookaheadSegmentType type)
		{
			wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T t = 0;

			switch(type)
			{
				case PathIntplLookaheadSegmentType.Linear:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.Linear;
					break;

				case PathIntplLookaheadSegmentType.CenterAndLengthCircular:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.CenterAndLengthCircular;
					break;

				case PathIntplLookaheadSegmentType.CenterAndEndCircular:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.CenterAndEndCircular;
					break;

				case PathIntplLookaheadSegmentType.ThroughAndEndCircular:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.ThroughAndEndCircular;
					break;

				case PathIntplLookaheadSegmentType.LengthAndEndCircular:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.LengthAndEndCircular;
					break;

				case PathIntplLookaheadSegmentType.RadiusAndEndCircular:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.RadiusAndEndCircular;
					break;

				case PathIntplLookaheadSegmentType.ThroughAndEnd3DCircular:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.ThroughAndEnd3DCircular;
					break;

				case PathIntplLookaheadSegmentType.Sleep:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.Sleep;
					break;

				case PathIntplLookaheadSegmentType.SetOutputBit:
					t = wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.SetOutputBit;
					break;
			}

			return t;
		}

		/// <summary>
		/// An unmatched native value returns Linear, managed value 0.
		/// </summary>
		public static PathIntplLookaheadSegmentType GetPathIntplLookaheadSegmentType(wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T type)
		{
			PathIntplLookaheadSegmentType t = 0;
			switch(type)
			{
				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.Linear:
					t = PathIntplLookaheadSegmentType.Linear;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.CenterAndLengthCircular:
					t = PathIntplLookaheadSegmentType.CenterAndLengthCircular;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.CenterAndEndCircular:
					t = PathIntplLookaheadSegmentType.CenterAndEndCircular;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.ThroughAndEndCircular:
					t = PathIntplLookaheadSegmentType.ThroughAndEndCircular;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.LengthAndEndCircular:
					t = PathIntplLookaheadSegmentType.LengthAndEndCircular;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.RadiusAndEndCircular:
					t = PathIntplLookaheadSegmentType.RadiusAndEndCircular;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.ThroughAndEnd3DCircular:
					t = PathIntplLookaheadSegmentType.ThroughAndEnd3DCircular;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.Sleep:
					t = PathIntplLookaheadSegmentType.Sleep;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadSegmentType.T.SetOutputBit:
					t = PathIntplLookaheadSegmentType.SetOutputBit;
					break;
			}
			return t;
		}

		/// <summary>
		/// An unmatched input returns native value 0.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T GetPathIntplLookaheadCoordinateType(PathIntplLookaheadCoordinateType type)
		{
			wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T t = 0;

			switch(type)
			{
				case PathIntplLookaheadCoordinateType.Absolute:
					t = wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T.Absolute;
					break;

				case PathIntplLookaheadCoordinateType.RelativeFromPreviousPoint:
					t = wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T.RelativeFromPreviousPoint;
					break;

				case PathIntplLookaheadCoordinateType.RelativeFromStart:
					t = wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T.RelativeFromStart;
					break;
			}

			return t;
		}

		/// <summary>
		/// An unmatched native value returns Absolute, managed value 0.
		/// </summary>
		public static PathIntplLookaheadCoordinateType GetPathIntplLookaheadCoordinateType(wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T type)
		{
			PathIntplLookaheadCoordinateType t = 0;

			switch(type)
			{
				case wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T.Absolute:
					t = PathIntplLookaheadCoordinateType.Absolute;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T.RelativeFromPreviousPoint:
					t = PathIntplLookaheadCoordinateType.RelativeFromPreviousPoint;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadCoordinateType.T.RelativeFromStart:
					t = PathIntplLookaheadCoordinateType.RelativeFromStart;
					break;
			}

			return t;
		}

		/// <summary>
		/// An unmatched input returns native value 0.
		/// </summary>
		public static wmx3Api.AdvMotion.PathIntplLookaheadState.T GetPathIntplLookaheadState(PathIntplLookaheadState state)
		{
			wmx3Api.AdvMotion.PathIntplLookaheadState.T t = 0;

			switch(state)
			{
				case PathIntplLookaheadState.Idle:
					t = wmx3Api.AdvMotion.PathIntplLookaheadState.T.Idle;
					break;

				case PathIntplLookaheadState.Configured:
					t = wmx3Api.AdvMotion.PathIntplLookaheadState.T.Configured;
					break;

				case PathIntplLookaheadState.Executing:
					t = wmx3Api.AdvMotion.PathIntplLookaheadState.T.Executing;
					break;

				case PathIntplLookaheadState.Stopping:
					t = wmx3Api.AdvMotion.PathIntplLookaheadState.T.Stopping;
					break;

				case PathIntplLookaheadState.Stopped:
					t = wmx3Api.AdvMotion.PathIntplLookaheadState.T.Stopped;
					break;
			}

			return t;
		}

		/// <summary>
		/// An unmatched native value returns Idle, managed value 0.
		/// </summary>
		public static PathIntplLookaheadState GetPathIntplLookaheadState(wmx3Api.AdvMotion.PathIntplLookaheadState.T state)
		{
			PathIntplLookaheadState t = 0;
			switch(state)
			{
				case wmx3Api.AdvMotion.PathIntplLookaheadState.T.Idle:
					t = PathIntplLookaheadState.Idle;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadState.T.Configured:
					t = PathIntplLookaheadState.Configured;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadState.T.Executing:
					t = PathIntplLookaheadState.Executing;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadState.T.Stopping:
					t = PathIntplLookaheadState.Stopping;
					break;

				case wmx3Api.AdvMotion.PathIntplLookaheadState.T.Stopped:
					t = PathIntplLookaheadState.Stopped;
					break;
			}

			return t;
		}

		/// <summary>
		/// Spline command timed by a total duration. Arrays hold 8 slots, and DimensionCount says
		/// how many leading slots are used.
		/// </summary>
		public class TotalTimeSplineCommand
		{
			/** Key **/
			public uint DimensionCount;
			public int[] Axis;        /* Size: 8 */

			/** Target **/
			public double TotalTimeMilliseconds;
			public byte[] IgnoreDimensionForDistanceCalc;     /* Size: 8 */



			/// <summary>
			/// Both 8-slot arrays are created here, so they are never null on a new instance and
			/// start as zeros.
			/// </summary>
			public TotalTimeSplineCommand()
			{
				this.Axis = new int[AdvancedMotionConstants.MaxSplineDimensions];
				this.IgnoreDimensionForDistanceCalc = new byte[AdvancedMotionConstants.MaxSplineDimensions];
			}
		}

		/// <summary>
		/// One spline point with 8 coordinate slots that start at zero.
		/// </summary>
		public class SplinePoint
		{
			public double[] Pos;

			public SplinePoint()
			{
				this.Pos = new double[AdvancedMotionConstants.MaxSplineDimensions];
			}
		}

		/// <summary>
		/// Point-time spline key. Axis always has 8 slots, and DimensionCount selects the leading
		/// slots that are used.
		/// </summary>
		public class PointTimeSplineCommand
		{
			/** Key **/
			public uint DimensionCount;
			public int[] Axis;        /* Size: 8 */

			public PointTimeSplineCommand()
			{
				this.Axis = new int[AdvancedMotionConstants.MaxSplineDimensions];
			}

		}

		/// <summary>
		/// Spline command shaped by a motion profile, with the same 8-slot layout as the other
		/// spline commands.
		/// </summary>
		public class ProfileSplineCommand
		{
			/** Key **/
			public uint DimensionCount;
			public int[] Axis;        /* Size: 8 */

			/** Target **/
			public Profile Profile;      /**< Only accerlation/deceleration, and jerk are used. Unit is distance/millisecond.
													 (Input device unit)/millisecond, (Input device unit composite unit)/millisecond, (Input device unit virtual axis unit)/millisecond **/
			public byte[] IgnoreDimensionForDistanceCalc;     /* Size: 8 */
			/// <summary>
			/// A value of 0 is below the stated minimum of 1 and is the default on a new instance,
			/// so callers must set it.
			/// </summary>
			public uint SampleMultiplier;  /**< Multiplies the number of points used per spline segment used. Must be equal to or greater than 1:1 ratio. */
			public byte SampleMultiplierCubicDistribution;    /**< 0: Sample with equalized time, 1: Sample so that the resultant distribution of X,Y is cubic(time is distributed more near the ends of the segment).
													       Cubic sampling can make motion behave more conservatively, however introduces larger number of noise samples(i.e., the sampled points will be more crowded near the end of segment. Pay attention to compositie velocity) **/

			public ProfileSplineCommand()
			{
				// Profile is created here as well, so none of the reference members start null.
				this.Axis = new int[AdvancedMotionConstants.MaxSplineDimensions];
				this.Profile = new Profile();
				this.IgnoreDimensionForDistanceCalc = new byte[AdvancedMotionConstants.MaxSplineDimensions];
			}
		}

		/// <summary>
		/// Spline command limited per dimension by velocity and acceleration. VelLimit and AccLimit
		/// share Axis's 8-slot indexing.
		/// </summary>
		public class VelAccLimitedSplineCommand
		{
			/** Key **/
			public uint DimensionCount;
			public int[] Axis;        /* Size: 8 */

			/** Target **/
			public double[] VelLimit;         /* Size: 8, Specify in (advanced motion device unit composite unit)/millisecond, (advanced motion virtual axis unit)/millisecond.
		         It doesn't necessarily mean the motion velocity which will be adjusted so that total time is satisfied. */
			public double[] AccLimit;         /* Size: 8, Specify in (advanced motion device unit composite unit)/millisecond/millisecond, (advanced motion virtual axis unit)/millisecond/millisecond. */
			public double CompositeVel;     /**< Userdefined composite velocity which may differ to vel_limit.
				 When non-zero, during trajectory profile determination, motion mode of each dimension is forced to
				 be master slave synchronous and each dimension motion velocities are determined to satisfy
				 the specified composite velocity. However if vel_limit or acc_limit for a dimension is not satisfied,
				 composite velocity will be violated and output warning.
			     This parameter is effective only when CompositeVel is non-zero and supersedes the VelLimit. **/
			public double CompositeAcc;     /**< Userdefined composite acceleration which may differ to acc_limit.
				 When non-zero, during trajectory profile determination, motion mode of each dimension is converted to
				 synchoronous and each dimension motion accelerations are determined to satisfy
				 the specified composite acceleration.
				 This parameter is effective only when CompositeAcc is non-zero and supersedes the AccLimit. If specified,
				 CompositeAcc should be equal to or larger than the largest per-axis acceleration specified in AccLimit. **/
			public byte[] IgnoreDimensionForDistanceCalc;     /* Size: 8 */
			/// <summary>
			/// This also defaults to 0 on a new instance, below the stated minimum of 1.
			/// </summary>
			public uint SampleMultiplier;  /**< Multiplies the number of points used per spline segment used. Must be equal to or greater than 1:1 ratio. */
			public byte SampleMultiplierCubicDistribution;    /**< 0: Sample with equalized time, 1: Sample so that the resultant distribution of X,Y is cubic(time is distributed more near the ends of the segment).
													       Cubic sampling can make motion behave more conservatively, however introduces larger number of noise samples(i.e., the sampled points will be more crowded near the end of segment. Pay attention to compositie velocity) **/

			public VelAccLimitedSplineCommand()
			{
				// All four 8-slot arrays are allocated here, so they start as zeros and are never
				// null.
				this.Axis = new int[AdvancedMotionConstants.MaxSplineDimensions];
				this.VelLimit = new double[AdvancedMotionConstants.MaxSplineDimensions];
				this.AccLimit = new double[AdvancedMotionConstants.MaxSplineDimensions];
				this.IgnoreDimensionForDistanceCalc = new byte[AdvancedMotionConstants.MaxSplineDimensions];
			}
		}

		/// <summary>
		/// Two-axis path interpolation command. Per-segment arrays hold 512 slots, and NumPoints
		/// selects the leading ones used. Output arrays share one index and hold NumOutputs leading
		/// entries.
		/// </summary>
		public class PathIntplCommand
		{
			/** Key **/
			public int[] Axis;         /* Size: 2 */

			/** Target **/
			/** Configure the motion profile for the travel, the start and end velocity of previous segment are preserved.
			 1. In case of spline transition method
			   - Up to first parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; const vel for constant velocity part.
			   - start_acc, start_vel, end_vel, end_acc, in the user input profile are ignored and overwritten by internal logic.
			 2. In case of other transition method
			   - Only 6 parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; start_acc for transition acceleration part and end_acc for transition deceleration part.
			   - Other parameters are completely ignored and overwritten by the internal logic.
			   - When start_acc is zero, no transition acceleration part, when end_acc is zero, no transition deceleration part.
			   - start_vel and end_vel of first point are ignored.
			 In both cases, the internal behavior to shortcut operation and time scaling are identical to singled axis motion.
			 **/
			public Profile[] Profile;
			/// <summary>
			/// The arrays have exactly 512 slots, so a larger count would point past the data that
			/// is held here.
			/// </summary>
			public uint NumPoints;    /**< Up to 512. **/
			/// <summary>
			/// A new instance defaults every segment to Linear, managed value 0.
			/// </summary>
			public AdvMotion.PathIntplSegmentType[] Type;
			public sbyte[] Direction; /**< -1: Clockwise, 0: Direction is not relevant, 1:counter clockwise **/
			/// <summary>
			/// Indexed as [axis, point]. Target[0, i] and Target[1, i] are the two axes of point i,
			/// matching Axis[0] and Axis[1].
			/// </summary>
			public double[,] Target;     /* Size: 2 x 512, When coordinate_type is kAdvMotionPathIntplCoordinateAbsolute, points where machine end should reach.
						     kAdvMotionPathIntplCoordinateRelativeFromStart, points where machine end should move, from the start position of segment. ("Start position of segment" is the position of previous segment's end point, or the blended start position for the spline transition method.)
						     kAdvMotionPathIntplCoordinateRelativeFromEnd, points where machine end should move, from the end position of same segment. ("End postion of same segment" is the blended end position for the spline transition method.) **/
			public double[,] CenterPos;  /* Size: 2 x 512, When segment type is kAdvMotionPathIntplSegmentCircular and circular type is Center(Length, End):
						    Relative distance from XY origin of segment's start position to the center position of the circle that contains the arc.(kAdvMotionPathIntplCoordinateRelativeFromStart)
						    Relative distance from XY origin of segment's end position to the center position of the circle that contains the arc.(kAdvMotionPathIntplCoordinateRelativeFromEnd) **/
			public double[] TimeMilliseconds; /* Size: 512, Used when distance ratio output type parameter is specified. When TimeMilliseconds is non-zero, corresponding segment will be straight interpolation and the DistanceRatio is converted so that the interpolated motion time of a segment is TimeMilliseconds. */
			/// <summary>
			/// Flags here are sbyte and not bool, so any value, not just 0 or 1, can be stored.
			/// </summary>
			public sbyte EnableAutoSmooth;
			public double[] AutoSmoothRadius;/* Size: 512 */
			public sbyte EnableConstProfile;/**< Calculate the motion profile on multiple segments simultaneously. Profile of each segment much satisfy const_profile specification **/
			public uint NumOutputs; /**< Up to 512. **/
			/// <summary>
			/// Entry i of OutputType, OutputPoint, OutputTriggerValue, OutputSource,
			/// OutputByteAddr, OutputBitAddr and OutputValue together describe one output. Keep the
			/// seven arrays in step.
			/// </summary>
			public AdvMotion.PathIntplOutputType[] OutputType; /* Size: 512, Output the bit command when output_type and segment split state coincide **/
			/// <summary>
			/// This is 1-based per its range, so the default 0 on a new instance is outside that
			/// range.
			/// </summary>
			public uint[] OutputPoint; /* Size: 512, Select the point where the output timing is determined from sub-segments obtained by dividing each point.(1 to the number of points) **/
			public double[] OutputTriggerValue; /* Size: 512, Users select the meaning according to output_type. In the case of output_type=kAdvMotionPathIntplOutputImediate,
						                       the output is immediately made and the output result is not saved to the buffer. **/
			public AdvMotion.PathIntplOutputSource[] OutputSource; /* Size: 512 **/
			public int[] OutputByteAddr; /* Size: 512 **/
			public sbyte[] OutputBitAddr; /* Size: 512 **/
			public sbyte[] OutputValue; /* Size: 512 **/

			/// <summary>
			/// Every array is allocated at full capacity, and every Profile slot gets its own
			/// object. Callers can write any index below 512 without allocating, and no two slots
			/// share a Profile.
			/// </summary>
			public PathIntplCommand()
			{
				this.Axis = new int[AdvancedMotionConstants.MaxPathInterpolateDimensions];
				this.Profile = new Profile[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				// Without this loop, the array would hold 512 null references.
				for(int i = 0; i < this.Profile.Length; i++)
				{
					this.Profile[i] = new Profile();
				}
				this.Type = new AdvMotion.PathIntplSegmentType[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Direction = new sbyte[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Target = new double[AdvancedMotionConstants.MaxPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.CenterPos = new double[AdvancedMotionConstants.MaxPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.TimeMilliseconds = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.AutoSmoothRadius = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.OutputType = new AdvMotion.PathIntplOutputType[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputPoint = new uint[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputTriggerValue = new double[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputSource = new AdvMotion.PathIntplOutputSource[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputByteAddr = new int[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputBitAddr = new sbyte[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputValue = new sbyte[AdvancedMotionConstants.MaxPathInterpolateOutputs];
			}
		}

		/// <summary>
		/// Segment-only counterpart of PathIntplCommand. It has the same 512-slot, [axis, point]
		/// layout, but no axis key, flags or output tables.
		/// </summary>
		public class PathIntplAdditionalCommand
		{
			public Profile[] Profile;
			public uint NumPoints;
			public AdvMotion.PathIntplSegmentType[] Type;
			public sbyte[] Direction;
			public double[,] Target;
			public double[,] CenterPos;
			public double[] TimeMilliseconds;
			public double[] AutoSmoothRadius;

			/// <summary>
			/// Every slot is pre-filled, including a distinct Profile per point.
			/// </summary>
			public PathIntplAdditionalCommand()
			{
				this.Profile = new Profile[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				for(int i = 0; i < this.Profile.Length; i++)
				{
					this.Profile[i] = new Profile();
				}
				this.Type = new AdvMotion.PathIntplSegmentType[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Direction = new sbyte[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Target = new double[AdvancedMotionConstants.MaxPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.CenterPos = new double[AdvancedMotionConstants.MaxPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.TimeMilliseconds = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.AutoSmoothRadius = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
			}
		}

		/// <summary>
		/// Three-axis path interpolation. Arrays are [axis, point] with 3 rows and 512 points.
		/// There is no Direction or CenterPos; arcs are given by an intermediate point.
		/// </summary>
		public class PathIntpl3DCommand
		{
			/** Key **/
			public int[] Axis;         /* Size: 3 */

			/** Target **/
			/** Configure the motion profile for the travel, the start and end velocity of previous segment are preserved.
				 1. In case of spline transition method
				   - Up to first parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; const vel for constant velocity part.
				   - start_acc, start_vel, end_vel, end_acc, in the user input profile are ignored and overwritten by internal logic.
				 2. In case of other transition method
				   - Only 6 parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; start_acc for transition acceleration part and end_acc for transition deceleration part.
				   - Other parameters are completely ignored and overwritten by the internal logic.
				   - When start_acc is zero, no transition acceleration part, when end_acc is zero, no transition deceleration part.
				   - start_vel and end_vel of first point are ignored.
				 In both cases, the internal behavior to shortcut operation and time scaling are identical to singled axis motion.
				 **/
			public Profile[] Profile;
			/// <summary>
			/// Capped by the 512-slot arrays allocated below.
			/// </summary>
			public uint NumPoints;    /**< Up to 512. **/
			public AdvMotion.PathIntplSegmentType[] Type; /* Size: 512 **/
			/// <summary>
			/// Indexed [axis, point]. Row k pairs with Axis[k].
			/// </summary>
			public double[,] Target;     /* Size: 3 x 512, When segment type is kAdvMotionPathIntplSegmentLinear, points where machine end should reach. When segment type is
				      kAdvMotionPathIntplSegmentCircular, the end point of the circle.
						              The coordinate system is the coordinate system basis specified in Configure() **/
			public double[,] CircleIntermediateTarget; /* Size: 3 x 512, This is used only when the segment type is kAdvMotionPathIntplSegmentCircular. It specifies the position of the middle of the circle. Use this to generate a 3D circular motion. The coordinate system is the coordinate system basis specified in Configure() **/
			public double[] TimeMilliseconds; /* Size: 512, Used when output_type = kAdvMotionPathIntplOutputDistanceRatio or kAdvMotionPathIntplOutputDistanceRatioImmediate. When TimeMilliseconds is non-zero, corresponding segment will be straight interpolation and the DistanceRatio is converted so that the interpolated motion time of a segment is TimeMilliseconds. */
			/// <summary>
			/// The sbyte flags accept any value, not only 0 and 1.
			/// </summary>
			public sbyte EnableAutoSmooth;
			public double[] AutoSmoothRadius;/* Size: 512 */
			public sbyte EnableConstProfile;/**< Calculate the motion profile on multiple segments simultaneously for non-circular segments. (Circular segment profile is determined fixed final composite velocity) Profile of each segment much satisfy const_profile specification **/
			public uint NumOutputs; /**< Up to 512. **/
			/// <summary>
			/// The seven output arrays share one index, and NumOutputs gives the used count.
			/// </summary>
			public AdvMotion.PathIntplOutputType[] OutputType; /* Size: 512 **/
			/// <summary>
			/// This is 1-based, so the default 0 is out of its stated range.
			/// </summary>
			public uint[] OutputPoint; /* Size: 512, Select the point where the output timing is determined from sub-segments obtained by dividing each point.(1 to the number of points) **/
			public double[] OutputTriggerValue; /* Size: 512, Users select the meaning according to output_type. In the case of output_type=kAdvMotionPathIntplOutputImediate,
						                       the output is immediately made and the output result is not saved to the buffer. **/
			public AdvMotion.PathIntplOutputSource[] OutputSource; /* Size: 512 **/
			public int[] OutputByteAddr; /* Size: 512 **/
			public sbyte[] OutputBitAddr; /* Size: 512 **/
			public sbyte[] OutputValue; /* Size: 512 **/

			/// <summary>
			/// Everything is allocated at full size, with one Profile object per point.
			/// </summary>
			public PathIntpl3DCommand()
			{
				this.Axis = new int[AdvancedMotionConstants.Max3DPathInterpolateDimensions];
				this.Profile = new Profile[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				for(int i = 0; i < this.Profile.Length; i++)
				{
					this.Profile[i] = new Profile();
				}
				this.Type = new AdvMotion.PathIntplSegmentType[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Target = new double[AdvancedMotionConstants.Max3DPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.CircleIntermediateTarget = new double[AdvancedMotionConstants.Max3DPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.TimeMilliseconds = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.AutoSmoothRadius = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.OutputType = new AdvMotion.PathIntplOutputType[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputPoint = new uint[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputTriggerValue = new double[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputSource = new AdvMotion.PathIntplOutputSource[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputByteAddr = new int[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputBitAddr = new sbyte[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputValue = new sbyte[AdvancedMotionConstants.MaxPathInterpolateOutputs];
			}
		}

		/// <summary>
		/// Segment-only counterpart of PathIntpl3DCommand, with the same 3 x 512 layout.
		/// </summary>
		public class PathIntpl3DAdditionalCommand
		{
			public Profile[] Profile;
			public uint NumPoints;
			public AdvMotion.PathIntplSegmentType[] Type;
			public double[,] Target;
			public double[,] CircleIntermediateTarget;
			public double[] TimeMilliseconds;
			public double[] AutoSmoothRadius;

			/// <summary>
			/// Pre-fills every slot so that writes need no allocation.
			/// </summary>
			public PathIntpl3DAdditionalCommand()
			{
				this.Profile = new Profile[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				for(int i = 0; i < this.Profile.Length; i++)
				{
					this.Profile[i] = new Profile();
				}
				this.Type = new AdvMotion.PathIntplSegmentType[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Target = new double[AdvancedMotionConstants.Max3DPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.CircleIntermediateTarget = new double[AdvancedMotionConstants.Max3DPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.TimeMilliseconds = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.AutoSmoothRadius = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
			}
		}

		/// <summary>
		/// Setup for rotation-aware 2D path interpolation. Points are sent separately through
		/// PathIntplWithRotationCommand.
		/// </summary>
		public class PathIntplWithRotationConfiguration
		{
			/** Key **/
			public int[] Axis;         /* Size: 2 */

			/** Target **/
			/** Smooth corners of the linear path.**/
			public sbyte EnableAutoSmooth;
			/** Enable coordinate flip of each axis before applying rotational motion. The coordinate of flipped axis will have the same polarity as the rotational motion. **/
			public sbyte[] AxisCoordinateFlip;      /* Size: 2 */
			/** Set the axis to perform rotational motion. If set to -1, no proper axis was set. **/
			public int RotationalAxis;
			/** Set the polarity of the rotational axis. **/
			public sbyte RotationalAxisPolarity;
			/** If 1, disable the rotational axis motion but keep the equivalent XY motion. This is useful to remove unwanted rotational motion for visualization preview. **/
			public sbyte DisableRotationalAxis;
			/** If 1, disable the translational XY motion but keep the equivalent rotational motion. **/
			public sbyte DisableXYRotationalMotion;
			/** Position of rotation center with respect to the origin of rotational coordinate system. **/
			public double[] CenterOfRotation;       /* Size: 2 */
			/** Describe the type of coordinates used for points. kPathIntplCoordinateAbsolute: Specify absolute coordinate.
			    kPathIntplCoordinateRelativeFromStart: Specify incremental distance from the start of each segment,
			    kPathIntplCoordinateRelativeFromEnd: Specify incremental distance from the end of each segment. **/
			public AdvMotion.PathIntplCoordinateType CoordinateType;
			/** If set to 1, enable independent trajectory interpolation on Z axis. Usefull to mark different height for example when cutting. **/
			public sbyte EnableZAxis;
			/** Axis number of Z axis motion. **/
			public int ZAxis;
			/** If set to 1, interpolate at incrementally different angle to match the highest acceleration axis. This will extend the total distance of the rotational
				motion, but may produce smoother rotational motion which is desieable for resonance sensitive parts. **/
			public sbyte EnableConstProfile;
			/** If set to 1, the each translational interpolation is performed with local origin instead of the entire coordinate origin. This can be used if the rotation happens at
				the end effector. **/
			public sbyte EnableLocalCenterOfRotation;
			/**
			 * In the area where direction of angular acceleration is changeing,
			 * angle error compensation mechanism will be started at larger angle than
			 * angle_correction_minimum_angle if which at least one of the decelerating
			 * and accelerating profile will over the following conditions:
			 * - one is such that the sum of absolute value of decelerating
			      acceleration and accelerating acceleration is at least twice of the
			      angle_correction_minimum_angle, and
			 * - the other is such that the the sum of absolute value of decelerating
			      jerk and accelerating jerk is at least twice of the
			      angle_correction_minimum_angle.
			 * If such profile exists, all inner profiles which include
			 * acceleration outside of acceleration range or jerk outside
			 * of jerk range is replaced by the search result.
			 * In cases that have errors in acceleration or jerk compared to the original,
			 * the motion will no longer be smooth or make some motion axes to exceed set limits.
			*/
			public double AngleCorrectionMinimumAngle;
			/**
			 * The maximum and minimum value of output angular acceleration and
			 * angular jerk are
			 * - max{-abs(dec.acc), -abs(dec.acc + acc.acc), -dec.jerk +
			     acc.jerk},
			 * - min{abs(dec.acc), abs(dec.acc + acc.acc),-(dec.jerk -
			     acc.jerk)}, respectively.
			 * If dec.jerk has different polarity from acc.jerk, the maximum and
			 * minimum value of output angular jerk are
			 * - min{-abs(asymmetric_jerk_limit_multiplier * dec_jerk),
			     -abs(asymmetric_jerk_limit_multiplier * dec_jerk + acc_jerk)},
			     and
			 * - max{abs(asymmetric_jerk_limit_multiplier * dec_jerk),
			     abs(asymmetric_jerk_limit_multiplier * dec_jerk + acc_jerk)},
			     respectively.
			 * Angular acceleration and angular jerk are limited inside the range
			 * by this parameter.
			*/
			public Profile AngleCorrectionProfile;
			/// <summary>
			/// The seven output arrays share one index, and NumOutputs gives the used count.
			/// </summary>
			public uint NumOutputs; /**< Up to 512. **/
			public AdvMotion.PathIntplOutputType[] OutputType; /* Size: 512 **/
			/// <summary>
			/// This is 1-based, so the default 0 is out of its stated range.
			/// </summary>
			public uint[] OutputPoint; /* Size: 512, Select the point where the output timing is determined from sub-segments obtained by dividing each point.(1 to the number of points) **/
			public double[] OutputTriggerValue; /* Size: 512, Users select the meaning according to output_type. In the case of output_type=kAdvMotionPathIntplOutputImediate,
						                       the output is immediately made and the output result is not saved to the buffer. **/
			public AdvMotion.PathIntplOutputSource[] OutputSource; /* Size: 512 **/
			public int[] OutputByteAddr; /* Size: 512 **/
			public sbyte[] OutputBitAddr; /* Size: 512 **/
			public sbyte[] OutputValue; /* Size: 512 **/

			/// <summary>
			/// RotationalAxis and ZAxis are not set here, so they start at 0 and not at -1.
			/// CoordinateType starts as Absolute.
			/// </summary>
			public PathIntplWithRotationConfiguration()
			{
				this.Axis = new int[2];
				this.AxisCoordinateFlip = new sbyte[2];
				this.CenterOfRotation = new double[2];
				this.AngleCorrectionProfile = new Profile();
				this.OutputType = new AdvMotion.PathIntplOutputType[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputPoint = new uint[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputTriggerValue = new double[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputSource = new AdvMotion.PathIntplOutputSource[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputByteAddr = new int[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputBitAddr = new sbyte[AdvancedMotionConstants.MaxPathInterpolateOutputs];
				this.OutputValue = new sbyte[AdvancedMotionConstants.MaxPathInterpolateOutputs];
			}
		}

		/// <summary>
		/// One point of a rotation path. Target, CenterPos and LocalCenterOfRotation are X,Y pairs.
		/// </summary>
		public class PathIntplWithRotationCommandPoint
		{
			/** Operation Data **/
			/** Configure the motion profile for the travel, the start and end velocity of previous segment are preserved.
				 1. In case of spline transition method
				   - Up to first parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; const vel for constant velocity part.
				   - start_acc, start_vel, end_vel, end_acc, in the user input profile are ignored and overwritten by internal logic.
				 2. In case of other transition method
				   - Only 6 parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; start_acc for transition acceleration part and end_acc for transition deceleration part.
				   - Other parameters are completely ignored and overwritten by the internal logic.
				   - When start_acc is zero, no transition acceleration part, when end_acc is zero, no transition deceleration part.
				   - start_vel and end_vel of first point are ignored.
				 In both cases, the internal behavior to shortcut operation and time scaling are identical to singled axis motion.
				 **/
			public AdvMotion.PathIntplSegmentType Type;
			/// <summary>
			/// Each point owns its own Profile object.
			/// </summary>
			public Profile Profile;
			/// <summary>
			/// Direction uses -1 for clockwise, unlike the lookahead Clockwise bytes, where 1 means
			/// clockwise.
			/// </summary>
			public sbyte Direction; /**< -1: Clockwise, 0: Direction is not relevant, 1:counter clockwise **/

			/** Target Data **/
			/** When type is kPathIntplSegmentLinear, points where machine end should reach.
				When segment type is kPathIntplWithRotationSegmentCircularCenterAndEnd or kPathIntplSegmentCircularThroughAndEnd, points where machine end should move by optimized circular interporation between 2 points. **/
			public double[] Target;      /*Size: 2 */
			/** When circle type is invalid and segment type is kPathIntplSegmentCircular(Center/Through)(Length/End):
			    Relative distance from XY origin of segment's start position to the center position of the circle that contains the arc.(kPathIntplCoordinateRelativeFromStart)
				Relative distance from XY origin of segment's end position to the center position of the circle that contains the arc.(kPathIntplCoordinateRelativeFromEnd) **/
			public double[] CenterPos;   /* Size 2 */
			/** Used when distance ratio output type parameter is specified. When AutoSmoothRadius is non-zero, an (isometric) circular arc connecting the segment end point and next segment is inserted.
				Note this is not the radius of the circular arc inserted at corner of specified path, but the radius of the circle which will be actually traversed.
				Specified value will not be an absolute value and inserted circle is at inner side of corner. **/
			public double AutoSmoothRadius;
			/** Used when EnableZAxis is set to 1 in Configuration. If the total distance of the translation axes are larger than the rotational path length, the rotation speed
				will increase to match the performance of the translation. This can cause the Z axis profile to increase significantly therefore, the length of the rotational axis movement
				will be extended to comply with the Z axis movement. This value is expected to be set in the absolute working coordinates (*NOT* the coordinated motion coordinate system). **/
			public double ZAxisTarget;
			/** If set to 1, will interpolate translation axes within new origin placed at the local center of rotation. **/
			public sbyte UseLocalCenterOfRotation;
			/** If the local center of rotation uses an absolute position, specify the direction of the rotation: -1 clockwise, 1 counterclockwise **/
			public sbyte LocalCenterOfRotationDirection;
			/** Specify the local center of rotation position. This is interpreted as relative coordinates from the last translation interpolated point. **/
			public double[] LocalCenterOfRotation;      /* Size: 2 */

			/// <summary>
			/// The three 2-element arrays and the Profile are created here, so a new point has no
			/// null members.
			/// </summary>
			public PathIntplWithRotationCommandPoint()
			{
				this.Profile = new Profile();
				this.Target = new double[2]; /* Used as X,Y coordinate of target (on 2D space) */
				this.CenterPos = new double[2];
				this.LocalCenterOfRotation = new double[2];
			}
		}

		/// <summary>
		/// Point list for rotation interpolation. It holds 1024 slots, twice the 512 of the other
		/// path commands, and NumPoints selects the leading ones used.
		/// </summary>
		public class PathIntplWithRotationCommand
		{
			/// <summary>
			/// Must not exceed Point.Length, which is 1024.
			/// </summary>
			public uint  NumPoints;
			public AdvMotion.PathIntplWithRotationCommandPoint[] Point;
			public PathIntplWithRotationCommand()
			{
				// Each slot gets its own point object below. Reassigning an element replaces it,
				// and a null element is possible only if a caller stores one.
				this.Point = new AdvMotion.PathIntplWithRotationCommandPoint[AdvancedMotionConstants.MaxPathIntplWithRotationAppendPoints];
				for(int i = 0; i < this.Point.Length; i++)
				{
					this.Point[i] = new AdvMotion.PathIntplWithRotationCommandPoint();
				}
			}
		}

		/// <summary>
		/// Has no constructor, so every field starts at zero and State starts as Idle.
		/// </summary>
		public class PathIntplWithRotationStatus
		{
			/* Indicator of the state. */
			public AdvMotion.PathIntplWithRotationState State;
			/* Capacity paramters we have. */
			public uint FreeBuffer;
			public uint ExecutedBuffer;
			public uint MaxBuffer;
			public uint TotalBuffer;
			public uint ExecutedCommandCount;
			public uint TotalCommandCount;
			public double Pos;
			public double TotalDist;
		}

		/// <summary>
		/// Lookahead configuration for up to 6 axes. Every per-axis array has 6 slots indexed like
		/// Axis, with AxisCount leading entries used.
		/// </summary>
		public class PathIntplLookaheadConfiguration
		{
			/** Key **/
			public uint AxisCount;
			public int[] Axis;        /* Size: 6 */

			/** Target **/
			/** Axis velocity limit in terms of (advanced motion device unit composite unit)/millisecond,
			    (advanced motion virtual axis unit)/millisecond. Since the actual velocity is optimized to meet the axis acc/jerk limitation,
			    actual velocity may be smaller. Therefore vel_limit is the limit which will never get exceeded. **/
			public double[] VelocityLimit;            /* Size: 6 */
			public double[] AccLimit;                 /* Size: 6, Unit: (advanced motion device unit composite unit)/millisecond/millisecond, (advanced motion virtual axis unit)/millisecond/millisecond.
									       This is the acceleration limit of each axis. Actual acceleration may optimzied to smaller values to satisfy jerk limit and velocity limit. */
			public double CompositeVel;             /* Unit: (advanced motion device unit composite unit)/millisecond,
									     (advanced motion virtual axis unit)/millisecond
									     Userdefined composite velocity which may differ to vel_limit.
									     When non-zero, during trajectory profile determination, motion mode of each dimension is converted to
									     synchoronous and each dimension motion velocities are determined to satisfy
									     the specified composite velocity.
						            This parameter is effective only when CompositeVel is non-zero and supersedes the VelLimit. */
			public double CompositeAcc;             /* Unit: (advanced motion device unit composite unit)/millisecond/millisecond,
									    (advanced motion virtual axis unit)/millisecond/millisecond
								    Userdefined composite acceleration which may differ to acc_limit.
									    When non-zero, during trajectory profile determination, motion mode of each dimension is converted to
									    synchoronous and each dimension motion accelerations are determined to satisfy
									    the specified composite acceleration.
								    This parameter is effective only when CompositeAcc is non-zero and supersedes the AccLimit. If specified,
									    CompositeAcc should be equal to or larger than the largest per-axis acceleration specified in AccLimit. */
			public double SampleDistance;           /* If equal or larger than zero, inserts interpolation point as straight line where segments have defined position for each path_intpl_sampling_time. */
			/// <summary>
			/// Each Set flag gates its value or values. While the flag is false, the paired value
			/// is ignored, whatever it holds.
			/// </summary>
			public bool SetOverrideTime;            /* Write OverrideTimePointsPerMillisecond. */
			public uint OverrideTimePointsPerMillisecond; /* Unit: Points per millisecond(kHz). */
			public bool SetAngleTolerance;          /* Write AngleToleranceDegrees. */
			public double AngleToleranceDegrees;    /* Unit: Degrees.
						   If equal or larger than zero, after the profile is calculated, adjacent segments composited when angle difference is smaller than this value
						   and are optimized again so that the smallest velocity of resultant segments will do better than before composited. Use this parameter when
						   trying to make smoother velocity curve. If equal or larger than zero, this procedure is executed repeatedly until the velocities of all adjacent segments are optimized.
						   Note however, the min velocity is not maintained for segments that originated from circular motion. **/
			public AdvMotion.PathIntplLookaheadCoordinateType CoordinateType;
			/// <summary>
			/// The default false on a new instance means an empty buffer does not raise an error.
			/// </summary>
			public bool StopOnEmptyBuffer;          /* If false, no error will be set when empty command buffer happens, however if true, follower_condition is set to emergency_stop when empty_command_buffer happens, or when LookAhead state goes idle from other state than stopped. */
			public bool SetSmoothingTime;           /* Write FirstSmoothingTimeMilliseconds and SecondSmoothingTimeMilliseconds. */
			public double[] FirstSmoothingTimeMilliseconds;  /* Size: 6, Unit: Milliseconds. */
			public double[] SecondSmoothingTimeMilliseconds; /* Size: 6, Unit: Milliseconds. */

			/// <summary>
			/// Arrays are created at 6 slots. CoordinateType starts as Absolute, and every bool
			/// starts false.
			/// </summary>
			public PathIntplLookaheadConfiguration()
			{
				this.Axis = new int[AdvancedMotionConstants.MaxPathIntplLookaheadDimensions];
				this.VelocityLimit = new double[AdvancedMotionConstants.MaxPathIntplLookaheadDimensions];
				this.AccLimit = new double[AdvancedMotionConstants.MaxPathIntplLookaheadDimensions];
				this.FirstSmoothingTimeMilliseconds = new double[AdvancedMotionConstants.MaxPathIntplLookaheadDimensions];
				this.SecondSmoothingTimeMilliseconds = new double[AdvancedMotionConstants.MaxPathIntplLookaheadDimensions];
			}
		}

		/// <summary>
		/// Common base of the lookahead segment payloads. Dispose has nothing to release, so
		/// calling it is optional and it may be called more than once.
		/// </summary>
		public class PathIntplLookaheadCommandPointData : IDisposable
		{
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// An empty hook. Subclasses here hold only managed data and do not override it.
			/// </summary>
			protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
			{
			}
		}

		/// <summary>
		/// None of the payload classes has a constructor, so their arrays start null. Callers must
		/// allocate Axis, Target and the auxiliary arrays before use.
		/// </summary>
		public class PathIntplLookaheadCommandPointData_Linear : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public uint AxisCount;
			public int[] Axis;     /* Size: This should be within 0 to 5.  */
			public double[] Target;  /* Size: Axis count, Unit: Device unit, Target position for this segment. */
			public double SmoothRadius; /* Unit: Device unit, Radius distance to drop along the corner of path to smooth out the curve. */
			public bool SetSegmentCompositeVel; /* This will implicitly set enable_timing_with_composite_velocity option. **/
			public double SegmentCompositeVel;  /* Unit: Device composite unit/millisecond, Specifies composite velocity instead of 'VelocityLimit' or 'AccLimit' in trajectory configuration. **/
			public uint AuxiliaryAxisCount; /* Interpolate additional single axis motion. */
			public int[] AuxiliaryAxis;     /* Size: This should be within 0 to 5. */
			public double[] AuxiliaryTarget; /* Auxiliary axis target position. */
		}

		/// <summary>
		/// Clockwise here is 1 for clockwise, which is the opposite sign convention from Direction
		/// in the non-lookahead commands.
		/// </summary>
		public class PathIntplLookaheadCommandPointData_CenterAndLengthCircular : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public int[] Axis;         /* Size: Must be 2. */
			public double[] CenterPos; /* Unit: Device unit, Absolute center position. */
			public double ArcLengthDegree; /* Unit: Degree, Arc length. */
			public byte Clockwise; /* 1: Clockwise, 0: Counterclockwise. */
			public bool SetSegmentCompositeVel; /* This will implicitly set enable_timing_with_composite_velocity option. **/
			public double SegmentCompositeVel;     /* Unit: Device composite unit/millisecond, Specifies composite velocity instead of 'VelocityLimit' or 'AccLimit' in trajectory configuration. **/
			public uint AuxiliaryAxisCount; /* Same as in Linear. */
			public int[] AuxiliaryAxis;
			public double[] AuxiliaryTarget;
		}

		public class PathIntplLookaheadCommandPointData_RadiusAndEndCircular : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public int[] Axis;          /* Size: Must be 2. */
			public double[] EndPos;    /* Unit: Device unit, Absolute end position. */
			public double Radius;      /* Unit: Device unit, Radius of the arc. */
			public byte Clockwise;      /* 1: Clockwise, 0: Counterclockwise. */
			public bool SetSegmentCompositeVel; /* This will implicitly set enable_timing_with_composite_velocity option. **/
			public double SegmentCompositeVel;     /* Same as in linear. */
			public uint AuxiliaryAxisCount;   /* Same as in Linear. */
			public int[] AuxiliaryAxis;
			public double[] AuxiliaryTarget;
		}

		public class PathIntplLookaheadCommandPointData_CenterAndEndCircular : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public int[] Axis;             /* Size: Must be 2. */
			public double[] CenterPos;     /* Unit: Device unit, Absolute center position. */
			public double[] EndPos;        /* Unit: Device unit, Absolute end position. */
			public byte Clockwise;         /* 1: Clockwise, 0: Counterclockwise. */
			public bool SetSegmentCompositeVel; /* This will implicitly set enable_timing_with_composite_velocity option. **/
			public double SegmentCompositeVel;     /* Same as in linear. */
			public uint AuxiliaryAxisCount;   /* Same as in linear */
			public int[] AuxiliaryAxis;
			public double[] AuxiliaryTarget;
		}

		public class PathIntplLookaheadCommandPointData_ThroughAndEndCircular : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public int[] Axis;             /* Size: Must be 2. */
			public double[] ThroughPos;     /* Unit: Device unit, Absolute through position, in this mode, motion will pass both the end position of previous command and this through position. */
			public double[] EndPos;        /* Unit: Device unit, Absolute end position. */
			public bool SetSegmentCompositeVel; /* This will implicitly set enable_timing_with_composite_velocity option. **/
			public double SegmentCompositeVel;     /* Same as in linear. */
			public uint AuxiliaryAxisCount;   /* Same as in linear */
			public int[] AuxiliaryAxis;
			public double[] AuxiliaryTarget;
		}

		public class PathIntplLookaheadCommandPointData_LengthAndEndCircular : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public int[] Axis;             /* Size: Must be 2. */
			public double[] EndPos;        /* Unit: Device unit, Absolute end position. */
			public double ArcLengthDegree; /* Unit: Degree, Arc length. */
			public byte Clockwise;         /* 1: Clockwise, 0: Counterclockwise. */
			public bool SetSegmentCompositeVel; /* This will implicitly set enable_timing_with_composite_velocity option. **/
			public double SegmentCompositeVel;     /* Same as in linear. */
			public uint AuxiliaryAxisCount;   /* Same as in linear */
			public int[] AuxiliaryAxis;
			public double[] AuxiliaryTarget;
		}

		/// <summary>
		/// Axis has no stated size, unlike the 2D arcs, which require exactly 2.
		/// </summary>
		public class PathIntplLookaheadCommandPointData_ThroughAndEnd3DCircular : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public int[] Axis;
			public double[] ThroughPos;     /* Unit: Device unit, Absolute through position, in this mode, motion will pass both the end position of previous command and this through position. */
			public double[] EndPos;        /* Unit: Device unit, Absolute end position. */
			public bool SetSegmentCompositeVel; /* This will implicitly set enable_timing_with_composite_velocity option. **/
			public double SegmentCompositeVel;     /* Same as in linear. */
			public uint AuxiliaryAxisCount;   /* Same as in linear */
			public int[] AuxiliaryAxis;
			public double[] AuxiliaryTarget;
		}

		/// <summary>
		/// Pause segment, in whole milliseconds.
		/// </summary>
		public class PathIntplLookaheadCommandPointData_Sleep : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public uint Milliseconds;
		}

		/// <summary>
		/// Output action placed in the lookahead stream. Source and Type default to IOOutput and
		/// Immediate.
		/// </summary>
		public class PathIntplLookaheadCommandPointData_SetOutputBit : AdvMotion.PathIntplLookaheadCommandPointData
		{
			public AdvMotion.PathIntplOutputType Type;
			public double TriggerValue;
			public AdvMotion.PathIntplOutputSource Source;
			public uint ByteAddress;
			public byte BitAddress;
			public byte Value;
		}


		/// <summary>
		/// Only the payload that matches Type is meaningful. The others can still exist and hold
		/// stale data, because nothing here clears them when Type changes.
		/// </summary>
		public class PathIntplLookaheadCommandPoint // Simulate C union style
		{
			/// <summary>
			/// Defaults to Linear, managed value 0.
			/// </summary>
			public AdvMotion.PathIntplLookaheadSegmentType Type;

			private AdvMotion.PathIntplLookaheadCommandPointData_Linear _Data_Linear;
			/// <summary>
			/// Each getter creates its payload on first read, so reading any Data_ member never
			/// returns null. Assigning null only resets it; the next read builds a fresh, empty
			/// payload.
			/// </summary>
			public AdvMotion.PathIntplLookaheadCommandPointData_Linear Data_Linear
			{
				// A read alone allocates, so probing every property fills in all eight payloads.
				get
				{
					if(this._Data_Linear == null)
					{
						this._Data_Linear = new AdvMotion.PathIntplLookaheadCommandPointData_Linear();
					}
					return this._Data_Linear;
				}
				set
				{
					this._Data_Linear = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_CenterAndLengthCircular _Data_CenterAndLengthCircular;
			public AdvMotion.PathIntplLookaheadCommandPointData_CenterAndLengthCircular Data_CenterAndLengthCircular
			{
				get
				{
					if(this._Data_CenterAndLengthCircular == null)
					{
						this._Data_CenterAndLengthCircular = new PathIntplLookaheadCommandPointData_CenterAndLengthCircular();
					}
					return this._Data_CenterAndLengthCircular;
				}
				set
				{
					this._Data_CenterAndLengthCircular = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_CenterAndEndCircular _Data_CenterAndEndCircular;
			public AdvMotion.PathIntplLookaheadCommandPointData_CenterAndEndCircular Data_CenterAndEndCircular
			{
				get
				{
					if(this._Data_CenterAndEndCircular == null)
					{
						this._Data_CenterAndEndCircular = new AdvMotion.PathIntplLookaheadCommandPointData_CenterAndEndCircular();
					}
					return this._Data_CenterAndEndCircular;
				}
				set
				{
					this._Data_CenterAndEndCircular = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_ThroughAndEndCircular _Data_ThroughAndEndCircular;
			public AdvMotion.PathIntplLookaheadCommandPointData_ThroughAndEndCircular Data_ThroughAndEndCircular
			{
				get
				{
					if(this._Data_ThroughAndEndCircular == null)
					{
						this._Data_ThroughAndEndCircular = new AdvMotion.PathIntplLookaheadCommandPointData_ThroughAndEndCircular();
					}
					return this._Data_ThroughAndEndCircular;
				}
				set
				{
					this._Data_ThroughAndEndCircular = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_LengthAndEndCircular _Data_LengthAndEndCircular;
			public AdvMotion.PathIntplLookaheadCommandPointData_LengthAndEndCircular Data_LengthAndEndCircular
			{
				get
				{
					if(this._Data_LengthAndEndCircular == null)
					{
						this._Data_LengthAndEndCircular = new AdvMotion.PathIntplLookaheadCommandPointData_LengthAndEndCircular();
					}
					return this._Data_LengthAndEndCircular;
				}
				set
				{
					this._Data_LengthAndEndCircular = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_RadiusAndEndCircular _Data_RadiusAndEndCircular;
			public AdvMotion.PathIntplLookaheadCommandPointData_RadiusAndEndCircular Data_RadiusAndEndCircular
			{
				get
				{
					if(this._Data_RadiusAndEndCircular == null)
					{
						this._Data_RadiusAndEndCircular = new AdvMotion.PathIntplLookaheadCommandPointData_RadiusAndEndCircular();
					}
					return this._Data_RadiusAndEndCircular;
				}
				set
				{
					this._Data_RadiusAndEndCircular = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_ThroughAndEnd3DCircular _Data_ThroughAndEnd3DCircular;
			public AdvMotion.PathIntplLookaheadCommandPointData_ThroughAndEnd3DCircular Data_ThroughAndEnd3DCircular
			{
				get
				{
					if(this._Data_ThroughAndEnd3DCircular == null)
					{
						this._Data_ThroughAndEnd3DCircular = new AdvMotion.PathIntplLookaheadCommandPointData_ThroughAndEnd3DCircular();
					}
					return this._Data_ThroughAndEnd3DCircular;
				}
				set
				{
					this._Data_ThroughAndEnd3DCircular = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_Sleep _Data_Sleep;
			public AdvMotion.PathIntplLookaheadCommandPointData_Sleep Data_Sleep
			{
				get
				{
					if(this._Data_Sleep == null)
					{
						this._Data_Sleep = new AdvMotion.PathIntplLookaheadCommandPointData_Sleep();
					}
					return this._Data_Sleep;
				}
				set
				{
					this._Data_Sleep = value;
				}
			}

			private AdvMotion.PathIntplLookaheadCommandPointData_SetOutputBit _Data_SetOutputBit;
			public AdvMotion.PathIntplLookaheadCommandPointData_SetOutputBit Data_SetOutputBit
			{
				get
				{
					if(this._Data_SetOutputBit == null)
					{
						this._Data_SetOutputBit = new AdvMotion.PathIntplLookaheadCommandPointData_SetOutputBit();
					}
					return this._Data_SetOutputBit;
				}
				set
				{
					this._Data_SetOutputBit = value;
				}
			}
		}



		/// <summary>
		/// Lookahead command batch of up to 1500 points. NumPoints selects the leading slots that
		/// are used.
		/// </summary>
		public class PathIntplLookaheadCommand
		{
			/// <summary>
			/// Must not exceed Point.Length, which is 1500.
			/// </summary>
			public uint NumPoints;  /* Unit: 1 = 1 command, up to 1500. */
			public AdvMotion.PathIntplLookaheadCommandPoint[] Point;

			public PathIntplLookaheadCommand()
			{
				// Each slot gets its own point, and their payloads stay unallocated until first
				// read.
				this.Point = new AdvMotion.PathIntplLookaheadCommandPoint[AdvancedMotionConstants.MaxPathIntplLookaheadAppendPoints];

				for(int i = 0; i < this.Point.Length; i++)
				{
					this.Point[i] = new AdvMotion.PathIntplLookaheadCommandPoint();
				}
			}

		}

		/// <summary>
		/// Has no constructor, so all fields start at zero and State starts as Idle.
		/// </summary>
		public class PathIntplLookaheadStatus
		{
			public AdvMotion.PathIntplLookaheadState State;   /* See PathIntplLookaheadState. */
			public uint RemainBuffer;
			public uint FreeBuffer;              /* The Free buffer in command queue. */
			public uint ExecutedBuffer;          /* The Number of commands executed already. */
			public uint MaxBuffer;            /* The Max Command buffer capacity. */
			public uint RemainCommandCount;       /* The Command count which has not started profile trajectory yet. */
			public uint ExecutedCommandCount;     /* The Command count which was finished execution until now. */
			public uint TotalCommandCount;
			public double LastOverrideTimeMilliseconds;  /* The overriden time for last profile trajectory. */
			public double LastOverridePointsPerMillisecond;
		}

		/// <summary>
		/// Single-axis target with its own Profile, which is created in the constructor so it is
		/// never null on a new instance.
		/// </summary>
		public class PosCommand
		{
			public int Axis;
			public double Target;
			public Profile Profile;

			public PosCommand()
			{
				this.Profile = new Profile();
			}
		}

		/// <summary>
		/// The embedded PosCommand drives the first axis. Axis2 follows with its own target and
		/// smoothing ratio.
		/// </summary>
		public class CoordinatedPosCommand
		{
			public AdvMotion.PosCommand PosCommand;
			public int Axis2;
			public double Axis2Target;
			public double Axis2SmoothRatio;

			public CoordinatedPosCommand()
			{
				this.PosCommand = new AdvMotion.PosCommand();
			}
		}


		/// <summary>
		/// Leader move plus followers. The four follower arrays have 128 slots that share one
		/// index, and FollowerAxisCount selects the leading entries.
		/// </summary>
		public class CoordinatedJerkRatioPosCommand
		{
			public AdvMotion.PosCommand PosCommand;
			/// <summary>
			/// Being an int, this can be set negative or above 128, and this code does not check
			/// either.
			/// </summary>
			public int FollowerAxisCount;

			public int[] FollowerAxis;                /* Size: 128 */
			public double[] FollowerAxisTarget;       /* Size: 128 */
			public double[] FollowerAxisAcc;          /* Size: 128 */
			public double[] FollowerAxisJerkAccRatio; /* Size: 128 */

			/// <summary>
			/// All follower arrays are allocated at 128 and start as zeros.
			/// </summary>
			public CoordinatedJerkRatioPosCommand()
			{
				this.PosCommand = new AdvMotion.PosCommand();
				this.FollowerAxis = new int[Constants.MaxAxes];
				this.FollowerAxisTarget = new double[Constants.MaxAxes];
				this.FollowerAxisAcc = new double[Constants.MaxAxes];
				this.FollowerAxisJerkAccRatio = new double[Constants.MaxAxes];
			}
		}


		/// <summary>
		/// Two-link move commanded on the linear side, with link geometry and the master axis
		/// profile.
		/// </summary>
		public class TwoLinkLinearCommand
		{
			public int Axis;
			public double Target;

			/* Master Axis Info */
			public Profile MasterProfile;
			public double  L1;
			public double  L2;
			public double  Lzero;
			public int Lpolarity;
			public double Rspan;
			public double Rzero;
			public byte SpecifyTargetInRotaryCoordinates;

			/// <summary>
			/// Only the profile is allocated, and every numeric field starts at zero.
			/// </summary>
			public TwoLinkLinearCommand()
			{
				this.MasterProfile = new Profile();
			}

		}

		/// <summary>
		/// Rotary-side counterpart of TwoLinkLinearCommand. It has no Rspan field.
		/// </summary>
		public class TwoLinkRotaryCommand
		{
			public int Axis;
			public double Target;

			/* Master Axis Info */
			public Profile MasterProfile;
			public double  L1;
			public double  L2;
			public double  Lzero;
			public int Lpolarity;
			public double Rzero;
			public byte SpecifyTargetInLinearCoordinates;

			public TwoLinkRotaryCommand()
			{
				this.MasterProfile = new Profile();
			}
		}


		/// <summary>
		/// Input for simulating a 2D path without moving. It has the same 2 x 512 layout as
		/// PathIntplCommand, plus an optional start position and no output tables.
		/// </summary>
		public class SimulatePathIntplCommand
		{
			/** Key **/
			public int[] Axis;         /* Size: 2 */

			/** [IN]**/
			/** Configure the motion profile for the travel, the start and end velocity of previous segment are preserved.
			 1. In case of spline transition method
			   - Up to first parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; const vel for constant velocity part.
			   - start_acc, start_vel, end_vel, end_acc, in the user input profile are ignored and overwritten by internal logic.
			 2. In case of other transition method
			   - Only 6 parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; start_acc for transition acceleration part and end_acc for transition deceleration part.
			   - Other parameters are completely ignored and overwritten by the internal logic.
			   - When start_acc is zero, no transition acceleration part, when end_acc is zero, no transition deceleration part.
			   - start_vel and end_vel of first point are ignored.
			 In both cases, the internal behavior to shortcut operation and time scaling are identical to singled axis motion.
			 **/
			public Profile[] Profile;
			/// <summary>
			/// Capped by the 512-slot arrays.
			/// </summary>
			public uint NumPoints;    /**< Up to 512. **/
			public AdvMotion.PathIntplSegmentType[] Type;
			public sbyte[] Direction; /**< -1: Clockwise, 0: Direction is not relevant, 1:counter clockwise **/
			/// <summary>
			/// Indexed [axis, point], matching Axis[0] and Axis[1].
			/// </summary>
			public double[,] Target;     /* Size: 2 x 512, When coordinate_type is kAdvMotionPathIntplCoordinateAbsolute, points where machine end should reach.
						     kAdvMotionPathIntplCoordinateRelativeFromStart, points where machine end should move, from the start position of segment. ("Start position of segment" is the position of previous segment's end point, or the blended start position for the spline transition method.)
						     kAdvMotionPathIntplCoordinateRelativeFromEnd, points where machine end should move, from the end position of same segment. ("End postion of same segment" is the blended end position for the spline transition method.) **/
			public double[,] CenterPos;  /* Size: 2 x 512, When segment type is kAdvMotionPathIntplSegmentCircular and circular type is Center(Length, End):
						    Relative distance from XY origin of segment's start position to the center position of the circle that contains the arc.(kAdvMotionPathIntplCoordinateRelativeFromStart)
						    Relative distance from XY origin of segment's end position to the center position of the circle that contains the arc.(kAdvMotionPathIntplCoordinateRelativeFromEnd) **/
			public double[] TimeMilliseconds; /* Size: 512, Used when distance ratio output type parameter is specified. When TimeMilliseconds is non-zero, corresponding segment will be straight interpolation and the DistanceRatio is converted so that the interpolated motion time of a segment is TimeMilliseconds. */
			public sbyte EnableAutoSmooth;
			public double[] AutoSmoothRadius;/* Size: 512 */
			public sbyte EnableConstProfile;/**< Calculate the motion profile on multiple segments simultaneously. Profile of each segment much satisfy const_profile specification **/

			/** [IN/OUT]**/
			public sbyte SetStartPos; /**< If set to position 1, use the position in start_pos variable instead of the last target position as the last target position(e.g., when argument start_pos is true, start simulation from start_pos position instead of current actual position). **/
			/// <summary>
			/// Read only while SetStartPos is set. It holds one value per Axis entry.
			/// </summary>
			public double[] StartPos;  /* Size: 2, This has meaning only when the argument SetStartPos is true. **/

			/// <summary>
			/// All arrays and per-point Profiles are created at full size.
			/// </summary>
			public SimulatePathIntplCommand()
			{
				this.Axis = new int[AdvancedMotionConstants.MaxPathInterpolateDimensions];
				this.Profile = new Profile[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				for(int i = 0; i < this.Profile.Length; i++)
				{
					this.Profile[i] = new Profile();
				}
				this.Type = new AdvMotion.PathIntplSegmentType[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Direction = new sbyte[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Target = new double[AdvancedMotionConstants.MaxPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.CenterPos = new double[AdvancedMotionConstants.MaxPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.TimeMilliseconds = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.AutoSmoothRadius = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.StartPos = new double[AdvancedMotionConstants.MaxPathInterpolateDimensions];
			}
		}

		/// <summary>
		/// 3D simulation input with the same 3 x 512 layout as PathIntpl3DCommand, plus a 3-element
		/// start position.
		/// </summary>
		public class SimulatePathIntpl3DCommand
		{
			/** Key **/
			public int[] Axis;         /* Size: 3 */

			/** [IN] **/
			/** Configure the motion profile for the travel, the start and end velocity of previous segment are preserved.
					 1. In case of spline transition method
					   - Up to first parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; const vel for constant velocity part.
					   - start_acc, start_vel, end_vel, end_acc, in the user input profile are ignored and overwritten by internal logic.
					 2. In case of other transition method
					   - Only 6 parameters are used: acc, acc jerk ratio, dec, dec jerk ratio for accerlation/deceleration parts; start_acc for transition acceleration part and end_acc for transition deceleration part.
					   - Other parameters are completely ignored and overwritten by the internal logic.
					   - When start_acc is zero, no transition acceleration part, when end_acc is zero, no transition deceleration part.
					   - start_vel and end_vel of first point are ignored.
					 In both cases, the internal behavior to shortcut operation and time scaling are identical to singled axis motion.
					 **/
			public Profile[] Profile;
			public uint NumPoints;    /**< Up to 512. **/
			public AdvMotion.PathIntplSegmentType[] Type; /* Size: 512 **/
			public double[,] Target;     /* Size: 3 x 512, When segment type is kAdvMotionPathIntplSegmentLinear, points where machine end should reach. When segment type is
				      kAdvMotionPathIntplSegmentCircular, the end point of the circle.
						              The coordinate system is the coordinate system basis specified in Configure() **/
			public double[,] CircleIntermediateTarget; /* Size: 3 x 512, This is used only when the segment type is kAdvMotionPathIntplSegmentCircular. It specifies the position of the middle of the circle. Use this to generate a 3D circular motion. The coordinate system is the coordinate system basis specified in Configure() **/
			public double[] TimeMilliseconds; /* Size: 512, Used when output_type = kAdvMotionPathIntplOutputDistanceRatio or kAdvMotionPathIntplOutputDistanceRatioImmediate. When TimeMilliseconds is non-zero, corresponding segment will be straight interpolation and the DistanceRatio is converted so that the interpolated motion time of a segment is TimeMilliseconds. */
			public sbyte EnableAutoSmooth;
			public double[] AutoSmoothRadius;/* Size: 512 */
			public sbyte EnableConstProfile;/**< Calculate the motion profile on multiple segments simultaneously for non-circular segments. (Circular segment profile is determined fixed final composite velocity) Profile of each segment much satisfy const_profile specification **/

			/** [IN/OUT]**/
			public sbyte SetStartPos; /**< If set to position 1, use the position in start_pos variable instead of the last target position as the last target position(e.g., when argument start_pos is true, start simulation from start_pos position instead of current actual position). **/
			/// <summary>
			/// Read only while SetStartPos is set. It holds one value per Axis entry.
			/// </summary>
			public double[] StartPos;  /* Size: 3, This has meaning only when the argument SetStartPos is true. **/

			/// <summary>
			/// All arrays and per-point Profiles are created at full size.
			/// </summary>
			public SimulatePathIntpl3DCommand()
			{
				this.Axis = new int[AdvancedMotionConstants.Max3DPathInterpolateDimensions];
				this.Profile = new Profile[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				for(int i = 0; i < this.Profile.Length; i++)
				{
					this.Profile[i] = new Profile();
				}
				this.Type = new AdvMotion.PathIntplSegmentType[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.Target = new double[AdvancedMotionConstants.Max3DPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.CircleIntermediateTarget = new double[AdvancedMotionConstants.Max3DPathInterpolateDimensions, AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.TimeMilliseconds = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.AutoSmoothRadius = new double[AdvancedMotionConstants.MaxPathInterpolateAppendPoints];
				this.StartPos = new double[AdvancedMotionConstants.Max3DPathInterpolateDimensions];
			}
		}


	}
}
