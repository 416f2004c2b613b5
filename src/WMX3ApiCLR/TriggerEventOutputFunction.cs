/*
 * Declares the two output actions, TriggerMotion (0) and SetReg (1), with one argument class each.
 * SetReg carries a register number, while TriggerMotion has only a Reserved field.
 */
using WMX3ApiCLR;
using wmx3Api;

namespace WMX3ApiCLR
{
    public enum TriggerEventOutputFunction : int
    {
        TriggerMotion = 0, SetReg = 1
    }
    // SetReg
    public class TriggerEventOutputFunctionArguments_SetReg : TriggerEventInputFunctionArguments
    {
        public uint RegNumber;
    }

    // TriggerMotion
    public class TriggerEventOutputFunctionArguments_TriggerMotion : TriggerEventInputFunctionArguments
    {
        public uint Reserved;
    }

}
