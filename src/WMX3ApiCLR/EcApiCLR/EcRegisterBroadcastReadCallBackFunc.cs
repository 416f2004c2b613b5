/*
 * Declares a public broadcast register read callback that has no slave id but carries a ushort
 * wkc.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    public delegate int EcRegisterBroadcastReadCallBackFunc(int result, int masterId, int regAddr, int len, byte[] data, ushort wkc);
}
