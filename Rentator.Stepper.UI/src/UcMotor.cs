using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rentator.Stepper.MotorControllerRentatorV2;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Shows a motor's position, in steps and in calibrated units, and its state, following the
    /// motor's PropertyChanged.
    /// </summary>
    public class UcMotor : UserControl
    {
        private MotorRentator _motor;
        private readonly Label lbInfo;

        public UcMotor()
        {
            lbInfo = new Label { Dock = DockStyle.Fill, Padding = new Padding(4) };
            Controls.Add(lbInfo);
            Size = new Size(213, 157);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MotorRentator Motor
        {
            get { return _motor; }
            set
            {
                if (_motor != null)
                {
                    _motor.PropertyChanged -= Motor_PropertyChanged;
                }
                _motor = value;
                if (_motor != null)
                {
                    _motor.PropertyChanged += Motor_PropertyChanged;
                }
                BindData();
            }
        }

        private void Motor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The poll raises this off the UI thread; a control without a handle shows the state
            // when it is bound next.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(BindData));
        }

        private void BindData()
        {
            lbInfo.Text = _motor == null ? "" : string.Format("{0}\nPosition: {1} steps\nPosition: {2} units\nState: {3}",
                _motor.Name, _motor.CurrentPosition, _motor.CurrentPositionUnit, _motor.State);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _motor != null)
            {
                _motor.PropertyChanged -= Motor_PropertyChanged;
            }
            base.Dispose(disposing);
        }
    }
}
