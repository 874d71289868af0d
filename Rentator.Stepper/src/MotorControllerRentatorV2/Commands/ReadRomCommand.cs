/*
 * Requests a block of board ROM. It sends the command byte, a 2-byte start address through
 * SendShort and a one-byte length, so one request asks for at most 255 bytes.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class ReadRomCommand : RentatorMotorCommand
    {
        private readonly ushort _address;
        private readonly byte _size;

        public ReadRomCommand(ushort address, byte size)
        {
            _address = address;
            _size = size;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ReadRom);
            t.SendShort(_address);
            t.SendByte(_size);
        }
    }
}
