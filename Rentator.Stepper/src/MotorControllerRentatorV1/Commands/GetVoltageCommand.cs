/*
 * Sends the GetVoltage opcode byte alone, with no axis or argument bytes.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class GetVoltageCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetVoltage);
        }
    }
}
