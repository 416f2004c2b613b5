/*
 * Declares a public AoE write callback that returns int and passes both net IDs and the data as
 * managed byte arrays.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcAoEWriteCallBackFunc(int result, int masterId, int slaveId, byte[] targetNetId, ushort targetPort, byte[] senderNetId, ushort senderPort, uint indexGroup, uint indexOffset, uint writeLength, byte[] data, uint errCode);
}
