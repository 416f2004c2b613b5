using System;
using System.Linq;

namespace WMX3ApiCLR
{
    /// <summary>
    /// Information contained in a log of a WMX3 communication.
    /// </summary>
    public class ApiLogInfo
    {
        #region Properties
        /// ! The major version of the target module.
        public int MajorVer;

        /// ! The minor version of the target module.
        public int MinorVer;
        
        /// ! The revision version of the target module.
        public int Revision;

        /// ! The device ID in the Ethernet adapter table of the network information
        public int DevId;
        
        /// ! The WMX3 module ID of the target module.
        public int ModuleId;
        
        /// ! The mode (datagram/stream) of the IDM to log, if applicable.
        public int Mode;

        /// ! The type (request/response) of the communication to log.
        public ApiLogType Type;

        /// ! The size of the log data to log, in bytes.
        public uint DataLen;
        
        /// ! A session-unique ID used to give pairs of requests/responses a matching ID.
        public ushort LogId;

        /// ! The timestamp of the log, expressed in 100-nanosecond units. Guaranteed to be monotonically increasing.
        public long Timestamp;
        #endregion
    }

    /// <summary>
    /// Options for SetApiLog.
    /// </summary>
    public class ApiLogOptions
    {
        #region Properties
        /// !\brief Defines the size, in bytes, of each LogAPI log file. 0 for no size limit, default = 0.
        public uint SizePerFile;

        /// ! \brief Excludes Rx and Tx IDM communications for selected devices. True indicates the device will be excluded from the log.
        public bool[] DeviceExcluded;

        /// ! \brief Excludes Rx and Tx IDM communications for selected modules. True indicates the module's communication will be excluded from the log.
        public bool[] ModuleExcluded;

        /// ! \brief Excludes or Includes only responses from a module. True = Responses logged. False = requests and notifications logged.
        public bool[] ModuleResp;
        #endregion

        #region Constructors
        /// Allocates the device and module arrays.
        public ApiLogOptions()
        {
            // 0 means no size limit per file, so logging goes to one growing file unless this is
            // set.
            SizePerFile = 0;
            // One flag per device ID, 256 entries; false means the device is logged, so a new
            // options object excludes nothing.
            DeviceExcluded = new bool[Constants.MaxDevices];
            // One flag per module ID, 64 entries; this array and ModuleResp must keep the same
            // length because they are indexed by the same module ID.
            ModuleExcluded = new bool[ModuleId.ModuleSize];
            // For each module, true logs responses and false logs requests and notifications.
            ModuleResp = new bool[ModuleId.ModuleSize];
        }
        #endregion

        /// <summary>
        /// Copies the options into the native struct, each flag as a byte of 1 or 0.
        /// </summary>
        internal unsafe void GetData(wmx3Api.ApiLogOptions* options)
        {
            options->SizePerFile = SizePerFile;
            for (int i = 0; i < DeviceExcluded.Length; i++)
            {
                options->DeviceExcluded[i] = DeviceExcluded[i] ? (byte)1 : (byte)0;
            }
            for (int i = 0; i < ModuleExcluded.Length; i++)
            {
                options->ModuleExcluded[i] = ModuleExcluded[i] ? (byte)1 : (byte)0;
                options->ModuleResp[i] = ModuleResp[i] ? (byte)1 : (byte)0;
            }
        }
    }

    /// <summary>
    /// API log status.
    /// </summary>
    public class ApiLogStatus
    {
        #region Properties
        /// <summary> Indicated the current state of the api logging operation. </summary>
        public ApiLogState State;
        /// <summary> The number of elements in the queue. </summary>
        public uint QueueSize;

        /// <summary> The size of the data element popped off the queue. </summary>
        public uint DataSize;
       
        /// <summary>
        /// When GetLogData returns this result, you should not check it.
        /// When LibExecute has had call back. you can check the last callback result.
        /// When GetApiLogData, if file IO error happend. it will return file IO error. and the writing will stop.
        /// GetApiLogData will collect remain data. after that, GetApiLogData return the result.
        /// if you want to get update error code, you should get full data to buffer.
        /// </summary>
        public int ErrorCode;
        #endregion

        #region Constructors
        /// <summary>
        /// API log status.
        /// </summary>
        public ApiLogStatus()
        {
            // A fresh status reads as stopped with an empty queue and no error until the native
            // call fills it.
            State = ApiLogState.Stopped;
            QueueSize = 0;         
            DataSize = 0;
            ErrorCode = 0;
        }
        #endregion
    }
    

    
}
