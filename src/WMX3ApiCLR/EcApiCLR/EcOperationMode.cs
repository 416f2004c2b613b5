/*
 * Lists the operation modes by number, leaving the value 5 unused.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public enum EcOperationMode
    {
        NONE,
        PP,
        VL,
        PV,
        TQ,
        /// <summary>
        /// Pinning HM to 6 makes IP = 7, CSP = 8 and Unknown = 12.
        /// </summary>
        HM = 6,
        IP,
        CSP,
        CSV,
        CST,
        CSTCA,
        Unknown
    }
}
