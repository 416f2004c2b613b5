/*
 * Declares a public VoE write callback that passes the data as a managed byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcVoEWriteCallBackFunc(int result, int masterId, int slaveId, uint vendorId, ushort vendorType, uint writeLength, byte[] data);
}
