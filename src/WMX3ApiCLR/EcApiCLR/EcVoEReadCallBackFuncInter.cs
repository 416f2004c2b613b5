/*
 * Declares an internal unsafe counterpart that passes the data as a byte pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcVoEReadCallBackFuncInter(int result, int masterId, int slaveId, uint vendorId, ushort vendorType, uint readLength, byte* data);
}
