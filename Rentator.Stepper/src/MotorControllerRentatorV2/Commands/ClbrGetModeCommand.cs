/*
 * Requests one axis's calibration mode by sending the command byte and the AxisId value minus one.
 * MotorRentator.LoadCalibration reads the node count and method from the reply.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class ClbrGetModeCommand : RentatorMotorCommand
    {
        private readonly int _axisId;
        public ClbrGetModeCommand(AxisId axisId)
        {
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ClbrGetMode);
            t.SendByte((byte)_axisId);
        }
    }
}
