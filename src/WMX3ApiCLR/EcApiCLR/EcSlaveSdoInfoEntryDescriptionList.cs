using System;

namespace WMX3ApiCLR.EcApiCLR
{
    /// <summary>
    /// The entry description list of one object of a slave: its subindexes and their bit lengths.
    /// </summary>
    public class EcSlaveSdoInfoEntryDescriptionList
    {
        /// <summary> How many leading entries of SubIndex and BitLength are in use. </summary>
        public UInt32 Count;
        public Byte[] SubIndex;
        public UInt16[] BitLength;

        public EcSlaveSdoInfoEntryDescriptionList()
        {
            SubIndex = new Byte[256];
            BitLength = new UInt16[256];
        }

        /// <summary>
        /// Copies the native list in; a null pointer leaves this list unchanged.
        /// </summary>
        unsafe internal void SetEcSlaveSdoInfoEntryDescriptionList(wmx3Api.ecApi.EcSlaveSdoInfoEntryDescriptionList* list)
        {
            if (list != null)
            {
                Count = list->Count;
                for (int i = 0; i < SubIndex.Length; i++)
                {
                    SubIndex[i] = list->SubIndex[i];
                    BitLength[i] = list->BitLength[i];
                }
            }
        }
    }
}
