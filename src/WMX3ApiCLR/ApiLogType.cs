using System.Runtime.CompilerServices;

namespace WMX3ApiCLR
{
    // Implementation of enum class ApiLogType
    public enum ApiLogType
    {
        /// <summary>
        /// Command is zero, so a default-initialized ApiLogType reads as Command.
        /// </summary>
        Command = 0,
        Response = 1
    }
}
