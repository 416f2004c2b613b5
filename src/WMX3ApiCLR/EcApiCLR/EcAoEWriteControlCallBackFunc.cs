/*
 * Declares a public AoE write-control callback that carries aoeState and deviceState in place of
 * an index group and offset.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcAoEWriteControlCallBackFunc(int result, int masterId, int slaveId, byte[] targetNetId, ushort targetPort, byte[] senderNetId, ushort senderPort, ushort aoeState, ushort deviceState, uint writeLength, byte[] data, uint errCode);
}
