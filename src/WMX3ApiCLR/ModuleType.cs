/*
 * Classifies a module as Motion, Platform or Unknown, coded 0 to 2.
 */
namespace WMX3ApiCLR
{
public enum ModuleType {
	Motion		= 0,
	Platform	= 1,
	Unknown		= 2,
} /* ModuleType */
}
//
/* ############################################################################ */
