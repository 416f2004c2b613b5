/*
 * Lists the hot-connect abort codes, numbered implicitly from None = 0 to Unknown = 8.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcHotconnectAbortCode
    {
        None,
        PortOpenError,
        Timeout,
        ScanNetworkFailed,
        ApplyNewTopologyError,
        InitNewSlavesError,
        RecalculateDcError,
        ClearDLEventError,
        Unknown
    }
}
