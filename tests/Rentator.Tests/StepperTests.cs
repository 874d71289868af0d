/*
 * Drives the stepper library directly against the two boards that BoardFixture serves, one V1 and
 * one V2, each found through the board manager by its serial port path. Each test takes a board
 * from FindBoard, picks a motor by AxisId and checks a round trip: a command or config write, then
 * a re-read through UpdateState, LoadConfig or a newly constructed board object on the same port.
 * Theories run one job on both versions and cast to the version's own board or motor type where
 * only that type has the operation. Motion checks wait in WaitStopped, which polls the motor's
 * status until movement and reference search have ended.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Rentator.Stepper;
using Rentator.Stepper.MotorControllerRentatorV2;
using Xunit;
using BoardV1 = Rentator.Stepper.MotorControllerRentatorV1.MotorBoardRentator;
using MotorV1 = Rentator.Stepper.MotorControllerRentatorV1.MotorRentator;
using BoardV2 = Rentator.Stepper.MotorControllerRentatorV2.MotorBoardRentator;
using MotorV2 = Rentator.Stepper.MotorControllerRentatorV2.MotorRentator;

namespace Rentator.Tests
{
    /// <summary>
    /// The library's jobs against the stand-in boards, reached as the program reaches them:
    /// manager, board by serial number (= port name), motors.
    /// </summary>
    public class StepperTests : IClassFixture<BoardFixture>
    {
        private readonly BoardFixture _boards;

        public StepperTests(BoardFixture boards)
        {
            _boards = boards;
        }

        /// <summary>
        /// Looked up through the manager on every access rather than cached, so each use gets
        /// whatever board object is currently registered for the port.
        /// </summary>
        private BoardV2 V2 => (BoardV2)BoardFixture.FindBoard(_boards.V2Port);

        private BoardV1 V1 => (BoardV1)BoardFixture.FindBoard(_boards.V1Port);

        /// <summary>
        /// Maps an InlineData version to its board: 1 gives the V1 board and any other value gives
        /// V2.
        /// </summary>
        private MotorBoardBase Board(int version) => version == 1 ? (MotorBoardBase)V1 : V2;

        /// <summary>
        /// Refreshes the status before each check, because Status holds only what the last
        /// UpdateState read. It waits for reference search to end as well as movement, so a homing
        /// run that has paused between moves does not count as stopped.
        /// </summary>
        private static void WaitStopped(MotorBase motor)
        {
            BoardFixture.WaitFor(() =>
            {
                motor.UpdateState();
                return !motor.Status.IsMoving && !motor.Status.IsRefSearch;
            });
        }

        [Fact]
        public void BoardsAreFoundAndToldApartByVersion()
        {
            // The motor counts tell the two versions apart: the V2 board has three axes (Channel0
            // to Channel2) and the V1 board has two.
            Assert.Equal(3, V2.MotorCount);
            Assert.Equal(2, V1.MotorCount);
            Assert.True(V2.IsOnline && V1.IsOnline);
        }

        [Fact]
        public void BoardDataIsRead()
        {
            Assert.Equal(new[] { 2, 0 }, new int[] { V2.MajorVersion, V2.MinorVersion });
            Assert.Equal(HwVersion.L6470, V2.HwVersion);
            Assert.Equal(5120u, V2.RomSize);
            // Each expected value is typed to match its property (ushort, byte, uint) so the boxed
            // elements of the two object arrays compare equal. The V1 and V2 configs use different
            // types for the same fields.
            var cfg2 = ((MotorV2)V2.Motors[AxisId.Channel0]).Config;
            Assert.Equal(new object[] { "Axis 1", 100000, StepDivisor.S16, (ushort)1000, (byte)20, (ushort)500, (byte)50 },
                new object[] { cfg2.AxisName, cfg2.MaxPosition, cfg2.StepDivisor, cfg2.Speed, cfg2.RunCurrent, cfg2.RefSpeed, cfg2.DcPower });

            Assert.Equal(new[] { 1, 7 }, new int[] { V1.MajorVersion, V1.MinorVersion });
            Assert.Equal(Stepper.MotorControllerRentatorV1.IcDriverType.L6470, V1.IcType);
            var cfg1 = ((MotorV1)V1.Motors[AxisId.Channel0]).Config;
            Assert.Equal(new object[] { "Axis 1", 100000u, Stepper.MotorControllerRentatorV1.StepDivisor.S16, (ushort)1000, (ushort)40, (ushort)20 },
                new object[] { cfg1.AxisName, cfg1.MaxPosition, cfg1.StepDivisor, cfg1.Speed, cfg1.RunCurrent, cfg1.RefCurrent });
        }

        [Fact]
        public void V1FirmwareOneZeroSendsTheIcTypeAndTheExtendedConfig()
        {
            // Builds a separate V1 board at firmware 1.0 just for this test. socat joins two
            // pseudo-terminals: the library opens the port end and the BoardStandIn process serves
            // the inner end.
            var port = BoardFixture.FreePortName();
            var inner = "/tmp/rentator-inner-" + System.IO.Path.GetFileName(port);
            var socat = Process.Start("socat", $"pty,raw,echo=0,link={inner} pty,raw,echo=0,link={port}");
            // Both symlinks have to exist before the process opens one end and the manager opens
            // the other.
            BoardFixture.WaitFor(() => System.IO.File.Exists(port) && System.IO.File.Exists(inner));
            var exe = BoardFixture.Root + "/stubs/BoardStandIn/bin/Debug/net48/BoardStandIn.exe";
            // The first argument matches the 1.0 version asserted below. Standard output is
            // redirected so that the process does not write into the test output.
            var standIn = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" 1.0 1 {inner} 12 5") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                var board = (BoardV1)BoardFixture.FindBoard(port);
                Assert.Equal(new[] { 1, 0 }, new int[] { board.MajorVersion, board.MinorVersion });
                Assert.Equal(Stepper.MotorControllerRentatorV1.IcDriverType.L6470, board.IcType);
                var motor = (MotorV1)board.Motors[AxisId.Channel0];
                // The round trip proves that RefCurrent travels through the board. The local value
                // is written as 30, cleared to 0 and then read back as 30, so the 30 cannot have
                // come from the object itself.
                Assert.Equal(20, motor.Config.RefCurrent);
                motor.Config.RefCurrent = 30;
                motor.SetConfig();
                motor.Config.RefCurrent = 0;
                motor.LoadConfig();
                Assert.Equal(30, motor.Config.RefCurrent);
            }
            finally
            {
                // Kills the process before socat stops, so the port goes away even when an assert
                // above has failed.
                standIn.Kill();
                BoardFixture.Stop(socat);
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void ActiveBoardIsPolledWithPropertyChanged(int version)
        {
            var board = Board(version);
            var motor = board.Motors[AxisId.Channel0];
            // The handler and the wait below both touch this list, so every access is locked.
            var changed = new List<string>();
            PropertyChangedEventHandler handler = (sender, e) => { lock (changed) changed.Add(e.PropertyName); };
            motor.PropertyChanged += handler;
            // Activating the board starts its polling. The forward move makes the position change,
            // and that change raises PropertyChanged for CurrentPosition.
            board.IsActive = true;
            try
            {
                motor.MoveForward(500, 0);
                BoardFixture.WaitFor(() => { lock (changed) return changed.Contains(nameof(MotorBase.CurrentPosition)); });
                // The voltages are read by the poll, so they are checked only after a poll has
                // shown up as a property change.
                Assert.Equal(12f, board.PowerVoltage);
                Assert.Equal(5f, board.UsbVoltage);
                Assert.True(motor.IsOnline && motor.Status.IsOnline && motor.Status.IsMotorOn);
            }
            finally
            {
                // Deactivating the board and unsubscribing keep the poll and this handler out of
                // later tests, which share the fixture's boards.
                board.IsActive = false;
                motor.PropertyChanged -= handler;
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void MotorMovesForwardBackwardToPositionAndStops(int version)
        {
            var motor = Board(version).Motors[AxisId.Channel1];
            motor.UpdateState();
            // Positions are checked relative to the start, because earlier tests may have left
            // this axis anywhere. The sequence is +300, then -100 (start + 200), then an absolute
            // move to start + 50.
            var start = motor.CurrentPosition;

            motor.MoveForward(300, 0);
            motor.UpdateState();
            // The state is read at once after the command, before the move can finish.
            Assert.Equal(MotorState.Moving, motor.State);
            WaitStopped(motor);
            Assert.Equal(start + 300, motor.CurrentPosition);
            Assert.Equal(MoveDirection.Forward, motor.Status.LastMoveDirection);

            motor.MoveBackward(100, 0);
            WaitStopped(motor);
            Assert.Equal(start + 200, motor.CurrentPosition);
            Assert.Equal(MoveDirection.Backward, motor.Status.LastMoveDirection);

            motor.MoveToPosition(start + 50, 0);
            WaitStopped(motor);
            Assert.Equal(start + 50, motor.CurrentPosition);

            // A 50000-step move is stopped straight away. The position has to lie past start + 50
            // but stay under start + 5000, which shows that Stop cut the move short.
            motor.MoveForward(50000, 0);
            Assert.True(motor.Stop());
            WaitStopped(motor);
            Assert.InRange(motor.CurrentPosition, start + 50, start + 5000);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void PowerSwitchesTheWindings(int version)
        {
            var motor = Board(version).Motors[AxisId.Channel0];
            // Power exists only on the version-specific motor types, so the local function casts
            // to whichever one this motor is. Switching off and then on leaves the windings on for
            // later tests.
            void Power(bool on)
            {
                if (motor is MotorV1 m1) m1.Power(on); else ((MotorV2)motor).Power(on);
                motor.UpdateState();
                Assert.Equal(on, motor.Status.IsMotorOn);
            }

            Power(false);
            Power(true);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void FindHomeZeroesThePosition(int version)
        {
            var motor = Board(version).Motors[AxisId.Channel0];
            // The motor is moved off zero first, so the zero asserted after homing has to come
            // from the reference search.
            motor.MoveForward(100, 0);
            WaitStopped(motor);
            if (motor is MotorV1 m1) m1.ResetPos(); else ((MotorV2)motor).ResetPos();
            motor.UpdateState();
            // Reference search is checked right after ResetPos, while it is still running.
            Assert.True(motor.Status.IsRefSearch);
            WaitStopped(motor);
            Assert.Equal(0, motor.CurrentPosition);
            Assert.False(motor.Status.IsHomingRequired);
            Assert.Equal(MotorState.Ready, motor.State);
        }

        [Fact]
        public void V2RotatesAndTakesSpeedAndDcPower()
        {
            var motor = (MotorV2)V2.Motors[AxisId.Channel2];
            motor.SetSpeed(2000);
            motor.SetDcPower(70);
            // Rotate has no step count. It keeps running until Stop, which returns true on
            // success, and the direction is recorded in the status.
            motor.Rotate(MoveDirection.Backward);
            motor.UpdateState();
            Assert.True(motor.Status.IsMoving);
            Assert.True(motor.Stop());
            WaitStopped(motor);
            Assert.Equal(MoveDirection.Backward, motor.Status.LastMoveDirection);

            // LoadConfig rereads the config from the board, which shows that SetSpeed and
            // SetDcPower changed the stored config and not only the running move.
            motor.LoadConfig();
            Assert.Equal(2000, motor.Config.Speed);
            Assert.Equal(70, motor.Config.DcPower);
        }

        [Fact]
        public void V2CalibrationIsUploadedDownloadedAndMovedBy()
        {
            var motor = (MotorV2)V2.Motors[AxisId.Channel1];
            // 25 nodes with 0.5 units per 100 steps, from step 0 at 0 up to step 2400 at 12.
            var nodes = Enumerable.Range(0, 25).Select(i => new Node { Step = i * 100, Value = i * 0.5f }).ToList();
            motor.SetCalibration(nodes, CalibrationMethod.Linear);

            // A new board object on the same port reads the calibration from the board, not from
            // this motor's copy.
            var fresh = new BoardV2(MotorBoardManager.Instance, _boards.V2Port);
            var calibration = ((MotorV2)fresh.Motors[AxisId.Channel1]).Config.Calibration;
            Assert.Equal(CalibrationMethod.Linear, calibration.Method);
            Assert.Equal(nodes, calibration.Nodes);

            // 6.25 lies between node 12 (step 1200, 6.0) and node 13 (step 1300, 6.5). Linear
            // interpolation gives step 1250, and the unit position reads back as 6.25.
            motor.MoveByCalibration(6.25f);
            WaitStopped(motor);
            Assert.Equal(1250, motor.CurrentPosition);
            Assert.Equal(6.25f, motor.CurrentPositionUnit);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void AxisConfigIsSetSavedAndLoaded(int version)
        {
            var board = Board(version);
            // The V1 board has no Channel2, so V1 uses Channel1. The V2 branch uses Channel2, the
            // axis the V2 calibration test leaves alone.
            var axis = version == 1 ? AxisId.Channel1 : AxisId.Channel2;
            if (board.Motors[axis] is MotorV1 m1)
            {
                m1.Config.AxisName = "Lift";
                m1.Config.Acceleration = 700;
                m1.SetConfig();
                // SetConfig sends the values, and SaveConfig is then called as a separate step. A
                // new board object on the port reads them back.
                m1.SaveConfig();
                var cfg = ((MotorV1)new BoardV1(MotorBoardManager.Instance, _boards.V1Port).Motors[axis]).Config;
                Assert.Equal("Lift", cfg.AxisName);
                Assert.Equal(700, cfg.Acceleration);
            }
            else
            {
                var m2 = (MotorV2)board.Motors[axis];
                m2.Config.AxisName = "Turret";
                m2.Config.SwitchSource = LimitSwicthSource.A_Left | LimitSwicthSource.C_Home;
                m2.SetConfig();
                m2.SaveConfig();
                // The name is cleared locally so that "Turret" can only come back from the board.
                // SwitchSource is checked as a combination of two flags.
                m2.Config.AxisName = "";
                m2.LoadConfig();
                Assert.Equal("Turret", m2.Config.AxisName);
                Assert.Equal(LimitSwicthSource.A_Left | LimitSwicthSource.C_Home, m2.Config.SwitchSource);
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void GpioModeReadWriteAndToggle(int version)
        {
            var board = Board(version);
            // Mode 0x0F marks the four low pins. After 0x35 (0011 0101) is written, only those
            // pins read back: 0x35 & 0x0F = 0x05. Toggling with 0x03 flips the two lowest bits:
            // 0x05 ^ 0x03 = 0x06.
            board.SetGpioMode(0x0F);
            Assert.Equal(0x0F, board.GetGpioMode());
            board.WriteGpio(0xFF, 0x35);
            Assert.Equal(0x05, board.ReadGpio());
            if (board is BoardV1 b1) b1.ToggleGpio(0x03); else ((BoardV2)board).ToggleGpio(0x03);
            Assert.Equal(0x06, board.ReadGpio());
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void Ext5VIsSwitched(int version)
        {
            var board = Board(version);
            board.SetExt5V(true);
            Assert.True(board.GetExt5V());
            board.SetExt5V(false);
            Assert.False(board.GetExt5V());
        }

        [Fact]
        public void V1IdAndNameAreSet()
        {
            V1.SetBoardId("L-17");
            V1.SetBoardName("Stage");
            // A new board object reads the ID and name from the board, so the check does not rest
            // on V1's cached fields.
            var fresh = new BoardV1(MotorBoardManager.Instance, _boards.V1Port);
            Assert.Equal("L-17", fresh.BoardId);
            Assert.Equal("Stage", fresh.BoardName);
        }

        [Fact]
        public void V2BoardConfigAndUsartConfigAreSet()
        {
            var board = V2;
            board.BoardId = "V2-8";
            board.BoardName = "Crane";
            board.Ext5vMode = Ext5vMode.Manual;
            board.UsartCfg = new UsartCfg { Parity = UsartParity.Even, SlaveAddress = 9, BaudRate = 57600, Mode = 1 };
            // SetBoardConfig sends the ID, the name, the 5V mode and the USART settings together.
            // A new board object on the port reads back every field.
            board.SetBoardConfig();
            var fresh = new BoardV2(MotorBoardManager.Instance, _boards.V2Port);
            Assert.Equal(new object[] { "V2-8", "Crane", Ext5vMode.Manual, UsartParity.Even, (byte)9, 57600u, (ushort)1 },
                new object[] { fresh.BoardId, fresh.BoardName, fresh.Ext5vMode, fresh.UsartCfg.Parity, fresh.UsartCfg.SlaveAddress, fresh.UsartCfg.BaudRate, fresh.UsartCfg.Mode });

            // SetUsartCfg sends the USART settings alone, and the new baud rate is checked on yet
            // another fresh board.
            board.UsartCfg.BaudRate = 9600;
            board.SetUsartCfg();
            Assert.Equal(9600u, new BoardV2(MotorBoardManager.Instance, _boards.V2Port).UsartCfg.BaudRate);
        }

        [Fact]
        public void V2UserRomIsWrittenAndRead()
        {
            var data = Encoding.ASCII.GetBytes("Testing user ROM");
            // 16 bytes at offset 5000 end at 5016, inside the reported ROM size of 5120. The read
            // length is given as a byte.
            Assert.True(V2.WriteRom(5000, data));
            Assert.True(V2.ReadRom(5000, (byte)data.Length, out var read));
            Assert.Equal(data, read);
            // A 300-byte write is rejected with ArgumentOutOfRangeException even at offset 0,
            // where 300 bytes would fit inside 5120.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => V2.WriteRom(0, new byte[300]));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void RegisterIsRead(int version)
        {
            var motor = Board(version).Motors[AxisId.Channel0];
            motor.UpdateState();
            // The V1 motor reads register 0x07 by number and the V2 motor reads Reg.MAX_SPEED.
            // Both results are expected to be 1000.
            var maxSpeed = motor is MotorV1 m1 ? m1.ReadReg(0x07) : ((MotorV2)motor).ReadReg((byte)Reg.MAX_SPEED);
            Assert.Equal(1000u, maxSpeed);
        }
    }

    /// <summary>
    /// Boards that enter the bootloader leave their port: they go offline and the list changes.
    /// </summary>
    public class BoardLeavingTests : IClassFixture<BoardFixture>
    {
        private readonly BoardFixture _boards;

        public BoardLeavingTests(BoardFixture boards)
        {
            _boards = boards;
        }

        [Fact]
        public void BoardInBootloaderGoesOfflineAndLeavesTheList()
        {
            // This class has its own fixture instance, and it takes both of that fixture's boards
            // into the bootloader.
            var boards = new[] { BoardFixture.FindBoard(_boards.V2Port), BoardFixture.FindBoard(_boards.V1Port) };
            var changes = 0;
            MotorBoardManager.Instance.BoardListChanged += (sender, e) => changes++;
            foreach (var board in boards)
                board.EnterBootloader();

            // The wait ends only when the list has changed at least once and neither board object
            // is listed any more. The offline flags are then checked on the boards, on every motor
            // and on each motor's status.
            BoardFixture.WaitFor(() => changes > 0 && !MotorBoardManager.Instance.GetBoards().Intersect(boards).Any());
            Assert.All(boards, b => Assert.False(b.IsOnline));
            Assert.All(boards.SelectMany(b => b.Motors.Values), m => Assert.False(m.IsOnline || m.Status.IsOnline));
        }
    }
}
