/*
 * Sends the command byte and then one mask byte, unchanged, with no axis index; the mask alone
 * selects what is toggled.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class ToggleGpioCommand : RentatorMotorCommand
    {
        private readonly byte _mask;

        public ToggleGpioCommand(byte mask)
        {
            _mask = mask;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ToggleGpio);
            t.SendByte(_mask);
        }
    }
}
