/*
 * Sends the single GetAxisCount opcode byte, with no axis index and no arguments.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class GetAxisCountCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetAxisCount);
        }
    }
}
