/*
 * Describes one motion-event trigger condition. The public InputFunction field holds a
 * CoreMotionEventInputType selector, and each of its 24 values has a property of matching name
 * that holds that condition's argument object. Each argument property creates its backing object
 * on first read, so callers can set fields straight through the property without constructing
 * anything. Nothing in this class ties the selector to the properties: a caller sets InputFunction
 * and fills the matching property, and the other slots stay null until they are read.
 * GetInputModuleId reports the fixed number 10 unless a derived class overrides it.
 */
namespace WMX3ApiCLR {
  using System;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// The class declares no constructor. A new instance therefore starts with InputFunction equal to
  /// EqualPos (value 0) and every argument slot null.
  /// </summary>
  public class CoreMotionEventInput : WMX3ApiCLR.EventInput {
    
    /// <summary>
    /// These are the backing fields for the argument properties, one per enum member. Each stays
    /// null until its property is read or assigned, so condition types that are never touched are
    /// never allocated.
    /// </summary>
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualPos _Input_EqualPos;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPos _Input_GreaterPos;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessPos _Input_LessPos;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualVelocity _Input_EqualVelocity;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterVelocity _Input_GreaterVelocity;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessVelocity _Input_LessVelocity;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualTrq _Input_EqualTrq;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterTrq _Input_GreaterTrq;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessTrq _Input_LessTrq;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualPosTargetAxis _Input_EqualPosTargetAxis;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPosTargetAxis _Input_GreaterPosTargetAxis;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessPosTargetAxis _Input_LessPosTargetAxis;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_OpState _Input_OpState;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_AxisCmdMode _Input_AxisCmdMode;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_InPos _Input_InPos;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_PosSET _Input_PosSET;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_DelayedPosSET _Input_DelayedPosSET;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CommandDistributedEnd _Input_CommandDistributedEnd;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_RemainingTime _Input_RemainingTime;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_RemainingDistance _Input_RemainingDistance;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CompletedTime _Input_CompletedTime;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CompletedDistance _Input_CompletedDistance;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_DistanceToTarget _Input_DistanceToTarget;
    
    private WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPositionError _Input_GreaterPositionError;
    
    /// <summary>
    /// As an enum field, this selector defaults to 0, which is EqualPos. Changing it neither clears
    /// nor creates any argument object, so objects filled in for an earlier selector stay attached
    /// to the instance.
    /// </summary>
    public WMX3ApiCLR.CoreMotionEventInput.CoreMotionEventInputType InputFunction;
    
    /// <summary>
    /// The getter builds a default EqualPos argument object when the slot is null, so it never
    /// returns null. A chain such as input.Input_EqualPos.Pos = 5.0 therefore writes into the
    /// stored instance. The setter stores the caller's reference as is, so later edits to that
    /// object show through here. Assigning null just makes the next read build a fresh, zeroed
    /// object. The other 23 properties follow the same pattern.
    /// </summary>
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualPos Input_EqualPos {
      get {
        // Any read allocates when the slot is empty. The getter therefore cannot be used to test
        // whether arguments were ever supplied, because reading the property itself fills the
        // slot.
        if ((this._Input_EqualPos == null)) {
          this._Input_EqualPos = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualPos();
        }
        return this._Input_EqualPos;
      }
      set {
        this._Input_EqualPos = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPos Input_GreaterPos {
      get {
        if ((this._Input_GreaterPos == null)) {
          this._Input_GreaterPos = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPos();
        }
        return this._Input_GreaterPos;
      }
      set {
        this._Input_GreaterPos = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessPos Input_LessPos {
      get {
        if ((this._Input_LessPos == null)) {
          this._Input_LessPos = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessPos();
        }
        return this._Input_LessPos;
      }
      set {
        this._Input_LessPos = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualVelocity Input_EqualVelocity {
      get {
        if ((this._Input_EqualVelocity == null)) {
          this._Input_EqualVelocity = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualVelocity();
        }
        return this._Input_EqualVelocity;
      }
      set {
        this._Input_EqualVelocity = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterVelocity Input_GreaterVelocity {
      get {
        if ((this._Input_GreaterVelocity == null)) {
          this._Input_GreaterVelocity = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterVelocity();
        }
        return this._Input_GreaterVelocity;
      }
      set {
        this._Input_GreaterVelocity = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessVelocity Input_LessVelocity {
      get {
        if ((this._Input_LessVelocity == null)) {
          this._Input_LessVelocity = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessVelocity();
        }
        return this._Input_LessVelocity;
      }
      set {
        this._Input_LessVelocity = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualTrq Input_EqualTrq {
      get {
        if ((this._Input_EqualTrq == null)) {
          this._Input_EqualTrq = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualTrq();
        }
        return this._Input_EqualTrq;
      }
      set {
        this._Input_EqualTrq = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterTrq Input_GreaterTrq {
      get {
        if ((this._Input_GreaterTrq == null)) {
          this._Input_GreaterTrq = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterTrq();
        }
        return this._Input_GreaterTrq;
      }
      set {
        this._Input_GreaterTrq = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessTrq Input_LessTrq {
      get {
        if ((this._Input_LessTrq == null)) {
          this._Input_LessTrq = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessTrq();
        }
        return this._Input_LessTrq;
      }
      set {
        this._Input_LessTrq = value;
      }
    }
    
    /// <summary>
    /// This is the first of three properties, matching enum values 9 to 11, whose argument objects
    /// carry both an Axis and a TargetAxis field.
    /// </summary>
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualPosTargetAxis Input_EqualPosTargetAxis {
      get {
        if ((this._Input_EqualPosTargetAxis == null)) {
          this._Input_EqualPosTargetAxis = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_EqualPosTargetAxis();
        }
        return this._Input_EqualPosTargetAxis;
      }
      set {
        this._Input_EqualPosTargetAxis = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPosTargetAxis Input_GreaterPosTargetAxis {
      get {
        if ((this._Input_GreaterPosTargetAxis == null)) {
          this._Input_GreaterPosTargetAxis = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPosTargetAxis();
        }
        return this._Input_GreaterPosTargetAxis;
      }
      set {
        this._Input_GreaterPosTargetAxis = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessPosTargetAxis Input_LessPosTargetAxis {
      get {
        if ((this._Input_LessPosTargetAxis == null)) {
          this._Input_LessPosTargetAxis = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_LessPosTargetAxis();
        }
        return this._Input_LessPosTargetAxis;
      }
      set {
        this._Input_LessPosTargetAxis = value;
      }
    }
    
    /// <summary>
    /// The OpState and AxisCmdMode arguments hold enum-typed fields, OperationState and
    /// AxisCommandMode, rather than a numeric threshold.
    /// </summary>
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_OpState Input_OpState {
      get {
        if ((this._Input_OpState == null)) {
          this._Input_OpState = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_OpState();
        }
        return this._Input_OpState;
      }
      set {
        this._Input_OpState = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_AxisCmdMode Input_AxisCmdMode {
      get {
        if ((this._Input_AxisCmdMode == null)) {
          this._Input_AxisCmdMode = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_AxisCmdMode();
        }
        return this._Input_AxisCmdMode;
      }
      set {
        this._Input_AxisCmdMode = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_InPos Input_InPos {
      get {
        if ((this._Input_InPos == null)) {
          this._Input_InPos = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_InPos();
        }
        return this._Input_InPos;
      }
      set {
        this._Input_InPos = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_PosSET Input_PosSET {
      get {
        if ((this._Input_PosSET == null)) {
          this._Input_PosSET = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_PosSET();
        }
        return this._Input_PosSET;
      }
      set {
        this._Input_PosSET = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_DelayedPosSET Input_DelayedPosSET {
      get {
        if ((this._Input_DelayedPosSET == null)) {
          this._Input_DelayedPosSET = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_DelayedPosSET();
        }
        return this._Input_DelayedPosSET;
      }
      set {
        this._Input_DelayedPosSET = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CommandDistributedEnd Input_CommandDistributedEnd {
      get {
        if ((this._Input_CommandDistributedEnd == null)) {
          this._Input_CommandDistributedEnd = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CommandDistributedEnd();
        }
        return this._Input_CommandDistributedEnd;
      }
      set {
        this._Input_CommandDistributedEnd = value;
      }
    }
    
    /// <summary>
    /// Input_RemainingTime, Input_RemainingDistance, Input_CompletedTime, Input_CompletedDistance
    /// and Input_DistanceToTarget return objects that share one layout: Axis, Invert, a double
    /// threshold and DisableIdleAxisTrigger.
    /// </summary>
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_RemainingTime Input_RemainingTime {
      get {
        if ((this._Input_RemainingTime == null)) {
          this._Input_RemainingTime = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_RemainingTime();
        }
        return this._Input_RemainingTime;
      }
      set {
        this._Input_RemainingTime = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_RemainingDistance Input_RemainingDistance {
      get {
        if ((this._Input_RemainingDistance == null)) {
          this._Input_RemainingDistance = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_RemainingDistance();
        }
        return this._Input_RemainingDistance;
      }
      set {
        this._Input_RemainingDistance = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CompletedTime Input_CompletedTime {
      get {
        if ((this._Input_CompletedTime == null)) {
          this._Input_CompletedTime = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CompletedTime();
        }
        return this._Input_CompletedTime;
      }
      set {
        this._Input_CompletedTime = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CompletedDistance Input_CompletedDistance {
      get {
        if ((this._Input_CompletedDistance == null)) {
          this._Input_CompletedDistance = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_CompletedDistance();
        }
        return this._Input_CompletedDistance;
      }
      set {
        this._Input_CompletedDistance = value;
      }
    }
    
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_DistanceToTarget Input_DistanceToTarget {
      get {
        if ((this._Input_DistanceToTarget == null)) {
          this._Input_DistanceToTarget = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_DistanceToTarget();
        }
        return this._Input_DistanceToTarget;
      }
      set {
        this._Input_DistanceToTarget = value;
      }
    }
    
    /// <summary>
    /// This is the last lazily created slot. A fresh object from it holds Axis 0, PosError 0.0 and
    /// 0 in both byte fields.
    /// </summary>
    public WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPositionError Input_GreaterPositionError {
      get {
        if ((this._Input_GreaterPositionError == null)) {
          this._Input_GreaterPositionError = new WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments_GreaterPositionError();
        }
        return this._Input_GreaterPositionError;
      }
      set {
        this._Input_GreaterPositionError = value;
      }
    }
    
    /// <summary>
    /// Returns the constant 10 for every instance of this class. Because the method is virtual, a
    /// subclass can report a different number, and calls made through a base-typed reference reach
    /// that override.
    /// </summary>
    public virtual int GetInputModuleId() {
      return 10;
    }
    
    /// <summary>
    /// The values run from 0 to 23 with no gaps, one per argument property and with matching names.
    /// Because the values are written out explicitly, adding a member after 23 leaves every
    /// existing number unchanged.
    /// </summary>
    public enum CoreMotionEventInputType {
      
      EqualPos = 0,
      
      GreaterPos = 1,
      
      LessPos = 2,
      
      EqualVelocity = 3,
      
      GreaterVelocity = 4,
      
      LessVelocity = 5,
      
      EqualTrq = 6,
      
      GreaterTrq = 7,
      
      LessTrq = 8,
      
      /// <summary>
      /// Values 9 to 11 are the target-axis counterparts of values 0 to 2. Their argument classes
      /// add TargetAxis and Offset to the fields of the plain position classes.
      /// </summary>
      EqualPosTargetAxis = 9,
      
      GreaterPosTargetAxis = 10,
      
      LessPosTargetAxis = 11,
      
      OpState = 12,
      
      AxisCmdMode = 13,
      
      InPos = 14,
      
      PosSET = 15,
      
      DelayedPosSET = 16,
      
      CommandDistributedEnd = 17,
      
      RemainingTime = 18,
      
      RemainingDistance = 19,
      
      CompletedTime = 20,
      
      CompletedDistance = 21,
      
      DistanceToTarget = 22,
      
      GreaterPositionError = 23,
    }
    
    /// <summary>
    /// This is the common base of all 24 argument classes. It declares no fields and gives every
    /// argument object the same IDisposable implementation.
    /// </summary>
    public class InputFunctionArguments : System.IDisposable {
      
      /// <summary>
      /// This is a virtual hook for derived classes, and its body here is empty. MarshalAs U1 marks
      /// the bool parameter as a one-byte value for interop marshalling.
      /// </summary>
      protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      }
      
      /// <summary>
      /// Runs the hook with disposing set to true, then calls GC.SuppressFinalize so the runtime
      /// skips any finalizer for this object. Calling it again simply repeats those two steps.
      /// </summary>
      public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    }
    
    /// <summary>
    /// None of the fields has an initializer. A new object therefore holds Axis 0, AxisCommandMode
    /// equal to the value 0 of that enum, and 0 in UseFeedback and Invert. The byte fields accept
    /// any value from 0 to 255, and nothing in this class restricts them to 0 or 1.
    /// </summary>
    public class InputFunctionArguments_AxisCmdMode : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public WMX3ApiCLR.AxisCommandMode AxisCommandMode;
      
      public byte UseFeedback;
      
      public byte Invert;
    }
    
    /// <summary>
    /// This class carries only an axis number and an Invert byte. The PosSET and DelayedPosSET
    /// argument classes have exactly this two-field shape.
    /// </summary>
    public class InputFunctionArguments_CommandDistributedEnd : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
    }
    
    public class InputFunctionArguments_CompletedDistance : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
      
      /// <summary>
      /// Distance is stored as given, with no range check in this class, so a negative value or NaN
      /// is kept unchanged.
      /// </summary>
      public double Distance;
      
      public byte DisableIdleAxisTrigger;
    }
    
    public class InputFunctionArguments_CompletedTime : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
      
      /// <summary>
      /// TimeMilliseconds is a double, so a fractional value such as 2.5 is kept exactly as
      /// assigned rather than rounded to whole milliseconds.
      /// </summary>
      public double TimeMilliseconds;
      
      public byte DisableIdleAxisTrigger;
    }
    
    public class InputFunctionArguments_DelayedPosSET : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
    }
    
    public class InputFunctionArguments_DistanceToTarget : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
      
      public double Distance;
      
      public byte DisableIdleAxisTrigger;
    }
    
    /// <summary>
    /// EnableTolerance and Tolerance are independent fields. A Tolerance such as 0.01 is therefore
    /// stored even while EnableTolerance is 0, and setting EnableTolerance leaves Tolerance at 0.0
    /// unless it is assigned too.
    /// </summary>
    public class InputFunctionArguments_EqualPos : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Pos;
      
      /// <summary>
      /// The two direction bytes are separate, so both can be set at the same time. This class does
      /// not check whether that combination makes sense.
      /// </summary>
      public byte DisablePositiveDirection;
      
      public byte DisableNegativeDirection;
      
      public byte UseFeedback;
      
      public byte Invert;
      
      public byte EnableTolerance;
      
      public double Tolerance;
    }
    
    public class InputFunctionArguments_EqualPosTargetAxis : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public uint TargetAxis;
      
      public byte DisablePositiveDirection;
      
      public byte DisableNegativeDirection;
      
      public byte UseFeedback;
      
      public byte Invert;
      
      public byte EnableTolerance;
      
      public double Tolerance;
      
      /// <summary>
      /// Offset is a double that defaults to 0.0. This is the only position field in the class
      /// besides Tolerance, since the target position comes from TargetAxis rather than from a Pos
      /// field.
      /// </summary>
      public double Offset;
    }
    
    /// <summary>
    /// Torque equality mirrors EqualVelocity with a value, Invert, a tolerance pair and
    /// EnableUnsigned, but it has no UseFeedback byte.
    /// </summary>
    public class InputFunctionArguments_EqualTrq : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Trq;
      
      public byte Invert;
      
      public byte EnableTolerance;
      
      public double Tolerance;
      
      public byte EnableUnsigned;
    }
    
    public class InputFunctionArguments_EqualVelocity : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Velocity;
      
      public byte UseFeedback;
      
      public byte Invert;
      
      public byte EnableTolerance;
      
      public double Tolerance;
      
      public byte EnableUnsigned;
    }
    
    /// <summary>
    /// The greater and less position classes drop the tolerance pair that EqualPos has. They keep
    /// both direction bytes, UseFeedback and Invert.
    /// </summary>
    public class InputFunctionArguments_GreaterPos : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Pos;
      
      public byte DisablePositiveDirection;
      
      public byte DisableNegativeDirection;
      
      public byte UseFeedback;
      
      public byte Invert;
    }
    
    public class InputFunctionArguments_GreaterPosTargetAxis : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public uint TargetAxis;
      
      public byte DisablePositiveDirection;
      
      public byte DisableNegativeDirection;
      
      public byte UseFeedback;
      
      public byte Invert;
      
      public double Offset;
    }
    
    /// <summary>
    /// The threshold is PosError, a double defaulting to 0.0. UseActualFollowingError is a separate
    /// byte stored alongside it.
    /// </summary>
    public class InputFunctionArguments_GreaterPositionError : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
      
      public double PosError;
      
      public byte UseActualFollowingError;
    }
    
    /// <summary>
    /// The greater and less torque classes have no UseFeedback field, unlike the velocity classes
    /// that sit alongside them.
    /// </summary>
    public class InputFunctionArguments_GreaterTrq : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Trq;
      
      public byte Invert;
      
      public byte EnableUnsigned;
    }
    
    public class InputFunctionArguments_GreaterVelocity : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Velocity;
      
      public byte UseFeedback;
      
      public byte Invert;
      
      public byte EnableUnsigned;
    }
    
    /// <summary>
    /// This is the only argument class with a Channel field. A new object starts at Channel 0 and
    /// Axis 0.
    /// </summary>
    public class InputFunctionArguments_InPos : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
      
      public uint Channel;
    }
    
    public class InputFunctionArguments_LessPos : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Pos;
      
      public byte DisablePositiveDirection;
      
      public byte DisableNegativeDirection;
      
      public byte UseFeedback;
      
      public byte Invert;
    }
    
    public class InputFunctionArguments_LessPosTargetAxis : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public uint TargetAxis;
      
      public byte DisablePositiveDirection;
      
      public byte DisableNegativeDirection;
      
      public byte UseFeedback;
      
      public byte Invert;
      
      public double Offset;
    }
    
    public class InputFunctionArguments_LessTrq : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Trq;
      
      public byte Invert;
      
      public byte EnableUnsigned;
    }
    
    public class InputFunctionArguments_LessVelocity : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public double Velocity;
      
      public byte UseFeedback;
      
      public byte Invert;
      
      public byte EnableUnsigned;
    }
    
    /// <summary>
    /// A new object holds the value 0 cast to OperationState, whether or not that enum names a
    /// member for 0.
    /// </summary>
    public class InputFunctionArguments_OpState : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public WMX3ApiCLR.OperationState OpState;
      
      public byte Invert;
    }
    
    public class InputFunctionArguments_PosSET : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
    }
    
    public class InputFunctionArguments_RemainingDistance : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
      
      public double Distance;
      
      public byte DisableIdleAxisTrigger;
    }
    
    /// <summary>
    /// This class has the same four-field layout as CompletedTime, so one can be filled from the
    /// other field by field.
    /// </summary>
    public class InputFunctionArguments_RemainingTime : WMX3ApiCLR.CoreMotionEventInput.InputFunctionArguments {
      
      public uint Axis;
      
      public byte Invert;
      
      public double TimeMilliseconds;
      
      public byte DisableIdleAxisTrigger;
    }
  }
}
