/*
 * Managed counterpart of a native I/O log input block. The constructor allocates one native block
 * and fills every slot of four fixed-length arrays. GetLogInput copies the managed fields into the
 * block and returns it. SetInputData loads a block from serialized data and copies it back into
 * the fields. GetInputData serializes through GetLogInput, so it always reflects the current field
 * values. Dispose, or the finalizer when Dispose is skipped, frees the block, and nulling the
 * pointer keeps it from being freed twice.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Xml.Serialization;
using wmx3Api;
using WMX3ApiCLR;

#pragma warning disable 1591

namespace WMX3ApiCLR
{
    public class IoLogInput : LogInput, IDisposable
    {
        public IoLogInput()
        {
            unsafe
            {
                // The block is sized by the native struct.
                wmx3Api.IoLogInput * memory = (wmx3Api.IoLogInput *)NativeMethods.__CreateObject(sizeof(wmx3Api.IoLogInput));
                bool assigned = false;
                // If storing the pointer is interrupted, the finally block frees the memory so it
                // cannot leak. Once assigned is true, this object owns the block.
                try
                {
                    ioInput = memory;
                    assigned = true;
                }
                finally
                {
                    if (!assigned)
                    {
                        NativeMethods.delete(memory);
                    }
                }


                // Each array gets all 256 address slots, or all 100 format slots, filled with
                // objects up front. GetLogInput and SetInputData index every slot without null
                // checks.
                InputIOAddress = new IOAddress[IOConstants.MaxIoLogAddressSize];
                for (int i = 0; i < IOConstants.MaxIoLogAddressSize; i++)
                {
                    InputIOAddress[i] = new IOAddress();
                }
                OutputIOAddress = new IOAddress[IOConstants.MaxIoLogAddressSize];
                for (int i = 0; i < IOConstants.MaxIoLogAddressSize; i++)
                {
                    OutputIOAddress[i] = new IOAddress();
                }

                InputIOLogFormat = new AIOFormat[IOConstants.MaxIoLogFormatSize];
                for (int i = 0; i < IOConstants.MaxIoLogFormatSize; i++)
                {
                    InputIOLogFormat[i] = new AIOFormat();
                }
                OutputIOLogFormat = new AIOFormat[IOConstants.MaxIoLogFormatSize];
                for (int i = 0; i < IOConstants.MaxIoLogFormatSize; i++)
                {
                    OutputIOLogFormat[i] = new AIOFormat();
                }

            }
            
            

        }

    #region PrivateBody
        /// <summary>
        /// The owned native block. It is null after disposal, and GetLogInput then returns null.
        /// </summary>
        private unsafe wmx3Api.IoLogInput * ioInput;

        /// <summary>
        /// Deletes the block and nulls the pointer, so calling Dispose again does nothing.
        /// __finalize below does the same work on the finalizer path.
        /// </summary>
        private void __dispose()
        {
            unsafe
            {
                if (ioInput != null)
                {
                    NativeMethods.delete(ioInput);
                    ioInput = null;
                }
            }
        }

        private void __finalize()
        {
            unsafe
            {
                if (ioInput != null)
                {
                    NativeMethods.delete(ioInput);
                    ioInput = null;
                }
            }
        }

    #endregion

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // true comes from Dispose() and false from the finalizer; both paths free the same
            // single block.
            if ( disposing )
            {
                __dispose();
            }
            else
            {
                __finalize();
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, so the native block is still freed.
        /// </summary>
        ~IoLogInput()
        {
            Dispose(false);
        }

        /// <summary>
        /// Suppressing finalization after freeing means the finalizer will not run for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Used both to stamp the native header and as the expected module id in SetInputData.
        /// </summary>
        public virtual uint GetModuleId()
        {
            return ModuleId.IO;
        }

        /// <summary>
        /// Copies the input and output addresses and formats into the native input this object
        /// owns and hands it out; it stays owned here until Dispose. The native input was created
        /// without construction, so its module id is written here as well.
        /// </summary>
        public unsafe wmx3Api.LogInput* GetLogInput()
        {
            wmx3Api.IoLogInput* p = ioInput;
            // After Dispose the pointer is null: nothing is copied and null is returned.
            if (p != null)
            {
                p->Header.ModuleId = GetModuleId();
                p->InputSize = InputSize;
                p->OutputSize = OutputSize;
                wmx3Api.LogAddress* input = wmx3Api.IoLogInput.InputIOAddress(p);
                wmx3Api.LogAddress* output = wmx3Api.IoLogInput.OutputIOAddress(p);
                // All 256 slots are copied whatever InputSize and OutputSize say, so stale entries
                // past the used count still reach the native block.
                for (int i = 0; i < IOConstants.MaxIoLogAddressSize; i++)
                {
                    input[i].Byte = InputIOAddress[i].Byte;
                    input[i].Bit = InputIOAddress[i].Bit;
                    input[i].Size = InputIOAddress[i].Size;
                    output[i].Byte = OutputIOAddress[i].Byte;
                    output[i].Bit = OutputIOAddress[i].Bit;
                    output[i].Size = OutputIOAddress[i].Size;
                }

                p->InputIOLogFormatCount = InputIOLogFormatCount;
                p->OutputIOLogFormatCount = OutputIOLogFormatCount;
                wmx3Api.LogFormat* inputFormat = wmx3Api.IoLogInput.InputIOLogFormat(p);
                wmx3Api.LogFormat* outputFormat = wmx3Api.IoLogInput.OutputIOLogFormat(p);
                // All 100 format slots are copied whatever the two count fields hold.
                for (int i = 0; i < IOConstants.MaxIoLogFormatSize; i++)
                {
                    inputFormat[i].Byte = InputIOLogFormat[i].Byte;
                    inputFormat[i].Bit = InputIOLogFormat[i].Bit;
                    inputFormat[i].AioFormatType = InputIOLogFormat[i].AioFormatType;
                    outputFormat[i].Byte = OutputIOLogFormat[i].Byte;
                    outputFormat[i].Bit = OutputIOLogFormat[i].Bit;
                    outputFormat[i].AioFormatType = OutputIOLogFormat[i].AioFormatType;
                }
            }
            return (wmx3Api.LogInput*)p;
        }

        /// <summary>
        /// Refreshes the native block from the fields first, then serializes sizeof(IoLogInput)
        /// bytes into buff and returns the LogInputData.Get result.
        /// </summary>
        public unsafe int GetInputData(byte* buff, int buffSize, uint* dataSize)
        {
            return LogInputData.Get(GetLogInput(), sizeof(wmx3Api.IoLogInput), buff, buffSize, dataSize);
        }

        /// <summary>
        /// Overwrites the native input and carries its addresses and formats into the fields.
        /// </summary>
        public unsafe int SetInputData(int moduleId, byte* data, uint dataSize)
        {
            // The expected module id is passed next to the caller's moduleId, so LogInputData.Set
            // can compare them.
            wmx3Api.IoLogInput* p = ioInput;
            int result = LogInputData.Set(GetModuleId(), p, sizeof(wmx3Api.IoLogInput), moduleId, data, dataSize);
            // The fields are updated only when Set returns ErrorCode.None; on any other result
            // they keep their previous values.
            if (result == ErrorCode.None)
            {
                InputSize = p->InputSize;
                OutputSize = p->OutputSize;
                wmx3Api.LogAddress* input = wmx3Api.IoLogInput.InputIOAddress(p);
                wmx3Api.LogAddress* output = wmx3Api.IoLogInput.OutputIOAddress(p);
                for (int i = 0; i < IOConstants.MaxIoLogAddressSize; i++)
                {
                    InputIOAddress[i].Byte = input[i].Byte;
                    InputIOAddress[i].Bit = input[i].Bit;
                    InputIOAddress[i].Size = input[i].Size;
                    OutputIOAddress[i].Byte = output[i].Byte;
                    OutputIOAddress[i].Bit = output[i].Bit;
                    OutputIOAddress[i].Size = output[i].Size;
                }

                InputIOLogFormatCount = p->InputIOLogFormatCount;
                OutputIOLogFormatCount = p->OutputIOLogFormatCount;
                wmx3Api.LogFormat* inputFormat = wmx3Api.IoLogInput.InputIOLogFormat(p);
                wmx3Api.LogFormat* outputFormat = wmx3Api.IoLogInput.OutputIOLogFormat(p);
                for (int i = 0; i < IOConstants.MaxIoLogFormatSize; i++)
                {
                    InputIOLogFormat[i].Byte = inputFormat[i].Byte;
                    InputIOLogFormat[i].Bit = inputFormat[i].Bit;
                    InputIOLogFormat[i].AioFormatType = inputFormat[i].AioFormatType;
                    OutputIOLogFormat[i].Byte = outputFormat[i].Byte;
                    OutputIOLogFormat[i].Bit = outputFormat[i].Bit;
                    OutputIOLogFormat[i].AioFormatType = outputFormat[i].AioFormatType;
                }
            }
            return result;
        }

        /// <summary>
        /// The arrays must keep at least their constructed lengths (256 addresses, 100 formats).
        /// Assigning a shorter array makes the copy loops index past its end.
        /// </summary>
        public UInt32 InputSize;
        public IOAddress[] InputIOAddress;
        public UInt32 OutputSize;
        public IOAddress[] OutputIOAddress;
        public UInt32 InputIOLogFormatCount;
        public AIOFormat[] InputIOLogFormat;
        public UInt32 OutputIOLogFormatCount;
        public AIOFormat[] OutputIOLogFormat;
    }
}
