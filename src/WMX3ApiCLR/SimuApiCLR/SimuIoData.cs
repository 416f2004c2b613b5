/*
 * Holds input bytes and a matching flag byte per input, both sized Constants.MaxIoInSize at
 * construction.
 */
namespace WMX3ApiCLR.SimuApiCLR
{
    public class SimuIoData
    {
        //Input flags
        public byte[] InputFlag;
        //Input
        public byte[] Input;

        public SimuIoData()
        {
            this.Input = new byte[Constants.MaxIoInSize];
            this.InputFlag = new byte[Constants.MaxIoInSize];

        }
    }
}
