/*
 * Declares three int-backed enums with explicit numbers, which are the values any int cast yields.
 */
namespace WMX3HaspDongleCLR
{
    public enum DongleState : int
    {
        Invalid = 0,
        Blank = 1,
        NoFound = 2,
        Valid = 3,
        NoSupport = 4,
    }

    public enum FeatureType : int
    {
        None = 0,
        Perpetual = 1,
        Executions = 2,
        Expiration = 3,
        Trial = 4,
    }

    /// <summary>
    /// Names shared with DongleState carry different numbers here (Valid is 2, not 3), so casting
    /// between the two enums changes meaning.
    /// </summary>
    public enum LicState : int
    {
        Invalid = 0,
        Blank = 1,
        Valid = 2,
        NoSupport = 3,
    }
}
