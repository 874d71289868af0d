/*
 * Requests one register of one axis: the ReadReg opcode, a zero-based axis byte, then the register
 * address byte.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class ReadRegCommand : RentatorMotorCommand
    {
        private readonly byte _axisIdx;
        private readonly byte _regAddr;

        public ReadRegCommand(AxisId axisIdx, byte regAddr)
        {
            // The subtraction is done on the enum, then cast, so Channel2 (3) becomes 2.
            _axisIdx = (byte) (axisIdx - 1);
            _regAddr = regAddr;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ReadReg);
            t.SendByte(_axisIdx);
            // The address is sent as given, for example 0x19, which Reg and Reg6470 name STATUS.
            t.SendByte(_regAddr);
        }
    }
}
