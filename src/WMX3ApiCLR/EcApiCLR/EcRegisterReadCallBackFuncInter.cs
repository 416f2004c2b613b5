/*
 * Declares an internal unsafe counterpart that passes the data as a byte pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcRegisterReadCallBackFuncInter(int result, int masterId, int slaveId, int regAddr, int len, byte* data);
}
