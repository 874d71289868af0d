/*
 * Sends the voltage request byte alone, with no axis index or arguments.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class GetVoltageCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetVoltage);
        }
    }
}
