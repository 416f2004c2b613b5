/*
 * Lists four hot-connect states, numbered implicitly from Idle = 0 to Unknown = 3.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcHotconnectState
    {
        Idle,
        Running,
        Abort,
        Unknown
    }
}
