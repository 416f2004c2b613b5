using System;

namespace WMX3ApiCLR.EcApiCLR
{
    /// <summary>
    /// The CiA402 drive axis of a slave as the master reports it.
    /// </summary>
    public class EcSlaveAxisInfo
    {
        /// <summary> The operation mode the axis runs in (modes of operation display). </summary>
        public EcOperationMode OperationMode;
        /// <summary> Target position. </summary>
        public Int32 TargetPos;
        /// <summary> Target velocity. </summary>
        public Int32 TargetVel;
        /// <summary> Target torque. </summary>
        public Int16 TargetTrq;
        /// <summary> Homing method. </summary>
        public Int32 HomingMethod;
        /// <summary> Home offset. </summary>
        public Int32 HomeOffset;
        /// <summary> The halt bit of the controlword. </summary>
        public Boolean Halt;
    }
}
