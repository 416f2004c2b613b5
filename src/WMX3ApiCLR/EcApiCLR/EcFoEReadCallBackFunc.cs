/*
 * Declares a public FoE read callback that passes filePath and fileName as managed strings.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcFoEReadCallBackFunc(int result, int masterId, int slaveId, string filePath, string fileName, uint password, uint errCode);
}
