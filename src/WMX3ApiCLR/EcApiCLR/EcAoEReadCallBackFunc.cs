/*
 * Declares a public AoE read callback that returns int and passes both net IDs and the data as
 * managed byte arrays.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcAoEReadCallBackFunc(int result, int masterId, int slaveId, byte[] targetNetId, ushort targetPort, byte[] senderNetId, ushort senderPort, uint indexGroup, uint indexOffset, uint readLength, byte[] data, uint errCode);
}
