/*
 * Declares an internal unsafe counterpart that passes the data as a byte pointer.
 */
namespace WMX3ApiCLR.EcApiCLR
{
    internal unsafe delegate int EcRegisterBroadcastReadCallBackFuncInter(int result, int masterId, int regAddr, int len, byte* data, ushort wkc);
}
