using System.Runtime.CompilerServices;

namespace WMX3ApiCLR
{
    // Implementation of enum class LogState
    public enum LogState
    {
        /// <summary>
        /// Idle is zero, so an unset LogState defaults to Idle.
        /// </summary>
        Idle = 0,
        Running = 1,
        WriteFail = 2,
        BufferOverflow = 3,
        Finished = 4
    }
}
