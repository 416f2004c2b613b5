/*
 * Lists the object description list types, from Len = 0 to Startup = 5.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcObjectDescriptionListType
    {
        Len,
        AllObjects,
        RxPdo,
        TxPdo,
        DevReplacement,
        Startup
    }
}
