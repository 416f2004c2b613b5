/*
 * Declares a public register read callback for one slave that passes the data as a byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcRegisterReadCallBackFunc(int result, int masterId, int slaveId, int regAddr, int len, byte[] data);
}
