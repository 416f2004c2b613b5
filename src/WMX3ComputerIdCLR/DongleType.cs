/*
 * Names the dongle kinds as numeric codes: IZ is 0, HASP is 1.
 */
namespace WMX3ComputerIdCLR
{
    public enum DongleType
    {
        IZ,
        HASP,
        /// <summary>
        /// Unknown is pinned at 255 rather than following HASP as 2.
        /// </summary>
        Unknown = 255
    };
}
