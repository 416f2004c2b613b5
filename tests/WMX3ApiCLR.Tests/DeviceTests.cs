using System;
using WMX3ApiCLR;

namespace WMX3ApiCLR.Tests
{
    /// <summary>
    /// A WMX3Api with a device, for the tests of a module that opens on one.
    /// </summary>
    public abstract class DeviceTests : IDisposable
    {
        protected readonly WMX3Api api = new WMX3Api();

        protected DeviceTests()
        {
            api.CreateDevice("/opt/wmx3");
        }

        public virtual void Dispose()
        {
            api.CloseDevice(false);
            api.Dispose();
        }
    }
}
