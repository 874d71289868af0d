/*
 * Reads one register of an axis by sending the command byte, the AxisId value minus one and the
 * register address. MotorRentator.ReadReg takes 4 bytes from reply offset 1.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class ReadRegCommand : RentatorMotorCommand
    {
        private readonly byte _axisIdx;
        private readonly byte _regAddr;

        public ReadRegCommand(AxisId axisIdx, byte regAddr)
        {
            _axisIdx = (byte)(axisIdx - 1);
            _regAddr = regAddr;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ReadReg);
            t.SendByte(_axisIdx);
            t.SendByte(_regAddr);
        }
    }
}
