/*
 * Shows one motor axis as a WinForms panel. It displays the live status of a MotorRentator, edits
 * its AxisConfig and sends move, stop, reset and power commands to it. Assigning Axis subscribes
 * to the motor's PropertyChanged, loads the configuration and binds status and settings into the
 * controls. Later PropertyChanged events are posted to the UI thread, where they re-run
 * BindStatus. Save copies the controls back into Axis.Config, then sends, stores and re-reads it.
 * Captions come from an English or a Russian table chosen by the current culture, and on an L6470
 * board the five current fields switch to percent with ×10 scaling.
 */
using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Rentator.Stepper.MotorControllerRentatorV1;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// There is no timer. The status on screen changes only through Motor_PropertyChanged,
    /// ReloadData, Save and Motor OFF, each of which ends in BindStatus.
    /// </summary>
    public  class UcAxisControlV1: UserControl
    {
        /// <summary>
        /// This is a public delegate field rather than an event, so outside code can assign or
        /// invoke it directly as well as subscribe. tbName_TextChanged raises it with this control
        /// as sender.
        /// </summary>
        public EventHandler AxisNameChanged;

        /// <summary>
        /// Backing field for Axis. Only the Axis setter and Dispose touch it directly, so the
        /// PropertyChanged subscription always belongs to whatever it holds.
        /// </summary>
        MotorRentator _axis;
        /// <summary>
        /// Maps a control's Name to its caption. The keys ending in _70 match no control and are
        /// read only by ReloadData for the L6470 labels.
        /// </summary>
        Dictionary<string, string> _localNamesEn;
        /// <summary>
        /// Uses the same keys as the English table. A key missing here would leave the designer
        /// caption in place under a "ru-" culture.
        /// </summary>
        Dictionary<string, string> _localNamesRu;

        private IContainer components;
        private GroupBox grpMotorControl;
        private Button btnStop;
        private Button btnFwd;
        private Button btnRev;
        /// <summary>
        /// All three move buttons share this value: a step count for forward and reverse, and the
        /// value passed to MoveToPosition for btnMoveTo. Its range is 0..4194303.
        /// </summary>
        private NumericUpDown nudSteps;
        private Label lbName;
        private TextBox tbName;
        private Label lbMotorType;
        private ComboBox cmbMotorType;
        private CheckBox cbIsInverted;
        private Label lbAxisInvert;
        private Label lbMicrostep;
        private ComboBox cmbMicrostep;
        private NumericUpDown nudAcc;
        private Label lbAcc;
        private NumericUpDown nudDec;
        private Label lbDec;
        private NumericUpDown nudSpeed;
        private Label lbSpeed;
        private NumericUpDown nudAccCurrent;
        private Label lbAccCurrent;
        private NumericUpDown nudDecCurrent;
        private Label lbDecCurrent;
        private NumericUpDown nudHoldCurrent;
        private NumericUpDown nudRunCurrent;
        private Label lbHoldCurrent;
        private Label lbRunCurrent;
        private Button btnSaveConfig;
        /// <summary>
        /// Holds the sentence built by BindStatus. It has no caption key, so it keeps its "---"
        /// text until the first bind.
        /// </summary>
        private Label lbStatusVal;
        private Label lbStatus;
        private Label lbPosVal;
        private Label lbPos;
        private GroupBox grpRun;
        private NumericUpDown nudMinSpeed;
        private Label lbMinSpeed;
        private GroupBox grpAcc;
        private GroupBox grpStop;
        /// <summary>
        /// cbA, cbB and cbC are editable and choose the SwitchSource flags that are saved. The
        /// read-only cbATriggered, cbBTriggered and cbCTriggered instead mirror the live signals.
        /// </summary>
        private CheckBox cbC;
        private CheckBox cbB;
        private CheckBox cbA;
        private ComboBox cmbAValue;
        private Label lbATrig;
        private ComboBox cmbCValue;
        private Label lbCTrig;
        private ComboBox cmbBValue;
        private Label lbBTrig;
        private Button btnReset;
        private Button btnOff;
        private Button btnRegisters;
        private NumericUpDown nudRefRollout;
        private GroupBox grpRefSearch;
        private Label lbRefernceOffset;
        private NumericUpDown nudRefCurrent;
        private NumericUpDown nudRefSpeed;
        private Label lbRefCurrent;
        private Label lbRefSpeed;
        private NumericUpDown nudDelayAfterStop;
        private Label lbDelayAfterStop;
        private Button btnMoveTo;
        private CheckBox cbOverCurrent;
        private CheckBox cbMoving;
        private CheckBox cbOnline;
        private CheckBox cbUndervoltage;
        private CheckBox cbOverHeat;
        private CheckBox cbATriggered;
        private CheckBox cbCTriggered;
        private CheckBox cbBTriggered;
        private CheckBox cbMotorOn;
        private CheckBox cbPositionLost;
        private CheckBox cbRefSearch;
        private Label lbMaxPos;
        private NumericUpDown nudMaxPos;
        /// <summary>
        /// Has 31 items, from 4 to 124 μS in steps of 4. Index i stands for PwmId i + 1 in both
        /// BindConfig and btnSaveConfig_Click.
        /// </summary>
        private ComboBox cmbPwmFreq;
        private Label lbPwmFreq;
        /// <summary>
        /// Items are "None", "A", "B", "C". The selected index doubles as the ReferenceSwitch
        /// value, and it also controls whether cmbRef2 is enabled.
        /// </summary>
        private ComboBox cmbRef1;
        private Label lbRef1;
        private ComboBox cmbRef2;
        private Label lbRef2;

        /// <summary>
        /// Builds both caption tables once the controls exist, then applies one of them. No Axis is
        /// set yet, so the fields show designer values until Axis is assigned.
        /// </summary>
        public UcAxisControlV1()
        {
            InitializeComponent();

            // Bracketed ranges repeat the designer limits of the matching spinners. For example,
            // Speed [16 - 15610] matches nudSpeed 16..15610, and Minimal speed [0 - 975] matches
            // nudMinSpeed.
            _localNamesEn = new Dictionary<string, string>()
            {
                {"grpMotorControl", "Motor Control / Status"},

                {"btnStop", ""},
                {"btnFwd", ""},
                {"btnRev", ""},

                {"lbName", "Name"},
                {"lbMotorType", "Motor type"},
                {"lbAxisInvert", "Is axis inverted?"},
                {"lbMicrostep", "Micro stepping"},

                {"lbAcc", "Acceleration, step/s2 [15 - 59590]"},
                {"lbDec", "Deceleration, step/s2 [15 - 59590]"},
                {"lbSpeed", "Speed, step/s [16 - 15610]"},

                {"lbAccCurrent", "Acceleration current, mA [32 - 4000]"},
                {"lbAccCurrent_70", "Acceleration voltage amplitude, %"},
                {"lbDecCurrent", "Deceleration current, mA [32 - 4000]"},
                {"lbDecCurrent_70", "Deceleration voltage amplitude, %"},
                {"lbHoldCurrent", "Hold current, mA [32 - 4000]"},
                {"lbHoldCurrent_70", "Hold voltage amplitude, %"},
                {"lbRunCurrent", "Run current, mA [32 - 4000]"},
                {"lbRunCurrent_70", "Run voltage amplitude, %"},

                {"btnSaveConfig", "Save"},

                {"lbStatus", "Status"},
                {"lbPos", "Position"},

                {"grpRun", "Run"},
                {"lbMinSpeed", "Minimal speed, step/s [0 - 975]"},

                {"grpAcc", "Acceleration"},

                {"grpStop", "Stop Condition"},
                {"cbC", "C"}, {"cbB", "B"}, {"cbA", "A"},
                {"lbATrig", "A switch type"},
                {"lbCTrig", "C switch type"},
                {"lbBTrig", "B switch type"},

                {"btnReset", ""},
                {"btnOff", "Motor OFF"},
                {"btnRegisters", "Registers"},

                {"grpRefSearch", "Reference search"},
                {"lbRefernceOffset", "Reference offset"},
                {"lbRefCurrent", "Run current, mA [32 - 4000]"},
                {"lbRefCurrent_70", "Volatge ampitude, %"},
                {"lbRefSpeed", "Speed, steps/s, [16 - 15610]"},
                {"lbDelayAfterStop", "Delay after stop, ms [0 - 65535]"},

                {"btnMoveTo", ""},
                {"cbOverCurrent", "Overcurrent"},
                {"cbMoving", "Moving"},
                {"cbOnline", "Online"},
                {"cbUndervoltage", "Undervoltage"},
                {"cbOverHeat", "Overheat"},

                {"cbATriggered", "A"},
                {"cbCTriggered", "C"},
                {"cbBTriggered", "B"},

                {"cbMotorOn", "Motor power ON"},
                {"cbPositionLost", "Position lost"},
                {"cbRefSearch", "Ref. search"},

                {"lbMaxPos", "Max allowed position, step"},
                {"lbPwmFreq", "PWM "},

                {"lbRef1", "Reference 1"},
                {"lbRef2", "Reference 2"}
            };
            // Chosen only when CurrentCulture.Name starts with "ru-". The status sentence built in
            // BindStatus stays in English under either table.
            _localNamesRu = new Dictionary<string, string>()
            {
                {"grpMotorControl", "Управление двигателем / Состояние"},

                {"btnStop", ""},
                {"btnFwd", ""},
                {"btnRev", ""},

                {"lbName", "Название"},
                {"lbMotorType", "Тип двигателя"},
                {"lbAxisInvert", "Инвертировать ось?"},
                {"lbMicrostep", "Микрошаг"},

                {"lbAcc", "Ускорение, шаг/с2 [15 - 59590]"},
                {"lbDec", "Торможение, шаг/с2 [15 - 59590]"},
                {"lbSpeed", "Скорость, шаг/с [16 - 15610]"},

                {"lbAccCurrent", "Ток при ускорении, mA [32 - 4000]"},
                {"lbAccCurrent_70", "Напряжение при ускорении, %"},
                {"lbDecCurrent", "Ток при торможении, mA [32 - 4000]"},
                {"lbDecCurrent_70", "Напряжение при торможении, %"},
                {"lbHoldCurrent", "Ток удержания, mA [32 - 4000]"},
                {"lbHoldCurrent_70", "Напряжение удержания, %"},
                {"lbRunCurrent", "Ток при движении, mA [32 - 4000]"},
                {"lbRunCurrent_70", "Напряжение при движении, %"},

                 {"btnSaveConfig", "Сохранить"},

                {"lbStatus", "Статус"},
                {"lbPos", "Позиция"},

                {"grpRun", "Движение"},
                {"lbMinSpeed", "Мин. скорость, шаг/с [0 - 975]"},

                {"grpAcc", "Ускорение"},

                {"grpStop", "Аварийная остановка"},
                {"cbC", "C"}, {"cbB", "B"}, {"cbA", "A"},
                {"lbATrig", "A тип"},
                {"lbCTrig", "C тип"},
                {"lbBTrig", "B тип"},

                {"btnReset", ""},
                {"btnOff", "Выкл. двигатель"},
                {"btnRegisters", "Регистры"},

                {"grpRefSearch", "Поиск нуля"},
                {"lbRefernceOffset", "Отступ от ref."},
                {"lbRefCurrent", "Ток при движении, mA [32 - 4000]"},
                {"lbRefCurrent_70", "Напряжение при движении, %"},
                {"lbRefSpeed", "Скорость, шаг/с [16 - 15610]"},
                {"lbDelayAfterStop", "Пауза после остановки, ms [0 - 65535]"},

                {"btnMoveTo", ""},
                {"cbOverCurrent", "Превышение тока"},
                {"cbMoving", "Движется"},
                {"cbOnline", "Активен"},
                {"cbUndervoltage", "Низкое напр-е"},
                {"cbOverHeat", "Перегрев"},

                {"cbATriggered", "A"},
                {"cbCTriggered", "C"},
                {"cbBTriggered", "B"},

                {"cbMotorOn", "Питание вкл-но"},
                {"cbPositionLost", "Позиция потеряна"},
                {"cbRefSearch", "Поиск позиции"},

                {"lbMaxPos", "Макс. позиция, шагов"},
                {"lbPwmFreq", "ШИМ "},

                {"lbRef1", "Датчик 1"},
                {"lbRef2", "Датчик 2"}
            };
            // Runs after InitializeComponent so every control already has its Name. Controls whose
            // name is not a key keep their designer text.
            Localize();



        }
        /// <summary>
        /// Replacing the motor unhooks the old one first, so a motor that is no longer shown cannot
        /// post refreshes into this control. Assigning reloads the config from the new motor.
        /// </summary>
        public MotorRentator Axis
        {
            get { 
                return _axis; 
            }
            set
            {
                if(_axis != null)
                {
                    _axis.PropertyChanged -= Motor_PropertyChanged;
                }
                // Null is accepted. The old motor is unhooked, ReloadData returns at once, and the
                // controls keep the last motor's values.
                _axis = value;
                if(_axis != null)
                {
                    _axis.PropertyChanged += Motor_PropertyChanged;
                }
                // ReloadData calls LoadConfig on the new motor without a try/catch, so an
                // exception from it propagates out of this setter to the caller.
                ReloadData();
            }
        }
        /// <summary>
        /// Reads and writes the text box directly, and ?? turns a null from the caller into an
        /// empty name. The value reaches Axis.Config only when Save copies tbName.Text into
        /// cfg.AxisName.
        /// </summary>
        public string AxisName
        {
            get { return tbName.Text ?? ""; }
            set { tbName.Text = value ?? ""; }
        }

        /// <summary>
        /// Every property name triggers the same full status refresh, because e.PropertyName is
        /// never inspected.
        /// </summary>
        void Motor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // BeginInvoke needs a window handle. Events that arrive before the control is shown or
            // after it is disposed are dropped, not queued, so the first visible status comes from
            // ReloadData/BindData.
            if (IsDisposed || !IsHandleCreated)
            {
                //handle not created yet
                //we are modal dialog but motorcontrolmanager port can communicate alongside and send us requests
                return;
            }
            // PropertyChanged can arrive on the port's thread, so the refresh is posted to the UI
            // thread. BeginInvoke returns at once and BindStatus later reads whatever Axis.Status
            // holds at that moment.
            BeginInvoke(new Action(BindStatus));
        }

        /// <summary>
        /// Full refresh: re-reads the configuration through LoadConfig, binds status and then
        /// config, and on an L6470 board swaps the five current captions.
        /// </summary>
        public void ReloadData()
        {
            // Without an Axis there is nothing to show. The config is loaded before binding so the
            // controls show the freshly loaded values.
            if (Axis == null)
                return;
            // Runs on the calling thread. Any failure here reaches whoever called ReloadData, such
            // as the Axis setter.
            Axis.LoadConfig();
            BindData();




            // On an L6470 board (voltage mode) the five current fields hold a voltage amplitude in
            // percent, not mA. Only the labels change here; the ranges and the ×10 scaling are in
            // BindConfig and btnSaveConfig_Click.
            if (((MotorBoardRentator)Axis.MotorBoard).IcType == IcDriverType.L6470)
            {

                // Only cultures named "ru-…" get Russian; every other culture, including a bare
                // "ru", falls back to English.
                var culture = CultureInfo.CurrentCulture.Name;
                Dictionary<string, string> localNames = null;
                // Uses the same culture test as ApplyText, so the _70 captions always come from
                // the table that Localize used.
                if (culture.StartsWith("ru-"))
                {
                    localNames = _localNamesRu;
                }
                else
                {
                    localNames = _localNamesEn;
                }
         
                string ctrlName;
                // These "_70" keys replace the mA captions that Localize set in the constructor.
                // They are only applied here, so a later Localize call would put the mA captions
                // back.
                ctrlName = "lbAccCurrent_70";
                // ContainsKey guards each lookup, so a table without a _70 key leaves the mA
                // caption in place instead of throwing.
                if (localNames.ContainsKey(ctrlName)) lbAccCurrent.Text = localNames[ctrlName];
                
                ctrlName = "lbDecCurrent_70";
                if (localNames.ContainsKey(ctrlName)) lbDecCurrent.Text = localNames[ctrlName];

                ctrlName = "lbHoldCurrent_70";
                if (localNames.ContainsKey(ctrlName)) lbHoldCurrent.Text = localNames[ctrlName];

                ctrlName = "lbRunCurrent_70";
                if (localNames.ContainsKey(ctrlName)) lbRunCurrent.Text = localNames[ctrlName];

                ctrlName = "lbRefCurrent_70";
                if (localNames.ContainsKey(ctrlName)) lbRefCurrent.Text = localNames[ctrlName];

            }
        }
        /// <summary>
        /// Status is bound first and then config. BindConfig sets cmbMotorType and cmbRef1, whose
        /// change handlers enable or disable other controls. BindStatus only sets check boxes,
        /// labels and the Save button's Enabled.
        /// </summary>
        void BindData()
        {
            BindStatus();
            BindConfig();
        }
        
        /// <summary>
        /// Copies Axis.Config into the controls as it stands, without calling LoadConfig;
        /// ReloadData does that first. It also writes one value back, clamping cfg.PwmFreq to
        /// N4us..N124us.
        /// </summary>
        public void BindConfig()
        {
            if (Axis == null) return;
            
            AxisConfig cfg = Axis.Config;

            // MaxLength limits only typed input, so a stored name longer than 24 characters is
            // still shown whole, and Save writes it back unchanged.
            tbName.Text = cfg.AxisName;

            // Indexes follow the cmbMicrostep items "Full", "1/2", "1/4", "1/8", "1/16".
            // btnSaveConfig_Click maps them back the same way, and an unknown divisor shows as
            // Full.
            switch(cfg.StepDivisor)
            {
                case StepDivisor.FULL: cmbMicrostep.SelectedIndex = 0; break;
                case StepDivisor.Half: cmbMicrostep.SelectedIndex = 1; break;
                case StepDivisor.Quarter: cmbMicrostep.SelectedIndex = 2; break;
                case StepDivisor.Eighth: cmbMicrostep.SelectedIndex = 3; break;
                case StepDivisor.Sixteenth: cmbMicrostep.SelectedIndex = 4; break;
                default: cmbMicrostep.SelectedIndex = 0; break;
            }

            // The range and step must change before the Set calls below, because Set clamps to the
            // current Minimum and Maximum. With the mA range still in place, 25.0 % would be
            // raised to 32.
            if (((MotorBoardRentator)Axis.MotorBoard).IcType == IcDriverType.L6470)
            {
                // Increment only drives the arrows, which step 0.4, 0.8 … 99.6 over 249 positions.
                // A typed value such as 25.0 stays as entered.
                nudAccCurrent.Minimum = 0.4M; nudAccCurrent.Maximum = 99.6M; nudAccCurrent.DecimalPlaces = 1;
                nudAccCurrent.Increment = 0.4M;

                nudDecCurrent.Minimum = 0.4M; nudDecCurrent.Maximum = 99.6M; nudDecCurrent.DecimalPlaces = 1;
                nudDecCurrent.Increment = 0.4M;

                nudHoldCurrent.Minimum = 0.4M; nudHoldCurrent.Maximum = 99.6M; nudHoldCurrent.DecimalPlaces = 1;
                nudHoldCurrent.Increment = 0.4M;

                nudRunCurrent.Minimum = 0.4M; nudRunCurrent.Maximum = 99.6M; nudRunCurrent.DecimalPlaces = 1;
                nudRunCurrent.Increment = 0.4M;

                nudRefCurrent.Minimum = 0.4M; nudRefCurrent.Maximum = 99.6M; nudRefCurrent.DecimalPlaces = 1;
                nudRefCurrent.Increment = 0.4M;
            }

            cbIsInverted.Checked = cfg.IsDirectionInverted;
            // Index 0 is "DC" and 1 is "Stepper". Setting the index raises
            // cmbMotorType_SelectedIndexChanged, which enables or disables the stepper-only
            // controls.
            cmbMotorType.SelectedIndex = cfg.IsDcMotor ? 0 : 1;
            // Bound first with raw values. For L6470 the five current fields are overwritten
            // below, so their clamped raw values never survive.
            Set(nudAcc, cfg.Acceleration);
            Set(nudAccCurrent, cfg.AccelerationCurrent);
            Set(nudDec, cfg.Deceleration);
            Set(nudDecCurrent, cfg.DecelerationCurrent);
            Set(nudHoldCurrent, cfg.HoldCurrent);
            Set(nudRunCurrent, cfg.RunCurrent);
            Set(nudSpeed, cfg.Speed);
            Set(nudMinSpeed, cfg.MinSpeed);

            // nudRefRollout allows 0..4294967295, the full UInt32 range, which matches the UInt32
            // cast on save.
            Set(nudRefRollout, cfg.RefRolloutStepCount);
            Set(nudRefSpeed, cfg.RefSpeed);
            Set(nudRefCurrent, cfg.RefCurrent);
            Set(nudDelayAfterStop, cfg.DelayOnStop);
            // A MaxPosition above 4194303 is shown as 4194303, and a later Save would write
            // 4194303 back.
            Set(nudMaxPos, cfg.MaxPosition);

            if (((MotorBoardRentator)Axis.MotorBoard).IcType == IcDriverType.L6470)
            {
                // The controller stores tenths of a percent, e.g. a stored 250 shows as 25.0, and
                // 996 shows as the 99.6 maximum.
                Set(nudAccCurrent, cfg.AccelerationCurrent/10M);
                Set(nudDecCurrent, cfg.DecelerationCurrent/10M);
                Set(nudHoldCurrent, cfg.HoldCurrent/10M);
                Set(nudRefCurrent, cfg.RefCurrent/10M);
                Set(nudRunCurrent, cfg.RunCurrent/10M);
            }

            //SwicthSource = bit3(A) bit2(B) bit1(C)
            cbA.Checked = (cfg.SwitchSource & LimitSwicthSource.A) != LimitSwicthSource.None;
            // For example, a source with A and C set but not B checks only cbA and cbC. Bits other
            // than A, B and C are not shown anywhere.
            cbB.Checked = (cfg.SwitchSource & LimitSwicthSource.B) != LimitSwicthSource.None;
            cbC.Checked = (cfg.SwitchSource & LimitSwicthSource.C) != LimitSwicthSource.None;

            //if 0 = Normally Open, if 1 - Normally Closed
            // Normally Open - сигнал на высоком уровне, при замыкании (аварии) - сигнал будет объявлен после заданной фильтрации 
            // напр, на проводе A - если сигнал в обрыве, датчик T1 не замкнут, то FALSE
            // напр, на проводе B - если сигнал в обрыве, датчик T2 не замкнут, то FALSE
            cmbAValue.SelectedIndex = cfg.ATrigger ? 1 : 0;
            cmbBValue.SelectedIndex = cfg.BTrigger ? 1 : 0;
            cmbCValue.SelectedIndex = cfg.CTrigger ? 1 : 0;

            // pwm freq between 1 to 31
            if (cfg.PwmFreq < PwmId.N4us) { cfg.PwmFreq = PwmId.N4us; }
            else if (cfg.PwmFreq > PwmId.N124us) { cfg.PwmFreq = PwmId.N124us; }

            // After the clamp the offset is 0..30, one per cmbPwmFreq item, e.g. N4us → 0 ("4 μS")
            // and N124us → 30 ("124 μS"). Saving writes index + 1, so both directions agree only
            // while N4us equals 1.
            cmbPwmFreq.SelectedIndex = cfg.PwmFreq - PwmId.N4us;

            // The enum value is used as the index into "None", "A", "B", "C", so ReferenceSwitch
            // must keep that order starting at 0. Setting cmbRef1 also re-evaluates whether
            // cmbRef2 is enabled.
            cmbRef1.SelectedIndex = (int)cfg.ReferenceSwitch1;
            // cmbRef2 keeps and shows its stored value even while cmbRef1 is None and cmbRef2 is
            // disabled, and Save writes that value back.
            cmbRef2.SelectedIndex = (int)cfg.ReferenceSwitch2;

        }
        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
        /// values from the controller are clamped, e.g. a speed of 20000 shows as 15610.
        /// </summary>
        void Set(NumericUpDown nud, decimal val)
        {
            // Minimum is tested first. For example, an L6470 RunCurrent stored as 250 is first
            // bound raw and lowered to the 99.6 maximum, before BindConfig replaces it with 25.0.
            if(val < nud.Minimum) val = nud.Minimum;
            if(val > nud.Maximum) val = nud.Maximum;
            nud.Value = val;
        }


        /// <summary>
        /// Also runs when the index is -1 (no selection). That counts as not DC, so the stepper
        /// controls stay enabled.
        /// </summary>
        private void cmbMotorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Run, acceleration, reference search, micro-stepping and max position apply only to a
            // stepper, so they are enabled only when the type is not DC (index 0).
            SetStepperControlsEnabled(cmbMotorType.SelectedIndex != 0);
        }

        /// <summary>
        /// Only the Enabled state changes; values in disabled controls are still written on save.
        /// </summary>
        void SetStepperControlsEnabled(bool enabled)
        {
            // Disabling a group box disables every control inside it, e.g. nudSpeed and
            // nudRunCurrent with grpRun.
            grpRun.Enabled = enabled;
            grpAcc.Enabled = enabled;
            grpRefSearch.Enabled = enabled;
            cmbMicrostep.Enabled = enabled;
            nudMaxPos.Enabled = enabled;
        }

        /// <summary>
        /// Passes the nudSteps count to MoveBackward. The second argument is 0 for all three move
        /// buttons.
        /// </summary>
        private void btnRev_Click(object sender, EventArgs e)
        {

            if (Axis == null) return;

            try
            {
                // The decimal-to-int cast drops any fraction. nudSteps tops out at 4194303, so the
                // value always fits in an int.
                Axis.MoveBackward((int)nudSteps.Value, 0);
            }
            catch (Exception ex)
            {
                // The message box is modal and owned by this control. Nothing on screen is
                // refreshed here, so any change of state arrives later through PropertyChanged.
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same as btnRev_Click, but calls MoveForward.
        /// </summary>
        private void btnFwd_Click(object sender, EventArgs e)
        {
            if (Axis == null) return;
            try
            {
                Axis.MoveForward((int)nudSteps.Value, 0);
            }

            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stop is sent whatever the shown status is. The resulting state is shown only when the
        /// motor raises PropertyChanged.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (Axis == null) return;
            try
            {
                Axis.Stop();
            }

            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also called through BeginInvoke from Motor_PropertyChanged, so it must stay safe to run
        /// at any time on the UI thread.
        /// </summary>
        void BindStatus()
        {
            // Without an Axis the status controls keep their previous values. Axis.Status is read
            // once, and every field below comes from that one reference.
            if (Axis == null) return;

            var status = Axis.Status;

            // The status check boxes have AutoCheck off, so their state only ever comes from here.
            // Their CheckedChanged handlers recolour the fault flags.
            cbOverCurrent.Checked = status.IsOverCurrent;
            cbMoving.Checked = status.IsMoving;
            cbOnline.Checked = status.IsOnline;
            cbUndervoltage.Checked = status.IsUnderVoltage;
            cbOverHeat.Checked = status.IsOverHeat;

            cbATriggered.Checked = status.IsSignalA;
            cbBTriggered.Checked = status.IsSignalB;
            cbCTriggered.Checked = status.IsSignalC;
            cbMotorOn.Checked = status.IsMotorOn;
            cbPositionLost.Checked = status.IsHomingRequired;
            cbRefSearch.Checked = status.IsRefSearch;

            //enable save button only if motor is not moving
            btnSaveConfig.Enabled = !status.IsMoving && !status.IsRefSearch;

            StringBuilder sb = new StringBuilder();
            // When offline only "Offline, " is shown and the position is blanked, because the
            // other flags are not shown without a connection.
            sb.Append(status.IsOnline ? "Online, " : "Offline, ");
            if (status.IsOnline)
            {
                sb.Append(status.IsMotorOn ? "Motor ON, " : "Motor OFF, ");
                if (status.IsMoving)
                {
                    sb.Append("Dir = ");
                    // Only Backward shows "Reverse". Every other LastMoveDirection, None included,
                    // shows "Forward".
                    sb.Append(status.LastMoveDirection == MoveDirection.Backward ? "Reverse, " : "Forward, ");
                }
                // As an example, an online, powered, idle motor with only B active and a stop
                // direction of None gives "Online, Motor ON, B=ON, STOP dir = None".
                if (status.IsOverCurrent) sb.Append("Overcurrent, ");
                if (status.IsOverHeat) sb.Append("Overheat, ");
                if (status.IsUnderVoltage) sb.Append("Low Power, ");

                if (status.IsSignalA) sb.Append("A=ON, ");
                if (status.IsSignalB) sb.Append("B=ON, ");
                if (status.IsSignalC) sb.Append("C=ON, ");

                if (status.IsHomingRequired) sb.Append("Position lost, ");
                if (status.IsRefSearch) sb.Append("Ref. search, ");

                // The stop direction is always appended last while online. Any value outside NONE,
                // FWD and REV shows as "?".
                sb.Append("STOP dir = ");
                switch (status.SwitchRollDirection)
                {
                    case MoveDirection.None: sb.Append("None"); break;
                    case MoveDirection.Forward: sb.Append("Forward"); break;
                    case MoveDirection.Backward: sb.Append("Reverse"); break;
                    default: sb.Append("?"); break;
                }

                // The position is shown only while online and is formatted with ToString under the
                // current culture.
                lbPosVal.Text = status.Pos.ToString();
            }
            else
            {
                lbPosVal.Text = "";
            }

            // Online the text ends with the stop direction. Offline it is just "Offline, ".
            lbStatusVal.Text = sb.ToString();

        }

        /// <summary>
        /// Steps run in order: controls into Axis.Config, SetConfig, SaveConfig, UpdateState,
        /// BindStatus. A failure at any step shows a message and skips the rest, and fields already
        /// assigned to cfg are not rolled back.
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            if (Axis == null) return;

            try
            {
                AxisConfig cfg = Axis.Config;

                // Copied exactly as it appears in tbName, with no trimming or length check here.
                cfg.AxisName = tbName.Text;

                switch (cmbMicrostep.SelectedIndex)
                {
                    case 0: cfg.StepDivisor = StepDivisor.FULL; break;
                    case 1: cfg.StepDivisor = StepDivisor.Half; break;
                    case 2: cfg.StepDivisor = StepDivisor.Quarter; break;
                    case 3: cfg.StepDivisor = StepDivisor.Eighth; break;
                    case 4: cfg.StepDivisor = StepDivisor.Sixteenth; break;
                    default: cfg.StepDivisor = StepDivisor.FULL; break;
                }
                // The decimal-to-integer casts drop any fraction. The designer ranges keep every
                // value within UInt16/UInt32, except the L6470 currents, which are scaled below.
                cfg.MaxPosition = (UInt32)nudMaxPos.Value;

                cfg.IsDirectionInverted = cbIsInverted.Checked;
                // An unselected motor type (index -1) saves as a stepper, which matches how
                // cmbMotorType_SelectedIndexChanged treats it.
                cfg.IsDcMotor = cmbMotorType.SelectedIndex == 0;
                cfg.Acceleration = (UInt16)nudAcc.Value;
                cfg.AccelerationCurrent = (UInt16)(nudAccCurrent.Value);
                cfg.Deceleration = (UInt16)nudDec.Value;
                cfg.DecelerationCurrent = (UInt16)nudDecCurrent.Value;
                cfg.HoldCurrent = (UInt16)nudHoldCurrent.Value;
                cfg.RunCurrent = (UInt16)nudRunCurrent.Value;
                cfg.Speed = (UInt16)nudSpeed.Value;
                cfg.MinSpeed = (UInt16)nudMinSpeed.Value;
                cfg.RefRolloutStepCount = (UInt32)nudRefRollout.Value;
                cfg.RefSpeed = (UInt16)nudRefSpeed.Value;
                cfg.RefCurrent = (UInt16)(nudRefCurrent.Value);
                cfg.DelayOnStop = (UInt16)nudDelayAfterStop.Value;

                if (((MotorBoardRentator)Axis.MotorBoard).IcType == IcDriverType.L6470)
                {
                    // Overwrites the unscaled casts above: 25.0 % × 10 = 250 tenths, and 99.6
                    // gives 996. The cast truncates, so 25.05 would be stored as 250.
                    cfg.AccelerationCurrent = (UInt16)(nudAccCurrent.Value * 10);
                    cfg.DecelerationCurrent = (UInt16)(nudDecCurrent.Value * 10);
                    cfg.HoldCurrent = (UInt16)(nudHoldCurrent.Value * 10);
                    cfg.RefCurrent = (UInt16)(nudRefCurrent.Value * 10);
                    cfg.RunCurrent = (UInt16)(nudRunCurrent.Value * 10);
                }

                // Each flag is set or cleared on its own, so bits of SwitchSource other than A, B
                // and C keep their value.
                if (cbA.Checked) cfg.SwitchSource |= LimitSwicthSource.A;
                else cfg.SwitchSource &= ~LimitSwicthSource.A;

                if (cbB.Checked) cfg.SwitchSource |= LimitSwicthSource.B;
                else cfg.SwitchSource &= ~LimitSwicthSource.B;

                if (cbC.Checked) cfg.SwitchSource |= LimitSwicthSource.C;
                else cfg.SwitchSource &= ~LimitSwicthSource.C;

                // Index 1 is "Normal Closed", stored as true; index 0, "Normal Open", is false.
                cfg.ATrigger = cmbAValue.SelectedIndex == 1;
                // An unselected combo (index -1) also stores false, the same as Normal Open.
                cfg.BTrigger = cmbBValue.SelectedIndex == 1;
                cfg.CTrigger = cmbCValue.SelectedIndex == 1;

                // Inverse of the binding above: index 0 ("4 μS") becomes PwmId 1.
                cfg.PwmFreq = (PwmId)(cmbPwmFreq.SelectedIndex + 1);

                // The reverse of the binding: the selected index becomes the enum value, e.g. "B"
                // at index 2 becomes ReferenceSwitch 2.
                cfg.ReferenceSwitch1 = (ReferenceSwitch)cmbRef1.SelectedIndex;
                cfg.ReferenceSwitch2 = (ReferenceSwitch)cmbRef2.SelectedIndex;


                //send to controller
                Axis.SetConfig();

                //save to file
                Axis.SaveConfig();
                //retrieve data from controller 
                Axis.UpdateState();

                // Shows the state just fetched by UpdateState, which also re-enables or disables
                // the save button.
                BindStatus();

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Calls Axis.ResetPos. Unlike btnOff_Click, it calls neither UpdateState nor BindStatus,
        /// so lbPosVal changes only when the motor raises PropertyChanged.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                Axis.ResetPos();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// UpdateState runs after Power(false), so BindStatus shows the state read back after the
        /// command, e.g. cbMotorOn cleared and "Motor OFF" in the text if the controller reports
        /// it.
        /// </summary>
        private void btnOff_Click(object sender, EventArgs e)
        {
            if (Axis == null) return;
            try
            {
                Axis.Power(false);
                Axis.UpdateState();
                BindStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRegisters_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires on every text change, including when BindConfig or the AxisName setter assigns the
        /// name, not only on user edits.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // ?. reads the delegate once before testing it, so a subscriber removed on another
            // thread between the test and the call cannot cause a NullReferenceException.
            AxisNameChanged?.Invoke(this, EventArgs.Empty);
        }



        /// <summary>
        /// Passes the nudSteps value to MoveToPosition. nudSteps has a minimum of 0, so a negative
        /// value cannot be entered.
        /// </summary>
        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            if (Axis == null) return;
            try
            {
                Axis.MoveToPosition((int)nudSteps.Value, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbOverCurrent_CheckedChanged(object sender, EventArgs e)
        {
            // Red when the fault is reported, black otherwise. cbOverHeat uses the same colours
            // and cbUndervoltage uses OrangeRed.
            cbOverCurrent.ForeColor = cbOverCurrent.Checked ? Color.Red : Color.Black;
        }

        private void cbOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            cbOverHeat.ForeColor = cbOverHeat.Checked ? Color.Red : Color.Black;
        }

        /// <summary>
        /// Driven only by BindStatus, because AutoCheck is off. Each change of Checked recolours
        /// the caption.
        /// </summary>
        private void cbUndervoltage_CheckedChanged(object sender, EventArgs e)
        {
            cbUndervoltage.ForeColor = cbUndervoltage.Checked ? Color.OrangeRed : Color.Black;
        }

        /// <summary>
        /// Public so a host can re-apply captions, e.g. after changing the thread culture. Only the
        /// Text of controls with a key changes. Combo items such as "Full" or "Normal Open" and all
        /// field values stay as they are.
        /// </summary>
        public void Localize()
        {
            LocalizeInternal(this);
        }

        /// <summary>
        /// Walks the whole control tree depth-first, so captions inside group boxes are also
        /// replaced.
        /// </summary>
        void LocalizeInternal(Control ctrl)
        {
            // The control itself is handled before its children. The top-level name
            // "UcAxisControlV1" has no key, so the UserControl's own Text is left unchanged.
            ApplyText(ctrl);
            foreach(Control c in ctrl.Controls)
            {
                LocalizeInternal(c);
            }
        }
        /// <summary>
        /// Reads the current culture on every call, so the language follows the thread culture at
        /// the moment Localize runs. Keys mapped to "" blank the caption of the image-only buttons.
        /// </summary>
        void ApplyText(Control c)
        {
            var culture = CultureInfo.CurrentCulture.Name;
            Dictionary<string, string> localNames = null;
            if (culture.StartsWith("ru-"))
            {
                localNames = _localNamesRu;
            }
            else
            {
                localNames = _localNamesEn;
            }

            // Matching is on Name alone, so a key applies to whichever control carries that Name,
            // at any depth.
            string ctrlName = c.Name;
            if (localNames.ContainsKey(ctrlName))
            {
                // tbName has no key, so the axis name typed or bound into it is never overwritten
                // here.
                c.Text = localNames[ctrlName];
            }
            return;
        }

        /// <summary>
        /// Runs both when BindConfig sets cmbRef1 and on user changes. Only NONE disables cmbRef2,
        /// so index -1 leaves it enabled.
        /// </summary>
        private void cmbRef1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //if no switch connected disable ref2 control
            cmbRef2.Enabled = cmbRef1.SelectedIndex != (int)ReferenceSwitch.NONE;
        }

        /// <summary>
        /// The components container owns designer-created non-control components. Child controls
        /// are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unhooks before base.Dispose so the motor stops calling into this control. The
            // IsDisposed test in Motor_PropertyChanged covers an event raised at the same moment.
            // _axis itself is not cleared.
            if (disposing && _axis != null)
            {
                _axis.PropertyChanged -= Motor_PropertyChanged;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control in code, places them in the group boxes and on the control,
        /// and wires the handlers. SuspendLayout and BeginInit/EndInit bracket all property
        /// setting, so layout runs once at the end. Captions set here are replaced by Localize
        /// wherever the Name has a key, so lbPosVal and lbStatusVal keep "---". tbName gets its
        /// 24-character text before its TextChanged handler is attached, so construction never
        /// raises AxisNameChanged.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UcAxisControlV1));
            var regularFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            var boldFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            var topRight = AnchorStyles.Top | AnchorStyles.Right;

            grpMotorControl = new GroupBox();
            cbRefSearch = new CheckBox();
            cbPositionLost = new CheckBox();
            cbCTriggered = new CheckBox();
            cbBTriggered = new CheckBox();
            cbATriggered = new CheckBox();
            cbUndervoltage = new CheckBox();
            cbOverHeat = new CheckBox();
            cbOverCurrent = new CheckBox();
            cbMotorOn = new CheckBox();
            cbMoving = new CheckBox();
            cbOnline = new CheckBox();
            lbPosVal = new Label();
            lbStatusVal = new Label();
            lbPos = new Label();
            lbStatus = new Label();
            btnOff = new Button();
            nudSteps = new NumericUpDown();
            nudHoldCurrent = new NumericUpDown();
            nudRunCurrent = new NumericUpDown();
            nudDecCurrent = new NumericUpDown();
            nudAccCurrent = new NumericUpDown();
            nudSpeed = new NumericUpDown();
            lbHoldCurrent = new Label();
            nudDec = new NumericUpDown();
            lbRunCurrent = new Label();
            nudAcc = new NumericUpDown();
            lbDecCurrent = new Label();
            cbIsInverted = new CheckBox();
            lbAccCurrent = new Label();
            cmbMicrostep = new ComboBox();
            lbSpeed = new Label();
            cmbMotorType = new ComboBox();
            lbDec = new Label();
            tbName = new TextBox();
            lbAcc = new Label();
            lbMicrostep = new Label();
            lbAxisInvert = new Label();
            lbMotorType = new Label();
            lbName = new Label();
            grpAcc = new GroupBox();
            grpRun = new GroupBox();
            nudMinSpeed = new NumericUpDown();
            lbMinSpeed = new Label();
            grpStop = new GroupBox();
            cmbCValue = new ComboBox();
            lbCTrig = new Label();
            cmbBValue = new ComboBox();
            lbBTrig = new Label();
            cmbAValue = new ComboBox();
            lbATrig = new Label();
            cbC = new CheckBox();
            cbB = new CheckBox();
            cbA = new CheckBox();
            btnRegisters = new Button();
            nudRefRollout = new NumericUpDown();
            grpRefSearch = new GroupBox();
            cmbRef2 = new ComboBox();
            lbRef2 = new Label();
            cmbRef1 = new ComboBox();
            lbRef1 = new Label();
            nudDelayAfterStop = new NumericUpDown();
            nudRefCurrent = new NumericUpDown();
            lbDelayAfterStop = new Label();
            nudRefSpeed = new NumericUpDown();
            lbRefCurrent = new Label();
            lbRefSpeed = new Label();
            lbRefernceOffset = new Label();
            lbMaxPos = new Label();
            nudMaxPos = new NumericUpDown();
            cmbPwmFreq = new ComboBox();
            lbPwmFreq = new Label();
            btnSaveConfig = new Button();
            btnReset = new Button();
            btnStop = new Button();
            btnMoveTo = new Button();
            btnFwd = new Button();
            btnRev = new Button();

            var numericUpDowns = new NumericUpDown[]
            {
                nudSteps, nudHoldCurrent, nudRunCurrent, nudDecCurrent, nudAccCurrent, nudSpeed, nudDec, nudAcc,
                nudMinSpeed, nudRefRollout, nudDelayAfterStop, nudRefCurrent, nudRefSpeed, nudMaxPos
            };

            grpMotorControl.SuspendLayout();
            grpAcc.SuspendLayout();
            grpRun.SuspendLayout();
            grpStop.SuspendLayout();
            grpRefSearch.SuspendLayout();
            foreach (ISupportInitialize nud in numericUpDowns) nud.BeginInit();
            SuspendLayout();

            // grpMotorControl
            grpMotorControl.Controls.AddRange(new Control[]
            {
                cbRefSearch, cbPositionLost, cbCTriggered, cbBTriggered, cbATriggered, cbUndervoltage,
                cbOverHeat, cbOverCurrent, cbMotorOn, cbMoving, cbOnline, btnReset, lbPosVal, lbStatusVal,
                lbPos, lbStatus, btnOff, btnStop, btnMoveTo, btnFwd, btnRev, nudSteps
            });
            grpMotorControl.Font = boldFont;
            grpMotorControl.Location = new Point(3, 9);
            grpMotorControl.Name = "grpMotorControl";
            grpMotorControl.Size = new Size(634, 106);
            grpMotorControl.TabIndex = 1;
            grpMotorControl.TabStop = false;
            grpMotorControl.Text = "Motor Control / Status";

            // cbRefSearch
            cbRefSearch.AutoCheck = false;
            cbRefSearch.AutoSize = true;
            cbRefSearch.Font = regularFont;
            cbRefSearch.Location = new Point(388, 60);
            cbRefSearch.Name = "cbRefSearch";
            cbRefSearch.Size = new Size(81, 17);
            cbRefSearch.TabIndex = 10;
            cbRefSearch.Text = "Ref. search";
            cbRefSearch.UseVisualStyleBackColor = true;

            // cbPositionLost
            cbPositionLost.AutoCheck = false;
            cbPositionLost.AutoSize = true;
            cbPositionLost.Font = regularFont;
            cbPositionLost.Location = new Point(502, 60);
            cbPositionLost.Name = "cbPositionLost";
            cbPositionLost.Size = new Size(82, 17);
            cbPositionLost.TabIndex = 10;
            cbPositionLost.Text = "Position lost";
            cbPositionLost.UseVisualStyleBackColor = true;

            // cbCTriggered
            cbCTriggered.AutoCheck = false;
            cbCTriggered.AutoSize = true;
            cbCTriggered.Font = regularFont;
            cbCTriggered.Location = new Point(466, 83);
            cbCTriggered.Name = "cbCTriggered";
            cbCTriggered.Size = new Size(33, 17);
            cbCTriggered.TabIndex = 10;
            cbCTriggered.Text = "C";
            cbCTriggered.UseVisualStyleBackColor = true;

            // cbBTriggered
            cbBTriggered.AutoCheck = false;
            cbBTriggered.AutoSize = true;
            cbBTriggered.Font = regularFont;
            cbBTriggered.Location = new Point(427, 83);
            cbBTriggered.Name = "cbBTriggered";
            cbBTriggered.Size = new Size(33, 17);
            cbBTriggered.TabIndex = 10;
            cbBTriggered.Text = "B";
            cbBTriggered.UseVisualStyleBackColor = true;

            // cbATriggered
            cbATriggered.AutoCheck = false;
            cbATriggered.AutoSize = true;
            cbATriggered.Font = regularFont;
            cbATriggered.Location = new Point(388, 83);
            cbATriggered.Name = "cbATriggered";
            cbATriggered.Size = new Size(33, 17);
            cbATriggered.TabIndex = 10;
            cbATriggered.Text = "A";
            cbATriggered.UseVisualStyleBackColor = true;

            // cbUndervoltage
            cbUndervoltage.AutoCheck = false;
            cbUndervoltage.AutoSize = true;
            cbUndervoltage.Font = regularFont;
            cbUndervoltage.Location = new Point(502, 44);
            cbUndervoltage.Name = "cbUndervoltage";
            cbUndervoltage.Size = new Size(78, 17);
            cbUndervoltage.TabIndex = 10;
            cbUndervoltage.Text = "Low power";
            cbUndervoltage.UseVisualStyleBackColor = true;
            cbUndervoltage.CheckedChanged += cbUndervoltage_CheckedChanged;

            // cbOverHeat
            cbOverHeat.AutoCheck = false;
            cbOverHeat.AutoSize = true;
            cbOverHeat.Font = regularFont;
            cbOverHeat.Location = new Point(502, 28);
            cbOverHeat.Name = "cbOverHeat";
            cbOverHeat.Size = new Size(70, 17);
            cbOverHeat.TabIndex = 10;
            cbOverHeat.Text = "Overheat";
            cbOverHeat.UseVisualStyleBackColor = true;
            cbOverHeat.CheckedChanged += cbOverHeat_CheckedChanged;

            // cbOverCurrent
            cbOverCurrent.AutoCheck = false;
            cbOverCurrent.AutoSize = true;
            cbOverCurrent.Font = regularFont;
            cbOverCurrent.Location = new Point(502, 12);
            cbOverCurrent.Name = "cbOverCurrent";
            cbOverCurrent.Size = new Size(82, 17);
            cbOverCurrent.TabIndex = 10;
            cbOverCurrent.Text = "Overcurrent";
            cbOverCurrent.UseVisualStyleBackColor = true;
            cbOverCurrent.CheckedChanged += cbOverCurrent_CheckedChanged;

            // cbMotorOn
            cbMotorOn.AutoCheck = false;
            cbMotorOn.AutoSize = true;
            cbMotorOn.Font = regularFont;
            cbMotorOn.Location = new Point(388, 44);
            cbMotorOn.Name = "cbMotorOn";
            cbMotorOn.Size = new Size(104, 17);
            cbMotorOn.TabIndex = 10;
            cbMotorOn.Text = "Motor power ON";
            cbMotorOn.UseVisualStyleBackColor = true;

            // cbMoving
            cbMoving.AutoCheck = false;
            cbMoving.AutoSize = true;
            cbMoving.Font = regularFont;
            cbMoving.Location = new Point(388, 28);
            cbMoving.Name = "cbMoving";
            cbMoving.Size = new Size(61, 17);
            cbMoving.TabIndex = 10;
            cbMoving.Text = "Moving";
            cbMoving.UseVisualStyleBackColor = true;

            // cbOnline
            cbOnline.AutoCheck = false;
            cbOnline.AutoSize = true;
            cbOnline.Font = regularFont;
            cbOnline.Location = new Point(388, 12);
            cbOnline.Name = "cbOnline";
            cbOnline.Size = new Size(56, 17);
            cbOnline.TabIndex = 10;
            cbOnline.Text = "Online";
            cbOnline.UseVisualStyleBackColor = true;

            // lbPosVal
            lbPosVal.AutoSize = true;
            lbPosVal.Font = boldFont;
            lbPosVal.Location = new Point(6, 36);
            lbPosVal.Name = "lbPosVal";
            lbPosVal.Size = new Size(19, 13);
            lbPosVal.TabIndex = 8;
            lbPosVal.Text = "---";

            // lbStatusVal
            lbStatusVal.Font = boldFont;
            lbStatusVal.Location = new Point(6, 68);
            lbStatusVal.Name = "lbStatusVal";
            lbStatusVal.Size = new Size(376, 31);
            lbStatusVal.TabIndex = 8;
            lbStatusVal.Text = "---";

            // lbPos
            lbPos.AutoSize = true;
            lbPos.Font = regularFont;
            lbPos.Location = new Point(6, 17);
            lbPos.Name = "lbPos";
            lbPos.Size = new Size(47, 13);
            lbPos.TabIndex = 8;
            lbPos.Text = "Position:";

            // lbStatus
            lbStatus.AutoSize = true;
            lbStatus.Font = regularFont;
            lbStatus.Location = new Point(6, 52);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new Size(40, 13);
            lbStatus.TabIndex = 8;
            lbStatus.Text = "Status:";

            // btnOff
            btnOff.Font = regularFont;
            btnOff.Location = new Point(300, 26);
            btnOff.Name = "btnOff";
            btnOff.Size = new Size(75, 23);
            btnOff.TabIndex = 7;
            btnOff.Text = "Motor OFF";
            btnOff.UseVisualStyleBackColor = true;
            btnOff.Click += btnOff_Click;

            // nudSteps
            nudSteps.Font = regularFont;
            nudSteps.Location = new Point(85, 28);
            nudSteps.Maximum = 4194303;
            nudSteps.Name = "nudSteps";
            nudSteps.Size = new Size(75, 20);
            nudSteps.TabIndex = 6;

            // nudHoldCurrent
            nudHoldCurrent.Location = new Point(547, 148);
            nudHoldCurrent.Maximum = 4000;
            nudHoldCurrent.Minimum = 32;
            nudHoldCurrent.Name = "nudHoldCurrent";
            nudHoldCurrent.Size = new Size(87, 20);
            nudHoldCurrent.TabIndex = 4;
            nudHoldCurrent.Value = 32;

            // nudRunCurrent
            nudRunCurrent.Anchor = topRight;
            nudRunCurrent.Font = regularFont;
            nudRunCurrent.Location = new Point(249, 63);
            nudRunCurrent.Maximum = 4000;
            nudRunCurrent.Minimum = 32;
            nudRunCurrent.Name = "nudRunCurrent";
            nudRunCurrent.Size = new Size(61, 20);
            nudRunCurrent.TabIndex = 4;
            nudRunCurrent.Value = 32;

            // nudDecCurrent
            nudDecCurrent.Anchor = topRight;
            nudDecCurrent.Font = regularFont;
            nudDecCurrent.Location = new Point(239, 131);
            nudDecCurrent.Maximum = 4000;
            nudDecCurrent.Minimum = 32;
            nudDecCurrent.Name = "nudDecCurrent";
            nudDecCurrent.Size = new Size(72, 20);
            nudDecCurrent.TabIndex = 4;
            nudDecCurrent.Value = 32;

            // nudAccCurrent
            nudAccCurrent.Anchor = topRight;
            nudAccCurrent.Font = regularFont;
            nudAccCurrent.Location = new Point(239, 107);
            nudAccCurrent.Maximum = 4000;
            nudAccCurrent.Minimum = 32;
            nudAccCurrent.Name = "nudAccCurrent";
            nudAccCurrent.Size = new Size(72, 20);
            nudAccCurrent.TabIndex = 4;
            nudAccCurrent.Value = 32;

            // nudSpeed
            nudSpeed.Anchor = topRight;
            nudSpeed.Font = regularFont;
            nudSpeed.Location = new Point(249, 13);
            nudSpeed.Maximum = 15610;
            nudSpeed.Minimum = 16;
            nudSpeed.Name = "nudSpeed";
            nudSpeed.Size = new Size(61, 20);
            nudSpeed.TabIndex = 4;
            nudSpeed.Value = 16;

            // lbHoldCurrent
            lbHoldCurrent.Location = new Point(341, 152);
            lbHoldCurrent.Name = "lbHoldCurrent";
            lbHoldCurrent.Size = new Size(200, 13);
            lbHoldCurrent.TabIndex = 0;
            lbHoldCurrent.Text = "Hold current, mA, range 32 to 4000";
            lbHoldCurrent.TextAlign = ContentAlignment.MiddleRight;

            // nudDec
            nudDec.Anchor = topRight;
            nudDec.Font = regularFont;
            nudDec.Location = new Point(240, 38);
            nudDec.Maximum = 59590;
            nudDec.Minimum = 15;
            nudDec.Name = "nudDec";
            nudDec.Size = new Size(70, 20);
            nudDec.TabIndex = 4;
            nudDec.Value = 15;

            // lbRunCurrent
            lbRunCurrent.Anchor = topRight;
            lbRunCurrent.Font = regularFont;
            lbRunCurrent.Location = new Point(23, 65);
            lbRunCurrent.Name = "lbRunCurrent";
            lbRunCurrent.Size = new Size(216, 13);
            lbRunCurrent.TabIndex = 0;
            lbRunCurrent.Text = "Run current, mA, range 32 to 4000";
            lbRunCurrent.TextAlign = ContentAlignment.MiddleRight;

            // nudAcc
            nudAcc.Anchor = topRight;
            nudAcc.Font = regularFont;
            nudAcc.Location = new Point(240, 14);
            nudAcc.Maximum = 59590;
            nudAcc.Minimum = 15;
            nudAcc.Name = "nudAcc";
            nudAcc.Size = new Size(70, 20);
            nudAcc.TabIndex = 4;
            nudAcc.Value = 15;

            // lbDecCurrent
            lbDecCurrent.Anchor = topRight;
            lbDecCurrent.Font = regularFont;
            lbDecCurrent.Location = new Point(20, 133);
            lbDecCurrent.Name = "lbDecCurrent";
            lbDecCurrent.Size = new Size(212, 13);
            lbDecCurrent.TabIndex = 0;
            lbDecCurrent.Text = "Deceleration current, mA, range 32 to 4000";
            lbDecCurrent.TextAlign = ContentAlignment.MiddleRight;

            // cbIsInverted
            cbIsInverted.AutoSize = true;
            cbIsInverted.Location = new Point(160, 174);
            cbIsInverted.Name = "cbIsInverted";
            cbIsInverted.Size = new Size(15, 14);
            cbIsInverted.TabIndex = 3;
            cbIsInverted.UseVisualStyleBackColor = true;

            // lbAccCurrent
            lbAccCurrent.Anchor = topRight;
            lbAccCurrent.Font = regularFont;
            lbAccCurrent.Location = new Point(20, 109);
            lbAccCurrent.Name = "lbAccCurrent";
            lbAccCurrent.Size = new Size(212, 13);
            lbAccCurrent.TabIndex = 0;
            lbAccCurrent.Text = "Acceleration current, mA, range 32 to 4000";
            lbAccCurrent.TextAlign = ContentAlignment.MiddleRight;

            // cmbMicrostep
            cmbMicrostep.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMicrostep.FormattingEnabled = true;
            cmbMicrostep.Items.AddRange(new object[] { "Full", "1/2", "1/4", "1/8", "1/16" });
            cmbMicrostep.Location = new Point(547, 121);
            cmbMicrostep.Name = "cmbMicrostep";
            cmbMicrostep.Size = new Size(87, 21);
            cmbMicrostep.TabIndex = 2;
            cmbMicrostep.SelectedIndexChanged += cmbMotorType_SelectedIndexChanged;

            // lbSpeed
            lbSpeed.Anchor = topRight;
            lbSpeed.Font = regularFont;
            lbSpeed.Location = new Point(20, 15);
            lbSpeed.Name = "lbSpeed";
            lbSpeed.Size = new Size(219, 13);
            lbSpeed.TabIndex = 0;
            lbSpeed.Text = "Speed, steps/s, range 16 to 15610";
            lbSpeed.TextAlign = ContentAlignment.MiddleRight;

            // cmbMotorType
            cmbMotorType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMotorType.FormattingEnabled = true;
            cmbMotorType.Items.AddRange(new object[] { "DC", "Stepper" });
            cmbMotorType.Location = new Point(160, 147);
            cmbMotorType.Name = "cmbMotorType";
            cmbMotorType.Size = new Size(158, 21);
            cmbMotorType.TabIndex = 2;
            cmbMotorType.SelectedIndexChanged += cmbMotorType_SelectedIndexChanged;

            // lbDec
            lbDec.Anchor = topRight;
            lbDec.Font = regularFont;
            lbDec.Location = new Point(20, 40);
            lbDec.Name = "lbDec";
            lbDec.Size = new Size(210, 13);
            lbDec.TabIndex = 0;
            lbDec.Text = "Deceleration, steps/s2, range 15 to 59590";
            lbDec.TextAlign = ContentAlignment.MiddleRight;

            // tbName
            tbName.Location = new Point(160, 121);
            tbName.MaxLength = 24;
            tbName.Name = "tbName";
            tbName.Size = new Size(158, 20);
            tbName.TabIndex = 1;
            tbName.Text = "012345678901234567890123";
            tbName.TextChanged += tbName_TextChanged;

            // lbAcc
            lbAcc.Anchor = topRight;
            lbAcc.Font = regularFont;
            lbAcc.Location = new Point(21, 16);
            lbAcc.Name = "lbAcc";
            lbAcc.Size = new Size(210, 13);
            lbAcc.TabIndex = 0;
            lbAcc.Text = "Acceleration, steps/s2, range 15 to 59590";
            lbAcc.TextAlign = ContentAlignment.MiddleRight;

            // lbMicrostep
            lbMicrostep.Location = new Point(344, 125);
            lbMicrostep.Name = "lbMicrostep";
            lbMicrostep.Size = new Size(198, 16);
            lbMicrostep.TabIndex = 0;
            lbMicrostep.Text = "Microstepping";
            lbMicrostep.TextAlign = ContentAlignment.MiddleRight;

            // lbAxisInvert
            lbAxisInvert.Location = new Point(3, 175);
            lbAxisInvert.Name = "lbAxisInvert";
            lbAxisInvert.Size = new Size(151, 15);
            lbAxisInvert.TabIndex = 0;
            lbAxisInvert.Text = "Is Direction Inverted?";
            lbAxisInvert.TextAlign = ContentAlignment.MiddleRight;

            // lbMotorType
            lbMotorType.Location = new Point(6, 150);
            lbMotorType.Name = "lbMotorType";
            lbMotorType.Size = new Size(148, 15);
            lbMotorType.TabIndex = 0;
            lbMotorType.Text = "Motor Type";
            lbMotorType.TextAlign = ContentAlignment.MiddleRight;

            // lbName
            lbName.Location = new Point(3, 124);
            lbName.Name = "lbName";
            lbName.Size = new Size(151, 14);
            lbName.TabIndex = 0;
            lbName.Text = "Name";
            lbName.TextAlign = ContentAlignment.MiddleRight;

            // grpAcc
            grpAcc.Controls.AddRange(new Control[]
            {
                lbAcc, lbDec, nudAcc, nudDec, nudDecCurrent, lbAccCurrent, nudAccCurrent, lbDecCurrent
            });
            grpAcc.Font = boldFont;
            grpAcc.Location = new Point(4, 324);
            grpAcc.Name = "grpAcc";
            grpAcc.Size = new Size(314, 161);
            grpAcc.TabIndex = 6;
            grpAcc.TabStop = false;
            grpAcc.Text = "Acceleration";

            // grpRun
            grpRun.Controls.AddRange(new Control[]
            {
                nudMinSpeed, lbMinSpeed, nudSpeed, lbSpeed, nudRunCurrent, lbRunCurrent
            });
            grpRun.Font = boldFont;
            grpRun.Location = new Point(3, 219);
            grpRun.Name = "grpRun";
            grpRun.Size = new Size(315, 89);
            grpRun.TabIndex = 7;
            grpRun.TabStop = false;
            grpRun.Text = "Run";

            // nudMinSpeed
            nudMinSpeed.Anchor = topRight;
            nudMinSpeed.Font = regularFont;
            nudMinSpeed.Location = new Point(249, 37);
            nudMinSpeed.Maximum = 975;
            nudMinSpeed.Name = "nudMinSpeed";
            nudMinSpeed.Size = new Size(61, 20);
            nudMinSpeed.TabIndex = 4;
            nudMinSpeed.Value = 500;

            // lbMinSpeed
            lbMinSpeed.Anchor = topRight;
            lbMinSpeed.Font = regularFont;
            lbMinSpeed.Location = new Point(23, 39);
            lbMinSpeed.Name = "lbMinSpeed";
            lbMinSpeed.Size = new Size(216, 13);
            lbMinSpeed.TabIndex = 0;
            lbMinSpeed.Text = "MIN speed, steps/s, range 0 to 975";
            lbMinSpeed.TextAlign = ContentAlignment.MiddleRight;

            // grpStop
            grpStop.Controls.AddRange(new Control[]
            {
                cmbCValue, lbCTrig, cmbBValue, lbBTrig, cmbAValue, lbATrig, cbC, cbB, cbA
            });
            grpStop.Font = boldFont;
            grpStop.Location = new Point(327, 219);
            grpStop.Name = "grpStop";
            grpStop.Size = new Size(307, 89);
            grpStop.TabIndex = 8;
            grpStop.TabStop = false;
            grpStop.Text = "Stop Condition";

            // cmbCValue
            cmbCValue.Anchor = topRight;
            cmbCValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCValue.Font = regularFont;
            cmbCValue.FormattingEnabled = true;
            cmbCValue.Items.AddRange(new object[] { "Normal Open", "Normal Closed" });
            cmbCValue.Location = new Point(220, 64);
            cmbCValue.Name = "cmbCValue";
            cmbCValue.Size = new Size(81, 21);
            cmbCValue.TabIndex = 2;

            // lbCTrig
            lbCTrig.Anchor = topRight;
            lbCTrig.Font = regularFont;
            lbCTrig.Location = new Point(99, 66);
            lbCTrig.Name = "lbCTrig";
            lbCTrig.Size = new Size(106, 14);
            lbCTrig.TabIndex = 1;
            lbCTrig.Text = "C switch type:";
            lbCTrig.TextAlign = ContentAlignment.MiddleRight;

            // cmbBValue
            cmbBValue.Anchor = topRight;
            cmbBValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBValue.Font = regularFont;
            cmbBValue.FormattingEnabled = true;
            cmbBValue.Items.AddRange(new object[] { "Normal Open", "Normal Closed" });
            cmbBValue.Location = new Point(220, 39);
            cmbBValue.Name = "cmbBValue";
            cmbBValue.Size = new Size(81, 21);
            cmbBValue.TabIndex = 2;

            // lbBTrig
            lbBTrig.Anchor = topRight;
            lbBTrig.Font = regularFont;
            lbBTrig.Location = new Point(96, 41);
            lbBTrig.Name = "lbBTrig";
            lbBTrig.Size = new Size(109, 15);
            lbBTrig.TabIndex = 1;
            lbBTrig.Text = "B switch type:";
            lbBTrig.TextAlign = ContentAlignment.MiddleRight;

            // cmbAValue
            cmbAValue.Anchor = topRight;
            cmbAValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAValue.Font = regularFont;
            cmbAValue.FormattingEnabled = true;
            cmbAValue.Items.AddRange(new object[] { "Normal Open", "Normal Closed" });
            cmbAValue.Location = new Point(220, 14);
            cmbAValue.Name = "cmbAValue";
            cmbAValue.Size = new Size(81, 21);
            cmbAValue.TabIndex = 2;

            // lbATrig
            lbATrig.Anchor = topRight;
            lbATrig.Font = regularFont;
            lbATrig.Location = new Point(93, 16);
            lbATrig.Name = "lbATrig";
            lbATrig.Size = new Size(112, 14);
            lbATrig.TabIndex = 1;
            lbATrig.Text = "A switch type:";
            lbATrig.TextAlign = ContentAlignment.MiddleRight;

            // cbC
            cbC.AutoSize = true;
            cbC.Font = regularFont;
            cbC.Location = new Point(24, 66);
            cbC.Name = "cbC";
            cbC.Size = new Size(33, 17);
            cbC.TabIndex = 0;
            cbC.Text = "C";
            cbC.UseVisualStyleBackColor = true;

            // cbB
            cbB.AutoSize = true;
            cbB.Font = regularFont;
            cbB.Location = new Point(24, 41);
            cbB.Name = "cbB";
            cbB.Size = new Size(33, 17);
            cbB.TabIndex = 0;
            cbB.Text = "B";
            cbB.UseVisualStyleBackColor = true;

            // cbA
            cbA.AutoSize = true;
            cbA.Font = regularFont;
            cbA.Location = new Point(24, 16);
            cbA.Name = "cbA";
            cbA.Size = new Size(33, 17);
            cbA.TabIndex = 0;
            cbA.Text = "A";
            cbA.UseVisualStyleBackColor = true;

            // btnRegisters
            btnRegisters.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRegisters.Location = new Point(3, 492);
            btnRegisters.Name = "btnRegisters";
            btnRegisters.Size = new Size(75, 23);
            btnRegisters.TabIndex = 5;
            btnRegisters.Text = "Registers";
            btnRegisters.UseVisualStyleBackColor = true;
            btnRegisters.Visible = false;
            btnRegisters.Click += btnRegisters_Click;

            // nudRefRollout
            nudRefRollout.Font = regularFont;
            nudRefRollout.Location = new Point(240, 62);
            nudRefRollout.Maximum = 4294967295M;
            nudRefRollout.Name = "nudRefRollout";
            nudRefRollout.Size = new Size(61, 20);
            nudRefRollout.TabIndex = 4;

            // grpRefSearch
            grpRefSearch.Controls.AddRange(new Control[]
            {
                cmbRef2, lbRef2, cmbRef1, lbRef1, nudDelayAfterStop, nudRefCurrent, lbDelayAfterStop,
                nudRefSpeed, lbRefCurrent, nudRefRollout, lbRefSpeed, lbRefernceOffset
            });
            grpRefSearch.Font = boldFont;
            grpRefSearch.Location = new Point(327, 324);
            grpRefSearch.Name = "grpRefSearch";
            grpRefSearch.Size = new Size(307, 161);
            grpRefSearch.TabIndex = 9;
            grpRefSearch.TabStop = false;
            grpRefSearch.Text = "Reference search";

            // cmbRef2
            cmbRef2.Anchor = topRight;
            cmbRef2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRef2.Font = regularFont;
            cmbRef2.FormattingEnabled = true;
            cmbRef2.Items.AddRange(new object[] { "None", "A", "B", "C" });
            cmbRef2.Location = new Point(240, 37);
            cmbRef2.Name = "cmbRef2";
            cmbRef2.Size = new Size(61, 21);
            cmbRef2.TabIndex = 10;

            // lbRef2
            lbRef2.Anchor = topRight;
            lbRef2.Font = regularFont;
            lbRef2.Location = new Point(28, 42);
            lbRef2.Name = "lbRef2";
            lbRef2.Size = new Size(206, 13);
            lbRef2.TabIndex = 9;
            lbRef2.Text = "Reference 2:";
            lbRef2.TextAlign = ContentAlignment.MiddleRight;

            // cmbRef1
            cmbRef1.Anchor = topRight;
            cmbRef1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRef1.Font = regularFont;
            cmbRef1.FormattingEnabled = true;
            cmbRef1.Items.AddRange(new object[] { "None", "A", "B", "C" });
            cmbRef1.Location = new Point(240, 13);
            cmbRef1.Name = "cmbRef1";
            cmbRef1.Size = new Size(61, 21);
            cmbRef1.TabIndex = 8;
            cmbRef1.SelectedIndexChanged += cmbRef1_SelectedIndexChanged;

            // lbRef1
            lbRef1.Anchor = topRight;
            lbRef1.Font = regularFont;
            lbRef1.Location = new Point(28, 18);
            lbRef1.Name = "lbRef1";
            lbRef1.Size = new Size(206, 13);
            lbRef1.TabIndex = 7;
            lbRef1.Text = "Reference 1:";
            lbRef1.TextAlign = ContentAlignment.MiddleRight;

            // nudDelayAfterStop
            nudDelayAfterStop.Font = regularFont;
            nudDelayAfterStop.Location = new Point(240, 134);
            nudDelayAfterStop.Maximum = 65535;
            nudDelayAfterStop.Name = "nudDelayAfterStop";
            nudDelayAfterStop.Size = new Size(61, 20);
            nudDelayAfterStop.TabIndex = 6;

            // nudRefCurrent
            nudRefCurrent.Font = regularFont;
            nudRefCurrent.Location = new Point(240, 110);
            nudRefCurrent.Maximum = 4000;
            nudRefCurrent.Minimum = 32;
            nudRefCurrent.Name = "nudRefCurrent";
            nudRefCurrent.Size = new Size(61, 20);
            nudRefCurrent.TabIndex = 6;
            nudRefCurrent.Value = 32;

            // lbDelayAfterStop
            lbDelayAfterStop.Font = regularFont;
            lbDelayAfterStop.Location = new Point(29, 139);
            lbDelayAfterStop.Name = "lbDelayAfterStop";
            lbDelayAfterStop.Size = new Size(208, 13);
            lbDelayAfterStop.TabIndex = 5;
            lbDelayAfterStop.Text = "Delay after stop, ms, range 0 to 65535";
            lbDelayAfterStop.TextAlign = ContentAlignment.MiddleRight;

            // nudRefSpeed
            nudRefSpeed.Font = regularFont;
            nudRefSpeed.Location = new Point(240, 86);
            nudRefSpeed.Maximum = 15610;
            nudRefSpeed.Minimum = 16;
            nudRefSpeed.Name = "nudRefSpeed";
            nudRefSpeed.Size = new Size(61, 20);
            nudRefSpeed.TabIndex = 6;
            nudRefSpeed.Value = 16;

            // lbRefCurrent
            lbRefCurrent.Font = regularFont;
            lbRefCurrent.Location = new Point(30, 114);
            lbRefCurrent.Name = "lbRefCurrent";
            lbRefCurrent.Size = new Size(206, 13);
            lbRefCurrent.TabIndex = 5;
            lbRefCurrent.Text = "Run current, mA, range 32 to 4000";
            lbRefCurrent.TextAlign = ContentAlignment.MiddleRight;

            // lbRefSpeed
            lbRefSpeed.Font = regularFont;
            lbRefSpeed.Location = new Point(30, 90);
            lbRefSpeed.Name = "lbRefSpeed";
            lbRefSpeed.Size = new Size(206, 13);
            lbRefSpeed.TabIndex = 5;
            lbRefSpeed.Text = "Speed, steps/s, range 16 to 15610";
            lbRefSpeed.TextAlign = ContentAlignment.MiddleRight;

            // lbRefernceOffset
            lbRefernceOffset.Font = regularFont;
            lbRefernceOffset.Location = new Point(28, 66);
            lbRefernceOffset.Name = "lbRefernceOffset";
            lbRefernceOffset.Size = new Size(208, 13);
            lbRefernceOffset.TabIndex = 1;
            lbRefernceOffset.Text = "Reference offset:";
            lbRefernceOffset.TextAlign = ContentAlignment.MiddleRight;

            // lbMaxPos
            lbMaxPos.Location = new Point(344, 178);
            lbMaxPos.Name = "lbMaxPos";
            lbMaxPos.Size = new Size(198, 15);
            lbMaxPos.TabIndex = 0;
            lbMaxPos.Text = "Max allowed position, steps";
            lbMaxPos.TextAlign = ContentAlignment.MiddleRight;

            // nudMaxPos
            nudMaxPos.Location = new Point(547, 175);
            nudMaxPos.Maximum = 4194303;
            nudMaxPos.Name = "nudMaxPos";
            nudMaxPos.Size = new Size(87, 20);
            nudMaxPos.TabIndex = 4;
            nudMaxPos.Value = 4194303;

            // cmbPwmFreq
            cmbPwmFreq.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPwmFreq.FormattingEnabled = true;
            cmbPwmFreq.Items.AddRange(new object[]
            {
                "  4 μS", "  8 μS", " 12 μS", " 16 μS", " 20 μS", " 24 μS", " 28 μS", " 32 μS",
                " 36 μS", " 40 μS", " 44 μS", " 48 μS", " 52 μS", " 56 μS", " 60 μS", " 64 μS",
                " 68 μS", " 72 μS", " 76 μS", " 80 μS", " 84 μS", " 88 μS", " 92 μS", " 96 μS",
                "100 μS", "104 μS", "108 μS", "112 μS", "116 μS", "120 μS", "124 μS"
            });
            cmbPwmFreq.Location = new Point(547, 201);
            cmbPwmFreq.Name = "cmbPwmFreq";
            cmbPwmFreq.Size = new Size(87, 21);
            cmbPwmFreq.TabIndex = 11;

            // lbPwmFreq
            lbPwmFreq.Location = new Point(341, 205);
            lbPwmFreq.Name = "lbPwmFreq";
            lbPwmFreq.Size = new Size(200, 13);
            lbPwmFreq.TabIndex = 10;
            lbPwmFreq.Text = "PWM frequency";
            lbPwmFreq.TextAlign = ContentAlignment.MiddleRight;

            // btnSaveConfig
            btnSaveConfig.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSaveConfig.Image = Properties.Resources.PCI_card;
            btnSaveConfig.ImageAlign = ContentAlignment.MiddleLeft;
            btnSaveConfig.Location = new Point(525, 491);
            btnSaveConfig.Name = "btnSaveConfig";
            btnSaveConfig.Size = new Size(109, 23);
            btnSaveConfig.TabIndex = 5;
            btnSaveConfig.Text = "Save";
            btnSaveConfig.UseVisualStyleBackColor = true;
            btnSaveConfig.Click += btnSaveConfig_Click;

            // btnReset
            btnReset.Font = regularFont;
            btnReset.Image = Properties.Resources.view_next;
            btnReset.Location = new Point(212, 27);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(23, 22);
            btnReset.TabIndex = 9;
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;

            // btnStop
            btnStop.Font = regularFont;
            btnStop.Image = Properties.Resources.stop1;
            btnStop.Location = new Point(255, 17);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(40, 40);
            btnStop.TabIndex = 7;
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += btnStop_Click;

            // btnMoveTo
            btnMoveTo.Font = regularFont;
            btnMoveTo.Image = Properties.Resources.media_play_green;
            btnMoveTo.Location = new Point(183, 27);
            btnMoveTo.Name = "btnMoveTo";
            btnMoveTo.Size = new Size(23, 22);
            btnMoveTo.TabIndex = 4;
            btnMoveTo.UseVisualStyleBackColor = true;
            btnMoveTo.Click += btnMoveTo_Click;

            // btnFwd
            btnFwd.Font = regularFont;
            btnFwd.Image = Properties.Resources.navigate_right;
            btnFwd.Location = new Point(160, 27);
            btnFwd.Name = "btnFwd";
            btnFwd.Size = new Size(23, 22);
            btnFwd.TabIndex = 4;
            btnFwd.UseVisualStyleBackColor = true;
            btnFwd.Click += btnFwd_Click;

            // btnRev
            btnRev.Font = regularFont;
            btnRev.Image = (Image)resources.GetObject("btnRev.Image");
            btnRev.Location = new Point(61, 27);
            btnRev.Name = "btnRev";
            btnRev.Size = new Size(23, 22);
            btnRev.TabIndex = 5;
            btnRev.UseVisualStyleBackColor = true;
            btnRev.Click += btnRev_Click;

            // UcAxisControlV1
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.AddRange(new Control[]
            {
                cmbPwmFreq, lbPwmFreq, grpRefSearch, grpStop, btnRegisters, btnSaveConfig, grpAcc, grpRun,
                grpMotorControl, nudMaxPos, nudHoldCurrent, lbMaxPos, lbMotorType, lbHoldCurrent, lbName,
                cbIsInverted, lbAxisInvert, cmbMicrostep, lbMicrostep, cmbMotorType, tbName
            });
            Name = "UcAxisControlV1";
            Size = new Size(640, 517);

            grpMotorControl.ResumeLayout(false);
            grpMotorControl.PerformLayout();
            grpAcc.ResumeLayout(false);
            grpRun.ResumeLayout(false);
            grpStop.ResumeLayout(false);
            grpStop.PerformLayout();
            grpRefSearch.ResumeLayout(false);
            foreach (ISupportInitialize nud in numericUpDowns) nud.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
