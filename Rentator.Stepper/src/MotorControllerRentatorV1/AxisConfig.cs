/*
 * Holds one axis's settings as plain properties. MotorRentator creates it with only AxisIdx set
 * and fills the rest by decoding the board's config reply. The reference-search fields near the
 * end are refreshed only when the board firmware is version 0.6 or later.
 */
using System.Runtime.CompilerServices;

namespace Rentator.Stepper.MotorControllerRentatorV1
{
    public class AxisConfig
    {
        public AxisId AxisIdx { get; set; }
        public string AxisName { get; set; }
        public bool IsDcMotor { get; set; }
        public bool IsDirectionInverted { get; set; }
        public bool ATrigger { get; set; }
        public bool BTrigger { get; set; }
        public bool CTrigger { get; set; }
        /// <summary>
        /// Decoded from bits 5-7 of the packed config flags word, so its raw value ranges from 0 to
        /// 7.
        /// </summary>
        public LimitSwicthSource SwitchSource { get; set; }
        public StepDivisor StepDivisor { get; set; }
        public uint MinPosition { get; set; }
        public uint MaxPosition { get; set; }
        /// <summary>
        /// Acceleration and speed values arrive as 4-byte fields and keep only their low 16 bits
        /// when stored here.
        /// </summary>
        public ushort Deceleration { get; set; }
        public ushort Acceleration { get; set; }
        public ushort Speed { get; set; }
        public ushort MinSpeed { get; set; }
        public ushort HoldCurrent { get; set; }
        public ushort AccelerationCurrent { get; set; }
        public ushort DecelerationCurrent { get; set; }
        public ushort RunCurrent { get; set; }
        public ReferenceSwitch ReferenceSwitch1 { get; set; }
        public ReferenceSwitch ReferenceSwitch2 { get; set; }



        /// <summary>
        /// Only written when the board reports firmware 0.6 or later; otherwise it keeps its
        /// previous value, 0 on a fresh object.
        /// </summary>
        public uint RefRolloutStepCount { get; set; }       
        public ushort RefSpeed { get; set; }
        public ushort RefCurrent { get; set; }
        public ushort DelayOnStop { get; set; }
        public PwmId PwmFreq { get; set; }
    }



}
