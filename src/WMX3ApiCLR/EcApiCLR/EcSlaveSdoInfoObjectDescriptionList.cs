using System;

namespace WMX3ApiCLR.EcApiCLR
{
    /// <summary>
    /// An object description list of a slave: the indexes of the objects of one list type. For the
    /// Len type it holds the lengths of the other lists instead.
    /// </summary>
    public class EcSlaveSdoInfoObjectDescriptionList
    {
        /// <summary> How many leading entries of Index are in use. </summary>
        public UInt32 Count;
        public UInt16[] Index;

        public EcSlaveSdoInfoObjectDescriptionList()
        {
            Index = new UInt16[256];
        }

        /// <summary>
        /// Copies the native list in; a null pointer leaves this list unchanged.
        /// </summary>
        unsafe internal void SetEcSlaveSdoInfoObjectDescriptionList(wmx3Api.ecApi.EcSlaveSdoInfoObjectDescriptionList* list)
        {
            if (list != null)
            {
                Count = list->Count;
                for (int i = 0; i < Index.Length; i++)
                {
                    Index[i] = list->Index[i];
                }
            }
        }
    }
}
