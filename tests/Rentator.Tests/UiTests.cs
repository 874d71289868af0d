/*
 * Drives the WinForms program itself, Form1 with the axis tabs and calibration window it builds,
 * against the fixture's V1 and V2 boards, then checks both what the controls show and what the
 * boards hold. Ui reaches private controls, fields and handlers by reflection. It selects a board
 * in the toolbar combo and an axis tab, pumps the message loop with Until while the poll updates
 * controls, and arranges answers to modal windows in advance with Answer. Each UiTests test gets
 * its own Form1, shown at construction and disposed afterwards. UiFirmwareTests points the
 * library's USB device directory at a temporary one, and UiRuleTests checks HermiteSpline's
 * inverse evaluation.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Rentator.Stepper;
using Rentator.Stepper.MotorControllerRentatorV2;
using Rentator.Stepper.UI;
using Xunit;
using V1 = Rentator.Stepper.MotorControllerRentatorV1;

namespace Rentator.Tests
{
    /// <summary>
    /// The program's window on the stand-in boards: Form1 and the axis tabs it builds, clicked as
    /// a user does. File dialogs are skipped by setting their file name and calling the work after
    /// them; message boxes are answered by Ui.Answer.
    /// </summary>
    public class UiTests : IClassFixture<BoardFixture>, IDisposable
    {
        private readonly BoardFixture _boards;
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts on a new form,
        /// which Dispose releases.
        /// </summary>
        private readonly Form1 _form = new Form1();

        public UiTests(BoardFixture boards)
        {
            _boards = boards;
            // The boards are found and the board list settles before the form is shown, so the
            // form starts from the settled list.
            Ui.Show(_form, boards);
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T Get<T>(string name) => Ui.Get<T>(_form, name);

        private MotorBoardBase Select(string port) => Ui.Select(_form, port);

        private T Axis<T>(int page) where T : Control => Ui.Axis<T>(_form, page);

        /// <summary>
        /// Puts a step and a value into the editor's two boxes and clicks Set. A step that is
        /// already in the grid has its value replaced, and a new step adds a row.
        /// </summary>
        private static void SetPoint(UcCalibrationEditor editor, int step, decimal value)
        {
            Ui.Get<NumericUpDown>(editor, "nudPos").Value = step;
            Ui.Get<NumericUpDown>(editor, "nudWl").Value = value;
            Ui.Get<Button>(editor, "btnSet").PerformClick();
        }

        /// <summary>
        /// The calibration window is read from the axis control's private field after the click.
        /// One pump of the message loop lets it load before the editor is used. The caller owns the
        /// returned form and disposes it.
        /// </summary>
        private FormCalibration OpenCalibration(int page, out UcCalibrationEditor editor)
        {
            var axis = Axis<UcAxisControlV2>(page);
            Ui.Get<Button>(axis, "btnCalibration").PerformClick();
            var form = Ui.Get<FormCalibration>(axis, "_frmCalibration");
            editor = Ui.Get<UcCalibrationEditor>(form, "ucCalibrationEditor");
            Ui.Until(() => true);
            return form;
        }

        [Fact]
        public void BoardListShowsTheSelectedBoardsData()
        {
            Select(_boards.V1Port);
            Assert.Equal("Version: 1.7", Get<Label>("lbVersion").Text);
            Assert.Equal(_boards.V1Port, Get<TextBox>("tbSerNum").Text);
            // The tab count is one page plus one page per axis: 3 for the two-axis V1 board and 4
            // for the three-axis V2 board. Axis pages therefore start at index 1.
            Assert.Equal(3, Get<TabControl>("tabControl1").TabCount);
            Assert.False(Get<GroupBox>("grpUsart").Enabled);
            Assert.False(Get<GroupBox>("grpUserRom").Enabled);
            // The axis pages are rebuilt with the tab control's layout suspended, then resumed.
            var laidOut = false;
            Get<TabControl>("tabControl1").Layout += (sender, e) => laidOut = true;
            Get<TabControl>("tabControl1").PerformLayout();
            Assert.True(laidOut);

            var board = Select(_boards.V2Port);
            Assert.Equal("Version: 2.0", Get<Label>("lbVersion").Text);
            Assert.Equal(_boards.V2Port, Get<TextBox>("tbSerNum").Text);
            Assert.Equal(board.BoardName, Get<TextBox>("tbBoardName").Text);
            Assert.Equal(board.BoardId, Get<TextBox>("tbBoardId").Text);
            // Voltages arrive through the poll, so the test waits for them. The expected text is
            // formatted with F1 under the current culture, as the label is, so the decimal
            // separator matches.
            Ui.Until(() => Get<Label>("lbPowerVoltageValue").Text == 12.0.ToString("F1"));
            Assert.Equal(5.0.ToString("F1"), Get<Label>("lbUsbVoltageValue").Text);
            Assert.Equal("5120", Get<Label>("lbUserROMSizeVal").Text);
            Assert.True(Get<GroupBox>("grpGpio").Visible);
            Assert.Equal(4, Get<TabControl>("tabControl1").TabCount);
            // A V1 board before it disabled these; the V2 board enables them again.
            Assert.True(Get<GroupBox>("grpUserRom").Enabled);
            Assert.True(Get<ComboBox>("cmbExt5VMode").Enabled);
        }

        [Fact]
        public void WriteBoardSettingsSendsIdNameUsart5VModeAndAxisEdits()
        {
            var board = (MotorBoardRentator)Select(_boards.V2Port);
            Get<TextBox>("tbBoardId").Text = "UI-7";
            Get<TextBox>("tbBoardName").Text = "Bench";
            Get<ComboBox>("cmbParity").SelectedIndex = 2;
            Get<NumericUpDown>("nudBaudRate").Value = 57600;
            Get<NumericUpDown>("nudSlaveAddress").Value = 9;
            Get<ComboBox>("cmbUsartMode").SelectedIndex = 1;
            Get<ComboBox>("cmbExt5VMode").SelectedIndex = 3;
            Ui.Get<TextBox>(Axis<UcAxisControlV2>(2), "tbName").Text = "Edited";

            Get<ToolStripButton>("btnSaveToBoard").PerformClick();

            // Both fields are cleared and the private GetBoardData rereads the board, so the
            // asserted values must have been written by the toolbar button.
            board.BoardId = board.BoardName = "";
            // Parity index 2 is expected to come back as Even, 5V mode index 3 as Manual and USART
            // mode index 1 as 1. The name typed on axis page 2 lands on Channel1.
            Ui.Call(board, "GetBoardData");
            Assert.Equal("UI-7", board.BoardId);
            Assert.Equal("Bench", board.BoardName);
            Assert.Equal(UsartParity.Even, board.UsartCfg.Parity);
            Assert.Equal(57600u, board.UsartCfg.BaudRate);
            Assert.Equal(9, board.UsartCfg.SlaveAddress);
            Assert.Equal(1, board.UsartCfg.Mode);
            Assert.Equal(Ext5vMode.Manual, board.Ext5vMode);
            Assert.Equal("Edited", ((MotorRentator)board.Motors[AxisId.Channel1]).Config.AxisName);
        }

        [Fact]
        public void V1SettingsSavedUnderJsonFilterLoadBackAndReachTheBoard()
        {
            var board = Select(_boards.V1Port);
            var motor = (V1.MotorRentator)board.Motors[AxisId.Channel0];
            // GetTempFileName creates an empty file, and the appended .json gives a separate path
            // that the save creates.
            var file = Path.GetTempFileName() + ".json";
            Get<TextBox>("tbBoardName").Text = "Saved";
            motor.Config.Speed = 1234;
            Get<SaveFileDialog>("dlgSaveFileCfg").FileName = file;
            // SaveConfigV1 is the work behind the save dialog, called with the board and the file
            // name already set on the dialog. The form's fields and the motor's config are then
            // changed, so only the file can restore them.
            Ui.Call(_form, "SaveConfigV1", board);

            Get<TextBox>("tbBoardName").Text = "Other";
            motor.Config.Speed = 999;
            Get<OpenFileDialog>("dlgOpenFileCfg").FileName = file;
            // "Write to the board now?" Yes.
            Ui.Answer(DialogResult.Yes);
            // LoadConfigFile runs the open dialog's work. Yes is answered beforehand because the
            // prompt blocks the call until it is answered.
            Ui.Call(_form, "LoadConfigFile");

            Assert.Equal("Saved", Get<TextBox>("tbBoardName").Text);
            // The speed is cleared locally and reread from the board, which shows that the load
            // wrote the file's 1234 to the board and not only to the form.
            motor.Config.Speed = 0;
            motor.LoadConfig();
            Assert.Equal(1234, motor.Config.Speed);
            Ui.Call(board, "GetBoardData");
            Assert.Equal("Saved", board.BoardName);
        }

        [Fact]
        public void V2JsonFileLoadsBackBoardUsartAndAxes()
        {
            var board = Select(_boards.V2Port);
            var motor = (MotorRentator)board.Motors[AxisId.Channel0];
            // Shown once, as an axis tab reads its config from the board when it first loads.
            var axis = Axis<UcAxisControlV2>(1);
            var file = Path.GetTempFileName() + ".json";
            Get<ComboBox>("cmbUsartMode").SelectedIndex = 1;
            Get<NumericUpDown>("nudBaudRate").Value = 19200;
            motor.Config.Speed = 777;
            Get<SaveFileDialog>("dlgSaveFileCfg").FileName = file;
            // The USART mode, baud rate and axis speed are saved, changed, then loaded back. No
            // modal window is answered here, so this load is expected to finish without one.
            Ui.Call(_form, "SaveConfigV2", board);

            Get<ComboBox>("cmbUsartMode").SelectedIndex = 0;
            Get<NumericUpDown>("nudBaudRate").Value = 9600;
            motor.Config.Speed = 1;
            Get<OpenFileDialog>("dlgOpenFileCfg").FileName = file;
            Ui.Call(_form, "LoadConfigFile");

            Assert.Equal(1, Get<ComboBox>("cmbUsartMode").SelectedIndex);
            Assert.Equal(19200, Get<NumericUpDown>("nudBaudRate").Value);
            Assert.Equal(777, motor.Config.Speed);
            // The axis tab shown earlier displays the loaded speed as well as the motor config.
            Assert.Equal(777, Ui.Get<NumTextBox>(axis, "nudSpeed").Value);

            // A malformed file is reported, not thrown.
            File.WriteAllText(file, "{ \"Name\": ");
            // OK answers the error report. The test passes as long as LoadConfigFile returns
            // without throwing.
            Ui.Answer(DialogResult.OK);
            Ui.Call(_form, "LoadConfigFile");
        }

        [Fact]
        public void OldCfgFileWithTheUisEnumNamesLoadsOnV1()
        {
            var board = Select(_boards.V1Port);
            var file = Path.GetTempFileName() + ".cfg";
            // The .cfg XML uses the UI's enum names (Sixteenth, N124us, NONE). They are expected
            // to map onto the library's S16, PwmId_124us and None.
            File.WriteAllText(file, "<ExtConfig><Sections>"
                + "<Section Name=\"Board\"><Params><Prm Name=\"Id\" Value=\"old\" /></Params></Section>"
                + "<Section Name=\"Channel1\"><Params><Prm Name=\"StepDivisor\" Value=\"Sixteenth\" />"
                + "<Prm Name=\"PwmFreq\" Value=\"N124us\" /><Prm Name=\"ReferenceSwitch1\" Value=\"NONE\" /></Params></Section>"
                + "</Sections></ExtConfig>");
            Get<OpenFileDialog>("dlgOpenFileCfg").FileName = file;
            // No declines the prompt to write to the board, so the values land only in the form
            // and in the motor's config object.
            Ui.Answer(DialogResult.No);
            Ui.Call(_form, "LoadConfigFile");

            var config = ((V1.MotorRentator)board.Motors[AxisId.Channel1]).Config;
            Assert.Equal("old", Get<TextBox>("tbBoardId").Text);
            Assert.Equal(V1.StepDivisor.S16, config.StepDivisor);
            Assert.Equal(V1.PwmId.PwmId_124us, config.PwmFreq);
            Assert.Equal(ReferenceSwitch.None, config.ReferenceSwitch1);
        }

        [Fact]
        public void GpioModeWriteAndRead()
        {
            var board = Select(_boards.V2Port);
            // Mode boxes 1, 2 and 3 set to on, off, on give bits 0 and 2, so the mode read back
            // with the low three bits kept is 0x05.
            Get<CheckBox>("cbGpioMode1").Checked = true;
            Get<CheckBox>("cbGpioMode2").Checked = false;
            Get<CheckBox>("cbGpioMode3").Checked = true;
            Get<Button>("btnSetGpioMode").PerformClick();
            Assert.Equal(0x05, board.GetGpioMode() & 0x07);

            // Outputs 1 and 2 are written high and 3 low. Pin 2 is an input, so after the write
            // its Out box shows low. Only pin 1 reads back high, because pin 3 is an output
            // written low.
            Get<CheckBox>("cbGpioOut1").Checked = true;
            Get<CheckBox>("cbGpioOut2").Checked = true;
            Get<CheckBox>("cbGpioOut3").Checked = false;
            Get<Button>("btnWriteGpio").PerformClick();
            // The Write row shows the levels of the outputs.
            Assert.True(Get<CheckBox>("cbGpioOut1").Checked);
            Assert.False(Get<CheckBox>("cbGpioOut2").Checked);
            // Only pins set as outputs read back what was written.
            Assert.True(Get<CheckBox>("cbGpioIn1").Checked);
            Assert.False(Get<CheckBox>("cbGpioIn2").Checked);
            Assert.False(Get<CheckBox>("cbGpioIn3").Checked);
            Get<Button>("btnReadGpio").PerformClick();
            // A separate Read returns the same high level on pin 1.
            Assert.True(Get<CheckBox>("cbGpioIn1").Checked);
        }

        [Fact]
        public void External5VFollowsTheCheckBox()
        {
            var board = Select(_boards.V1Port);
            var cb = Get<CheckBox>("cbExt5V");
            // Setting Checked alone switches the board's 5V, with no button involved. Each new
            // state is the opposite of the previous one, so each assert follows a real change.
            cb.Checked = !board.GetExt5V();
            Assert.Equal(cb.Checked, board.GetExt5V());
            cb.Checked = !cb.Checked;
            Assert.Equal(cb.Checked, board.GetExt5V());
        }

        [Fact]
        public void V2AxisMovesForwardBackwardAndToPositionWithStatus()
        {
            var motor = Select(_boards.V2Port).Motors[AxisId.Channel0];
            var axis = Axis<UcAxisControlV2>(1);
            var start = motor.CurrentPosition;
            // The step box drives all three moves: +1500, -100 (start + 1400), then an absolute
            // move to 50. The waits read the position label that the poll updates, not the motor
            // object.
            Ui.Get<NumTextBox>(axis, "nudSteps").Value = 1500;
            Ui.Get<Button>(axis, "btnFwd").PerformClick();
            // While the move is running, the Moving box is checked and Stop is enabled. The test
            // then waits for the final position with Moving cleared.
            Ui.Until(() => Ui.Get<CheckBox>(axis, "cbMoving").Checked && Ui.Get<Button>(axis, "btnStop").Enabled);
            Ui.Until(() => Ui.Get<Label>(axis, "lbPosSteps").Text == (start + 1500).ToString() && !Ui.Get<CheckBox>(axis, "cbMoving").Checked);
            Assert.True(Ui.Get<CheckBox>(axis, "cbOnline").Checked);

            Ui.Get<NumTextBox>(axis, "nudSteps").Value = 100;
            Ui.Get<Button>(axis, "btnRev").PerformClick();
            Ui.Until(() => Ui.Get<Label>(axis, "lbPosSteps").Text == (start + 1400).ToString());

            Ui.Get<NumTextBox>(axis, "nudSteps").Value = 50;
            Ui.Get<Button>(axis, "btnMoveTo").PerformClick();
            Ui.Until(() => Ui.Get<Label>(axis, "lbPosSteps").Text == "50");
        }

        [Fact]
        public void V2AxisRotatesBothWaysAndStops()
        {
            var motor = Select(_boards.V2Port).Motors[AxisId.Channel1];
            var axis = Axis<UcAxisControlV2>(2);
            // Each direction starts from the current position and is stopped after it has moved.
            // Right is expected to raise the position and left to lower it.
            foreach (var rotate in new[] { "btnRotateRight", "btnRotateLeft" })
            {
                var start = motor.CurrentPosition;
                Ui.Get<Button>(axis, rotate).PerformClick();
                Ui.Until(() => Ui.Get<Button>(axis, "btnStop").Enabled && motor.CurrentPosition != start);
                Assert.Equal(rotate == "btnRotateRight", motor.CurrentPosition > start);
                Ui.Get<Button>(axis, "btnStop").PerformClick();
                Ui.Until(() => !Ui.Get<CheckBox>(axis, "cbMoving").Checked);
            }
        }

        [Fact]
        public void V2AxisHomesAndTogglesPower()
        {
            var motor = Select(_boards.V2Port).Motors[AxisId.Channel2];
            var axis = Axis<UcAxisControlV2>(3);
            Ui.Get<Button>(axis, "btnFindHomePos").PerformClick();
            Ui.Until(() => Ui.Get<CheckBox>(axis, "cbRefSearch").Checked);
            // The test first waits for reference search to show and then for it to clear together
            // with the lost-position flag, so homing was seen to run and finish at 0.
            Ui.Until(() => !Ui.Get<CheckBox>(axis, "cbRefSearch").Checked && !Ui.Get<CheckBox>(axis, "cbPositionLost").Checked);
            Assert.Equal(0, motor.CurrentPosition);

            var isOn = Ui.Get<CheckBox>(axis, "cbMotorOn").Checked;
            // btnOff toggles the windings. Two clicks restore the starting state, whichever it
            // was.
            Ui.Get<Button>(axis, "btnOff").PerformClick();
            Assert.Equal(!isOn, Ui.Get<CheckBox>(axis, "cbMotorOn").Checked);
            Ui.Get<Button>(axis, "btnOff").PerformClick();
            Assert.Equal(isOn, Ui.Get<CheckBox>(axis, "cbMotorOn").Checked);
        }

        [Fact]
        public void V2AxisMovesToACalibratedValue()
        {
            var motor = (MotorRentator)Select(_boards.V2Port).Motors[AxisId.Channel0];
            var axis = Axis<UcAxisControlV2>(1);
            // Nodes from step 0 at 0 to step 1000 at 10 give 100 steps per unit. Moving to 2.5
            // lands on step 250.
            motor.SetCalibration(new[] { new Node { Step = 0, Value = 0 }, new Node { Step = 1000, Value = 10 } }, CalibrationMethod.Linear);
            Ui.Get<NumTextBox>(axis, "nudUnit").Value = 2.5;
            Ui.Get<Button>(axis, "btnMoveToUnit").PerformClick();
            Ui.Until(() => motor.CurrentPosition == 250 && Ui.Get<Label>(axis, "lbPosCalibr").Text == "2.5");

            // The unit arrows move by the unit box's distance.
            Ui.Get<NumTextBox>(axis, "nudUnit").Value = 1.5;
            // The forward and reverse unit buttons move by 1.5 units, which is 150 steps: 250 to
            // 400 and back to 250.
            Ui.Get<Button>(axis, "btnFwdUnit").PerformClick();
            Ui.Until(() => motor.CurrentPosition == 400);
            Ui.Get<Button>(axis, "btnRevUnit").PerformClick();
            Ui.Until(() => motor.CurrentPosition == 250);
        }

        [Fact]
        public void V2DcPowerAndSpeedGoLiveToTheBoard()
        {
            var motor = (MotorRentator)Select(_boards.V2Port).Motors[AxisId.Channel1];
            var axis = Axis<UcAxisControlV2>(2);
            // Changing the boxes writes to the board at once. The motor's fields are then cleared
            // and reread from the board to prove it.
            Ui.Get<NumericUpDown>(axis, "nudDcPower").Value = 70;
            Ui.Get<NumTextBox>(axis, "nudSpeed").Value = 1500;
            motor.Config.DcPower = 0;
            motor.Config.Speed = 0;
            motor.LoadConfig();
            Assert.Equal(70, motor.Config.DcPower);
            Assert.Equal(1500, motor.Config.Speed);
        }

        [Fact]
        public void V2AxisSettingsSaveAndTheTabFollowsTheName()
        {
            var motor = (MotorRentator)Select(_boards.V2Port).Motors[AxisId.Channel2];
            var axis = Axis<UcAxisControlV2>(3);
            Ui.Get<TextBox>(axis, "tbName").Text = "Lift";
            // Typing the name retitles this axis's tab at once. Microstep index 8 is expected to
            // come back as S256, and Save is the only write to the board.
            Assert.Equal("Lift", Get<TabControl>("tabControl1").TabPages[3].Text);
            Ui.Get<NumTextBox>(axis, "nudAcc").Value = 800;
            Ui.Get<ComboBox>(axis, "cmbMicrostep").SelectedIndex = 8;
            Ui.Get<Button>(axis, "btnSaveConfig").PerformClick();

            motor.Config.AxisName = "";
            motor.LoadConfig();
            Assert.Equal("Lift", motor.Config.AxisName);
            Assert.Equal(800, motor.Config.Acceleration);
            Assert.Equal(StepDivisor.S256, motor.Config.StepDivisor);
        }

        [Fact]
        public void V1AxisMovesStopsHomesAndPowersOff()
        {
            var motor = Select(_boards.V1Port).Motors[AxisId.Channel0];
            var axis = Axis<UcAxisControlV1>(1);
            var start = motor.CurrentPosition;
            // The step box stays at 200 for both Fwd and Rev, so the two moves cancel out. MoveTo
            // then takes the box's 120 as an absolute position.
            Ui.Get<NumericUpDown>(axis, "nudSteps").Value = 200;
            Ui.Get<Button>(axis, "btnFwd").PerformClick();
            Ui.Until(() => Ui.Get<Label>(axis, "lbPosVal").Text == (start + 200).ToString());
            Ui.Get<Button>(axis, "btnRev").PerformClick();
            Ui.Until(() => Ui.Get<Label>(axis, "lbPosVal").Text == start.ToString());
            Ui.Get<NumericUpDown>(axis, "nudSteps").Value = 120;
            Ui.Get<Button>(axis, "btnMoveTo").PerformClick();
            Ui.Until(() => Ui.Get<Label>(axis, "lbPosVal").Text == "120");

            // A one-million-step move is stopped once Moving shows. The position has to end past
            // 120 and no further than 100000, so Stop cut the move short.
            Ui.Get<NumericUpDown>(axis, "nudSteps").Value = 1000000;
            Ui.Get<Button>(axis, "btnFwd").PerformClick();
            Ui.Until(() => Ui.Get<CheckBox>(axis, "cbMoving").Checked);
            Ui.Get<Button>(axis, "btnStop").PerformClick();
            Ui.Until(() => !Ui.Get<CheckBox>(axis, "cbMoving").Checked);
            Assert.InRange(motor.CurrentPosition, 121, 100000);

            // Reset homes the axis. The test waits for position 0 with reference search cleared,
            // then powers the axis off.
            Ui.Get<Button>(axis, "btnReset").PerformClick();
            Ui.Until(() => Ui.Get<Label>(axis, "lbPosVal").Text == "0" && !Ui.Get<CheckBox>(axis, "cbRefSearch").Checked);
            Ui.Get<Button>(axis, "btnOff").PerformClick();
            Assert.False(Ui.Get<CheckBox>(axis, "cbMotorOn").Checked);
        }

        [Fact]
        public void V1AxisSettingsSaveAndTheTabFollowsTheName()
        {
            var motor = (V1.MotorRentator)Select(_boards.V1Port).Motors[AxisId.Channel1];
            var axis = Axis<UcAxisControlV1>(2);
            Ui.Get<TextBox>(axis, "tbName").Text = "Slide";
            Assert.Equal("Slide", Get<TabControl>("tabControl1").TabPages[2].Text);
            Ui.Get<NumericUpDown>(axis, "nudSpeed").Value = 2000;
            Ui.Get<ComboBox>(axis, "cmbMicrostep").SelectedIndex = 2;
            Ui.Get<Button>(axis, "btnSaveConfig").PerformClick();

            motor.Config.AxisName = "";
            motor.LoadConfig();
            Assert.Equal("Slide", motor.Config.AxisName);
            Assert.Equal(2000, motor.Config.Speed);
            Assert.Equal(V1.StepDivisor.S4, motor.Config.StepDivisor);
        }

        [Fact]
        public void CalibrationEditorAddsReplacesDeletesRestoresAndCharts()
        {
            var motor = (MotorRentator)Select(_boards.V2Port).Motors[AxisId.Channel1];
            // The nodes and the method are set on the motor's config directly, not sent to the
            // board. The editor opens on them and charts one series for the nodes and one for the
            // linear fit.
            motor.Config.Calibration.SetNodes(new[] { new Node { Step = 0, Value = 0 }, new Node { Step = 500, Value = 5 } });
            motor.Config.Calibration.Method = CalibrationMethod.Linear;
            using (OpenCalibration(2, out var editor))
            {
                var grid = Ui.Get<DataGridView>(editor, "dgvRepers");
                var chart = Ui.Get<MELRERO.Chart.GlChart>(Ui.Get<UcChart>(editor, "ucChart"), "glChart");
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(2, chart.SeriesCount);

                // Step 1000 adds a third row and step 500 replaces its value 5 with 7. Column 2
                // holds the values and column 1 the steps.
                SetPoint(editor, 1000, 20);
                SetPoint(editor, 500, 7);
                Assert.Equal(new[] { 0f, 7f, 20f }, grid.Rows.Cast<DataGridViewRow>().Select(r => (float)r.Cells[2].Value));

                // Deleting the selected first row asks for confirmation, which is answered
                // beforehand, and leaves steps 500 and 1000.
                grid.Rows[0].Selected = true;
                Ui.Answer(DialogResult.Yes);
                Ui.Get<ToolStripButton>(editor, "btnDelRow").PerformClick();
                Assert.Equal(new[] { 500, 1000 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[1].Value));

                // Robust spline: the nodes and a sampled curve; Point set: the nodes alone.
                Ui.Get<ComboBox>(editor, "cmbMethod").SelectedIndex = 2;
                Assert.Equal(200, chart.SeriesList[1].Data.Count);
                Ui.Get<ComboBox>(editor, "cmbMethod").SelectedIndex = 3;
                Assert.Equal(1, chart.SeriesCount);

                Ui.Answer(DialogResult.Yes);
                Ui.Get<ToolStripButton>(editor, "btnDelAll").PerformClick();
                Assert.Equal(0, grid.RowCount);
                Ui.Answer(DialogResult.Yes);
                // Restore brings back the motor's nodes 0 and 500, not the edited rows.
                Ui.Get<ToolStripButton>(editor, "btnRestore").PerformClick();
                Assert.Equal(new[] { 0, 500 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[1].Value));
            }
        }

        [Fact]
        public void CalibrationEditorFollowsTheMotorItIsGiven()
        {
            var board = Select(_boards.V2Port);
            using (OpenCalibration(2, out var editor))
            {
                // The editor's own motor is moved, and the editor's step box follows the position
                // as it changes.
                var motor = editor.Motor;
                motor.MoveForward(300, 0);
                Ui.Until(() => !motor.Status.IsMoving && Ui.Get<NumericUpDown>(editor, "nudPos").Value == motor.CurrentPosition);
                // Giving the editor another motor has to remove its PropertyChanged handler from
                // the previous one.
                editor.Motor = (MotorRentator)board.Motors[AxisId.Channel0];
                Assert.DoesNotContain(editor, Ui.Listeners(motor));
            }
        }

        [Fact]
        public void AxisControlsWithoutAnAxisIgnoreTheirButtons()
        {
            using (var v1 = new UcAxisControlV1())
            using (var v2 = new UcAxisControlV2())
            {
                // With no axis set, each handler is called directly by reflection. The test passes
                // if none of the calls throws.
                v1.Axis = null;
                v2.Axis = null;
                foreach (var handler in new[] { "btnOff_Click", "btnMoveTo_Click" })
                {
                    Ui.Call(v1, handler, v1, EventArgs.Empty);
                    Ui.Call(v2, handler, v2, EventArgs.Empty);
                }
            }
        }

        [Fact]
        public void CalibrationCsvSavesOpensAndWritesToTheBoard()
        {
            var board = Select(_boards.V2Port);
            var motor = (MotorRentator)board.Motors[AxisId.Channel2];
            // The axis starts with no nodes, so the grid holds just the two points set below.
            motor.Config.Calibration.SetNodes(new Node[0]);
            using (var form = OpenCalibration(3, out var editor))
            {
                SetPoint(editor, 0, 1);
                SetPoint(editor, 400, 9.5m);
                var file = Path.GetTempFileName();
                // SavePoints and LoadPoints run the work behind the CSV file dialogs. The file's
                // first line is expected to be the "sep=;" separator hint.
                Ui.Call(editor, "SavePoints", file);
                Assert.Equal("sep=;", File.ReadLines(file).First());
                Ui.Answer(DialogResult.Yes);
                Ui.Get<ToolStripButton>(editor, "btnDelAll").PerformClick();
                Ui.Call(editor, "LoadPoints", file);
                // Method index 1 is written with the points through the form's Write button and is
                // expected to come back as Linear.
                Ui.Get<ComboBox>(editor, "cmbMethod").SelectedIndex = 1;
                Ui.Get<Button>(form, "btnWrite").PerformClick();
            }

            motor.Config.Calibration.SetNodes(new Node[0]);
            // The nodes are cleared locally, then LoadCalibration runs through the board's device
            // access to read back what the Write button sent.
            board.ExecuteWithDevice(motor.LoadCalibration);
            Assert.Equal(CalibrationMethod.Linear, motor.Config.Calibration.Method);
            Assert.Equal(new[] { 0, 400 }, motor.Config.Calibration.Nodes.Select(n => n.Step));
            Assert.Equal(new[] { 1f, 9.5f }, motor.Config.Calibration.Nodes.Select(n => n.Value));
        }
    }

    /// <summary>
    /// Puts Form1 through entering the bootloader while waiting for a firmware device that never
    /// turns into the bootloader, and checks that the Stop button ends the wait.
    /// </summary>
    public class UiFirmwareTests : IClassFixture<BoardFixture>
    {
        private readonly BoardFixture _boards;

        public UiFirmwareTests(BoardFixture boards)
        {
            _boards = boards;
        }

        [Fact]
        public void EnterBootloaderWaitsForTheDfuDeviceUntilStopped()
        {
            // The DFU ids on a device that is not the bootloader: the wait goes on, and answers.
            var devices = Path.Combine(Path.GetTempPath(), "rentator-usb-" + Guid.NewGuid());
            var device = Path.Combine(devices, "1-1");
            Directory.CreateDirectory(device);
            File.WriteAllText(Path.Combine(device, "idVendor"), "0483");
            File.WriteAllText(Path.Combine(device, "idProduct"), "df11");
            File.WriteAllText(Path.Combine(device, "product"), "Other device");
            new Thread(() => { Thread.Sleep(5000); Directory.Delete(devices, true); }) { IsBackground = true }.Start();
            // DevicesDir is static, so the change reaches the library, and it is set back at the
            // end.
            Stepper.IO.USBClass.DevicesDir = devices;
            using (var form = new Form1())
            {
                Ui.Show(form, _boards);
                Ui.Select(form, _boards.V2Port);
                var stop = Ui.Get<Button>(form, "btnStopWaitDfu");
                var waited = false;
                // A WinForms timer ticks on the UI thread, so this tick can only run while
                // EnterBootAndUpdate keeps pumping messages during its wait. The tick records what
                // the form shows mid-wait, disposes itself and clicks Stop.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    waited = stop.Visible && Ui.Get<Label>(form, "lbMessage").Text == "Wait for connect..." && Directory.Exists(device);
                    timer.Dispose();
                    stop.PerformClick();
                };
                timer.Start();
                // The delegate answers OK for whatever the call asks. The call returns once Stop
                // has ended the wait.
                Ui.Call(form, "EnterBootAndUpdate", (Func<DialogResult>)(() => DialogResult.OK));

                Assert.True(waited);
                Assert.False(stop.Visible);
                // After Stop, the Stop button is hidden and the Enter Boot button can be used
                // again.
                Assert.True(Ui.Get<Button>(form, "btnEnterBoot").Enabled);
                // The board left for its bootloader, and its port with it.
                BoardFixture.WaitFor(() => !File.Exists(_boards.V2Port));
            }
            Stepper.IO.USBClass.DevicesDir = "/sys/bus/usb/devices";
        }
    }

    /// <summary>
    /// Reflection and message-loop helpers shared by the UI tests.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Covers both public and private instance members.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Show(Form1 form, BoardFixture boards)
        {
            BoardFixture.FindBoard(boards.V2Port);
            BoardFixture.FindBoard(boards.V1Port);
            // Boards of earlier tests have left the list, so it no longer changes under the form.
            BoardFixture.WaitFor(() => MotorBoardManager.Instance.GetBoards().All(b => File.Exists(b.SerialNumber)));
            form.Show();
        }

        public static MotorBoardBase Select(Form1 form, string port)
        {
            var cmb = Get<ToolStripComboBox>(form, "cmbBoards");
            var items = cmb.Items.Cast<object>().ToList();
            // Each combo item carries its board in a Board member, which is matched on
            // SerialNumber, the port path.
            var index = items.FindIndex(i => Get<MotorBoardBase>(i, "Board").SerialNumber == port);
            cmb.SelectedIndex = index;
            // One pump of the message loop lets the form handle the selection before the board is
            // returned.
            Until(() => true);
            return Get<MotorBoardBase>(items[index], "Board");
        }

        public static T Axis<T>(Form1 form, int page) where T : Control
        {
            var tabs = Get<TabControl>(form, "tabControl1");
            tabs.SelectedIndex = page;
            Until(() => true);
            // Each axis page holds its axis control as its first child, and one pump after
            // selecting the tab lets the page load first.
            return (T)tabs.TabPages[page].Controls[0];
        }

        /// <summary>
        /// A field or property of owner (a designer's private control, a private method's caller).
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            // Starts at the runtime type and climbs through base types, because private members
            // declared on a base class cannot be found through the derived type. At each level a
            // field is tried before a property, and MissingMemberException is thrown once the
            // chain ends.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Any);
                if (field != null)
                    return (T)field.GetValue(owner);
                var property = type.GetProperty(name, Any);
                if (property != null)
                    return (T)property.GetValue(owner);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        /// <summary>
        /// The objects whose handlers listen to the axis's PropertyChanged.
        /// </summary>
        public static object[] Listeners(MotorBase motor) =>
            ((Delegate)typeof(MotorBase).GetField("PropertyChanged", Any).GetValue(motor))?.GetInvocationList().Select(d => d.Target).ToArray() ?? new object[0];

        public static object Call(object owner, string name, params object[] args)
        {
            // Walks up the base types the same way as Get, and invokes the first method with the
            // given name. An exception thrown inside it reaches the caller wrapped in
            // TargetInvocationException.
            for (var type = owner.GetType(); ; type = type.BaseType)
            {
                var method = type.GetMethod(name, Any);
                if (method != null)
                    return method.Invoke(owner, args);
            }
        }

        /// <summary>
        /// Runs the UI's messages (the poll's updates come by BeginInvoke) until condition holds.
        /// </summary>
        public static void Until(Func<bool> condition, int timeoutMs = 10000)
        {
            var sw = Stopwatch.StartNew();
            do
            {
                // Messages are pumped before each check, so Until(() => true) pumps exactly once.
                // Between checks it sleeps 20 ms until the timeout passes, then throws with the
                // condition's method name.
                Application.DoEvents();
                if (condition())
                    return;
                Thread.Sleep(20);
            }
            while (sw.ElapsedMilliseconds < timeoutMs);
            throw new TimeoutException(condition.Method.Name);
        }

        /// <summary>
        /// Answers the next modal window (a message box) with result, from its own message loop.
        /// </summary>
        public static void Answer(DialogResult result)
        {
            // It has to be called before the action that opens the window, because that action
            // blocks. The tick then runs inside the window's own message loop and sets
            // DialogResult on the first modal form, which closes it.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal != null)
                {
                    // The timer disposes itself on the first hit, so one Answer covers exactly one
                    // modal window.
                    timer.Dispose();
                    modal.DialogResult = result;
                }
            };
            timer.Start();
        }
    }

    /// <summary>
    /// Rules of the UI's own helpers that the jobs rest on.
    /// </summary>
    public class UiRuleTests
    {
        [Fact]
        public void BackEvalFindsXInTheSegmentThatHoldsTheTarget()
        {
            // The points rise monotonically, and the Fritsch-Butland method keeps the curve
            // monotone, so each value in 0 to 50 has one x.
            var spline = new HermiteSpline(new[] { 0, 100, 200, 300 }, new[] { 0f, 10f, 40f, 50f }, SplineMethod.FritschButland, 0);
            foreach (var y in new[] { 25f, 45f })
            {
                // 25 lies in the 100–200 segment (10 to 40) and 45 in the 200–300 segment (40 to
                // 50). Evaluating the found x has to give back the target within 0.01.
                var x = spline.BackEval(y);
                Assert.InRange(spline.Eval(x), y - 0.01f, y + 0.01f);
            }
            // A target equal to a node value returns that node's x exactly, and 60 above the top
            // value of 50 throws.
            Assert.Equal(100f, spline.BackEval(10f));
            Assert.Throws<ApplicationException>(() => spline.BackEval(60f));
        }
    }
}
