/*
 * Wraps a native advanced-motion object in a disposable managed class. Each constructor allocates
 * 40 bytes of native memory, builds the native object in it, optionally bound to a given WMX3Api's
 * native handle, and passes that pointer to the AdvSync, AdvVelocity and AdvMotion members.
 * Dispose or the finalizer destroys the native object, frees its memory and nulls the pointer.
 */
using System;
using WMX3ApiCLR;

namespace WMX3ApiCLR
{
    public unsafe partial class AdvancedMotion : IDisposable
    {
        #region private function
        /// <summary>
        /// Null after release, after a failed allocation, or when constructed with a null WMX3Api.
        /// </summary>
        private wmx3Api.AdvancedMotion* amapi;
        #endregion

        private WMX3Api wmx3api;
        public AdvSync AdvSync;
        public AdvVelocity AdvVelocity = null;
        public AdvMotion AdvMotion = null;
        /// <summary>
        /// Create a AdvancedMotion object.
        /// </summary>
        unsafe public AdvancedMotion()
        {
            wmx3Api.AdvancedMotion* mem = (wmx3Api.AdvancedMotion*)AMAllocate(40UL);
            bool constructed = false;
            try
            {
                // A null allocation leaves amapi null, so IsDeviceValid reports false instead of
                // dereferencing.
                amapi = mem != null ? AMCreate(mem) : null;
                constructed = true;
            }
            finally
            {
                // If AMCreate throws, the raw memory is freed here; on success it belongs to
                // amapi.
                if (!constructed)
                    delete(mem);
            }

                AdvSync = new AdvSync(amapi);
                AdvVelocity = new AdvVelocity(amapi);
                AdvMotion = new AdvMotion(amapi);
        }

        /// <summary>
        /// Create a AdvancedMotion object with the provided parameters.
        /// </summary>
        unsafe public AdvancedMotion(WMX3Api wmx3Api)
        {
            // With a null argument nothing is allocated and all three members stay null.
            if (wmx3Api != null)
            {
                // The managed API's handle is reinterpreted as the native WMX3Api pointer that
                // AMCreate binds to.
                global::wmx3Api.WMX3Api* apiPtr = (global::wmx3Api.WMX3Api*)(wmx3Api.GetWMX3ApiHand().ToPointer());
                global::wmx3Api.AdvancedMotion* mem = (global::wmx3Api.AdvancedMotion*)AMAllocate(40UL);
                bool constructed = false;
                try
                {
                    amapi = mem != null ? AMCreate(mem, apiPtr) : null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                        delete(mem);
                }

                    AdvSync = new AdvSync(amapi);
                    AdvVelocity = new AdvVelocity(amapi);
                    AdvMotion = new AdvMotion(amapi);
                    this.wmx3api = wmx3Api;
            }
        }

        #region dst
        
        /// <summary>
        /// Runs from the finalizer path and does the same steps as ReleaseManagedResources.
        /// </summary>
        private void ReleaseUnManagedResources()
        {
            {
                if (amapi != null)
                {
                    // The object is destroyed before its memory is deleted; the reverse order
                    // would destroy freed memory.
                    AMDestroy(amapi);
                    delete(amapi);
                    // Nulling the pointer makes any later release skip the native calls.
                    this.amapi = null;
                }
            }
            this.wmx3api = null;
        }
        #endregion

        private void ReleaseManagedResources()
        {

            {
                if (amapi != null)
                {
                    AMDestroy(amapi);
                    delete(amapi);
                    this.amapi = null;
                }
            }
            this.wmx3api = null;

        }

        /// <summary>
        /// A null pointer returns false without calling into native code.
        /// </summary>
        unsafe public bool IsDeviceValid()
        {
            if (amapi == null)
                return false;

            return AMIsDeviceValid(amapi);
        }

        #region dtr

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.ReleaseManagedResources();
            else
            {
                this.ReleaseUnManagedResources();
            }
        }
        #endregion
		
		~AdvancedMotion()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Stops the finalizer from running a second release after Dispose.
			GC.SuppressFinalize(this);
		}
    }
}
