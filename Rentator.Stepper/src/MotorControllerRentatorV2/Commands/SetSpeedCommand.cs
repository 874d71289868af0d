/*
 * Sets one axis's current speed. It sends the command byte, the AxisId value minus one, and the
 * speed as 2 bytes through SendShort. MotorRentator.SetSpeed also stores it in Config.Speed.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{

    internal class SetSpeedCommand : RentatorMotorCommand
    {
        private readonly int _axisId;
        private ushort _speed;

        public SetSpeedCommand(ushort speed, AxisId axisId)
        {
            _axisId = (byte)axisId - 1;
            _speed = speed;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetCurSpeed);
            t.SendByte((byte)_axisId);

            t.SendShort(_speed);
        }
    }

}
