// Stands in for the packet-capture driver on the machine's NICs; it is not that driver and reads
// no network. A capture on the EtherCAT NIC counts, while it runs, the frames that the EtherCAT
// stand-in exchanges.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NicFilterCLRLib;

namespace wmx3Api
{
    internal class PacketCapture
    {
        internal string Nic;
        internal bool Running;
        internal int Count;
    }

    internal static partial class Engine
    {
        internal static readonly Dictionary<IntPtr, PacketCapture> Captures = new Dictionary<IntPtr, PacketCapture>();

        /// <summary>
        /// Counts one frame exchanged on the EtherCAT network in every capture running on its NIC.
        /// </summary>
        internal static void FrameExchanged()
        {
            foreach(PacketCapture capture in Captures.Values)
            {
                if(capture.Running && capture.Nic == NicFilterLib.EcNicName)
                {
                    capture.Count++;
                }
            }
        }
    }
}

internal partial class Module1
{
    internal static unsafe void* imdll_PktCapOpen(string nicName)
    {
        void* handle = NativeMemory.AllocZeroed(1);
        wmx3Api.Engine.Captures[(IntPtr)handle] = new wmx3Api.PacketCapture { Nic = nicName };
        return handle;
    }

    internal static unsafe void imdll_PktCapClose(void* handle)
    {
        wmx3Api.Engine.Captures.Remove((IntPtr)handle);
        NativeMemory.Free(handle);
    }

    /// <summary>
    /// Starts counting from zero; a running capture refuses.
    /// </summary>
    internal static unsafe int imdll_PktCapStart(void* handle)
    {
        wmx3Api.PacketCapture capture = wmx3Api.Engine.Captures[(IntPtr)handle];
        if(capture.Running)
        {
            return 1;
        }
        capture.Running = true;
        capture.Count = 0;
        return 0;
    }

    /// <summary>
    /// Stops counting, which keeps the count; a stopped capture refuses.
    /// </summary>
    internal static unsafe int imdll_PktCapStop(void* handle)
    {
        wmx3Api.PacketCapture capture = wmx3Api.Engine.Captures[(IntPtr)handle];
        if(!capture.Running)
        {
            return 1;
        }
        capture.Running = false;
        return 0;
    }

    internal static unsafe int imdll_PktCapGetPacketCount(void* handle)
    {
        return wmx3Api.Engine.Captures[(IntPtr)handle].Count;
    }
}
