/*
 * Holds per-axis homing distances and latched encoder values as plain doubles, and gathers them
 * into a HomeData table with one entry for each axis up to Constants.MaxAxes.
 */
namespace WMX3ApiCLR
{
    public class Home
    {
        unsafe wmx3Api.CoreMotion* cmapi;
        //----Constructor-----
        public unsafe Home(wmx3Api.CoreMotion* cmapi)
        {
            this.cmapi = cmapi;
        }


        public class AxisHomeData
        {
            public double DistHStoZPulse;
            public double DistLStoZPulse;
            public double DistMechanicalEndToZPulse;
            public double LatchedZPulseEncoder;
            public double LatchedLimitSwitchEncoder;
            public double LatchedHomeSwitchEncoder;
            public double LatchedFirstHomeSwitchEncoder;
            public double LatchedTouchProbeEncoder;
            public double DistZPulseToMasterZPulse;
            public double DistHSToMasterHS;
            public double DistLSToMasterLS;
            public AxisHomeData() { }
        }
        public class HomeData
        {
            public AxisHomeData[] AxesHomeData = new AxisHomeData[Constants.MaxAxes];
            public HomeData()
            {
                // Fills every slot with its own empty AxisHomeData, so entries start at 0.0 and
                // are never null, and AxesHomeData[axis] can be read for any axis below MaxAxes.
                for (int i = 0; i < AxesHomeData.Length; ++i)
                {
                    AxesHomeData[i] = new AxisHomeData();
                }
            }
        }
    }
}
