/*
 * Wraps a native wmx3Api.ApiBuffer that lives in unmanaged memory, allocated with
 * Marshal.AllocHGlobal and constructed in place by one of two constructors. Every operational
 * method reads the native pointer and returns ErrorCode.DeviceIsNull if it is null; otherwise it
 * forwards its arguments and returns the native integer result unchanged. The FlowIf overloads
 * first copy managed condition objects into native condition structures on the stack. Disposal,
 * through Dispose or the finalizer, tells the native object to release itself, frees the unmanaged
 * memory and clears the pointer, after which every method returns DeviceIsNull.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace WMX3ApiCLR
{
    public class ApiBuffer : IDisposable
    {
        // ------------------------ Members ------------------------- //
        unsafe private wmx3Api.ApiBuffer* apiBuffer = null;
        /// <summary>
        /// Holds the WMX3Api passed to the constructor, which keeps that managed object reachable
        /// for as long as this reference is set.
        /// </summary>
        unsafe private WMX3Api wmx3api = null;

        // ----------------------- Functions ------------------------ //
        // Constructor & Destructor
        unsafe public ApiBuffer()
        {
            // AllocHGlobal returns raw memory, so the next line writes a newly constructed native
            // object into it before any method uses it.
            apiBuffer = (wmx3Api.ApiBuffer*)Marshal.AllocHGlobal(sizeof(wmx3Api.ApiBuffer));
            *apiBuffer = new wmx3Api.ApiBuffer();
        }
        /// <summary>
        /// The native object is built from the handle of the given WMX3Api. With a null argument
        /// nothing is allocated and the pointer stays null, so IsDeviceValid returns false and
        /// every other method returns DeviceIsNull.
        /// </summary>
        unsafe public ApiBuffer(WMX3Api wmx3Api)
        {
            if(wmx3Api != null)
            {
                global::wmx3Api.WMX3Api* wmx3ApiPtr = (global::wmx3Api.WMX3Api*)wmx3Api.GetWMX3ApiHand().ToPointer();
                apiBuffer = (global::wmx3Api.ApiBuffer*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.ApiBuffer));
                *apiBuffer = new global::wmx3Api.ApiBuffer(wmx3ApiPtr);
                this.wmx3api = wmx3Api;
            }
        }
        
        private unsafe void ManagedDestructor()
        {
            if (this.apiBuffer != null)
            {
                // DisposeByDestructor runs on the native object before FreeHGlobal, since calling
                // it after the free would touch released memory.
                this.apiBuffer->DisposeByDestructor();
                Marshal.FreeHGlobal((IntPtr)this.apiBuffer);
                // Clearing the pointer makes a second disposal do nothing and turns later calls
                // into DeviceIsNull results.
                this.apiBuffer = null;
            }
            // Do not delete; this object is only borrowed, not owned
            this.wmx3api = null;
        }
        /// <summary>
        /// Performs the same steps as ManagedDestructor.
        /// </summary>
        unsafe private void UnmanagedDestructor()
        {
            if (this.apiBuffer != null)
            {
                this.apiBuffer->DisposeByDestructor();
                Marshal.FreeHGlobal((IntPtr)this.apiBuffer);
                this.apiBuffer = null;
            }
            // Do not delete; this object is only borrowed, not owned
            this.wmx3api = null;
        }
        /// <summary>
        /// Returns false without calling native code when the object was never allocated or has
        /// already been disposed.
        /// </summary>
        unsafe public bool IsDeviceValid()
        {
            if(apiBuffer == null)
            {
                return false;
            }
            return apiBuffer->IsDeviceValid();
        }
        unsafe public int CreateApiBuffer(uint channel, uint size, SizeUnit sizeUnit)
        {
            if(this.apiBuffer == null)
            {
                // DeviceIsNull is the error code returned by every method here when the native
                // object is missing.
                return ErrorCode.DeviceIsNull;
            }

            // The managed SizeUnit is converted by SizeUnitMethods.GetSizeUnit into the value the
            // native overload takes.
            var sizeUnitAsInt = SizeUnitMethods.GetSizeUnit(sizeUnit);
            return apiBuffer->CreateApiBuffer(channel, size, sizeUnitAsInt);
        }
        unsafe public int CreateApiBuffer(uint channel)
        {
            // The field is read once into a local so that the null check and the call below use
            // the same pointer value.
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->CreateApiBuffer(channel);
        }
        unsafe public int CreateApiBuffer(uint channel, uint size)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->CreateApiBuffer(channel, size);
        }
        unsafe public int FreeApiBuffer(uint channel)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->FreeApiBuffer(channel);
        }
        unsafe public int StartRecordBufferChannel(uint channel)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->StartRecordBufferChannel(channel);
        }
        unsafe public int EndRecordBufferChannel()
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->EndRecordBufferChannel();
        }
        unsafe public int Execute(uint channel)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->Execute(channel);
        }
        unsafe public int Halt(uint channel)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->Halt(channel);
        }
        unsafe public int Clear(uint channel)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->Clear(channel);
        }
        unsafe public int Rewind(uint channel)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->Rewind(channel);
        }
        /// <summary>
        /// Sleep takes milliseconds and USleep takes microseconds, and both are passed through
        /// unchanged.
        /// </summary>
        unsafe public int Sleep(uint milliseconds)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->Sleep(milliseconds);
        }
        unsafe public int USleep(uint microseconds)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->USleep(microseconds);
        }
        unsafe public int Wait(int axis)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->Wait(axis);
        }
        /// <summary>
        /// The one-argument overloads pass a null wait condition, which the two-argument overloads
        /// forward to native code as a null pointer.
        /// </summary>
        public int FlowIf(ApiBufferMultiCondition multiCondition)
        {
            return FlowIf(multiCondition, null);
        }
        public int FlowIf(ApiBufferCondition condition)
        {
            return FlowIf(condition, null);
        }
        /// <summary>
        /// The conditions are copied into native ones that live for the length of the call; a null
        /// wait condition is passed on as null.
        /// </summary>
        unsafe public int FlowIf(ApiBufferCondition condition, ApiBufferCondition waitCondition)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            wmx3Api.ApiBufferCondition nativeCondition = new wmx3Api.ApiBufferCondition();
            // condition must not be null: GetData is called on it directly, so a null argument
            // throws NullReferenceException here, after the device check.
            condition.GetData(&nativeCondition);
            if (waitCondition == null)
            {
                return apiBuffer_->FlowIf(&nativeCondition, null);
            }
            // The wait condition is copied only when one is given, so the native call receives
            // either two filled pointers or a null second pointer.
            wmx3Api.ApiBufferCondition nativeWaitCondition = new wmx3Api.ApiBufferCondition();
            waitCondition.GetData(&nativeWaitCondition);
            return apiBuffer_->FlowIf(&nativeCondition, &nativeWaitCondition);
        }
        unsafe public int FlowIf(ApiBufferMultiCondition multiCondition, ApiBufferMultiCondition waitCondition)
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            // The native structures are locals on this method's stack, so the pointers passed
            // below are valid only until the native FlowIf returns.
            wmx3Api.ApiBufferMultiCondition nativeCondition = new wmx3Api.ApiBufferMultiCondition();
            multiCondition.GetData(&nativeCondition);
            if (waitCondition == null)
            {
                return apiBuffer_->FlowIf(&nativeCondition, null);
            }
            wmx3Api.ApiBufferMultiCondition nativeWaitCondition = new wmx3Api.ApiBufferMultiCondition();
            waitCondition.GetData(&nativeWaitCondition);
            return apiBuffer_->FlowIf(&nativeCondition, &nativeWaitCondition);
        }
        /// <summary>
        /// FlowElse and FlowEndIf forward straight to native code, and this wrapper keeps no record
        /// of open FlowIf blocks, so any pairing is left to the native side.
        /// </summary>
        unsafe public int FlowElse()
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->FlowElse();
        }
        unsafe public int FlowEndIf()
        {
            wmx3Api.ApiBuffer* apiBuffer_ = this.apiBuffer;
            if (apiBuffer_ == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            return apiBuffer_->FlowEndIf();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches run the same release steps, so the outcome does not depend on
            // disposing; the flag only selects which helper is called.
            if (disposing)
            {
                this.ManagedDestructor();
            }
            else
            {
                // Reached from the finalizer, with disposing false.
                this.UnmanagedDestructor();
            }
        }

        ~ApiBuffer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize keeps the finalizer from running after an explicit Dispose, and
            // even if it ran, the cleared pointer would make it do nothing.
            GC.SuppressFinalize(this);
        }
    }
}
