/*
 * Keeps the unmanaged CoreMotion pointer passed to its constructor; nothing else is done here.
 */
namespace WMX3ApiCLR
{
    public class AxisControl
    {
        private unsafe wmx3Api.CoreMotion* cmapi;
        public unsafe AxisControl( wmx3Api.CoreMotion* cmapi)
        {
            this.cmapi = cmapi;
        }
    }
}
