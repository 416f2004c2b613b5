/*
 * Gathers fixed limits for the motion API as public compile-time constants in one class, so
 * callers can size buffers and bound counts, channels, groups, axes and appended points against
 * shared values.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace WMX3ApiCLR
{
	public class CoreMotionConstants
	{
		public const int MaxFlightRecorderBufferSize = 5000;

		public const int MaxInPosChannel = 5;

		public const int MaxSyncGroup = 64;

		public const int MaxTriggerEvents = 8;

		public const ulong MaxProfileUnsignedInput = 274877906943UL;

		public const int MaxEventInterpolationAxes = 8;

		public const int MaxPvtAppendPoints = 4096;

		public const int MaxPvtInterpolateAppendPoints = 2048;

		public const int MaxPvtInterpolateAxes = 8;
	}
}
