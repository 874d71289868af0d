/*
 * Requests a forward move of a step count on one axis. It sends the command byte, the AxisId value
 * minus one, and the unsigned count as 4 bytes through SendInt.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class MoveFwCommand : RentatorMotorCommand
    {
        private readonly uint _steps;
        private readonly int _axisId;

        public MoveFwCommand(uint steps, AxisId axisId)
        {
            _steps = steps;
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.MoveFw);// move forward
            t.SendByte((byte)_axisId);
            t.SendInt(_steps);
        }
    }
}
