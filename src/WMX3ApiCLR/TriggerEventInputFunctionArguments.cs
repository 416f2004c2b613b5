/*
 * An empty disposable class: Dispose runs the virtual Dispose(bool), which does nothing here, then
 * suppresses finalization; subclasses can override Dispose(bool).
 */
using System;

namespace WMX3ApiCLR
{
    public class TriggerEventInputFunctionArguments : IDisposable
    {
        #region IDisposable Support
        public TriggerEventInputFunctionArguments()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

}
