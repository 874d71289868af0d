/*
 * Asks one axis to search for home by sending the command byte and the AxisId value minus one.
 * MotorRentator.ResetPos issues it.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class FindHomeCommand : RentatorMotorCommand
    {
        private readonly int _axisId;

        public FindHomeCommand(AxisId axisId)
        {
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.FindHome);
            t.SendByte((byte)_axisId);
        }
    }
}
