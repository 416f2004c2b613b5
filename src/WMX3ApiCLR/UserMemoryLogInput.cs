/*
 * Mirrors a native UserMemoryLogInput with managed arrays of 1500 memory addresses and 100
 * formats, plus MAddressSize and MFormatCount. GetLogInput copies the managed fields into the
 * native block and returns it, and GetInputData serializes that block through LogInputData.Get.
 * SetInputData deserializes into the block through LogInputData.Set and copies the result back.
 * The native block belongs to this object and is freed by Dispose or the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
	public unsafe class UserMemoryLogInput : LogInput, IDisposable
	{
		/// <summary>
		/// Null if allocation returned null; GetLogInput then returns null without copying.
		/// </summary>
		private wmx3Api.UserMemoryLogInput* userMemoryInput;

		public UInt32 MAddressSize = 0;
		/// <summary>
		/// Every slot gets an object in the constructor; the copy loops read all 1500 slots
		/// whatever MAddressSize says, so a null element or a shorter replacement array throws.
		/// </summary>
		public MAddress[] MAddress = new MAddress[UserMemoryConstants.MaxUserMemoryLogAddressSize];
		public UInt32 MFormatCount = 0;
		public AIOFormat[] MLogFormat = new AIOFormat[UserMemoryConstants.MaxUserMemoryLogFormatSize];
		public UserMemoryLogInput()
		{
			wmx3Api.UserMemoryLogInput* nativePtr = (wmx3Api.UserMemoryLogInput*)Module1.@new(19216UL);
			// True means construction finished; only an exception from
			// UserMemoryLogInput_Construct leaves it false and frees the block.
			bool dealloc = false;
			try
			{
				if (nativePtr != null)
				{
					userMemoryInput = Module1.UserMemoryLogInput_Construct(nativePtr);
					dealloc = true;
				}
				else
				{
					userMemoryInput = null;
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
			// Pre-creating each element lets GetLogInput and SetInputData copy field by field
			// without null checks.
			for(Int32 iLoop1 = 0; iLoop1 < UserMemoryConstants.MaxUserMemoryLogAddressSize; ++iLoop1){
				MAddress[iLoop1] = new MAddress();
			}

			for(Int32 iLoop1 = 0; iLoop1 < UserMemoryConstants.MaxUserMemoryLogFormatSize; ++iLoop1){
				MLogFormat[iLoop1] = new AIOFormat();
			}
		}

		/// <summary>
		/// Frees the block and nulls the pointer, so a second call does nothing.
		/// </summary>
		private void ReleaseOnDispose()
		{
			if(userMemoryInput != null)
			{
				Module1.delete(userMemoryInput);
				userMemoryInput = null;
			}
		}

		private void ReleaseOnFinalize()
		{
			if(userMemoryInput != null)
			{
				Module1.delete(userMemoryInput);
				userMemoryInput = null;
			}
		}

		public virtual uint GetModuleId()
		{
			return ModuleId.UserMemory;
		}

		/// <summary>
		/// Copies the addresses and formats into the native input this object owns and hands it
		/// out; it stays owned here until Dispose.
		/// </summary>
		public wmx3Api.LogInput* GetLogInput()
		{
			wmx3Api.UserMemoryLogInput* ptr = userMemoryInput;
			if(ptr != null)
			{
				ptr->MAddressSize = MAddressSize;
				wmx3Api.LogAddress* address = wmx3Api.UserMemoryLogInput.MAddress(ptr);
				// Copies every slot, not just the first MAddressSize, so entries past the count
				// reach the native block too.
				for(Int32 iLoop1 = 0; iLoop1 < UserMemoryConstants.MaxUserMemoryLogAddressSize; ++iLoop1){
					address[iLoop1].Byte = MAddress[iLoop1].Byte;
					address[iLoop1].Bit = MAddress[iLoop1].Bit;
					address[iLoop1].Size = MAddress[iLoop1].Size;
				}

				ptr->MFormatCount = MFormatCount;
				wmx3Api.LogFormat* format = wmx3Api.UserMemoryLogInput.MLogFormat(ptr);
				for(Int32 iLoop1 = 0; iLoop1 < UserMemoryConstants.MaxUserMemoryLogFormatSize; ++iLoop1){
					format[iLoop1].Byte = MLogFormat[iLoop1].Byte;
					format[iLoop1].Bit = MLogFormat[iLoop1].Bit;
					format[iLoop1].AioFormatType = MLogFormat[iLoop1].AioFormatType;
				}
			}
			return (wmx3Api.LogInput*)ptr;
		}

		public int GetInputData(byte* buff, int buffSize, uint* dataSize)
		{
			// Refreshes the native block from the fields first, so the serialized bytes reflect
			// the current managed values.
			return LogInputData.Get(GetLogInput(), sizeof(wmx3Api.UserMemoryLogInput), buff, buffSize, dataSize);
		}

		/// <summary>
		/// Overwrites the native input and carries its addresses and formats into the fields.
		/// </summary>
		public int SetInputData(int moduleId, byte* data, uint dataSize)
		{
			wmx3Api.UserMemoryLogInput* ptr = userMemoryInput;
			int result = LogInputData.Set(GetModuleId(), ptr, sizeof(wmx3Api.UserMemoryLogInput), moduleId, data, dataSize);
			// On any other result the managed fields are left as they were.
			if(result == ErrorCode.None)
			{
				MAddressSize = ptr->MAddressSize;
				wmx3Api.LogAddress* address = wmx3Api.UserMemoryLogInput.MAddress(ptr);
				for(Int32 iLoop1 = 0; iLoop1 < UserMemoryConstants.MaxUserMemoryLogAddressSize; ++iLoop1){
					MAddress[iLoop1].Byte = address[iLoop1].Byte;
					MAddress[iLoop1].Bit = address[iLoop1].Bit;
					MAddress[iLoop1].Size = address[iLoop1].Size;
				}

				MFormatCount = ptr->MFormatCount;
				wmx3Api.LogFormat* format = wmx3Api.UserMemoryLogInput.MLogFormat(ptr);
				for(Int32 iLoop1 = 0; iLoop1 < UserMemoryConstants.MaxUserMemoryLogFormatSize; ++iLoop1){
					MLogFormat[iLoop1].Byte = format[iLoop1].Byte;
					MLogFormat[iLoop1].Bit = format[iLoop1].Bit;
					MLogFormat[iLoop1].AioFormatType = format[iLoop1].AioFormatType;
				}
			}
			return result;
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

		~UserMemoryLogInput()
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
