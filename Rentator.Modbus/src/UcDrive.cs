/*
 * Shows one motor axis's live state and sends commands for that axis to a Board. Assigning Status
 * rebinds the position label and the read-only flag check boxes to the new AxisStatus object by
 * property name, so they refresh through WinForms data binding rather than through polling here.
 * Each motion and power button does nothing unless both Status and Board are set, and it addresses
 * the axis by Status.AxisIdx. The settings button instead uses this control's own AxisIdx property
 * and needs only Board.
 */
using System.Drawing;
using System.Windows.Forms;
using Rentator.Modbus.Properties;
using Rentator.Stepper;
namespace Rentator.Modbus
{
    public partial class UcDrive : UserControl
    {
        public UcDrive()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Assigning the same object again returns early and keeps the existing bindings. A
        /// different object, or null, goes through BindData, which first detaches the controls from
        /// the previous status.
        /// </summary>
        public AxisStatus Status
        {
            get => _status;
            set
            {
                if (ReferenceEquals(_status, value))
                    return;
                
                _status = value;
                BindData();
            }
        }
        
        /// <summary>
        /// While null, every command button does nothing and raises no error.
        /// </summary>
        public Board Board { get; set; }

        public string Title
        {
            get => grpMotorControl.Text;
            set => grpMotorControl.Text = value ?? "";
        }
        
        /// <summary>
        /// Read only by the settings button; movement commands take the index from Status instead.
        /// </summary>
        public byte AxisIdx { get; set; }

        #region Private members

        private void BindData()
        {
            // Bindings must be cleared before adding, because adding a second Text or Checked
            // binding to the same control is rejected.
            lbPosVal.DataBindings.Clear ();
            cbOnline.DataBindings.Clear ();
            cbMoving.DataBindings.Clear ();
            cbMotorOn.DataBindings.Clear ();
            cbRefSearch.DataBindings.Clear ();
            cbOverCurrent.DataBindings.Clear ();
            cbOverHeat.DataBindings.Clear ();
            cbUndervoltage.DataBindings.Clear ();
            cbHomingRequired.DataBindings.Clear ();
            cbLeftATriggered.DataBindings.Clear ();
            cbRightBTriggered.DataBindings.Clear ();
            cbHomeCTriggered.DataBindings.Clear ();

            // With no status the controls stay unbound and keep whatever they last showed.
            if (Status == null)
                return;

            // Property names are matched as strings, so renaming an AxisStatus property is not
            // caught by the compiler.
            lbPosVal           .DataBindings.Add("Text"   , Status, "Pos");
            cbOnline           .DataBindings.Add("Checked", Status, "IsOnline"); 
            cbMoving           .DataBindings.Add("Checked", Status, "IsMoving");
            cbMotorOn          .DataBindings.Add("Checked", Status, "IsMotorOn");
            cbRefSearch        .DataBindings.Add("Checked", Status, "IsRefSearch");
            cbOverCurrent      .DataBindings.Add("Checked", Status, "IsOverCurrent");
            cbOverHeat         .DataBindings.Add("Checked", Status, "IsOverHeat");
            cbUndervoltage     .DataBindings.Add("Checked", Status, "IsUnderVoltage");
            cbHomingRequired   .DataBindings.Add("Checked", Status, "IsHomingRequired");
            cbLeftATriggered   .DataBindings.Add("Checked", Status, "IsSignalA");
            cbRightBTriggered  .DataBindings.Add("Checked", Status, "IsSignalB");
            cbHomeCTriggered   .DataBindings.Add("Checked", Status, "IsSignalC");
        }
        
        /// <summary>
        /// Fault flags turn red when set.
        /// </summary>
        private void cbOverCurrent_CheckedChanged(object sender, System.EventArgs e)
        {
            cbOverCurrent.ForeColor = cbOverCurrent.Checked ? Color.Red : Color.Black;
        }

        private void cbOverHeat_CheckedChanged(object sender, System.EventArgs e)
        {
            cbOverHeat.ForeColor = cbOverHeat.Checked ? Color.Red : Color.Black;
        }

        private void cbOnline_CheckedChanged(object sender, System.EventArgs e)
        {
            // Inverted compared with the fault flags: red means the axis is not online.
            cbOnline.ForeColor = cbOnline.Checked ? Color.Black : Color.Red;
        }

        private void btnFwd_Click (object sender, System.EventArgs e)
        {
            // The step box allows 0 to int.MaxValue with no decimals, so the cast is exact: 1500
            // in the box sends 1500u steps.
            if (Status != null)
                Board?.MoveForward(Status.AxisIdx, (uint)nudSteps.Value);
        }

        private void btnRev_Click (object sender, System.EventArgs e)
        {
            if (Status != null)
                Board?.MoveBackward(Status.AxisIdx, (uint)nudSteps.Value);
        }

        private void btnStop_Click (object sender, System.EventArgs e)
        {
            if (Status != null)
                Board?.Stop(Status.AxisIdx);
        }

        private void btnMoveTo_Click (object sender, System.EventArgs e)
        {
            if (Status != null)
                Board?.MoveAbs(Status.AxisIdx, (uint)nudSteps.Value);
        }

        private void btnReset_Click (object sender, System.EventArgs e)
        {
            if (Status != null)
                Board?.FindHome(Status.AxisIdx);
        }

        private void btnOff_Click (object sender, System.EventArgs e)
        {
            // Toggles power from the last value bound from Status: if it shows on, false is sent.
            if (Status != null)
                Board?.SetMotorPower(Status.AxisIdx, !Status.IsMotorOn);
        }

        private void btnCfgView_Click(object sender, System.EventArgs e)
        {
            if (Board == null)
                return;
            // для информационных целей запросим конфигурацию из платы
            Cfg = Board.GetConfig(AxisIdx);
            
            // The dialog is modal, and the using block disposes it once it closes.
            using (var frm = new FormCfgView())
            {
                frm.Cfg = Cfg;
                frm.ShowDialog (this);
            }
        }

        private void btnRotateLeft_Click(object sender, System.EventArgs e)
        {
            if (Status != null)
                Board?.RotateLeft(Status.AxisIdx);
        }

        private void btnRotateRight_Click(object sender, System.EventArgs e)
        {
            if (Status != null)
                Board?.RotateRight(Status.AxisIdx);
        }

        #endregion

        #region Private fields

        private AxisStatus _status;
        private AxisConfig _cfg;

        #endregion

        private AxisConfig Cfg
        {
            get => _cfg;
            set => _cfg = value;
        }
    }
}
