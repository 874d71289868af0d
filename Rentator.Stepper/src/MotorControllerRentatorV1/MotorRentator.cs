/*
 * Represents one axis of the board. It keeps an AxisConfig decoded from the config reply and maps
 * the status reply onto Status, the sensor flags, State and CurrentPosition. Device commands run
 * through MotorBoard.ExecuteWithDevice. MoveToPosition turns an absolute target into a relative
 * move after refreshing the board state. ParseConfig reads its extended block only when the board
 * version, read by GetBoardData, is 0.6 or later.
 */
using System;
using Common.Logging;
using Rentator.Stepper.MotorControllerRentatorV1.Commands;

namespace Rentator.Stepper.MotorControllerRentatorV1
{
    public class MotorRentator : MotorBase
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public MotorRentator(MotorBoardBase motorBoard, AxisId axisId) : base(motorBoard, axisId)
        {
            // Only AxisIdx is set here, so AxisName stays null until a config reply is parsed, and
            // Name then returns "".
            Config = new AxisConfig() { AxisIdx = axisId };
        }

        /// <summary>
        /// This axis type never reports a leaving trailer.
        /// </summary>
        public override bool IsLeavingTrailer { get { return false; } }

        public override bool IsDcMotor { get { return Config.IsDcMotor; } }

        public override string AxisName
        {
            get { return Config.AxisName; }
        }

        public override long MaxPosition
        {
            get { return Config.MaxPosition; }
        }

        public AxisConfig Config { get; private set; }

        /// <summary>
        /// Going offline also clears Status.IsOnline at once. Going online is left to ParseStatus,
        /// which sets Status.IsOnline from the reply.
        /// </summary>
        public override bool IsOnline
        {
            get { return base.IsOnline; }
            set
            {
                base.IsOnline = value;
                //at disconnect
                if (!value)
                {
                    Status.IsOnline = value;
                }
            }
        }

        public override string Name
        {
            get
            {
                var cfg = Config;
                return cfg != null ? cfg.AxisName ?? "" : "";
            }
        }

        public override void MoveToPosition(int newPos, int speed)
        {
            // Refreshes every axis's status first, so the step count uses a current position
            // rather than a stale one.
            MotorBoard.UpdateState();

            int curPos = CurrentPosition;
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("MoveToPosition: Board: {0}, Chn: {1}, CurrentPosition = {2}", MotorBoard.BoardId, Name, curPos);
            }

            // Relative distance: with current 100 and target 40 this is -60, so MoveBackward(60)
            // is sent; 0 sends nothing.
            int stepsToMove = newPos - curPos;
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("MoveToPosition: Board: {0}, Chn: {1}, StepsToMove = {2}", MotorBoard.BoardId, Name, stepsToMove);
            }

            if (stepsToMove != 0)
            {
                if (stepsToMove > 0)
                {
                    MoveForward(stepsToMove, speed);
                    
                }
                else
                {
                    MoveBackward(Math.Abs(stepsToMove), speed);
                }

                
            }              
        }



        /// <summary>
        /// Layout after the first byte: a 24-byte name at offset 1, a 4-byte flags word at 25, then
        /// ten 4-byte values in the order assigned below.
        /// </summary>
        internal void ParseConfig(byte[] reply)
        {
            if (reply == null || reply.Length == 0)
                return;

            int offset = 1;
            Config.AxisName = BufUtil.ReadStr(reply, 1, 24); offset += 24;

            uint val = BufUtil.ReadUint(reply, offset); offset += 4;
            // Flag bits: 0 DC motor, 1 inverted, 2-4 triggers A/B/C, 5-7 switch source, 8-10 step
            // divisor, 11-12 and 13-14 reference switches. For example 0x0103 means DC, inverted
            // and divisor 1.
            Config.IsDcMotor = (val & 1) != 0;
            Config.IsDirectionInverted = (val & 2) != 0;
            Config.ATrigger = (val & 4) != 0;
            Config.BTrigger = (val & 8) != 0;
            Config.CTrigger = (val & 16) != 0;
            Config.SwitchSource = (LimitSwicthSource) ((val >> 5) & 0x7);
            Config.StepDivisor = (StepDivisor) ((val >> 8) & 0x7);
            Config.ReferenceSwitch1 = (ReferenceSwitch) ((val >> 11) & 0x3);
            Config.ReferenceSwitch2 = (ReferenceSwitch) ((val >> 13) & 0x3);
            
            Config.MinPosition = BufUtil.ReadUint(reply, offset); offset += 4;
            Config.MaxPosition = BufUtil.ReadUint(reply, offset); offset += 4;
            // The value is read as 4 bytes but only its low 16 bits are kept.
            Config.Deceleration = (ushort) BufUtil.ReadUint(reply, offset); offset += 4;
            Config.Acceleration = (ushort)BufUtil.ReadUint(reply, offset); offset += 4;
            Config.MinSpeed = (ushort)BufUtil.ReadUint(reply, offset); offset += 4;
            Config.Speed = (ushort)BufUtil.ReadUint(reply, offset); offset += 4;
            Config.HoldCurrent = (ushort)BufUtil.ReadUint(reply, offset); offset += 4;
            Config.AccelerationCurrent = (ushort)BufUtil.ReadUint(reply, offset); offset += 4;
            Config.DecelerationCurrent = (ushort)BufUtil.ReadUint(reply, offset); offset += 4;
            Config.RunCurrent = (ushort)BufUtil.ReadUint(reply, offset); offset += 4;

            var brd = (MotorBoardRentator)MotorBoard;
            // The extended block is read only from version 0.6. Any exception while reading it is
            // swallowed, so fields read before the failure are updated and the rest keep their old
            // values.
            if (brd.MajorVersion > 0 || brd.MinorVersion >= 6)
            {
                try
                {
                    Config.RefRolloutStepCount = BufUtil.ReadUint(reply, offset); offset += 4;
                    Config.RefSpeed = BufUtil.ReadUshort(reply, offset); offset += 2;
                    Config.RefCurrent = BufUtil.ReadUshort(reply, offset); offset += 2;
                    Config.DelayOnStop = BufUtil.ReadUshort(reply, offset); offset += 2;
                    Config.PwmFreq = (PwmId) BufUtil.ReadByte(reply, offset); offset += 1;
                    // Reserved bytes are read only to advance offset past them; their values are
                    // discarded.
                    var rsrv1 = BufUtil.ReadByte(reply, offset); offset += 1;
                    for (int rsv = 0; rsv < 6; rsv++)
                    {
                        var rsrv2 = BufUtil.ReadUint(reply, offset); offset += 4;
                    }
                }
                catch { }

            }
            
            if (Log.IsTraceEnabled)
            {
                Log.Trace("AxisName = " + Config.AxisName);
                Log.Trace(String.Format("'{0}' HoldCurrent = {1}", Name, Config.HoldCurrent));
                Log.Trace(String.Format("'{0}' AccelerationCurrent = {1}", Name, Config.AccelerationCurrent));
                Log.Trace(String.Format("'{0}' DecelerationCurrent = {1}", Name, Config.DecelerationCurrent));
                Log.Trace(String.Format("'{0}' RunCurrent = {1}", Name, Config.RunCurrent));
            }
        }



        /// <summary>
        /// Layout after the first byte: a 4-byte flags word, a 4-byte position, then a 2-byte
        /// electrical position.
        /// </summary>
        public void ParseStatus(byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
                return;

            int offset = 1;

            uint val = BufUtil.ReadUint(buffer, offset); offset += 4;
            Status.IsOnline = (val & 1) != 0;
            Status.IsOverCurrent = (val & 2) != 0;
            Status.IsUnderVoltage = (val & 4) != 0;
            Status.IsOverHeat = (val & 8) != 0;
            Status.IsMoving = (val & 16) != 0;
            Status.IsMotorOn = (val & 32) != 0;
            Status.IsSignalA = (val & 64) != 0;
            Status.IsSignalB = (val & 128) != 0;
            Status.IsSignalC = (val & 256) != 0;
            Status.IsHomingRequired = (val & 512) != 0;
            Status.IsStopTriggered = (val & 1024) != 0;
            Status.LastMoveDirection = (val & 2048) == 0 ? MoveDirection.Forward : MoveDirection.Backward;
            Status.SwitchRollDirection = (val & 4096) == 0 ? MoveDirection.Forward : MoveDirection.Backward;
            Status.IsRefSearch = (val & 8192) != 0;
            uint pos = BufUtil.ReadUint(buffer, offset); offset += 4;
            // The raw uint is reinterpreted as signed, so 0xFFFFFFFF becomes -1 in the default
            // unchecked context.
            Status.Pos = (int)pos;
            Status.ElectricalPosition = BufUtil.ReadUshort(buffer, offset); offset += 2;

            // Goes through the IsOnline override, which also clears Status.IsOnline when offline
            // (already false here).
            IsOnline = Status.IsOnline;

            IsSensorA = Status.IsSignalA;
            IsSensorB = Status.IsSignalB;
            IsSensorC = Status.IsSignalC;

            // Precedence: moving wins over homing required, which wins over faults or offline;
            // Ready only when none apply. A moving axis with over-current therefore shows Moving.
            if (Status.IsMoving)
            {
                State = MotorState.Moving;
            }
            else if (Status.IsHomingRequired)
            {
                State = MotorState.ResetRequired;
            }
            else if (Status.IsUnderVoltage || Status.IsOverCurrent || Status.IsOverHeat || !Status.IsOnline)
            {
                State = MotorState.NotReady;
            }
            else
            {
                State = MotorState.Ready;
            }

            IsTrailerTriggered = Status.IsStopTriggered;
            CurrentPosition = Status.Pos;
        }


        /// <summary>
        /// The handler parses whatever buffer the command holds without checking success;
        /// ParseConfig itself ignores a null or empty buffer.
        /// </summary>
        public void LoadConfig()
        {
            MotorBoard.ExecuteWithDevice(transport =>
            {
                var cfgCmd = new GetConfigCommand(AxisId);
                cfgCmd.Executed += (sender, args) =>
                                       {
                                           ParseConfig(cfgCmd.Buffer);
                                       };
                cfgCmd.Execute(transport);
            });
        }

        /// <summary>
        /// Sends the current in-memory Config for this axis; SaveConfig is a separate, board-wide
        /// call.
        /// </summary>
        public void SetConfig()
        {
            var board = (MotorBoardRentator)MotorBoard;

            MotorBoard.ExecuteWithDevice(transport => new SetConfigCommand(Config, AxisId, board).Execute(transport));
        }

        public void SaveConfig()
        {
            var board = (MotorBoardRentator)MotorBoard;
            board.SaveConfig();
        }

        public void ResetPos()
        {
            MotorBoard.ExecuteWithDevice(transport => new ResetPosCommand(AxisId).Execute(transport));
        }

        public void Power(bool isOn)
        {
            MotorBoard.ExecuteWithDevice(transport => new PowerMotorCommand(isOn, AxisId).Execute(transport));
        }




        /// <summary>
        /// Returns 0 if the handler never runs. Otherwise it reads the 4 bytes at offset 1 without
        /// checking IsExecutedOk.
        /// </summary>
        public uint ReadReg(byte regAddr)
        {
            uint regVal = default(uint);

            MotorBoard.ExecuteWithDevice(transport =>
            {
                var cmd = new ReadRegCommand(AxisId, regAddr);
                cmd.Executed += (sender, args) =>
                {
                    regVal = BufUtil.ReadUint(cmd.Buffer, 1);
                };
                cmd.Execute(transport);
            });

            return regVal;
        }
    }
}
