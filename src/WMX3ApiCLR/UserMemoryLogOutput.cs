/*
 * Holds a native UserMemoryLogOutput block owned by this object, plus managed Count, OverflowFlag,
 * CycleCounter and a Data table. The constructor sizes CycleCounter to
 * Constants.MaxLogOutputDataSize and Data to that many rows of 128 signed bytes. Nothing here
 * copies native contents into these fields.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
	public unsafe class UserMemoryLogOutput : LogOutput, IDisposable
	{
		private wmx3Api.UserMemoryLogOutput* userMemoryOutput;

		/// <summary>
		/// Backing fields for the virtual properties below, which a subclass may override.
		/// </summary>
		private UInt32 count;
		private Byte overflowFlag;
		private System.Int64[] cycleCounter;
		public SByte[,] Data;
		public UserMemoryLogOutput()
		{
			wmx3Api.UserMemoryLogOutput* nativePtr = (wmx3Api.UserMemoryLogOutput*)Module1.@new(13616UL);
			bool dealloc = false;
			try
			{
				if (nativePtr != null)
				{
					userMemoryOutput = Module1.UserMemoryLogOutput_Construct(nativePtr);
					dealloc = true;
				}
				else
				{
					userMemoryOutput = null;
					dealloc = true;
				}
			}
			finally
			{
				if (!dealloc)
				{
					Module1.delete(nativePtr);
				}
			}
			// Set through the virtual properties, so an override already runs during construction.
			Count = 0;
			OverflowFlag = 0;
			CycleCounter = new System.Int64[Constants.MaxLogOutputDataSize];
			Data = new SByte[Constants.MaxLogOutputDataSize,UserMemoryConstants.MaxLogOutputMDataByteSize];
		}

		private void ReleaseOnDispose()
		{
			if(userMemoryOutput != null)
			{
				Module1.delete(userMemoryOutput);
				userMemoryOutput = null;
			}
		}

		private void ReleaseOnFinalize()
		{
			if(userMemoryOutput != null)
			{
				Module1.delete(userMemoryOutput);
				userMemoryOutput = null;
			}
		}
		public virtual UInt32 Count
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}
		public virtual Byte OverflowFlag
		{
			get
			{
				return overflowFlag;
			}
			set
			{
				overflowFlag = value;
			}
		}
		public virtual System.Int64[] CycleCounter
		{
			get
			{
				return cycleCounter;
			}
			set
			{
				// Any array is accepted, including null or one whose length differs from Data's
				// first dimension.
				cycleCounter = value;
			}
		}
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOnDispose();
			}
			else
			{
				this.ReleaseOnFinalize();
			}
		}

		~UserMemoryLogOutput()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
