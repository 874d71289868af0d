/*
 * Serializes a whole AxisConfig for one axis into a SetCfg frame. The frame holds a zero-based
 * axis byte, the axis name in a 24-long string field, a packed flags word, position limits, motion
 * values and currents, in a fixed order that must not change. The board's firmware version decides
 * whether an extended block is appended.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class SetConfigCommand : RentatorMotorCommand
    {
        private readonly AxisConfig _cfg;
        private readonly AxisId _chnId;
        /// <summary>
        /// The board is read here only for MajorVersion and MinorVersion, which decide the frame
        /// length.
        /// </summary>
        private readonly MotorBoardRentator _board;

        public SetConfigCommand(AxisConfig cfg, AxisId chnId, MotorBoardRentator board)
        {
            _cfg = cfg;
            _chnId = chnId;
            _board = board;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetCfg);
            // The subtraction is done on the enum before the cast: Channel0 (1) goes out as 0.
            t.SendByte((byte)(_chnId - 1));
            t.SendStr(_cfg.AxisName, 24);
            // Layout: bits 0-4 hold the DC motor, inverted and A/B/C trigger flags; SwitchSource
            // starts at bit 5, StepDivisor at bit 8, ReferenceSwitch1 at bit 11 and
            // ReferenceSwitch2 at bit 13. Nothing is masked, so each value must fit its field.
            // Example: inverted only, S16 (4) and ReferenceSwitch1 A (1) give 0x2 | 0x400 | 0x800
            // = 0xC02.
            uint flags = 0;
            flags |= _cfg.IsDcMotor ? (uint)1 << 0 : 0;
            flags |= _cfg.IsDirectionInverted ? (uint)1 << 1 : 0;
            flags |= _cfg.ATrigger ? (uint)1 << 2 : 0;
            flags |= _cfg.BTrigger ? (uint)1 << 3 : 0;
            flags |= _cfg.CTrigger ? (uint)1 << 4 : 0;
            flags |= (uint)_cfg.SwitchSource << 5;
            flags |= (uint)_cfg.StepDivisor << 8;
            flags |= (uint)_cfg.ReferenceSwitch1 << 11;
            flags |= (uint)_cfg.ReferenceSwitch2 << 13;
            t.SendInt(flags);

            t.SendInt(_cfg.MinPosition);
            t.SendInt(_cfg.MaxPosition);

            // Deceleration goes before Acceleration, and MinSpeed before Speed; the receiver reads
            // these fields by position.
            t.SendInt(_cfg.Deceleration);
            t.SendInt(_cfg.Acceleration);
            t.SendInt(_cfg.MinSpeed);
            t.SendInt(_cfg.Speed);

            // The four currents follow in the order hold, acceleration, deceleration, run.
            t.SendInt(_cfg.HoldCurrent);
            t.SendInt(_cfg.AccelerationCurrent);
            t.SendInt(_cfg.DecelerationCurrent);
            t.SendInt(_cfg.RunCurrent);

            // The extended block is sent only to firmware 0.6 and later, so older firmware gets
            // the shorter frame.
            if (_board.MajorVersion > 0 || _board.MinorVersion >= 6)
            {
                t.SendInt(_cfg.RefRolloutStepCount);
                t.SendShort(_cfg.RefSpeed);
                t.SendShort(_cfg.RefCurrent);
                t.SendShort(_cfg.DelayOnStop);

                // PwmFreq goes out as a single byte, followed by one zero byte and six zero words
                // that complete the extended block.
                t.SendByte((byte) _cfg.PwmFreq);
                t.SendByte(0);
                for (var i = 0; i < 6; i++)
                    t.SendInt(0u);
            }
        }
    }
}
