/*
 * Sends the Stop opcode followed by one zero-based axis byte, so only that axis is addressed.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class StopCommand : RentatorMotorCommand
    {
        private readonly int _axisId;

        public StopCommand(AxisId axisId)
        {
            // Channel0 (1) becomes 0, and Unknown (0) becomes -1, sent as 255.
            _axisId =(byte) axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.Stop);
            t.SendByte((byte)_axisId);
        }
    }
}
