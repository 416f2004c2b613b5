/*
 * Fixed limits for the event API, exposed as compile-time constants.
 */
namespace WMX3ApiCLR
{
    public class EventConstants
    {
        // max amount of events that can be defined
        public const int MaxEvents = 512;
        public const int MaxBitArray = 1024;

        public const int MaxHardwareTouchProbeLatchedValues = 256;
        public const int MaxTouchprobeChannel = 64;
        public const int MaxPsoChannel = 64;
        public const int MaxPsoData = 128;
        public const int MaxPsoIoEncSize = 4;
        public const int MaxPveloChannel = 64;
        public const int MaxPveloData = 20;
        public const int MaxPveloIoEncSize = 4;

        /// <summary>
        /// Each of these evaluates to 8192 (1024 * 8). Because they are const, the value is copied
        /// into any assembly compiled against it, so changing it means rebuilding those assemblies.
        /// </summary>
        public const int MaxEventInputDataSize = 1024 * 8;
        public const int MaxEventOutputDataSize = 1024 * 8;
        public const int MaxEventConfigureOfModuleDataSize = 1024 * 8;

        public const int MaxEventInterpolationAxes = 8;
    }
};
