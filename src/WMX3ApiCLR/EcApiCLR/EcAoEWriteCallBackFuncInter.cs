/*
 * Declares the internal counterpart of the AoE write callback, which is unsafe because the net IDs
 * and data arrive as raw byte pointers.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcAoEWriteCallBackFuncInter(int result, int masterId, int slaveId, byte* targetNetId, ushort targetPort, byte* senderNetId, ushort senderPort, uint indexGroup, uint indexOffset, uint writeLength, byte* data, uint errCode);
}
