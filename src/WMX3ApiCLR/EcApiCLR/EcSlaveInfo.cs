using System;

namespace WMX3ApiCLR.EcApiCLR
{
    /// <summary>
    /// The description of EtherCAT slave.
    /// </summary>
    public class EcSlaveInfo
    {
        /// <summary>The pointer of EcMasterInfo.</summary>
        public EcMasterInfo master;

        #region FIELD
        /// <summary>The ID of EtherCAT slave.</summary>
        public Int32 Id;

        /// <summary>The position of EtherCAT slave on the EtherCAT network.</summary>
        public Int16 Position;

        /// <summary>The configured address of EtherCAT slave.</summary>
        public Int16 Address;

        /// <summary>The Vendor ID read from the slave information interface(SII).</summary>
        public UInt32 VendorId;

        /// <summary>The product code read from the slave information interface(SII).</summary>
        public UInt32 ProductCode;

        /// <summary>The revision number read from the slave information interface(SII).</summary>
        public UInt32 RevisionNo;
        
        /// <summary>The serial number read from the slave information interface(SII).</summary>
        public UInt32 SerialNo;

        /// <summary>This parameter is valid if SlaveAlias is different from 0. In this case there are two identification mechanism:
        ///	- The EtherCAT slave is identified via the auto increment address (Position)
        ///	- The EtherCAT slave is identified via the configured address (ConfiguredAddress).
        ///	However, the mixed mode is possible no matter SlaveAlias is different from 0 or not.</summary>
        public UInt32 Alias;

        /// <summary> Number of axes the EtherCAT slave has.</summary>
        public UInt32 NumOfAxes;

        /// <summary> Axis information arrary.</summary>
        public EcSlaveAxisInfo[] AxisInfo;

        /// <summary>The current state of the EtherCAT slave. 1:Init, 2:Pre-Operational, 3:Boot, 4:Safe-Operational, 8:Operational.</summary>
        public EcStateMachine State;

        /// <summary> The current aplication status register value.</summary>
        public UInt16 ALStatusCode;

        /// <summary>This parameter shows whether the slave is offline (1 = offline).</summary>
        public Boolean Offline;

        /// <summary>This parameter shows whether the master application can communicate with the slave via EtherCAT (1 = inaccessible).</summary>
        public Boolean Inaccessible;

        /// <summary>This parameter shows that the EtherCAT slave is connected but is not yet fully configured. The EtherCAT network needs rescan.</summary>
        public Boolean NewSlave;

        /// <summary>Reverse slave flag.</summary>
        public Boolean ReverseSlave;

        /// <summary>The current DC support the slave has.</summary>
        public Byte DcSupport;
        
        /// <summary>DC width.</summary>
        public Byte DcWidth;

        /// <summary>The current information about the physical link status on the specific port.</summary>
        public Boolean[] PortsPhysicalLink;

        /// <summary>The loop information about the loop on the specific port.</summary>
        public Boolean[] PortsLoop;

        /// <summary>The communication information about the communication status on the specific port.</summary>
        public Boolean[] PortsComm;

        /// <summary>This parameter is broken.</summary>
        public Boolean[] PortsBroken;

        /// <summary>This parameter indicates the direct neighbor slave on the specific port.</summary>
        public Int32[] Neighbor;

        /// <summary>Propaga delay.</summary>
        public UInt32 PropagaDelay;

        /// <summary>The system time register of the EtherCAT slave.</summary>
        public UInt64 SystemTime;

        /// <summary>The system time offset of the EtherCAT slave.</summary>
        public UInt64 SystemTimeOffset;
        
        /// <summary>Start time.</summary>
        public UInt64 StartTime;

        /// <summary>The input address.</summary>
        public UInt16 InputAddr;

        /// <summary>The input size.</summary>
        public UInt16 InputSize;

        /// <summary>The output address.</summary>
        public UInt16 OutputAddr;

        /// <summary>The output size.</summary>
        public UInt16 OutputSize;

        /// <summary>The rx logic address.</summary>
        public UInt32 RxLogicAddr;

        /// <summary>The rx physical address.</summary>
        public UInt32 RxPhyAddr;

        /// <summary>The rx size.</summary>
        public UInt32 RxSize;

        /// <summary>The tx logic address.</summary>
        public UInt32 TxLogicAddr;

        /// <summary>The tx physical address.</summary>
        public UInt32 TxPhyAddr;

        /// <summary>The tx size.</summary>
        public UInt32 TxSize;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// The constructor of EtherCAT slave info.
        /// </summary>
        /// <param name="master">The pointer of EtherCAT master.</param>
        public EcSlaveInfo(EcMasterInfo master)
            : this()
        {
            // Chaining to this() allocates the axis and port arrays first. The master is stored
            // last, so both constructors produce the same array shapes and the same neighbor
            // defaults.
            this.master = master;
        }

        /// <summary>
        /// The constructor of EtherCAT slave info(no param).
        /// </summary>
        public EcSlaveInfo()
        {
            // The parameterless constructor leaves the slave detached. Every forwarding method
            // then returns 301, and GetEniFilePath returns an empty string, until SetEcMasterInfo
            // or the other constructor supplies a master.
            master = null;

            // Room for 16 axes is reserved whatever NumOfAxes says. Only the first NumOfAxes
            // entries carry meaning, and every element starts null until something fills it.
            AxisInfo = new EcSlaveAxisInfo[16];
            // Four entries, one per slave port. PortsPhysicalLink, PortsLoop, PortsComm and
            // PortsBroken below use the same port index, so all five arrays must stay the same
            // length.
            Neighbor = new Int32[4];
            PortsPhysicalLink = new Boolean[4];
            PortsLoop = new Boolean[4];
            PortsComm = new Boolean[4];
            PortsBroken = new Boolean[4];
            // Neighbor entries start at -1 rather than the default 0, so an unfilled port cannot
            // be mistaken for a link to the slave with Id 0.
            for (int i = 0; i < Neighbor.Length; i++)
            {
                Neighbor[i] = -1;
            }
        }
        #endregion

        #region METHOD
        /// <summary>
        /// Set EtherCAT Master Info.
        /// </summary>
        /// <param name="master">The pointer of EtherCAT master.</param>
        public void SetEcMasterInfo(EcMasterInfo master)
        {
            // Replaces the master this slave forwards to. Passing null detaches the slave, after
            // which every call returns 301. A call already running keeps the master it read at its
            // start.
            this.master = master;
        }

        /// <summary>
        /// Set the next ENI file path for the specified EtherCAT slave.
        /// </summary>
        /// <param name="path">The specified ENI file path.</param>
        /// <param name="oneshot">Valid(1 = default). This argument can specify whether to send the user specified ENI only once or send it anytime EtherCAT network is rescanned.</param>
        /// <returns>Result code.</returns>
        public Int32 SetEniFilePath(String path, Byte oneshot)
        {
            // The master reference is read once into a local so that the null check and the calls
            // below see the same object, even if SetEcMasterInfo swaps or clears the field between
            // them.
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                // The library handle is checked on its own because a master can be attached while
                // its lib is still null; both must be present before any call is forwarded.
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.SetEniFilePath(theMaster.Id, Id, path, oneshot);
                }
            }
            // DeviceIsNull is the result code for "no master or no library attached". Every forwarding
            // method in this class returns it on that path, so callers can test one value no
            // matter which call they made.
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Set the next ENI file path for the specified EtherCAT slave.
        /// </summary>
        /// <param name="path">The specified ENI file path.</param>
        /// <returns>Result code.</returns>
        public Int32 SetEniFilePath(String path)
        {
            // A oneshot value of 1 is the default, so this overload behaves like calling the full
            // form with 1.
            return SetEniFilePath(path, 1);
        }

        /// <summary>
        /// Get the ENI file path of the specified EtherCAT slave.
        /// </summary>
        /// <returns>The ENI file path, or an empty string if no master is set.</returns>
        public String GetEniFilePath()
        {
            // Same read-once pattern as the other methods. This one signals a missing master with
            // an empty string instead of 301, so callers cannot tell "no master" apart from a path
            // the library itself reports as empty.
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.GetEniFilePath(theMaster.Id, Id);
                }
            }
            // An empty string, never null, is returned when no master or library is attached.
            return "";
        }

        /// <summary>
        /// Write an SDO of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="complete">The flag to specify whether to wait for completion in the initial function call.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoData, EcSdoDownloadCallBackFunc callbackFunc, UInt32 waitTime, Boolean complete)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // All seven arguments reach the library unchanged, including the caller's
                    // complete flag.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, sdoType, sdoData, callbackFunc, waitTime, complete);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Write an SDO of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoData, EcSdoDownloadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Without a complete argument this overload passes false, so it does not wait
                    // for completion in the initial call.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, sdoType, sdoData, callbackFunc, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }
        
        /// <summary>
        /// Write an SDO of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO downloading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="complete">The flag to specify whether to wait for completion in the initial function call.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoData, ref UInt32 errCode, UInt32 waitTime, Boolean complete)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Full form: errCode is passed by ref and the caller's complete flag is passed
                    // on.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, sdoType, sdoData, ref errCode, waitTime, complete);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Write an SDO of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO downloading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoData, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // complete defaults to false here; only the overload that takes it explicitly
                    // can ask to wait for completion in the first call.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, sdoType, sdoData, ref errCode, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write an SDO of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO downloading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoData, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // This overload passes a wait time of 0 and complete = false. It is the
                    // shortest blocking form, and the retry-until-not-timeout rule in the summary
                    // applies to it as well.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, sdoType, sdoData, ref errCode, 0, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write an SDO with expedited transfer type of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, Byte[] sdoData, EcSdoDownloadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // No sdoType parameter: the transfer type is always EcSdoType.Expedited and
                    // complete is always false.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, EcSdoType.Expedited, sdoData, callbackFunc, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write an SDO with expedited transfer type of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO downloading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, Byte[] sdoData, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Fixed to EcSdoType.Expedited with complete = false. Only the wait time comes
                    // from the caller.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, EcSdoType.Expedited, sdoData, ref errCode, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write an SDO with expedited transfer type of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO downloading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoData">The SDO data buffer.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoDownload(Int32 index, Int32 subindex, Byte[] sdoData, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Expedited transfer with a wait time of 0 and complete = false.
                    return api.SdoDownload(theMaster.Id, Id, index, subindex, EcSdoType.Expedited, sdoData, ref errCode, 0, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an SDO of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="complete">The flag to specify whether to wait for completion in the initial function call.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, EcSdoType sdoType, EcSdoUploadCallBackFunc callbackFunc, UInt32 waitTime, Boolean complete){
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The caller's complete flag is forwarded as given.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, sdoType, callbackFunc, waitTime, complete);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Read an SDO of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, EcSdoType sdoType, EcSdoUploadCallBackFunc callbackFunc, UInt32 waitTime){
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // complete defaults to false in this overload.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, sdoType, callbackFunc, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an SDO of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO uploading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoBuff">The SDO data buffer.</param>
        /// <param name="actualSize">The actual size of the SDO data.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="complete">The flag to specify whether to wait for completion in the initial function call.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoBuff, ref UInt32 actualSize, ref UInt32 errCode, UInt32 waitTime, Boolean complete)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Every argument, including complete, is forwarded as given.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, sdoType, sdoBuff, ref actualSize, ref errCode, waitTime, complete);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Read an SDO of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO uploading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoBuff">The SDO data buffer.</param>
        /// <param name="actualSize">The actual size of the SDO data.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoBuff, ref UInt32 actualSize, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // complete defaults to false; the buffer, actualSize and errCode are passed
                    // through unchanged to the library.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, sdoType, sdoBuff, ref actualSize, ref errCode, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


/// <summary>
        /// Read an SDO of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO uploading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoType">The data type of the SDO.</param>
        /// <param name="sdoBuff">The SDO data buffer.</param>
        /// <param name="actualSize">The actual size of the SDO data.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, EcSdoType sdoType, Byte[] sdoBuff, ref UInt32 actualSize, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Wait time 0 and complete = false are used when the caller gives neither.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, sdoType, sdoBuff, ref actualSize, ref errCode, 0, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an SDO with expedited transfer type of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, EcSdoUploadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Always EcSdoType.Expedited with complete = false; the result arrives through
                    // callbackFunc.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, EcSdoType.Expedited, callbackFunc, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an SDO with expedited transfer type of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO uploading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoBuff">The SDO data buffer.</param>
        /// <param name="actualSize">The actual size of the SDO data.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, Byte[] sdoBuff, ref UInt32 actualSize, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Fixed to EcSdoType.Expedited and complete = false.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, EcSdoType.Expedited, sdoBuff, ref actualSize, ref errCode, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an SDO with expedited transfer type of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO uploading as long as the last function call has not returned any 
        /// SDO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns different code that 
        /// SDO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO.</param>
        /// <param name="subindex">The subindex of the SDO.</param>
        /// <param name="sdoBuff">The SDO data buffer.</param>
        /// <param name="actualSize">The actual size of the SDO data.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 SdoUpload(Int32 index, Int32 subindex, Byte[] sdoBuff, ref UInt32 actualSize, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Expedited upload with a wait time of 0 and complete = false.
                    return api.SdoUpload(theMaster.Id, Id, index, subindex, EcSdoType.Expedited, sdoBuff, ref actualSize, ref errCode, 0, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Request SDO Information OD List of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="type">The type to get the OD list of.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 GetSdoInfoODList(EcObjectDescriptionListType type, EcSdoInfoGetODListCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The result arrives through callbackFunc; waitTime is passed straight
                    // through.
                    return api.GetSdoInfoODList(theMaster.Id, Id, type, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Request SDO Information OD List of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_INFO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO Information OD List acquisition as long as the last function call has not
        /// returned any SDO_INFO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns 
        /// different code that SDO_INFO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="type">The type to get the OD list of.</param>
        /// <param name="list">The the OD descriptions.</param>
        /// <returns>Result code.</returns>
        public Int32 GetSdoInfoODList(EcObjectDescriptionListType type, EcSlaveSdoInfoObjectDescriptionList list)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // list is filled in place by the library; this wrapper does not allocate it.
                    return api.GetSdoInfoODList(theMaster.Id, Id, type, list);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Request SDO Information ED List of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="index">The index of the SDO to get the ED list of.</param>
        /// <param name="callbackFunc">The callback function for asynchronous secure mode.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 GetSdoInfoEDList(Int32 index, EcSdoInfoGetEDListCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.GetSdoInfoEDList(theMaster.Id, Id, index, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Request SDO Information ED List of the specified EtherCAT slave.
        /// 
        /// When the function returns an SDO_INFO_REQUEST_TIMEOUT code, try to call the function again to get an appropriate code.
        /// 
        /// The function calls will not start a new SDO Information ED List acquisition as long as the last function call has not
        /// returned any SDO_INFO_REQUEST_TIMEOUT exception. This means that you have to call the function until it returns 
        /// different code that SDO_INFO_REQUEST_TIMEOUT.
        /// 
        /// Do not call the function with another further function calls with other parameters.
        /// This is to prevent the parameters from changed by other threads.
        /// </summary>
        /// <param name="index">The index of the SDO to get the ED list of.</param>
        /// <param name="list">The the ED descriptions.</param>
        /// <returns>Result code.</returns>
        public Int32 GetSdoInfoEDList(Int32 index, EcSlaveSdoInfoEntryDescriptionList list)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // list is filled in place by the library.
                    return api.GetSdoInfoEDList(theMaster.Id, Id, index, list);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write a register of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="data">The data to be written to the register.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterWrite(Int32 regAddr, Byte[] data, EcRegisterWriteCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.RegisterWrite(theMaster.Id, Id, regAddr, data, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write a register of the specified EtherCAT slave.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="data">The data to be written to the register.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterWrite(Int32 regAddr, Byte[] data)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The register write addresses this slave by master Id and slave Id, unlike
                    // the broadcast forms.
                    return api.RegisterWrite(theMaster.Id, Id, regAddr, data);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read a register of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="len">The num of bytes to read.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterRead(Int32 regAddr, Int32 len, EcRegisterReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.RegisterRead(theMaster.Id, Id, regAddr, len, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read a register of the specified EtherCAT slave.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="buff">Buffer to be read the register data.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterRead(Int32 regAddr, Byte[] buff)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // buff is filled by the library; its length is not checked here.
                    return api.RegisterRead(theMaster.Id, Id, regAddr, buff);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write a register of all the EtherCAT slaves in asynchronous secure mode.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="data">The data to be written to the register.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterBroadcastWrite(Int32 regAddr, Byte[] data, EcRegisterBroadcastWriteCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The broadcast forms pass only the master Id, not this slave's Id, so the
                    // write reaches every slave on that master whichever EcSlaveInfo it is called
                    // on.
                    return api.RegisterBroadcastWrite(theMaster.Id, regAddr, data, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write a register of all the EtherCAT slaves.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="data">The data to be written to the register.</param>
        /// <param name="wkc">The working counter for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterBroadcastWrite(Int32 regAddr, Byte[] data, ref UInt16 wkc)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Only theMaster.Id is passed, so the Id of this slave plays no part. wkc
                    // receives the working counter of the broadcast.
                    return api.RegisterBroadcastWrite(theMaster.Id, regAddr, data, ref wkc);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read a register of all the EtherCAT slaves in asynchronous secure mode.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="len">The num of bytes to read.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterBroadcastRead(Int32 regAddr, Int32 len, EcRegisterBroadcastReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Broadcast read through the master; the Id of this slave is not sent.
                    return api.RegisterBroadcastRead(theMaster.Id, regAddr, len, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read a register of all the EtherCAT slaves.
        /// </summary>
        /// <param name="regAddr">The Register address</param>
        /// <param name="buff">Buffer to be read the register data.</param>
        /// <param name="wkc">The working counter for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 RegisterBroadcastRead(Int32 regAddr, Byte[] buff, ref UInt16 wkc)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Reads from all slaves through the master; this slave's Id is ignored, and
                    // wkc is filled by the library.
                    return api.RegisterBroadcastRead(theMaster.Id, regAddr, buff, ref wkc);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Overwrite(synchronize) the specified EtherCAT slave's TxPDO memory data with the given data.
        /// </summary>
        /// <param name="index">The PDO index.</param>
        /// <param name="subindex">The subindex of the PDO.</param>
        /// <param name="pdoData">The PDO data buffer.</param>
        /// <param name="mask">The mask for overwrite data.</param>
        /// <returns>Result code.</returns>
        public Int32 TxPdoWrite(Int32 index, Int32 subindex, Byte[] pdoData, UInt64 mask)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The 64-bit mask is forwarded as given. The narrower overloads below widen or
                    // default it before this same library call.
                    return api.TxPdoWrite(theMaster.Id, Id, index, subindex, pdoData, mask);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Overwrite(synchronize) the specified EtherCAT slave's TxPDO memory data with the given data.
        /// </summary>
        /// <param name="index">The PDO index.</param>
        /// <param name="subindex">The subindex of the PDO.</param>
        /// <param name="pdoData">The PDO data buffer.</param>
        /// <param name="mask">The mask for overwrite data.</param>
        /// <returns>Result code.</returns>
        /// <remarks>This API is obsolete. Use long mask instead.</remarks>
        public Int32 TxPdoWrite(Int32 index, Int32 subindex, Byte[] pdoData, UInt32 mask)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The 32-bit mask is zero-extended to 64 bits, so only the low 32 bits of the
                    // mask can ever be set through this overload. For example, 0xFFFFFFFF becomes
                    // 0x00000000FFFFFFFF.
                    return api.TxPdoWrite(theMaster.Id, Id, index, subindex, pdoData, (UInt64)mask);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Overwrite(synchronize) the specified EtherCAT slave's TxPDO memory data with the given data.
        /// </summary>
        /// <param name="index">The PDO index.</param>
        /// <param name="subindex">The subindex of the PDO.</param>
        /// <param name="pdoData">The PDO data buffer.</param>
        /// <returns>Result code.</returns>
        public Int32 TxPdoWrite(Int32 index, Int32 subindex, Byte[] pdoData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // No mask is given, so 0UL is passed to the library.
                    return api.TxPdoWrite(theMaster.Id, Id, index, subindex, pdoData, 0UL);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Clear the TxPDO overwrite for the specified PDO.
        /// </summary>
        /// <param name="index">The PDO index.</param>
        /// <param name="subindex">The subindex of the PDO.</param>
        /// <returns>Result code.</returns>
        public Int32 ClearTxPdoWrite(Int32 index, Int32 subindex)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Per slave: both the master Id and this slave's Id go to the library along
                    // with the PDO index and subindex.
                    return api.ClearTxPdoWrite(theMaster.Id, Id, index, subindex);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read PDO mapped data of the specified EtherCAT slave.
        /// </summary>
        /// <param name="index">The PDO index.</param>
        /// <param name="subindex">The subindex of the PDO.</param>
        /// <param name="pdoBuff">The PDO data buffer to store.</param>
        /// <param name="actualSize">The actual size of the PDO data.</param>
        /// <param name="actualBitLen">The actual PDO's bit length.</param>
        /// <param name="bitOffset">The actual PDO's bit offset.</param>
        /// <returns>Result code.</returns>
        public Int32 PdoRead(Int32 index, Int32 subindex, Byte[] pdoBuff, ref UInt32 actualSize, ref UInt32 actualBitLen, ref UInt32 bitOffset)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // All three ref outputs come straight back from the library.
                    return api.PdoRead(theMaster.Id, Id, index, subindex, pdoBuff, ref actualSize, ref actualBitLen, ref bitOffset);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read PDO mapped data of the specified EtherCAT slave.
        /// </summary>
        /// <param name="index">The PDO index.</param>
        /// <param name="subindex">The subindex of the PDO.</param>
        /// <param name="pdoBuff">The PDO data buffer to store.</param>
        /// <param name="actualSize">The actual size of the PDO data.</param>
        /// <param name="actualBitLen">The actual PDO's bit length.</param>
        /// <returns>Result code.</returns>
        public Int32 PdoRead(Int32 index, Int32 subindex, Byte[] pdoBuff, ref UInt32 actualSize, ref UInt32 actualBitLen)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The library call always reports a bit offset; this overload takes it into a
                    // local and discards it.
                    UInt32 bitOffset = 0;
                    return api.PdoRead(theMaster.Id, Id, index, subindex, pdoBuff, ref actualSize, ref actualBitLen, ref bitOffset);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read PDO mapped data of the specified EtherCAT slave.
        /// </summary>
        /// <param name="index">The PDO index.</param>
        /// <param name="subindex">The subindex of the PDO.</param>
        /// <param name="pdoBuff">The PDO data buffer to store.</param>
        /// <param name="actualSize">The actual size of the PDO data.</param>
        /// <returns>Result code.</returns>
        public Int32 PdoRead(Int32 index, Int32 subindex, Byte[] pdoBuff, ref UInt32 actualSize)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Bit offset and bit length are both received into locals and dropped; only
                    // actualSize reaches the caller.
                    UInt32 bitOffset = 0;
                    UInt32 bitLength = 0;
                    return api.PdoRead(theMaster.Id, Id, index, subindex, pdoBuff, ref actualSize, ref bitLength, ref bitOffset);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Set the output bit mask data in process image.
        /// </summary>
        /// <param name="byte">The destination byte to set the new output data.</param>
        /// <param name="bit">The destination bit to set the new output data.</param>
        /// <param name="data">The new output data.(0/1)</param>
        /// <returns>Result code.</returns>
        public Int32 SetOutputBit(Int32 @byte, Int32 bit, Byte data)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The byte and bit coordinates and the value go to the library unchecked; this
                    // wrapper does no range check against OutputSize.
                    return api.SetOutputBit(theMaster.Id, Id, @byte, bit, data);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Set the output byte mask data in process image.
        /// </summary>
        /// <param name="byte">The destination byte to set the new output data.</param>
        /// <param name="data">The new output data.</param>
        /// <returns>Result code.</returns>
        public Int32 SetOutputByte(Int32 @byte, Byte data)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.SetOutputByte(theMaster.Id, Id, @byte, data);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Set the output bytes mask data in process image.
        /// </summary>
        /// <param name="byte">The destination byte to start to set the new output data.</param>
        /// <param name="size">The size of the data in bytes.</param>
        /// <param name="pData">Pointer for the new output data.</param>
        /// <returns>Result code.</returns>
        public Int32 SetOutputBytes(Int32 @byte, Int32 size, Byte[] pData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // size and pData are passed separately and not compared here, so keeping size
                    // within pData's length is left to the caller and the library.
                    return api.SetOutputBytes(theMaster.Id, Id, @byte, size, pData);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Set the output bits mask data in process image.
        /// </summary>
        /// <param name="pByte">Array of destination byte to set the new data.</param>
        /// <param name="pBit">Array of destination bit to set the new output data.</param>
        /// <param name="pData">Array of new output data.(0/1)</param>
        /// <param name="count">The num of bits.</param>
        /// <returns>Result code.</returns>
        public Int32 SetOutputBits(Int32[] pByte, Int32[] pBit, Byte[] pData, Int32 count)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // count is passed separately from the three arrays and is not checked against
                    // their lengths in this wrapper.
                    return api.SetOutputBits(theMaster.Id, Id, pByte, pBit, pData, count);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Get the input bit data in process image.
        /// </summary>
        /// <param name="byte">The destination byte where the data will obtained from.</param>
        /// <param name="bit">The destination bit where the data will obtained from.</param>
        /// <param name="pData">Pointer to the variable where the receives the data.</param>
        /// <returns>Result code.</returns>
        public Int32 GetInputBit(Int32 @byte, Int32 bit, ref Byte pData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.GetInputBit(theMaster.Id, Id, @byte, bit, ref pData);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Get the input byte data in process image.
        /// </summary>
        /// <param name="byte">The destination byte where the data will obtained from.</param>
        /// <param name="pData">Pointer to the variable where the receives the data.</param>
        /// <returns>Result code.</returns>
        public Int32 GetInputByte(Int32 @byte, ref Byte pData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.GetInputByte(theMaster.Id, Id, @byte, ref pData);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Get the input bytes data in process image.
        /// </summary>
        /// <param name="byte">The destination byte where the data will obtained from.</param>
        /// <param name="size">The size of the data in bytes.</param>
        /// <param name="pData">Pointer to the variable where the receives the data.</param>
        /// <returns>Result code.</returns>
        public Int32 GetInputBytes(Int32 @byte, Int32 size, ref Byte[] pData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // pData is passed by ref, so the library may replace the array the caller
                    // supplied.
                    return api.GetInputBytes(theMaster.Id, Id, @byte, size, ref pData);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Get the output bit data in process image.
        /// </summary>
        /// <param name="byte">The destination byte where the data will obtained from.</param>
        /// <param name="bit">The destination bit where the data will obtained from.</param>
        /// <param name="pData">Pointer to the variable where the receives the data.</param>
        /// <returns>Result code.</returns>
        public Int32 GetOutputBit(Int32 @byte, Int32 bit, ref Byte pData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.GetOutputBit(theMaster.Id, Id, @byte, bit, ref pData);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Get the output byte data in process image.
        /// </summary>
        /// <param name="byte">The destination byte where the data will obtained from.</param>
        /// <param name="pData">Pointer to the variable where the receives the data.</param>
        /// <returns>Result code.</returns>
        public Int32 GetOutputByte(Int32 @byte, ref Byte pData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.GetOutputByte(theMaster.Id, Id, @byte, ref pData);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Get the output bytes data in process image.
        /// </summary>
        /// <param name="byte">The destination byte where the data will obtained from.</param>
        /// <param name="size">The size of the data in bytes.</param>
        /// <param name="pData">Pointer to the variable where the receives the data.</param>
        /// <returns>Result code.</returns>
        public Int32 GetOutputBytes(Int32 @byte, Int32 size, ref Byte[] pData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // pData is passed by ref; the caller's array variable may be replaced by the
                    // library.
                    return api.GetOutputBytes(theMaster.Id, Id, @byte, size, ref pData);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send FoE read request to the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="filePath">The file location path on the PC.</param>
        /// <param name="fileName">The file name on the slave device to obtain from.</param>
        /// <param name="password">The password of the file.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 FoERead(String filePath, String fileName, UInt32 password, EcFoEReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.FoERead(theMaster.Id, Id, filePath, fileName, password, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send FoE read request to the specified EtherCAT slave.
        /// 
        /// To cancel the FoE Read that started by call to FoERead function, simply calling this function again with error
        /// FoE_ERR_CANCEL will cancel the request if the request was not "complete(NOT Finished or User Canceled)"
        /// 
        /// i.e. (e.g., in Ecat::FoERead(MasterId, SlaveId, FilePath, FileName, Password, pErrCode, NULL, 0, NULL, 0)
        ///       user working)
        /// 
        /// here to cancel the above FoERead, one can issue
        /// 
        /// Ecat::FoERead(MasterId, SlaveId, FilePath, FileName, Password, NULL, FoE_ERR_CANCEL, NULL, 0, NULL, 0)
        /// 
        /// </summary>
        /// <param name="filePath">The file location path on the PC.</param>
        /// <param name="fileName">The file name on the slave device to obtain from.</param>
        /// <param name="password">The password of the file.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 FoERead(String filePath, String fileName, UInt32 password, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.FoERead(theMaster.Id, Id, filePath, fileName, password, ref errCode);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send FoE write request to the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="filePath">The file location path on the PC.</param>
        /// <param name="fileName">The file name on the PC to save into the slave device.</param>
        /// <param name="password">The password of the file.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 FoEWrite(String filePath, String fileName, UInt32 password, EcFoEWriteCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.FoEWrite(theMaster.Id, Id, filePath, fileName, password, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send FoE write request to the specified EtherCAT slave.
        /// 
        /// To cancel the FoE Write that started by call to FoEWrite function, simply calling this function again with error
        /// FoE_ERR_CANCEL will cancel the request if the request was not "complete(NOT Finished or User Canceled)"
        /// 
        /// i.e. (e.g., in Ecat::FoEWrite(MasterId, SlaveId, FilePath, FileName, Password, pErrCode, NULL, 0, NULL, 0)
        ///       user working)
        /// 
        /// here to cancel the above FoERead, one can issue
        /// 
        /// Ecat::FoEWrite(MasterId, SlaveId, FilePath, FileName, Password, FoE_ERR_CANCEL, NULL, 0, NULL, 0)
        /// 
        /// </summary>
        /// <param name="filePath">The file location path on the PC.</param>
        /// <param name="fileName">The file name on the PC to save into the slave device.</param>
        /// <param name="password">The password of the file.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 FoEWrite(String filePath, String fileName, UInt32 password, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.FoEWrite(theMaster.Id, Id, filePath, fileName, password, ref errCode, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send FoE write request to the specified EtherCAT slave.
        /// 
        /// To cancel the FoE Write that started by call to FoEWrite function, simply calling this function again with error
        /// FoE_ERR_CANCEL will cancel the request if the request was not "complete(NOT Finished or User Canceled)"
        /// 
        /// i.e. (e.g., in Ecat::FoEWrite(MasterId, SlaveId, FilePath, FileName, Password, pErrCode, NULL, 0, NULL, 0)
        ///       user working)
        /// 
        /// here to cancel the above FoERead, one can issue
        /// 
        /// Ecat::FoEWrite(MasterId, SlaveId, FilePath, FileName, Password, FoE_ERR_CANCEL, NULL, 0, NULL, 0)
        /// 
        /// </summary>
        /// <param name="filePath">The file location path on the PC.</param>
        /// <param name="fileName">The file name on the PC to save into the slave device.</param>
        /// <param name="password">The password of the file.</param>
        /// <param name="errCode">The slave return error code for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 FoEWrite(String filePath, String fileName, UInt32 password, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Without a wait time this overload passes 0.
                    return api.FoEWrite(theMaster.Id, Id, filePath, fileName, password, ref errCode, 0);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write a SII of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="siiAddr">The address of the SII.</param>
        /// <param name="data">The data to write to the SII.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SIIWrite(Int32 siiAddr, Byte[] data, EcSIIWriteCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The asynchronous SII write always passes false for the trailing flag; no
                    // overload here lets a caller set it.
                    return api.SIIWrite(theMaster.Id, Id, siiAddr, data, callbackFunc, waitTime, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Write a SII of the specified EtherCAT slave.
        /// </summary>
        /// <param name="siiAddr">The address of the SII.</param>
        /// <param name="data">The data to write to the SII.</param>
        /// <returns>Result code.</returns>
        public Int32 SIIWrite(Int32 siiAddr, Byte[] data)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The blocking SII write also passes false for the trailing flag in every
                    // case.
                    return api.SIIWrite(theMaster.Id, Id, siiAddr, data, false);
                }
            }
            return ErrorCode.DeviceIsNull;
        }
        

        /// <summary>
        /// Read a SII of the specified EtherCAT slave.
        /// </summary>
        /// <param name="siiAddr">The address of the SII.</param>
        /// <param name="len">The length of bytes to read.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SIIRead(Int32 siiAddr, Int32 len, EcSIIReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.SIIRead(theMaster.Id, Id, siiAddr, len, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read a SII of the specified EtherCAT slave.
        /// </summary>
        /// <param name="siiAddr">The address of the SII.</param>
        /// <param name="buff">Buffer to store the data to read.</param>
        /// <returns>Result code.</returns>
        public Int32 SIIRead(Int32 siiAddr, Byte[] buff)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // buff is filled by the library.
                    return api.SIIRead(theMaster.Id, Id, siiAddr, buff);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE read request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readLength">The length of bytes to read.(in bytes)</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.
        /// If another application is specifically communicating with a device on the Ethernet one AoE servers that may be present.
        /// Therefore application needs to indicate the NetID and port number of this device for debugging reason. 
        /// When the value of server response is invalid, see Beckhoff's documents.</param>
        /// <returns>Result code.</returns>
        public Int32 AoERead(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, UInt32 readLength, EcAoEReadCallBackFunc callbackFunc, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoERead(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readLength, callbackFunc, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Send an AoE read request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readLength">The length of bytes to read.(in bytes)</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoERead(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, UInt32 readLength, EcAoEReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Without a sender argument, null is forwarded for the sender.
                    return api.AoERead(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readLength, callbackFunc, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE read request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readAoEBuff">The AoE data buffer to store the read result.</param>
        /// <param name="errCode">The error code returned from the server</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.</param>
        /// <returns>Result code.</returns>
        public Int32 AoERead(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] readAoEBuff, ref UInt32 errCode, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoERead(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readAoEBuff, ref errCode, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }
        
/// <summary>
        /// Send an AoE read request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readAoEBuff">The AoE data buffer to store the read result.</param>
        /// <param name="errCode">The error code returned from the server</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoERead(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] readAoEBuff, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The sender is forwarded as null when not given.
                    return api.AoERead(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readAoEBuff, ref errCode, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE read request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readAoEBuff">The AoE data buffer to store the read result.</param>
        /// <param name="errCode">The error code returned from the server</param>
        /// <returns>Result code.</returns>
        public Int32 AoERead(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] readAoEBuff, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Wait time 0 and a null sender are used as defaults.
                    return api.AoERead(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readAoEBuff, ref errCode, 0, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE write request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] writeAoEData, EcAoEWriteCallBackFunc callbackFunc, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoEWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, writeAoEData, callbackFunc, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Send an AoE write request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] writeAoEData, EcAoEWriteCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // A null sender is passed when the caller omits it.
                    return api.AoEWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, writeAoEData, callbackFunc, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE write request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] writeAoEData, ref UInt32 errCode, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoEWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, writeAoEData, ref errCode, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE write request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] writeAoEData, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The sender defaults to null.
                    return api.AoEWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, writeAoEData, ref errCode, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


/// <summary>
        /// Send an AoE write request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] writeAoEData, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Defaults: wait time 0 and a null sender.
                    return api.AoEWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, writeAoEData, ref errCode, 0, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


        /// <summary>
        /// Send an AoE write control request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="aoeState">The state of the AoE service specified by constants(AoE_STATE_)define below.</param>
        /// <param name="deviceState">The state of the device.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWriteControl(Byte[] targetNetId, UInt16 targetPort, UInt16 aoeState, UInt16 deviceState, Byte[] writeAoEData, EcAoEWriteControlCallBackFunc callbackFunc, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoEWriteControl(theMaster.Id, Id, targetNetId, targetPort, aoeState, deviceState, writeAoEData, callbackFunc, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Send an AoE write control request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="aoeState">The state of the AoE service specified by constants(AoE_STATE_)define below.</param>
        /// <param name="deviceState">The state of the device.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWriteControl(Byte[] targetNetId, UInt16 targetPort, UInt16 aoeState, UInt16 deviceState, Byte[] writeAoEData, EcAoEWriteControlCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The control request goes out with a null sender in this overload.
                    return api.AoEWriteControl(theMaster.Id, Id, targetNetId, targetPort, aoeState, deviceState, writeAoEData, callbackFunc, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE write control request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="aoeState">The state of the AoE service specified by constants(AoE_STATE_)define below.</param>
        /// <param name="deviceState">The state of the device.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWriteControl(Byte[] targetNetId, UInt16 targetPort, UInt16 aoeState, UInt16 deviceState, Byte[] writeAoEData, ref UInt32 errCode, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoEWriteControl(theMaster.Id, Id, targetNetId, targetPort, aoeState, deviceState, writeAoEData, ref errCode, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE write control request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="aoeState">The state of the AoE service specified by constants(AoE_STATE_)define below.</param>
        /// <param name="deviceState">The state of the device.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWriteControl(Byte[] targetNetId, UInt16 targetPort, UInt16 aoeState, UInt16 deviceState, Byte[] writeAoEData, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // sender is null in this form.
                    return api.AoEWriteControl(theMaster.Id, Id, targetNetId, targetPort, aoeState, deviceState, writeAoEData, ref errCode, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


/// <summary>
        /// Send an AoE write control request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="aoeState">The state of the AoE service specified by constants(AoE_STATE_)define below.</param>
        /// <param name="deviceState">The state of the device.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEWriteControl(Byte[] targetNetId, UInt16 targetPort, UInt16 aoeState, UInt16 deviceState, Byte[] writeAoEData, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Wait time 0 and a null sender by default.
                    return api.AoEWriteControl(theMaster.Id, Id, targetNetId, targetPort, aoeState, deviceState, writeAoEData, ref errCode, 0, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


/// <summary>
        /// Send an AoE read-write request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readLength">The length of size to read.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEReadWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, UInt32 readLength, Byte[] writeAoEData, EcAoEReadCallBackFunc callbackFunc, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoEReadWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readLength, writeAoEData, callbackFunc, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Send an AoE read-write request to the specified EtherCAT slave in asynchronous mode.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readLength">The length of size to read.</param>
        /// <param name="writeAoEData">The AoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEReadWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, UInt32 readLength, Byte[] writeAoEData, EcAoEReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // A null sender is forwarded when none is given.
                    return api.AoEReadWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readLength, writeAoEData, callbackFunc, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Send an AoE read-write request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readAoEBuff">The AoE data buffer to store the read result.</param>
        /// <param name="writeAoEData">The AoE data buffer to write.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <param name="sender">The sender's information.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEReadWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] readAoEBuff, Byte[] writeAoEData, ref UInt32 errCode, UInt32 waitTime, EcAoESender sender)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.AoEReadWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readAoEBuff, writeAoEData, ref errCode, waitTime, sender);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Send an AoE read-write request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readAoEBuff">The AoE data buffer to store the read result.</param>
        /// <param name="writeAoEData">The AoE data buffer to write.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEReadWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] readAoEBuff, Byte[] writeAoEData, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The sender defaults to null here.
                    return api.AoEReadWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readAoEBuff, writeAoEData, ref errCode, waitTime, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


/// <summary>
        /// Send an AoE read-write request to the specified EtherCAT slave.
        /// The function doesn't wait for the request to complete, instead return an ERR_PENDING to the user.
        /// You can call this function until it returns a request completion information.
        /// </summary>
        /// <param name="targetNetId">The target NetID.</param>
        /// <param name="targetPort">The target port.</param>
        /// <param name="indexGroup">The group index.</param>
        /// <param name="indexOffset">The offset index.</param>
        /// <param name="readAoEBuff">The AoE data buffer to store the read result.</param>
        /// <param name="writeAoEData">The AoE data buffer to write.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <returns>Result code.</returns>
        public Int32 AoEReadWrite(Byte[] targetNetId, UInt16 targetPort, UInt32 indexGroup, UInt32 indexOffset, Byte[] readAoEBuff, Byte[] writeAoEData, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Read-write with wait time 0 and a null sender.
                    return api.AoEReadWrite(theMaster.Id, Id, targetNetId, targetPort, indexGroup, indexOffset, readAoEBuff, writeAoEData, ref errCode, 0, null);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an SoE of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="driveNo">The drive number.</param>
        /// <param name="elementFlags">The element flags specified by constants(SoE_ELEMENT_)define below.</param>
        /// <param name="idn">The IDN of the SoE.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SoERead(Byte driveNo, Byte elementFlags, UInt16 idn, EcSoEReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.SoERead(theMaster.Id, Id, driveNo, elementFlags, idn, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an SoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="driveNo">The drive number.</param>
        /// <param name="elementFlags">The element flags specified by constants(SoE_ELEMENT_)define below.</param>
        /// <param name="idn">The IDN of the SoE.</param>
        /// <param name="readSoEBuff">The SoE data buffer.</param>
        /// <param name="actualSize">The actual size of the SoE data.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SoERead(Byte driveNo, Byte elementFlags, UInt16 idn, Byte[] readSoEBuff, ref UInt32 actualSize, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // actualSize and errCode are written through ref by the library.
                    return api.SoERead(theMaster.Id, Id, driveNo, elementFlags, idn, readSoEBuff, ref actualSize, ref errCode, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Read an SoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="driveNo">The drive number.</param>
        /// <param name="elementFlags">The element flags specified by constants(SoE_ELEMENT_)define below.</param>
        /// <param name="idn">The IDN of the SoE.</param>
        /// <param name="readSoEBuff">The SoE data buffer.</param>
        /// <param name="actualSize">The actual size of the SoE data.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <returns>Result code.</returns>
        public Int32 SoERead(Byte driveNo, Byte elementFlags, UInt16 idn, Byte[] readSoEBuff, ref UInt32 actualSize, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Wait time 0 is passed when omitted.
                    return api.SoERead(theMaster.Id, Id, driveNo, elementFlags, idn, readSoEBuff, ref actualSize, ref errCode, 0);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write an SoE of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="driveNo">The drive number.</param>
        /// <param name="elementFlags">The element flags specified by constants(SoE_ELEMENT_)define below.</param>
        /// <param name="idn">The IDN of the SoE.</param>
        /// <param name="writeSoEData">The SoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SoEWrite(Byte driveNo, Byte elementFlags, UInt16 idn, Byte[] writeSoEData, EcSoEWriteCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.SoEWrite(theMaster.Id, Id, driveNo, elementFlags, idn, writeSoEData, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write an SoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="driveNo">The drive number.</param>
        /// <param name="elementFlags">The element flags specified by constants(SoE_ELEMENT_)define below.</param>
        /// <param name="idn">The IDN of the SoE.</param>
        /// <param name="writeSoEData">The SoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 SoEWrite(Byte driveNo, Byte elementFlags, UInt16 idn, Byte[] writeSoEData, ref UInt32 errCode, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // errCode is written back through ref.
                    return api.SoEWrite(theMaster.Id, Id, driveNo, elementFlags, idn, writeSoEData, ref errCode, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


/// <summary>
        /// Write an SoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="driveNo">The drive number.</param>
        /// <param name="elementFlags">The element flags specified by constants(SoE_ELEMENT_)define below.</param>
        /// <param name="idn">The IDN of the SoE.</param>
        /// <param name="writeSoEData">The SoE data buffer.</param>
        /// <param name="errCode">The error code returned from the server.</param>
        /// <returns>Result code.</returns>
        public Int32 SoEWrite(Byte driveNo, Byte elementFlags, UInt16 idn, Byte[] writeSoEData, ref UInt32 errCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Without a wait time, 0 is passed.
                    return api.SoEWrite(theMaster.Id, Id, driveNo, elementFlags, idn, writeSoEData, ref errCode, 0);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an VoE of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 VoERead(EcVoEReadCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.VoERead(theMaster.Id, Id, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }
	
        /// <summary>
        /// Read an VoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="vendorId">The vendor ID.</param>
        /// <param name="vendorType">The vendor type.</param>
        /// <param name="readVoEBuff">The VoE data buffer.</param>
        /// <param name="actualSize">The actual size of the VoE data.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 VoERead(ref UInt32 vendorId, ref UInt16 vendorType, Byte[] readVoEBuff, ref UInt32 actualSize, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.VoERead(theMaster.Id, Id, ref vendorId, ref vendorType, readVoEBuff, ref actualSize, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Read an VoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="vendorId">The vendor ID.</param>
        /// <param name="vendorType">The vendor type.</param>
        /// <param name="readVoEBuff">The VoE data buffer.</param>
        /// <param name="actualSize">The actual size of the VoE data.</param>
        /// <returns>Result code.</returns>
        public Int32 VoERead(ref UInt32 vendorId, ref UInt16 vendorType, Byte[] readVoEBuff, ref UInt32 actualSize)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Wait time 0 is used by default; vendorId, vendorType and actualSize are
                    // filled by the library through ref.
                    return api.VoERead(theMaster.Id, Id, ref vendorId, ref vendorType, readVoEBuff, ref actualSize, 0);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


        /// <summary>
        /// Write an VoE of the specified EtherCAT slave in asynchronous secure mode.
        /// </summary>
        /// <param name="vendorId">The vendor ID.</param>
        /// <param name="vendorType">The vendor type.</param>
        /// <param name="writeVoEData">The VoE data buffer.</param>
        /// <param name="callbackFunc">The callback function.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 VoEWrite(UInt32 vendorId, UInt16 vendorType, Byte[] writeVoEData, EcVoEWriteCallBackFunc callbackFunc, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.VoEWrite(theMaster.Id, Id, vendorId, vendorType, writeVoEData, callbackFunc, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Write an VoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="vendorId">The vendor ID.</param>
        /// <param name="vendorType">The vendor type.</param>
        /// <param name="writeVoEData">The VoE data buffer.</param>
        /// <param name="waitTime">The wait time for completion.</param>
        /// <returns>Result code.</returns>
        public Int32 VoEWrite(UInt32 vendorId, UInt16 vendorType, Byte[] writeVoEData, UInt32 waitTime)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    return api.VoEWrite(theMaster.Id, Id, vendorId, vendorType, writeVoEData, waitTime);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Write an VoE of the specified EtherCAT slave.
        /// </summary>
        /// <param name="vendorId">The vendor ID.</param>
        /// <param name="vendorType">The vendor type.</param>
        /// <param name="writeVoEData">The VoE data buffer.</param>
        /// <returns>Result code.</returns>
        public Int32 VoEWrite(UInt32 vendorId, UInt16 vendorType, Byte[] writeVoEData)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Wait time 0 when omitted.
                    return api.VoEWrite(theMaster.Id, Id, vendorId, vendorType, writeVoEData, 0);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Set the state of the EtherCAT slave.
        /// </summary>
        /// <param name="state">The state of the EtherCAt slave.</param>
        /// <param name="errorCode">The communication error code of the EtherCAT slave.</param>
        /// <returns>Result code.</returns>
        public Int32 ChangeSlaveState(EcStateMachine state, ref Int32 errorCode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // errorCode is passed by ref and is written only when a master and library are
                    // present. On the 301 path the caller's value stays as it was.
                    return api.ChangeSlaveState(theMaster.Id, Id, state, ref errorCode);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Set the axis operation mode of the specified axis of the EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to change axis operation mode.</param>
        /// <param name="mode">The operation mode.</param>
        /// <returns>Result code.</returns>
        public Int32 SetAxisMode(Int32 axisIndex, EcOperationMode mode)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // axisIndex is forwarded unchecked; it is not compared with NumOfAxes or with
                    // the 16-entry AxisInfo array here.
                    return api.SetAxisMode(theMaster.Id, Id, axisIndex, mode);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Start Profile Position for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start profile position.</param>
        /// <param name="targetPos">The target position.</param>
        /// <param name="profileVel">The profile velocity for the operation.</param>
        /// <param name="profileAcc">The profile acceleration for the operation.</param>
        /// <param name="profileDec">The profile deceleration for the operation.</param>
        /// <param name="immediately">The target position will be immediately updated(1) or not(0). <remarks> If this parameter is enabled in the drive then the drive will 
        /// immediately start to consider the new position value and will run to the target position using its own profile generator. 
        /// If this parameter is disabled then the drive will not accept the new target position until the last positioning is complete 
        /// and the target reached bit is cleared. If this line is not supported on the drive then this parameter is ignored.</remarks></param>
        /// <param name="relative">Given position is relative.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisPP(Int32 axisIndex, Int32 targetPos, UInt32 profileVel, UInt32 profileAcc, UInt32 profileDec, sbyte immediately, sbyte relative)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // immediately and relative are signed bytes used as 0/1 flags, forwarded as
                    // given.
                    return api.StartAxisPP(theMaster.Id, Id, axisIndex, targetPos, profileVel, profileAcc, profileDec, immediately, relative);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


/// <summary>
        /// Start Profile Position for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start profile position.</param>
        /// <param name="targetPos">The target position.</param>
        /// <param name="profileVel">The profile velocity for the operation.</param>
        /// <param name="profileAcc">The profile acceleration for the operation.</param>
        /// <param name="profileDec">The profile deceleration for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisPP(Int32 axisIndex, Int32 targetPos, UInt32 profileVel, UInt32 profileAcc, UInt32 profileDec)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The short overload calls a separate library overload, so the defaults for
                    // immediately and relative are decided by the library, not here.
                    return api.StartAxisPP(theMaster.Id, Id, axisIndex, targetPos, profileVel, profileAcc, profileDec);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        /// <summary>
        /// Start Profile Velocity for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start profile velocity.</param>
        /// <param name="targetVel">The target velocity.</param>
        /// <param name="profileAcc">The profile acceperation for the operation.</param>
        /// <param name="profileDec">The profile deceleration for the operation.</param>
        /// <param name="maxTorque">The max torque value for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisPV(Int32 axisIndex, Int32 targetVel, UInt32 profileAcc, UInt32 profileDec, UInt16 maxTorque)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // maxTorque is forwarded as given. The overload without it calls a different
                    // library overload.
                    return api.StartAxisPV(theMaster.Id, Id, axisIndex, targetVel, profileAcc, profileDec, maxTorque);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Start Profile Velocity for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start profile velocity.</param>
        /// <param name="targetVel">The target velocity.</param>
        /// <param name="profileAcc">The profile acceperation for the operation.</param>
        /// <param name="profileDec">The profile deceleration for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisPV(Int32 axisIndex, Int32 targetVel, UInt32 profileAcc, UInt32 profileDec)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // The library chooses the torque limit when none is passed.
                    return api.StartAxisPV(theMaster.Id, Id, axisIndex, targetVel, profileAcc, profileDec);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


        /// <summary>
        /// Start Profile Torque for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start profile torque.</param>
        /// <param name="targetTrq">The target torque value for the operation.</param>
        /// <param name="maxMotorSpeed">The max speed of motor.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisTQ(Int32 axisIndex, Int16 targetTrq, UInt32 maxMotorSpeed)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // maxMotorSpeed is passed through unchanged.
                    return api.StartAxisTQ(theMaster.Id, Id, axisIndex, targetTrq, maxMotorSpeed);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Start Profile Torque for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start profile torque.</param>
        /// <param name="targetTrq">The target torque value for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisTQ(Int32 axisIndex, Int16 targetTrq)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // This form leaves the speed limit to the library overload.
                    return api.StartAxisTQ(theMaster.Id, Id, axisIndex, targetTrq);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


        /// <summary>
        /// Start Homing for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start homing.</param>
        /// <param name="method">The homing method.</param>
        /// <param name="switchSpeed">The high speed of the motor to be used in finding the switch.</param>
        /// <param name="zeroSpeed">The low speed of the motor to be used in finding the zero position.</param>
        /// <param name="hmAcc">The homing acceleration value for the operation.</param>
        /// <param name="homeOffset">The home offset value. This parameter may be overridden by a value set in the drive.
        ///     Generally, the value in the drive takes precedent. Consult the drive user manual for details.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisHM(Int32 axisIndex, Int32 method, UInt32 switchSpeed, UInt32 zeroSpeed, UInt32 hmAcc, Int32 homeOffset)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // homeOffset is forwarded as given; the summary notes that the drive's own
                    // value may take precedence.
                    return api.StartAxisHM(theMaster.Id, Id, axisIndex, method, switchSpeed, zeroSpeed, hmAcc, homeOffset);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

/// <summary>
        /// Start Homing for the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to start homing.</param>
        /// <param name="method">The homing method.</param>
        /// <param name="switchSpeed">The switch speed.</param>
        /// <param name="zeroSpeed">The zero speed.</param>
        /// <param name="hmAcc">The homing acceleration value for the operation.</param>
        /// <returns>Result code.</returns>
        public Int32 StartAxisHM(Int32 axisIndex, Int32 method, UInt32 switchSpeed, UInt32 zeroSpeed, UInt32 hmAcc)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Without homeOffset the library overload decides the offset.
                    return api.StartAxisHM(theMaster.Id, Id, axisIndex, method, switchSpeed, zeroSpeed, hmAcc);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


        /// <summary>
        /// Halt the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to halt.</param>
        /// <returns>Result code.</returns>
        public Int32 HaltAxis(Int32 axisIndex)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Halt and release act on one axis of this slave, selected by axisIndex.
                    return api.HaltAxis(theMaster.Id, Id, axisIndex);
                }
            }
            return ErrorCode.DeviceIsNull;
        }


        /// <summary>
        /// Release the halt of the specified EtherCAT slave.
        /// </summary>
        /// <param name="axisIndex">The axis index to release the halt.</param>
        /// <returns>Result code.</returns>
        public Int32 HaltAxisRelease(Int32 axisIndex)
        {
            EcMasterInfo theMaster = master;
            if (theMaster != null)
            {
                Ecat api = theMaster.lib;
                if (api != null)
                {
                    // Forwards the release for the same master Id, slave Id and axisIndex pairing
                    // that HaltAxis uses.
                    return api.HaltAxisRelease(theMaster.Id, Id, axisIndex);
                }
            }
            return ErrorCode.DeviceIsNull;
        }

        #endregion
    }
}
