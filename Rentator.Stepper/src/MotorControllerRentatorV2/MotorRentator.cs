/*
 * Drives one board axis by running command objects through MotorBoard.ExecuteWithDevice and
 * decoding the replies into the shared Config and Status objects. ParseConfig fills Config, and
 * overridden properties such as MaxPosition read Config directly. ParseStatus fills Status and
 * copies it into the base position, sensor and state properties. Calibration nodes travel in
 * chunks of 20: SetCalibration sends the mode and count first, and LoadCalibration reads the mode
 * before fetching the nodes.
 */
using System;
using Common.Logging;
using System.Reflection;
using System.Collections.Generic;
using Rentator.Stepper.MotorControllerRentatorV2.Commands;

namespace Rentator.Stepper.MotorControllerRentatorV2
{

    public class MotorRentator : MotorBase
    {
        private readonly static ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        public MotorRentator(MotorBoardBase motorBoard, AxisId axisId)
            : base(motorBoard, axisId)
        {
            // Only the axis index is set here; the other fields keep their defaults until
            // LoadConfig parses a reply or a setter changes them.
            Config = new AxisConfig { AxisIdx = axisId };
        }

        public override bool IsLeavingTrailer
        {
            get { return false; }
        }

        public override bool IsDcMotor
        {
            get { return Config.IsDcMotor; }
        }

        public override string AxisName
        {
            get { return Config.AxisName; }
        }

        public override long MaxPosition
        {
            get { return Config.MaxPosition; }
        }

        public AxisConfig Config { get; private set; }

        public override bool IsOnline
        {
            get { return base.IsOnline; }
            // Setting false also clears Status.IsOnline, so the status record stops reporting
            // online; setting true leaves Status as it is.
            set
            {
                base.IsOnline = value;
                if (!value)
                    Status.IsOnline = false;
            }
        }
    
        /// <summary>
        /// CurrentPosition is read right after MotorBoard.UpdateState, and the signed difference
        /// picks the direction. For a current position of 100 and a newPos of 40, stepsToMove is
        /// -60, so MoveBackward gets 60. A zero difference sends nothing.
        /// </summary>
        public override void MoveToPosition(int newPos, int speed)
        {
            MotorBoard.UpdateState();
            var currentPos = CurrentPosition;
            if (Log.IsDebugEnabled)
                Log.DebugFormat("MoveToPosition: Board: {0}, Chn: {1}, CurrentPosition = {2}",
                    MotorBoard.BoardId, AxisId, currentPos);

            
            var stepsToMove = newPos - currentPos;
            if (Log.IsDebugEnabled)
                Log.DebugFormat("MoveToPosition: Board: {0}, Chn: {1}, StepsToMove = {2}",
                    MotorBoard.BoardId, AxisId, stepsToMove);

            if (stepsToMove == 0)
                return;

            if (stepsToMove > 0)
                MoveForward(stepsToMove, speed);
            else
                MoveBackward(Math.Abs(stepsToMove), speed);
        }
        
        /// <summary>
        /// The position read here is only logged; the float target goes to the board unchanged
        /// through ClbrMoveCommand.
        /// </summary>
        public void MoveByCalibration(float target)
        {
            MotorBoard.UpdateState();
            var currentPos = CurrentPosition;
            if (Log.IsDebugEnabled)
                Log.DebugFormat("MoveByCalibration: Board: {0}, Chn: {1}, CurrentPosition = {2}",
                    MotorBoard.BoardId, AxisId, currentPos);

            MotorBoard.ExecuteWithDevice(t => new ClbrMoveCommand(AxisId, target).Execute(t));
        }

        public void Rotate(MoveDirection direction)
        {
            MotorBoard.UpdateState();

            if (Log.IsDebugEnabled)
                Log.DebugFormat("Rotate: Board: {0}, Chn: {1}, CurrentPosition = {2}",
                    MotorBoard.BoardId, AxisId, CurrentPosition);
          
            MotorBoard.ExecuteWithDevice(
                t => new RotateCommand(AxisId, direction).Execute(t));
        }

        /// <summary>
        /// Decodes a GetAxisConfigCommand reply. Byte 0 is skipped, and the fields follow from
        /// offset 1 with no gaps, 58 bytes in all up to DcPower. A null or empty reply leaves
        /// Config as it is. Any exception is logged and swallowed, and fields assigned before it
        /// keep their new values.
        /// </summary>
        internal void ParseConfig(byte[] reply)
        {
            try
            {
                if (reply == null || reply.Length == 0)
                    return;

                var offset = 1;

                Config.AxisName = BufUtil.ReadStr(reply, offset, 24);
                offset += 24;

                // Bits 0 to 4 are single flags, followed by a 3-bit field at bit 5, a 4-bit field
                // at bit 8, and 2-bit fields at bits 12 and 14. For example, 0x321 sets IsDcMotor,
                // SwitchSource 1 and StepDivisor 3.
                uint flags = BufUtil.ReadUint(reply, offset);
                offset += 4;
                Config.IsDcMotor = (flags & 0x00000001) != 0;
                Config.IsDirectionInverted = (flags & 0x00000002) != 0;
                Config.ALeftTrigger = (flags & 0x00000004) != 0;
                Config.BRightTrigger = (flags & 0x00000008) != 0;
                Config.CHomeTrigger = (flags & 0x00000010) != 0;
                Config.SwitchSource = (LimitSwicthSource)((flags >> 5) & 0x00000007);
                Config.StepDivisor = (StepDivisor)((flags >> 8) & 0x0000000f);
                Config.ReferenceSwitch1 = (ReferenceSwitch)((flags >> 12) & 0x00000003);
                Config.ReferenceSwitch2 = (ReferenceSwitch)((flags >> 14) & 0x00000003);

                Config.MinPosition = BufUtil.ReadInt(reply, offset);
                offset += 4;

                Config.MaxPosition = BufUtil.ReadInt(reply, offset);
                offset += 4;

                Config.Deceleration = BufUtil.ReadUshort(reply, offset);
                offset += 2;

                Config.Acceleration = BufUtil.ReadUshort(reply, offset);
                offset += 2;

                Config.MinSpeed = BufUtil.ReadUshort(reply, offset);
                offset += 2;

                Config.Speed = BufUtil.ReadUshort(reply, offset);
                offset += 2;

                Config.HoldCurrent = BufUtil.ReadByte(reply, offset);
                offset++;

                Config.RunCurrent = BufUtil.ReadByte(reply, offset);
                offset++;

                Config.RefRolloutStepCount = BufUtil.ReadUint(reply, offset);
                offset += 4;

                Config.RefSpeed = BufUtil.ReadUshort(reply, offset);
                offset += 2;

                Config.RefCurrent = BufUtil.ReadByte(reply, offset);
                offset++;

                Config.DelayOnStop = BufUtil.ReadUshort(reply, offset);
                offset += 2;

                Config.PwmFreq = (PwmId)(BufUtil.ReadByte(reply, offset));
                offset++;

                Config.DcPower = BufUtil.ReadByte(reply, offset);
                offset++;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Decodes one status record starting at offset: a 4-byte flag word and a 4-byte position,
        /// plus 10 more bytes for firmware 0.94 or newer. Exceptions are logged and swallowed, and
        /// values set before the failure remain.
        /// </summary>
        public void ParseStatus(byte[] buffer, int offset)
        {
            try
            {
                if (buffer == null || buffer.Length == 0)
                    return;

                int idx = offset;

                // Bit 4 (0x10) is left for later and goes into Status.IsMoving just before State
                // is chosen.
                var flags = BufUtil.ReadUint(buffer, idx);
                idx += 4;
                Status.IsOnline = (flags & 0x00000001) != 0;
                Status.IsOverCurrent = (flags & 0x00000002) != 0;
                Status.IsUnderVoltage = (flags & 0x00000004) != 0;
                Status.IsOverHeat = (flags & 0x00000008) != 0;
                Status.IsMotorOn = (flags & 0x00000020) != 0;
                Status.IsSignalA = (flags & 0x00000040) != 0;
                Status.IsSignalB = (flags & 0x00000080) != 0;
                Status.IsSignalC = (flags & 0x00000100) != 0;
                Status.IsHomingRequired = (flags & 0x00000200) != 0;
                Status.IsStopTriggered = (flags & 0x00000400) != 0;
                Status.LastMoveDirection = (flags & 0x00000800) != 0
                    ? MoveDirection.Backward : MoveDirection.Forward;
                Status.SwitchRollDirection = (flags & 0x00001000) != 0
                    ? MoveDirection.Backward : MoveDirection.Forward;
                Status.IsRefSearch = (flags & 0x00002000) != 0;
                Status.IsOpenLoad = (flags & 0x00004000) != 0;

                // The raw value is read as unsigned and then cast in C#'s default unchecked
                // context, so 0xFFFFFFFF becomes -1.
                uint pos = BufUtil.ReadUint(buffer, idx);
                idx += 4;
                Status.Pos = (int)pos;

                // Version 0.94 and later appends StgValue (2 bytes), CalibrPos (a 4-byte float)
                // and 2 more bytes. For 0.93 and earlier these bytes are not read, and CalibrPos
                // keeps its previous value.
                if (MotorBoard.MajorVersion >= 1 ||
                    (MotorBoard.MajorVersion == 0 && MotorBoard.MinorVersion >= 94))
                {
                    Status.StgValue = BufUtil.ReadUshort(buffer, idx);
                    idx += 2;

                    Status.CalibrPos = BufUtil.ReadFloat(buffer, idx);
                    idx += 4;

                    BufUtil.ReadUshort(buffer, idx);
                }

                IsOnline = Status.IsOnline;
                IsSensorA = Status.IsSignalA;
                IsSensorB = Status.IsSignalB;
                IsSensorC = Status.IsSignalC;
                IsTrailerTriggered = Status.IsStopTriggered;
                CurrentPosition = Status.Pos;
                CurrentPositionUnit = Status.CalibrPos;
                Status.IsMoving = (flags & 0x00000010) != 0;

                // The checks run in priority order: moving or reference search, then homing
                // required, then any fault or offline flag. An axis that is moving with
                // over-current therefore reports Moving, and Ready means none of these flags is
                // set.
                if (Status.IsMoving || Status.IsRefSearch)
                    State = MotorState.Moving;
                else if (Status.IsHomingRequired)
                    State = MotorState.ResetRequired;
                else if (Status.IsUnderVoltage || Status.IsOverCurrent || Status.IsOverHeat || !Status.IsOnline)
                    State = MotorState.NotReady;
                else
                    State = MotorState.Ready;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// The handler is attached before Execute, so the reply in cfgCmd.Buffer reaches
        /// ParseConfig once the command completes.
        /// </summary>
        public void LoadConfig()
        {
            MotorBoard.ExecuteWithDevice(t =>
            {
                var cfgCmd = new GetAxisConfigCommand(AxisId);
                cfgCmd.Executed += (sender, args) => ParseConfig(cfgCmd.Buffer);
                cfgCmd.Execute(t);
            });
        }

        /// <summary>
        /// Sends Config through SetAxisConfigCommand and then uploads Config.Calibration in a
        /// second ExecuteWithDevice call. It does not call SaveConfig.
        /// </summary>
        public void SetConfig()
        {
            var board = (MotorBoardRentator)MotorBoard;
            MotorBoard.ExecuteWithDevice(t =>
            {
                var cfgCmd = new SetAxisConfigCommand(Config, AxisId, board);
                cfgCmd.Execute(t);
            });

            SaveCalibration();
        }

        /// <summary>
        /// Config.DcPower changes before sending, so the local value is updated even when the
        /// exchange fails; SetSpeed follows the same order.
        /// </summary>
        public void SetDcPower(byte dcPowerPercent)
        {
            Config.DcPower = dcPowerPercent;

            MotorBoard.ExecuteWithDevice(t =>
            {
                var cmd = new SetDcPowerCommand(dcPowerPercent, AxisId);
                cmd.Execute(t);
            });
        }

        public void SetSpeed(ushort speed)
        {
            Config.Speed = speed;

            MotorBoard.ExecuteWithDevice(t =>
            {
                var cmd = new SetSpeedCommand(speed, AxisId);
                cmd.Execute(t);
            });
        }

        public void SaveConfig()
        {
            ((MotorBoardRentator)MotorBoard).SaveConfig();
        }

        public void ResetPos()
        {
            MotorBoard.ExecuteWithDevice(t =>
            {
                var cmd = new FindHomeCommand(AxisId);
                cmd.Execute(t);
            });
        }

        public void Power(bool isOn)
        {
            MotorBoard.ExecuteWithDevice(t =>
            {
                var cmd = new PowerMotorCommand(isOn, AxisId);
                cmd.Execute(t);
            });
        }

        /// <summary>
        /// The Executed handler fills regVal with 4 bytes from reply offset 1. It stays 0 unless
        /// that handler runs, so 0 is returned both for a zero register and when nothing was read.
        /// </summary>
        public uint ReadReg(byte regAddr)
        {
            uint regVal = 0;
            MotorBoard.ExecuteWithDevice(t =>
            {
                var cmd = new ReadRegCommand(AxisId, regAddr);
                cmd.Executed += (sender, args) =>
                {
                    regVal = BufUtil.ReadUint(cmd.Buffer, 1);
                };
                cmd.Execute(t);
            });
            return regVal;
        }

        public void SaveCalibration()
        {
            SetCalibration(Config.Calibration.Nodes, Config.Calibration.Method);
        }

        /// <summary>
        /// All steps share one ExecuteWithDevice call: the mode with the total count, then full
        /// chunks of 20, then the remainder. For 45 nodes, that is nodes 0-19, then 20-39, then 5
        /// nodes from 40. A count that is a multiple of 20, including 0, ends with a chunk of 0
        /// nodes. A failed step logs its statuses and stops the remaining chunks. More than 100
        /// nodes makes the ClbrSetModeCommand constructor throw.
        /// </summary>
        public void SetCalibration(IList<Node> nodes, CalibrationMethod method)
        {
            MotorBoard.ExecuteWithDevice(t =>
            {
                var setModeCmd = new ClbrSetModeCommand(method, nodes.Count, AxisId);
                if (!setModeCmd.Execute(t))
                {
                    Log.Error(string.Format(
                        "ClbrSetModeCommand: exec={0}, transport {1}",
                        setModeCmd.ExecStatus, setModeCmd.TransportStatus));
                    return;
                }

                int portions = nodes.Count / 20;
                var lastPart = nodes.Count % 20;

                int n = 0;
                for (var i = 0; i < portions; i++)
                {
                    var setNodeCmd = new ClbrSetNodeCommand(nodes, n, 20, AxisId);
                    if (!setNodeCmd.Execute(t))
                    {
                        Log.Error(string.Format(
                            "ClbrSetNodeCommand: exec={0}, transport {1}",
                            setNodeCmd.ExecStatus, setNodeCmd.TransportStatus));
                        return;
                    }

                    n += 20;
                }

                var setLastNodeCmd = new ClbrSetNodeCommand(nodes, n, lastPart, AxisId);
                if (!setLastNodeCmd.Execute(t))
                {
                    Log.Error(string.Format(
                        "ClbrSetNodeCommand: exec={0}, transport {1}",
                        setLastNodeCmd.ExecStatus, setLastNodeCmd.TransportStatus));
                    return;
                }
            });
        }

        internal void ParseClbrMode(byte[] buffer)
        {
        }

        /// <summary>
        /// Uses the transport passed in rather than ExecuteWithDevice. The mode reply gives the
        /// node count at offset 1 and the method at offset 2. Nodes is cleared only after that
        /// reply succeeds, then refilled chunk by chunk as in SetCalibration. A failed chunk
        /// returns at once and leaves Nodes partly filled.
        /// </summary>
        internal void LoadCalibration(SerialTransport transport)
        {
            var getClbrCmd = new ClbrGetModeCommand(AxisId);
            if (!getClbrCmd.Execute(transport))
            {
                return;
            }

            var buffer = getClbrCmd.Buffer;
            var offset = 1;

            var nNodesTotal = BufUtil.ReadByte(buffer, offset);
            offset += 1;

            Config.Calibration.Method = (CalibrationMethod)BufUtil.ReadByte(buffer, offset);
            
            var portions = nNodesTotal / 20;
            var lastPart = nNodesTotal % 20;

            ClbrGetNodeCommand nodeCommand;

            var nodeLastIdx = 0;

            Config.Calibration.Nodes.Clear();
            for (var i = 0; i < portions; i++)
            {
                nodeCommand = new ClbrGetNodeCommand(i*20, 20, AxisId);
                if (!nodeCommand.Execute(transport))
                {
                    Log.Error(nodeCommand.ExecStatus);
                    return;
                }
                ParseNodes(nodeCommand.Buffer, nodeLastIdx, 20);
                nodeLastIdx += 20;
            }

            nodeCommand = new ClbrGetNodeCommand(nodeLastIdx, lastPart, AxisId);
            if (!nodeCommand.Execute(transport))
            {
                return;
            }
            ParseNodes(nodeCommand.Buffer, nodeLastIdx, lastPart);
        }

        /// <summary>
        /// Appends cnt nodes in the order received. Byte 0 is skipped, and each node takes 8 bytes,
        /// a 4-byte Step then a float Value, so a cnt of 3 reads bytes 1-8, 9-16 and 17-24.
        /// </summary>
        private void ParseNodes(byte[] buffer, int idx, int cnt)
        {
            var offset = 1;
            for (var i = 0; i < cnt; i++)
            {
                var node = new Node
                {
                    Step = BufUtil.ReadInt(buffer, offset),
                    Value = BufUtil.ReadFloat(buffer, offset + 4)
                };
                offset += 8;
                Config.Calibration.AddNode(node);
            }
        }
    }

}
