/*
 * Declares a public VoE read callback that passes the data as a managed byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcVoEReadCallBackFunc(int result, int masterId, int slaveId, uint vendorId, ushort vendorType, uint readLength, byte[] data);
}
