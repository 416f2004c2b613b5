using System;

namespace WMX3ApiCLR.EcApiCLR
{
    /// <summary>
    /// The AMS address an AoE request is sent from. Passing null sends it from the master's own
    /// address.
    /// </summary>
    public class EcAoESender
    {
        /// <summary> AMS Net ID of the sender, six bytes. </summary>
        public Byte[] NetId;
        /// <summary> AMS port of the sender. </summary>
        public UInt16 Port;

        public EcAoESender()
        {
            NetId = new Byte[6];
        }
    }
}
