/*
 * Declares a public register write callback for one slave that passes the data as a byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcRegisterWriteCallBackFunc(int result, int masterId, int slaveId, int regAddr, int len, byte[] data);
}
