/*
 * Declares the internal counterpart of the write-control callback, which is unsafe because the net
 * IDs and data arrive as raw byte pointers.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcAoEWriteControlCallBackFuncInter(int result, int masterId, int slaveId, byte* targetNetId, ushort targetPort, byte* senderNetId, ushort senderPort, ushort aoeState, ushort deviceState, uint writeLength, byte* data, uint errCode);
}
