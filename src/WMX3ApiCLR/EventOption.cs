/*
 * Plain option holders for events: per-event flags, a custom variant that adds an initial state,
 * and a fixed-size list of event ids.
 */
namespace WMX3ApiCLR
{
    public class EventOption
    {
        public bool SingleShot;
        public bool DisableAfterActivate;
        public bool Enable;
    }
    public class CustomEventOption
    {
        public EventOption Option;
        public sbyte InitialState;

        public CustomEventOption()
        {
            // Allocates Option so that a new CustomEventOption never starts with a null Option.
            Option = new EventOption();
        }
    }
    public class AllEventID
    {
        public int Count;
        public int[] ID;

        public AllEventID()
        {
            // ID is sized to EventConstants.MaxEvents (512) up front; this class does not keep
            // Count in step with the array.
            ID = new int[EventConstants.MaxEvents];
        }
    }
};
