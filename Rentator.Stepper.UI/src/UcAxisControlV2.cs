/*
 * A WinForms user control that shows and edits one motor axis of a MotorRentator controller.
 * Setting Axis subscribes to its PropertyChanged and calls ReloadData, which loads the config from
 * the axis and runs BindStatus, then BindConfig, to fill the indicators and editors. Status
 * updates from the axis are queued onto the UI thread and redrawn by BindStatus. Button handlers
 * send move, stop, rotate, power and homing commands straight to the axis and show any exception
 * in a message box. CommitConfig copies the editors back into Axis.Config and calls SetConfig, and
 * Save adds SaveConfig. DC power and speed edits are sent at once, except while _isLoadData marks
 * a bind in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Rentator.Stepper.MotorControllerRentatorV2;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Holds one axis at a time, plus at most one register window and one calibration window, and
    /// picks English or Russian label texts from the UI culture.
    /// </summary>
    public class UcAxisControlV2 : UserControl
    {
        #region Vars

        /// <summary>
        /// Backing field for Axis. The setter moves the PropertyChanged subscription along with it,
        /// and Dispose removes the subscription.
        /// </summary>
        private MotorRentator _axis;
        /// <summary>
        /// A public delegate field rather than an event, so hosts attach with += and
        /// tbName_TextChanged invokes it with this control as sender.
        /// </summary>
        public EventHandler AxisNameChanged;
        /// <summary>
        /// Keys are control Names, not display texts, and both tables list the same keys. A control
        /// renamed in the designer no longer matches its key and keeps its designer text.
        /// </summary>
        readonly Dictionary<string, string> _localNamesEn;
        readonly Dictionary<string, string> _localNamesRu;

        private bool _isBindData;
        /// <summary>
        /// Checked by the three live-edit handlers. It is a plain bool set on the UI thread, so it
        /// only covers events raised synchronously while BindConfig assigns values.
        /// </summary>
        private bool _isLoadData;

        /// <summary>
        /// Each window is created on the first click and created again only after it has been
        /// disposed, so at most one of each exists per control.
        /// </summary>
        private FormRegs _frmRegs;
        private FormCalibration _frmCalibration;
        private bool _isStopPressed;

        #endregion

        #region Ctor

        public UcAxisControlV2()
        {
            // Must run first, because every statement after it touches controls that it creates
            // and that are null before it.
            InitializeComponent();

            // Runs after InitializeComponent, so this text replaces the tooltip set by the
            // designer.
            toolTipOnOff.SetToolTip(btnOff, "Вкличить или выключить силовое питание на обмотках двигателя");
            toolTipRefSearch.SetToolTip(btnFindHomePos, "Выполнить поиск нулевой позиции.");

            // Both tables are built before Localize below, because ApplyText reads them and would
            // fail on a null table.
            _localNamesEn = new Dictionary<string, string>
                {
                    {"grpMotorControl", "Motor Control / Status"},
                    {"btnStop", ""},
                    {"btnFwd", ""},
                    {"btnRev", ""},
                    {"lbName", "Name"},
                    {"lbMotorType", "Motor type"},
                    {"lbAxisInvert", "Is axis inverted?"},
                    {"lbMicrostep", "Micro stepping"},
                    {"lbAcc", "Acceleration, full step/s^2 [1 - 37717]"},
                    {"lbDec", "Deceleration, full step/s^2 [1 - 37717]"},
                    {"lbSpeed", "Speed, full step/s [1 - 32765]"},
                    {"lbHoldCurrent", "Hold current RMS, mA"},
                    {"lbRunCurrent", "Run current RMS, mA"},
                    {"btnSaveConfig", "Save"},
                    {"lbPos", "Steps"},
                    {"grpRun", "Run"},
                    {"lbMinSpeed", "Minimal speed, full step/s [1 - 1023]"},
                    {"grpAcc", "Acceleration"},
                    {"grpStop", "Stop Condition"},
                    {"cbHomeSwitch", "C - Home switch"},
                    {"cbRightSwitch", "B - Right switch"},
                    {"cbLeftSwitch", "A - Left switch"},
                    {"lbATrig", "A - Left switch"},
                    {"lbCTrig", "C - Home switch"},
                    {"lbBTrig", "B - Right switch"},
                    {"btnFindHomePos", "Home"},
                    {"btnOff", "Motor OFF"},
                    {"btnRegisters", "Registers"},
                    {"grpRefSearch", "Reference search"},
                    {"lbRefernceOffset", "Reference offset"},
                    {"lbRefCurrent", "Current RMS, mA"},
                    {"lbRefSpeed", "Speed, full steps/s, [1 - 32765]"},
                    {"lbDelayAfterStop", "Delay after stop, ms [0 - 65535]"},
                    {"btnMoveTo", ""},
                    {"cbOverCurrent", "Overcurrent"},
                    {"cbMoving", "Moving"},
                    {"cbOnline", "Online"},
                    {"cbUndervoltage", "Undervoltage"},
                    {"cbOverHeat", "Overheat"},
                    {"cbLeftATriggered", "A (Left)"},
                    {"cbHomeCTriggered", "C (Home)"},
                    {"cbRightBTriggered", "B (Right)"},
                    {"cbMotorOn", "Motor power ON"},
                    {"cbPositionLost", "Position lost"},
                    {"cbRefSearch", "Ref. search"},
                    {"lbMaxPos", "Max allowed position, step"},
                    {"lbPwmFreq", "PWM "},
                    {"lbRef1", "Reference 1"},
                    {"lbRef2", "Reference 2"},
                    {"grpSwitchType", "Switch type"}
                };
            _localNamesRu = new Dictionary<string, string>
                {
                    {"grpMotorControl", "Управление двигателем / Состояние"},
                    {"btnStop", ""},
                    {"btnFwd", ""},
                    {"btnRev", ""},
                    {"lbName", "Название"},
                    {"lbMotorType", "Тип двигателя"},
                    {"lbAxisInvert", "Инвертировать ось?"},
                    {"lbMicrostep", "Микрошаг"},
                    {"lbAcc", "Ускорение, шаг/с2 [1 - 37717]"},
                    {"lbDec", "Торможение, шаг/с2 [1 - 37717]"},
                    {"lbSpeed", "Скорость, шаг/с [1 - 32765]"},
                    {"lbHoldCurrent", "Ток удержания RMS, mA"},
                    {"lbRunCurrent", "Ток при движении RMS, mA"},
                    {"btnSaveConfig", "Сохранить"},
                    {"lbPos", "Шаги"},
                    {"grpRun", "Движение"},
                    {"lbMinSpeed", "Нач. скорость, шаг/с [0 - 1023]"},
                    {"grpAcc", "Ускорение"},
                    {"grpStop", "Аварийная остановка"},
                    {"cbHomeSwitch", "C (домашний)"},
                    {"cbRightSwitch", "B (правый)"},
                    {"cbLeftSwitch", "A (левый)"},
                    {"lbATrig", "A (левый)"},
                    {"lbCTrig", "C ('домашний)"},
                    {"lbBTrig", "B (правый)"},
                    {"btnFindHomePos", "Домой"},
                    {"btnOff", "Вкл./Выкл."},
                    {"btnRegisters", "Регистры"},
                    {"grpRefSearch", "Поиск нуля"},
                    {"lbRefernceOffset", "Отступ от ref."},
                    {"lbRefCurrent", "Ток RMS, mA"},
                    {"lbRefSpeed", "Скорость, шаг/с [1 - 32765]"},
                    {"lbDelayAfterStop", "Пауза после остановки, ms [0 - 65535]"},
                    {"btnMoveTo", ""},
                    {"cbOverCurrent", "Превышение тока"},
                    {"cbMoving", "Движется"},
                    {"cbOnline", "Активен"},
                    {"cbUndervoltage", "Низкое напр-е"},
                    {"cbOverHeat", "Перегрев"},
                    {"cbLeftATriggered", "A (левый)"},
                    {"cbHomeCTriggered", "C (домашний)"},
                    {"cbRightBTriggered", "B (правый)"},
                    {"cbMotorOn", "Питание вкл-но"},
                    {"cbPositionLost", "Позиция потеряна"},
                    {"cbRefSearch", "Поиск нуля"},
                    {"lbMaxPos", "Макс. позиция, шагов"},
                    {"lbPwmFreq", "ШИМ "},
                    {"lbRef1", "Датчик 1"},
                    {"lbRef2", "Датчик 2"},
                    {"grpSwitchType", "Тип датчика"}

                };

            // Localize runs only here unless a host calls it again, so the label language follows
            // the UI culture at construction time.
            Localize();

            // Runs after Localize and replaces the designer's item lists. Index 0 must stay
            // "Normal Open" and 1 "Normal Closed", because config triggers map true to index 1.
            cmbAValue.Items.Clear();
            cmbAValue.Items.Add("Normal Open");
            cmbAValue.Items.Add("Normal Closed");

            cmbBValue.Items.Clear();
            cmbBValue.Items.Add("Normal Open");
            cmbBValue.Items.Add("Normal Closed");

            cmbCValue.Items.Clear();
            cmbCValue.Items.Add("Normal Open");
            cmbCValue.Items.Add("Normal Closed");

        }

        #endregion

        #region Publics
        /// <summary>
        /// The setter does not compare old and new values. Assigning the same axis again removes
        /// and re-adds the handler, leaving one subscription, and still runs ReloadData.
        /// </summary>
        public MotorRentator Axis
        {
            get { return _axis; }
            set
            {
                // Detach from the previous axis first, so only the current axis raises status
                // refreshes here.
                if (_axis != null)
                    _axis.PropertyChanged -= Motor_PropertyChanged;
                _axis = value;
                if (_axis != null)
                    _axis.PropertyChanged += Motor_PropertyChanged;
                // Every new axis, including null, goes through ReloadData. For a non-null axis its
                // config is read again and the whole form rebound.
                ReloadData();
            }
        }

        /// <summary>
        /// Reads and writes the name box directly. A set raises TextChanged and AxisNameChanged,
        /// and the name reaches Axis.Config only when CommitConfig runs.
        /// </summary>
        public string AxisName
        {
            // Never returns null. A null set stores an empty name.
            get { return tbName.Text ?? ""; }
            set { tbName.Text = value ?? ""; }
        }
        #endregion

        #region Ui events

        /// <summary>
        /// Ignores which property changed, so any PropertyChanged queues one full BindStatus.
        /// </summary>
        private void Motor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // BeginInvoke needs a window handle, so events that arrive before the handle exists or
            // after disposal are dropped rather than queued.
            if (IsDisposed || !IsHandleCreated)
                return;
            // Failures from BeginInvoke are swallowed, for instance when the handle is destroyed
            // between the check above and this call.
            try
            {
                // PropertyChanged may arrive off the UI thread, so the status refresh is queued
                // onto the control's thread.
                BeginInvoke(new Action(BindStatus));
            }
            catch (Exception)
            {
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Raises the Load event for host handlers before the data is read again.
            base.OnLoad(e);
            // Binding also happens in the Axis setter. Reloading here reads the values again once
            // the control is loaded.
            ReloadData();
        }

        /// <summary>
        /// Reads the config from the axis, then rebinds status and settings. Does nothing when no
        /// axis is set.
        /// </summary>
        public void ReloadData()
        {
            if (Axis == null)
                return;
            // LoadConfig runs before BindData, so the bind works from the freshly loaded
            // Axis.Config rather than from values last committed by the form.
            Axis.LoadConfig();
            BindData();
        }

        /// <summary>
        /// Re-entrancy guard. A bind started while one is already running is skipped, and the flag
        /// is cleared in finally even if binding throws.
        /// </summary>
        private void BindData()
        {
            if (_isBindData)
                return;
            try
            {
                _isBindData = true;
                // Status is bound first. When BindConfig then changes the motor type, that
                // handler's enabling of Home replaces the value that came from the status.
                BindStatus();
                BindConfig();
            }
            finally
            {
                _isBindData = false;
            }
        }

        /// <summary>
        /// Combo item for the current lists. ToString makes the combo show the mA value, while
        /// Index carries the code.
        /// </summary>
        public class CurrentItem
        {
            public CurrentItem() { }
            public CurrentItem(int index, int current)
            {
                Index = index;
                Current = current;
            }
            public int Index { get; set; }
            public int Current { get; set; }
            public override string ToString()
            {
                return Current.ToString();
            }
        }

        /// <summary>
        /// Current table used by the run, hold and reference current combos. Index is the code kept
        /// in the config and Current is the RMS value in mA shown to the user. The 32 entries run
        /// about 51.3 mA apart, so index 9 shows 513 mA.
        /// </summary>
        public List<CurrentItem> _currentSet15 = new List<CurrentItem>()
            {
                new CurrentItem(0,51),
                new CurrentItem(1,103),
                new CurrentItem(2,154),
                new CurrentItem(3,205),
                new CurrentItem(4,256),
                new CurrentItem(5,308),
                new CurrentItem(6,359),
                new CurrentItem(7,410),
                new CurrentItem(8,462),
                new CurrentItem(9,513),
                new CurrentItem(10,564),
                new CurrentItem(11,616),
                new CurrentItem(12,667),
                new CurrentItem(13,718),
                new CurrentItem(14,769),
                new CurrentItem(15,821),
                new CurrentItem(16,872),
                new CurrentItem(17,923),
                new CurrentItem(18,975),
                new CurrentItem(19,1026),
                new CurrentItem(20,1077),
                new CurrentItem(21,1129),
                new CurrentItem(22,1180),
                new CurrentItem(23,1231),
                new CurrentItem(24,1282),
                new CurrentItem(25,1334),
                new CurrentItem(26,1385),
                new CurrentItem(27,1436),
                new CurrentItem(28,1488),
                new CurrentItem(29,1539),
                new CurrentItem(30,1590),
                new CurrentItem(31,1641)
            };

        /// <summary>
        /// A second table of 46 entries. Codes 0 to 29 step about 28.4 mA (852 / 30), and codes 30
        /// to 45 carry 872 to 1641 mA, the same values as codes 16 to 31 of _currentSet15. Code 9
        /// shows 284 mA here but 513 mA in _currentSet15.
        /// </summary>
        public List<CurrentItem> _currentSet16 = new List<CurrentItem>()
            {
                new CurrentItem(0,28),
                new CurrentItem(1,57),
                new CurrentItem(2,85),
                new CurrentItem(3,114),
                new CurrentItem(4,142),
                new CurrentItem(5,170),
                new CurrentItem(6,199),
                new CurrentItem(7,227),
                new CurrentItem(8,256),
                new CurrentItem(9,284),
                new CurrentItem(10,313),
                new CurrentItem(11,341),
                new CurrentItem(12,369),
                new CurrentItem(13,398),
                new CurrentItem(14,426),
                new CurrentItem(15,455),
                new CurrentItem(16,483),
                new CurrentItem(17,511),
                new CurrentItem(18,540),
                new CurrentItem(19,568),
                new CurrentItem(20,597),
                new CurrentItem(21,625),
                new CurrentItem(22,653),
                new CurrentItem(23,682),
                new CurrentItem(24,710),
                new CurrentItem(25,739),
                new CurrentItem(26,767),
                new CurrentItem(27,795),
                new CurrentItem(28,824),
                new CurrentItem(29,852),
                new CurrentItem(30,872),
                new CurrentItem(31,923),
                new CurrentItem(32,975),
                new CurrentItem(33,1026),
                new CurrentItem(34,1077),
                new CurrentItem(35,1129),
                new CurrentItem(36,1180),
                new CurrentItem(37,1231),
                new CurrentItem(38,1282),
                new CurrentItem(39,1334),
                new CurrentItem(40,1385),
                new CurrentItem(41,1436),
                new CurrentItem(42,1488),
                new CurrentItem(43,1539),
                new CurrentItem(44,1590),
                new CurrentItem(45,1641)
            };

        /// <summary>
        /// Fills a current combo from the table and selects the item whose Index equals the stored
        /// code. If no item matches, the combo is left with no selection, because Items.Clear
        /// resets SelectedIndex to -1.
        /// </summary>
        private void BindCurrentCmb(ComboBox cmb,List<CurrentItem> values, byte selectedIndex)
        {
            // Both suspensions pair with the resumes in finally, so an exception while adding
            // items still restores layout and drawing.
            cmb.SuspendLayout();
            UiUtil.SuspendDrawing(cmb);
            try
            {

                // Items are then added in table order, so each item's position in the combo equals
                // its position in the list.
                cmb.Items.Clear();
                int selItem = -1;
                int cnt = 0;
                foreach (var c in values)
                {
                    cmb.Items.Add(c);
                    // Matches on Index, the stored code, not on position. For example, code 9 with
                    // _currentSet15 selects the ninth position and shows "513".
                    if (c.Index == selectedIndex)
                        selItem = cnt; 
                    cnt++;
                }

                if (selItem != -1)
                    cmb.SelectedIndex = selItem;
            }
            finally
            {
                cmb.ResumeLayout();
                UiUtil.ResumeDrawing(cmb);
            }
        }

        /// <summary>
        /// Layout and drawing are suspended for the whole bind and resumed in finally, also on the
        /// early return with no axis.
        /// </summary>
        public void BindConfig()
        {
            SuspendLayout();
            UiUtil.SuspendDrawing(this);

            try
            {
                if (Axis == null)
                    return;
                AxisConfig cfg = Axis.Config;

                // While this flag is set, the ValueChanged handlers for DC power and speed return
                // early. Filling the form therefore does not send SetDcPower or SetSpeed to the
                // device.
                _isLoadData = true;
                tbName.Text = cfg.AxisName;

                // Example: Divisor16 selects index 4, shown as "1/16".
                switch (cfg.StepDivisor)
                {
                    case StepDivisor.Divisor1: cmbMicrostep.SelectedIndex = 0; break;
                    case StepDivisor.Divisor2: cmbMicrostep.SelectedIndex = 1; break;
                    case StepDivisor.Divisor4: cmbMicrostep.SelectedIndex = 2; break;
                    case StepDivisor.Divisor8: cmbMicrostep.SelectedIndex = 3; break;
                    case StepDivisor.Divisor16: cmbMicrostep.SelectedIndex = 4; break;
                    case StepDivisor.Divisor32: cmbMicrostep.SelectedIndex = 5; break;
                    case StepDivisor.Divisor64: cmbMicrostep.SelectedIndex = 6; break;
                    case StepDivisor.Divisor128: cmbMicrostep.SelectedIndex = 7; break;
                    case StepDivisor.Divisor256: cmbMicrostep.SelectedIndex = 8; break;
                    // An unknown divisor shows as "Full" (index 0). The combo order Full, 1/2 …
                    // 1/256 must match both this switch and the one in CommitConfig.
                    default: cmbMicrostep.SelectedIndex = 0; break;
                }             
                
                cbIsInverted.Checked = cfg.IsDirectionInverted;
                // Index 0 is "DC" and 1 is "Stepper", in the order the designer adds the items.
                cmbMotorType.SelectedIndex = cfg.IsDcMotor ? 0 : 1;
                
                // Acceleration and deceleration use the NumTextBox overload, which clamps into the
                // designer range 1..37717. A stored 0 therefore shows as 1.
                SetNud(nudAcc, cfg.Acceleration);
                SetNud(nudDec, cfg.Deceleration);

                // All three current combos use _currentSet15, so only codes 0..31 find an item.
                BindCurrentCmb(cmbRunCurrent, _currentSet15, cfg.RunCurrent);

                BindCurrentCmb(cmbHoldCurrent, _currentSet15, cfg.HoldCurrent);

                BindCurrentCmb(cmbRefCurrent, _currentSet15, cfg.RefCurrent);

                SetNud(nudSpeed, cfg.Speed);
                SetNud(nudMinSpeed, cfg.MinSpeed);

                // The uint is cast to int only to reach the NumTextBox overload of SetNud.
                SetNud(nudRefRollout, (int)cfg.RefRolloutStepCount);
                SetNud(nudRefSpeed, cfg.RefSpeed);

                // nudMaxPos accepts 1..2147483647, so a stored maximum of 0 or below shows as 1.
                SetNud(nudMaxPos, cfg.MaxPosition);

                nudDelayAfterStop.Value = cfg.DelayOnStop;

                // Each checkbox shows one flag bit of SwitchSource, tested on its own.
                cbLeftSwitch.Checked = (cfg.SwitchSource & LimitSwicthSource.LeftSwitchEnabled) != 0;
                cbRightSwitch.Checked = (cfg.SwitchSource & LimitSwicthSource.RightSwitchEnabled) != 0;
                cbHomeSwitch.Checked = (cfg.SwitchSource & LimitSwicthSource.HomeSwitchEnabled) != 0;

                cmbAValue.SelectedIndex = cfg.ALeftTrigger ? 1 : 0;
                cmbBValue.SelectedIndex = cfg.BRightTrigger ? 1 : 0;
                cmbCValue.SelectedIndex = cfg.CHomeTrigger ? 1 : 0;

                // Clamp to 0..3 because cmbPwmFreq has four items and setting SelectedIndex
                // outside the item range throws. The clamped value is also written back into the
                // config.
                if ((int)cfg.PwmFreq < 0) cfg.PwmFreq = 0;
                else if ((int)cfg.PwmFreq > 3) cfg.PwmFreq = PwmId.PwmId_87_8_kHz;
                cmbPwmFreq.SelectedIndex = (int)cfg.PwmFreq;

                // The enum is used directly as an index, so ReferenceSwitch values must match the
                // designer order None, A, B, C (0..3). Any other value makes SelectedIndex throw
                // and stops the bind there. Selecting also raises cmbRef1_SelectedIndexChanged,
                // which sets whether Reference 2 is enabled.
                cmbRef1.SelectedIndex = (int)cfg.ReferenceSwitch1;
                cmbRef2.SelectedIndex = (int)cfg.ReferenceSwitch2;

                // nudDcPower is a NumericUpDown with the default 0..100 range, so this picks the
                // first SetNud overload and clamps, for instance, 150 to 100. Its ValueChanged
                // handler returns early because _isLoadData is set.
                SetNud(nudDcPower, cfg.DcPower);

                // TrackBar Maximum is 100 and assigning a larger Value throws, so the config value
                // is capped before it reaches the slider. The cap is also written back into the
                // config.
                if (cfg.DcPower > 100)
                    cfg.DcPower = 100;
                // Raises trackDcPower_ValueChanged, which also returns early while _isLoadData is
                // set.
                trackDcPower.Value = cfg.DcPower;

            }
            finally
            {
                // Cleared in finally, so a value that fails to bind does not leave the live edits
                // of DC power and speed switched off.
                _isLoadData = false;
                ResumeLayout();
                UiUtil.ResumeDrawing(this);
            }
        }

        /// <summary>
        /// Clamps to the control's range, because NumericUpDown throws on a Value outside
        /// Minimum..Maximum. A stored value out of range shows as the nearest limit.
        /// </summary>
        private void SetNud(NumericUpDown nud, int val)
        {
            // Example with nudDcPower's 0..100 range: -5 gives 0, 150 gives 100, and 40 stays 40.
            if (val < nud.Minimum)
                nud.Value = nud.Minimum;
            else if (val > nud.Maximum)
                nud.Value = nud.Maximum;
            else
                nud.Value = val;
        }

        /// <summary>
        /// Same clamping for NumTextBox, using its MinValue and MaxValue.
        /// </summary>
        private void SetNud(NumTextBox nud, int val)
        {
            // Example with nudSpeed's designer range 1..32765: 0 gives 1, 40000 gives 32765, and
            // 500 stays 500.
            if (val < nud.MinValue)
                nud.Value = nud.MinValue;
            else if (val > nud.MaxValue)
                nud.Value = nud.MaxValue;
            else
                nud.Value = val;
        }

        /// <summary>
        /// The designer also attaches this handler to cmbMicrostep's SelectedIndexChanged. It reads
        /// only cmbMotorType, so a microstep change just applies the current type's enabling again.
        /// With nothing selected (-1), the stepper editors are enabled.
        /// </summary>
        private void cmbMotorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is DC. A DC motor disables position, speed, current, acceleration, homing
            // and rotate controls and enables only the DC power editors.
            var isDc = cmbMotorType.SelectedIndex == 0;
            nudMaxPos.Enabled = !isDc;
            nudSpeed.Enabled = !isDc;
            nudMinSpeed.Enabled = !isDc;
            cmbRunCurrent.Enabled = !isDc;
            grpAcc.Enabled = !isDc;
            grpRefSearch.Enabled = !isDc;

            trackDcPower.Enabled = isDc;
            nudDcPower.Enabled = isDc;

            btnFindHomePos.Enabled = !isDc;

            btnRotateLeft.Enabled = !isDc;
            btnRotateRight.Enabled = !isDc;

        }

        /// <summary>
        /// Relative move backward by the step box count. nudSteps allows 0..2147483647, so the int
        /// cast stays in range. Any exception from the axis is shown in an error dialog owned by
        /// this control.
        /// </summary>
        private void btnRev_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                Axis.MoveBackward((int)nudSteps.Value, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Forward counterpart of btnRev_Click, using the same step box.
        /// </summary>
        private void btnFwd_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                Axis.MoveForward((int)nudSteps.Value, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            _isStopPressed = true;
            if (Axis == null)
                return;
            try
            {
                Axis.Stop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors Axis.Status onto the indicators and enables buttons from it. It runs on the UI
        /// thread, either queued from PropertyChanged or called directly after save and power
        /// toggling.
        /// </summary>
        private void BindStatus()
        {
            if (Axis == null)
                return;

            // Read once, and every indicator below takes its value from this local.
            AxisStatus status = Axis.Status;
            // The status boxes have AutoCheck turned off, so only this method changes them.
            // Setting Checked on the overcurrent, overheat and undervoltage boxes fires their
            // handlers, which recolour the text.
            cbOverCurrent.Checked = status.IsOverCurrent;
            cbMoving.Checked = status.IsMoving;
            cbOnline.Checked = status.IsOnline;
            cbUndervoltage.Checked = status.IsUnderVoltage;
            cbOverHeat.Checked = status.IsOverHeat;
            cbLeftATriggered.Checked = status.IsSignalA;
            cbRightBTriggered.Checked = status.IsSignalB;
            cbHomeCTriggered.Checked = status.IsSignalC;
            cbMotorOn.Checked = status.IsMotorOn;
            cbPositionLost.Checked = status.IsHomingRequired;
            cbRefSearch.Checked = status.IsRefSearch;

            StringBuilder sb = new StringBuilder();

            sb.Append(status.IsOnline?"Online, ":"Offline, ");
            if (status.IsOnline)
            {
                sb.Append(status.IsMotorOn ? "Motor ON, " : "Motor OFF, ");
                if (status.IsMoving)
                {
                    sb.Append("Dir = ");
                    sb.Append(status.LastMoveDirection == MoveDirection.Backward ?
                                 "Reverse, "
                                 : "Forward, ");
                }
                if (status.IsOverCurrent)
                    sb.Append("Overcurrent, ");
                if (status.IsOverHeat)
                    sb.Append("Overheat, ");
                if (status.IsUnderVoltage)
                    sb.Append("Low Power, ");

                if (status.IsSignalA)
                    sb.Append("A=ON, ");
                if (status.IsSignalB)
                    sb.Append("B=ON, ");
                if (status.IsSignalC)
                    sb.Append("C=ON, ");

                if (status.IsHomingRequired)
                    sb.Append("Position lost, ");
                if (status.IsRefSearch)
                    sb.Append("Ref. search, ");

                sb.Append("STOP dir = ");
                switch (status.SwitchRollDirection)
                {
                    case MoveDirection.None:
                        sb.Append("None"); break;
                    case MoveDirection.Forward:
                        sb.Append("Forward"); break;
                    case MoveDirection.Backward:
                        sb.Append("Reverse"); break;
                    default:
                        sb.Append("?"); break;
                }

                lbPosSteps.Text = status.Pos.ToString();
                // NaN or infinity shows as "?". Otherwise "R" prints a round-trip form of the
                // float.
                lbPosCalibr.Text = (float.IsNaN(status.CalibrPos) || float.IsInfinity(status.CalibrPos)) ? "?" : status.CalibrPos.ToString("R");
            }
            else
            {
                // Offline clears the step count. The calibrated position keeps its last text.
                lbPosSteps.Text = "";
            }

            // Home needs the axis online, idle and not already searching.
            btnFindHomePos.Enabled = !status.IsMoving && !status.IsRefSearch && status.IsOnline;

            // The move, jog and unit buttons share one rule: the axis is online and no reference
            // search is running. IsMoving is not part of the rule. Home, set above, is also
            // written by cmbMotorType_SelectedIndexChanged, and whichever write comes later
            // decides.
            btnMoveTo.Enabled = status.IsOnline && !status.IsRefSearch;
            btnFwd.Enabled = status.IsOnline && !status.IsRefSearch;
            btnRev.Enabled = status.IsOnline && !status.IsRefSearch;
            // Power toggling needs only the link, so it stays enabled during moves and searches.
            btnOff.Enabled = status.IsOnline;
            // Stop is offered only while something is running: a move or a reference search.
            btnStop.Enabled = status.IsOnline && (status.IsMoving || status.IsRefSearch);
            btnMoveToUnit.Enabled = status.IsOnline && !status.IsRefSearch;
            btnFwdUnit.Enabled = status.IsOnline && !status.IsRefSearch;
            btnRevUnit.Enabled = status.IsOnline && !status.IsRefSearch;
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                // The form values are copied into Axis.Config and sent with SetConfig before
                // SaveConfig, so the save sees the user's edits. State is then re-read so the
                // status panel reflects the new settings.
                CommitConfig();
                Axis.SaveConfig();
                Axis.UpdateState();
                BindStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every editor back into Axis.Config and then calls SetConfig. Public, so a host
        /// can push edits without saving them.
        /// </summary>
        public void CommitConfig()
        {
            // With no axis nothing is copied. Edits made while Axis is null are then replaced when
            // an axis is set, because the setter binds again from the axis.
            if (Axis == null)
                return;
            AxisConfig cfg = Axis.Config;

            // The designer sets MaxLength 24 on the name box, so a typed name can be at most 24
            // characters.
            cfg.AxisName = tbName.Text;

            // Example: index 4, shown as "1/16", stores Divisor16.
            switch (cmbMicrostep.SelectedIndex)
            {
                case 0: cfg.StepDivisor = StepDivisor.Divisor1; break;
                case 1: cfg.StepDivisor = StepDivisor.Divisor2; break;
                case 2: cfg.StepDivisor = StepDivisor.Divisor4; break;
                case 3: cfg.StepDivisor = StepDivisor.Divisor8; break;
                case 4: cfg.StepDivisor = StepDivisor.Divisor16; break;
                case 5: cfg.StepDivisor = StepDivisor.Divisor32; break;
                case 6: cfg.StepDivisor = StepDivisor.Divisor64; break;
                case 7: cfg.StepDivisor = StepDivisor.Divisor128; break;
                case 8: cfg.StepDivisor = StepDivisor.Divisor256; break;
                // An index outside 0..8, including -1 with nothing selected, falls back to 1/256.
                default: cfg.StepDivisor = StepDivisor.Divisor256; break;
            }
            
            // The designer ranges keep these casts in range: 1..2147483647 for the maximum
            // position, 1..37717 for the ushort rates, 1..32765 and 1..1023 for the speeds, and
            // 0..65535 for the delay.
            cfg.MaxPosition = (int)nudMaxPos.Value;
            cfg.IsDirectionInverted = cbIsInverted.Checked;
            cfg.IsDcMotor = cmbMotorType.SelectedIndex == 0;

            cfg.Acceleration = (ushort)nudAcc.Value;
            cfg.Deceleration = (ushort)nudDec.Value;

            // The combo's SelectedIndex is stored as the current code. This only matches the
            // device code because each item's Index in _currentSet15 equals its position in the
            // list, as BindCurrentCmb fills the combo in list order.
            cfg.HoldCurrent = (byte)cmbHoldCurrent.SelectedIndex;
            cfg.RunCurrent = (byte)cmbRunCurrent.SelectedIndex;

            cfg.Speed = (ushort)nudSpeed.Value;
            cfg.MinSpeed = (ushort)nudMinSpeed.Value;

            cfg.RefRolloutStepCount = (uint)nudRefRollout.Value;
            cfg.RefSpeed = (ushort)nudRefSpeed.Value;
            cfg.RefCurrent = (byte)cmbRefCurrent.SelectedIndex;

            cfg.DelayOnStop = (ushort)nudDelayAfterStop.Value;

            // Each switch bit is set or cleared on its own, so any other bits already in
            // SwitchSource stay as they were.
            if (cbLeftSwitch.Checked)
                cfg.SwitchSource |= LimitSwicthSource.LeftSwitchEnabled;
            else
                cfg.SwitchSource &= ~(LimitSwicthSource.LeftSwitchEnabled);

            if (cbRightSwitch.Checked)
                cfg.SwitchSource |= LimitSwicthSource.RightSwitchEnabled;
            else
                cfg.SwitchSource &= ~(LimitSwicthSource.RightSwitchEnabled);

            if (cbHomeSwitch.Checked)
                cfg.SwitchSource |= LimitSwicthSource.HomeSwitchEnabled;
            else
                cfg.SwitchSource &= ~(LimitSwicthSource.HomeSwitchEnabled);

            // Index 1 is "Normal Closed" and maps to true, matching the items added in the
            // constructor and the mapping in BindConfig.
            cfg.ALeftTrigger = cmbAValue.SelectedIndex == 1;
            cfg.BRightTrigger = cmbBValue.SelectedIndex == 1;
            cfg.CHomeTrigger = cmbCValue.SelectedIndex == 1;

            // The combo position is cast straight to the enum. The combo is hidden in the
            // designer, so this keeps whatever BindConfig selected after its clamp.
            cfg.PwmFreq = (PwmId)cmbPwmFreq.SelectedIndex;

            // Uses the same position mapping as BindConfig, so None, A, B, C must stay in the
            // enum's order.
            cfg.ReferenceSwitch1 = (ReferenceSwitch)cmbRef1.SelectedIndex;
            cfg.ReferenceSwitch2 = (ReferenceSwitch)cmbRef2.SelectedIndex;

            // nudDcPower holds 0..100, which fits a byte.
            cfg.DcPower = (byte)nudDcPower.Value;

            // Sends the updated config to the axis without saving it. btnSaveConfig_Click follows
            // this call with SaveConfig.
            Axis.SetConfig();
        }

        private void btnFindHomePos_Click(object sender, EventArgs e)
        {
            try
            {
                Axis.ResetPos();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOff_Click(object sender, EventArgs e)
        {
            // Toggles from the last known status, then re-reads state so the indicators show the
            // result.
            if (Axis == null)
                return;
            try
            {
                Axis.Power(!Axis.Status.IsMotorOn);
                Axis.UpdateState();
                BindStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRegisters_Click(object sender, EventArgs e)
        {
            // Only one register window per control. A closed, disposed window is replaced, and an
            // open one is brought to front.
            if (_frmRegs == null || _frmRegs.IsDisposed)
            {
                _frmRegs = new FormRegs();
                _frmRegs.Axis = Axis;
                // Show(this) opens the window non-modally with this control as owner, so the click
                // returns at once.
                _frmRegs.Show(this);
                return;
            }

            _frmRegs.Activate();

        }

        /// <summary>
        /// Also fires when BindConfig loads the name, not only on user edits.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            if (AxisNameChanged != null)
                AxisNameChanged(this, EventArgs.Empty);
        }

        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                // The same step box feeds the relative moves and this move to a position.
                Axis.MoveToPosition((int) nudSteps.Value, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbOverCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // Red marks an active fault. Undervoltage uses orange-red below.
            cbOverCurrent.ForeColor = cbOverCurrent.Checked ? Color.Red : Color.Black;
        }

        private void cbOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            cbOverHeat.ForeColor = cbOverHeat.Checked ? Color.Red : Color.Black;
        }

        private void cbUndervoltage_CheckedChanged(object sender, EventArgs e)
        {
            cbUndervoltage.ForeColor = cbUndervoltage.Checked ? Color.OrangeRed : Color.Black;
        }

        /// <summary>
        /// Public, so a host can run it again after changing the UI culture. It rewrites control
        /// texts only, not combo items.
        /// </summary>
        public void Localize()
        {
            LocalizeInternal(this);
        }

        /// <summary>
        /// Applies the text to the control itself, then recurses into its children, so labels
        /// inside group boxes are reached too.
        /// </summary>
        private void LocalizeInternal(Control ctrl)
        {
            ApplyText(ctrl);
            foreach (Control c in ctrl.Controls)
            {
                LocalizeInternal(c);
            }
        }

        private void ApplyText(Control c)
        {
            // The culture is read on every call, so the labels follow the UI culture at the moment
            // Localize runs. Only names such as "ru-RU" pick Russian. A neutral "ru" and every
            // other culture get English.
            string culture = Thread.CurrentThread.CurrentUICulture.Name;
            Dictionary<string, string> dict = null;
            if (culture.StartsWith("ru-"))
                dict = _localNamesRu;
            else
                dict = _localNamesEn;

            var name = c.Name;
            // Controls with no entry keep their designer text. An empty entry clears the text,
            // which suits the image-only buttons.
            if (dict.ContainsKey(name))
                c.Text = dict[name];
        }

        /// <summary>
        /// Also fires when BindConfig selects the loaded reference. With nothing selected (-1),
        /// Reference 2 stays enabled.
        /// </summary>
        private void cmbRef1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reference 2 is editable only when reference 1 is not the first entry.
            cmbRef2.Enabled = cmbRef1.SelectedIndex != 0;
        }

        private void nudDcPower_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoadData)
                return;
            // Mirrors the value onto the slider and sends it to the device at once, without
            // waiting for Save. The slider's own handler does not loop back, because TrackBar
            // raises ValueChanged only when the value actually changes.
            trackDcPower.Value = (int) nudDcPower.Value;
            // With no axis, only the slider is updated. Example: moving the slider to 40 sets this
            // box to 40, this handler sets the slider to 40 with no further event, and
            // SetDcPower(40) is sent.
            Axis?.SetDcPower((byte)nudDcPower.Value);
        }

        private void trackDcPower_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoadData)
                return;
            // Sets the numeric box, whose handler then sends the power to the device.
            nudDcPower.Value = trackDcPower.Value;
        }

        /// <summary>
        /// nudSpeed allows 1..32765, which fits the ushort cast. With no axis, the null-conditional
        /// call sends nothing.
        /// </summary>
        private void nudSpeed_ValueChanged(object sender, EventArgs e)
        {

            if (_isLoadData)
                return;
            // The speed is sent live as the user edits, not only on Save.
            Axis?.SetSpeed((ushort)nudSpeed.Value);
        }

        /// <summary>
        /// Keeps a single calibration window, as the register button does, and hands it the axis at
        /// creation.
        /// </summary>
        private void btnCalibration_Click(object sender, EventArgs e)
        {
            if (_frmCalibration == null || _frmCalibration.IsDisposed)
            {
                _frmCalibration = new FormCalibration {Motor = _axis};

                // When the calibration window is disposed, focus goes back to the hosting form if
                // there is one.
                _frmCalibration.Disposed += (o, args) => { if (ParentForm != null) ParentForm.Activate(); };
                
                _frmCalibration.Show(this);
                return;
            }

            _frmCalibration.Activate();
        }

        /// <summary>
        /// Passes the unit box value as a target. btnMoveByUnit_Click gives the same call the
        /// current position plus a distance, so its argument is a position in units.
        /// </summary>
        private void btnMoveToUnit_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                Axis.MoveByCalibration((float) nudUnit.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }   
        }

        /// <summary>
        /// The unit forward and back buttons move by the unit box's distance from the position in
        /// units that the board reports now.
        /// </summary>
        private void btnMoveByUnit_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                var distance = (float) nudUnit.Value;
                Axis.UpdateState();
                // Example: a reported position of 12.5 and a box value of 2 give a target of 10.5
                // for btnRevUnit and 14.5 for btnFwdUnit.
                Axis.MoveByCalibration(Axis.CurrentPositionUnit + (sender == btnRevUnit ? -distance : distance));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rotation takes no distance, and btnStop_Click is the handler here that calls Axis.Stop.
        /// Both rotate buttons are enabled only for a stepper.
        /// </summary>
        private void btnRotateLeft_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                Axis.Rotate(MoveDirection.Backward);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRotateRight_Click(object sender, EventArgs e)
        {
            if (Axis == null)
                return;
            try
            {
                Axis.Rotate(MoveDirection.Forward);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnWriteRom_Click(object sender, EventArgs e)
        {
            var data = File.ReadAllBytes(@"c:\temp\data.txt");
        }

        /// <summary>
        /// Timing test: 100 cycles of a 50 full-step move forward and back, then reports the
        /// average time per move. The whole loop runs inside the click handler, so the control
        /// handles no other input until it ends. The button is hidden in the designer.
        /// </summary>
        private void btnRefTest_Click(object sender, EventArgs e)
        {
            try
            {
                int stepMultiplier = 0;

                // Converts the 50 full steps of each test move into controller steps. For example,
                // 1/16 gives 50 × 16 = 800 steps.
                switch (Axis.Config.StepDivisor)
                {
                    case StepDivisor.Divisor1: stepMultiplier = 1; break;
                    case StepDivisor.Divisor2: stepMultiplier = 2; break;
                    case StepDivisor.Divisor4: stepMultiplier = 4; break;
                    case StepDivisor.Divisor8: stepMultiplier = 8; break;
                    case StepDivisor.Divisor16: stepMultiplier = 16; break;
                    case StepDivisor.Divisor32: stepMultiplier = 32; break;
                    case StepDivisor.Divisor64: stepMultiplier = 64; break;
                    case StepDivisor.Divisor128: stepMultiplier = 128; break;
                    case StepDivisor.Divisor256: stepMultiplier = 256; break;

                    default:
                        // An unlisted divisor throws here, and the catch below shows it as an
                        // error dialog.
                        throw new ArgumentOutOfRangeException();
                }

                Stopwatch sw = new Stopwatch();
                sw.Start();

                for (int i = 0; i < 100; i++)
                {
                    Axis.MoveForward(50 * stepMultiplier, 0);
                    // Each wait polls UpdateState about every millisecond, and it also ends when
                    // IsOnline turns false.
                    while (Axis.IsOnline && Axis.State != MotorState.Stopped)
                    {
                        Thread.Sleep(1);
                        Axis.UpdateState();
                    }
                    Axis.UpdateState();
                    while (Axis.IsOnline && Axis.State == MotorState.Stopped)
                    {
                        Thread.Sleep(1);
                        Axis.UpdateState();
                    }

                    Axis.MoveBackward(50 * stepMultiplier, 0);
                    while (Axis.IsOnline && Axis.State != MotorState.Stopped)
                    {
                        Thread.Sleep(1);
                        Axis.UpdateState();
                    }
                    Axis.UpdateState();
                    while (Axis.IsOnline && Axis.State == MotorState.Stopped)
                    {
                        Thread.Sleep(1);
                        Axis.UpdateState();
                    }
                }

                // Example: 30000 ms elapsed gives 30000 / 200 = 150. Integer division drops any
                // remainder.
                sw.Stop();
                // Total time over 100 cycles of two moves each, so this is the average
                // milliseconds per move.
                MessageBox.Show((sw.ElapsedMilliseconds / 200).ToString(), "");



            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion

        #region Designer Glue

        /// <summary>
        /// Container that owns the two tooltips created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the axis from queuing BindStatus calls to a disposed control and
            // releases the axis's reference to this control through the handler.
            if (disposing && _axis != null)
                _axis.PropertyChanged -= Motor_PropertyChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every child control and wires the click and change handlers,
        /// including cmbMicrostep onto the motor type handler. It sets the NumTextBox ranges that
        /// SetNud and the casts in CommitConfig rely on, gives nudDcPower no explicit range, so it
        /// keeps 0..100, and hides btnRefTest, btnRegisters, pbStgLoad and the PWM combo and label.
        /// The constructor afterwards replaces the switch type items and the texts found in the
        /// localization tables.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcAxisControlV2));
            grpMotorControl = new System.Windows.Forms.GroupBox();
            lbPosCalibr = new System.Windows.Forms.Label();
            pbStgLoad = new System.Windows.Forms.ProgressBar();
            cbRefSearch = new System.Windows.Forms.CheckBox();
            cbPositionLost = new System.Windows.Forms.CheckBox();
            cbHomeCTriggered = new System.Windows.Forms.CheckBox();
            cbRightBTriggered = new System.Windows.Forms.CheckBox();
            cbLeftATriggered = new System.Windows.Forms.CheckBox();
            cbUndervoltage = new System.Windows.Forms.CheckBox();
            cbOverHeat = new System.Windows.Forms.CheckBox();
            cbOverCurrent = new System.Windows.Forms.CheckBox();
            cbMotorOn = new System.Windows.Forms.CheckBox();
            cbMoving = new System.Windows.Forms.CheckBox();
            cbOnline = new System.Windows.Forms.CheckBox();
            btnRefTest = new System.Windows.Forms.Button();
            btnFindHomePos = new System.Windows.Forms.Button();
            lbPosSteps = new System.Windows.Forms.Label();
            lbVal = new System.Windows.Forms.Label();
            lbPos = new System.Windows.Forms.Label();
            btnOff = new System.Windows.Forms.Button();
            btnStop = new System.Windows.Forms.Button();
            btnMoveToUnit = new System.Windows.Forms.Button();
            btnMoveTo = new System.Windows.Forms.Button();
            btnFwdUnit = new System.Windows.Forms.Button();
            btnRotateRight = new System.Windows.Forms.Button();
            btnFwd = new System.Windows.Forms.Button();
            btnRevUnit = new System.Windows.Forms.Button();
            btnRotateLeft = new System.Windows.Forms.Button();
            btnRev = new System.Windows.Forms.Button();
            lbHoldCurrent = new System.Windows.Forms.Label();
            lbRunCurrent = new System.Windows.Forms.Label();
            cbIsInverted = new System.Windows.Forms.CheckBox();
            cmbMicrostep = new System.Windows.Forms.ComboBox();
            lbSpeed = new System.Windows.Forms.Label();
            cmbMotorType = new System.Windows.Forms.ComboBox();
            lbDec = new System.Windows.Forms.Label();
            tbName = new System.Windows.Forms.TextBox();
            lbAcc = new System.Windows.Forms.Label();
            lbMicrostep = new System.Windows.Forms.Label();
            lbAxisInvert = new System.Windows.Forms.Label();
            lbMotorType = new System.Windows.Forms.Label();
            lbName = new System.Windows.Forms.Label();
            grpAcc = new System.Windows.Forms.GroupBox();
            grpRun = new System.Windows.Forms.GroupBox();
            cmbRunCurrent = new System.Windows.Forms.ComboBox();
            lbMinSpeed = new System.Windows.Forms.Label();
            grpStop = new System.Windows.Forms.GroupBox();
            cbHomeSwitch = new System.Windows.Forms.CheckBox();
            cbRightSwitch = new System.Windows.Forms.CheckBox();
            cbLeftSwitch = new System.Windows.Forms.CheckBox();
            cmbCValue = new System.Windows.Forms.ComboBox();
            lbCTrig = new System.Windows.Forms.Label();
            cmbBValue = new System.Windows.Forms.ComboBox();
            lbBTrig = new System.Windows.Forms.Label();
            cmbAValue = new System.Windows.Forms.ComboBox();
            lbATrig = new System.Windows.Forms.Label();
            btnRegisters = new System.Windows.Forms.Button();
            grpRefSearch = new System.Windows.Forms.GroupBox();
            cmbRefCurrent = new System.Windows.Forms.ComboBox();
            cmbRef2 = new System.Windows.Forms.ComboBox();
            lbRef2 = new System.Windows.Forms.Label();
            cmbRef1 = new System.Windows.Forms.ComboBox();
            lbRef1 = new System.Windows.Forms.Label();
            lbDelayAfterStop = new System.Windows.Forms.Label();
            lbRefCurrent = new System.Windows.Forms.Label();
            lbRefSpeed = new System.Windows.Forms.Label();
            lbRefernceOffset = new System.Windows.Forms.Label();
            lbMaxPos = new System.Windows.Forms.Label();
            cmbPwmFreq = new System.Windows.Forms.ComboBox();
            lbPwmFreq = new System.Windows.Forms.Label();
            trackDcPower = new System.Windows.Forms.TrackBar();
            nudDcPower = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            grpSwitchType = new System.Windows.Forms.GroupBox();
            toolTipOnOff = new System.Windows.Forms.ToolTip(this.components);
            toolTipRefSearch = new System.Windows.Forms.ToolTip(this.components);
            btnCalibration = new System.Windows.Forms.Button();
            btnSaveConfig = new System.Windows.Forms.Button();
            cmbHoldCurrent = new System.Windows.Forms.ComboBox();
            nudDelayAfterStop = new NumTextBox();
            nudRefSpeed = new NumTextBox();
            nudRefRollout = new NumTextBox();
            nudAcc = new NumTextBox();
            nudDec = new NumTextBox();
            nudMinSpeed = new NumTextBox();
            nudSpeed = new NumTextBox();
            nudUnit = new NumTextBox();
            nudSteps = new NumTextBox();
            nudMaxPos = new NumTextBox();
            grpMotorControl.SuspendLayout();
            grpAcc.SuspendLayout();
            grpRun.SuspendLayout();
            grpStop.SuspendLayout();
            grpRefSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(trackDcPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudDcPower)).BeginInit();
            grpSwitchType.SuspendLayout();
            SuspendLayout();
            // 
            // grpMotorControl
            // 
            grpMotorControl.Controls.Add(lbPosCalibr);
            grpMotorControl.Controls.Add(pbStgLoad);
            grpMotorControl.Controls.Add(cbRefSearch);
            grpMotorControl.Controls.Add(cbPositionLost);
            grpMotorControl.Controls.Add(cbHomeCTriggered);
            grpMotorControl.Controls.Add(cbRightBTriggered);
            grpMotorControl.Controls.Add(cbLeftATriggered);
            grpMotorControl.Controls.Add(cbUndervoltage);
            grpMotorControl.Controls.Add(cbOverHeat);
            grpMotorControl.Controls.Add(cbOverCurrent);
            grpMotorControl.Controls.Add(cbMotorOn);
            grpMotorControl.Controls.Add(cbMoving);
            grpMotorControl.Controls.Add(cbOnline);
            grpMotorControl.Controls.Add(btnRefTest);
            grpMotorControl.Controls.Add(btnFindHomePos);
            grpMotorControl.Controls.Add(lbPosSteps);
            grpMotorControl.Controls.Add(lbVal);
            grpMotorControl.Controls.Add(lbPos);
            grpMotorControl.Controls.Add(btnOff);
            grpMotorControl.Controls.Add(btnStop);
            grpMotorControl.Controls.Add(btnMoveToUnit);
            grpMotorControl.Controls.Add(btnMoveTo);
            grpMotorControl.Controls.Add(btnFwdUnit);
            grpMotorControl.Controls.Add(btnRotateRight);
            grpMotorControl.Controls.Add(btnFwd);
            grpMotorControl.Controls.Add(btnRevUnit);
            grpMotorControl.Controls.Add(nudUnit);
            grpMotorControl.Controls.Add(btnRotateLeft);
            grpMotorControl.Controls.Add(btnRev);
            grpMotorControl.Controls.Add(nudSteps);
            grpMotorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpMotorControl.Location = new System.Drawing.Point(3, 9);
            grpMotorControl.Name = "grpMotorControl";
            grpMotorControl.Size = new System.Drawing.Size(642, 155);
            grpMotorControl.TabIndex = 0;
            grpMotorControl.TabStop = false;
            grpMotorControl.Text = "Motor Control / Status";
            // 
            // lbPosCalibr
            // 
            lbPosCalibr.AutoSize = true;
            lbPosCalibr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lbPosCalibr.Location = new System.Drawing.Point(8, 84);
            lbPosCalibr.Name = "lbPosCalibr";
            lbPosCalibr.Size = new System.Drawing.Size(19, 13);
            lbPosCalibr.TabIndex = 8;
            lbPosCalibr.Text = "---";
            // 
            // pbStgLoad
            // 
            pbStgLoad.Location = new System.Drawing.Point(9, 103);
            pbStgLoad.Maximum = 1023;
            pbStgLoad.Name = "pbStgLoad";
            pbStgLoad.Size = new System.Drawing.Size(234, 23);
            pbStgLoad.TabIndex = 11;
            pbStgLoad.Visible = false;
            // 
            // cbRefSearch
            // 
            cbRefSearch.AutoCheck = false;
            cbRefSearch.AutoSize = true;
            cbRefSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbRefSearch.Location = new System.Drawing.Point(403, 60);
            cbRefSearch.Name = "cbRefSearch";
            cbRefSearch.Size = new System.Drawing.Size(62, 17);
            cbRefSearch.TabIndex = 10;
            cbRefSearch.Text = "Homing";
            cbRefSearch.UseVisualStyleBackColor = true;
            // 
            // cbPositionLost
            // 
            cbPositionLost.AutoCheck = false;
            cbPositionLost.AutoSize = true;
            cbPositionLost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbPositionLost.Location = new System.Drawing.Point(517, 60);
            cbPositionLost.Name = "cbPositionLost";
            cbPositionLost.Size = new System.Drawing.Size(103, 17);
            cbPositionLost.TabIndex = 10;
            cbPositionLost.Text = "Homing required";
            cbPositionLost.UseVisualStyleBackColor = true;
            // 
            // cbHomeCTriggered
            // 
            cbHomeCTriggered.AutoCheck = false;
            cbHomeCTriggered.AutoSize = true;
            cbHomeCTriggered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbHomeCTriggered.Location = new System.Drawing.Point(552, 97);
            cbHomeCTriggered.Name = "cbHomeCTriggered";
            cbHomeCTriggered.Size = new System.Drawing.Size(70, 17);
            cbHomeCTriggered.TabIndex = 10;
            cbHomeCTriggered.Text = "C (Home)";
            cbHomeCTriggered.UseVisualStyleBackColor = true;
            // 
            // cbRightBTriggered
            // 
            cbRightBTriggered.AutoCheck = false;
            cbRightBTriggered.AutoSize = true;
            cbRightBTriggered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbRightBTriggered.Location = new System.Drawing.Point(474, 97);
            cbRightBTriggered.Name = "cbRightBTriggered";
            cbRightBTriggered.Size = new System.Drawing.Size(67, 17);
            cbRightBTriggered.TabIndex = 10;
            cbRightBTriggered.Text = "B (Right)";
            cbRightBTriggered.UseVisualStyleBackColor = true;
            // 
            // cbLeftATriggered
            // 
            cbLeftATriggered.AutoCheck = false;
            cbLeftATriggered.AutoSize = true;
            cbLeftATriggered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbLeftATriggered.Location = new System.Drawing.Point(403, 97);
            cbLeftATriggered.Name = "cbLeftATriggered";
            cbLeftATriggered.Size = new System.Drawing.Size(60, 17);
            cbLeftATriggered.TabIndex = 10;
            cbLeftATriggered.Text = "A (Left)";
            cbLeftATriggered.UseVisualStyleBackColor = true;
            // 
            // cbUndervoltage
            // 
            cbUndervoltage.AutoCheck = false;
            cbUndervoltage.AutoSize = true;
            cbUndervoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbUndervoltage.Location = new System.Drawing.Point(517, 44);
            cbUndervoltage.Name = "cbUndervoltage";
            cbUndervoltage.Size = new System.Drawing.Size(78, 17);
            cbUndervoltage.TabIndex = 10;
            cbUndervoltage.Text = "Low power";
            cbUndervoltage.UseVisualStyleBackColor = true;
            cbUndervoltage.CheckedChanged += cbUndervoltage_CheckedChanged;
            // 
            // cbOverHeat
            // 
            cbOverHeat.AutoCheck = false;
            cbOverHeat.AutoSize = true;
            cbOverHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbOverHeat.Location = new System.Drawing.Point(517, 28);
            cbOverHeat.Name = "cbOverHeat";
            cbOverHeat.Size = new System.Drawing.Size(70, 17);
            cbOverHeat.TabIndex = 10;
            cbOverHeat.Text = "Overheat";
            cbOverHeat.UseVisualStyleBackColor = true;
            cbOverHeat.CheckedChanged += cbOverHeat_CheckedChanged;
            // 
            // cbOverCurrent
            // 
            cbOverCurrent.AutoCheck = false;
            cbOverCurrent.AutoSize = true;
            cbOverCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbOverCurrent.Location = new System.Drawing.Point(517, 12);
            cbOverCurrent.Name = "cbOverCurrent";
            cbOverCurrent.Size = new System.Drawing.Size(82, 17);
            cbOverCurrent.TabIndex = 10;
            cbOverCurrent.Text = "Overcurrent";
            cbOverCurrent.UseVisualStyleBackColor = true;
            cbOverCurrent.CheckedChanged += cbOverCurrent_CheckedChanged;
            // 
            // cbMotorOn
            // 
            cbMotorOn.AutoCheck = false;
            cbMotorOn.AutoSize = true;
            cbMotorOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbMotorOn.Location = new System.Drawing.Point(403, 44);
            cbMotorOn.Name = "cbMotorOn";
            cbMotorOn.Size = new System.Drawing.Size(104, 17);
            cbMotorOn.TabIndex = 10;
            cbMotorOn.Text = "Motor power ON";
            cbMotorOn.UseVisualStyleBackColor = true;
            // 
            // cbMoving
            // 
            cbMoving.AutoCheck = false;
            cbMoving.AutoSize = true;
            cbMoving.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbMoving.Location = new System.Drawing.Point(403, 28);
            cbMoving.Name = "cbMoving";
            cbMoving.Size = new System.Drawing.Size(61, 17);
            cbMoving.TabIndex = 10;
            cbMoving.Text = "Moving";
            cbMoving.UseVisualStyleBackColor = true;
            // 
            // cbOnline
            // 
            cbOnline.AutoCheck = false;
            cbOnline.AutoSize = true;
            cbOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbOnline.Location = new System.Drawing.Point(403, 12);
            cbOnline.Name = "cbOnline";
            cbOnline.Size = new System.Drawing.Size(56, 17);
            cbOnline.TabIndex = 10;
            cbOnline.Text = "Online";
            cbOnline.UseVisualStyleBackColor = true;
            // 
            // btnRefTest
            // 
            btnRefTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRefTest.Image = Properties.Resources.view_next;
            btnRefTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnRefTest.Location = new System.Drawing.Point(313, 103);
            btnRefTest.Name = "btnRefTest";
            btnRefTest.Size = new System.Drawing.Size(83, 22);
            btnRefTest.TabIndex = 10;
            btnRefTest.Text = "Ref Test";
            btnRefTest.UseVisualStyleBackColor = true;
            btnRefTest.Visible = false;
            btnRefTest.Click += btnRefTest_Click;
            // 
            // btnFindHomePos
            // 
            btnFindHomePos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnFindHomePos.Image = Properties.Resources.view_next;
            btnFindHomePos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFindHomePos.Location = new System.Drawing.Point(314, 42);
            btnFindHomePos.Name = "btnFindHomePos";
            btnFindHomePos.Size = new System.Drawing.Size(83, 22);
            btnFindHomePos.TabIndex = 10;
            btnFindHomePos.Text = "Home";
            toolTipRefSearch.SetToolTip(btnFindHomePos, "Выполнить поиск нулевой позиции.");
            btnFindHomePos.UseVisualStyleBackColor = true;
            btnFindHomePos.Click += btnFindHomePos_Click;
            // 
            // lbPosSteps
            // 
            lbPosSteps.AutoSize = true;
            lbPosSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lbPosSteps.Location = new System.Drawing.Point(8, 48);
            lbPosSteps.Name = "lbPosSteps";
            lbPosSteps.Size = new System.Drawing.Size(19, 13);
            lbPosSteps.TabIndex = 8;
            lbPosSteps.Text = "---";
            // 
            // lbVal
            // 
            lbVal.AutoSize = true;
            lbVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbVal.Location = new System.Drawing.Point(3, 65);
            lbVal.Name = "lbVal";
            lbVal.Size = new System.Drawing.Size(34, 13);
            lbVal.TabIndex = 8;
            lbVal.Text = "Value";
            // 
            // lbPos
            // 
            lbPos.AutoSize = true;
            lbPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbPos.Location = new System.Drawing.Point(3, 32);
            lbPos.Name = "lbPos";
            lbPos.Size = new System.Drawing.Size(34, 13);
            lbPos.TabIndex = 8;
            lbPos.Text = "Steps";
            // 
            // btnOff
            // 
            btnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnOff.Location = new System.Drawing.Point(314, 15);
            btnOff.Name = "btnOff";
            btnOff.Size = new System.Drawing.Size(82, 23);
            btnOff.TabIndex = 9;
            btnOff.Text = "ON/OFF";
            toolTipOnOff.SetToolTip(btnOff, "Включить или выключить напряжение на обмотках двигателя");
            btnOff.UseVisualStyleBackColor = true;
            btnOff.Click += btnOff_Click;
            // 
            // btnStop
            // 
            btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnStop.Image = Properties.Resources.stop1;
            btnStop.Location = new System.Drawing.Point(224, 27);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size(56, 55);
            btnStop.TabIndex = 8;
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += btnStop_Click;
            // 
            // btnMoveToUnit
            // 
            btnMoveToUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnMoveToUnit.Image = Properties.Resources.media_play_green;
            btnMoveToUnit.Location = new System.Drawing.Point(195, 60);
            btnMoveToUnit.Name = "btnMoveToUnit";
            btnMoveToUnit.Size = new System.Drawing.Size(23, 22);
            btnMoveToUnit.TabIndex = 7;
            btnMoveToUnit.UseVisualStyleBackColor = true;
            btnMoveToUnit.Click += btnMoveToUnit_Click;
            // 
            // btnMoveTo
            // 
            btnMoveTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnMoveTo.Image = Properties.Resources.media_play_green;
            btnMoveTo.Location = new System.Drawing.Point(195, 27);
            btnMoveTo.Name = "btnMoveTo";
            btnMoveTo.Size = new System.Drawing.Size(23, 22);
            btnMoveTo.TabIndex = 3;
            btnMoveTo.UseVisualStyleBackColor = true;
            btnMoveTo.Click += btnMoveTo_Click;
            // 
            // btnFwdUnit
            // 
            btnFwdUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnFwdUnit.Image = Properties.Resources.navigate_right;
            btnFwdUnit.Location = new System.Drawing.Point(172, 60);
            btnFwdUnit.Name = "btnFwdUnit";
            btnFwdUnit.Size = new System.Drawing.Size(23, 22);
            btnFwdUnit.TabIndex = 6;
            btnFwdUnit.UseVisualStyleBackColor = true;
            btnFwdUnit.Click += btnMoveByUnit_Click;
            // 
            // btnRotateRight
            // 
            btnRotateRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRotateRight.Image = Properties.Resources.redo;
            btnRotateRight.Location = new System.Drawing.Point(374, 70);
            btnRotateRight.Name = "btnRotateRight";
            btnRotateRight.Size = new System.Drawing.Size(23, 22);
            btnRotateRight.TabIndex = 4;
            toolTipRefSearch.SetToolTip(btnRotateRight, "Вращать вправо");
            btnRotateRight.UseVisualStyleBackColor = true;
            btnRotateRight.Click += btnRotateRight_Click;
            // 
            // btnFwd
            // 
            btnFwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnFwd.Image = Properties.Resources.navigate_right;
            btnFwd.Location = new System.Drawing.Point(172, 27);
            btnFwd.Name = "btnFwd";
            btnFwd.Size = new System.Drawing.Size(23, 22);
            btnFwd.TabIndex = 2;
            btnFwd.UseVisualStyleBackColor = true;
            btnFwd.Click += btnFwd_Click;
            // 
            // btnRevUnit
            // 
            btnRevUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRevUnit.Image = (System.Drawing.Image)(resources.GetObject("btnRevUnit.Image"));
            btnRevUnit.Location = new System.Drawing.Point(61, 60);
            btnRevUnit.Name = "btnRevUnit";
            btnRevUnit.Size = new System.Drawing.Size(23, 22);
            btnRevUnit.TabIndex = 4;
            btnRevUnit.UseVisualStyleBackColor = true;
            btnRevUnit.Click += btnMoveByUnit_Click;
            // 
            // btnRotateLeft
            // 
            btnRotateLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRotateLeft.Image = Properties.Resources.undo;
            btnRotateLeft.Location = new System.Drawing.Point(314, 70);
            btnRotateLeft.Name = "btnRotateLeft";
            btnRotateLeft.Size = new System.Drawing.Size(23, 22);
            btnRotateLeft.TabIndex = 5;
            toolTipRefSearch.SetToolTip(btnRotateLeft, "Вращать влево");
            btnRotateLeft.UseVisualStyleBackColor = true;
            btnRotateLeft.Click += btnRotateLeft_Click;
            // 
            // btnRev
            // 
            btnRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRev.Image = (System.Drawing.Image)(resources.GetObject("btnRev.Image"));
            btnRev.Location = new System.Drawing.Point(61, 27);
            btnRev.Name = "btnRev";
            btnRev.Size = new System.Drawing.Size(23, 22);
            btnRev.TabIndex = 0;
            btnRev.UseVisualStyleBackColor = true;
            btnRev.Click += btnRev_Click;
            // 
            // lbHoldCurrent
            // 
            lbHoldCurrent.Location = new System.Drawing.Point(351, 201);
            lbHoldCurrent.Name = "lbHoldCurrent";
            lbHoldCurrent.Size = new System.Drawing.Size(200, 13);
            lbHoldCurrent.TabIndex = 0;
            lbHoldCurrent.Text = "Hold current, mA";
            lbHoldCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRunCurrent
            // 
            lbRunCurrent.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbRunCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbRunCurrent.Location = new System.Drawing.Point(14, 63);
            lbRunCurrent.Name = "lbRunCurrent";
            lbRunCurrent.Size = new System.Drawing.Size(220, 20);
            lbRunCurrent.TabIndex = 0;
            lbRunCurrent.Text = "Run current, mA";
            lbRunCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIsInverted
            // 
            cbIsInverted.AutoSize = true;
            cbIsInverted.Location = new System.Drawing.Point(240, 91);
            cbIsInverted.Name = "cbIsInverted";
            cbIsInverted.Size = new System.Drawing.Size(15, 14);
            cbIsInverted.TabIndex = 3;
            cbIsInverted.UseVisualStyleBackColor = true;
            // 
            // cmbMicrostep
            // 
            cmbMicrostep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMicrostep.FormattingEnabled = true;
            cmbMicrostep.Items.AddRange(new object[] { "Full", "1/2", "1/4", "1/8", "1/16", "1/32", "1/64", "1/128", "1/256" });
            cmbMicrostep.Location = new System.Drawing.Point(557, 170);
            cmbMicrostep.Name = "cmbMicrostep";
            cmbMicrostep.Size = new System.Drawing.Size(87, 21);
            cmbMicrostep.TabIndex = 5;
            cmbMicrostep.SelectedIndexChanged += cmbMotorType_SelectedIndexChanged;
            // 
            // lbSpeed
            // 
            lbSpeed.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbSpeed.Location = new System.Drawing.Point(11, 16);
            lbSpeed.Name = "lbSpeed";
            lbSpeed.Size = new System.Drawing.Size(223, 19);
            lbSpeed.TabIndex = 0;
            lbSpeed.Text = "Max speed, steps/s, [1- 32765]";
            lbSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMotorType
            // 
            cmbMotorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMotorType.FormattingEnabled = true;
            cmbMotorType.Items.AddRange(new object[] { "DC", "Stepper" });
            cmbMotorType.Location = new System.Drawing.Point(160, 196);
            cmbMotorType.Name = "cmbMotorType";
            cmbMotorType.Size = new System.Drawing.Size(158, 21);
            cmbMotorType.TabIndex = 2;
            cmbMotorType.SelectedIndexChanged += cmbMotorType_SelectedIndexChanged;
            // 
            // lbDec
            // 
            lbDec.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbDec.Location = new System.Drawing.Point(5, 61);
            lbDec.Name = "lbDec";
            lbDec.Size = new System.Drawing.Size(228, 16);
            lbDec.TabIndex = 0;
            lbDec.Text = "Deceleration, steps/s2, [1 - 37717]";
            lbDec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            tbName.Location = new System.Drawing.Point(160, 170);
            tbName.MaxLength = 24;
            tbName.Name = "tbName";
            tbName.Size = new System.Drawing.Size(158, 20);
            tbName.TabIndex = 1;
            tbName.Text = "012345678901234567890123";
            tbName.TextChanged += tbName_TextChanged;
            // 
            // lbAcc
            // 
            lbAcc.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbAcc.Location = new System.Drawing.Point(-7, 42);
            lbAcc.Name = "lbAcc";
            lbAcc.Size = new System.Drawing.Size(240, 16);
            lbAcc.TabIndex = 0;
            lbAcc.Text = "Acceleration, steps/s2, [1 - 37717]";
            lbAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMicrostep
            // 
            lbMicrostep.Location = new System.Drawing.Point(354, 174);
            lbMicrostep.Name = "lbMicrostep";
            lbMicrostep.Size = new System.Drawing.Size(198, 16);
            lbMicrostep.TabIndex = 0;
            lbMicrostep.Text = "Microstepping";
            lbMicrostep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAxisInvert
            // 
            lbAxisInvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbAxisInvert.Location = new System.Drawing.Point(11, 89);
            lbAxisInvert.Name = "lbAxisInvert";
            lbAxisInvert.Size = new System.Drawing.Size(223, 18);
            lbAxisInvert.TabIndex = 0;
            lbAxisInvert.Text = "Is Direction Inverted?";
            lbAxisInvert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMotorType
            // 
            lbMotorType.Location = new System.Drawing.Point(6, 199);
            lbMotorType.Name = "lbMotorType";
            lbMotorType.Size = new System.Drawing.Size(148, 15);
            lbMotorType.TabIndex = 0;
            lbMotorType.Text = "Motor Type";
            lbMotorType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            lbName.Location = new System.Drawing.Point(3, 173);
            lbName.Name = "lbName";
            lbName.Size = new System.Drawing.Size(151, 14);
            lbName.TabIndex = 0;
            lbName.Text = "Name";
            lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpAcc
            // 
            grpAcc.Controls.Add(lbAcc);
            grpAcc.Controls.Add(lbDec);
            grpAcc.Controls.Add(nudAcc);
            grpAcc.Controls.Add(nudDec);
            grpAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpAcc.Location = new System.Drawing.Point(4, 416);
            grpAcc.Name = "grpAcc";
            grpAcc.Size = new System.Drawing.Size(314, 161);
            grpAcc.TabIndex = 12;
            grpAcc.TabStop = false;
            grpAcc.Text = "Acceleration";
            // 
            // grpRun
            // 
            grpRun.Controls.Add(cmbRunCurrent);
            grpRun.Controls.Add(nudMinSpeed);
            grpRun.Controls.Add(lbMinSpeed);
            grpRun.Controls.Add(nudSpeed);
            grpRun.Controls.Add(lbSpeed);
            grpRun.Controls.Add(lbRunCurrent);
            grpRun.Controls.Add(lbAxisInvert);
            grpRun.Controls.Add(cbIsInverted);
            grpRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpRun.Location = new System.Drawing.Point(3, 268);
            grpRun.Name = "grpRun";
            grpRun.Size = new System.Drawing.Size(315, 146);
            grpRun.TabIndex = 9;
            grpRun.TabStop = false;
            grpRun.Text = "Run";
            // 
            // cmbRunCurrent
            // 
            cmbRunCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbRunCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbRunCurrent.FormattingEnabled = true;
            cmbRunCurrent.Location = new System.Drawing.Point(240, 63);
            cmbRunCurrent.Name = "cmbRunCurrent";
            cmbRunCurrent.Size = new System.Drawing.Size(69, 21);
            cmbRunCurrent.TabIndex = 4;
            // 
            // lbMinSpeed
            // 
            lbMinSpeed.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbMinSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbMinSpeed.Location = new System.Drawing.Point(14, 37);
            lbMinSpeed.Name = "lbMinSpeed";
            lbMinSpeed.Size = new System.Drawing.Size(220, 20);
            lbMinSpeed.TabIndex = 0;
            lbMinSpeed.Text = "Start speed, steps/s, range 1 to 1023";
            lbMinSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpStop
            // 
            grpStop.Controls.Add(cbHomeSwitch);
            grpStop.Controls.Add(cbRightSwitch);
            grpStop.Controls.Add(cbLeftSwitch);
            grpStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpStop.Location = new System.Drawing.Point(327, 268);
            grpStop.Name = "grpStop";
            grpStop.Size = new System.Drawing.Size(317, 44);
            grpStop.TabIndex = 10;
            grpStop.TabStop = false;
            grpStop.Text = "Stop Condition";
            // 
            // cbHomeSwitch
            // 
            cbHomeSwitch.AutoSize = true;
            cbHomeSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbHomeSwitch.Location = new System.Drawing.Point(193, 17);
            cbHomeSwitch.Name = "cbHomeSwitch";
            cbHomeSwitch.Size = new System.Drawing.Size(104, 17);
            cbHomeSwitch.TabIndex = 2;
            cbHomeSwitch.Text = "C - \"домашний\"";
            cbHomeSwitch.UseVisualStyleBackColor = true;
            // 
            // cbRightSwitch
            // 
            cbRightSwitch.AutoSize = true;
            cbRightSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbRightSwitch.Location = new System.Drawing.Point(101, 17);
            cbRightSwitch.Name = "cbRightSwitch";
            cbRightSwitch.Size = new System.Drawing.Size(80, 17);
            cbRightSwitch.TabIndex = 1;
            cbRightSwitch.Text = "B - правый";
            cbRightSwitch.UseVisualStyleBackColor = true;
            // 
            // cbLeftSwitch
            // 
            cbLeftSwitch.AutoSize = true;
            cbLeftSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbLeftSwitch.Location = new System.Drawing.Point(11, 18);
            cbLeftSwitch.Name = "cbLeftSwitch";
            cbLeftSwitch.Size = new System.Drawing.Size(71, 17);
            cbLeftSwitch.TabIndex = 0;
            cbLeftSwitch.Text = "A -левый";
            cbLeftSwitch.UseVisualStyleBackColor = true;
            // 
            // cmbCValue
            // 
            cmbCValue.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            cmbCValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbCValue.FormattingEnabled = true;
            cmbCValue.Items.AddRange(new object[] { "Норм. Раз-й", "Норм. Зам-й" });
            cmbCValue.Location = new System.Drawing.Point(224, 64);
            cmbCValue.Name = "cmbCValue";
            cmbCValue.Size = new System.Drawing.Size(87, 21);
            cmbCValue.TabIndex = 2;
            // 
            // lbCTrig
            // 
            lbCTrig.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbCTrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbCTrig.Location = new System.Drawing.Point(126, 66);
            lbCTrig.Name = "lbCTrig";
            lbCTrig.Size = new System.Drawing.Size(86, 14);
            lbCTrig.TabIndex = 1;
            lbCTrig.Text = "C - home:";
            lbCTrig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBValue
            // 
            cmbBValue.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            cmbBValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbBValue.FormattingEnabled = true;
            cmbBValue.Items.AddRange(new object[] { "Норм. Раз-й", "Норм. Зам-й" });
            cmbBValue.Location = new System.Drawing.Point(224, 39);
            cmbBValue.Name = "cmbBValue";
            cmbBValue.Size = new System.Drawing.Size(87, 21);
            cmbBValue.TabIndex = 1;
            // 
            // lbBTrig
            // 
            lbBTrig.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbBTrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbBTrig.Location = new System.Drawing.Point(126, 41);
            lbBTrig.Name = "lbBTrig";
            lbBTrig.Size = new System.Drawing.Size(86, 15);
            lbBTrig.TabIndex = 1;
            lbBTrig.Text = "B- right:";
            lbBTrig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAValue
            // 
            cmbAValue.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            cmbAValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbAValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbAValue.FormattingEnabled = true;
            cmbAValue.Items.AddRange(new object[] { "Норм. Раз-й", "Норм. Зам-й" });
            cmbAValue.Location = new System.Drawing.Point(224, 14);
            cmbAValue.Name = "cmbAValue";
            cmbAValue.Size = new System.Drawing.Size(87, 21);
            cmbAValue.TabIndex = 0;
            // 
            // lbATrig
            // 
            lbATrig.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbATrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbATrig.Location = new System.Drawing.Point(123, 17);
            lbATrig.Name = "lbATrig";
            lbATrig.Size = new System.Drawing.Size(91, 16);
            lbATrig.TabIndex = 1;
            lbATrig.Text = "A - left:";
            lbATrig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRegisters
            // 
            btnRegisters.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            btnRegisters.Location = new System.Drawing.Point(87, 593);
            btnRegisters.Name = "btnRegisters";
            btnRegisters.Size = new System.Drawing.Size(75, 23);
            btnRegisters.TabIndex = 15;
            btnRegisters.Text = "Registers";
            btnRegisters.UseVisualStyleBackColor = true;
            btnRegisters.Visible = false;
            btnRegisters.Click += btnRegisters_Click;
            // 
            // grpRefSearch
            // 
            grpRefSearch.Controls.Add(cmbRefCurrent);
            grpRefSearch.Controls.Add(cmbRef2);
            grpRefSearch.Controls.Add(lbRef2);
            grpRefSearch.Controls.Add(cmbRef1);
            grpRefSearch.Controls.Add(lbRef1);
            grpRefSearch.Controls.Add(nudDelayAfterStop);
            grpRefSearch.Controls.Add(lbDelayAfterStop);
            grpRefSearch.Controls.Add(nudRefSpeed);
            grpRefSearch.Controls.Add(lbRefCurrent);
            grpRefSearch.Controls.Add(nudRefRollout);
            grpRefSearch.Controls.Add(lbRefSpeed);
            grpRefSearch.Controls.Add(lbRefernceOffset);
            grpRefSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpRefSearch.Location = new System.Drawing.Point(327, 416);
            grpRefSearch.Name = "grpRefSearch";
            grpRefSearch.Size = new System.Drawing.Size(317, 161);
            grpRefSearch.TabIndex = 13;
            grpRefSearch.TabStop = false;
            grpRefSearch.Text = "Reference search";
            // 
            // cmbRefCurrent
            // 
            cmbRefCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbRefCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbRefCurrent.FormattingEnabled = true;
            cmbRefCurrent.Location = new System.Drawing.Point(224, 110);
            cmbRefCurrent.Name = "cmbRefCurrent";
            cmbRefCurrent.Size = new System.Drawing.Size(87, 21);
            cmbRefCurrent.TabIndex = 5;
            // 
            // cmbRef2
            // 
            cmbRef2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            cmbRef2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbRef2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbRef2.FormattingEnabled = true;
            cmbRef2.Items.AddRange(new object[] { "None", "A (Left)", "B (Right)", "C (Home)" });
            cmbRef2.Location = new System.Drawing.Point(224, 37);
            cmbRef2.Name = "cmbRef2";
            cmbRef2.Size = new System.Drawing.Size(87, 21);
            cmbRef2.TabIndex = 1;
            // 
            // lbRef2
            // 
            lbRef2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbRef2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbRef2.Location = new System.Drawing.Point(11, 42);
            lbRef2.Name = "lbRef2";
            lbRef2.Size = new System.Drawing.Size(213, 16);
            lbRef2.TabIndex = 9;
            lbRef2.Text = "Reference 2:";
            lbRef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRef1
            // 
            cmbRef1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            cmbRef1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbRef1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbRef1.FormattingEnabled = true;
            cmbRef1.Items.AddRange(new object[] { "None", "A (Left)", "B (Right)", "C (Home)" });
            cmbRef1.Location = new System.Drawing.Point(224, 13);
            cmbRef1.Name = "cmbRef1";
            cmbRef1.Size = new System.Drawing.Size(87, 21);
            cmbRef1.TabIndex = 0;
            cmbRef1.SelectedIndexChanged += cmbRef1_SelectedIndexChanged;
            // 
            // lbRef1
            // 
            lbRef1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lbRef1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbRef1.Location = new System.Drawing.Point(14, 18);
            lbRef1.Name = "lbRef1";
            lbRef1.Size = new System.Drawing.Size(210, 16);
            lbRef1.TabIndex = 7;
            lbRef1.Text = "Reference 1:";
            lbRef1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDelayAfterStop
            // 
            lbDelayAfterStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbDelayAfterStop.Location = new System.Drawing.Point(6, 134);
            lbDelayAfterStop.Name = "lbDelayAfterStop";
            lbDelayAfterStop.Size = new System.Drawing.Size(219, 20);
            lbDelayAfterStop.TabIndex = 5;
            lbDelayAfterStop.Text = "Delay after stop, ms, range 0 to 65535";
            lbDelayAfterStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRefCurrent
            // 
            lbRefCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbRefCurrent.Location = new System.Drawing.Point(6, 110);
            lbRefCurrent.Name = "lbRefCurrent";
            lbRefCurrent.Size = new System.Drawing.Size(219, 17);
            lbRefCurrent.TabIndex = 5;
            lbRefCurrent.Text = "Run current, mA";
            lbRefCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRefSpeed
            // 
            lbRefSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbRefSpeed.Location = new System.Drawing.Point(11, 86);
            lbRefSpeed.Name = "lbRefSpeed";
            lbRefSpeed.Size = new System.Drawing.Size(214, 17);
            lbRefSpeed.TabIndex = 5;
            lbRefSpeed.Text = "Speed, steps/s, [1 - 32765]";
            lbRefSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRefernceOffset
            // 
            lbRefernceOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbRefernceOffset.Location = new System.Drawing.Point(11, 66);
            lbRefernceOffset.Name = "lbRefernceOffset";
            lbRefernceOffset.Size = new System.Drawing.Size(214, 13);
            lbRefernceOffset.TabIndex = 1;
            lbRefernceOffset.Text = "Reference offset:";
            lbRefernceOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMaxPos
            // 
            lbMaxPos.Location = new System.Drawing.Point(354, 227);
            lbMaxPos.Name = "lbMaxPos";
            lbMaxPos.Size = new System.Drawing.Size(198, 15);
            lbMaxPos.TabIndex = 0;
            lbMaxPos.Text = "Max allowed position, steps";
            lbMaxPos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPwmFreq
            // 
            cmbPwmFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPwmFreq.FormattingEnabled = true;
            cmbPwmFreq.Items.AddRange(new object[] { "35.2 kHz", "52.7 kHz", "70.3 kHz", "87.8 kHz" });
            cmbPwmFreq.Location = new System.Drawing.Point(557, 250);
            cmbPwmFreq.Name = "cmbPwmFreq";
            cmbPwmFreq.Size = new System.Drawing.Size(87, 21);
            cmbPwmFreq.TabIndex = 8;
            cmbPwmFreq.Visible = false;
            // 
            // lbPwmFreq
            // 
            lbPwmFreq.Location = new System.Drawing.Point(351, 254);
            lbPwmFreq.Name = "lbPwmFreq";
            lbPwmFreq.Size = new System.Drawing.Size(200, 13);
            lbPwmFreq.TabIndex = 10;
            lbPwmFreq.Text = "PWM frequency";
            lbPwmFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbPwmFreq.Visible = false;
            // 
            // trackDcPower
            // 
            trackDcPower.Location = new System.Drawing.Point(88, 227);
            trackDcPower.Maximum = 100;
            trackDcPower.Name = "trackDcPower";
            trackDcPower.Size = new System.Drawing.Size(176, 45);
            trackDcPower.TabIndex = 3;
            trackDcPower.ValueChanged += trackDcPower_ValueChanged;
            // 
            // nudDcPower
            // 
            nudDcPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudDcPower.Location = new System.Drawing.Point(270, 227);
            nudDcPower.Name = "nudDcPower";
            nudDcPower.Size = new System.Drawing.Size(49, 20);
            nudDcPower.TabIndex = 4;
            nudDcPower.ValueChanged += nudDcPower_ValueChanged;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(3, 233);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(84, 14);
            label1.TabIndex = 0;
            label1.Text = "DC power, %";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpSwitchType
            // 
            grpSwitchType.Controls.Add(cmbBValue);
            grpSwitchType.Controls.Add(cmbCValue);
            grpSwitchType.Controls.Add(lbATrig);
            grpSwitchType.Controls.Add(cmbAValue);
            grpSwitchType.Controls.Add(lbCTrig);
            grpSwitchType.Controls.Add(lbBTrig);
            grpSwitchType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpSwitchType.Location = new System.Drawing.Point(327, 319);
            grpSwitchType.Name = "grpSwitchType";
            grpSwitchType.Size = new System.Drawing.Size(317, 95);
            grpSwitchType.TabIndex = 11;
            grpSwitchType.TabStop = false;
            grpSwitchType.Text = "Switch type";
            // 
            // toolTipOnOff
            // 
            toolTipOnOff.IsBalloon = true;
            // 
            // toolTipRefSearch
            // 
            toolTipRefSearch.IsBalloon = true;
            // 
            // btnCalibration
            // 
            btnCalibration.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            btnCalibration.Location = new System.Drawing.Point(6, 593);
            btnCalibration.Name = "btnCalibration";
            btnCalibration.Size = new System.Drawing.Size(75, 23);
            btnCalibration.TabIndex = 14;
            btnCalibration.Text = "Calibration";
            btnCalibration.UseVisualStyleBackColor = true;
            btnCalibration.Click += btnCalibration_Click;
            // 
            // btnSaveConfig
            // 
            btnSaveConfig.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            btnSaveConfig.Image = Properties.Resources.PCI_card;
            btnSaveConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSaveConfig.Location = new System.Drawing.Point(531, 593);
            btnSaveConfig.Name = "btnSaveConfig";
            btnSaveConfig.Size = new System.Drawing.Size(114, 23);
            btnSaveConfig.TabIndex = 16;
            btnSaveConfig.Text = "Save";
            btnSaveConfig.UseVisualStyleBackColor = true;
            btnSaveConfig.Click += btnSaveConfig_Click;
            // 
            // cmbHoldCurrent
            // 
            cmbHoldCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbHoldCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cmbHoldCurrent.FormattingEnabled = true;
            cmbHoldCurrent.Location = new System.Drawing.Point(557, 196);
            cmbHoldCurrent.Name = "cmbHoldCurrent";
            cmbHoldCurrent.Size = new System.Drawing.Size(87, 21);
            cmbHoldCurrent.TabIndex = 5;
            // 
            // nudDelayAfterStop
            // 
            nudDelayAfterStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudDelayAfterStop.Format = "F0";
            nudDelayAfterStop.Location = new System.Drawing.Point(224, 134);
            nudDelayAfterStop.MaxValue = 65535D;
            nudDelayAfterStop.MinValue = 0D;
            nudDelayAfterStop.Name = "nudDelayAfterStop";
            nudDelayAfterStop.Size = new System.Drawing.Size(87, 20);
            nudDelayAfterStop.TabIndex = 5;
            nudDelayAfterStop.Text = "0";
            nudDelayAfterStop.Value = 0D;
            // 
            // nudRefSpeed
            // 
            nudRefSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudRefSpeed.Format = "F0";
            nudRefSpeed.Location = new System.Drawing.Point(224, 86);
            nudRefSpeed.MaxValue = 32765D;
            nudRefSpeed.MinValue = 1D;
            nudRefSpeed.Name = "nudRefSpeed";
            nudRefSpeed.Size = new System.Drawing.Size(87, 20);
            nudRefSpeed.TabIndex = 3;
            nudRefSpeed.Text = "1";
            nudRefSpeed.Value = 1D;
            // 
            // nudRefRollout
            // 
            nudRefRollout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudRefRollout.Format = "F0";
            nudRefRollout.Location = new System.Drawing.Point(224, 62);
            nudRefRollout.MaxValue = 1.7976931348623157E+308D;
            nudRefRollout.MinValue = -1.7976931348623157E+308D;
            nudRefRollout.Name = "nudRefRollout";
            nudRefRollout.Size = new System.Drawing.Size(87, 20);
            nudRefRollout.TabIndex = 2;
            nudRefRollout.Text = "0";
            nudRefRollout.Value = 0D;
            // 
            // nudAcc
            // 
            nudAcc.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            nudAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudAcc.Format = "F0";
            nudAcc.Location = new System.Drawing.Point(239, 38);
            nudAcc.MaxValue = 37717D;
            nudAcc.MinValue = 1D;
            nudAcc.Name = "nudAcc";
            nudAcc.Size = new System.Drawing.Size(56, 20);
            nudAcc.TabIndex = 0;
            nudAcc.Text = "1";
            nudAcc.Value = 1D;
            // 
            // nudDec
            // 
            nudDec.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            nudDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudDec.Format = "F0";
            nudDec.Location = new System.Drawing.Point(239, 62);
            nudDec.MaxValue = 37717D;
            nudDec.MinValue = 1D;
            nudDec.Name = "nudDec";
            nudDec.Size = new System.Drawing.Size(56, 20);
            nudDec.TabIndex = 1;
            nudDec.Text = "1";
            nudDec.Value = 1D;
            // 
            // nudMinSpeed
            // 
            nudMinSpeed.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            nudMinSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudMinSpeed.Format = "#";
            nudMinSpeed.Location = new System.Drawing.Point(240, 37);
            nudMinSpeed.MaxValue = 1023D;
            nudMinSpeed.MinValue = 1D;
            nudMinSpeed.Name = "nudMinSpeed";
            nudMinSpeed.Size = new System.Drawing.Size(70, 20);
            nudMinSpeed.TabIndex = 1;
            nudMinSpeed.Text = "1";
            nudMinSpeed.Value = 1D;
            // 
            // nudSpeed
            // 
            nudSpeed.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            nudSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudSpeed.Format = "#";
            nudSpeed.Location = new System.Drawing.Point(240, 13);
            nudSpeed.MaxValue = 32765D;
            nudSpeed.MinValue = 1D;
            nudSpeed.Name = "nudSpeed";
            nudSpeed.Size = new System.Drawing.Size(70, 20);
            nudSpeed.TabIndex = 0;
            nudSpeed.Text = "1";
            nudSpeed.Value = 1D;
            nudSpeed.ValueChanged += nudSpeed_ValueChanged;
            // 
            // nudUnit
            // 
            nudUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudUnit.Format = "0.#########";
            nudUnit.Location = new System.Drawing.Point(85, 61);
            nudUnit.MaxValue = 1.7976931348623157E+308D;
            nudUnit.MinValue = -1.7976931348623157E+308D;
            nudUnit.Name = "nudUnit";
            nudUnit.Size = new System.Drawing.Size(87, 20);
            nudUnit.TabIndex = 5;
            nudUnit.Text = "0";
            nudUnit.Value = 0D;
            // 
            // nudSteps
            // 
            nudSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudSteps.Format = "F0";
            nudSteps.Location = new System.Drawing.Point(85, 28);
            nudSteps.MaxValue = 2147483647D;
            nudSteps.MinValue = 0D;
            nudSteps.Name = "nudSteps";
            nudSteps.Size = new System.Drawing.Size(87, 20);
            nudSteps.TabIndex = 1;
            nudSteps.Text = "0";
            nudSteps.Value = 0D;
            // 
            // nudMaxPos
            // 
            nudMaxPos.Format = "#.#########";
            nudMaxPos.Location = new System.Drawing.Point(557, 224);
            nudMaxPos.MaxValue = 2147483647D;
            nudMaxPos.MinValue = 1D;
            nudMaxPos.Name = "nudMaxPos";
            nudMaxPos.Size = new System.Drawing.Size(87, 20);
            nudMaxPos.TabIndex = 7;
            nudMaxPos.Text = "1";
            nudMaxPos.Value = 1D;
            // 
            // UcAxisControlV2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cmbHoldCurrent);
            Controls.Add(grpSwitchType);
            Controls.Add(trackDcPower);
            Controls.Add(cmbMicrostep);
            Controls.Add(cmbPwmFreq);
            Controls.Add(lbPwmFreq);
            Controls.Add(grpRefSearch);
            Controls.Add(grpStop);
            Controls.Add(btnCalibration);
            Controls.Add(btnRegisters);
            Controls.Add(btnSaveConfig);
            Controls.Add(grpAcc);
            Controls.Add(nudDcPower);
            Controls.Add(grpRun);
            Controls.Add(grpMotorControl);
            Controls.Add(nudMaxPos);
            Controls.Add(lbMaxPos);
            Controls.Add(lbMotorType);
            Controls.Add(lbHoldCurrent);
            Controls.Add(label1);
            Controls.Add(lbName);
            Controls.Add(lbMicrostep);
            Controls.Add(cmbMotorType);
            Controls.Add(tbName);
            Name = "UcAxisControlV2";
            Size = new System.Drawing.Size(651, 619);
            grpMotorControl.ResumeLayout(false);
            grpMotorControl.PerformLayout();
            grpAcc.ResumeLayout(false);
            grpAcc.PerformLayout();
            grpRun.ResumeLayout(false);
            grpRun.PerformLayout();
            grpStop.ResumeLayout(false);
            grpStop.PerformLayout();
            grpRefSearch.ResumeLayout(false);
            grpRefSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(trackDcPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudDcPower)).EndInit();
            grpSwitchType.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        private GroupBox grpMotorControl;
        private Button btnRev;
        private Button btnStop;
        private Button btnFwd;
        /// <summary>
        /// Step count or target for btnFwd, btnRev and btnMoveTo, in the range 0..2147483647.
        /// </summary>
        private NumTextBox nudSteps;

        private Label lbName;
        private TextBox tbName;
        private Label lbMotorType;
        private ComboBox cmbMotorType;
        private CheckBox cbIsInverted;
        private Label lbAxisInvert;
        private Label lbMicrostep;
        private ComboBox cmbMicrostep;
        private NumTextBox nudAcc;
        private Label lbAcc;
        private NumTextBox nudDec;
        private Label lbDec;
        private NumTextBox nudSpeed;
        private Label lbSpeed;

        private Label lbHoldCurrent;
        private Label lbRunCurrent;
        private Button btnSaveConfig;
        private Label lbPosSteps;
        private Label lbPos;

        private GroupBox grpRun;
        private NumTextBox nudMinSpeed;
        private Label lbMinSpeed;
        private GroupBox grpAcc;
        private GroupBox grpStop;
        private CheckBox cbHomeSwitch;
        private CheckBox cbRightSwitch;
        private CheckBox cbLeftSwitch;

        private ComboBox cmbAValue;
        private Label lbATrig;
        private ComboBox cmbCValue;
        private Label lbCTrig;
        private ComboBox cmbBValue;
        private Label lbBTrig;
        private Button btnFindHomePos;
        private Button btnOff;
        private Button btnRegisters;
        /// <summary>
        /// Its designer range is the whole double range, so SetNud never clamps it.
        /// </summary>
        private NumTextBox nudRefRollout;
        private GroupBox grpRefSearch;
        private Label lbRefernceOffset;
        private NumTextBox nudRefSpeed;
        private Label lbRefCurrent;
        private Label lbRefSpeed;
        private NumTextBox nudDelayAfterStop;
        private Label lbDelayAfterStop;
        private Button btnMoveTo;
        private CheckBox cbOverCurrent;
        private CheckBox cbMoving;
        private CheckBox cbOnline;
        private CheckBox cbUndervoltage;
        private CheckBox cbOverHeat;
        private CheckBox cbLeftATriggered;
        private CheckBox cbHomeCTriggered;
        private CheckBox cbRightBTriggered;
        private CheckBox cbMotorOn;
        private CheckBox cbPositionLost;
        private CheckBox cbRefSearch;
        private Label lbMaxPos;
        private NumTextBox nudMaxPos;
        /// <summary>
        /// Hidden in the designer, yet still bound and committed like the visible editors.
        /// </summary>
        private ComboBox cmbPwmFreq;
        private Label lbPwmFreq;
        private ComboBox cmbRef1;
        private Label lbRef1;
        private ComboBox cmbRef2;
        private Label lbRef2;
        private TrackBar trackDcPower;
        /// <summary>
        /// A NumericUpDown rather than a NumTextBox, so the NumericUpDown overload of SetNud
        /// applies, and its default 0..100 range matches the slider.
        /// </summary>
        private NumericUpDown nudDcPower;
        private Label label1;
        private GroupBox grpSwitchType;
        private ToolTip toolTipOnOff;
        private ToolTip toolTipRefSearch;
        private ProgressBar pbStgLoad;
        private Button btnCalibration;
        private Label lbPosCalibr;
        private Label lbVal;
        private Button btnMoveToUnit;
        private Button btnFwdUnit;
        private Button btnRevUnit;
        /// <summary>
        /// Value used by btnMoveToUnit as a target and by the unit jog buttons as a distance.
        /// </summary>
        private NumTextBox nudUnit;
        private Button btnRotateRight;
        private Button btnRotateLeft;
        /// <summary>
        /// After BindConfig, the current combos hold CurrentItem objects from _currentSet15.
        /// </summary>
        private ComboBox cmbRunCurrent;
        private ComboBox cmbHoldCurrent;
        private ComboBox cmbRefCurrent;
        private Button btnRefTest;
        
        

        #endregion

        
    }
}
