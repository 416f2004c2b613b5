/*
 * Bundles a native CoreMotion pointer with four plain data classes for closed-loop commands: PID
 * gains, a setpoint command, a sine command and a velocity command with a sensor threshold. The
 * outer ClosedLoop only stores the pointer it is given, and the nested classes hold no reference
 * to it. Each nested class offers a constructor that takes every field and a parameterless one
 * that leaves all fields at zero.
 */
namespace WMX3ApiCLR
{
    public class ClosedLoop
    {
        /// <summary>
        /// Raw native pointer taken from the caller and not freed here, so it must stay valid while
        /// this object is in use.
        /// </summary>
        unsafe wmx3Api.CoreMotion* cmapi;
        //----Constructor-----
        public unsafe ClosedLoop(wmx3Api.CoreMotion* cmapi)
        {
            this.cmapi = cmapi;
        }

        public class PidGain
        {
            public double ProportionalGain;
            public double IntegralGain;
            public double DerivativeGain;
            public PidGain(double proportionalGain, double integralGain, double derivativeGain)
            {
                ProportionalGain = proportionalGain;
                IntegralGain = integralGain;
                DerivativeGain = derivativeGain;
            }
            /// <summary>
            /// Leaves all three gains at 0.0 for the caller to fill in field by field.
            /// </summary>
            public PidGain()
            {
            }

        }

        public class Command
        {
            public int Axis;
            public double Setpoint;
            public Command(int axis, double setpoint)
            {
                Axis = axis;
                Setpoint = setpoint;
            }
            public Command()
            {
            }
        }
        public class SineCommand
        {
            public int Axis;
            public double Frequency;
            public double Amplitude;
            public SineCommand(int axis, double frequency, double amplitude)
            {
                Axis = axis;
                Frequency = frequency;
                Amplitude = amplitude;
            }
            public SineCommand()
            {
            }
        }
        public class VelocityCommand
        {
            public int Axis;
            public double Velocity;
            public double SensorThreshold;
            public VelocityCommand(int axis,
                                   double velocity,
                                   double sensorThreshold)
            {
                Axis = axis;
                Velocity = velocity;
                SensorThreshold = sensorThreshold;
            }
            public VelocityCommand()
            {
            }
        }
    }
}
