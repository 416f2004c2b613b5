/*
 * Pairs an axis count with an axis array that both constructors size to Constants.MaxAxes.
 */
namespace WMX3ApiCLR
{
    public class AxisSelection
    {
        public int AxisCount;
        public int[] Axis;

        public AxisSelection(int axisCount, int[] axis)
        {
            AxisCount = axisCount;
            Axis = new int[Constants.MaxAxes];
            // Copying stops at the smallest of axisCount, MaxAxes and axis.Length, so axisCount 5
            // with a 3-element array fills Axis[0..2] while AxisCount stays 5.
            for (int i = 0; i < axisCount && i < Constants.MaxAxes && i < axis.Length; i++)
            {
                Axis[i] = axis[i];
            }
        }

        public AxisSelection()
        {
            Axis = new int[Constants.MaxAxes];
        }
    }
}
