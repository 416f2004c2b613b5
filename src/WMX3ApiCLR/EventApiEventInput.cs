/*
 * Describes one event input for the event API as plain data. InputFunction picks one of eight
 * input types, and each type has a nested argument class that carries its fields. Each argument
 * object sits behind a property that creates it on first read, so callers can fill fields such as
 * Input_AndEvent.EventID without allocating the object first. All argument classes derive from a
 * disposable base whose cleanup does nothing. GetInputModuleId reports the fixed id 16, the same
 * value the output class of this API returns.
 */
using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
    public class EventApiEventInput : EventInput
    {
        /// <summary>
        /// Values are explicit ints from 0 to 7, so the numbers stay fixed if members are
        /// reordered; None (0) is what InputFunction holds on a new instance.
        /// </summary>
        public enum EventApiEventInputType : int
        {
            None = 0,
            AnotherEvent = 1,
            DelayAnotherEvent = 2,
            OrEvent = 3,
            AndEvent = 4,
            XorEvent = 5,
            DeviceCloseEvent = 6,
            DeviceTimeoutEvent = 7,
        }
        public class InputFunctionArguments : IDisposable
        {
            /// <summary>
            /// Standard dispose pattern: calls the virtual overload with true, then suppresses
            /// finalization. No class in this file overrides the overload, so disposing an argument
            /// object has no further effect.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            /// <summary>
            /// The bool is marshalled as a one-byte value; the body is empty, so a subclass that
            /// holds resources must override this to release them.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
            }
        }
        public class InputFunctionArguments_None : InputFunctionArguments
        {
            public uint Reserved;
        }
        public class InputFunctionArguments_AnotherEvent : InputFunctionArguments
        {
            public uint EventID;
            /// <summary>
            /// Invert is a byte rather than a bool; this class stores whatever value is assigned
            /// without checking it.
            /// </summary>
            public byte Invert;
        }
        public class InputFunctionArguments_DelayAnotherEvent : InputFunctionArguments
        {
            public uint EventID;
            public byte Invert;
            public uint DelayTime;
        }
        public class InputFunctionArguments_OrEvent : InputFunctionArguments
        {
            /// <summary>
            /// EventID and Invert start null and must be allocated by the caller, and nothing here
            /// makes their lengths match; InvertResult is one flag, separate from the per-entry
            /// Invert bytes.
            /// </summary>
            public uint[] EventID;
            public byte[] Invert;
            public byte InvertResult;
        }
        public class InputFunctionArguments_AndEvent : InputFunctionArguments
        {
            /// <summary>
            /// Same shape as the Or arguments: caller-allocated arrays plus one InvertResult byte.
            /// </summary>
            public uint[] EventID;
            public byte[] Invert;
            public byte InvertResult;
        }
        public class InputFunctionArguments_XorEvent : InputFunctionArguments
        {
            public uint[] EventID;
            public byte[] Invert;
            public byte InvertResult;
        }
        public class InputFunctionArguments_DeviceCloseEvent : InputFunctionArguments
        {
            public int DeviceID;
        }
        public class InputFunctionArguments_DeviceTimeoutEvent : InputFunctionArguments
        {
            public int DeviceID;
        }
        /// <summary>
        /// Nothing in this class links InputFunction to the argument properties. Every property
        /// keeps its own object whichever type is selected, so setting one type's arguments does
        /// not clear the others.
        /// </summary>
        public EventApiEventInputType InputFunction;
        public InputFunctionArguments_None Input_None
        {
            get
            {
                // Lazy creation: a read never returns null, even after null is assigned, because
                // the next read builds a fresh empty instance. The same holds for each Input_
                // property below.
                if (_Input_None == null)
                {
                    _Input_None = new InputFunctionArguments_None();
                }
                return _Input_None;
            }
            set
            {
                // Assignment stores the caller's reference rather than a copy, so later changes
                // made through either reference are seen by both.
                _Input_None = value;
            }
        }
        private InputFunctionArguments_None _Input_None;

        public InputFunctionArguments_AnotherEvent Input_AnotherEvent
        {
            get
            {
                if (_Input_AnotherEvent == null)
                {
                    _Input_AnotherEvent = new InputFunctionArguments_AnotherEvent();
                }
                return _Input_AnotherEvent;
            }
            set
            {
                _Input_AnotherEvent = value;
            }
        }
        private InputFunctionArguments_AnotherEvent _Input_AnotherEvent;

        public InputFunctionArguments_DelayAnotherEvent Input_DelayAnotherEvent
        {
            get
            {
                if (_Input_DelayAnotherEvent == null)
                {
                    _Input_DelayAnotherEvent = new InputFunctionArguments_DelayAnotherEvent();
                }
                return _Input_DelayAnotherEvent;
            }
            set
            {
                _Input_DelayAnotherEvent = value;
            }
        }
        private InputFunctionArguments_DelayAnotherEvent _Input_DelayAnotherEvent;

        public InputFunctionArguments_OrEvent Input_OrEvent
        {
            get
            {
                if (_Input_OrEvent == null)
                {
                    _Input_OrEvent = new InputFunctionArguments_OrEvent();
                }
                return _Input_OrEvent;
            }
            set
            {
                _Input_OrEvent = value;
            }
        }
        private InputFunctionArguments_OrEvent _Input_OrEvent;

        public InputFunctionArguments_AndEvent Input_AndEvent
        {
            get
            {
                if (_Input_AndEvent == null)
                {
                    _Input_AndEvent = new InputFunctionArguments_AndEvent();
                }
                return _Input_AndEvent;
            }
            set
            {
                _Input_AndEvent = value;
            }
        }
        private InputFunctionArguments_AndEvent _Input_AndEvent;

        public InputFunctionArguments_XorEvent Input_XorEvent
        {
            get
            {
                if (_Input_XorEvent == null)
                {
                    _Input_XorEvent = new InputFunctionArguments_XorEvent();
                }
                return _Input_XorEvent;
            }
            set
            {
                _Input_XorEvent = value;
            }
        }
        private InputFunctionArguments_XorEvent _Input_XorEvent;

        public InputFunctionArguments_DeviceCloseEvent Input_DeviceCloseEvent
        {
            get
            {
                if (_Input_DeviceCloseEvent == null)
                {
                    _Input_DeviceCloseEvent = new InputFunctionArguments_DeviceCloseEvent();
                }
                return _Input_DeviceCloseEvent;
            }
            set
            {
                _Input_DeviceCloseEvent = value;
            }
        }
        private InputFunctionArguments_DeviceCloseEvent _Input_DeviceCloseEvent;

        public InputFunctionArguments_DeviceTimeoutEvent Input_DeviceTimeoutEvent
        {
            get
            {
                if (_Input_DeviceTimeoutEvent == null)
                {
                    _Input_DeviceTimeoutEvent = new InputFunctionArguments_DeviceTimeoutEvent();
                }
                return _Input_DeviceTimeoutEvent;
            }
            set
            {
                _Input_DeviceTimeoutEvent = value;
            }
        }
        private InputFunctionArguments_DeviceTimeoutEvent _Input_DeviceTimeoutEvent;

        public virtual int GetInputModuleId()
        {
            // Fixed value 16, identical to EventApiEventOutput.GetOutputModuleId; the method is
            // virtual, so a subclass can report another id.
            return 16;
        }
    };
};
