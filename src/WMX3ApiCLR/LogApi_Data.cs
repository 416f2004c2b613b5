using System;
using System.Runtime.InteropServices;


namespace WMX3ApiCLR
{
    /// <summary>
    /// Constants related to Log function.
    /// </summary>
    public class LogConstants
    {
        #region Constants

        /// <summary>Specifies the maximum size to which the log buffer can expand.</summary>
        public const uint MaxLogBufferSize = 2097152;  //corresponding to 2MB
        /// <summary>Specifies the maximum number of data with which a low sampling period can be achieved.</summary>
        public const int MaxLogBufferSampleSize = 80;

        /// <summary>Maximum log channel of LogApi.</summary>
        public const int MaxLogChannel = 16;

        /// <summary>Maximum log header in bytes.</summary>
        public const int MaxLogHeaderBytes = 4096;

        /// <summary>Maximum log header lines.</summary>
        public const int MaxLogHeaderLines = 2048;

        /// <summary>Maximum log dir size.</summary>
        public const int MaxLogDirSize = 260;

        /// <summary>Maximum log file name size.</summary>
        public const int MaxLogFileNameSize = 260;

        /// <summary>Maximum log data size.</summary>
        public const int MaxLogDataSize = 32768;

        /// <summary>Maximum log delimiter size.</summary>
        public const int MaxLogDelimiterSize = 8;

        /// <summary> Maximum log precision</summary>
        public const int MaxLogPrecision = 20;

        /// <summary> Maximum log buffer size of LogApi function (In mega)</summary>
        public const int MaxMemLogBufferSize = 1024;

        /// <summary> Maximum memory log channel of LogApi function</summary>
        public const int MaxMemLogChannel = 16;

        /// <summary>Maximum memory log of axis data naxes</summary>
        public const int MaxMemLogAxesSize = 8;

        /// <summary>Maximum memory log data size for LogApi function</summary>
        public const int MaxMemLogDataSize = 100;

        /// <summary>Maximum memory log of IO input byte size</summary>
        public const int MaxMemLogIoInputByteSize = 128;

        /// <summary>Maximum memory log of IO output byte size</summary>
        public const int MaxMemLogIoOutputByteSize = 128;

        /// <summary>Maximum memory log of IO user memory byte size</summary>
        public const int MaxMemLogMDataByteSize = 128;

        /// <summary>Maximum trigger event size for LogApi function</summary>
        public const int MaxMemLogTriggerEventSize = 32;
        #endregion
    }

    /// <summary>
    /// Specific error code of Log Function.
    /// </summary>
    public class LogErrorCode: ErrorCode
    {
        #region Constants

        /// <summary>Log time is 0ms! Cannot write log data.</summary>
        public const  int LogTimeIsZero = 69632;
        /// <summary>Log buffer is not opened.</summary>
        public const  int LogBufferIsNotOpened = 69633;
        /// <summary>Log buffer is already opened.</summary>
        public const  int LogBufferAlreadyOpened = 69634;
        /// <summary>Log is already stopped.</summary>
        public const  int LogBufferAlreadyClosed = 69635;
        /// <summary>Log buffer open failed.</summary>
        public const  int LogBufferOpenFailed = 69636;
        /// <summary>Log buffer is not allocated.</summary>
        public const  int LogBufferIsNull = 69637;
        /// <summary>Lock log buffer failed.</summary>
        public const  int LockLogBufferFailed = 69638;
        /// <summary>Log settings are not finished. </summary>
        public const  int SetLogIsNotFinished = 69639;
        /// <summary>Log buffer data is not found.</summary>
        public const  int LogBufferDataNotFound = 69640;
        /// <summary>Currently collecting log data.</summary>
        public const  int CurrentlyCollectingLogData = 69641;
        /// <summary>Currently not collecting log data.</summary>
        public const  int CurrentlyNotCollectingLogData = 69642;
        /// <summary>Log block length is out of the valid range.</summary>
        public const int LengthOutOfRange = 69643;
        /// <summary>File/Directory path string length is too large.</summary>
        public const int FilePathStringTooLarge = 69644;
        /// <summary>File name not specified.</summary>
        public const int FileNameNotSpecified = 69645;
        /// <summary>File directory not specified.</summary>
        public const int FileDirectoryNotSpecified = 69646;
        /// <summary>Log precision is out of the valid range.</summary>
        public const int PrecisionOutOfRange = 69647;
        /// <summary>Invalid file path specified.</summary>
        public const int InvalidFilePath = 69648;
        /// <summary>TriggerEventCount is out of the valid range.(Memory Log)</summary>
        public const int TriggerEventCountOutOfRange = 69649;
        /// <summary>TriggerEventID is out of the valid range.(Memory Log).</summary>
        public const int TriggerEventIDOutOfRange = 69650;
        /// <summary>Sampling Period Cycle is out of the valid range.(Memory Log)</summary>
        public const int SamplingPeriodOutOfRange = 69651;
        /// <summary>MaxLogFileCount is set but not MaxLogFileSize.(Log)</summary>
        public const int MaxLogFileCountSetButNotMaxLogFileSize = 69652;
        /// <summary>IOFormatCount is out of the valid range.(Memory Log)</summary>
        public const int IOFormatCountOutOfRange = 69653;
        /// <summary>UserMemoryFormatCount is out of the valid range.(Memory Log)</summary>
        public const int UserMemoryFormatCountOutOfRange = 69654;
        /// <summary>Data source module is not loaded</summary>
        public const int DataSourceModuleNotLoaded = 69655;
        /// <summary>There are no more log data</summary>
        public const int NoMoreLogData = 69656;
        #endregion

    }

    /// <summary>
    /// Structure for Log status.
    /// </summary>
    public class LogStatus
    {
        #region Properties
        /// <summary>True if the log buffer is opened <see cref="Log.OpenLogBuffer"/>. Otherwise, false.</summary>
        public bool BufferOpened;
        /// <summary>The state of the log buffer <see cref="LogState"/></summary>
        public LogState LogState;
        /// <summary>The number of log data to collect.</summary>
        public uint SamplesToCollect;
        /// <summary>The number of log data that has already been collected.</summary>
        public uint SamplesCollected;
        /// <summary>The number of log data that has already been written.</summary>
        public uint SamplesWritten;
        /// <summary>The amount of time to collect the log data in ms. This can not be changed.</summary>
        public double MillisecondsToCollect;
        /// <summary>The amount of time that has already been taken to collect the log data in ms.</summary>
        public double MillisecondsCollected;
        /// <summary>Time in ms when the log data <see cref="Log.WriteLog"/>was written.</summary>
        public double MillisecondsWritten;
        #endregion
    }

    /// <summary>
    /// Log target settings.
    /// </summary>
    [Obsolete("Use LogInput and its inherited classes instead")]
    public class LogOptions
    {
        #region Properties
        /// <summary>Log recording setting (0 = OFF, other = ON) of command position.</summary>
        public byte CommandPos;
        /// <summary>Log recording setting (0 = OFF, other = ON) of Feedback position.</summary>
        public byte FeedbackPos;
        /// <summary>Log recording setting (0 = OFF, other = ON) of Composite command position.</summary>
        public byte CompCommandPos;
        /// <summary>Log recording setting (0 = OFF, other = ON) of Composite feedback position.</summary>
        public byte CompFeedbackPos;
        /// <summary>Log recording setting (0 = OFF, other = ON) of encoder command position.</summary>
        public byte EncoderCommandPos;
        /// <summary>Log recording setting (0 = OFF, other = ON) of encoder feedback position.</summary>
        public byte EncoderFeedbackPos;
        /// <summary>Log recording setting (0 = OFF, other = ON) of command velocity.</summary>
        public byte CommandVelocity;
        /// <summary>Log recording setting (0 = OFF, other = ON) of feedback velocity.</summary>
        public byte FeedbackVelocity;
        /// <summary>Log recording setting (0 = OFF, other = ON) of encoder command velocity.</summary>
        public byte EncoderCommandVelocity;
        /// <summary>Log recording setting (0 = OFF, other = ON) of encoder feedback velocity.</summary>
        public byte EncoderFeedbackVelocity;
        /// <summary>Log recording setting (0 = OFF, other = ON) of command torque.</summary>
        public byte CommandTrq;
        /// <summary>Log recording setting (0 = OFF, other = ON) of feedback torque.</summary>
        public byte FeedbackTrq;
        /// <summary>Log recording setting (0 = OFF, other = ON) of encoder command torque.</summary>
        public byte EncoderCommandTrq;
        /// <summary>Log recording setting (0 = OFF, other = ON) of encoder feedback torque.</summary>
        public byte EncoderFeedbackTrq;
        /// <summary> Log recording setting (0 = OFF, other = ON) of following error</summary>
        public byte FollowingError;
        /// <summary>Log recording setting (0 = OFF, other = ON) of home offset.</summary>
        public byte HomeOffset;
        /// <summary>Log recording setting (0 = OFF, other = ON) of inpos flag.</summary>
        public byte InPosFlag;
        /// <summary>Log recording setting (0 = OFF, other = ON) of inpos2 flag.</summary>
        public byte InPosFlag2;
        /// <summary>Log recording setting (0 = OFF, other = ON) of inpos3 flag.</summary>
        public byte InPosFlag3;
        /// <summary>Log recording setting (0 = OFF, other = ON) of inpos4 flag.</summary>
        public byte InPosFlag4;
        /// <summary>Log recording setting (0 = OFF, other = ON) of inpos5 flag.</summary>
        public byte InPosFlag5;
        /// <summary>Log recording setting (0 = OFF, other = ON) of command distribution end flag.</summary>
        public byte CommandDistributionEndFlag;
        /// <summary>Log recording setting (0 = OFF, other = ON) of position set flag.</summary>
        public byte PosSetFlag;
        /// <summary>Log recording setting (0 = OFF, other = ON) of delayed position set flag.</summary>
        public byte DelayedPosSetFlag;
        /// <summary>Log recording setting (0 = OFF, other = ON) of operation state.</summary>
        public byte OpState;
        /// <summary>Log recording setting (0 = OFF, other = ON) of detail operation state.</summary>
        public byte DetailOpState;
        /// <summary>Log recording setting (0 = OFF, other = ON) of command user offset.</summary>
        public byte UserOffsetCommandPos;
        /// <summary>Log recording setting (0 = OFF, other = ON) of feedback user offset.</summary>
        public byte UserOffsetFeedbackPos;
        /// <summary> Log recording setting (0 = OFF, other = ON) of AxisCommandMode</summary>
        public byte AxisCommandMode;
        /// <summary> Log recording setting (0 = OFF, other = ON) of AxisCommandModeFeedback</summary>
        public byte AxisCommandModeFeedback;

        /// <summary>Log taking conditions for Memory Log
        /// <para>Only when command is updated(1) or always(0)</para></summary>
        public byte TriggerOnCommandChange;
        /// <summary>Log taking conditions for Memory Log
        /// <para>Trigger event on(1) or off(0)</para></summary>
        public byte TriggerOnEvent;
        /// <summary>Log taking conditions for Memory Log
        /// <para>Trigger event ID</para></summary>
        public uint TriggerEventID;
        #endregion
    }

    /// <summary>
    /// IO log settings.
    /// </summary>
    [Obsolete("Use LogInput and its inherited classes instead")]
    public class IOLogFormat
    {
        #region Properties
        /// <summary>Byte position.</summary>
        public int Byte;
        ///<summary> BitPosition If the Type is a custom type(Option) </summary>
        public int Bit;
        /// <summary>IO format type of each item. <see cref="FormatType"/></summary>
        public FormatType IOFormatType;
        #endregion
    }

    /// <summary>
    /// User memory log settings.
    /// </summary>
    [Obsolete("Use LogInput and its inherited classes instead")]
    public class MLogFormat
    {
        #region Properties
        /// <summary>Byte position.</summary>
        public int Byte;
        ///<summary> BitPosition If the Type is a custom type(Option) </summary>
        public int Bit;
        /// <summary>User memory format type of each item. <see cref="FormatType"/></summary>
        public FormatType MFormatType;
        #endregion
    }

    /// <summary>
    /// Memory Log options.
    /// </summary>
    public class MemoryLogOptions
    {
        #region Properties
        /// <summary>Trigger event count (0 to 32).</summary>
        public byte TriggerEventCount;
        /// <summary>Trigger event ID's.</summary>
        public uint[] TriggerEventID;
        #endregion

        #region Constructor
        /// <summary>
        /// Allocate the TriggerEventID array so prevent managed allocation in native wrapper layer
        /// </summary>
        public MemoryLogOptions()
        {
            // The array is always sized to the 32-entry maximum, so it exists before any call and
            // TriggerEventCount says how many leading entries are used; entries past that count
            // are left as they are.
            TriggerEventID = new uint[LogConstants.MaxMemLogTriggerEventSize];
        }
        #endregion
    }

    /// <summary>
    /// Memory log status information.
    /// </summary>
    public class MemoryLogStatus
    {
        #region Properties
        /// <summary>True if the log buffer is opened <see cref="Log.OpenMemoryLogBuffer"/>. Otherwise, false.</summary>
        public bool BufferOpened;
        /// <summary>The state of the log buffer <see cref="LogState"/></summary>
        public LogState LogState;
        /// <summary>The number of log data to collect.</summary>
        public uint SamplesToCollect;
        /// <summary>The number of log data that has already been collected.</summary>
        public uint SamplesCollected;
        /// <summary>Memory log usage rate.</summary>
        public double UsageRate;
        /// <summary>Overflow indication flag when the log data collection is completed.</summary>
        public byte OverflowFlag;
        /// <summary>Memory log interrupt cycle (in ns)</summary>
        public double InterruptPeriod;
        #endregion
    }

    /// <summary>
    /// Memory log data (Axis) that constitutes every logging axis.
    /// </summary>
    [Obsolete("Use LogOutput and its inherited classes instead")]
    public class MemoryLogAxisData
    {
        #region Properties
        /// <summary>Axis command position (in ns) at the time of event generation.</summary>
        public double CommandPos;
        /// <summary>Axis feedback position (pulse) at the time of event generation.</summary>
        public double FeedbackPos;
        /// <summary>Axis composite command position (pulse)at the time of event generation.<remarks>Always 0 if axis does not support composite control.</remarks></summary>
        public double CompCommandPos;
        /// <summary>Axis composite feedback position (pulse)at the time of event generation.<remarks>Always 0 if axis does not support composite control.</remarks></summary>
        public double CompFeedbackPos;
        /// <summary>Axis encoder command position (pulse) at the time of event generation.</summary>
        public int EncoderCommandPos;
        /// <summary>Axis encoder feedback position (pulse) at the time of event generation.</summary>
        public int EncoderFeedbackPos;
        /// <summary>Axis command velocity (pulse/s) at the time of event generation.</summary>
        public double CommandVelocity;
        /// <summary>Axis feedback velocity (pulse/s) at the time of event generation.</summary>
        public double FeedbackVelocity;
        /// <summary>Axis encoder command velocity (pulse/s) at the time of event generation.</summary>
        public int EncoderCommandVelocity;
        /// <summary>Axis encoder feedback velocity (pulse/s) at the time of event generation.</summary>
        public int EncoderFeedbackVelocity;
        /// <summary>Axis command torque (Unit: [pulse/try squared/s]) at the time of event generation.</summary>
        public double CommandTrq;
        /// <summary>Axis feedback torque (Unit: [pulse/try squared/s]) at the time of event generation.</summary>
        public double FeedbackTrq;
        /// <summary>Axis encoder command torque (pulse/s2) at the time of event generation.</summary>
        public int EncoderCommandTrq;
        /// <summary>Axis encoder feedback torque (pulse/s2) at the time of event generation.</summary>
        public int EncoderFeedbackTrq;
        /// <summary>Axis following error (pulse) at the time of event generation.</summary>
        public double FollowingError;
        /// <summary>Axis home offset value (pulse) at the time of event generation.</summary>
        public double HomeOffset;
        /// <summary>Axis in position flag at the time of event generation.</summary>
        public byte InPosFlag;
        /// <summary>Axis in position flag 2 at the time of event generation.</summary>
        public byte InPosFlag2;
        /// <summary>Axis in position flag 3 at the time of event generation.</summary>
        public byte InPosFlag3;
        /// <summary>Axis in position flag 4 at the time of event generation.</summary>
        public byte InPosFlag4;
        /// <summary>Axis in position flag 5 at the time of event generation.</summary>
        public byte InPosFlag5;
        /// <summary>Axis command distribution end flag at the time of event generation.</summary>
        public byte CommandDistributionEndFlag;
        /// <summary>Axis position set flag at the time of event generation.</summary>
        public byte PosSetFlag;
        /// <summary>Axis delayed position set flag at the time of event generation.</summary>
        public byte DelayedPosSetFlag;
        /// <summary>Axis operation state at the time of event generation <see cref="AxisOperation"/> </summary>
        public int OpState;
        /// <summary>Axis detailed operation state at the time of event generation. <see cref="AxisDetailOperation"/> </summary>
        public int DetailOpState;
        /// <summary>Axis user command position at the time of event generation.</summary>
        public double UserOffsetCommandPos;
        /// <summary>Axis user feedback position at the time of event generation.</summary>
        public double UserOffsetFeedbackPos;
        /// <summary> Axis AxisCommandMode At the time of event generation </summary>
        public int AxisCommandMode;
        /// <summary> Axis AxisCommandModeFeedback At the time of event generation </summary>
        public int AxisCommandModeFeedback;
        #endregion
    }

    /// <summary>
    /// Memory log input/output data.
    /// </summary>
    [Obsolete("Use LogOutput and its inherited classes instead")]
    public class MemoryLogIOData
    {
        #region Properties
        /// <summary>Setting of log output input byte data.</summary>
        public sbyte[] Input;
        /// <summary>Setting of log output output byte data.</summary>
        public sbyte[] Output;
        #endregion

        #region Constructor
        /// <summary>
        /// Allocate the Input and Output array so prevent managed allocation in native wrapper layer
        /// </summary>
        public MemoryLogIOData()
        {
            // Both arrays always get the full 128-byte maximum so that the native layer fills them
            // in place; a shorter array would cut off bytes for IO formats placed at higher
            // positions.
            Input = new sbyte[LogConstants.MaxMemLogIoInputByteSize];
            // Output has its own 128-byte maximum, separate from Input, so the two sizes can
            // differ without one array being resized to fit the other.
            Output = new sbyte[LogConstants.MaxMemLogIoOutputByteSize];
        }
        #endregion
    }

    /// <summary>
    /// Memory log user memory data.
    /// </summary>
    [Obsolete("Use LogOutput and its inherited classes instead")]
    public class MemoryLogMData
    {
        #region Properties
        /// <summary>Setting of log output User memory byte data.</summary>
        public sbyte[] Data;
        #endregion

        #region Constructor
        /// <summary>
        /// Allocate the Data array so prevent managed allocation in native wrapper layer
        /// </summary>
        public MemoryLogMData()
        {
            // User memory data is held in a fixed 128-byte block in the same way as the IO data,
            // so it is allocated once here and not again for each sample.
            Data = new sbyte[LogConstants.MaxMemLogMDataByteSize];
        }
        #endregion
    }

    /// <summary>
    /// One line of memory log data.
    /// </summary>
    [Obsolete("Use LogOutput and its inherited classes instead")]
    public class MemoryLogDatas
    {
        #region Properties
        /// <summary> The number of cycle counts when the log taking event triggered.</summary>
        public Int64 CycleCounter;
        /// <summary>A collection of log axis data written in memory log <see cref="MemoryLogAxisData"/> </summary>
        public MemoryLogAxisData[] LogAxisData;
        /// <summary>A collection of log IO data written in memory log <see cref="MemoryLogIOData"/> </summary>
        public MemoryLogIOData LogIOData;
        /// <summary>A collection of log user memory data written in memory log <see cref="MemoryLogMData"/> </summary>
        public MemoryLogMData LogMData;
        #endregion

        #region Constructors
        /// <summary>
        /// Allocate the LogAxisData so prevent managed allocation in native wrapper layer
        /// </summary>
        public MemoryLogDatas()
        {
            // Eight axis slots are always reserved whatever number of axes is actually logged, so
            // unused slots hold zeroed values and not null.
            LogAxisData = new MemoryLogAxisData[LogConstants.MaxMemLogAxesSize];
            // The IO and user memory parts are created along with the line, so a reader can
            // dereference them without a null check.
            LogIOData = new MemoryLogIOData();
            LogMData = new MemoryLogMData();
          
            // new on a class array only makes null references, so each slot has to be filled here;
            // without this loop every LogAxisData entry would be null.
            for(int i=0;i<LogAxisData.GetLength(0);i++)
            {
                LogAxisData[i] = new MemoryLogAxisData();
            }
        }
        #endregion
    }

    /// <summary>
    /// Copy the log information written to the memory
    /// </summary>
    [Obsolete("Use LogOutput and its inherited classes instead")]
    public class MemoryLogData
    {
        #region Properties
        /// <summary>Maximum number of logs stored in the buffer <see cref="Log.GetMemoryLogData"/>.</summary>
        public uint Count;
        /// <summary>Overflow indication flag when the log data collection is completed.</summary>
        public byte OverflowFlag;
        /// <summary>Log information collection <see cref="MemoryLogDatas"/> </summary>
        public MemoryLogDatas[] LogData;
        #endregion

        #region Constructors
        /// <summary>
        /// Allocate the LogData array so prevent managed allocation in native wrapper layer
        /// </summary>
        public MemoryLogData()
        {
            // This builds 100 lines, each with 8 axis objects and 256 bytes of IO and user data,
            // so every MemoryLogData allocates 100 + 800 objects and 25600 IO/user bytes up front;
            // reuse one instance across reads instead of creating one per call.
            LogData = new MemoryLogDatas[LogConstants.MaxMemLogDataSize];
            // As with the axis array, every slot is filled so no LogData entry is ever null, even
            // past Count.
            for (int i = 0; i < LogData.GetLength(0); i++)
            {
                LogData[i] = new MemoryLogDatas();
            }
        }
        #endregion
    }

    /// <summary>
    /// Detailed log settings
    /// </summary>
    public class LogChannelOptions
    {
        #region Properties

        /// <summary>Specifies the maximum size of the log file in bytes.
        /// The default size is 1 GB.</summary>
        public uint MaxLogFileSize;
        /// <summary>Specifies the maxmum number of log file names that can be generated as the logging progresses.
        ///<para> If MaxLogFileSize is not specified, MaxLogFileCount is ignored.</para>
        ///<para> If MaxLogFileSize is specified and the count of file name is exceeded, overwrite the last created file.</para>
        ///<para> Specify "*" to indicate "infinity". </para>
        ///</summary>
        public uint MaxLogFileCount;
        /// <summary>The sampling time value that specified by log source. </summary>
        public uint SamplingTimeMilliseconds;
        /// <summary>Whether the log file is rotated. </summary>
        public bool IsRotateFile;
        /// <summary>Stop writing when the buffer overflows.</summary>
        public bool StopLoggingOnBufferOverflow;
        /// <summary>Set the number of sampling period cycles for log recording.</summary>
        public uint SamplingPeriodInCycles;
        /// <summary>Log data precision. Minimum 8. Maximum 20.</summary>
        public uint Precision;
        /// <summary>Specifies whether a delimiter is required after the last column of a table.</summary>
        public bool IsDelimInLastCol;
        /// <summary>Specifies the column delimiter. If this member is NULL, the following values are set by default: <para>",": log file, and ",": log file.</para></summary>
        public string Delimiter;

        /// <summary>Taking condition
        /// <para>1 : Takes log when command positions change (Logs the command positions after axis operation is completed).</para>
        /// <para>0 : Alternates with 1 when the trigger event ID is specified.</para></summary>
        public byte TriggerOnCondition;

        /// <summary>The event ID to trigger the log taking<see cref="LogEventID"/> <para> If Specified, Overwrite TriggerOnCondition</para></summary>
        public byte TriggerOnEvent;

        /// <summary>The trigger event ID to generate log</summary>
        public uint TriggerEventID;
        /// <summary>The flag to decide if Start/Stop operation and Table automatic
        /// switching take place within the same buffer. </summary>
        public bool IsolateFileHandling;
        /// <summary>The log buffer expansion factor
        /// <para>[64, 128, 256, 512, 1024, 2048, 4096, 8192] : log buffer will be expanded by (log buffer size)x(factor)</para></summary>
        public byte RingBufferExpandFactor;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor which initialize SamplingTime to 1000 ms, precision to 9 and cycles to 1.
        /// </summary>
        public LogChannelOptions()
        {
            // A new options object starts with a one-second sampling time; all fields not set here
            // keep their type default, so MaxLogFileSize, Delimiter and the trigger fields start
            // at 0, null or false.
            SamplingTimeMilliseconds = 1000;
            // One cycle means a sample is taken every cycle; 0 would not be a usable period.
            SamplingPeriodInCycles = 1;
            // Precision starts at 9, inside the documented 8 to 20 range, so a default object does
            // not fail the precision check.
            Precision = 9;
        }
        #endregion
    }

    /// <summary>
    /// Log file path information.
    /// </summary>
    public class LogFilePath
    {
        #region Properties
        /// <summary>The path of the directory to store the log file.</summary>
        public string DirPath;
        /// <summary>The name of the log file.</summary>
        public string FileName;
        #endregion

    }

    /// <summary>
    /// The status that is reflected on the detail log buffer.
    /// </summary>
    public class DetailLogBufferStatus
    {
        #region Properties
        /// <summary>0: log buffer isn't opened. <see cref="Log.OpenDetailLogBuffer"/> To start log collection <see cref="Log.StartDetailLog"/></summary>
        public byte Opened;
        /// <summary>The number of log data to collect.</summary>
        public uint SamplesToCollect;
        /// <summary>The number of log data that has already been collected.</summary>
        public uint SamplesCollected;
        /// <summary>The amount of time to collect the log data in ms. This can not be changed.</summary>
        public double MillisecondsToCollect;
        /// <summary>The amount of time that has already been taken to collect the log data in ms.</summary>
        public double MillisecondsCollected;
        #endregion
    }

    /// <summary>
    /// The status that is reflected on the detail log.
    /// </summary>
    public class DetailLogStatus
    {
        #region Properties
        /// <summary>The state of the detail log <see cref="DetailLogState"/></summary>
        public DetailLogState State;
        /// <summary>Status that needs to be reflected on the log buffer <see cref="DetailLogBufferStatus"/> </summary>
        public DetailLogBufferStatus Buffer;
        /// <summary>Sampling time in ns that substantially record.</summary>
        public double InterruptPeriod;
        /// <summary>The number of file created.</summary>
        public uint LogFileCount;
        /// <summary>The size that was written in the log file in bytes.</summary>
        public uint SamplesWrittenSize;
        /// <summary>The number of log data that was written in the log file.</summary>
        public uint SamplesWritten;
        /// <summary>Time in ms that was written in the log file.</summary>
        public double MillisecondsWritten;
        #endregion
    }
}
