/*
 * Requests a backward move of a step count on one axis. It sends the command byte, the AxisId
 * value minus one, and the count as 4 bytes through SendInt. The count is unsigned, so only the
 * command byte sets the direction.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class MoveBwCommand : RentatorMotorCommand
    {
        private readonly uint _steps;
        private readonly int _axisId;
        

        public MoveBwCommand(uint steps, AxisId axisId)
        {
            _steps = steps;
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            //0x06 – move_bw
            //0x05 – move_fw

            t.SendByte((byte)Cmd.MoveBw);// move reverse
            t.SendByte((byte)_axisId);
            t.SendInt(_steps);
        }
    }
}
