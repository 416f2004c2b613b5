/*
 * Gives the engine's states fixed integer codes, from Idle (0) to Unknown (4).
 */
namespace WMX3ApiCLR
{
public enum EngineState {
	Idle			= 0,
	Running			= 1,
	Communicating		= 2,
	Shutdown		= 3,
	Unknown			= 4,
} /* EngineState */
}
//
/* ############################################################################ */
