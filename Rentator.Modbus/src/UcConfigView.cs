/*
 * Shows one AxisConfig in a mostly read-only view, since the designer disables nearly every input.
 * Assigning a non-null Cfg calls BindConfig, which copies each config field into the controls,
 * converts current codes to milliamps and clamps numbers to each control's range through SetNud.
 * BindConfig also writes back into the config: it pulls PwmFreq into 0..3 and caps DcPower at 100.
 */
using System.Windows.Forms;
using Rentator.Stepper.MotorControllerRentatorV2;

namespace Rentator.Modbus
{
    public partial class UcConfigView : UserControl
    {
        /// <summary>
        /// Null until Cfg is set; the controls then keep their designer defaults.
        /// </summary>
        AxisConfig _cfg;
        public UcConfigView()
        {
            InitializeComponent();
        }
        public AxisConfig Cfg
        {
            get
            {
                return _cfg;
            }
            set
            {
                _cfg = value;
                // Assigning null stores it but leaves the previous values on screen.
                if (_cfg != null)
                {
                    BindConfig();
                }
            }
        }
        public void BindConfig()
        {
            if (Cfg == null)
            {
                return;
            }
            AxisConfig cfg = Cfg;
            tbName.Text = cfg.AxisName;
            // Any divisor outside the nine listed cases shows "?".
            switch (cfg.StepDivisor)
            {
                case StepDivisor.Full: lbMicrostepVal.Text = "1"; break;
                case StepDivisor.S2: lbMicrostepVal.Text = "2"; break;
                case StepDivisor.S4: lbMicrostepVal.Text = "4"; break;
                case StepDivisor.S8: lbMicrostepVal.Text = "8"; break;
                case StepDivisor.S16: lbMicrostepVal.Text = "16"; break;
                case StepDivisor.S32: lbMicrostepVal.Text = "32"; break;
                case StepDivisor.S64: lbMicrostepVal.Text = "64"; break;
                case StepDivisor.S128: lbMicrostepVal.Text = "128"; break;
                case StepDivisor.S256: lbMicrostepVal.Text = "256"; break;
                default: lbMicrostepVal.Text = "?"; break;
            }
            cbIsInverted.Checked = cfg.IsDirectionInverted;
            cmbMotorType.SelectedIndex = (cfg.IsDcMotor ? 0 : 1);
            SetNud(nudAcc, cfg.Acceleration);
            SetNud(nudDec, cfg.Deceleration);
            // Current codes step by 51 mA, so code 0 gives 51 and code 31 gives 1632; SetNud then
            // keeps the result within 51..1640.
            SetNud(nudHoldCurrent, (cfg.HoldCurrent + 1) * 51);
            SetNud(nudRunCurrent, (cfg.RunCurrent + 1) * 51);
            SetNud(nudSpeed, cfg.Speed);
            SetNud(nudMinSpeed, cfg.MinSpeed);
            SetNud(nudRefRollout, (int)cfg.RefRolloutStepCount);
            SetNud(nudRefSpeed, cfg.RefSpeed);
            SetNud(nudRefCurrent, (cfg.RefCurrent + 1) * 51);
            SetNud(nudMaxPos, cfg.MaxPosition);
            // Set directly rather than through SetNud, so NumericUpDown throws
            // ArgumentOutOfRangeException for values outside 0..65535.
            nudDelayAfterStop.Value = cfg.DelayOnStop;
            // SwitchSource is a bit set, and each flag checks its own box.
            cbLeftSwitch.Checked = ((cfg.SwitchSource & LimitSwicthSource.A_Left) != 0);
            cbRightSwitch.Checked = ((cfg.SwitchSource & LimitSwicthSource.B_Right) != 0);
            cbHomeSwitch.Checked = ((cfg.SwitchSource & LimitSwicthSource.C_Home) != 0);
            cmbAValue.SelectedIndex = (cfg.ALeftTrigger ? 1 : 0);
            cmbBValue.SelectedIndex = (cfg.BRightTrigger ? 1 : 0);
            cmbCValue.SelectedIndex = (cfg.CHomeTrigger ? 1 : 0);
            // Keeps the index within the four combo items, e.g. 5 becomes 87.8 kHz, and stores the
            // corrected value in cfg.
            if ((((int)cfg.PwmFreq) < 0))
            {
                cfg.PwmFreq = PwmId.PwmId_35_2_kHz;
            }
            else
            {
                if ((((int)cfg.PwmFreq) > 3))
                {
                    cfg.PwmFreq = PwmId.PwmId_87_8_kHz;
                }
            }
            cmbPwmFreq.SelectedIndex = ((int)cfg.PwmFreq);
            // The enum value is the index and must be 0..3, or SelectedIndex throws.
            cmbRef1.SelectedIndex = (int)cfg.ReferenceSwitch1;
            cmbRef2.SelectedIndex = (int)cfg.ReferenceSwitch2;
            SetNud(this.nudDcPower, cfg.DcPower);
            // The track bar's Maximum is 100, so larger values are capped first.
            if (cfg.DcPower > 100)
            {
                cfg.DcPower = 100;
            }
            this.trackDcPower.Value = cfg.DcPower;
        }
        /// <summary>
        /// Clamps to the control's range, e.g. 0 into nudAcc (minimum 1) shows 1.
        /// </summary>
        private void SetNud(NumericUpDown nud, int val)
        {
            if ((val < nud.Minimum))
            {
                nud.Value = nud.Minimum;
            }
            else if ((val > nud.Maximum))
            {
                nud.Value = nud.Maximum;
            }
            else
            {
                nud.Value = val;
            }
        }
    }
}
