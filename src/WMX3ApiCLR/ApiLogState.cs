using System.Runtime.CompilerServices;

namespace WMX3ApiCLR
{
    // Implementation of enum class ApiLogState
    public enum ApiLogState
    {
        /// <summary>
        /// Explicit integer values are part of the contract; renumbering changes what stored or
        /// exchanged values mean.
        /// </summary>
        Stopped = 0,
        Stopping = 1,
        Running = 2,
        Error = 3,
        Unknown = 4
    }
}
