/*
 * Sends the command byte, then the mask byte, then the bits byte, in that order and with no axis
 * index. Both bytes are passed through unchanged.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class WriteGpioCommand : RentatorMotorCommand
    {
        private readonly byte _mask;
        private readonly byte _bits;

        public WriteGpioCommand(byte mask, byte bits)
        {
            _mask = mask;
            _bits = bits;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.WriteGpio);
            t.SendByte(_mask);
            t.SendByte(_bits);
        }
    }

}
