/*
 * Declares a public SoE read callback that passes the data as a managed byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcSoEReadCallBackFunc(int result, int masterId, int slaveId, byte driveNo, byte elementFlags, ushort idn, uint readLength, byte[] data, uint errCode);
}
