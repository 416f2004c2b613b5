/*
 * Declares an internal counterpart in which filePath is a char pointer and fileName an sbyte
 * pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcFoEReadCallBackFuncInter(int result, int masterId, int slaveId, char* filePath, sbyte* fileName, uint password, uint errCode);
}
