/*
 * Declares a public broadcast register write callback that has no slave id but carries a ushort
 * wkc.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcRegisterBroadcastWriteCallBackFunc(int result, int masterId, int regAddr, int len, byte[] data, ushort wkc);
}
