/*
 * Fixed size limits kept as compile-time constants; of these, the code here reads only MaxAxes.
 */
namespace WMX3ApiCLR
{
    public class Constants
    {
        /// <summary>
        /// AxisSelection uses this value, 128, both to size its Axis array and to bound its copy
        /// loop.
        /// </summary>
        public const int MaxAxes = 128;
        public const int MaxIoInSize = 8000;
        public const int MaxIoOutSize = 8000;
        public const int ModuleFileNameLen = 32;
        public const int ModuleNameLen = 16;
        public const int ModuleDescLen = 512;
        public const int ModuleLen = 64;
        public const int MaxDeviceName = 64;
        public const int MaxDevices = 256;
        public const int MaxInterrupts = 2;
        public const int MaxEventInterpolationAxes = 8;
        public const int MaxLogOutputDataSize = 100;
    }
}
