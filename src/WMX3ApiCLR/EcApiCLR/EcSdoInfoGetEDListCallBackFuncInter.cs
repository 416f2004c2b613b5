/*
 * Declares the internal counterpart, which receives the entry description list as a native
 * pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcSdoInfoGetEDListCallBackFuncInter(int result, int masterId, int slaveId, int index, wmx3Api.ecApi.EcSlaveSdoInfoEntryDescriptionList* list);
}
