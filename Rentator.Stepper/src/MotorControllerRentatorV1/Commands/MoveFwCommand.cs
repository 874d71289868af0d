/*
 * Builds a forward-move frame: the MoveFw opcode, a zero-based axis byte, then the step count
 * written through SendInt.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class MoveFwCommand : RentatorMotorCommand
    {
        private readonly uint _steps;
        private readonly int _axisId;

        public MoveFwCommand(uint steps, AxisId axisId)
        {
            _steps = steps;
            // Channel0 (1) becomes axis byte 0, so the board sees axes numbered from zero.
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte) Cmd.MoveFw);
            t.SendByte((byte) _axisId);
            t.SendInt(_steps);
        }
    }
}
