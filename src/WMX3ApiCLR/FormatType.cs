/*
 * Numbers primitive value types 0 to 9, with each integer type followed by its unsigned form.
 */
namespace WMX3ApiCLR
{
public enum FormatType {
	Char			= 0,
	Uchar			= 1,
	Short			= 2,
	Ushort			= 3,
	Int			    = 4,
	Uint			= 5,
	Long			= 6,
	Ulong			= 7,
	Float			= 8,
	Double			= 9,
} /* FormatType */
}
//
/* ############################################################################ */
