/*
 * Defines value classes that describe torque commands for one axis: a plain torque, a ramp by
 * cycle time, a ramp by rate, and a triggered form of each. The Torque wrapper only stores the
 * CoreMotion pointer it receives. Every triggered class creates its own Trigger in both
 * constructors, so the field is non-null after construction. The full constructors pass the
 * trigger argument to SetData on that new object instead of storing the caller's reference.
 */
using System;

namespace WMX3ApiCLR
{
    public class Torque
    {
        unsafe wmx3Api.CoreMotion* cmapi;
        //----Constructor-----
        public unsafe Torque(wmx3Api.CoreMotion* cmapi)
        {
            this.cmapi = cmapi;
        }
        public class TrqCommand
        {
            public int Axis;
            public double Torque;
            public TrqCommand(int axis, double torque)
            {
                Axis = axis;
                Torque = torque;
            }
            public TrqCommand()
            {
            }
        }
        public class TriggerTrqCommand
        {
            public int Axis;
            public double Torque;
            public Trigger Trigger;

            public TriggerTrqCommand(int axis, double torque, Trigger trigger)
            {
                Axis = axis;
                Torque = torque;
                // The command keeps its own Trigger instance. The argument is not stored and is
                // only handed to SetData.
                Trigger = new Trigger();
                this.Trigger.SetData(trigger);
            }

            /// <summary>
            /// Still allocates a Trigger so the field is never null, while Axis and Torque stay 0.
            /// </summary>
            public TriggerTrqCommand()
            {
                Trigger = new Trigger();
            }
        }
        public class RampTimeTrqCommand
        {
            public int Axis;
            public double Torque;
            /// <summary>
            /// RampCycleTime is unsigned, so it cannot hold a negative value. RampRateTrqCommand
            /// uses a double RampRate instead.
            /// </summary>
            public UInt32 RampCycleTime;
            public RampTimeTrqCommand(int axis, double torque, UInt32 rampCycleTime)
            {
                Axis = axis;
                Torque = torque;
                RampCycleTime = rampCycleTime;
            }
            public RampTimeTrqCommand()
            {
            }
        }
        public class TriggerRampTimeTrqCommand
        {
            public int Axis;
            public double Torque;
            public UInt32 RampCycleTime;
            public Trigger Trigger;

            public TriggerRampTimeTrqCommand(int axis, double torque, UInt32 rampCycleTime, Trigger trigger)
            {
                Axis = axis;
                Torque = torque;
                RampCycleTime = rampCycleTime;
                Trigger = new Trigger();
                this.Trigger.SetData(trigger);
            }


            public TriggerRampTimeTrqCommand()
            {
                Trigger = new Trigger();
            }
        }
        public class RampRateTrqCommand
        {
            public int Axis;
            public double Torque;
            public double RampRate;
            public RampRateTrqCommand(int axis, double torque, double rampRate)
            {
                Axis = axis;
                Torque = torque;
                RampRate = rampRate;
            }
            public RampRateTrqCommand()
            {
            }
        }
        public class TriggerRampRateTrqCommand
        {
            public int Axis;
            public double Torque;
            public double RampRate;
            public Trigger Trigger;

            public TriggerRampRateTrqCommand(int axis, double torque, double rampRate, Trigger trigger)
            {
                Axis = axis;
                Torque = torque;
                RampRate = rampRate;
                Trigger = new Trigger();
                this.Trigger.SetData(trigger);
            }

            public TriggerRampRateTrqCommand()
            {
                Trigger = new Trigger();
            }
        }
    }
}
