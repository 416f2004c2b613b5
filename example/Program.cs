using System;
using WMX3ApiCLR;

// Creates a device on the engine, names it, starts communication, prints a line to the engine
// console and shows what each call returned.
using (WMX3Api api = new WMX3Api())
{
    Console.WriteLine("CreateDevice: " + api.CreateDevice("/opt/wmx3", DeviceType.DeviceTypeNormal));
    Console.WriteLine("SetDeviceName: " + api.SetDeviceName("example"));
    Console.WriteLine("StartCommunication: " + api.StartCommunication(5000));
    Console.WriteLine("PrintToServerConsole: " + api.PrintToServerConsole("hello from the example\n"));
    Console.WriteLine("GetStdOutDataSize: " + WMX3Api.GetStdOutDataSize());
    using (CoreMotion coreMotion = new CoreMotion(api))
    {
        Console.WriteLine("ExecEStop: " + coreMotion.ExecEStop(EStopLevel.Level1) + ", ReleaseEStop: " + coreMotion.ReleaseEStop());
    }
    Console.WriteLine("StopCommunication: " + api.StopCommunication());
    Console.WriteLine("CloseDevice: " + api.CloseDevice());
}
