/*
 * Starts ModbusBoardStandIn.exe under mono for each test, connects an NModbus TCP master to the
 * port it prints and builds the example's form around that Board. Tests press the form's buttons,
 * let its timer poll the board through Application.DoEvents, and read results from bound labels
 * and check boxes or from Board itself. Controls are found by name, per axis inside each UcDrive.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ModbusBoardExample;
using NModbus;
using Rentator.Modbus;
using Rentator.Stepper;
using Xunit;
using LimitSwicthSource = Rentator.Stepper.MotorControllerRentatorV2.LimitSwicthSource;
using Timer = System.Windows.Forms.Timer;

namespace Rentator.Tests
{
    /// <summary>
    /// The Modbus board controls as the example joins them, against a fresh Modbus board stand-in
    /// (two axes) on a free loopback port for each test.
    /// </summary>
    public class ModbusBoardTests : IDisposable
    {
        private readonly Process _standIn;
        private readonly TcpClient _client;
        private readonly Board _board;
        private readonly Form _form;

        public ModbusBoardTests()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModbusBoardStandIn.exe");
            // Arguments are the loopback address, port 0 and two axes; the port used is the text
            // after the last colon of the first line the process prints.
            _standIn = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" 127.0.0.1 0 2") { UseShellExecute = false, RedirectStandardOutput = true });
            var line = _standIn.StandardOutput.ReadLine();
            // The 2 s receive timeout bounds each request once the board process stops answering.
            _client = new TcpClient("127.0.0.1", int.Parse(line.Substring(line.LastIndexOf(':') + 1))) { ReceiveTimeout = 2000 };
            _board = new Board { SlaveAddress = 1, ModbusMaster = new ModbusTcpMaster(_client) };
            _board.UpdateState();
            _form = Program.CreateForm(_board);
            _form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the form, then the connection, then stops the process unless a test has already
        /// killed it.
        /// </summary>
        public void Dispose()
        {
            _form.Dispose();
            _client.Close();
            if (!_standIn.HasExited)
                _standIn.Kill();
            _standIn.Dispose();
        }

        /// <summary>
        /// With no axis the whole form is searched, otherwise only that axis's UcDrive; Single
        /// requires exactly one control of that name.
        /// </summary>
        private T Find<T>(string name, int axis = -1) where T : Control =>
            (T)(axis < 0 ? _form : (Control)Drive(axis)).Controls.Find(name, true).Single();

        private UcDrive Drive(int axis) => FindAll<UcDrive>(_form).ElementAt(axis);

        /// <summary>
        /// Searches depth-first in Controls order and returns a match without looking inside it.
        /// </summary>
        private static IEnumerable<T> FindAll<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().SelectMany(c => c is T t ? new[] { t } : FindAll<T>(c));

        private void Click(string button, int axis = 0) => Find<Button>(button, axis).PerformClick();

        /// <summary>Lets the example's timer poll the board until the condition holds.</summary>
        private void WaitFor(Func<bool> condition)
        {
            // Fails after 5 s; between checks DoEvents runs pending UI messages, among them the
            // timer ticks that refresh the bound controls.
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private bool Checked(string name, int axis = 0) => Find<CheckBox>(name, axis).Checked;
        private string Pos(int axis = 0) => Find<Label>("lbPosVal", axis).Text;

        /// <summary>Starts a move of the given command and waits for it to run and end.</summary>
        private void Move(string button, int steps)
        {
            // Waiting for cbMoving to turn on first keeps the end check from passing before the
            // move has started.
            Find<NumericUpDown>("nudSteps", 0).Value = steps;
            Click(button);
            WaitFor(() => Checked("cbMoving"));
            WaitFor(() => !Checked("cbMoving"));
        }

        [Fact]
        public void StatusIsShownByBindings()
        {
            WaitFor(() => Find<Label>("lbBoardVer").Text == "1.2");
            // 24 V and 5 hundredths round to 24.1.
            Assert.Equal(24.1f.ToString(), Find<Label>("lbPowerVoltageValue").Text);
            Assert.Equal(5f.ToString(), Find<Label>("lbUsbVoltageValue").Text);
            // The text fields carry trailing NUL characters, trimmed before comparing.
            Assert.Equal("MB-DRV-5", Find<TextBox>("tbBoardId").Text.TrimEnd('\0'));
            Assert.Equal("Stand-in board", Find<TextBox>("tbBoardName").Text.TrimEnd('\0'));
            Assert.Equal(2, FindAll<UcDrive>(_form).Count());
            Assert.True(Checked("cbOnline", 1) && Checked("cbHomingRequired", 1) && !Checked("cbMoving", 1));
            Assert.Equal("0", Pos(1));
        }

        [Fact]
        public void GpioModeIsSetReadAndWritten()
        {
            // Pins 5-8 are inputs (mode bit set); all write boxes are checked.
            foreach (var i in Enumerable.Range(1, 8))
            {
                Find<CheckBox>("cbGpioMode" + i).Checked = i > 4;
                Find<CheckBox>("cbGpioOut" + i).Checked = true;
            }
            Find<Button>("btnSetGpioMode").PerformClick();
            // Mode bits set for pins 5 to 8 give 0xF0.
            Assert.Equal(0xF0, _board.GetGpioMode());
            Find<Button>("btnWriteGpio").PerformClick();
            Find<Button>("btnReadGpio").PerformClick();
            // After every output box is written and read back, only pins 1 to 4, the outputs, read
            // high and keep their output box checked; the raw read is 0x0F.
            foreach (var i in Enumerable.Range(1, 8))
            {
                Assert.Equal(i <= 4, Find<CheckBox>("cbGpioIn" + i).Checked);
                Assert.Equal(i <= 4, Find<CheckBox>("cbGpioOut" + i).Checked);
            }
            Assert.Equal(0x0F, _board.ReadGpio());
        }

        [Fact]
        public void MoveForwardRunsTheSteps()
        {
            Move("btnFwd", 800);
            Assert.Equal("800", Pos());
            Assert.Equal(MoveDirection.Forward, _board.Status[0].LastMoveDirection);
        }

        [Fact]
        public void MoveBackwardRunsTheStepsBack()
        {
            Move("btnRev", 800);
            Assert.Equal("-800", Pos());
            Assert.Equal(MoveDirection.Backward, _board.Status[0].LastMoveDirection);
        }

        [Fact]
        public void MoveToGoesToTheAbsolutePosition()
        {
            Move("btnMoveTo", 1000);
            Move("btnMoveTo", 400);
            Assert.Equal("400", Pos());
        }

        [Fact]
        public void StopEndsTheMove()
        {
            Find<NumericUpDown>("nudSteps", 0).Value = 100000;
            Click("btnFwd");
            WaitFor(() => Checked("cbMoving"));
            Click("btnStop");
            WaitFor(() => !Checked("cbMoving"));
            // A 100000-step move stopped early must end strictly between start and target, and the
            // board's position must stay the same after a further 100 ms.
            var stoppedAt = int.Parse(Pos());
            Thread.Sleep(100);
            _board.UpdateState();
            Assert.Equal(stoppedAt, _board.Status[0].Pos);
            Assert.InRange(stoppedAt, 1, 99999);
        }

        [Fact]
        public void HomeSearchesTheReferenceAndClearsHomingRequired()
        {
            // Homing is still required after the move; btnReset must run a reference search that
            // ends at position 0 and clears the flag.
            Move("btnMoveTo", 600);
            Assert.True(Checked("cbHomingRequired"));
            Click("btnReset");
            WaitFor(() => Checked("cbRefSearch"));
            WaitFor(() => !Checked("cbRefSearch") && !Checked("cbMoving"));
            Assert.Equal("0", Pos());
            Assert.False(Checked("cbHomingRequired"));
        }

        [Fact]
        public void PowerButtonTogglesTheMotor()
        {
            // The first press of btnOff turns axis 0's motor on and the second turns it off; axis
            // 1 stays off.
            Click("btnOff");
            WaitFor(() => Checked("cbMotorOn"));
            Click("btnOff");
            WaitFor(() => !Checked("cbMotorOn"));
            Assert.False(Checked("cbMotorOn", 1));
        }

        [Fact]
        public void RotateRightAndLeftTurnUntilStopped()
        {
            Click("btnRotateRight");
            // Rotation runs until stopped; passing 50 steps each way shows that each direction has
            // taken effect.
            WaitFor(() => int.Parse(Pos()) > 50);
            Click("btnRotateLeft");
            WaitFor(() => int.Parse(Pos()) < -50);
            Click("btnStop");
            WaitFor(() => !Checked("cbMoving"));
            Assert.Equal(MoveDirection.Backward, _board.Status[0].LastMoveDirection);
        }

        /// <summary>Presses the settings button and returns what the dialog was given, closing it.</summary>
        private AxisConfig ShowSettings(int axis, Action<FormCfgView> check)
        {
            // Click returns only after its handler ends, and opened is checked right after, so the
            // timer has to tick while the click is still being handled; the tick records the open
            // FormCfgView's Cfg, runs the checks and closes it.
            AxisConfig cfg = null;
            var opened = false;
            using (var timer = new Timer { Interval = 50, Enabled = true })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FormCfgView>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    timer.Stop();
                    opened = true;
                    cfg = dialog.Cfg;
                    check(dialog);
                    dialog.Close();
                };
                Click("btnCfgView", axis);
            }
            Assert.True(opened);
            return cfg;
        }

        [Fact]
        public void SettingsDialogShowsTheAxisRecord()
        {
            string microstep = null;
            decimal maxPos = 0;
            var cfg = ShowSettings(1, dialog =>
            {
                microstep = dialog.Controls.Find("lbMicrostepVal", true).Single().Text;
                maxPos = ((NumericUpDown)dialog.Controls.Find("nudMaxPos", true).Single()).Value;
            });
            // Axis 1 reports microstep 16, maximum position 100000, speed 1000, switches A left, B
            // right and C home with C as reference, and currents 8 and 16.
            Assert.Equal(1, cfg.AxisIdx);
            Assert.Equal("16", microstep);
            Assert.Equal(100000, maxPos);
            Assert.Equal(1000, cfg.Speed);
            Assert.Equal(LimitSwicthSource.A_Left | LimitSwicthSource.B_Right | LimitSwicthSource.C_Home, cfg.SwitchSource);
            Assert.Equal(ReferenceSwitch.C, cfg.ReferenceSwitch1);
            Assert.Equal(8, cfg.HoldCurrent);
            Assert.Equal(16, cfg.RunCurrent);
        }

        [Fact]
        public void UnreachableBoardGivesTheDialogNoData()
        {
            // With the process gone, GetConfig returns null rather than throwing, and the dialog
            // still opens, holding no config.
            _standIn.Kill();
            _standIn.WaitForExit();
            Assert.Null(_board.GetConfig(0));
            Assert.Null(ShowSettings(0, dialog => { }));
        }

        [Fact]
        public void ExceptionReplyReachesTheCaller()
        {
            // The stand-in has two axes: axis 4's command block is an illegal data address.
            var e = Assert.Throws<SlaveException>(() => _board.MoveForward(4, 10));
            // Function code 16 is the Modbus write of multiple registers.
            Assert.Equal(16, e.FunctionCode);
            Assert.Equal(2, e.SlaveExceptionCode);
            // Swallowing commands keep the connection usable.
            _board.Stop(4);
            _board.UpdateState();
        }
    }
}
