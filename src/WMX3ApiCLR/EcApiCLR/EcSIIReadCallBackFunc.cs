/*
 * Declares a public SII read callback that passes the data as a managed byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcSIIReadCallBackFunc(int result, int masterId, int slaveId, int siiAddr, int len, byte[] data);
}
