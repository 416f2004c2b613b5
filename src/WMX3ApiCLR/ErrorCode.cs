/*
 * Names integer result codes as public constants so callers can compare a returned int against
 * them. Apart from None, which is 0, the values fall into three contiguous runs: 256 through 342,
 * 1280 through 1292 and 1536 through 1586. No value is repeated. Because the members are const int
 * rather than an enum, any int compares and switches against them without a cast. A number not
 * listed here still passes through as a plain int.
 */
using WMX3ApiCLR;

namespace WMX3ApiCLR
{
    /// <summary>
    /// Members are const, so the C# compiler copies each value into every assembly that uses it; a
    /// changed number here reaches callers only after they are rebuilt.
    /// </summary>
    public class ErrorCode
    {
        /// <summary>
        /// Zero is the only value outside the three runs, so a check such as result !=
        /// ErrorCode.None separates it from every other code listed here.
        /// </summary>
        public const int None = 0;
        /// <summary>
        /// The first run starts at 256 and rises by one per member, 87 members up to
        /// ApiLogGetStatusError at 342; a returned 270, for example, lands inside this run and
        /// matches APIChannelTimeOut.
        /// </summary>
        public const int StartProcessFailed = 256;
        public const int StartProcessNull = 257;
        public const int StartProcessMaxInstance = 258;
        public const int StartProcessLockError = 259;
        public const int StartProcessWaitEventFailed = 260;
        public const int StartProcessWaitTimeout = 261;
        public const int MemoryAllocFailed = 262;
        public const int IMLibIsNotRunning = 263;
        public const int ControlChannelLockFailed = 264;
        public const int ControlChannelEventFailed = 265;
        public const int ControlChannelWaitEventFailed = 266;
        public const int ControlChannelSharedMemoryFailed = 267;
        public const int ControlChannelLockWaitTimeOut = 268;
        public const int APIChannelError = 269;
        public const int APIChannelTimeOut = 270;
        public const int StatusChannelError = 271;
        public const int RtssFileNotFoundError = 272;
        public const int RtssStartError = 273;
        public const int RequestChannelTimeOut = 274;
        public const int FreeChannelTimeOut = 275;
        public const int CloseDeviceTimeOut = 276;
        public const int RequestChannelFailed = 277;
        public const int ReachMaxChannelNumber = 278;
        public const int FreeChannelFailed = 279;
        public const int InvalidChannelId = 280;
        public const int CloseDeviceFailed = 281;
        public const int StatusChannelNull = 282;
        public const int StatusChannelIdError = 283;
        public const int StatusSharedMemoryChannelIndexError = 284;
        public const int StatusChannelGettingInitialData = 285;
        public const int RequestQueueFailed = 286;
        public const int InvalidQueueId = 287;
        public const int InvalidQueueSize = 288;
        public const int RequestQueueTimeout = 289;
        public const int InvalidQueue = 290;
        public const int FreeQueueTimeout = 291;
        public const int InvalidQueueControlCommand = 292;
        public const int ControlQueueTimeout = 293;
        public const int SetQueueOptionsTimeout = 294;
        public const int FreeQueueFailed = 295;
        public const int RequestQueueIDAlreadyUsed = 296;
        public const int CreateDeviceLockError = 297;
        public const int CloseDeviceLockError = 298;
        public const int SetDeviceNameTimeout = 299;
        public const int GetActiveDeviceTimeout = 300;
        public const int DeviceIsNull = 301;
        public const int InvalidModuleId = 302;
        public const int InvalidDeterMode = 303;
        public const int NoSupportedFunction = 304;
        public const int CommandInvalidQueueId = 305;
        public const int CommandQueueAddFailed = 306;
        public const int CommandQueueIsFull = 307;
        public const int CommandQueueAddTimeOut = 308;
        public const int IMVersionMismatch = 309;
        public const int ModuleVersionMismatch = 310;
        public const int CommandIdLockError = 311;
        public const int CommandIdGetError = 312;
        public const int CallbackMallocFailed = 313;
        public const int CallbackThreadNull = 314;
        public const int CallbackThreadError = 315;
        public const int CallbackThreadTimeOut = 316;
        public const int IMLibNullParam = 317;
        public const int IMLibInvalidParam = 318;
        public const int ConflictingErrorCode = 319;
        public const int UtilDataChnlSizeTooSmall = 320;
        public const int UtilBuffAndDataSizeDiff = 321;
        public const int UtilNoEnoughDataChnlSize = 322;
        public const int UtilReachMaxDataChnlSize = 323;
        public const int UtilIndexOutOfRange = 324;
        public const int UtilInitFailed = 325;
        public const int UtilLockFailed = 326;
        public const int UtilQueueFull = 327;
        public const int UtilQueueEmpty = 328;
        public const int UtilBufferSizeNotEnough = 329;
        public const int WaitForDeviceEventTimeout = 330;
        public const int DeviceEventProcessFailed = 331;
        public const int ImCommandNotMatched = 332;
        public const int ApiLogCreateQueueFailed = 333;
        public const int ApiLogIsNotSet = 334;
        public const int ApiLogIsRunning = 335;
        public const int ApiLogIsNotRunning = 336;
        public const int ApiLogQueueError = 337;
        public const int ApiLogOpenFileFailed = 338;
        public const int ApiLogWriteFileFailed = 339;
        public const int ApiLogReadFileFailed = 340;
        public const int ApiLogFolderNotExist = 341;
        /// <summary>
        /// Values 343 through 1279 carry no name here, so a result in that gap matches none of
        /// these constants.
        /// </summary>
        public const int ApiLogGetStatusError = 342;
        /// <summary>
        /// The second run holds 13 members, 1280 through 1292, again one apart in declaration
        /// order.
        /// </summary>
        public const int SystemError = 1280;
        public const int SystemIsNoRunning = 1281;
        public const int SystemInitializationNotDone = 1282;
        public const int EngineNotStartedInSpecifiedTime = 1283;
        public const int EngineNotStoppedInSpecifiedTime = 1284;
        public const int CommNotStartedInSpecifiedTime = 1285;
        public const int CommNotStoppedInSpecifiedTime = 1286;
        public const int ModuleIsNotLoaded = 1287;
        public const int StartCommunicationError = 1288;
        public const int DeviceIsNotInUse = 1289;
        public const int SetDeviceEventFailed = 1290;
        public const int ResetDeviceEventFailed = 1291;
        /// <summary>
        /// Values 1293 through 1535 are likewise unnamed before the third run begins.
        /// </summary>
        public const int WaitForDeviceEventFailed = 1292;
        /// <summary>
        /// The third run opens at 1536 and continues one per member through 1586, 51 members in
        /// all; for example, 1547 is AxisOutOfRange and 1549 is DuplicateAxis.
        /// </summary>
        public const int Reserved = 1536;
        public const int CommNotStarted = 1537;
        public const int CommNotStopped = 1538;
        public const int VersionCheckError = 1539;
        public const int CallbackFuncError = 1540;
        public const int CallbackFuncTimeOut = 1541;
        public const int CallbackFuncInvalidState = 1542;
        public const int CallbackFuncInvalidMode = 1543;
        public const int MissingRequiredRtdll = 1544;
        public const int BusyReceivingAnotherAPICommand = 1545;
        public const int NotIdleState = 1546;
        /// <summary>
        /// Each member states its value explicitly, so reordering these lines leaves every code
        /// unchanged, while an edited literal changes what callers compare against.
        /// </summary>
        public const int AxisOutOfRange = 1547;
        public const int AxisCountOutOfRange = 1548;
        public const int DuplicateAxis = 1549;
        public const int IOAddressOutOfRange = 1550;
        public const int IOSizeOutOfRange = 1551;
        public const int ChannelOutOfRange = 1552;
        public const int ChannelUninitialized = 1553;
        public const int ChannelInUse = 1554;
        public const int ArgumentOutOfRange = 1555;
        public const int ArgumentIsNull = 1556;
        public const int PrevSettingsBeingApplied = 1557;
        public const int ParamOutOfRange = 1558;
        public const int IDOutOfRange = 1559;
        public const int IDNotDefined = 1560;
        public const int ResourceInUse = 1561;
        public const int FileOperationFailed = 1562;
        public const int StartingPreviousCommand = 1563;
        public const int StringConversionError = 1564;
        public const int NoMotion = 1565;
        public const int ServoOffline = 1566;
        public const int ServoOff = 1567;
        public const int AxisAmpAlarm = 1568;
        public const int AxisSoftLimit = 1569;
        public const int AxisNearLimit = 1570;
        public const int AxisExternalLimit = 1571;
        public const int AxisHardLimit = 1572;
        public const int UserMemoryAddressOutOfRange = 1573;
        public const int UserMemorySizeOutOfRange = 1574;
        public const int InvalidCommandProcessingMode = 1575;
        public const int InterruptMismatch = 1576;
        /// <summary>
        /// ErrorCodeNotDefined is an ordinary member of the run at 1577; nothing in this class maps
        /// unlisted numbers to it, so an int outside the named values keeps its own value.
        /// </summary>
        public const int ErrorCodeNotDefined = 1577;
        public const int BufferTooSmall = 1578;
        public const int RequestedBufferTooLarge = 1579;
        public const int RequestedBufferTooSmall = 1580;
        public const int ModuleIDOutOfRange = 1581;
        public const int UpdatesListUninitialized = 1582;
        public const int UpdatesListDoesNotMatchInstalledUpdates = 1583;
        public const int UpdatesListTimeout = 1584;
        public const int ChannelCountOutOfRange = 1585;
        /// <summary>
        /// UnknownError at 1586 is the highest value in this class. A new member placed after it
        /// takes 1587 if the third run is to stay contiguous. Reusing an existing number would make
        /// two names compare equal.
        /// </summary>
        public const int UnknownError = 1586;
    }
}
