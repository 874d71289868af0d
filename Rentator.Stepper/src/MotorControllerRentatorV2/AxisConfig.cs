/*
 * Holds one axis's settings as plain properties, with its calibration table kept behind a field.
 * Assign overwrites every property from another config. For the calibration it takes the result of
 * CreateCopy rather than the other config's reference. MotorRentator.ParseConfig fills these
 * properties from a board reply.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2
{
    /// <summary>
    /// Settings of one axis as GetAxisConfig returns them and SetAxisConfig writes them, with the
    /// axis's calibration table beside them.
    /// </summary>
    public class AxisConfig
    {
        /// <summary>
        /// The initializer gives a fresh config an empty table, so Calibration does not return null
        /// even before anything is assigned.
        /// </summary>
        private AxisCalibration _calibration = new AxisCalibration();

        public AxisId AxisIdx { get; set; }
        public string AxisName { get; set; }
        public bool IsDcMotor { get; set; }
        public bool IsDirectionInverted { get; set; }
        public bool ALeftTrigger { get; set; }
        public bool BRightTrigger { get; set; }
        public bool CHomeTrigger { get; set; }
        /// <summary>
        /// This is a flags value, so any combination of left, right and home switches can be
        /// stored. ParseConfig reads it from a three-bit field of the reply flags.
        /// </summary>
        public LimitSwicthSource SwitchSource { get; set; }
        /// <summary>
        /// Values run from 0 (full step) to 8 (1/256), which is why ParseConfig reads them from a
        /// four-bit field.
        /// </summary>
        public StepDivisor StepDivisor { get; set; }
        public int MinPosition { get; set; }
        public int MaxPosition { get; set; }
        public ushort Deceleration { get; set; }
        public ushort Acceleration { get; set; }
        public ushort Speed { get; set; }
        public ushort MinSpeed { get; set; }
        public byte HoldCurrent { get; set; }
        public byte RunCurrent { get; set; }
        public ReferenceSwitch ReferenceSwitch1 { get; set; }
        public ReferenceSwitch ReferenceSwitch2 { get; set; }
        public uint RefRolloutStepCount { get; set; }
        public ushort RefSpeed { get; set; }
        public byte RefCurrent { get; set; }
        public ushort DelayOnStop { get; set; }
        /// <summary>
        /// Holds an identifier from 0 to 3 that selects one of four frequencies.
        /// </summary>
        public PwmId PwmFreq { get; set; }
        public byte DcPower { get; set; }

        /// <summary>
        /// Never null: a null assignment leaves an empty table.
        /// </summary>
        public AxisCalibration Calibration
        {
            get { return _calibration; }
            set { _calibration = value ?? new AxisCalibration(); }
        }

        /// <summary>
        /// Copies every setting of cfg into this config; the calibration is copied, not shared.
        /// </summary>
        public void Assign(AxisConfig cfg)
        {
            // cfg must not be null: reading its first property throws NullReferenceException
            // before anything is copied.
            AxisIdx = cfg.AxisIdx;
            AxisName = cfg.AxisName;
            IsDcMotor = cfg.IsDcMotor;
            IsDirectionInverted = cfg.IsDirectionInverted;
            ALeftTrigger = cfg.ALeftTrigger;
            BRightTrigger = cfg.BRightTrigger;
            CHomeTrigger = cfg.CHomeTrigger;
            SwitchSource = cfg.SwitchSource;
            StepDivisor = cfg.StepDivisor;
            MinPosition = cfg.MinPosition;
            MaxPosition = cfg.MaxPosition;
            Deceleration = cfg.Deceleration;
            Acceleration = cfg.Acceleration;
            Speed = cfg.Speed;
            MinSpeed = cfg.MinSpeed;
            HoldCurrent = cfg.HoldCurrent;
            RunCurrent = cfg.RunCurrent;
            ReferenceSwitch1 = cfg.ReferenceSwitch1;
            ReferenceSwitch2 = cfg.ReferenceSwitch2;
            RefRolloutStepCount = cfg.RefRolloutStepCount;
            RefSpeed = cfg.RefSpeed;
            RefCurrent = cfg.RefCurrent;
            DelayOnStop = cfg.DelayOnStop;
            PwmFreq = cfg.PwmFreq;
            DcPower = cfg.DcPower;
            // The Calibration setter replaces null with an empty table, so cfg.Calibration here is
            // a table. The copy goes through the setter as well.
            Calibration = cfg.Calibration.CreateCopy();
        }
    }
}
