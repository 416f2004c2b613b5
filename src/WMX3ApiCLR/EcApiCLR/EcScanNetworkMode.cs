/*
 * Lists two scan modes: Normal = 0 and WithUserDef = 1.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcScanNetworkMode
    {
        Normal,
        WithUserDef
    }
}
