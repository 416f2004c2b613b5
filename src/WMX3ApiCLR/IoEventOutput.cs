/*
 * Describes an event action that writes I/O: OutputFunction selects either a bit write or a
 * multi-byte data write. The argument object for the chosen kind is filled through the matching
 * Output_ property. Each getter creates its object on first read, so it never returns null.
 * GetOutputModuleId returns the same fixed id as IoEventInput.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using wmx3Api;
using WMX3ApiCLR;

#pragma warning disable 1591

namespace WMX3ApiCLR
{
    public class IoEventOutput : EventOutput
    {

            #region Enum Definitions

            /// <summary>
            /// SetIOOutBit is 0 and SetOutAnalogData is 1, and OutputFunction defaults to
            /// SetIOOutBit.
            /// </summary>
            public enum IoEventOutputType
            {
                SetIOOutBit = 0,
                SetOutAnalogData,
            };
        #endregion

        #region Function Argument Definitions
        
        public class OutputFunctionArguments : IDisposable
        {
            protected virtual void Dispose(bool disposing)
            {
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

        };
        
        /// <summary>
        /// Writes one bit at ByteAddress/BitAddress. SetOffState is a byte flag, as is Invert.
        /// </summary>
        public class OutputFunctionArguments_SetIOOutBit : OutputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public byte SetOffState;
        };
            
        /// <summary>
        /// Writes Size bytes of Value at ByteAddress. When SetOffState is used, OffStateValue is
        /// the other value carried for the off state.
        /// </summary>
        public class OutputFunctionArguments_SetOutAnalogData : OutputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte Size;
            public UInt32 Value;
            public byte SetOffState;
            public UInt32 OffStateValue;
        };

        #endregion
        public IoEventOutputType OutputFunction;
        
        /// <summary>
        /// Created lazily on first read. Setting null makes the next read build a fresh zeroed
        /// instance.
        /// </summary>
        private OutputFunctionArguments_SetIOOutBit _Output_SetIOOutBit = null;
        public OutputFunctionArguments_SetIOOutBit Output_SetIOOutBit
        {
            set
            {
                _Output_SetIOOutBit = value;
            }
            get
            {
                if (_Output_SetIOOutBit == null)
                {
                    _Output_SetIOOutBit = new OutputFunctionArguments_SetIOOutBit();
                }
                return _Output_SetIOOutBit;
            }
        }        
        private OutputFunctionArguments_SetOutAnalogData _Output_SetOutAnalogData = null;
        public OutputFunctionArguments_SetOutAnalogData Output_SetOutAnalogData
        {
            set
            {
                _Output_SetOutAnalogData = value;
            }
            get
            {
                if (_Output_SetOutAnalogData == null)
                {
                    _Output_SetOutAnalogData = new OutputFunctionArguments_SetOutAnalogData();
                }
                return _Output_SetOutAnalogData;
            }
        }


        /// <summary>
        /// Fixed id 14; virtual so a subclass can override it.
        /// </summary>
        public virtual int GetOutputModuleId()
        {
            return 14;
        }


    };
}
