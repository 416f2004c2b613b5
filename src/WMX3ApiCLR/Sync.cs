/*
 * Provides value holders for axis synchronization settings and status, plus pairs of static
 * functions that translate the managed startup and desync enums to and from the native
 * wmx3Api.Sync enum types. SyncOptions alone also writes itself into a native options struct
 * through a pointer. Each translator starts from a fallback value, overwrites it in the matching
 * case and returns it. Any enum value outside the listed members therefore comes back as the
 * fallback instead of throwing. The Sync wrapper itself only stores the CoreMotion pointer given
 * to it.
 */
using System;

namespace WMX3ApiCLR
{
    public class Sync
    {
        unsafe wmx3Api.CoreMotion* cmapi;
        //----Constructor-----
        public unsafe Sync(wmx3Api.CoreMotion* cmapi)
        {
            this.cmapi = cmapi;
        }

        public class SyncOptions
        {
            public bool UseMasterFeedback;

            public SyncOptions()
            { }
            /// <summary>
            /// Writes the managed bool into the native struct as a byte, 1 for true and 0 for
            /// false. pSyncOptions is dereferenced without a check, so it must point at a writable
            /// struct.
            /// </summary>
            public unsafe void GetData(wmx3Api.Sync.SyncOptions* pSyncOptions)
            {
                pSyncOptions->UseMasterFeedback = UseMasterFeedback == true ? (byte)1 : (byte)0;
            }
        }

        public class SyncCombineOptions
        {
            public bool UseMaster1Feedback;
            public bool UseMaster2Feedback;

            public SyncCombineOptions()
            { }
        }
        public enum SyncGroupStartupType
        {
            Normal,
            CatchUp,
        };
        public enum SyncGroupDesyncType
        {
            NoAction,
            ServoOff,
            DecServoOff,
            Dec,
        }
        public class SyncGroup
        {
            public Int32 MasterAxis;
            public Int32 SlaveAxisCount;
            /// <summary>
            /// Always allocated with 127 slots, each starting at 0, whatever SlaveAxisCount holds.
            /// </summary>
            public Int32[] SlaveAxis = new int[127];
            public byte ServoOnOffSynchronization;
            /// <summary>
            /// StartupType and DesyncType start at their first members, Normal and NoAction,
            /// because a new enum field is zero.
            /// </summary>
            public Sync.SyncGroupStartupType StartupType;
            public Sync.SyncGroupDesyncType DesyncType;
            /// <summary>
            /// This is the only field with a nonzero default; every other numeric and byte field
            /// starts at 0.
            /// </summary>
            public double DesyncDec = 10000.0;
            public UInt32 GantryLoopCycleRatio;
            public double MaxCatchUpDistance;
            public double CatchUpVelocity;
            public double CatchUpAcc;
            public double SyncErrorTolerance;
            public byte UseMasterFeedback;
            public byte AllowAmpErrorServoOn;
            public SyncGroup() { }
        }
        public class SyncGroupStatus
        {
            public byte Enabled;
            public byte HomeDone;
            public byte CatchUpError;
            public byte SyncError;
            public byte AxisError;
            public byte InterruptError;
            public byte AmpError;
            public byte FollowingError;
            public byte AllServoOn;
        }
        public static wmx3Api.Sync.SyncGroupStartupType.T GetSyncGroupStartupType(Sync.SyncGroupStartupType syncGroupStartupType)
        {
            // NORMAL is the fallback. An out-of-range input such as (SyncGroupStartupType)7
            // matches no case and returns NORMAL.
            wmx3Api.Sync.SyncGroupStartupType.T t = wmx3Api.Sync.SyncGroupStartupType.T.NORMAL;
            switch (syncGroupStartupType)
            {
                case SyncGroupStartupType.Normal:
                    t = wmx3Api.Sync.SyncGroupStartupType.T.NORMAL;
                    break;
                case SyncGroupStartupType.CatchUp:
                    t = wmx3Api.Sync.SyncGroupStartupType.T.CATCH_UP;
                    break;
                default:
                    break;
            }
            return t;
        }

        public static Sync.SyncGroupStartupType GetSyncGroupStartupType(wmx3Api.Sync.SyncGroupStartupType.T syncGroupStartupType)
        {
            // Reverses the function above. For NORMAL and CATCH_UP the round trip gives back the
            // original value, and any other native value yields Normal.
            Sync.SyncGroupStartupType t = SyncGroupStartupType.Normal;
            switch (syncGroupStartupType)
            {
                case wmx3Api.Sync.SyncGroupStartupType.T.NORMAL:
                    t = SyncGroupStartupType.Normal;
                    break;
                case wmx3Api.Sync.SyncGroupStartupType.T.CATCH_UP:
                    t = SyncGroupStartupType.CatchUp;
                    break;
                default:
                    break;
            }
            return t;
        }

        public static wmx3Api.Sync.SyncGroupDesyncType.T GetSyncGroupDesyncType(Sync.SyncGroupDesyncType syncGroupDesyncType)
        {
            // Maps four ways with NO_ACTION as both the NoAction result and the fallback, so
            // NoAction and an unknown value such as (SyncGroupDesyncType)9 both produce NO_ACTION.
            wmx3Api.Sync.SyncGroupDesyncType.T t = wmx3Api.Sync.SyncGroupDesyncType.T.NO_ACTION;
            switch (syncGroupDesyncType)
            {
                case SyncGroupDesyncType.NoAction:
                    t = wmx3Api.Sync.SyncGroupDesyncType.T.NO_ACTION;
                    break;
                case SyncGroupDesyncType.ServoOff:
                    t = wmx3Api.Sync.SyncGroupDesyncType.T.SERVO_OFF;
                    break;
                case SyncGroupDesyncType.DecServoOff:
                    t = wmx3Api.Sync.SyncGroupDesyncType.T.DEC_SERVO_OFF;
                    break;
                case SyncGroupDesyncType.Dec:
                    t = wmx3Api.Sync.SyncGroupDesyncType.T.DEC;
                    break;
                default:
                    break;
            }
            return t;
        }

        public static Sync.SyncGroupDesyncType GetSyncGroupDesyncType(wmx3Api.Sync.SyncGroupDesyncType.T syncGroupDesyncType)
        {
            // Unknown native values map to NoAction, the same result as NO_ACTION, so the return
            // value alone cannot tell the two apart.
            Sync.SyncGroupDesyncType t = SyncGroupDesyncType.NoAction;
            switch (syncGroupDesyncType)
            {
                case wmx3Api.Sync.SyncGroupDesyncType.T.NO_ACTION:
                    t = SyncGroupDesyncType.NoAction;
                    break;
                case wmx3Api.Sync.SyncGroupDesyncType.T.SERVO_OFF:
                    t = SyncGroupDesyncType.ServoOff;
                    break;
                case wmx3Api.Sync.SyncGroupDesyncType.T.DEC_SERVO_OFF:
                    t = SyncGroupDesyncType.DecServoOff;
                    break;
                case wmx3Api.Sync.SyncGroupDesyncType.T.DEC:
                    t = SyncGroupDesyncType.Dec;
                    break;
                default:
                    break;
            }
            return t;
        }

    }
}
