/*
 * Pairs an axis state with a signal set the constructor creates, so Signals starts non-null.
 */
namespace WMX3ApiCLR.SimuApiCLR
{
    public enum SimuAxisState
    {
        Offline,
        Normal
    }
    public class SimuAxisData
    {
        public SimuAxisState State;
        public SimuAxisSignal Signals;

        public SimuAxisData()
        {
            this.Signals = new SimuAxisSignal();
        }
        
    }
}
