/*
 * Declares an internal unsafe SDO download callback whose sdoType uses the native
 * wmx3Api.ecApi.EcSdoType.T type.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcSdoDownloadCallBackFuncInter(int result, int masterId, int slaveId, int index, int subindex, wmx3Api.ecApi.EcSdoType.T sdoType, int len, byte* data, uint errCode);
}
