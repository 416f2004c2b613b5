/*
 * Defines the managed data types that describe and carry API buffer settings: constants, error
 * codes, a condition that holds one set of arguments chosen by its type, a fixed-size tree of such
 * conditions, status, options, watch and channel containers, and an event output. A condition is
 * built by setting BufferConditionType and filling the matching Arg_ property. AddLeafNode copies
 * it into the tree, and GetData then writes the whole tree into the native struct node by node.
 * Tree nodes sit in a preallocated array and point at one another by index, with -1 meaning none.
 * The event output writes and reads an eight-byte record for module id 12.
 */
using System;
using System.Runtime.InteropServices;
//============================================================================================================
//
//     Summary: ApiBufferApi managed Wrapper for C#
//
//============================================================================================================
namespace WMX3ApiCLR
{
	/// <summary>
	/// The two tree limits size the arrays that ApiBufferConditionNode and ApiBufferMultiCondition
	/// allocate up front. MaxApiBufferChannel sizes ApiBufferChannelSelection.Channel, and
	/// MaxApiBufferErrorLog sizes ApiBufferStatus.ErrorLog.
	/// </summary>
	public class ApiBufferConstants
	{
		public const Int32 MaxApiBufferChannel = 255;
		public const Int32 MaxApiBufferErrorLog = 10;
		public const Int32 MaxDefaultApiBufferSize = 524288;
		public const Int32 MaxConditionTreeNode = 10;
		public const Int32 MaxConditionTreeChildren = 3;
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// The codes are consecutive, each one higher than the last. No method in this document returns
	/// them: the tree builders report failure as -1 or false, and the event output uses codes from
	/// the base ErrorCode class.
	/// </summary>
	public class ApiBufferErrorCode : ErrorCode
	{
		public const Int32 OverMaxLevel = 73728;
		public const Int32 InvalidLevel = 73729;
		public const Int32 InvalidBuffControl = 73730;
		public const Int32 InvalidWatchTriggerRoutineChannel = 73731;
		public const Int32 WatchTriggerRoutineChannelSameAsExecChannel = 73732;
		public const Int32 RewindFailedFirstCommandOverwritten = 73733;
		public const Int32 AlreadyRecordingForSpecifiedChannel = 73734;
		public const Int32 NotRecording = 73735;
		public const Int32 RequestModeChangeTimeout = 73736;
		public const Int32 ApiBufferNotOpened = 73737;
		public const Int32 GateNodeHasNoChild = 73738;
		public const Int32 NotGateNodeHasChildren = 73739;
		public const Int32 LeafNodeHasChild = 73740;
		public const Int32 InvalidMultiCondition = 73741;

	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// Follows the dispose pattern, but there is nothing to release: both branches of Dispose(bool)
	/// are empty, so Dispose only calls SuppressFinalize.
	/// </summary>
	public class ApiBufferConditionArguments : IDisposable
	{
		private void InitializeComponent()
		{
		}
		/// <summary>
		/// A derived class that owns resources must override this and free them under the matching
		/// branch, because the base version frees nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				//free managed objects.
				//reserved
			}
			//free unmanaged objects.
			//reserved
		}
		//implements IDisposable.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// Acts as a tagged union: BufferConditionType says which of the Arg_ properties is meaningful.
	/// Copying and marshalling read only that one property, so values stored in the others are
	/// ignored.
	/// </summary>
	public class ApiBufferCondition
	{
		public ApiBufferConditionType BufferConditionType;
		private ApiBufferConditionArguments_NeverTrue _Arg_NeverTrue;
		/// <summary>
		/// Each Arg_ getter creates a default object on first read, so reading never yields null.
		/// Assigning null is undone on the next read, which builds a fresh default.
		/// </summary>
		public ApiBufferConditionArguments_NeverTrue Arg_NeverTrue { get { if (_Arg_NeverTrue == null) _Arg_NeverTrue = new ApiBufferConditionArguments_NeverTrue(); return _Arg_NeverTrue;} set {_Arg_NeverTrue = value;} }
		private ApiBufferConditionArguments_AlwaysTrue _Arg_AlwaysTrue;
		public ApiBufferConditionArguments_AlwaysTrue Arg_AlwaysTrue { get { if (_Arg_AlwaysTrue == null) _Arg_AlwaysTrue = new ApiBufferConditionArguments_AlwaysTrue(); return _Arg_AlwaysTrue;} set {_Arg_AlwaysTrue = value;} }
		private ApiBufferConditionArguments_IOInput _Arg_IOInput;
		public ApiBufferConditionArguments_IOInput Arg_IOInput { get { if (_Arg_IOInput == null) _Arg_IOInput = new ApiBufferConditionArguments_IOInput(); return _Arg_IOInput;} set {_Arg_IOInput = value;} }
		private ApiBufferConditionArguments_IOOutput _Arg_IOOutput;
		public ApiBufferConditionArguments_IOOutput Arg_IOOutput { get { if (_Arg_IOOutput == null) _Arg_IOOutput = new ApiBufferConditionArguments_IOOutput(); return _Arg_IOOutput;} set {_Arg_IOOutput = value;} }
		private ApiBufferConditionArguments_UserMemory _Arg_UserMemory;
		public ApiBufferConditionArguments_UserMemory Arg_UserMemory { get { if (_Arg_UserMemory == null) _Arg_UserMemory = new ApiBufferConditionArguments_UserMemory(); return _Arg_UserMemory;} set {_Arg_UserMemory = value;} }
		private ApiBufferConditionArguments_MinimumTrq _Arg_MinimumTrq;
		public ApiBufferConditionArguments_MinimumTrq Arg_MinimumTrq { get { if (_Arg_MinimumTrq == null) _Arg_MinimumTrq = new ApiBufferConditionArguments_MinimumTrq(); return _Arg_MinimumTrq;} set {_Arg_MinimumTrq = value;} }
		private ApiBufferConditionArguments_OpState _Arg_OpState;
		public ApiBufferConditionArguments_OpState Arg_OpState { get { if (_Arg_OpState == null) _Arg_OpState = new ApiBufferConditionArguments_OpState(); return _Arg_OpState;} set {_Arg_OpState = value;} }
		private ApiBufferConditionArguments_AxisCmdMode _Arg_AxisCmdMode;
		public ApiBufferConditionArguments_AxisCmdMode Arg_AxisCmdMode { get { if (_Arg_AxisCmdMode == null) _Arg_AxisCmdMode = new ApiBufferConditionArguments_AxisCmdMode(); return _Arg_AxisCmdMode;} set {_Arg_AxisCmdMode = value;} }
		private ApiBufferConditionArguments_InPos _Arg_InPos;
		public ApiBufferConditionArguments_InPos Arg_InPos { get { if (_Arg_InPos == null) _Arg_InPos = new ApiBufferConditionArguments_InPos(); return _Arg_InPos;} set {_Arg_InPos = value;} }
		private ApiBufferConditionArguments_PosSET _Arg_PosSET;
		public ApiBufferConditionArguments_PosSET Arg_PosSET { get { if (_Arg_PosSET == null) _Arg_PosSET = new ApiBufferConditionArguments_PosSET(); return _Arg_PosSET;} set {_Arg_PosSET = value;} }
		private ApiBufferConditionArguments_DelayedPosSET _Arg_DelayedPosSET;
		public ApiBufferConditionArguments_DelayedPosSET Arg_DelayedPosSET { get { if (_Arg_DelayedPosSET == null) _Arg_DelayedPosSET = new ApiBufferConditionArguments_DelayedPosSET(); return _Arg_DelayedPosSET;} set {_Arg_DelayedPosSET = value;} }
		private ApiBufferConditionArguments_CommandDistributedEnd _Arg_CommandDistributedEnd;
		public ApiBufferConditionArguments_CommandDistributedEnd Arg_CommandDistributedEnd { get { if (_Arg_CommandDistributedEnd == null) _Arg_CommandDistributedEnd = new ApiBufferConditionArguments_CommandDistributedEnd(); return _Arg_CommandDistributedEnd;} set {_Arg_CommandDistributedEnd = value;} }
		private ApiBufferConditionArguments_RemainingTime _Arg_RemainingTime;
		public ApiBufferConditionArguments_RemainingTime Arg_RemainingTime { get { if (_Arg_RemainingTime == null) _Arg_RemainingTime = new ApiBufferConditionArguments_RemainingTime(); return _Arg_RemainingTime;} set {_Arg_RemainingTime = value;} }
		private ApiBufferConditionArguments_RemainingDistance _Arg_RemainingDistance;
		public ApiBufferConditionArguments_RemainingDistance Arg_RemainingDistance { get { if (_Arg_RemainingDistance == null) _Arg_RemainingDistance = new ApiBufferConditionArguments_RemainingDistance(); return _Arg_RemainingDistance;} set {_Arg_RemainingDistance = value;} }
		private ApiBufferConditionArguments_CompletedTime _Arg_CompletedTime;
		public ApiBufferConditionArguments_CompletedTime Arg_CompletedTime { get { if (_Arg_CompletedTime == null) _Arg_CompletedTime = new ApiBufferConditionArguments_CompletedTime(); return _Arg_CompletedTime;} set {_Arg_CompletedTime = value;} }
		private ApiBufferConditionArguments_CompletedDistance _Arg_CompletedDistance;
		public ApiBufferConditionArguments_CompletedDistance Arg_CompletedDistance { get { if (_Arg_CompletedDistance == null) _Arg_CompletedDistance = new ApiBufferConditionArguments_CompletedDistance(); return _Arg_CompletedDistance;} set {_Arg_CompletedDistance = value;} }
		private ApiBufferConditionArguments_DistanceToTarget _Arg_DistanceToTarget;
		public ApiBufferConditionArguments_DistanceToTarget Arg_DistanceToTarget { get { if (_Arg_DistanceToTarget == null) _Arg_DistanceToTarget = new ApiBufferConditionArguments_DistanceToTarget(); return _Arg_DistanceToTarget;} set {_Arg_DistanceToTarget = value;} }
		private ApiBufferConditionArguments_DecelerationStarted _Arg_DecelerationStarted;
		public ApiBufferConditionArguments_DecelerationStarted Arg_DecelerationStarted { get { if (_Arg_DecelerationStarted == null) _Arg_DecelerationStarted = new ApiBufferConditionArguments_DecelerationStarted(); return _Arg_DecelerationStarted;} set {_Arg_DecelerationStarted = value;} }
		private ApiBufferConditionArguments_AxisIdle _Arg_AxisIdle;
		public ApiBufferConditionArguments_AxisIdle Arg_AxisIdle { get { if (_Arg_AxisIdle == null) _Arg_AxisIdle = new ApiBufferConditionArguments_AxisIdle(); return _Arg_AxisIdle;} set {_Arg_AxisIdle = value;} }
		private ApiBufferConditionArguments_MotionStarted _Arg_MotionStarted;
		public ApiBufferConditionArguments_MotionStarted Arg_MotionStarted { get { if (_Arg_MotionStarted == null) _Arg_MotionStarted = new ApiBufferConditionArguments_MotionStarted(); return _Arg_MotionStarted;} set {_Arg_MotionStarted = value;} }
		private ApiBufferConditionArguments_MotionStartedOverrideReady _Arg_MotionStartedOverrideReady;
		public ApiBufferConditionArguments_MotionStartedOverrideReady Arg_MotionStartedOverrideReady { get { if (_Arg_MotionStartedOverrideReady == null) _Arg_MotionStartedOverrideReady = new ApiBufferConditionArguments_MotionStartedOverrideReady(); return _Arg_MotionStartedOverrideReady;} set {_Arg_MotionStartedOverrideReady = value;} }
		private ApiBufferConditionArguments_Event _Arg_Event;
		public ApiBufferConditionArguments_Event Arg_Event { get { if (_Arg_Event == null) _Arg_Event = new ApiBufferConditionArguments_Event(); return _Arg_Event;} set {_Arg_Event = value;} }
		//copy constructor
		internal ApiBufferCondition(ApiBufferCondition other)
		{
			// Only the arguments of the current type are copied, field by field, into the new
			// instance's own argument objects. The other Arg_ properties stay unset until first
			// read. A type with no case in the switch copies just the type value.
			BufferConditionType = other.BufferConditionType;
			switch (BufferConditionType)
			{
				case ApiBufferConditionType.NeverTrue:
					Arg_NeverTrue.Reserved = other.Arg_NeverTrue.Reserved;
					break;
				case ApiBufferConditionType.AlwaysTrue:
					Arg_AlwaysTrue.Reserved = other.Arg_AlwaysTrue.Reserved;
					break;
				case ApiBufferConditionType.IOInput:
					Arg_IOInput.ByteAddress = other.Arg_IOInput.ByteAddress;
					Arg_IOInput.BitAddress = other.Arg_IOInput.BitAddress;
					Arg_IOInput.Invert = other.Arg_IOInput.Invert;
					break;
				case ApiBufferConditionType.IOOutput:
					Arg_IOOutput.ByteAddress = other.Arg_IOOutput.ByteAddress;
					Arg_IOOutput.BitAddress = other.Arg_IOOutput.BitAddress;
					Arg_IOOutput.Invert = other.Arg_IOOutput.Invert;
					break;
				case ApiBufferConditionType.UserMemory:
					Arg_UserMemory.ByteAddress = other.Arg_UserMemory.ByteAddress;
					Arg_UserMemory.BitAddress = other.Arg_UserMemory.BitAddress;
					Arg_UserMemory.Invert = other.Arg_UserMemory.Invert;
					break;
				case ApiBufferConditionType.MinimumTrq:
					Arg_MinimumTrq.Axis = other.Arg_MinimumTrq.Axis;
					Arg_MinimumTrq.Torque = other.Arg_MinimumTrq.Torque;
					break;
				case ApiBufferConditionType.OpState:
					Arg_OpState.Axis = other.Arg_OpState.Axis;
					Arg_OpState.OpState = other.Arg_OpState.OpState;
					break;
				case ApiBufferConditionType.AxisCmdMode:
					Arg_AxisCmdMode.Axis = other.Arg_AxisCmdMode.Axis;
					Arg_AxisCmdMode.AxisCommandMode = other.Arg_AxisCmdMode.AxisCommandMode;
					Arg_AxisCmdMode.UseFeedback = other.Arg_AxisCmdMode.UseFeedback;
					break;
				case ApiBufferConditionType.InPos:
					Arg_InPos.Axis = other.Arg_InPos.Axis;
					Arg_InPos.Channel = other.Arg_InPos.Channel;
					break;
				case ApiBufferConditionType.PosSET:
					Arg_PosSET.Axis = other.Arg_PosSET.Axis;
					break;
				case ApiBufferConditionType.DelayedPosSET:
					Arg_DelayedPosSET.Axis = other.Arg_DelayedPosSET.Axis;
					break;
				case ApiBufferConditionType.CommandDistributedEnd:
					Arg_CommandDistributedEnd.Axis = other.Arg_CommandDistributedEnd.Axis;
					break;
				case ApiBufferConditionType.RemainingTime:
					Arg_RemainingTime.Axis = other.Arg_RemainingTime.Axis;
					Arg_RemainingTime.TimeMilliseconds = other.Arg_RemainingTime.TimeMilliseconds;
					break;
				case ApiBufferConditionType.RemainingDistance:
					Arg_RemainingDistance.Axis = other.Arg_RemainingDistance.Axis;
					Arg_RemainingDistance.Distance = other.Arg_RemainingDistance.Distance;
					break;
				case ApiBufferConditionType.CompletedTime:
					Arg_CompletedTime.Axis = other.Arg_CompletedTime.Axis;
					Arg_CompletedTime.TimeMilliseconds = other.Arg_CompletedTime.TimeMilliseconds;
					break;
				case ApiBufferConditionType.CompletedDistance:
					Arg_CompletedDistance.Axis = other.Arg_CompletedDistance.Axis;
					Arg_CompletedDistance.Distance = other.Arg_CompletedDistance.Distance;
					break;
				case ApiBufferConditionType.DistanceToTarget:
					Arg_DistanceToTarget.Axis = other.Arg_DistanceToTarget.Axis;
					Arg_DistanceToTarget.Distance = other.Arg_DistanceToTarget.Distance;
					break;
				case ApiBufferConditionType.DecelerationStarted:
					Arg_DecelerationStarted.Axis = other.Arg_DecelerationStarted.Axis;
					break;
				case ApiBufferConditionType.AxisIdle:
					// AxisCount is copied first because it bounds the loop. For example, a count
					// of 2 copies Axis[0] and Axis[1], and the remaining entries of the new array
					// keep their defaults.
					Arg_AxisIdle.AxisCount = other.Arg_AxisIdle.AxisCount;
					for (UInt32 Idx = 0; Idx < Arg_AxisIdle.AxisCount; Idx++)
					{
						Arg_AxisIdle.Axis[Idx] = other.Arg_AxisIdle.Axis[Idx];
					}
					break;
				case ApiBufferConditionType.MotionStarted:
					Arg_MotionStarted.Axis = other.Arg_MotionStarted.Axis;
					break;
				case ApiBufferConditionType.MotionStartedOverrideReady:
					Arg_MotionStartedOverrideReady.Axis = other.Arg_MotionStartedOverrideReady.Axis;
					break;
				case ApiBufferConditionType.Event:
					Arg_Event.EventID = other.Arg_Event.EventID;
					break;
			}
		}
		/// <summary>
		/// Leaves BufferConditionType at its default value and every Arg_ property unset until it
		/// is first read.
		/// </summary>
		public ApiBufferCondition()
		{
		}
		/// <summary>
		/// Copies the type and the arguments of that type into the native condition; the native
		/// arguments of the other types are left as they are.
		/// </summary>
		internal unsafe void GetData(wmx3Api.ApiBufferCondition* native)
		{
			native->BufferConditionType = (Int32)BufferConditionType;
			// Several types share the same native fields. IOInput, IOOutput and UserMemory all
			// write ByteAddress, BitAddress and Invert, and most axis-based types write Axis. What
			// the native side reads depends on the type written above.
			switch (BufferConditionType)
			{
				case ApiBufferConditionType.NeverTrue:
					native->Reserved = Arg_NeverTrue.Reserved;
					break;
				case ApiBufferConditionType.AlwaysTrue:
					native->Reserved = Arg_AlwaysTrue.Reserved;
					break;
				case ApiBufferConditionType.IOInput:
					native->ByteAddress = Arg_IOInput.ByteAddress;
					native->BitAddress = Arg_IOInput.BitAddress;
					native->Invert = Arg_IOInput.Invert;
					break;
				case ApiBufferConditionType.IOOutput:
					native->ByteAddress = Arg_IOOutput.ByteAddress;
					native->BitAddress = Arg_IOOutput.BitAddress;
					native->Invert = Arg_IOOutput.Invert;
					break;
				case ApiBufferConditionType.UserMemory:
					native->ByteAddress = Arg_UserMemory.ByteAddress;
					native->BitAddress = Arg_UserMemory.BitAddress;
					native->Invert = Arg_UserMemory.Invert;
					break;
				case ApiBufferConditionType.MinimumTrq:
					native->Axis = Arg_MinimumTrq.Axis;
					native->Torque = Arg_MinimumTrq.Torque;
					break;
				case ApiBufferConditionType.OpState:
					native->Axis = Arg_OpState.Axis;
					// The managed enum values are not cast directly. They go through the
					// conversion helpers, here and for AxisCommandMode below.
					native->OpState = OperationStateMethods.GetOperationState(Arg_OpState.OpState);
					break;
				case ApiBufferConditionType.AxisCmdMode:
					native->Axis = Arg_AxisCmdMode.Axis;
					native->AxisCommandMode = AxisCommandModeMethods.GetAxisCommandMode(Arg_AxisCmdMode.AxisCommandMode);
					native->UseFeedback = Arg_AxisCmdMode.UseFeedback;
					break;
				case ApiBufferConditionType.InPos:
					native->Axis = Arg_InPos.Axis;
					native->Channel = Arg_InPos.Channel;
					break;
				case ApiBufferConditionType.PosSET:
					native->Axis = Arg_PosSET.Axis;
					break;
				case ApiBufferConditionType.DelayedPosSET:
					native->Axis = Arg_DelayedPosSET.Axis;
					break;
				case ApiBufferConditionType.CommandDistributedEnd:
					native->Axis = Arg_CommandDistributedEnd.Axis;
					break;
				case ApiBufferConditionType.RemainingTime:
					native->Axis = Arg_RemainingTime.Axis;
					native->TimeMilliseconds = Arg_RemainingTime.TimeMilliseconds;
					break;
				case ApiBufferConditionType.RemainingDistance:
					native->Axis = Arg_RemainingDistance.Axis;
					native->Distance = Arg_RemainingDistance.Distance;
					break;
				case ApiBufferConditionType.CompletedTime:
					native->Axis = Arg_CompletedTime.Axis;
					native->TimeMilliseconds = Arg_CompletedTime.TimeMilliseconds;
					break;
				case ApiBufferConditionType.CompletedDistance:
					native->Axis = Arg_CompletedDistance.Axis;
					native->Distance = Arg_CompletedDistance.Distance;
					break;
				case ApiBufferConditionType.DistanceToTarget:
					native->Axis = Arg_DistanceToTarget.Axis;
					native->Distance = Arg_DistanceToTarget.Distance;
					break;
				case ApiBufferConditionType.DecelerationStarted:
					native->Axis = Arg_DecelerationStarted.Axis;
					break;
				case ApiBufferConditionType.AxisIdle:
					native->AxisCount = Arg_AxisIdle.AxisCount;
					// The native array holds MaxAxes entries, so no more than that are copied.
					for (Int32 Idx = 0; Idx < Arg_AxisIdle.AxisCount && Idx < Constants.MaxAxes; Idx++)
					{
						native->AxisIdleAxis[Idx] = Arg_AxisIdle.Axis[Idx];
					}
					break;
				case ApiBufferConditionType.MotionStarted:
					native->Axis = Arg_MotionStarted.Axis;
					break;
				case ApiBufferConditionType.MotionStartedOverrideReady:
					native->Axis = Arg_MotionStartedOverrideReady.Axis;
					break;
				case ApiBufferConditionType.Event:
					native->EventID = Arg_Event.EventID;
					break;
			}
		}
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// Holds one slot of the condition tree. Links are indices into ApiBufferMultiCondition.Nodes
	/// rather than references, so the tree can be copied slot by slot into native memory.
	/// </summary>
	public class ApiBufferConditionNode
	{
		/// <summary>
		/// -1 means the node has no parent. Both AddGateNode and AddLeafNode accept -1 as the
		/// parent, which creates a node that is not yet linked to anything.
		/// </summary>
		public Int32 Parent;
		/// <summary>
		/// Has a fixed length of MaxConditionTreeChildren (3). Only the first ChildCount entries
		/// are live, and every unused entry holds -1.
		/// </summary>
		public Int32[] Children;
		public Int32 ChildCount;
		public ApiBufferConditionNodeType Type;
		public ApiBufferCondition Condition;
		public ApiBufferConditionNode()
		{
			// The defaults match an unused slot: no parent, no children, Leaf type and an empty
			// condition. Clear restores every field except Condition to these values.
			Parent = -1;
			Int32 i;
			Children = new Int32[ApiBufferConstants.MaxConditionTreeChildren];
			for (i = 0; i < Children.Length; i++)
			{
				Children[i] = -1;
			}
			ChildCount = 0;
			Type = ApiBufferConditionNodeType.Leaf;
			Condition = new ApiBufferCondition();
		}
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// Builds a tree of at most MaxConditionTreeNode (10) nodes. Slots are handed out in order from
	/// index 0, and NodeCount marks the first free slot. Nodes are never removed one at a time;
	/// Clear resets the whole tree.
	/// </summary>
	public class ApiBufferMultiCondition
	{
		/// <summary>
		/// No add or connect method assigns this, so it stays -1 until the caller sets it.
		/// </summary>
		public Int32 RootIdx;
		/// <summary>
		/// Every index from 0 to NodeCount - 1 is in use. Each add method checks parents against
		/// this value, so a parent must be added before its child.
		/// </summary>
		public Int32 NodeCount;
		public ApiBufferConditionNode[] Nodes;
		public ApiBufferMultiCondition()
		{
			RootIdx = -1;
			NodeCount = 0;
			Int32 i;
			Nodes = new ApiBufferConditionNode[ApiBufferConstants.MaxConditionTreeNode];
			for (i = 0; i < Nodes.Length; i++)
			{
				Nodes[i] = new ApiBufferConditionNode();
			}
		}
		/// <summary>
		/// Returns the index of the new gate node, or -1 with nothing changed. For example, on an
		/// empty tree AddGateNode(gate, -1) returns 0, and a later AddLeafNode(cond, 0) returns 1
		/// and sets Nodes[0].Children[0] = 1 and ChildCount = 1.
		/// </summary>
		public Int32 AddGateNode(ApiBufferConditionNodeType type, Int32 parent)
		{
			Int32 count = NodeCount;
			ApiBufferConditionNode nodeParent;
			// Fails once all 10 slots are used.
			if (count >= ApiBufferConstants.MaxConditionTreeNode)
			{
				return -1;
			}
			// A leaf type is refused here, because leaves need a condition and must go through
			// AddLeafNode.
			if (ApiBufferConditionNodeType.Leaf == type)
			{
				return -1;
			}
			// The parent must already exist. On an empty tree only -1 passes, since 0 >= count.
			if ((parent < -1) || (parent >= count))
			{
				return -1;
			}
			if (parent != -1)
			{
				nodeParent = Nodes[parent];
				// A leaf cannot have children, and a full parent (3 children) has no free entry in
				// Children for the new index.
				if ((ApiBufferConditionNodeType.Leaf == nodeParent.Type) || (nodeParent.ChildCount >= ApiBufferConstants.MaxConditionTreeChildren))
				{
					return -1;
				}
			}
			// All checks come before this point, so a failed call leaves NodeCount and every node
			// untouched.
			Int32 idx = count;
			NodeCount = count + 1;
			ApiBufferConditionNode nodeNew = Nodes[idx];
			nodeNew.Type = type;
			nodeNew.Parent = parent;
			nodeNew.ChildCount = 0;
			for (Int32 i = 0; i < nodeNew.Children.Length; i++)
			{
				nodeNew.Children[i] = -1;
			}
			if (parent != -1)
			{
				nodeParent = Nodes[parent];
				// Appends at index ChildCount, which the check above keeps below
				// MaxConditionTreeChildren.
				nodeParent.Children[nodeParent.ChildCount] = idx;
				nodeParent.ChildCount = nodeParent.ChildCount + 1;
			}
			return idx;
		}
		/// <summary>
		/// Adds a gate node without a parent. It can be attached later with ConnectParentChild.
		/// </summary>
		public Int32 AddGateNode(ApiBufferConditionNodeType type)
		{
			Int32 AddGateNode_AddGateNodeVal;
			AddGateNode_AddGateNodeVal = AddGateNode(type, -1);

			return AddGateNode_AddGateNodeVal;
		}
		/// <summary>
		/// Works like AddGateNode, but the new node is always a Leaf, and it first checks the
		/// condition it is given.
		/// </summary>
		public Int32 AddLeafNode(ApiBufferCondition condition, Int32 parent)
		{
			Int32 count = NodeCount;
			ApiBufferConditionNode nodeParent;
			if (count >= ApiBufferConstants.MaxConditionTreeNode)
			{
				return -1;
			}
			if ((parent < -1) || (parent >= count))
			{
				return -1;
			}
			if (parent != -1)
			{
				nodeParent = Nodes[parent];
				if ((ApiBufferConditionNodeType.Leaf == nodeParent.Type) || (nodeParent.ChildCount >= ApiBufferConstants.MaxConditionTreeChildren))
				{
					return -1;
				}
			}
			// A null condition is checked only after the capacity and parent checks. Any of these
			// failures returns -1 without changing the tree.
			if (condition == null)
			{
				return -1;
			}
			Int32 idx = count;
			NodeCount = count + 1;
			ApiBufferConditionNode nodeNew = Nodes[idx];
			// The node receives its own copy of the condition. Changes the caller makes afterwards
			// to the condition object passed in do not reach the tree.
			nodeNew.Condition = new ApiBufferCondition(condition);
			nodeNew.Type = ApiBufferConditionNodeType.Leaf;
			nodeNew.Parent = parent;
			nodeNew.ChildCount = 0;
			for (Int32 i = 0; i < nodeNew.Children.Length; i++)
			{
				nodeNew.Children[i] = -1;
			}
			if (parent != -1)
			{
				nodeParent = Nodes[parent];
				nodeParent.Children[nodeParent.ChildCount] = idx;
				nodeParent.ChildCount = nodeParent.ChildCount + 1;
			}
			return idx;
		}
		/// <summary>
		/// Adds a leaf without a parent, which can later be attached with ConnectParentChild.
		/// </summary>
		public Int32 AddLeafNode(ApiBufferCondition condition)
		{
			Int32 AddLeafNode_AddLeafNodeVal;
			AddLeafNode_AddLeafNodeVal = AddLeafNode(condition, -1);

			return AddLeafNode_AddLeafNodeVal;
		}
		/// <summary>
		/// Links two existing nodes and returns true. If any check fails, it returns false and
		/// changes nothing. The bool is marshalled as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ConnectParentChild(Int32 parent, Int32 child)
		{
			Int32 count = NodeCount;
			// Unlike the add methods, both indices here must name existing nodes, so -1 is
			// refused.
			if ((parent < 0) || (parent >= count) || (child < 0) || (child >= count))
			{
				return false;
			}
			ApiBufferConditionNode[] nodes = Nodes;
			ApiBufferConditionNode nodeParent = nodes[parent];
			Int32 childCount = nodeParent.ChildCount;
			// A parent that already has 3 children is full.
			if (childCount >= ApiBufferConstants.MaxConditionTreeChildren)
			{
				return false;
			}
			// Refuses to add a child that is already listed under this parent.
			for (Int32 i = 0; i < childCount; i++)
			{
				if (nodeParent.Children[i] == child)
				{
					return false;
				}
			}
			if (ApiBufferConditionNodeType.Leaf == nodeParent.Type)
			{
				return false;
			}
			// A node can have only one parent, so only a node whose Parent is still -1 can be
			// attached.
			if (nodes[child].Parent != -1)
			{
				return false;
			}
			// The link is refused when this helper returns true for the given parent and child. It
			// runs last, after the cheaper checks have passed.
			if (global::Module1.ConnectParentChild_FindCircularDependency(nodes, parent, child))
			{
				return false;
			}
			// Both sides are updated together, so the parent's Children list and the child's
			// Parent field stay consistent.
			nodeParent = Nodes[parent];
			nodeParent.Children[nodeParent.ChildCount] = child;
			nodeParent.ChildCount = nodeParent.ChildCount + 1;
			Nodes[child].Parent = parent;
			return true;
		}
		/// <summary>
		/// Copies the tree node by node, links and conditions included, into the native condition.
		/// </summary>
		internal unsafe void GetData(wmx3Api.ApiBufferMultiCondition* native)
		{
			native->RootIdx = RootIdx;
			native->NodeCount = NodeCount;
			// Every one of the 10 slots is copied, not just the first NodeCount. Unused slots go
			// across with the values that the constructor or Clear gave them.
			for (Int32 i = 0; i < ApiBufferConstants.MaxConditionTreeNode; i++)
			{
				ApiBufferConditionNode node = Nodes[i];
				ref wmx3Api.ApiBufferConditionNode nativeNode = ref native->Nodes[i];
				nativeNode.Parent = node.Parent;
				for (Int32 j = 0; j < ApiBufferConstants.MaxConditionTreeChildren; j++)
				{
					nativeNode.Children[j] = node.Children[j];
				}
				nativeNode.ChildCount = node.ChildCount;
				nativeNode.Type = (Int32)node.Type;
				// The address of a field reached through a ref local counts as movable to the
				// compiler, so it must be pinned with fixed before it can be passed as a pointer.
				fixed (wmx3Api.ApiBufferCondition* condition = &nativeNode.Condition)
				{
					node.Condition.GetData(condition);
				}
			}
		}
		/// <summary>
		/// Resets the counters and every slot's links and type, but keeps each node's Condition
		/// object. A later AddLeafNode replaces a slot's condition with a new copy, while a gate
		/// node reuses the slot and keeps the old condition, which GetData still writes out.
		/// </summary>
		public void Clear()
		{
			NodeCount = 0;
			RootIdx = -1;

			for (Int32 i = 0; i < Nodes.Length; i++)
			{
				ApiBufferConditionNode node = Nodes[i];
				node.Type = ApiBufferConditionNodeType.Leaf;
				node.Parent = -1;
				node.ChildCount = 0;
				for (Int32 j = 0; j < node.Children.Length; j++)
				{
					node.Children[j] = -1;
				}
			}
		}
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// Pairs a block number with an error code. ApiBufferStatus holds a fixed array of these.
	/// </summary>
	public class ApiBufferErrorLog
	{
		public Int32 ExecBlockNumber;
		public Int32 ErrorCode;
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// ErrorLog is allocated with MaxApiBufferErrorLog (10) entries, each already constructed, so
	/// any of its slots can be written without a null check.
	/// </summary>
	public class ApiBufferStatus
	{
		public ApiBufferState State;
		public Int32 BlockCount;
		public Int32 RemainingBlockCount;
		public Int32 BufferSize;
		public Int32 FreeSize;
		public Int32 ExecBlockCount;
		public Int32 ErrorCount;
		public ApiBufferErrorLog[] ErrorLog;
		public bool WatchError;
		public Int32 WatchErrorCode;
		public Int32 WatchErrorAxis;
		public ApiBufferStatus()
		{
			Int32 i;
			ErrorLog = new ApiBufferErrorLog[ApiBufferConstants.MaxApiBufferErrorLog];
			for (i = 0; i < ErrorLog.Length; i++)
			{
				ErrorLog[i] = new ApiBufferErrorLog();
			}
		}
	}
}
namespace WMX3ApiCLR
{
	public class ApiBufferOptions
	{
		public bool StopOnError;
		public bool AutoRewind;
		public bool StopOnLastBlock;
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// WatchAxes is created in the constructor, so a new instance never holds null there.
	/// </summary>
	public class ApiBufferWatch
	{
		public bool EnableWatch;
		public AxisSelection WatchAxes;
		public bool EnableWatchTriggerRoutine;
		public Int32 WatchTriggerRoutineChannel;
		public ApiBufferWatch()
		{
			WatchAxes = new AxisSelection();
		}
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// Channel always has MaxApiBufferChannel (255) slots, whatever ChannelCount holds.
	/// </summary>
	public class ApiBufferChannelSelection
	{
		public UInt32 ChannelCount;
		public UInt32[] Channel;
		public ApiBufferChannelSelection()
		{
			Channel = new UInt32[ApiBufferConstants.MaxApiBufferChannel];
		}
	}
}
namespace WMX3ApiCLR
{
	/// <summary>
	/// Serializes the chosen output function and its channel to raw bytes and reads them back.
	/// GetOutputData and SetOutputData use the same eight-byte layout: the function as an Int32 at
	/// offset 0 and the channel as a UInt32 at offset 4.
	/// </summary>
	public class ApiBufferEventOutput : EventOutput
	{
		public enum ApiBufferEventOutputType : Int32
		{
			StartAPIBuffer = 0,
			HaltAPIBuffer = 1
		}
		public ApiBufferEventOutputType OutputFunction;
		//output function arguments.
		public class OutputFunctionArguments : IDisposable
		{
			private void InitializeComponent()
			{
			}
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					//free managed objects.
					//reserved
				}
				//free unmanaged objects.
				//reserved
			}
			//implements IDisposable.
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		public class OutputFunctionArguments_StartAPIBuffer : OutputFunctionArguments
		{
			public UInt32 Channel;
		}
		private OutputFunctionArguments_StartAPIBuffer _Output_StartAPIBuffer;
		public OutputFunctionArguments_StartAPIBuffer Output_StartAPIBuffer { get { if (_Output_StartAPIBuffer == null) _Output_StartAPIBuffer = new OutputFunctionArguments_StartAPIBuffer(); return _Output_StartAPIBuffer; } set { _Output_StartAPIBuffer = value; } }
		public class OutputFunctionArguments_HaltAPIBuffer : OutputFunctionArguments
		{
			public UInt32 Channel;
		}
		private OutputFunctionArguments_HaltAPIBuffer _Output_HaltAPIBuffer;
		public OutputFunctionArguments_HaltAPIBuffer Output_HaltAPIBuffer { get { if (_Output_HaltAPIBuffer == null) _Output_HaltAPIBuffer = new OutputFunctionArguments_HaltAPIBuffer(); return _Output_HaltAPIBuffer; } set { _Output_HaltAPIBuffer = value; } }
		/// <summary>
		/// SetOutputData compares against this value, so a subclass that overrides it changes which
		/// module id is accepted.
		/// </summary>
		public virtual Int32 GetOutputModuleId()
		{
			return 12;
		}
		/// <summary>
		/// Writes the output function and the channel of its arguments, one Int32 and one UInt32.
		/// </summary>
		public unsafe Int32 GetOutputData(byte* buff, Int32 buffSize, Int32* dataSize)
		{
			// The size is checked before anything is written. A buffer shorter than 8 bytes gets
			// BufferTooSmall, and the buffer and dataSize are left untouched.
			if (buffSize < sizeof(Int32) + sizeof(UInt32))
			{
				return ErrorCode.BufferTooSmall;
			}
			*(Int32*)buff = (Int32)OutputFunction;
			// A function value with no case here leaves bytes 4 to 7 as they were, yet dataSize is
			// still set to 8.
			switch (OutputFunction)
			{
				case ApiBufferEventOutputType.StartAPIBuffer:
					*(UInt32*)(buff + sizeof(Int32)) = Output_StartAPIBuffer.Channel;
					break;
				case ApiBufferEventOutputType.HaltAPIBuffer:
					*(UInt32*)(buff + sizeof(Int32)) = Output_HaltAPIBuffer.Channel;
					break;
			}
			*dataSize = sizeof(Int32) + sizeof(UInt32);
			return ErrorCode.None;
		}
		/// <summary>
		/// Reads back what GetOutputData wrote, for this module only.
		/// </summary>
		public unsafe Int32 SetOutputData(Int32 moduleId, byte* data, Int32 dataSize)
		{
			// The id check runs before the size check, so a foreign module id is reported even
			// when the size is also wrong.
			if (moduleId != GetOutputModuleId())
			{
				return ErrorCode.InvalidModuleId;
			}
			// Requires exactly 8 bytes. Longer data is rejected too, not just truncated.
			if (dataSize != sizeof(Int32) + sizeof(UInt32))
			{
				return ErrorCode.UtilBuffAndDataSizeDiff;
			}
			// The value is stored even when it matches neither enum member. In that case no
			// channel is read, and both argument objects keep their earlier values.
			OutputFunction = (ApiBufferEventOutputType)(*(Int32*)data);
			switch (OutputFunction)
			{
				case ApiBufferEventOutputType.StartAPIBuffer:
					Output_StartAPIBuffer.Channel = *(UInt32*)(data + sizeof(Int32));
					break;
				case ApiBufferEventOutputType.HaltAPIBuffer:
					Output_HaltAPIBuffer.Channel = *(UInt32*)(data + sizeof(Int32));
					break;
			}
			return ErrorCode.None;
		}
	}
}
