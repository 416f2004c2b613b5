/*
 * Wraps one native UserMemory object for writing bits, bytes and typed values into user memory. A
 * constructor allocates a native block with Module1.@new and builds it in place, optionally bound
 * to a WMX3Api handle. Each SetM method then forwards its arguments with that pointer to a Module1
 * call and returns the native Int32 code unchanged. Dispose or the finalizer destroys and frees
 * the object, then nulls the pointer so later calls release nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
	public unsafe class UserMemory : IDisposable
	{
		private wmx3Api.UserMemory* userMemory;
		/// <summary>
		/// Keeps the WMX3Api whose handle the native object was built from reachable from this
		/// object until release.
		/// </summary>
		WMX3Api wmx3api = null;
		public UserMemory()
		{
			wmx3Api.UserMemory* nativePtr = (wmx3Api.UserMemory*)Module1.@new(32UL);
			// Set true on both branches, so it stays false only when UserMemory_Construct throws;
			// the finally block then frees the raw block.
			bool constructed = false;
			try
			{
				if (nativePtr != null)
				{
					userMemory = Module1.UserMemory_Construct(nativePtr);
					constructed = true;
				}
				else
				{
					userMemory = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(nativePtr);
				}
			}
		}

		/// <summary>
		/// With a null wmx3Api nothing is allocated, so userMemory stays null and IsDeviceValid
		/// reports false.
		/// </summary>
		public UserMemory(WMX3Api wmx3Api)
		{
			if (wmx3Api != null)
			{
				global::wmx3Api.WMX3Api* apiPtr = (global::wmx3Api.WMX3Api*)wmx3Api.GetWMX3ApiHand().ToPointer();
				global::wmx3Api.UserMemory* nativePtr = (global::wmx3Api.UserMemory*)Module1.@new(32UL);
				bool constructed = false;
				try
				{
					if (nativePtr != null)
					{
						userMemory = Module1.UserMemory_Construct(nativePtr, apiPtr);
						constructed = true;
					}
					else
					{
						userMemory = null;
						constructed = true;
					}
				}
				finally
				{
					if (!constructed)
					{
						Module1.delete(nativePtr);
					}
				}
				// Reached only if construction did not throw.
				this.wmx3api = wmx3Api;
			}
		}

		/// <summary>
		/// Destructs before deleting; nulling the pointer makes a repeated call free nothing.
		/// </summary>
		private void ReleaseOnDispose()
		{
			if(userMemory != null)
			{
				Module1.UserMemory_Destruct(userMemory);
				Module1.delete(userMemory);
				userMemory = null;
			}
			wmx3api = null;
		}

		private void ReleaseOnFinalize()
		{
			if(userMemory != null)
			{
				Module1.UserMemory_Destruct(userMemory);
				Module1.delete(userMemory);
				userMemory = null;
			}
			wmx3api = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsDeviceValid()
		{
			if (userMemory == null) return false;
			return Module1.UserMemory_IsDeviceValid(userMemory);
		}

		/// <summary>
		/// No range check on addr or bit is made here; the native return code is passed back as is.
		/// </summary>
		public Int32 SetMBit(UInt32 addr, UInt32 bit, Byte data)
		{
			return Module1.UserMemory_SetMBit(userMemory, addr, bit, data);
		}
		public Int32 SetMByte(UInt32 addr, Byte data)
		{
			return Module1.UserMemory_SetMByte(userMemory, addr, data);
		}
		/// <summary>
		/// Analog setters take a signed Int32 address, unlike the UInt32 address of the bit and
		/// byte setters.
		/// </summary>
		public Int32 SetMAnalogDataChar(Int32 addr, SByte analogData)
		{
			return Module1.UserMemory_SetMAnalogDataChar(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataUChar(Int32 addr, Byte analogData)
		{
			return Module1.UserMemory_SetMAnalogDataUChar(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataShort(Int32 addr, Int16 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataShort(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataUShort(Int32 addr, UInt16 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataUShort(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataInt(Int32 addr, Int32 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataInt(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataUInt(Int32 addr, UInt32 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataUInt(userMemory, addr, analogData);
		}
		/// <summary>
		/// The Ex setters mirror the ones above with identical parameters, each calling its own
		/// Module1 function.
		/// </summary>
		public Int32 SetMBitEx(UInt32 addr, UInt32 bit, Byte data)
		{
			return Module1.UserMemory_SetMBitEx(userMemory, addr, bit, data);
		}
		public Int32 SetMByteEx(UInt32 addr, Byte data)
		{
			return Module1.UserMemory_SetMByteEx(userMemory, addr, data);
		}
		public Int32 SetMAnalogDataCharEx(Int32 addr, SByte analogData)
		{
			return Module1.UserMemory_SetMAnalogDataCharEx(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataUCharEx(Int32 addr, Byte analogData)
		{
			return Module1.UserMemory_SetMAnalogDataUCharEx(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataShortEx(Int32 addr, Int16 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataShortEx(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataUShortEx(Int32 addr, UInt16 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataUShortEx(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataIntEx(Int32 addr, Int32 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataIntEx(userMemory, addr, analogData);
		}
		public Int32 SetMAnalogDataUIntEx(Int32 addr, UInt32 analogData)
		{
			return Module1.UserMemory_SetMAnalogDataUIntEx(userMemory, addr, analogData);
		}

		/// <summary>
		/// Both paths run identical release steps; disposing only records whether Dispose() or the
		/// finalizer made the call.
		/// </summary>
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

		~UserMemory()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Runs after release, so the finalizer will not release a disposed object again.
			GC.SuppressFinalize(this);
		}
	}
}
