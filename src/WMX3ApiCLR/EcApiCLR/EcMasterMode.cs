/*
 * Lists three master modes with implicit values 0, 1 and 2.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcMasterMode
    {
        CyclicMode,
        PPMode,
        MonitorMode
    }
}
