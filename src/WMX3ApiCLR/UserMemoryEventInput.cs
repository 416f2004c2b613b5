/*
 * Describes a user-memory condition for the event system. InputFunction names one of twelve kinds,
 * and each kind has its own argument class reached through a lazily created Input_ property.
 * Single-bit kinds carry one byte address, bit and invert flag, and the multi-bit kinds carry
 * parallel arrays. The byte kinds carry an address, size and value, with Greater and Less adding a
 * signed flag. GetInputModuleId reports 18 as this input's module id.
 */
using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
	public class  UserMemoryEventInput : EventInput
	{
		/// <summary>
		/// Members take the values 0 through 11 in declaration order, e.g. DelayMBit is 8, so
		/// inserting or reordering members changes the numbers of those after it.
		/// </summary>
		public enum UserMemoryEventInputType
		{
			MBit,
			NotMBit,
			OrMBit,
			AndMBit,
			XorMBit,
			NandMBit,
			NorMBit,
			XnorMBit,
			DelayMBit,
			EqualMBytes,
			GreaterMBytes,
			LessMBytes,
		}
		/// <summary>
		/// Nothing in this class ties this choice to the Input_ properties; any of them may hold an
		/// object whatever kind is selected.
		/// </summary>
		public UserMemoryEventInputType InputFunction;

		/// <summary>
		/// Common base for the per-kind argument classes, so each can be disposed through the same
		/// IDisposable pattern.
		/// </summary>
		public class InputFunctionArguments : IDisposable
		{
			public InputFunctionArguments()
			{
			}

			private void ReleaseArguments()
			{
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					this.ReleaseArguments();
				}
			}

			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		public class InputFunctionArguments_MBit : InputFunctionArguments
		{
			public UInt32 ByteAddress;
			public Byte BitAddress;
			public Byte Invert;
		}
		/// <summary>
		/// Stays null until the property is first read or assigned.
		/// </summary>
		InputFunctionArguments_MBit _Input_MBit = null;
		/// <summary>
		/// The getter creates an empty argument object on first read, so reading never yields null;
		/// assigning null only means the next read makes a fresh object with zeroed fields.
		/// </summary>
		public InputFunctionArguments_MBit Input_MBit
		{
			get
			{
				if(_Input_MBit == null)
				{
					_Input_MBit = new InputFunctionArguments_MBit();
				}
				return _Input_MBit;
			}
			set
			{
				_Input_MBit = value;
			}
		}


		public class InputFunctionArguments_NotMBit : InputFunctionArguments
		{
			public UInt32 ByteAddress;
			public Byte BitAddress;
			public Byte Invert;
		}
		InputFunctionArguments_NotMBit _Input_NotMBit = null;
		public InputFunctionArguments_NotMBit Input_NotMBit
		{
			get
			{
				if(_Input_NotMBit == null)
				{
					_Input_NotMBit = new InputFunctionArguments_NotMBit();
				}
				return _Input_NotMBit;
			}
			set
			{
				_Input_NotMBit = value;
			}
		}


		public class InputFunctionArguments_OrMBit : InputFunctionArguments
		{
			/// <summary>
			/// All three arrays start null because the getter's new object assigns none; callers
			/// must allocate them before storing entries, and the same holds for every multi-bit
			/// kind below.
			/// </summary>
			public UInt32[] ByteAddress;
			public Byte[] BitAddress;
			public Byte[] Invert;
		}
		InputFunctionArguments_OrMBit _Input_OrMBit = null;
		public InputFunctionArguments_OrMBit Input_OrMBit
		{
			get
			{
				if(_Input_OrMBit == null)
				{
					_Input_OrMBit = new InputFunctionArguments_OrMBit();
				}
				return _Input_OrMBit;
			}
			set
			{
				_Input_OrMBit = value;
			}
		}


		public class InputFunctionArguments_AndMBit : InputFunctionArguments
		{
			public UInt32[] ByteAddress;
			public Byte[] BitAddress;
			public Byte[] Invert;
		}
		InputFunctionArguments_AndMBit _Input_AndMBit = null;
		public InputFunctionArguments_AndMBit Input_AndMBit
		{
			get
			{
				if(_Input_AndMBit == null)
				{
					_Input_AndMBit = new InputFunctionArguments_AndMBit();
				}
				return _Input_AndMBit;
			}
			set
			{
				_Input_AndMBit = value;
			}
		}


		public class InputFunctionArguments_XorMBit : InputFunctionArguments
		{
			public UInt32[] ByteAddress;
			public Byte[] BitAddress;
			public Byte[] Invert;
		}
		InputFunctionArguments_XorMBit _Input_XorMBit = null;
		public InputFunctionArguments_XorMBit Input_XorMBit
		{
			get
			{
				if(_Input_XorMBit == null)
				{
					_Input_XorMBit = new InputFunctionArguments_XorMBit();
				}
				return _Input_XorMBit;
			}
			set
			{
				_Input_XorMBit = value;
			}
		}


		public class InputFunctionArguments_NandMBit : InputFunctionArguments
		{
			public UInt32[] ByteAddress;
			public Byte[] BitAddress;
			public Byte[] Invert;
		}
		InputFunctionArguments_NandMBit _Input_NandMBit = null;
		public InputFunctionArguments_NandMBit Input_NandMBit
		{
			get
			{
				if(_Input_NandMBit == null)
				{
					_Input_NandMBit = new InputFunctionArguments_NandMBit();
				}
				return _Input_NandMBit;
			}
			set
			{
				_Input_NandMBit = value;
			}
		}


		public class InputFunctionArguments_NorMBit : InputFunctionArguments
		{
			public UInt32[] ByteAddress;
			public Byte[] BitAddress;
			public Byte[] Invert;
		}
		InputFunctionArguments_NorMBit _Input_NorMBit = null;
		public InputFunctionArguments_NorMBit Input_NorMBit
		{
			get
			{
				if(_Input_NorMBit == null)
				{
					_Input_NorMBit = new InputFunctionArguments_NorMBit();
				}
				return _Input_NorMBit;
			}
			set
			{
				_Input_NorMBit = value;
			}
		}


		public class InputFunctionArguments_XnorMBit : InputFunctionArguments
		{
			public UInt32[] ByteAddress;
			public Byte[] BitAddress;
			public Byte[] Invert;
		}
		InputFunctionArguments_XnorMBit _Input_XnorMBit = null;
		public InputFunctionArguments_XnorMBit Input_XnorMBit
		{
			get
			{
				if(_Input_XnorMBit == null)
				{
					_Input_XnorMBit = new InputFunctionArguments_XnorMBit();
				}
				return _Input_XnorMBit;
			}
			set
			{
				_Input_XnorMBit = value;
			}
		}


		/// <summary>
		/// Same fields as the MBit arguments plus DelayTime; all start at zero on lazy creation.
		/// </summary>
		public class InputFunctionArguments_DelayMBit : InputFunctionArguments
		{
			public UInt32 ByteAddress;
			public Byte BitAddress;
			public Byte Invert;
			public UInt32 DelayTime;
		}
		InputFunctionArguments_DelayMBit _Input_DelayMBit = null;
		public InputFunctionArguments_DelayMBit Input_DelayMBit
		{
			get
			{
				if(_Input_DelayMBit == null)
				{
					_Input_DelayMBit = new InputFunctionArguments_DelayMBit();
				}
				return _Input_DelayMBit;
			}
			set
			{
				_Input_DelayMBit = value;
			}
		}


		/// <summary>
		/// Value is a UInt32 whatever Size holds, and this kind has no IsSigned field, unlike the
		/// greater and less kinds.
		/// </summary>
		public class InputFunctionArguments_EqualMBytes : InputFunctionArguments
		{
			public UInt32 ByteAddress;
			public Byte Size;
			public UInt32 Value;
			public Byte Invert;
		}
		InputFunctionArguments_EqualMBytes _Input_EqualMBytes = null;
		public InputFunctionArguments_EqualMBytes Input_EqualMBytes
		{
			get
			{
				if(_Input_EqualMBytes == null)
				{
					_Input_EqualMBytes = new InputFunctionArguments_EqualMBytes();
				}
				return _Input_EqualMBytes;
			}
			set
			{
				_Input_EqualMBytes = value;
			}
		}


		public class InputFunctionArguments_GreaterMBytes : InputFunctionArguments
		{
			public UInt32 ByteAddress;
			public Byte Size;
			/// <summary>
			/// IsSigned is a Byte flag, not a bool, as are Invert and the other flag fields here.
			/// </summary>
			public Byte IsSigned;
			public UInt32 Value;
			public Byte Invert;
		}
		InputFunctionArguments_GreaterMBytes _Input_GreaterMBytes = null;
		public InputFunctionArguments_GreaterMBytes Input_GreaterMBytes
		{
			get
			{
				if(_Input_GreaterMBytes == null)
				{
					_Input_GreaterMBytes = new InputFunctionArguments_GreaterMBytes();
				}
				return _Input_GreaterMBytes;
			}
			set
			{
				_Input_GreaterMBytes = value;
			}
		}


		public class InputFunctionArguments_LessMBytes : InputFunctionArguments
		{
			public UInt32 ByteAddress;
			public Byte Size;
			public Byte IsSigned;
			public UInt32 Value;
			public Byte Invert;
		}
		InputFunctionArguments_LessMBytes _Input_LessMBytes = null;
		public InputFunctionArguments_LessMBytes Input_LessMBytes
		{
			get
			{
				if(_Input_LessMBytes == null)
				{
					_Input_LessMBytes = new InputFunctionArguments_LessMBytes();
				}
				return _Input_LessMBytes;
			}
			set
			{
				_Input_LessMBytes = value;
			}
		}


		/// <summary>
		/// Virtual, so a subclass can report a different id; the output class returns the same 18.
		/// </summary>
		public virtual Int32 GetInputModuleId()
		{
			return 18;
		}
	}
}
