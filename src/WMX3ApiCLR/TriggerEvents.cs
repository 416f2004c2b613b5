/*
 * Holds eight pre-created TriggerEvent slots, and NumEvents as a count the caller sets separately.
 */
namespace WMX3ApiCLR
{
    public class TriggerEvents
    {
        public uint NumEvents;
        public TriggerEvent[] Event;
        public TriggerEvents()
        {
            // The array is fixed at eight entries. NumEvents is not checked against that size
            // here.
            Event = new TriggerEvent[8];
            // Each slot gets its own TriggerEvent, so Event[i] is never null on a new instance.
            for (int i = 0; i < Event.GetLength(0); i++) { Event[i] = new TriggerEvent(); }
        }
    }
}
