/*
 * Declares an internal unsafe counterpart that passes the data as a byte pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcSoEWriteCallBackFuncInter(int result, int masterId, int slaveId, byte driverNo, byte elementFlags, ushort idn, uint writeLength, byte* data, uint errCode);
}
