using System;

namespace WMX3ApiCLR.EcApiCLR
{
    /// <summary>
    /// Statistics of an EtherCAT master, each counted since its last reset.
    /// </summary>
    public class EcMasterStatisticsInfo
    {
        /// <summary> Reference clock synchronizations, reset by ResetRefClockInfo. </summary>
        public UInt64 RefClockCount;
        /// <summary> Frames sent and returned, reset by ResetTransmitStatisticsInfo. </summary>
        public UInt64 TransmitCount;

        unsafe internal void SetEcMasterStatisticsInfo(wmx3Api.ecApi.EcMasterStatisticsInfo* statistics)
        {
            if (statistics != null)
            {
                RefClockCount = statistics->RefClockCount;
                TransmitCount = statistics->TransmitCount;
            }
        }
    }
}
