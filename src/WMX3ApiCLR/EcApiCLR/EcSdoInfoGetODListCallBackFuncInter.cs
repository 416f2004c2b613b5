/*
 * Declares the internal counterpart, which takes the native list type and a pointer to the native
 * list.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcSdoInfoGetODListCallBackFuncInter(int result, int masterId, int slaveId, wmx3Api.ecApi.EcObjectDescriptionListType.T type, wmx3Api.ecApi.EcSlaveSdoInfoObjectDescriptionList* list);
}
