/*
 * Describes one event output for the event API as plain data. OutputFunction chooses between no
 * action and enabling another event, and each choice has a nested argument class behind a property
 * that creates it on first read. The disposable argument base and the module id of 16 mirror the
 * input class of the same API.
 */
using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
    public class EventApiEventOutput : EventOutput
    {
        /// <summary>
        /// Explicit int values keep the numbering fixed; None (0) is what OutputFunction holds on a
        /// new instance.
        /// </summary>
        public enum EventApiEventOutputType : int
        {
            None = 0,
            EnableAnotherEvent = 1,
        }
        public class OutputFunctionArguments : IDisposable
        {
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }
        }
        public class OutputFunctionArguments_None : OutputFunctionArguments
        {
            public uint Reserved;
        }
        public class OutputFunctionArguments_EnableAnotherEvent : OutputFunctionArguments
        {
            /// <summary>
            /// TargetEventID, Invert and SetOffState are stored exactly as assigned; Invert and
            /// SetOffState are bytes rather than bools, and no range is checked here.
            /// </summary>
            public uint TargetEventID;
            public byte Invert;
            public byte SetOffState;
        }
        public EventApiEventOutputType OutputFunction;
        public OutputFunctionArguments_None Output_None
        {
            get
            {
                // Reading creates an empty argument object when none is held, so the getter never
                // yields null.
                if (_Output_None == null)
                {
                    _Output_None = new OutputFunctionArguments_None();
                }
                return _Output_None;
            }
            set
            {
                _Output_None = value;
            }
        }
        private OutputFunctionArguments_None _Output_None;

        public OutputFunctionArguments_EnableAnotherEvent Output_EnableAnotherEvent
        {
            get
            {
                if (_Output_EnableAnotherEvent == null)
                {
                    _Output_EnableAnotherEvent = new OutputFunctionArguments_EnableAnotherEvent();
                }
                return _Output_EnableAnotherEvent;
            }
            set
            {
                _Output_EnableAnotherEvent = value;
            }
        }
        private OutputFunctionArguments_EnableAnotherEvent _Output_EnableAnotherEvent;

        public virtual int GetOutputModuleId()
        {
            return 16;
        }
    };
};
