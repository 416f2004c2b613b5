namespace WMX3ApiCLR
{
using WMX3ApiCLR;
using uint_t = System.UInt32;

/** \interface LogOutput
 * \brief User must implement this interface to target log output module.
 */
public unsafe interface LogOutput
{
	/** \param Number of log data written in this cycle.*/
	uint_t Count						{set;get;}
	/*! \param Non-zero if log count is overflowed, zero if the number of logs in each cycle is less than maximum log limit, value is automatically decided by the driver */
	byte OverflowFlag							{set;get;} // is automatically decided by the driver
	/** Engine supports 50 parameters for each logging cycle counter. The indexes are
	 * - LOG_COUNTER_UPDATE_TIME - 0
	 * - LOG_COUNTER_UPDATE_RATE - 1
	 * - LOG_COUNTER_RECORD_RATE - 2
	 * - LOG_COUNTER_USER_MAX_TIME - 3
	 * - LOG_COUNTER_USER_AVG_TIME - 4
	 */
	long[] CycleCounter						{set;get;}

	/// <summary>
	/// Unsigned module id, matching LogInput.
	/// </summary>
	uint_t GetModuleId();
	/// <summary>
	/// Gives a pointer to the 816-byte native LogOutput struct; this interface has the same name as
	/// that struct, so the struct is written with its full namespace.
	/// </summary>
	wmx3Api.LogOutput* GetLogOutput();	
	/// <summary>
	/// Receives a native LogOutput from the caller, the inverse of GetLogOutput.
	/// </summary>
	void SetLogOutput(wmx3Api.LogOutput* src);
}
}
//
/* ############################################################################ */
