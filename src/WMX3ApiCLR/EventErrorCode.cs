/*
 * Error codes for the event API, added as constants on a subclass of ErrorCode.
 */
namespace WMX3ApiCLR
{
    public class EventErrorCode : ErrorCode
    {
        /// <summary>
        /// Codes run consecutively from 0x16000 here to 0x1601a (IntervalOutOfRange), 27 values
        /// with no gaps. As const ints, they are inlined into callers at compile time, so
        /// renumbering one needs dependent code rebuilt.
        /// </summary>
        public const int MaxEventDefinitionsDefined = 0x16000;
        public const int MaxEventInputsDefined = 0x16001;
        public const int MaxEventOutputsDefined = 0x16002;
        public const int MaxEventBitArrayUsed = 0x16003;
        public const int IDOutOfRange = 0x16004;
        public const int IDNotDefined = 0x16005;
        public const int IDBusyUpdating = 0x16006;
        public const int ChannelUninitialized = 0x16007;
        public const int IDInUse = 0x16008;
        public const int HardTouchProbeChannelOutOfRange = 0x16009;
        public const int EventInDataSizeOutOfRange = 0x1600a;
        public const int EventOutDataSizeOutOfRange = 0x1600b;
        public const int EventConfigureOfModuleDataSizeOutOfRange = 0x1600c;
        public const int EventNotDefined = 0x1600d;
        public const int EventInputModuleIdNotMatched = 0x1600e;
        public const int EventOutputModuleIdNotMatched = 0x1600f;
        public const int EventInputDataAllocateFailed = 0x16010;
        public const int EventOutputDataAllocateFailed = 0x16011;
        public const int GetFunctionDoesNotMatchSetFunction = 0x16012;
        public const int ChannelEnabled = 0x16013;
        public const int InterruptIdForActiveChannelError = 0x16014;
        public const int InvalidModuleID = 0x16015;
        public const int EventIsEnabled = 0x16016;
        public const int EventIsClearing = 0x16017;
        public const int SourceTypeOutOfRange = 0x16018;
        public const int PointCountOutOfRange = 0x16019;
        public const int IntervalOutOfRange = 0x1601a;
    }
};
