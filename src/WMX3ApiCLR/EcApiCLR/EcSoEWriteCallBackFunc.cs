/*
 * Declares a public SoE write callback with a driverNo byte and the data as a byte array.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcSoEWriteCallBackFunc(int result, int masterId, int slaveId, byte driverNo, byte elementFlags, ushort idn, uint writeLength, byte[] data, uint errCode);
}
