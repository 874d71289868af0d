/*
 * Sends the GetGpioMode opcode as a single byte, with no mask or axis.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class GetGpioModeCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetGpioMode);
        }
    }
}
