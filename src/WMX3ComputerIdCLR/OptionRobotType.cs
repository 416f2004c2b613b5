/*
 * Numbers the robot kinds, starting with Scara4Axes at 0.
 */
namespace WMX3ComputerIdCLR
{
    public enum OptionRobotType
    {
        Scara4Axes = 0,
        Articulate6Axes = 1,
        /// <summary>
        /// RobotTypeSize is 10, though only two robot kinds are listed above.
        /// </summary>
        RobotTypeSize = 10
    };
}
