/*
 * Fixed capacities for I/O logging; IoLogInput sizes its address arrays by MaxIoLogAddressSize and
 * its format arrays by MaxIoLogFormatSize.
 */
using System.Security;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using wmx3Api;
using WMX3ApiCLR;

#pragma warning disable 1591

namespace WMX3ApiCLR
{
    public class IOConstants
    {
        public const int MaxIoLogAddressSize = 256;
        public const int MaxIoLogFormatSize = 100;
        public const int MaxLogOutputIoInputByteSize = 128;
        public const int MaxLogOutputIoOutputByteSize = 128;
    };
}
