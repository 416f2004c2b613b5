// Stands in for the native engine's advanced-motion object, its enums and its entry points; it
// is not that engine. The object answers from the engine object in Engine.cs.
using System.Runtime.InteropServices;

namespace wmx3Api
{
    /// <summary>
    /// Built in place in the 40 bytes the wrapper allocates; valid while the WMX3Api it is bound
    /// to has a device.
    /// </summary>
    public unsafe struct AdvancedMotion
    {
        internal WMX3Api* Api;
    }

    public struct AdvMotion
    {
        public struct PathIntplSegmentType
        {
            public enum T
            {
                Linear,
                Circular,
                Pause,
            }
        }

        public struct PathIntplOutputType
        {
            public enum T
            {
                Immediate,
                RemainingTime,
                CompletedTime,
                RemainingDist,
                CompletedDist,
                DistanceRatio,
            }
        }

        public struct PathIntplCoordinateType
        {
            public enum T
            {
                Absolute,
                RelativeFromStart,
                RelativeFromEnd,
            }
        }

        public struct PathIntplWithRotationState
        {
            public enum T
            {
                Idle,
                Executing,
            }
        }

        public struct PathIntplLookaheadSegmentType
        {
            public enum T
            {
                Linear,
                CenterAndLengthCircular,
                CenterAndEndCircular,
                ThroughAndEndCircular,
                LengthAndEndCircular,
                RadiusAndEndCircular,
                ThroughAndEnd3DCircular,
                Sleep,
                SetOutputBit,
            }
        }

        public struct PathIntplLookaheadCoordinateType
        {
            public enum T
            {
                Absolute,
                RelativeFromPreviousPoint,
                RelativeFromStart,
            }
        }

        public struct PathIntplLookaheadState
        {
            public enum T
            {
                Idle,
                Configured,
                Executing,
                Stopping,
                Stopped,
            }
        }

        public struct PathIntplOutputSource
        {
            public enum T
            {
                IOOutput,
                UserMemory,
            }
        }
    }

    public struct AdvSync
    {
        public struct ECAMType
        {
            public enum T
            {
                ECAMType_Normal,
                ECAMType_Periodic,
                ECAMType_Repeat,
            }
        }

        public struct ECAMSourceType
        {
            public enum T
            {
                ECAMSourceType_MasterCommandPos,
                ECAMSourceType_MasterFeedbackPos,
                ECAMSourceType_EncoderInput,
            }
        }

        public struct ECAMClutchType
        {
            public enum T
            {
                ECAMClutchType_None,
                ECAMClutchType_SimpleCatchUp,
            }
        }
    }
}

namespace WMX3ApiCLR
{
    public unsafe partial class AdvancedMotion
    {
        private static void* AMAllocate(ulong size)
        {
            return NativeMemory.AllocZeroed((nuint)size);
        }

        private static wmx3Api.AdvancedMotion* AMCreate(wmx3Api.AdvancedMotion* self)
        {
            self->Api = null;
            return self;
        }

        private static wmx3Api.AdvancedMotion* AMCreate(wmx3Api.AdvancedMotion* self, wmx3Api.WMX3Api* api)
        {
            self->Api = api;
            return self;
        }

        private static void AMDestroy(wmx3Api.AdvancedMotion* self)
        {
            self->Api = null;
        }

        private static bool AMIsDeviceValid(wmx3Api.AdvancedMotion* self)
        {
            return wmx3Api.Engine.Check(self->Api, ModuleId.AdvancedMotion, nameof(IsDeviceValid)) == ErrorCode.None;
        }

        private static void delete(void* ptr)
        {
            NativeMemory.Free(ptr);
        }
    }
}
