/*
 * Declares a public SII write callback that passes the data as a managed byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcSIIWriteCallBackFunc(int result, int masterId, int slaveId, int siiAddr, int len, byte[] data);
}
