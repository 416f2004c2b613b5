/*
 * Codes the top-level operation modes with consecutive values 0 to 16. The same modes appear in
 * DetailOperationState with hundreds-based values, so match them by name, not arithmetic: Pos is 1
 * here and 200 there.
 */
namespace WMX3ApiCLR
{
public enum OperationState {
	Idle				= 0,
	Pos			    	= 1,
	Jog			    	= 2,
	Home			    = 3,
	Sync			    = 4,
	GantryHome			= 5,
	Stop				= 6,
	Intpl				= 7,
	Velocity			= 8,
	ConstLinearVelocity	= 9,
	Trq				    = 10,
	DirectControl	    = 11,
    PVT                 = 12,
    ECAM                = 13,
    SyncCatchUp         = 14,
    DancerControl       = 15,
	ClosedLoop       	= 16,
} /* OperationState */
}
//
/* ############################################################################ */
