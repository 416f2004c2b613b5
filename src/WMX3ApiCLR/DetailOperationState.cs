/*
 * Lists the detailed motion states. Each top-level mode has a base value that is a multiple of
 * 100, and its sub-states count up from that base, so rounding a value down to the hundred gives
 * its mode (Stop_EStop 702 falls under Stop 700).
 */
namespace WMX3ApiCLR
{
public enum DetailOperationState {
	Idle				= 0,
	Pos				    = 200,
	Pos_OverrideSetup		= Pos + 1,
	Pos_WaitingForTrigger	= Pos + 2,
	Jog				    = 300,
	Jog_OverrideSetup		= 301,
	Home				= 400,
	Sync				= 500,
	Sync_PhaseShift		= Sync + 1,
	Sync_GearShift		= Sync + 2,
	GantryHome			= 600,
	Stop				= 700,
	Stop_QStop			= Stop + 1,
	Stop_EStop			= Stop + 2,
	Intpl				= 800,
	Intpl_Linear		= Intpl + 1,
	Intpl_Circular		= Intpl + 2,
	Intpl_Helical		= Intpl + 3,
	Intpl_Spline		= Intpl + 4,
	Intpl_Path			= Intpl + 5, 
	Intpl_PathWithRotation= Intpl + 6,
	Intpl_PathLookahead	= Intpl + 7,
	/// <summary>
	/// Continues the Intpl sequence after Intpl_PathLookahead (807) but is written as a literal, as
	/// is 809.
	/// </summary>
	Intpl_OverrideSetup		= 808,
	Intpl_OverrideSmoothing		= 809,
	Velocity				= 900,
	Velocity_OverrideSetup	= 901,
	ConstLinearVelocity		= 1100,
	Trq				    = 1200,
	Trq_OverrideSetup		= 1201,
	DirectControl	    = 1300,
	PVT                 = 1400,
	ECAM                = 1500,
	SyncCatchUp         = 1600,
	DancerControl       = 1700,
	ClosedLoop       	= 1800,
} /* DetailOperationState */
}
//
/* ############################################################################ */
