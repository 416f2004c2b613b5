/*
 * Fixed limits: log input arrays hold 1500 addresses and 100 formats, and read/write bytes are a
 * tenth of the total.
 */
using System;

namespace WMX3ApiCLR
{
	public class UserMemoryConstants
	{
		public const Int32 MaxUserMemoryBytes = 2539520;
		public const Int32 MaxUserMemoryReadWriteBytes = 253952;
		public const Int32 MaxUserMemoryLogAddressSize = 1500;
		public const Int32 MaxUserMemoryLogFormatSize = 100;
		public const Int32 MaxLogOutputMDataByteSize = 128;
	}
}
