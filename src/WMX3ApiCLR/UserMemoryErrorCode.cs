using System;

namespace WMX3ApiCLR
{
    public class UserMemoryErrorCode : ErrorCode
	{
		    /// <summary>Indicate USER MEMORY reallocation.</summary>
		    public const Int32 CurrentlyReallocatingUserMemory = 98304; //0x18000
		    /// <summary>Failed to USER MEMORY reallocation.</summary>
		    public const Int32 FailedToReallocateUserMemory = 98305; //0x18001
		    /// <summary>USER MEMORY count parameter is out of range.</summary>
		    public const Int32 UserMemoryCountOutOfRange = 98306; //0x18002
		    /// <summary>USER MEMORY exceeded maximum readwrite byte size.</summary>
		    public const Int32 ExceededMaxReadWriteBytesRange = 98307; //0x18003
		    /// <summary>USER MEMORY shared memory is null.</summary>
		    public const Int32 SharedMemoryNull = 98308; //0x18004
    }
}
