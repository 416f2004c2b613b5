/*
 * Declares an internal unsafe counterpart that passes the data as a byte pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcSIIWriteCallBackFuncInter(int result, int masterId, int slaveId, int siiAddr, int len, byte* data);
}
