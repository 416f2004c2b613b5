/*
 * Declares a public callback that receives the list type enum and a managed object description
 * list.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcSdoInfoGetODListCallBackFunc(int result, int masterId, int slaveId, EcObjectDescriptionListType type, EcSlaveSdoInfoObjectDescriptionList list);
}
