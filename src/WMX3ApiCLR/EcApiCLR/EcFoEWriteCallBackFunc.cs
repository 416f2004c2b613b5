/*
 * Declares a public FoE write callback that passes filePath and fileName as managed strings.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcFoEWriteCallBackFunc(int result, int masterId, int slaveId, string filePath, string fileName, uint password, uint errCode);
}
