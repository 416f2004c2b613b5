/*
 * Holds a native AdvancedMotion pointer and defines the managed data classes and enums for ECAM
 * tables and dancer control. It also has static converters between each managed enum and its
 * native wmx3Api counterpart. Callers fill an ECAMData, whose constructor builds the nested option
 * objects and preallocates the point arrays. The converter pairs translate each Type field between
 * the managed and native enum forms. The converters are pure switch mappings that share no state,
 * and any value outside the listed members falls back to the first member in either direction.
 */
using System;
using System.Reflection;

namespace WMX3ApiCLR
{
    public class AdvSync
    {
        /// <summary>
        /// Native object this wrapper was built with. The constructor copies the pointer as given
        /// and nothing in this class releases it, so the native AdvancedMotion must outlive this
        /// instance.
        /// </summary>
        unsafe private wmx3Api.AdvancedMotion* amapi;

        /// <summary>
        /// @if ENGLISH
        /// @~English
        /// @brief Constructor of the AdvSync class.
        /// @~Japanese
        /// @brief AdvSync クラスのコンストラクタ
        /// @else
        /// @~English
        /// @brief Constructor of the AdvSync class.
        /// @~Japanese
        /// @brief AdvSync クラスのコンストラクタ
        /// @endif
        /// </summary>
        /// <param name="amapi">
        /// @if ENGLISH
        /// @~English @brief Pointer to the AdvancedMotion class in the WMX API internal library. @~Japanese @brief WMX API 内部ライブラリの AdvancedMotion クラスへのポインタ
        /// @else
        /// @~English @brief Pointer to the AdvancedMotion class in the WMX API internal library. @~Japanese @brief WMX API 内部ライブラリの AdvancedMotion クラスへのポインタ
        /// @endif
        /// </param>
        unsafe public AdvSync(wmx3Api.AdvancedMotion* amapi)
        {
            this.amapi = amapi;
        }

        public class ECAMOptions
        {
            public ECAMType Type;
            public ECAMSourceOptions Source;
            public ECAMClutchOptions Clutch;

            /// <summary>
            /// Creating Source and Clutch here lets a fresh ECAMOptions be filled as
            /// options.Source.Type = ... without a null check. Type keeps its default of Normal,
            /// the first member with value 0.
            /// </summary>
            public ECAMOptions()
            {
                Source = new ECAMSourceOptions();
                Clutch = new ECAMClutchOptions();
            }
        }

        public class ECAMSourceOptions
        {
            public ECAMSourceType Type;
            public uint EncoderByteAddress;
            public uint EncoderSize;
        }

        public class ECAMClutchOptions
        {
            public ECAMClutchType Type;
            public double SimpleCatchUpVelocity;
            public double SimpleCatchUpAcc;
        }

        public enum ECAMType
        {
            Normal,
            Periodic,
            Repeat,
        }

        /// <summary>
        /// Maps a managed ECAMType to the native enum by an explicit switch rather than a numeric
        /// cast, so the two enums need not share underlying values. The default label shares the
        /// Normal section, so for example (ECAMType)7 returns ECAMType_Normal instead of failing.
        /// </summary>
        public static wmx3Api.AdvSync.ECAMType.T GetECAMType(ECAMType type)
        {
            wmx3Api.AdvSync.ECAMType.T ecamType = wmx3Api.AdvSync.ECAMType.T.ECAMType_Normal;

            switch (type)
            {
                default:
                case AdvSync.ECAMType.Normal:
                    ecamType = wmx3Api.AdvSync.ECAMType.T.ECAMType_Normal;
                    break;
                case AdvSync.ECAMType.Periodic:
                    ecamType = wmx3Api.AdvSync.ECAMType.T.ECAMType_Periodic;
                    break;
                case AdvSync.ECAMType.Repeat:
                    ecamType = wmx3Api.AdvSync.ECAMType.T.ECAMType_Repeat;
                    break;
            }
            return ecamType;
        }

        /// <summary>
        /// Reverse of the overload above, chosen by the argument's type. An unrecognized native
        /// value likewise yields Normal, so each of the three listed members survives a round trip
        /// unchanged.
        /// </summary>
        public static AdvSync.ECAMType GetECAMType(wmx3Api.AdvSync.ECAMType.T type)
        {
            AdvSync.ECAMType ecamType = AdvSync.ECAMType.Normal;

            switch (type)
            {
                default:
                case wmx3Api.AdvSync.ECAMType.T.ECAMType_Normal:
                    ecamType = AdvSync.ECAMType.Normal;
                    break;
                case wmx3Api.AdvSync.ECAMType.T.ECAMType_Periodic:
                    ecamType = AdvSync.ECAMType.Periodic;
                    break;
                case wmx3Api.AdvSync.ECAMType.T.ECAMType_Repeat:
                    ecamType = AdvSync.ECAMType.Repeat;
                    break;
            }
            return ecamType;
        }

        public enum ECAMSourceType
        {
            MasterCommandPos,
            MasterFeedbackPos,
            EncoderInput
        }

        /// <summary>
        /// Same pattern for the cam source, with MasterCommandPos doubling as the fallback. For
        /// example, (ECAMSourceType)3 becomes ECAMSourceType_MasterCommandPos.
        /// </summary>
        public static wmx3Api.AdvSync.ECAMSourceType.T GetECAMSourceType(ECAMSourceType type)
        {
            wmx3Api.AdvSync.ECAMSourceType.T internalType = wmx3Api.AdvSync.ECAMSourceType.T.ECAMSourceType_MasterCommandPos;

            switch (type)
            {
                default:
                case AdvSync.ECAMSourceType.MasterCommandPos:
                    internalType = wmx3Api.AdvSync.ECAMSourceType.T.ECAMSourceType_MasterCommandPos;
                    break;
                case AdvSync.ECAMSourceType.MasterFeedbackPos:
                    internalType = wmx3Api.AdvSync.ECAMSourceType.T.ECAMSourceType_MasterFeedbackPos;
                    break;
                case AdvSync.ECAMSourceType.EncoderInput:
                    internalType = wmx3Api.AdvSync.ECAMSourceType.T.ECAMSourceType_EncoderInput;
                    break;
            }
            return internalType;
        }

        /// <summary>
        /// Native-to-managed direction. Unknown native source values collapse to MasterCommandPos
        /// and afterwards cannot be told apart from a genuine MasterCommandPos.
        /// </summary>
        public static AdvSync.ECAMSourceType GetECAMSourceType(wmx3Api.AdvSync.ECAMSourceType.T type)
        {
            AdvSync.ECAMSourceType internalType = AdvSync.ECAMSourceType.MasterCommandPos;

            switch (type)
            {
                default:
                case wmx3Api.AdvSync.ECAMSourceType.T.ECAMSourceType_MasterCommandPos:
                    internalType = AdvSync.ECAMSourceType.MasterCommandPos;
                    break;
                case wmx3Api.AdvSync.ECAMSourceType.T.ECAMSourceType_MasterFeedbackPos:
                    internalType = AdvSync.ECAMSourceType.MasterFeedbackPos;
                    break;
                case wmx3Api.AdvSync.ECAMSourceType.T.ECAMSourceType_EncoderInput:
                    internalType = AdvSync.ECAMSourceType.EncoderInput;
                    break;
            }
            return internalType;
        }

        public enum ECAMClutchType
        {
            None,
            SimpleCatchUp
        }

        /// <summary>
        /// Two-member mapping for the clutch: anything other than SimpleCatchUp, including
        /// out-of-range values, becomes ECAMClutchType_None.
        /// </summary>
        public static wmx3Api.AdvSync.ECAMClutchType.T GetECAMClutchType(ECAMClutchType type)
        {
            wmx3Api.AdvSync.ECAMClutchType.T ecamClutchType = wmx3Api.AdvSync.ECAMClutchType.T.ECAMClutchType_None;

            switch (type)
            {
                default:
                case AdvSync.ECAMClutchType.None:
                    ecamClutchType = wmx3Api.AdvSync.ECAMClutchType.T.ECAMClutchType_None;
                    break;
                case AdvSync.ECAMClutchType.SimpleCatchUp:
                    ecamClutchType = wmx3Api.AdvSync.ECAMClutchType.T.ECAMClutchType_SimpleCatchUp;
                    break;
            }
            return ecamClutchType;
        }

        /// <summary>
        /// Inverse mapping, in which unknown native clutch values read back as None.
        /// </summary>
        public static AdvSync.ECAMClutchType GetECAMClutchType(wmx3Api.AdvSync.ECAMClutchType.T type)
        {
            AdvSync.ECAMClutchType ecamClutchType = AdvSync.ECAMClutchType.None;
            switch (type)
            {
                default:
                case wmx3Api.AdvSync.ECAMClutchType.T.ECAMClutchType_None:
                    ecamClutchType = AdvSync.ECAMClutchType.None;
                    break;
                case wmx3Api.AdvSync.ECAMClutchType.T.ECAMClutchType_SimpleCatchUp:
                    ecamClutchType = AdvSync.ECAMClutchType.SimpleCatchUp;
                    break;
            }
            return ecamClutchType;
        }


        public class ECAMData
        {
            public int SlaveAxis;
            public int MasterAxis;
            public uint NumPoints;
            public ECAMOptions Options;
            public double[] SlavePos;
            public double[] MasterPos;

            /// <summary>
            /// Both point arrays are allocated at AdvancedMotionConstants.MaxEcamPoints (4096)
            /// entries whatever NumPoints holds, so array length says nothing about how many points
            /// are filled in, and NumPoints starts at 0. Options is created here so its nested
            /// Source and Clutch exist too.
            /// </summary>
            public ECAMData()
            {
                SlavePos = new double[AdvancedMotionConstants.MaxEcamPoints];
                MasterPos = new double[AdvancedMotionConstants.MaxEcamPoints];
                Options = new ECAMOptions();
            }
        }

        /// <summary>
        /// Plain settings container with no constructor logic and no range checks of its own; every
        /// field starts at 0, including UseOutput.
        /// </summary>
        public class DancerControlOptions
        {
            public double ProportionalGain;
            public double IntegralGain;
            public double DerivativeGain;
            public double GainFactor;
            public int DerivativeSamples;
            public int IntegralTimeCycles;
            public double MaxIntegral;
            public uint InputByteAddress;
            public uint InputSize;
            public double InputZero;
            public double InputMax;
            public double InputMin;
            public byte UseOutput;
            public double ZeroClampMinInput;
            public double ZeroClampMinVel;
        }

        public class DancerControlStatus
        {
            public double P;
            public double I;
            public double D;
            public double InputValue;
            public int ISamples;
            public int DSamples;
        }
    }
}
