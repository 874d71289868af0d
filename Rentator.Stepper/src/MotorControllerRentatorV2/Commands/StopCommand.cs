/*
 * Stops one axis by sending the command byte and the AxisId value minus one; for example, axis
 * value 1 goes out as 0.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class StopCommand : RentatorMotorCommand
    {
        private readonly int _axisId;

        public StopCommand(AxisId axisId)
        {
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.Stop);
            t.SendByte((byte)_axisId);
        }
    }
}
