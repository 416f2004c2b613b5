/*
 * Mirrors EventInput for outputs: report the module id, and get or set output bytes through
 * pointer and size arguments.
 */
namespace WMX3ApiCLR
{
using WMX3ApiCLR;
using byte_t = System.Byte;

public unsafe interface EventOutput
{
	int GetOutputModuleId();
	int GetOutputData(byte_t* buff, int buffSize, int* dataSize);
	int SetOutputData(int moduleId, byte_t* data, int dataSize);
} /* EventOutput */
}
//
/* ############################################################################ */
