/*
 * Declares three int-backed enums: axis sync modes, the steps of a homing sequence, and homing
 * error codes. Each member has an explicit value, so reordering members leaves its number
 * unchanged.
 */
using WMX3ApiCLR;

namespace WMX3ApiCLR
{
    public enum AxisSyncMode : int
    {
        NoSync = 0, NoOffset = 1, VelocityOffset = 2, SymmetricVelocityOffset = 3
    }

    public enum HomeState : int
    {
        /// <summary>
        /// HomeState runs 0–29 with no gaps, and most search steps are followed by a Pause variant
        /// one higher. For example, HSSearch is 4 and HSSearchPause is 5.
        /// </summary>
        Idle = 0, ZPulseSearch = 1, ZPulseSearchReverse = 2, ZPulseSearchPauseReverse = 3, HSSearch = 4, HSSearchPause = 5, HSAndZPulseSearch = 6, HSAndZPulseSearchPause = 7, HSOffSearch = 8, HSOffSearchPause = 9, HSOffAndZPulseSearch = 10, HSOffAndZPulseSearchPause = 11, LSSearch = 12, LSSearchPause = 13, HSClearReverse = 14, HSClearReversePause = 15, HSFallingEdgeSearchReverse = 16, HSFallingEdgeSearchReversePause = 17, LSFallingEdgeSearchReverse = 18, LSFallingEdgeSearchReversePause = 19, TouchProbeSearch = 20, TouchProbeSearchPause = 21, SecondHSSearch = 22, SecondHSSearchPause = 23, SecondTouchProbeSearch = 24, SecondTouchProbeSearchPause = 25, MechanicalEndDetection = 26, HomeShift = 27, HomeShiftPause = 28, Cancel = 29
    }

    public enum HomeError : int
    {
        NoError = 0, LSTriggered = 1, MaxLSRevDistanceTraveled = 2, MaxHSOnAtStartRevDistanceTraveled = 3, ZPulseDistanceCheckError = 4
    }
}
