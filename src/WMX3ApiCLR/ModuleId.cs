/*
 * Names module identifiers as distinct int constants, using the values 0 through 6, 10 through 19,
 * 26 through 29 and 32 through 34.
 */
using WMX3ApiCLR;

namespace WMX3ApiCLR
{
    public class ModuleId
    {
        public const int WMX3Engine = 0;
        public const int SimuPlatform = 1;
        public const int EcPlatform = 2;
        public const int RtexPlatform = 3;
        public const int MIIIPlatform = 4;
        public const int CCLinkPlatform = 5;
        public const int M4Platform = 6;
        public const int CoreMotion = 10;
        public const int Log = 11;
        public const int APIBuffer = 12;
        public const int CyclicBuffer = 13;
        public const int IO = 14;
        public const int Compensation = 15;
        public const int Event = 16;
        public const int AdvancedMotion = 17;
        public const int UserMemory = 18;
        public const int PMMotion = 19;
        public const int Coordinate = 26;
        public const int CNC = 27;
        public const int Kinematics = 28;
        public const int PLC = 29;
        public const int UserRtdll0 = 32;
        public const int UserRtdll1 = 33;
        public const int UserRtdll2 = 34;
        /// <summary>
        /// ModuleSize, 64, sits above the largest id here, which is 34; the values 7 to 9, 20 to
        /// 25, 30, 31 and 35 to 63 have no name.
        /// </summary>
        public const int ModuleSize = 64;
    }

}
