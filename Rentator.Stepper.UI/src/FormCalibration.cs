/*
 * Hosts a calibration editor control and a single button. The Motor property passes straight
 * through to the editor and also sets the window title. The button first commits the editor's
 * values, then asks the motor to save its calibration, and shows any exception from either step in
 * an error box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rentator.Stepper.MotorControllerRentatorV2;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Calibration editor of one motor; Write puts the edited table into the motor's config and
    /// sends it to the board.
    /// </summary>
    public class FormCalibration : Form
    {
        private readonly UcCalibrationEditor ucCalibrationEditor;
        private readonly Button btnWrite;

        public FormCalibration()
        {
            ucCalibrationEditor = new UcCalibrationEditor { Dock = DockStyle.Fill };
            btnWrite = new Button { Dock = DockStyle.Bottom, Text = "Write to board" };
            btnWrite.Click += btnWrite_Click;
            Controls.Add(ucCalibrationEditor);
            Controls.Add(btnWrite);
            ClientSize = new Size(680, 500);
            Text = "Calibration";
        }

        public MotorRentator Motor
        {
            get { return ucCalibrationEditor.Motor; }
            set
            {
                ucCalibrationEditor.Motor = value;
                // For a null motor, value?.Name is null and the title keeps just the prefix.
                Text = "Calibration: " + value?.Name;
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Commit runs first; if it throws, SaveCalibration is skipped and only the error
                // box appears.
                ucCalibrationEditor.Commit();
                Motor.SaveCalibration();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Error: {0}", ex.Message), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
