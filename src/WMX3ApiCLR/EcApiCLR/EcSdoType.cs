/*
 * Lists two SDO transfer kinds: Expedited = 0 and Normal = 1.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcSdoType
    {
        Expedited,
        Normal
    }
}
