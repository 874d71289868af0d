/*
 * Sends the SetGpioMode opcode followed by the caller's mask byte exactly as given. The code gives
 * no bit any meaning of its own.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class SetGpioModeCommand : RentatorMotorCommand
    {
        private readonly byte _inOutMask;

        public SetGpioModeCommand(byte inOutMask)
        {
            _inOutMask = inOutMask;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetGpioMode);
            t.SendByte(_inOutMask);
        }
    }
}
