/*
 * Describes an event condition built from I/O state. The caller picks a condition kind in
 * InputFunction and fills the matching argument object through its Input_ property. Each kind has
 * its own backing field, so all twelve argument objects can exist side by side. Every getter
 * creates its object on first read, so fields can be set without assigning an object first. The
 * class does not check that InputFunction matches the property that was filled; which object gets
 * read is left to the code that consumes InputFunction. GetInputModuleId returns a fixed id that a
 * subclass can override.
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
    public class IoEventInput : EventInput
    {

            #region Enum Definitions

            /// <summary>
            /// Only IOBit has an explicit value, so the rest count up in declaration order:
            /// NotIOBit is 1, DelayIOBit is 8 and LessIOBytes is 11. Inserting or reordering
            /// members changes every number after that point.
            /// </summary>
            public enum IoEventInputType
            {
                IOBit = 0,
                NotIOBit,
                OrIOBit,
                AndIOBit,
                XorIOBit,
                NandIOBit,
                NorIOBit,
                XnorIOBit,
                DelayIOBit,
                EqualIOBytes,
                GreaterIOBytes,
                LessIOBytes,
            };
        #endregion

        #region Function Argument Definitions
        
        /// <summary>
        /// Common base for all argument kinds. Dispose follows the standard pattern, but
        /// Dispose(bool) is empty and the subclasses shown hold only plain fields, so disposing
        /// releases nothing. It is there so a subclass can override it.
        /// </summary>
        public class InputFunctionArguments : IDisposable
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
        /// Single-bit condition: one byte address plus the bit within it, with Invert and the I/O
        /// source. NotIOBit and DelayIOBit reuse this field set.
        /// </summary>
        public class InputFunctionArguments_IOBit : InputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public IOSourceType IoSourceType;
        };
            
        public class InputFunctionArguments_NotIOBit : InputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public IOSourceType IoSourceType;
        };
            
        /// <summary>
        /// Multi-bit form: the same four fields as the single-bit kinds, held as arrays. The arrays
        /// are null until assigned, even when the getter creates the object. And, Xor, Nand, Nor
        /// and Xnor have exactly the same layout.
        /// </summary>
        public class InputFunctionArguments_OrIOBit : InputFunctionArguments
        {
            public UInt32[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IoSourceType;
        };

        public class InputFunctionArguments_AndIOBit : InputFunctionArguments
        {
            public UInt32[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IoSourceType;
        };
            
        public class InputFunctionArguments_XorIOBit : InputFunctionArguments
        {
            public UInt32[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IoSourceType;
        };
            
        public class InputFunctionArguments_NandIOBit : InputFunctionArguments
        {
            public UInt32[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IoSourceType;
        };
            
        public class InputFunctionArguments_NorIOBit : InputFunctionArguments
        {
            public UInt32[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IoSourceType;
        };
            
        public class InputFunctionArguments_XnorIOBit : InputFunctionArguments
        {
            public UInt32[] ByteAddress;
            public byte[] BitAddress;
            public byte[] Invert;
            public IOSourceType[] IoSourceType;
        };
            
        /// <summary>
        /// The single-bit fields plus DelayTime; the code here does not fix its unit.
        /// </summary>
        public class InputFunctionArguments_DelayIOBit : InputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte BitAddress;
            public byte Invert;
            public IOSourceType IoSourceType;
            public UInt32 DelayTime;
        };
            
        /// <summary>
        /// Compares Size bytes starting at ByteAddress against Value. Value is always a UInt32,
        /// whatever Size says.
        /// </summary>
        public class InputFunctionArguments_EqualIOBytes : InputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte Size;
            public UInt32 Value;
            public byte Invert;
            public IOSourceType IoSourceType;
        };
            
        /// <summary>
        /// Like EqualIOBytes plus IsSigned, a byte flag. LessIOBytes below has the same fields.
        /// </summary>
        public class InputFunctionArguments_GreaterIOBytes : InputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte Size;
            public byte IsSigned;
            public UInt32 Value;
            public byte Invert;
            public IOSourceType IoSourceType;
        };
            
        public class InputFunctionArguments_LessIOBytes : InputFunctionArguments
        {
            public UInt32 ByteAddress;
            public byte Size;
            public byte IsSigned;
            public UInt32 Value;
            public byte Invert;
            public IOSourceType IoSourceType;
        };

        #endregion
        /// <summary>
        /// Selects which Input_ property is meant. As an enum field it defaults to IOBit (0) until
        /// set.
        /// </summary>
        public IoEventInputType InputFunction;
        
        /// <summary>
        /// Starts null. The getter fills it on first read, so reading Input_IOBit never returns
        /// null.
        /// </summary>
        private InputFunctionArguments_IOBit _Input_IOBit = null;
        public InputFunctionArguments_IOBit Input_IOBit
        {
            set
            {
                _Input_IOBit = value;
            }
            get
            {
                // Assigning null through the setter clears the object, and the next read replaces
                // it with a fresh default instance whose fields are all zero.
                if (_Input_IOBit == null)
                {
                    _Input_IOBit = new InputFunctionArguments_IOBit();
                }
                return _Input_IOBit;
            }
        }        
        private InputFunctionArguments_NotIOBit _Input_NotIOBit = null;
        public InputFunctionArguments_NotIOBit Input_NotIOBit
        {
            set
            {
                _Input_NotIOBit = value;
            }
            get
            {
                if (_Input_NotIOBit == null)
                {
                    _Input_NotIOBit = new InputFunctionArguments_NotIOBit();
                }
                return _Input_NotIOBit;
            }
        }        
        /// <summary>
        /// A lazily created multi-bit object still holds null arrays; the caller must assign
        /// ByteAddress, BitAddress, Invert and IoSourceType.
        /// </summary>
        private InputFunctionArguments_OrIOBit _Input_OrIOBit = null;
        public InputFunctionArguments_OrIOBit Input_OrIOBit
        {
            set
            {
                _Input_OrIOBit = value;
            }
            get
            {
                if (_Input_OrIOBit == null)
                {
                    _Input_OrIOBit = new InputFunctionArguments_OrIOBit();
                }
                return _Input_OrIOBit;
            }
        }        
        private InputFunctionArguments_AndIOBit _Input_AndIOBit = null;
        public InputFunctionArguments_AndIOBit Input_AndIOBit
        {
            set
            {
                _Input_AndIOBit = value;
            }
            get
            {
                if (_Input_AndIOBit == null)
                {
                    _Input_AndIOBit = new InputFunctionArguments_AndIOBit();
                }
                return _Input_AndIOBit;
            }
        }        
        private InputFunctionArguments_XorIOBit _Input_XorIOBit = null;
        public InputFunctionArguments_XorIOBit Input_XorIOBit
        {
            set
            {
                _Input_XorIOBit = value;
            }
            get
            {
                if (_Input_XorIOBit == null)
                {
                    _Input_XorIOBit = new InputFunctionArguments_XorIOBit();
                }
                return _Input_XorIOBit;
            }
        }        
        private InputFunctionArguments_NandIOBit _Input_NandIOBit = null;
        public InputFunctionArguments_NandIOBit Input_NandIOBit
        {
            set
            {
                _Input_NandIOBit = value;
            }
            get
            {
                if (_Input_NandIOBit == null)
                {
                    _Input_NandIOBit = new InputFunctionArguments_NandIOBit();
                }
                return _Input_NandIOBit;
            }
        }        
        private InputFunctionArguments_NorIOBit _Input_NorIOBit = null;
        public InputFunctionArguments_NorIOBit Input_NorIOBit
        {
            set
            {
                _Input_NorIOBit = value;
            }
            get
            {
                if (_Input_NorIOBit == null)
                {
                    _Input_NorIOBit = new InputFunctionArguments_NorIOBit();
                }
                return _Input_NorIOBit;
            }
        }        
        private InputFunctionArguments_XnorIOBit _Input_XnorIOBit = null;
        public InputFunctionArguments_XnorIOBit Input_XnorIOBit
        {
            set
            {
                _Input_XnorIOBit = value;
            }
            get
            {
                if (_Input_XnorIOBit == null)
                {
                    _Input_XnorIOBit = new InputFunctionArguments_XnorIOBit();
                }
                return _Input_XnorIOBit;
            }
        }        
        private InputFunctionArguments_DelayIOBit _Input_DelayIOBit = null;
        public InputFunctionArguments_DelayIOBit Input_DelayIOBit
        {
            set
            {
                _Input_DelayIOBit = value;
            }
            get
            {
                if (_Input_DelayIOBit == null)
                {
                    _Input_DelayIOBit = new InputFunctionArguments_DelayIOBit();
                }
                return _Input_DelayIOBit;
            }
        }        
        private InputFunctionArguments_EqualIOBytes _Input_EqualIOBytes = null;
        public InputFunctionArguments_EqualIOBytes Input_EqualIOBytes
        {
            set
            {
                _Input_EqualIOBytes = value;
            }
            get
            {
                if (_Input_EqualIOBytes == null)
                {
                    _Input_EqualIOBytes = new InputFunctionArguments_EqualIOBytes();
                }
                return _Input_EqualIOBytes;
            }
        }        
        private InputFunctionArguments_GreaterIOBytes _Input_GreaterIOBytes = null;
        public InputFunctionArguments_GreaterIOBytes Input_GreaterIOBytes
        {
            set
            {
                _Input_GreaterIOBytes = value;
            }
            get
            {
                if (_Input_GreaterIOBytes == null)
                {
                    _Input_GreaterIOBytes = new InputFunctionArguments_GreaterIOBytes();
                }
                return _Input_GreaterIOBytes;
            }
        }        
        private InputFunctionArguments_LessIOBytes _Input_LessIOBytes = null;
        public InputFunctionArguments_LessIOBytes Input_LessIOBytes
        {
            set
            {
                _Input_LessIOBytes = value;
            }
            get
            {
                if (_Input_LessIOBytes == null)
                {
                    _Input_LessIOBytes = new InputFunctionArguments_LessIOBytes();
                }
                return _Input_LessIOBytes;
            }
        }


        /// <summary>
        /// Returns the fixed id 14. It is virtual, so a derived event input can report a different
        /// module.
        /// </summary>
        public virtual int GetInputModuleId()
        {
            return 14;
        }


    };
}
