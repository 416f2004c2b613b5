/*
 * Names nine trigger conditions numbered 0–8. TriggerEventInputFunction numbers the same names
 * 33–41, so a plain cast between the two enums does not keep the name.
 */
using WMX3ApiCLR;
using wmx3Api;

namespace WMX3ApiCLR
{
    public enum TriggerType : int
    {
        RemainingTime = 0, RemainingDistance = 1, SameTimeCompletion = 2, CompletedTime = 3, CompletedDistance = 4, StaggeredTimeCompletion = 5, StaggeredDistanceCompletion = 6, DistanceToTarget = 7, AxisIdle = 8
    }
}
