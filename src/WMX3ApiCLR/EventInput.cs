/*
 * Defines, through raw pointers, how an event input module reports its id and gets or sets its
 * byte data.
 */
namespace WMX3ApiCLR
{
using WMX3ApiCLR;
using byte_t = System.Byte;

public  unsafe interface EventInput
{
	int GetInputModuleId();
	int GetInputData(byte_t* buff, int buffSize, int* dataSize, sbyte* initialState);
	int SetInputData(int moduleId, byte_t* data, int dataSize);
} /* EventInput */
}
//
/* ############################################################################ */
