/*
 * Error codes for the I/O module, added to those inherited from ErrorCode; the three values run
 * consecutively from 81920.
 */
using System.Security;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using wmx3Api;
using WMX3ApiCLR;

#pragma warning disable 1591

namespace WMX3ApiCLR
{
    public class IOErrorCode : ErrorCode
    {
        public const int  SharedMemoryNull     = 81920;
        public const int  IOCountOutOfRange     = 81921;
        public const int  ParameterSettingInvalid  = 81922;
    };
}
