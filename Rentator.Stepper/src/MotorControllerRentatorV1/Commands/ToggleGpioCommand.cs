/*
 * Sends the ToggleGpio opcode, then one mask byte passed through unchanged.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class ToggleGpioCommand : RentatorMotorCommand
    {
        private readonly byte _mask;

        public ToggleGpioCommand(byte mask)
        {
            _mask = mask;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte) Cmd.ToggleGpio);
            t.SendByte(_mask);
        }
    }
}
