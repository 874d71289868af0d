/*
 * Writes part of a byte array into board ROM. It sends the command byte, a 2-byte start address, a
 * one-byte count, and then that many bytes taken from index onward.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class WriteRomCommand : RentatorMotorCommand
    {
        private readonly ushort _address;
        private readonly byte[] _data;
        private readonly int _index;
        private readonly byte _count;

        public WriteRomCommand(ushort address, byte[] data, int index, byte count)
        {
            _address = address;
            _data = data;
            _index = index;
            _count = count;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.WriteRom);
            t.SendShort(_address);
            t.SendByte(_count);
            // The array is read at send time, so it must hold index + count bytes then; for index
            // 32 and count 16, bytes 32 to 47 are sent.
            t.SendBuffer(_data, _index, _count);
        }
    }
}
