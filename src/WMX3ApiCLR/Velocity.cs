/*
 * Defines value classes for velocity commands on one axis: a plain profile command, a timed one
 * with a run time in milliseconds, triggered forms of both, and a bare axis-plus-time command. The
 * Velocity wrapper only stores the CoreMotion pointer it is given. Each Profile and Trigger field
 * gets a new instance in every constructor, so none is null after construction. The full
 * constructors pass their arguments to SetData on those new instances instead of storing the
 * caller's objects.
 */
namespace WMX3ApiCLR
{
    public class Velocity
    {
        unsafe wmx3Api.CoreMotion* cmapi;
        //----Constructor-----
        public unsafe Velocity(wmx3Api.CoreMotion* cmapi)
        {
            this.cmapi = cmapi;
        }
        public class VelCommand
        {
            public int Axis;
            public Profile Profile;

            public VelCommand(int axis, Profile profile)
            {
                Axis = axis;
                // Allocating before SetData gives this command its own Profile instance instead of
                // the caller's reference.
                Profile = new Profile();
                this.Profile.SetData(profile);
            }

            public VelCommand()
            {
                Profile = new Profile();
            }
        }
        public class TimedVelCommand
        {
            public int Axis;
            public double RunTimeMilliseconds;
            public Profile Profile;

            public TimedVelCommand(int axis, double runTimeMilliseconds, Profile profile)
            {
                Axis = axis;
                RunTimeMilliseconds = runTimeMilliseconds;
                Profile = new Profile();
                this.Profile.SetData(profile);
            }

            public TimedVelCommand()
            {
                Profile = new Profile();
            }
        }
        public class TriggerVelCommand
        {
            public int Axis;
            public Profile Profile;
            public Trigger Trigger;

            public TriggerVelCommand(int axis, Profile profile, Trigger trigger)
            {
                Axis = axis;
                Profile = new Profile();
                Trigger = new Trigger();
                this.Profile.SetData(profile);
                this.Trigger.SetData(trigger);
            }

            public TriggerVelCommand()
            {
                // Both Profile and Trigger are created even here, so SetData can be called on them
                // without a null check.
                Profile = new Profile();
                Trigger = new Trigger();
            }
        }
        public class TriggerTimedVelCommand
        {
            public int Axis;
            public double RunTimeMilliseconds;
            public Profile Profile;
            public Trigger Trigger;

            public TriggerTimedVelCommand(int axis, double runTimeMilliseconds, Profile profile, Trigger trigger)
            {
                Axis = axis;
                RunTimeMilliseconds = runTimeMilliseconds;
                Profile = new Profile();
                Trigger = new Trigger();
                this.Profile.SetData(profile);
                this.Trigger.SetData(trigger);
            }

            public TriggerTimedVelCommand()
            {
                Profile = new Profile();
                Trigger = new Trigger();
            }
        }
        /// <summary>
        /// Carries only an axis and a time in milliseconds, with no Profile or Trigger. Both fields
        /// start at 0 when the parameterless constructor is used.
        /// </summary>
        public class TimeCommand
        {
            public int Axis;
            public double TimeMilliseconds;
            public TimeCommand(int axis, double timeMilliseconds)
            {
                Axis = axis;
                TimeMilliseconds = timeMilliseconds;
            }
            public TimeCommand()
            {
            }
        }


    }
}
