/*
 * Declares an internal unsafe SDO upload callback that passes the data as a byte pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcSdoUploadCallBackFuncInter(int result, int masterId, int slaveId, int index, int subindex, wmx3Api.ecApi.EcSdoType.T sdoType, int len, byte* data, uint errCode);
}
