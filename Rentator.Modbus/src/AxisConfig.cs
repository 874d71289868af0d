/*
 * Holds the settings of one motor axis as a plain mutable object. Every member is an auto-property
 * with no checks or logic, so any value is kept exactly as set.
 */
using Rentator.Stepper;
using Rentator.Stepper.MotorControllerRentatorV2;

namespace Rentator.Modbus
{
    public class AxisConfig
    {
        public int AxisIdx { get; set; }
        public string AxisName { get; set; }
        public bool IsDcMotor { get; set; }
        public bool IsDirectionInverted { get; set; }
        public bool ALeftTrigger { get; set; }
        public bool BRightTrigger { get; set; }
        public bool CHomeTrigger { get; set; }
        public LimitSwicthSource SwitchSource { get; set; }
        public StepDivisor StepDivisor { get; set; }
        public int MaxPosition { get; set; }
        /// <summary>
        /// The four motion values are ushort, so each ranges from 0 to 65535, and nothing here
        /// keeps MinSpeed at or below Speed.
        /// </summary>
        public ushort Deceleration { get; set; }
        public ushort Acceleration { get; set; }
        public ushort Speed { get; set; }
        public ushort MinSpeed { get; set; }
        /// <summary>
        /// Each current is a single byte, so 0 to 255.
        /// </summary>
        public byte HoldCurrent { get; set; }
        public byte RunCurrent { get; set; }
        public ReferenceSwitch ReferenceSwitch1 { get; set; }
        public ReferenceSwitch ReferenceSwitch2 { get; set; }
        public uint RefRolloutStepCount { get; set; }
        public ushort RefSpeed { get; set; }
        public byte RefCurrent { get; set; }
        public ushort DelayOnStop { get; set; }
        public PwmId PwmFreq { get; set; }
        public byte DcPower { get; set; }
    }
}
