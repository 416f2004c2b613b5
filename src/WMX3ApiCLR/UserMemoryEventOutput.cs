/*
 * Describes the single user-memory action an event can run, setting a bit, with its arguments in a
 * lazily created Output_SetMBit object and module id 18.
 */
using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
	public class  UserMemoryEventOutput : EventOutput
	{
		public enum UserMemoryEventOutputType
		{
			/// <summary>
			/// Pinned to 0 and the only member, so a fresh OutputFunction already equals it.
			/// </summary>
			SetMBit = 0,
		}
		public UserMemoryEventOutputType OutputFunction;

		public class OutputFunctionArguments : IDisposable
		{
			public OutputFunctionArguments()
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

		public class OutputFunctionArguments_SetMBit : OutputFunctionArguments
		{
			public UInt32 ByteAddress;
			public Byte BitAddress;
			public Byte Invert;
			public Byte SetOffState;
		}
		OutputFunctionArguments_SetMBit _Output_SetMBit = null;
		/// <summary>
		/// Reading never yields null: a missing object is created with all fields zero.
		/// </summary>
		public OutputFunctionArguments_SetMBit Output_SetMBit
		{
			get
			{
				if(_Output_SetMBit == null)
				{
					_Output_SetMBit = new OutputFunctionArguments_SetMBit();
				}
				return _Output_SetMBit;
			}
			set
			{
				_Output_SetMBit = value;
			}
		}


		public virtual Int32 GetOutputModuleId()
		{
			return 18;
		}
	}
}
