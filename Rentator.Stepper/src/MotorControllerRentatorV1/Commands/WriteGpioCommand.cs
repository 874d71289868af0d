/*
 * Sends the WriteGpio opcode, then a mask byte and then a bits byte, in that order; both pass
 * through unchanged.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class WriteGpioCommand : RentatorMotorCommand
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
