/*
 * Sends the ReadGpio opcode byte alone, with no mask or axis.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class ReadGpioCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte) Cmd.ReadGpio);
        }
    }
}
