/*
 * Maps product names to fixed codes, with None as 0.
 */
namespace WMX3ComputerIdCLR
{
    public enum ProductType
    {
        None = 0,
        WMX3 = 1,
        SDK = 2,
        /// <summary>
        /// The codes jump here from 2 to 32, so they are not contiguous.
        /// </summary>
        SWMG = 32,
        AMC = 33
    };
}
