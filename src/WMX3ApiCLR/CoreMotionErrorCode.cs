/*
 * Defines the numeric error codes for core motion operations as public int constants on a class
 * derived from ErrorCode. The values run from 65536 to 65669 in steps of one, 134 codes in all,
 * with no gaps or repeats within this class. A returned int can be matched against these names by
 * plain equality.
 */
namespace WMX3ApiCLR {
  /// <summary>
  /// These are const fields, so each value is copied into every calling assembly at compile time.
  /// Renumbering one here does not reach code built against the old value until that code is
  /// recompiled.
  /// </summary>
  public class CoreMotionErrorCode : WMX3ApiCLR.ErrorCode {
    /// <summary>
    /// Each value is written as a literal, not computed, so reordering these lines changes no
    /// number. Giving a new code the next unused number after 65669 keeps the run unbroken and
    /// leaves every existing value where it is.
    /// </summary>
    public const int ParameterSettingsInvalid = 65536;
    public const int ServoOnError = 65537;
    public const int SyncAxisSingleTurnMismatch = 65538;
    public const int PositionNotPassed = 65539;
    public const int NotPausedDuringHoming = 65540;
    public const int OpenWaitEventError = 65541;
    public const int ParameterFileParseError = 65542;
    public const int SyncGroupIDOutOfRange = 65543;
    public const int SyncGroupMasterAxisUndefined = 65544;
    public const int ReferenceAxisOfActiveCompensation = 65545;
    public const int CurrentEmergencyStopLevelIsHigher = 65546;
    public const int AcyclicStatusError = 65547;
    public const int AxisExecutingPhaseShift = 65548;
    public const int AxisSettingSyncGearRatio = 65549;
    public const int NotSynchronizedToSpecifiedMasterAxis = 65550;
    public const int OpenWaitSharedMemoryError = 65551;
    public const int WaitEngineError = 65552;
    public const int IsSyncSlave = 65553;
    public const int IsSyncMaster = 65554;
    public const int IsCombineSyncMaster = 65555;
    /// <summary>
    /// The names from NotServoOn to NotHomeState describe axis state or mode preconditions.
    /// Combined names such as NotIdleOrPosState get a code of their own. The values are
    /// consecutive, not bit flags, so ORing 65557 with 65558 does not produce a meaningful third
    /// code.
    /// </summary>
    public const int NotServoOn = 65556;
    public const int NotIdleOrPosState = 65557;
    public const int NotPosState = 65558;
    public const int NotIdleOrJogState = 65559;
    public const int NotIdleOrVelocityState = 65560;
    public const int NotIdleOrIntplState = 65561;
    public const int NotIdleOrPosOrJogState = 65562;
    public const int NotPosOrJogOrVelocityState = 65563;
    public const int NotJogState = 65564;
    public const int NotTorqueState = 65565;
    public const int NotIdleOrTorqueState = 65566;
    public const int NotIdleOrSyncState = 65567;
    public const int NotECAMState = 65568;
    public const int NotDancerControlState = 65569;
    public const int NotIdleOrDancerControlState = 65570;
    public const int NotPosMode = 65571;
    public const int NotVelocityMode = 65572;
    public const int NotTrqMode = 65573;
    public const int NotPosOrVelocityMode = 65574;
    public const int NotSyncSlave = 65575;
    public const int NotHomeState = 65576;
    public const int AxisNotPaused = 65577;
    /// <summary>
    /// This run, through TriggerValueArgumentOutOfRange at 65595, has one code per named argument.
    /// The code alone therefore tells a caller which argument name was rejected, without any extra
    /// data.
    /// </summary>
    public const int AxisArgumentOutOfRange = 65578;
    public const int ProfileArgumentOutOfRange = 65579;
    public const int PositionArgumentOutOfRange = 65580;
    public const int VelocityArgumentOutOfRange = 65581;
    public const int AccArgumentOutOfRange = 65582;
    public const int DecArgumentOutOfRange = 65583;
    public const int JerkAccArgumentOutOfRange = 65584;
    public const int JerkDecArgumentOutOfRange = 65585;
    public const int JerkAccRatioArgumentOutOfRange = 65586;
    public const int JerkDecRatioArgumentOutOfRange = 65587;
    public const int StartingVelocityArgumentOutOfRange = 65588;
    public const int EndVelocityArgumentOutOfRange = 65589;
    public const int SecondVelocityArgumentOutOfRange = 65590;
    public const int RunTimeArgumentOutOfRange = 65591;
    public const int TimeArgumentOutOfRange = 65592;
    public const int TriggerTypeArgumentOutOfRange = 65593;
    public const int TriggerAxisArgumentOutOfRange = 65594;
    public const int TriggerValueArgumentOutOfRange = 65595;
    public const int TriggerTypeNotSupported = 65596;
    public const int AccDecCouldNotBeCalculated = 65597;
    public const int NoFreeVirtualAxis = 65598;
    public const int NoFreeVirtualAxisAddlData = 65599;
    public const int AxisNotSingleTurn = 65600;
    public const int AxisIsSingleTurn = 65601;
    /// <summary>
    /// Codes whose names begin with Profile sit together from 65602 to 65614.
    /// ProfileTypeNotSupported is 65617 and comes after PointCountOutOfRange and WaitTimeout.
    /// Grouping by name prefix therefore does not match grouping by numeric range.
    /// </summary>
    public const int ProfileErrorOnTargetPos = 65602;
    public const int ProfileUsageError = 65603;
    public const int ProfileAccelerationIsInvalid = 65604;
    public const int ProfileDecelerationIsInvalid = 65605;
    public const int ProfileJerkIsInvalid = 65606;
    public const int ProfileVelocityIsInvalid = 65607;
    public const int ProfileNullCalculation = 65608;
    public const int ProfileNoMotion = 65609;
    public const int ProfileUserRangeIsInvalid = 65610;
    public const int OtherProfileError = 65611;
    public const int ProfileUnknownError = 65612;
    public const int ProfileSetupFailed = 65613;
    public const int ProfileCancelOvertravel = 65614;
    public const int PointCountOutOfRange = 65615;
    public const int WaitTimeout = 65616;
    public const int ProfileTypeNotSupported = 65617;
    public const int AxisMismatch = 65618;
    public const int NoRotationalMotion = 65619;
    public const int DeviceIDError = 65620;
    public const int InvalidAxis = 65621;
    /// <summary>
    /// The Channel codes fill 65622 to 65629 with nothing else between them. A range test on those
    /// two bounds matches every Channel code in this class and no other.
    /// </summary>
    public const int ChannelExecutingCommands = 65622;
    public const int ChannelIsNotExecutingCommands = 65623;
    public const int ChannelNotEnoughSpace = 65624;
    public const int ChannelIsStopping = 65625;
    public const int ChannelIsNotStopped = 65626;
    public const int ChannelBufferMemoryNotAllocated = 65627;
    public const int ChannelBufferMemoryAlreadyAllocated = 65628;
    public const int ChannelBufferMemoryFailedToAllocate = 65629;
    public const int ProcessingOverride = 65630;
    public const int CircularInterpolationArgumentOutOfRange = 65631;
    public const int EmergencyStopSignalOn = 65632;
    public const int SyncGroupDoesNotContainAxis = 65633;
    public const int SyncGroupParameterOutOfRange = 65634;
    public const int CurrentAxisCommandModeNotSupported = 65635;
    public const int MasterAxisOutOfRange = 65636;
    public const int SlaveAxisOutOfRange = 65637;
    public const int SlaveAxisCountOutOfRange = 65638;
    public const int EnabledArgumentOutOfRange = 65639;
    public const int MovingAverageTimeArgumentOutOfRange = 65640;
    public const int NumEventsOutOfRange = 65641;
    public const int RegisterNumberOutOfRange = 65642;
    public const int SyncGearRatioOutOfRange = 65643;
    public const int PosChangePerCycleOutOfRange = 65644;
    public const int MaxTorqueLimitOutOfRange = 65645;
    public const int TorqueArgumentOutOfRange = 65646;
    public const int MaxMotorSpeedOutOfRange = 65647;
    public const int RampCycleTimeOutOfRange = 65648;
    public const int RampRateOutOfRange = 65649;
    /// <summary>
    /// Circular interpolation has codes from 65650 to 65655, plus
    /// CircularInterpolationArgumentOutOfRange earlier at 65631. A range test on 65650 to 65655
    /// alone would miss that one.
    /// </summary>
    public const int CircularInterpolationTypeOutOfRange = 65650;
    public const int CircularInterpolationCenterPosTooCloseToInitialPos = 65651;
    public const int CircularInterpolationEndPosTooCloseToInitialPos = 65652;
    public const int CircularInterpolationThroughPosTooCloseToInitialPos = 65653;
    public const int CircularInterpolationThroughPosTooCloseToEndPos = 65654;
    public const int CircularInterpolationPathGenerationError = 65655;
    /// <summary>
    /// The three helical codes, 65656 to 65658, sit right after the circular ones, with no
    /// ArgumentOutOfRange counterpart.
    /// </summary>
    public const int HelicalInterpolationTypeOutOfRange = 65656;
    public const int HelicalInterpolationCenterPosTooCloseToInitialPos = 65657;
    public const int HelicalInterpolationPathGenerationError = 65658;
    public const int AxisCommandModeOutOfRange = 65659;
    /// <summary>
    /// These four detection codes, 65660 to 65663, are contiguous and share the Unsupported suffix.
    /// </summary>
    public const int ZPulseDetectionUnsupported = 65660;
    public const int TouchProbeDetectionUnsupported = 65661;
    public const int HomeSwitchDetectionUnsupported = 65662;
    public const int LimitSwitchDetectionUnsupported = 65663;
    /// <summary>
    /// PointTimeOutOfRange and PointTimeNotIncreasing are numbered well after PointCountOutOfRange
    /// at 65615, so point-related codes are not contiguous either.
    /// </summary>
    public const int PointTimeOutOfRange = 65664;
    public const int PointTimeNotIncreasing = 65665;
    public const int AxisSoftAlarm = 65666;
    public const int NotClosedLoopControlState = 65667;
    public const int NotIdleOrClosedLoopControlState = 65668;
    /// <summary>
    /// This is the highest code in the class: 65669 minus 65536 plus 1 gives the count of 134.
    /// </summary>
    public const int SetServoOnTimeout = 65669;
  }
}
