/*
 * Describes, as plain data, the conditions that can start a trigger event. The enum numbers 43
 * conditions, 0–42, and each member has a class with the matching suffix that holds its arguments;
 * every class derives from TriggerEventInputFunctionArguments. Single-operand conditions use
 * scalar fields, while the Or, And, Xor, Nand, Nor and Xnor forms use two-element arrays with one
 * slot per operand. No class here has methods or checks, so each field holds whatever the caller
 * stores in it, or its default zero.
 */
using WMX3ApiCLR;
using wmx3Api;

namespace WMX3ApiCLR
{
    /// <summary>
    /// The nine members from RemainingTime (33) through AxisIdle (41) share their names with
    /// TriggerType, where the same names run 0 to 8.
    /// </summary>
    public enum TriggerEventInputFunction : int
    {
        /// <summary>
        /// The first 24 members form three groups of eight, for IOBit, MBit and Reg. Each group
        /// lists the plain form, the Not form and then six two-operand logic forms, so the groups
        /// start at 0, 8 and 16.
        /// </summary>
        IOBit = 0, NotIOBit = 1, OrIOBit = 2, AndIOBit = 3, XorIOBit = 4, NandIOBit = 5, NorIOBit = 6, XnorIOBit = 7, MBit = 8, NotMBit = 9, OrMBit = 10, AndMBit = 11, XorMBit = 12, NandMBit = 13, NorMBit = 14, XnorMBit = 15, Reg = 16, NotReg = 17, OrReg = 18, AndReg = 19, XorReg = 20, NandReg = 21, NorReg = 22, XnorReg = 23, EqualPos = 24, GreaterPos = 25, LessPos = 26, EqualVelocity = 27, GreaterVelocity = 28, LessVelocity = 29, EqualTrq = 30, GreaterTrq = 31, LessTrq = 32, RemainingTime = 33, RemainingDistance = 34, SameTimeCompletion = 35, CompletedTime = 36, CompletedDistance = 37, StaggeredTimeCompletion = 38, StaggeredDistanceCompletion = 39, DistanceToTarget = 40, AxisIdle = 41, GreaterPositionError = 42
    }

    // IOBit(IO代入驅動開始位置)
    public class TriggerEventInputFunctionArguments_IOBit : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// ByteAddress and BitAddress together locate one bit. BitAddress is a byte, so nothing
        /// here limits it to 0–7.
        /// </summary>
        public uint ByteAddress;

        public byte BitAddress;

        /// <summary>
        /// Invert is a byte, not a bool, so any value from 0 to 255 can be stored. An unset
        /// instance holds 0, like every numeric field in these classes.
        /// </summary>
        public byte Invert;

        /// <summary>
        /// When unset, this holds default(IOSourceType), the value 0.
        /// </summary>
        public IOSourceType IOSourceType;
    }

    // NotIOBit(IO代入の反転時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NotIOBit : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Same four fields as the IOBit class, including its own Invert byte. Only the enum member
        /// chosen tells the two apart.
        /// </summary>
        public uint ByteAddress;

        public byte BitAddress;

        public byte Invert;

        public IOSourceType IOSourceType;
    }

    // OrIOBit(IO代入の論理和の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_OrIOBit : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// The four arrays are parallel: index 0 of ByteAddress, BitAddress, Invert and
        /// IOSourceType describes the first bit, and index 1 describes the second.
        /// </summary>
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];

        /// <summary>
        /// Each instance gets fresh two-element arrays, so two argument objects share an array only
        /// if a caller assigns one to the other.
        /// </summary>
        public IOSourceType[] IOSourceType = new IOSourceType[2];
    }

    // AndIOBit(IO代入の論理積の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_AndIOBit : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Same parallel two-slot layout as OrIOBit; only the logic form named by the enum differs.
        /// </summary>
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];

        public IOSourceType[] IOSourceType = new IOSourceType[2];

    }

    // XorIOBit(IO代入の排他的論理和の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_XorIOBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];

        public IOSourceType[] IOSourceType = new IOSourceType[2];
    }

    // NandIOBit(IO代入の論理積の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NandIOBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];

        public IOSourceType[] IOSourceType = new IOSourceType[2];
    }

    // NorIOBit(IO代入の論理和の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NorIOBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];

        public IOSourceType[] IOSourceType = new IOSourceType[2];
    }

    // XnorIOBit(IO代入の排他的論理和の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_XnorIOBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];

        public IOSourceType[] IOSourceType = new IOSourceType[2];
    }

    // MBit(M変数代入の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_MBit : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Same addressing as IOBit but without IOSourceType, so ByteAddress and BitAddress alone
        /// locate the bit.
        /// </summary>
        public uint ByteAddress;

        public byte BitAddress;

        public byte Invert;
    }

    // NotMBit(M変数代入の反転時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NotMBit : TriggerEventInputFunctionArguments
    {
        public uint ByteAddress;

        public byte BitAddress;

        public byte Invert;
    }

    // OrMBit(M変数代入の論理和の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_OrMBit : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Two-operand M-bit form: index 0 of each array belongs to the first bit, and index 1 to
        /// the second.
        /// </summary>
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];
    }

    // AndMBit(M変数代入の論理積の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_AndMBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];

    }

    // XorMBit(M変数代入の排他的論理和の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_XorMBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];
    }

    // NandMBit(M変数代入の論理積の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NandMBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];
    }

    // NorMBit(M変数代入の論理和の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NorMBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];
    }

    // XnorMBit(M変数代入の排他的論理和の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_XnorMBit : TriggerEventInputFunctionArguments
    {
        public uint[] ByteAddress = new uint[2];

        public byte[] BitAddress = new byte[2];

        public byte[] Invert = new byte[2];
    }

    // Reg(レジスタ代入の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_Reg : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// A register is named by number alone. The single-operand forms pair it with one Invert
        /// byte.
        /// </summary>
        public uint RegNumber;

        public byte Invert;
    }

    // NotReg(レジスタ代入の反転時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NotReg : TriggerEventInputFunctionArguments
    {
        public uint RegNumber;

        public byte Invert;
    }

    // OrReg(レジスタ代入の論理和の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_OrReg : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Index 0 of RegNumber and Invert belongs to the first register, and index 1 to the
        /// second.
        /// </summary>
        public uint[] RegNumber = new uint[2];

        public byte[] Invert = new byte[2];
    }

    // AndReg(レジスタ代入の論理積の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_AndReg : TriggerEventInputFunctionArguments
    {
        public uint[] RegNumber = new uint[2];
        public byte[] Invert = new byte[2];
    }

    // XorReg(レジスタ代入の排他的論理和の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_XorReg : TriggerEventInputFunctionArguments
    {
        public uint[] RegNumber = new uint[2];
        public byte[] Invert = new byte[2];
    }

    // NandReg(レジスタ代入の論理積の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NandReg : TriggerEventInputFunctionArguments
    {
        public uint[] RegNumber = new uint[2];
        public byte[] Invert = new byte[2];
    }

    // NorReg(レジスタ代入の論理和の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_NorReg : TriggerEventInputFunctionArguments
    {
        public uint[] RegNumber = new uint[2];
        public byte[] Invert = new byte[2];
    }

    // XnorReg(レジスタ代入の排他的論理和の否定の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_XnorReg : TriggerEventInputFunctionArguments
    {
        public uint[] RegNumber = new uint[2];
        public byte[] Invert = new byte[2];
    }

    // EqualPos(位置情報の等しい状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_EqualPos : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Axis is a uint, and no bound is checked here.
        /// </summary>
        public uint Axis;
        public double Pos;
        /// <summary>
        /// The two direction bytes are separate flags, and both default to 0.
        /// </summary>
        public byte DisablePositiveDirection;
        public byte DisableNegativeDirection;
        /// <summary>
        /// UseFeedback appears in the position and velocity classes but not in the torque classes.
        /// </summary>
        public byte UseFeedback;
        public byte Invert;
        /// <summary>
        /// A tolerance pair appears only in the Equal classes; GreaterPos and LessPos have neither
        /// EnableTolerance nor Tolerance.
        /// </summary>
        public byte EnableTolerance;
        public double Tolerance;
    }

    // GreaterPos(位置情報の以上の状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_GreaterPos : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Same fields as EqualPos, minus EnableTolerance and Tolerance.
        /// </summary>
        public uint Axis;
        public double Pos;
        public byte DisablePositiveDirection;
        public byte DisableNegativeDirection;
        public byte UseFeedback;
        public byte Invert;
    }

    // LessPos(位置情報の以下の状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_LessPos : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public double Pos;
        public byte DisablePositiveDirection;
        public byte DisableNegativeDirection;
        public byte UseFeedback;
        public byte Invert;
    }

    // EqualVelocity(速度情報の等しい状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_EqualVelocity : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Velocity classes replace the direction flags with EnableUnsigned. Among them, only
        /// EqualVelocity also carries a tolerance pair.
        /// </summary>
        public uint Axis;
        public double Velocity;
        public byte UseFeedback;
        public byte Invert;
        public byte EnableTolerance;
        public double Tolerance;
        public byte EnableUnsigned;
    }

    // GreaterVelocity(速度情報の以上の状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_GreaterVelocity : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public double Velocity;
        public byte UseFeedback;
        public byte Invert;
        public byte EnableUnsigned;
    }

    // LessVelocity(速度情報の以下の状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_LessVelocity : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public double Velocity;
        public byte UseFeedback;
        public byte Invert;
        public byte EnableUnsigned;
    }

    // EqualTrq(トルク情報の等しい状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_EqualTrq : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// Torque classes have no UseFeedback field. Otherwise they follow the velocity layout,
        /// with Trq in place of Velocity.
        /// </summary>
        public uint Axis;
        public double Trq;
        public byte Invert;
        public byte EnableTolerance;
        public double Tolerance;
        public byte EnableUnsigned;
    }

    // GreaterTrq(トルク情報の以上の状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_GreaterTrq : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public double Trq;
        public byte Invert;
        public byte EnableUnsigned;
    }

    // LessTrq(トルク情報の以下の状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_LessTrq : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public double Trq;
        public byte Invert;
        public byte EnableUnsigned;
    }

    // RemainingTime(残り時間の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_RemainingTime : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// TimeMilliseconds is a double, so fractional values such as 0.5 can be stored.
        /// </summary>
        public uint Axis;
        public byte Invert;
        public double TimeMilliseconds;
    }

    // RemainingDistance(残り距離の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_RemainingDistance : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public byte Invert;
        public double Distance;
    }

    // SameTimeCompletion(同時完了の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_SameTimeCompletion : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// This class holds only Axis, with no Invert and no threshold value.
        /// </summary>
        public uint Axis;
    }

    // CompletedTime(完了時間の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_CompletedTime : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public byte Invert;
        public double TimeMilliseconds;
    }

    // CompletedDistance(完了距離の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_CompletedDistance : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public byte Invert;
        public double Distance;
    }

    // StaggeredTimeCompletion(時間差完了の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_StaggeredTimeCompletion : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// The two staggered forms carry a threshold but no Invert byte.
        /// </summary>
        public uint Axis;
        public double TimeMilliseconds;
    }

    // StaggeredDistanceCompletion(距離差完了の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_StaggeredDistanceCompletion : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public double Distance;
    }

    // DistanceToTarget(目標位置から距離の関係が等しい状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_DistanceToTarget : TriggerEventInputFunctionArguments
    {
        public uint Axis;
        public byte Invert;
        public double Distance;
    }

    // AxisIdle(軸停止完了の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_AxisIdle : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// AxisIdle carries only an axis and an Invert byte, with no threshold.
        /// </summary>
        public uint Axis;
        public byte Invert;
    }

    // GreaterPositionError(PEの以上の状態の真時駆動開始位置)
    public class TriggerEventInputFunctionArguments_GreaterPositionError : TriggerEventInputFunctionArguments
    {
        /// <summary>
        /// GreaterPositionError, value 42, is the last enum member and has no Equal or Less
        /// counterpart.
        /// </summary>
        public uint Axis;
        public byte Invert;
        public double PosError;
        public byte UseActualFollowingError;
    }
}
