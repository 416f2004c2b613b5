namespace WMX3ApiCLR
{
using WMX3ApiCLR;
using byte_t = System.Byte;
using uint_t = System.UInt32;

/** \interface LogInput
 * \brief User must implement this interface to target log input module.
 */
public unsafe  interface LogInput
{

	/// <summary>
	/// Returns an unsigned id, while SetInputData takes a signed moduleId.
	/// </summary>
	uint_t GetModuleId();
	/// <summary>
	/// dataSize is unsigned here, unlike the signed sizes used by EventInput.
	/// </summary>
	int GetInputData(byte_t* buff, int buffSize, uint_t* dataSize);
	int SetInputData(int moduleId, byte_t* data, uint_t dataSize);
	/// <summary>
	/// Returns a pointer to the 8-byte native wmx3Api.LogInput struct.
	/// </summary>
	wmx3Api.LogInput* GetLogInput();	
}

/// <summary>
/// Exchanges the bytes of the native input that a LogInput implementation owns.
/// </summary>
internal static unsafe class LogInputData
{
	/// <summary>
	/// Copies the native input as it stands into buff, which must hold all of it.
	/// </summary>
	internal static int Get(void* input, int inputSize, byte_t* buff, int buffSize, uint_t* dataSize)
	{
		if(input == null)
		{
			return ErrorCode.DeviceIsNull;
		}
		if(buffSize < inputSize)
		{
			return ErrorCode.BufferTooSmall;
		}
		System.Buffer.MemoryCopy(input, buff, buffSize, inputSize);
		*dataSize = (uint_t)inputSize;
		return ErrorCode.None;
	}

	/// <summary>
	/// Overwrites the native input with data of the same module and size.
	/// </summary>
	internal static int Set(uint_t inputModuleId, void* input, int inputSize, int moduleId, byte_t* data, uint_t dataSize)
	{
		if(input == null)
		{
			return ErrorCode.DeviceIsNull;
		}
		if(moduleId != inputModuleId)
		{
			return ErrorCode.InvalidModuleId;
		}
		if(dataSize != inputSize)
		{
			return ErrorCode.UtilBuffAndDataSizeDiff;
		}
		System.Buffer.MemoryCopy(data, input, inputSize, dataSize);
		return ErrorCode.None;
	}
}
}
//
/* ############################################################################ */
