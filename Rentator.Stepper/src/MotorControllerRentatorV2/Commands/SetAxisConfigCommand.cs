/*
 * Serializes an axis configuration into the SetAxisCfg request: command byte, a zero-based axis
 * index, a 24-byte name, a packed flags word, then fixed-width numeric fields in a fixed order.
 * The byte order and field widths here define the request layout, so reordering or resizing any
 * send changes what the board receives.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class SetAxisConfigCommand : RentatorMotorCommand
    {
        private readonly AxisConfig _cfg;
        private readonly AxisId _chnId;
        private readonly MotorBoardRentator _board;

        public SetAxisConfigCommand(AxisConfig cfg, AxisId chnId, MotorBoardRentator board)
        {
            _cfg = cfg;
            _chnId = chnId;
            _board = board;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetAxisCfg);
            // AxisId is 1-based and the wire index is 0-based, so AxisId 1 is sent as 0.
            t.SendByte((byte) (_chnId - 1));
            t.SendStr(_cfg.AxisName, 24);
            uint val = 0;
            // Bits 0-4 hold the booleans. The enums are shifted to bits 5, 8, 12 and 14 without
            // masking, so a value wider than its slot spills into the next field's bits.
            val |= _cfg.IsDcMotor ? 1u : 0;
            val |= (_cfg.IsDirectionInverted ? 1u : 0) << 1;
            val |= (_cfg.ALeftTrigger ? 1u : 0) << 2;
            val |= (_cfg.BRightTrigger ? 1u : 0) << 3;
            val |= (_cfg.CHomeTrigger ? 1u : 0) << 4;
            val |= ((uint) _cfg.SwitchSource) << 5;
            val |= ((uint) _cfg.StepDivisor) << 8;
            val |= ((uint) _cfg.ReferenceSwitch1) << 12;
            val |= ((uint) _cfg.ReferenceSwitch2) << 14;            
            t.SendInt(val);
            t.SendInt((uint)_cfg.MinPosition);
            t.SendInt((uint)_cfg.MaxPosition);
            t.SendShort(_cfg.Deceleration);
            t.SendShort(_cfg.Acceleration);
            t.SendShort(_cfg.MinSpeed);
            t.SendShort(_cfg.Speed);
            // Currents are sent as one byte, keeping only the low 8 bits, so 300 would be sent as
            // 44.
            t.SendByte((byte)_cfg.HoldCurrent);
            t.SendByte((byte) _cfg.RunCurrent);
            t.SendInt(_cfg.RefRolloutStepCount);
            t.SendShort(_cfg.RefSpeed);
            t.SendByte(_cfg.RefCurrent);
            t.SendShort(_cfg.DelayOnStop);
            t.SendByte((byte) _cfg.PwmFreq);
            t.SendByte(_cfg.DcPower);
        }        
    }
}
