/*
 * Sends the ResetStartPos opcode followed by one zero-based axis byte, so only that axis is
 * addressed.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class ResetPosCommand : RentatorMotorCommand
    {
        private readonly int _axisId;

        public ResetPosCommand(AxisId axisId)
        {
            // Channel0 (1) maps to 0, and Unknown (0) gives -1, sent as 255.
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ResetStartPos);
            t.SendByte((byte)_axisId);
        }
    }
}
