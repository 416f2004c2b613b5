/*
 * Tells whether an I/O source is an input (0) or an output (1).
 */
namespace WMX3ApiCLR
{
public enum IOSourceType {
	Input	= 0,
	Output	= 1,
} /* IOSourceType */
}
//
/* ############################################################################ */
