/*
 * Declares eight detail-log states, each pinned to an explicit integer from 0 through 7, so stored
 * or exchanged values keep their meaning.
 */
using System.Runtime.CompilerServices;

namespace WMX3ApiCLR
{
    // Implementation of enum class DetailLogState
    public enum DetailLogState
    {
        Idle = 0,
        WaitingForTrigger = 1,
        Running = 2,
        Pause = 3,
        Stop = 4,
        WriteFail = 5,
        BufferOverflow = 6,
        Finished = 7
    }
}
