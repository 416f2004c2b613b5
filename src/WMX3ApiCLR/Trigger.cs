/*
 * Describes one trigger condition as an axis number, a trigger type and a value. SetData copies
 * those three fields from another Trigger, so an existing instance can be refilled in place.
 */
namespace WMX3ApiCLR
{
    public class Trigger
    {
        public Trigger(int triggerAxis, TriggerType triggerType, double triggerValue)
        {
            TriggerAxis = triggerAxis;
            TriggerType = triggerType;
            TriggerValue = triggerValue;
        }

        public Trigger()
        {
        }

        /// <summary>
        /// Throws NullReferenceException when trigger is null.
        /// </summary>
        public void SetData(Trigger trigger)
        {
            TriggerAxis = trigger.TriggerAxis;
            TriggerType = trigger.TriggerType;
            TriggerValue = trigger.TriggerValue;
        }

        public int TriggerAxis;
        public TriggerType TriggerType;
        public double TriggerValue;
    }
}
