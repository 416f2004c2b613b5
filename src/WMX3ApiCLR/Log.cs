using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace WMX3ApiCLR {
/// <summary>
/// This class represents LogInput which is used by API log to log
/// </summary>
    public class LogApiLogInput : LogInput, IDisposable
    {
        /// <summary>
        /// Native object owned only by this instance; it is freed in Dispose or the finalizer and
        /// set to null so a second call does nothing.
        /// </summary>
        private unsafe wmx3Api.LogApiLogInput* logInput;

        public enum LogInputType
        {
            /// <summary>
            /// The value the native layer records for each entry; the numbers are passed across as
            /// they stand, so do not renumber them.
            /// </summary>
            CycleCounter = 0,
            Time = 1,
        };

        /// <summary>
        /// Carried into the native object by GetLogInput, and taken from it by SetInputData.
        /// </summary>
        public LogInputType Type;
        /// <summary>
        /// To instantiate LogApiLogInput object. 
        /// </summary>
        public LogApiLogInput(LogInputType type)
        {
            Type = type;
            unsafe
            {
        // Raw native allocation of 16 bytes followed by a native constructor call; the size has to
        // match the native type.
        wmx3Api.LogApiLogInput* memory = (wmx3Api.LogApiLogInput*)Module1.@new(16ul);
        bool constructed = false;
        try
        {
            // If the native constructor throws, constructed stays false and the finally block
            // frees the raw memory so it does not leak.
            this.logInput = null != memory ? Module1.jt(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Module1.delete(memory);
        }
        // A null pointer here comes from a failed allocation; the object is still created but
        // holds no native input.
            }
        }
        /// <summary>
        /// To instantiate LogApilogInput object. 
        /// </summary>
        public LogApiLogInput()
        {
            // With no argument given, the input defaults to cycle-counter type.
            Type = LogInputType.CycleCounter;
            unsafe
            {
        // Same 16-byte allocation and constructor sequence as the typed constructor.
        wmx3Api.LogApiLogInput* memory = (wmx3Api.LogApiLogInput*)Module1.@new(16ul);
        bool constructed = false;
        try
        {
            this.logInput = null != memory ? Module1.jt(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Module1.delete(memory);
        }
            }
        }
        /// <summary>
        ///  Dispose LogInput. 
        /// </summary>
        private unsafe void UnmanagedDispose()
        {
    {
        // Read once into a local so the null check and the delete work on the same pointer.
        wmx3Api.LogApiLogInput* temp = logInput;
        if( null != temp )
        {
            Module1.delete(temp);
            // Clearing the pointer makes a repeat Dispose, or a later finalizer run, do nothing.
            logInput = null;
        }
    }
        }
        private unsafe void UnmanagedFinalize()
        {
    {
        // Finalizer path; it frees the same native memory as Dispose because a forgotten Dispose
        // would otherwise leak it.
        wmx3Api.LogApiLogInput* temp = logInput;
        if( null != temp )
        {
            Module1.delete(temp);
            logInput = null;
        }
    }
        }

        /// <summary>
        /// Get the ModuleID of the object.
        /// </summary>
        public virtual uint GetModuleId() { return ModuleId.Log;}

        /// <summary>
        /// Carries Type into the native input this object owns and hands it out; it stays owned
        /// here until Dispose.
        /// </summary>
        public unsafe wmx3Api.LogInput* GetLogInput()
        {
            wmx3Api.LogApiLogInput* temp = logInput;
            if( null != temp )
            {
                temp->Type = (int)Type;
            }
            return (wmx3Api.LogInput*)temp;
        }

        /// <summary> Carries Type into the native input and copies its bytes into buff. </summary>
        public unsafe int GetInputData(byte* buff, int buffSize, uint* dataSize)
        {
            return LogInputData.Get(GetLogInput(), sizeof(wmx3Api.LogApiLogInput), buff, buffSize, dataSize);
        }

        /// <summary> Overwrites the native input with data of this module and carries it into Type. </summary>
        public unsafe int SetInputData(int moduleId, byte* data, uint dataSize)
        {
            wmx3Api.LogApiLogInput* temp = logInput;
            int result = LogInputData.Set(GetModuleId(), temp, sizeof(wmx3Api.LogApiLogInput), moduleId, data, dataSize);
            if( ErrorCode.None == result )
            {
                Type = (LogInputType)temp->Type;
            }
            return result;
        }
#pragma warning disable 1591
        /// <summary>
        /// Allows native access faults raised during cleanup to be caught by managed handlers
        /// instead of ending the process outright.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected  virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // true comes from Dispose(), false from the finalizer; both free the native object.
            if( true == disposing)
            {
                this.UnmanagedDispose();
            }
            else
            {
                this.UnmanagedFinalize();
            }
        }
#pragma warning restore 1591

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~LogApiLogInput()
        {
            Dispose(false);
        }

        /// <summary>
        ///Dispose user objects and resource
        /// </summary>
        new public void Dispose()
        {
            Dispose(true);
            // Without this the finalizer would still run later; that is harmless, since the
            // pointer is already null, but it costs an extra GC pass.
            System.GC.SuppressFinalize(this);
        }
    };

/// <summary>
/// This class represents LogOutput which is used by API log to log
/// </summary>
    public class LogApiLogOutput : LogOutput, IDisposable
    {
        private unsafe wmx3Api.LogApiLogOutput* logOutput;

        /// <summary>
        /// To instantiate LogApiLogOutput class.
        /// </summary>
        public LogApiLogOutput()
        {
            unsafe
            {
        // This allocates 816 native bytes for the output object; the size has to match the native
        // layout.
        wmx3Api.LogApiLogOutput* memory = (wmx3Api.LogApiLogOutput*)Module1.@new(816ul);
        bool constructed = false;
        try
        {
            // Same guarded construction as the input: the raw memory is freed if the native
            // constructor throws.
            this.logOutput = null != memory ? Module1.jz(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Module1.delete(memory);
        }
    }
            // Managed-side results are reset; Count says how many leading CycleCounter entries are
            // valid.
            Count = 0;
            OverflowFlag = Convert.ToByte(false);
            // 100 slots match MaxMemLogDataSize, the most lines one read can return.
            CycleCounter = new Int64[LogConstants.MaxMemLogDataSize];
        }
        
        /// <summary>
        /// Dispose LogOutput.
        /// </summary>
        private unsafe void UnmanagedDispose()
        {
    {
        wmx3Api.LogApiLogOutput* temp = logOutput;
        if( null != temp )
        {
            Module1.delete(temp);
            logOutput = null;
        }
    }
        }
        private unsafe void UnmanagedFinalize()
        {
    {
        wmx3Api.LogApiLogOutput* temp = logOutput;
        if( null != temp )
        {
            Module1.delete(temp);
            logOutput = null;
        }
    }
        }
        
        /// <summary> Count property. The number of cycle counters available in CycleCounter. </summary>
        public virtual uint Count { get; set; }
        /// <summary> Overflow indication flag when the log data collection is completed. </summary>
        public virtual byte OverflowFlag { get; set; }
        /// <summary> Cyclecounter of the LogInput passed to Log.SetMemoryLog </summary>
        public virtual Int64[] CycleCounter { get; set; }
        /// <summary>
        /// Must return the same module ID as LogApiLogInput so an input and an output of this type
        /// are matched to the same module.
        /// </summary>
        public virtual uint GetModuleId() { return ModuleId.Log;}

        /// <summary> The native output this object owns; it stays owned here until Dispose. </summary>
        public unsafe wmx3Api.LogOutput* GetLogOutput()
        {
            return (wmx3Api.LogOutput*)logOutput;
        }

        /// <summary>
        /// Copies src into the native output this object owns, then its count, overflow flag and
        /// cycle counters into the managed fields.
        /// </summary>
        public unsafe void SetLogOutput(wmx3Api.LogOutput* src)
        {
            wmx3Api.LogApiLogOutput* temp = logOutput;
            if( null != temp && null != src )
            {
                *temp = *(wmx3Api.LogApiLogOutput*)src;
                Count = temp->Count;
                OverflowFlag = temp->OverflowFlag;
                for (int i = 0; i < LogConstants.MaxMemLogDataSize; i++)
                {
                    CycleCounter[i] = temp->CycleCounter[i];
                }
            }
        }

#pragma warning disable 1591
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if( true == disposing)
            {
                this.UnmanagedDispose();
            }
            else
            {
                this.UnmanagedFinalize();
            }
        }
#pragma warning restore 1591

        ~LogApiLogOutput()
        {
            Dispose(false);
        }

        new public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    };

/// <summary>
/// Class represents wmxlib Logapi functions.
/// </summary>
    public partial class Log:IDisposable
    {
        /// <summary>
        /// Owned native Log object; it is null after disposal or when construction failed, and most
        /// methods return 301 in that case.
        /// </summary>
        private unsafe wmx3Api.Log* log;
        private WMX3Api wmx3api;

        /// <summary>
        /// Log constructor
        /// </summary>
        public Log()
        {
        unsafe
        {
            // 24-byte native Log allocation with a default native constructor; there is no WMX3Api
            // link in this case.
            wmx3Api.Log* memory = (wmx3Api.Log*)Module1.@new(24ul);
            bool constructed = false;
            try
            {
                this.log = null != memory ? Module1.hy(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(memory);
            }
        }
        }

        /// <summary>
        /// If wmx3Api is null, no native object is created, log stays null, and every guarded call
        /// returns 301.
        /// </summary>
        public Log(WMX3Api wmx3Api)
        {
    if(null != wmx3Api) {
        unsafe{
            // The native Log is built on the native WMX3Api handle, so that WMX3Api must outlive
            // this object.
            wmx3Api.WMX3Api* instance = (wmx3Api.WMX3Api*)wmx3Api.GetWMX3ApiHand().ToPointer();
            wmx3Api.Log* memory = (wmx3Api.Log*)Module1.@new(24ul);
            bool constructed = false;
            try
            {
                this.log = null != memory ? Module1.hy(memory, instance) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(memory);
            }
        }
        // Keeps a managed reference so the WMX3Api, and the native instance behind it, is not
        // collected while this Log uses it.
        this.wmx3api = wmx3Api;
    }
        }
        
        /// <summary/>
        private unsafe void UnmanagedDispose()
        {
    {
        wmx3Api.Log* temp = log;
                if( null != temp )
        {
            // The native teardown call runs before the memory is deleted; swapping these two steps
            // would run teardown on freed memory.
            Module1.hz(temp);
            Module1.delete(temp);
            log = null;
        }
    }
    // The reference to the WMX3Api is dropped, so after disposal it can be collected.
    wmx3api = null;
        }
        private unsafe void UnmanagedFinalize()
        {
    {
        wmx3Api.Log* temp = log;
        if( null != temp )
        {
            Module1.hz(temp);
            Module1.delete(temp);
            log = null;
        }
    }
    wmx3api = null;
        }
        
        /// <summary> Will be true if the device is present and MotionComponent is not yet finished </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsDeviceValid()
        {
            {
                wmx3Api.Log* log = this.log;
                
// A null native object reports false instead of failing.
return null != log ? Module1.ie(log) : false;
            }
        }

        /// <summary>
        /// Log start API.
        /// </summary>
        public unsafe int StartLog(uint channel)
        {
            wmx3Api.Log* log = this.log;
            
// DeviceIsNull is the device-not-valid code returned whenever the native object is missing.
return null != log ? Module1.ih(log, channel) : ErrorCode.DeviceIsNull;
        }
        
        /// <summary>
        /// Log stop API.
        /// </summary>
        public unsafe int StopLog(uint channel)
        {
            wmx3Api.Log* log = this.log;
            
return null != log ? Module1.ii(log, channel) : ErrorCode.DeviceIsNull;
        }
        
        /// <summary>
        /// Log reset API.
        /// </summary>
        public unsafe int ResetLog(uint channel)
        {
                return null != this.log ? Module1.ij(this.log, channel) : ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Memory log Open API.
        /// </summary>
        public unsafe int OpenMemoryLogBuffer(uint channel)
        {
                return null != this.log ? Module1.iz(this.log, channel) : ErrorCode.DeviceIsNull;
        }
        
        /// <summary>
        /// Memory log close API.
        /// </summary>
        public unsafe int CloseMemoryLogBuffer(uint channel)
        {
                return null != this.log ? Module1.ja(this.log, channel) : ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Memory log setup API.
        /// </summary>
        public unsafe int SetMemoryLog(uint channel,LogInput input)
        {
            // Checks run in order: a missing device (DeviceIsNull) is reported before a null input
            // (ArgumentIsNull).
            if(null == log)
            {
                return ErrorCode.DeviceIsNull; //! Device is not valid
            }
            else if(null == input)
            {
                return ErrorCode.ArgumentIsNull; //! An invalid argument was passed to a wmx function.
            }
            else
            {
                // The input is only borrowed for this call; the caller keeps ownership and must
                // not dispose it before the call returns.
                return Module1.jb(log, channel, (wmx3Api.LogInput*)input.GetLogInput());
            }
        }

        /// <summary>
        /// Memory log start API.
        /// </summary>
        public unsafe int StartMemoryLog(uint channel)
        {
            wmx3Api.Log* log = this.log;
            
return null != log ? Module1.je(log, channel) : ErrorCode.DeviceIsNull;
        }
        
        /// <summary>
        /// Memory log stop API.
        /// </summary>
        public unsafe int StopMemoryLog(uint channel)
        {
            wmx3Api.Log* log = this.log;
            
return null != log ? Module1.jf(log, channel) : ErrorCode.DeviceIsNull;
        }
        
        /// <summary>
        /// Memory log reset API.
        /// </summary>
        public unsafe int ResetMemoryLog(uint channel)
        {
            wmx3Api.Log* log = this.log;
            
return null != log ? Module1.jg(log, channel) : ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// API log set API. The path is handed over as the other path calls do; null options leave
        /// the engine's defaults.
        /// </summary>
        public unsafe int SetApiLog(string pPath, ApiLogOptions options)
        {
            wmx3Api.Log* log = this.log;
            if(null == log)
            {
                return ErrorCode.DeviceIsNull;
            }
            if(null == pPath)
            {
                return ErrorCode.ArgumentIsNull;
            }
            IntPtr path = Marshal.StringToHGlobalUni(WMX3Api.CheckPathString(pPath));
            int result;
            if(null == options)
            {
                result = Module1.SetApiLog(log, (char*)path.ToPointer(), null);
            }
            else
            {
                wmx3Api.ApiLogOptions nativeOptions = new wmx3Api.ApiLogOptions();
                options.GetData(&nativeOptions);
                result = Module1.SetApiLog(log, (char*)path.ToPointer(), &nativeOptions);
            }
            Marshal.FreeHGlobal(path);
            return result;
        }

        /// <summary> API log set API. </summary>
        public int SetApiLog(string pPath)
        {
            // Passing null options makes the overload use native defaults.
            return SetApiLog(pPath, (ApiLogOptions)null);
        }
                /// <summary>
        /// API log start API.
        /// </summary>
        public unsafe int StartApiLog()
        {
            wmx3Api.Log* log = this.log;
            
return null != log ? Module1.jm(log) : ErrorCode.DeviceIsNull;
        }
        
        /// <summary>
        /// API log stop API.
        /// </summary>
        public unsafe int StopApiLog()
        {
            wmx3Api.Log* log = this.log;
            
return null != log ? Module1.jn(log) : ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// API log get data API.
        /// </summary>
        public  unsafe int GetApiLogData(WMX3File pFile, byte[] pDataBuff)
        {
            // The info result is discarded; use the ref overload to get the timestamp and the
            // type.
            ApiLogInfo pInfo = null;
            return GetApiLogData(pFile, pDataBuff, ref pInfo);
        }
        
        /// <summary>
        /// API log get data API. Reads the next record of the API log file into pDataBuff. On the
        /// first call the engine opens the file and its FILE goes into pFile, which then owns it;
        /// pInfo is filled when it is not null.
        /// </summary>
        public unsafe int GetApiLogData(WMX3File pFile, byte[] pDataBuff, ref ApiLogInfo pInfo)
        {
            wmx3Api.Log* log = this.log;
            if(null == log)
            {
                return ErrorCode.DeviceIsNull;
            }
            if(null == pFile || null == pDataBuff)
            {
                return ErrorCode.ArgumentIsNull;
            }
            _iobuf* file = (_iobuf*)pFile.GetFilePtr().ToPointer();
            wmx3Api.ApiLogInfo info = new wmx3Api.ApiLogInfo();
            int result;
            fixed(byte* buff = pDataBuff)
            {
                result = Module1.GetApiLogData(log, &file, buff, (uint)pDataBuff.Length, &info);
            }
            pFile.SetFilePtr((IntPtr)file);
            if(0 == result && null != pInfo)
            {
                pInfo.MajorVer = info.MajorVer;
                pInfo.MinorVer = info.MinorVer;
                pInfo.Revision = info.Revision;
                pInfo.DevId = info.DevId;
                pInfo.ModuleId = info.ModuleId;
                pInfo.Mode = info.Mode;
                pInfo.Type = (ApiLogType)info.Type;
                pInfo.DataLen = info.DataLen;
                pInfo.LogId = info.LogId;
                pInfo.Timestamp = info.Timestamp;
            }
            return result;
        }

        /// <summary>
        /// API log close file API.
        /// </summary>
        public unsafe int CloseApiLogFile(WMX3File pFile)
        {
            wmx3Api.Log* log = this.log;
            
            if(null != log)
            {
                if (null != pFile)
                {
                    // A WMX3File whose native FILE pointer is null is treated the same as a null
                    // file and returns 1556.
                    if (null != pFile.GetFilePtr().ToPointer())
                    {
                        IntPtr iPof = pFile.GetFilePtr();
                        int ret = Module1.jr(log, (_iobuf*)iPof.ToPointer());
                        // The engine has closed the FILE, so the WMX3File must not close it again.
                        if (0 == ret)
                        {
                            pFile.SetFilePtr(IntPtr.Zero);
                        }
                        return ret;
                    }
                }
                // ArgumentIsNull is the invalid-argument code, reached when pFile or its pointer is null.
                return ErrorCode.ArgumentIsNull;
            }
            else{
                return ErrorCode.DeviceIsNull;
            }
            
        }

        /// <summary>
        /// Base protected dispose.
        /// </summary>
#pragma warning disable 1591
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool v)
        {
            if(true == v)
            {
                this.UnmanagedDispose();
            }
            else
            {
                this.UnmanagedFinalize();
            }
           
        }
#pragma warning restore 1591

        /// <summary>
        /// Runs only when Dispose was not called.
        /// </summary>
        ~Log()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is not needed, because the native object has
            // already been freed.
            System.GC.SuppressFinalize(this);
        }
    };
}
