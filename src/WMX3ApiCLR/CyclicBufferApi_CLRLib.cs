using System;
using System.Linq;

namespace WMX3ApiCLR
{
    /// <summary>
    /// Error codes and warnings definition for CyclicBuffer family.
    /// The values can be returned from API function
    /// </summary>
    public class CyclicBufferErrorCode : ErrorCode
    {
        /// <summary>
        /// Codes sit in the 0x13000 block; BufferIsNull is CreateBufferFailed + 1, so it equals
        /// 0x13001 and the sequence stays contiguous through 0x13006.
        /// </summary>
        public const int CreateBufferFailed = 0x13000;
        public const int BufferIsNull = CreateBufferFailed + 1;
        public const int OpenBufferError = 0x13002;
        public const int BufferIsNotOpened = 0x13003;
        public const int BufferSizeIsNotEnough = 0x13004;
        public const int LockBufferFailed = 0x13005;
        public const int BufferAlreadyOpened = 0x13006;
    }

    /// <summary>
    /// Command type enumlation
    /// </summary>
    public enum CyclicBufferCommandType
    {
        /// <summary>
        /// Absolute position command.
        /// </summary>
        AbsolutePos = 0,
        /// <summary>
        /// Relative position command.
        /// </summary>
        RelativePos = 1,
        /// <summary>
        /// Velocity command. Restricted to use with MAX_ACC_OVERRIDE.
        /// </summary>
        Vel = 2,
        /// <summary>
        /// Torque command. Required to set maxAcc option to 0 except for CST_VELOCITY mode.
        /// </summary>
        Trq = 3,
    };

    /// <summary>
    /// The state of cyclic circular buffer
    /// </summary>
    public enum CyclicBufferState
    {
        ///! The cyclic buffer is in the stopped state. The buffer has to be opened or closed.
        Stopped = 0,
        ///! Executing a command. New commands can be sent for a continuous motion.
        ExecutingCommand = 1,
        ///! Finished executing the command. New commands need to be sent.
        WaitingForCommand = 2,
        ///! A relative position or absolute position command generates an acceleration
        ///! greater than the specified maxAcc.
        MaxAccError = 3,
        ///! A relative position or absolute position command is sent after a velocity or
        ///! a torque command. Velocity or acceleration command mismatch.
        CommandModeMismatchError = 4,
    };

    /// <summary>
    /// One command data for cyclic circular buffer
    /// </summary>
    public class CyclicBufferSingleAxisCommand
    {
        ///  The command type
        public CyclicBufferCommandType Type;
        /// command value in Pos[cmd], Vel[cmd/s] or Trq[%]
        public double Command;
        ///  The time interval to the next command
        public UInt32 IntervalCycles;
    };

    /// <summary>
    /// Structure of command
    /// </summary>
    /// MultiAxisCommands: A set of command to send for all axis
    /// The \command structure array size is \MAX_CHANNEL_NUM.
    public class CyclicBufferMultiAxisCommands  
    {
        /// <summary>
        /// One slot per axis, 128 in all; the native counterpart is 3072 bytes, which is 128
        /// entries of the 24-byte single-axis command.
        /// </summary>
        public CyclicBufferSingleAxisCommand[] Cmd;
        public CyclicBufferMultiAxisCommands()
        {
            // The size must stay 128 to line up slot for slot with the native multi-axis array;
            // every slot is filled so callers can write fields without null checks.
            Cmd = new CyclicBufferSingleAxisCommand[Constants.MaxAxes];
            for (int i = 0; i < Cmd.Length; ++i)
            {
                Cmd[i] = new CyclicBufferSingleAxisCommand();
            }
        }
    };

    /// <summary>
    /// Structure of option
    /// </summary>
    /// CommandData: Restriction to use with MAX_ACC_OVERRIDE
    /// Set 0 to maxAcc for AbsolutePos/RelativePos type command.
    /// MultiAxisCommands: A set of option of each axis
    /// The option structure array size is MAX_CHANNEL_NUM.
    public class CyclicBufferSingleAxisOption
    {
        ///  Maximum acceleration of the command
        /// The upper limit for the maximum acceleration if you specify acceleration override (parameter 4744).
        public double MaxAcc;

        /// <summary>
        /// Copies the managed value into a caller-supplied native struct. A null pointer is ignored
        /// and nothing is written.
        /// </summary>
        public unsafe void GetData(wmx3Api.CyclicBufferSingleAxisOption* cyclicBufferSingleAxisOption)
        {
            if (cyclicBufferSingleAxisOption != null)
            {
                cyclicBufferSingleAxisOption->MaxAcc = MaxAcc;
            }
        }
    };

    /// <summary>
    /// Structure of option
    /// </summary>
    public class CyclicBufferMultiAxisOption
    {
        /// <summary>
        /// 128 options of 8 bytes each give the 1024-byte native multi-axis option; the index is
        /// the axis.
        /// </summary>
        public CyclicBufferSingleAxisOption[] Option;
        public CyclicBufferMultiAxisOption()
        {
            // Pre-filled so each axis option exists and starts with MaxAcc of 0.
            Option = new CyclicBufferSingleAxisOption[Constants.MaxAxes];
            for (int i = 0; i < Option.Length; ++i)
            {
                Option[i] = new CyclicBufferSingleAxisOption();
            }
        }
    };

    /// <summary>
    /// Status structure of cyclic circular buffer.
    /// </summary>
    public class CyclicBufferSingleAxisStatus
    {
        /// <summary>
        /// RemainCount and AvailableCount together with State mirror the 12-byte native single-axis
        /// status.
        /// </summary>
        public CyclicBufferState State;
        public UInt32 RemainCount;
        public UInt32 AvailableCount;
    };
    
    /// <summary>
    /// Status structure of cyclic circular buffer of multi axes.
    /// </summary>
    public class CyclicBufferMultiAxisStatus
    {
        /// <summary>
        /// 128 entries of 12 bytes match the 1536-byte native multi-axis status; the index is the
        /// axis.
        /// </summary>
        public CyclicBufferSingleAxisStatus[] Status;
        public CyclicBufferMultiAxisStatus()
        {
            // Every slot is created up front so a status read can fill any axis without
            // allocating.
            Status = new CyclicBufferSingleAxisStatus[Constants.MaxAxes];
            for (int i = 0; i < Status.Length; ++i)
            {
                Status[i] = new CyclicBufferSingleAxisStatus();
            }
        }
    };

    /// <summary>
    /// CyclicBuffer is the main class of CyclicBuffer, during the class lifecycle, CyclicBuffer related
    /// API functions are defined and call the unmanaged level APIs to perform the related
    /// motion.
    /// </summary>
    /// Once this API class is destroyed, the connection to CyclicBuffer
    /// is directly closed, so it is not necessary to call closeDevice().
    /// Cyclic Buffer control can be handled by simple functions.
    /// The buffer is shared memory between NC core and PC.
    /// The application (PC) calls 'open' function before feeding command values. 
    /// The NC core starts moving the axis according to the fed command values. 
    /// The application should check the current buffer level and avoid the buffer underrun situation. 
    /// If the buffer is underrun, the cyclic motion is stopped.
    public class CyclicBuffer : IDisposable
    {
        /// <summary>
        /// Owned native object; it is null when construction failed or after disposal, and every
        /// API method checks it before calling through.
        /// </summary>
        private unsafe wmx3Api.CyclicBuffer* cyclicBufferApi;

        /// <summary>
        /// Kept only to keep the WMX3Api object reachable for as long as this wrapper uses its
        /// native handle.
        /// </summary>
        private WMX3Api wmx3api;

        #region Constructors

        /// <summary>
        /// Cyclic buffer constructor with no wmx3Api argument.
        /// </summary>
        public unsafe CyclicBuffer()
        {
            // 24 bytes matches the native CyclicBuffer layout size; a change on either side must
            // stay in step.
            wmx3Api.CyclicBuffer* cyclicBuffer = (wmx3Api.CyclicBuffer*)Module1.@new(24ul);
            // The flag tells the finally block whether construction threw, so raw memory is freed
            // only on that path and never twice.
            bool constructed = false;
            try
            {
                if (cyclicBuffer != null)
                {
                    cyclicBufferApi = Module1.ConstructCyclicBuffer(cyclicBuffer);
                }
                else
                {
                    // A failed allocation leaves the pointer null, and every call then returns 301
                    // instead of touching memory.
                    cyclicBufferApi = null;
                }
                constructed = true;
            }
            finally
            {
                // Reached only when ConstructCyclicBuffer threw; the raw block is released without
                // running a destructor on an unbuilt object.
                if (!constructed)
                {
                    Module1.delete(cyclicBuffer);
                }
            }
        }

        /// <summary>
        /// Cyclic buffer constructor with wmx3Api initialized.
        /// </summary>
        /// <param name="wmx3Api"> WMX3 object to use API</param>
        public unsafe CyclicBuffer(WMX3Api wmx3Api)
        {
            // With a null argument nothing is allocated, so cyclicBufferApi stays null and every
            // method returns 301.
            if (wmx3Api != null)
            {
                // The native WMX3Api is taken from the managed object's handle; the managed object
                // is stored below so the handle outlives this wrapper's use of it.
                wmx3Api.WMX3Api* wmx3api = (wmx3Api.WMX3Api*)wmx3Api.GetWMX3ApiHand().ToPointer();

                wmx3Api.CyclicBuffer* cyclicBuffer = (wmx3Api.CyclicBuffer*)Module1.@new(24ul);
                bool constructed = false;
                try
                {
                    if (cyclicBuffer != null)
                    {
                        // Binds the native buffer to the given WMX3 instance, unlike the
                        // parameterless constructor.
                        cyclicBufferApi = Module1.ConstructCyclicBuffer(cyclicBuffer, wmx3api);
                    }
                    else
                    {
                        cyclicBufferApi = null;
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(cyclicBuffer);
                    }
                }

                //hold wmx3Api object with CyclicBuffer object
                this.wmx3api = wmx3Api;
            }
        }

        #endregion

        #region release resources

        /// <summary>
        /// The native object is destroyed before its memory is freed, and the pointer is cleared so
        /// a second Dispose does nothing.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (cyclicBufferApi != null)
            {
                Module1.DestructCyclicBuffer(cyclicBufferApi);
                Module1.delete(cyclicBufferApi);
                cyclicBufferApi = null;
            }

            wmx3api = null;
        }

        /// <summary>
        /// Same release as DisposeNative, run from the finalizer; only native memory and the field
        /// are touched here.
        /// </summary>
        private unsafe void FinalizeNative()
        {
            if (cyclicBufferApi != null)
            {
                Module1.DestructCyclicBuffer(cyclicBufferApi);
                Module1.delete(cyclicBufferApi);
                cyclicBufferApi = null;
            }
            
            wmx3api = null;
        }

        /// <summary>
        /// Lets corrupted-state exceptions from native destruction be caught here instead of ending
        /// the process without handling.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches free the same native object; which one runs depends on whether this is
            // an explicit Dispose or finalization.
            if (disposing)
            {
                DisposeNative();
            }
            else
            {
                FinalizeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The native memory is already freed, so the finalizer is skipped to avoid a redundant
            // second pass.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Backstop for callers that never call Dispose, so the native buffer is still released.
        /// </summary>
        ~CyclicBuffer()
        {
            Dispose(false);
        }
        #endregion

        #region deviceinformation

       
        /// <summary>
        /// Check if the packet cyclic buffer is open and ready to execute.
        /// </summary>
        /// <returns> true if device is for cyclic buffer, otherwise returns false.</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsDeviceValid()
        {
            wmx3Api.CyclicBuffer* unsafePtr = cyclicBufferApi;
            // With no native object the device is reported invalid rather than raising an error.
            if (unsafePtr == null)
            {
                return false;
            }
            return Module1.IsDeviceValid(unsafePtr);
        }

        #endregion

        #region Cyclic buffer related APIs
        /// <summary>
        /// Open the cyclic buffer, axis control is locked by this API.
        /// </summary>
        /// <param name="axis">Axis index </param>
        /// <param name="numOfCycles">Cyclic buffer size which is specified by number of cycles(packets). </param>
        /// Ringbuffer API is a kind of method to communicate with NC core in a conjunction with packet communication.
        /// Application can feed command values to the ringbuffer which shares memory between PC and NC core.
        /// The NC core interpolates the motion (in a position mode, or velocity mode or torque mode) according to the values fed by the application which is running on PC.
        /// 
        /// The ringbuffer can save continuously updating command values during the motion.
        /// The motion state is changed to opened state by this API function.
        /// The motion control is locked by this API and others (packet communication) cannot operate the motion.
        /// 
        /// Application calls closePacketBuffer API to close the ringbuffer and lock/unlock API to use packet communicaiton API again.
        /// The ringbuffer can be used for all axes, so you don’t need to open another ringbuffer for the other axes.
        /// The command mode (position, velocity or torque) sets to the port by the numOfCycles parameter.
        /// 
        /// If you open ringbuffer for position mode, the application cannot change its command mode in the same motion state.
        /// You have to close the ringbuffer and open the ringbuffer for velocity command mode.
        /// 
        /// When you want to generate a velocity or torque command, velocity or torque command are continuously sent for the same direction. 
        /// And to stop at the rest position, specify zero value as a velocity or torque command.
        /// When new position command is sent after the rest position is confirmed, NC core generates acceleration command for the direction.
        /// When the acceleration command exceeds the max acceleration at the time, drive error MaxAccErr (0x134A0005) is generated.
        /// If you want to generate a motion which include area over the max acceleration, you should use velocity mode, and then open the ringbuffer.
        ///
        
        public unsafe int OpenCyclicBuffer(int axis, UInt32 numOfCycles)
        {
            // The field is copied to a local once, so the null check and the call use the same
            // pointer.
            wmx3Api.CyclicBuffer* unsafePtr = cyclicBufferApi;
            if (unsafePtr == null)
            {
                // DeviceIsNull is the code every method in this class returns when the native object
                // is missing; it is outside the 0x13000 CyclicBuffer range.
                return ErrorCode.DeviceIsNull;
            }
            return Module1.OpenCyclicBuffer(unsafePtr, axis, numOfCycles);
        }

        /// <summary>
        /// Close current open cyclic buffer.
        /// </summary>
        /// <param name="axis">Axis index </param>
        /// Application should call this function to lock regular communication API again.
        ///
        /// After this API is called, the ringbuffer is no longer used, instead of that, packet communication is worked.
        /// If you want to generate a motion again by using ringbuffer, you should put another ringbuffer including new command values that you want to generate.
        /// 
        /// The ringbuffer motion stops when the current buffer level becomes zero (underrun) if the ringbuffer is not closed due to application (PC) failure or network delay.
        /// You should close the ringbuffer when you transit to another state by using SetOutput or other packet communication.
        /// 
        
        public unsafe int CloseCyclicBuffer(int axis)
        {
            wmx3Api.CyclicBuffer* unsafePtr = cyclicBufferApi;
            if (unsafePtr == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            return Module1.CloseCyclicBuffer(unsafePtr, axis);
        }

        /// <summary>
        /// Generate a command of one control cycle.
        /// </summary>
        /// <param name="axis">Axis index </param>
        /// If you specify MAX_ACC_OVERRIDE parameter, NC core keeps the same command value to the next control cycle if its elapsed time from the actual command process has not passed.
        /// When the correct command value fed, NC core automatically continue moving.
        
        public unsafe int Execute(int axis)
        {
            wmx3Api.CyclicBuffer* unsafePtr = cyclicBufferApi;
            if (unsafePtr == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            // The native call takes a third argument that is passed as null here, so this overload
            // sends no extra data with the command.
            return Module1.Execute(unsafePtr, axis, null);
        }

        /// <summary>
        /// Abort current motion. And unlock command API.
        /// </summary>
        /// <param name="axis">Axis index </param>
        
        public unsafe int Abort(int axis)
        {
            wmx3Api.CyclicBuffer* unsafePtr = cyclicBufferApi;
            if (unsafePtr == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            // Same null guard as the other calls; the axis value is passed through unchecked.
            return Module1.Abort(unsafePtr, axis);
        }

        /// <summary>
        /// Execute Quick stop. And unlock command API.
        /// </summary>
        /// <param name="axis">Axis index </param>
        
        public unsafe int ExecQuickStop(int axis)
        {
            wmx3Api.CyclicBuffer* unsafePtr = cyclicBufferApi;
            if (unsafePtr == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            // Ends motion on the axis through the quick-stop path instead of Abort; the axis is
            // passed through unchecked.
            return Module1.ExecQuickStop(unsafePtr, axis);
        }
        #endregion

    }
}
