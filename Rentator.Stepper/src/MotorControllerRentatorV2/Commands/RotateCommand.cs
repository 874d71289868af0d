/*
 * Starts rotation of one axis with no step count. It sends the command byte, the AxisId value
 * minus one, and the MoveDirection value as one byte. MotorRentator.Rotate issues it.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class RotateCommand : RentatorMotorCommand
    {
        private readonly MoveDirection _dir;
        private readonly int _axisId;

        public RotateCommand(AxisId axisId, MoveDirection dir)
        {
            _dir = dir;
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.Rotate);
            t.SendByte((byte)_axisId);
            t.SendByte((byte)_dir);
        }
    }
}
