/*
 * Sends the command byte followed by one mask byte, passed through unchanged, with no axis index.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class SetGpioModeCommand : RentatorMotorCommand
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
