/*
 * Declares a public callback that receives a managed entry description list for one index.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcSdoInfoGetEDListCallBackFunc(int result, int masterId, int slaveId, int index, EcSlaveSdoInfoEntryDescriptionList list);
}
