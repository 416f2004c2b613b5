namespace WMX3ApiCLR
{
/// <summary>
/// Units go up in order, Byte 0, Kilobyte 1, Megabyte 2.
/// </summary>
public enum SizeUnit {
	Byte		= 0,
	Kilobyte	= 1,
	Megabyte	= 2,
} /* SizeUnit */
}
//
/* ############################################################################ */
