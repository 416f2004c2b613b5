/*
 * Declares an internal unsafe counterpart that passes the data as a byte pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcSoEReadCallBackFuncInter(int result, int masterId, int slaveId, byte driveNo, byte elementFlags, ushort idn, uint readLength, byte* data, uint errCode);
}
