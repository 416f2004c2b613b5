using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
    /// <summary>
    /// The class contains functions to manipulate event control.
    /// </summary>
    public partial class EventControl : IDisposable
    {
        /// <summary>
        /// Check if this EventControl class is valid.
        /// </summary>
        /// <returns>Valid : True, Invalid : False.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsDeviceValid()
        {
            // The pointer is copied to a local before the check, and the same local is used for
            // the call.
            wmx3Api.EventControl* calleventControl = eventControl;
            if (calleventControl == null)
            {
                return false;
            }
            // This returns false without calling the native side when the object is disposed or
            // was built from a null WMX3Api.
            return wmx3Api.API.EventControlIsDeviceValid(calleventControl);
        }

        /// <summary>
        /// Enable or disable event execution.
        /// </summary>
        /// <param name="id">Event ID</param>
        /// <param name="enable">Enable event</param>
        public unsafe int EnableEvent(int id, byte enable)
        {
            wmx3Api.EventControl* calleventControl = eventControl;
            if (calleventControl == null)
            {
                // DeviceIsNull is the value this wrapper returns when there is no native object; the
                // same code is used by every method that checks for null.
                return ErrorCode.DeviceIsNull;
            }
            return wmx3Api.API.EventControlEnableEvent(calleventControl, id, enable);
        }

        /// <summary>
        /// Remove a event to event list.
        /// </summary>
        /// <param name="id">Event id.</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int RemoveEvent(int id)
        {
            wmx3Api.EventControl* calleventControl = eventControl;
            if (calleventControl == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            return wmx3Api.API.EventControlRemoveEvent(calleventControl, id);
        }

        /// <summary>
        /// Clear all events from event list.
        /// </summary>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int ClearAllEvent()
        {
            wmx3Api.EventControl* calleventControl = eventControl;
            if (calleventControl == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            return wmx3Api.API.EventControlClearAllEvents(calleventControl);
        }

        /// <summary>
        /// Set a custom event input of an event.
        /// </summary>
        /// <param name="id">Event id.</param>
        /// <param name="moduleId">Module IDTo use it, need custom event generator module</param>
        /// <param name="pInputData">See Custom DLL user's guide for detail</param>
        /// <param name="inputDataSize">Size of inputData</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int SetCustomEventInput(int id, int moduleId, void* pInputData, int inputDataSize)
        {
            wmx3Api.EventControl* calleventControl = eventControl;
            if (calleventControl == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            // The input data pointer and its size are passed through unchecked; the caller must
            // keep the memory valid for the length of the call.
            return wmx3Api.API.EventControlSetCustomEventInput(calleventControl, id, moduleId, pInputData, inputDataSize);
        }

        /// <summary>
        /// Set a custom event output of an event.
        /// 
        /// Caution: Event List is limited by number of maximum event control number. <see cref="Information.MaxEventControlNumber"/>
        /// </summary>
        /// <param name="id">Event id.</param>
        /// <param name="moduleId">Module IDTo use it, need custom event generator module</param>
        /// <param name="pOutputData">See Custom DLL user's guide for detail</param>
        /// <param name="outputDataSize">Size of outputData</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int SetCustomEventOutput(int id, int moduleId, void* pOutputData, int outputDataSize)
        {
            wmx3Api.EventControl* calleventControl = eventControl;
            if (calleventControl == null)
            {
                return ErrorCode.DeviceIsNull;
            }

            // As with the input form, the pointer and size reach the native side without any check
            // here.
            return wmx3Api.API.EventControlSetCustomEventOutput(calleventControl, id, moduleId, pOutputData, outputDataSize);
        }

        /// <summary>
        /// Set Custom's event input or output configure
        /// </summary>
        /// <param name="moduleId">Module ID</param>
        /// <param name="pSetEventData">See Custom DLL user's guide for detail</param>
        /// <param name="setEventDataSize">Size of setEventData</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int SetCustomEventConfigureOfModule(int moduleId, void* pSetEventData, int setEventDataSize)
        {
            wmx3Api.EventControl* calleventControl = eventControl;
            if (calleventControl == null)
            {
                return ErrorCode.DeviceIsNull;
            }
            return wmx3Api.API.EventControlSetCustomEventConfigureOfModule(calleventControl, moduleId, pSetEventData, setEventDataSize);
        }

        /// <summary>
        /// Set the software touch probe.
        /// </summary>
        /// <param name="channel">Software touch probe channel</param>
        /// <param name="enable">Enable</param>
        /// <param name="axis">Target axis</param>
        /// <param name="byteAddrs">Byte address of the source bit</param>
        /// <param name="bitOffset">Bit offset of the source bit</param>
        /// <param name="logic">Logic of the source bit</param>
        /// <param name="mode">TouchProbe mode</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int SetSoftwareTouchProbe(uint channel, byte enable, int axis, int byteAddrs, int bitOffset, byte logic, TouchProbeMode mode)
        {
            // This converts the mode with GetTouchProbeMode, so an unknown mode becomes
            // LatchFirst. Unlike the methods above, eventControl is not checked for null before
            // the call.
            wmx3Api.EventControl.TouchProbeMode.T newmode = GetTouchProbeMode(mode);
            return wmx3Api.API.EventControlSetSoftwareTouchProbe(eventControl, channel, enable, axis, byteAddrs, bitOffset, logic, newmode);
        }

        /// <summary>
        /// Start or end the software touch probe.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="enable"></param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int EnableSoftwareTouchProbe(uint channel, byte enable)
        {
            // eventControl is not checked for null here.
            return wmx3Api.API.EventControlEnableSoftwareTouchProbe(eventControl, channel, enable);
        }

        /// <summary>
        /// Set the touch probe. In touch probe the trigger source is automatically the z pulse.
        /// </summary>
        /// <param name="axis">Target of this setting</param>
        /// <param name="enable">Enable</param>
        /// <param name="mode">TouchProbe mode</param>
        /// <param name="triggerSource">TouchProbe TriggerSource</param>
        /// <param name="channel">This is temporary. Must be Channel1</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int SetHardwareTouchProbe(int axis, byte enable, TouchProbeMode mode, TouchProbeSource triggerSource, uint channel)
        {
            wmx3Api.EventControl.TouchProbeMode.T newmode;
            wmx3Api.EventControl.TouchProbeSource.T newtriggerSource;
            // This repeats the GetTouchProbeMode mapping inline; an unknown mode also becomes 0,
            // the LatchFirst code.
            if (mode == TouchProbeMode.LatchFirst)
            {
                newmode = wmx3Api.EventControl.TouchProbeMode.T.LatchFirst;
            }
            else if (mode == TouchProbeMode.LatchLast)
            {
                newmode = wmx3Api.EventControl.TouchProbeMode.T.LatchLast;
            }
            else
            {
                newmode = wmx3Api.EventControl.TouchProbeMode.T.LatchFirst;
            }

            // An unknown trigger source becomes 0, the ZPulse code, the same as in
            // GetTouchProbeSource.
            if (triggerSource == TouchProbeSource.ZPulse)
            {
                newtriggerSource = wmx3Api.EventControl.TouchProbeSource.T.ZPulse;
            }
            else if (triggerSource == TouchProbeSource.TouchProbe)
            {
                newtriggerSource = wmx3Api.EventControl.TouchProbeSource.T.TouchProbe;
            }
            else
            {
                newtriggerSource = wmx3Api.EventControl.TouchProbeSource.T.ZPulse;
            }
            // eventControl is not checked for null before this call.
            return wmx3Api.API.EventControlSetHardwareTouchProbe(eventControl, axis, enable, newmode, newtriggerSource, channel);
        }
        /// <summary>
        /// Start or end the hardware touch probe.
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="enable"></param>
        /// <returns>ErrorCode Type. Please refer the function to describle on specific value.</returns>
        public unsafe int EnableHardwareTouchProbe(int axis, byte enable)
        {
            // eventControl is not checked for null here.
            return wmx3Api.API.EventControlEnableHardwareTouchProbe(eventControl, axis, enable);
        }

        /// <summary>
        /// Set the single data of PSO function.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="sData"></param>
        /// <returns></returns>
        public unsafe int SetPSOSingleData(uint channel, double sData)
        {
            // eventControl is not checked for null here, nor in the other PSO and planned-override
            // calls below.
            return wmx3Api.API.EventControlSetPSOSingleData(eventControl, channel, sData);
        }

        /// <summary>
        /// Set the interval data of PSO function.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="rangeStart"></param>
        /// <param name="rangeEnd"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public unsafe int SetPSOIntervalData(uint channel, double rangeStart, double rangeEnd, double interval)
        {
            return wmx3Api.API.EventControlSetPSOIntervalData(eventControl, channel, rangeStart, rangeEnd, interval);
        }

        /// <summary>
        /// Start the PSO event.
        /// </summary>
        /// <param name="channel"></param>
        /// <returns>ErrorCode Type. Please refer the function to describle on specific value.</returns>
        public unsafe int StartPSO(uint channel)
        {
            return wmx3Api.API.EventControlStartPSO(eventControl, channel);
        }

        /// <summary>
        /// Stop the PSO event.
        /// </summary>
        /// <param name="channel"></param>
        /// <returns>ErrorCode Type. Please refer the function to describle on specific value.</returns>
        public unsafe int StopPSO(uint channel)
        {
            return wmx3Api.API.EventControlStopPSO(eventControl, channel);
        }

        /// <summary>
		/// Start or re-start planned velocity override on specific axis.
		/// 
		/// This function is valid when there are some velocity trace points setted and override profile is not running.
		/// </summary>
		/// <param name="channel">Start or re-start planned velocity override on this axis</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int StartPlannedVelOverride(uint channel)
        {
            // The parameter is named channel, while the summary describes it as an axis.
            return wmx3Api.API.EventControlStartPlannedVelOverride(eventControl, channel);
        }

        /// <summary>
		/// Finish planned velocity override on specific axis.
		/// </summary>
		/// <param name="channel">Finish planned velocity override on this axis</param>
        /// <returns>ErrorCode Type. Please refer the function to describe on specific value.</returns>
        public unsafe int StopPlannedVelOverride(uint channel)
        {
            return wmx3Api.API.EventControlStopPlannedVelOverride(eventControl, channel);
        }

        /// <summary>
        /// Dispose this object.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool aDisposing)
        {
            // Dispose(true) comes from the caller and Dispose(false) comes from the finalizer; the
            // two paths currently run identical code.
            if (aDisposing != false)
            {
                internalDispose();
            }
            else
            {
                internalDisposeOnGC();
            }
        }

        /// <summary>
        /// Dispose this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the native object from being deleted a second time,
            // although the null check would also prevent it.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the native event control when the object is collected.
        /// </summary>
        ~EventControl()
        {
            // This ensures the native object and its unmanaged memory are released even if Dispose
            // is never called.
            Dispose(false);
        }

    }
}
