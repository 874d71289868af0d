/*
 * Sends the SaveConfig opcode alone; the frame carries no axis index.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class SaveConfigCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte) Cmd.SaveConfig);
        }
    }
}
