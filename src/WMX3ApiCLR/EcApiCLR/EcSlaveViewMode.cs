/*
 * Lists two slave view modes: Original = 0 and UserDef = 1.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcSlaveViewMode
    {
        Original,
        UserDef
    }
}
