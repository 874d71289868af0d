/*
 * Sends the GetExt5V opcode byte alone, with no axis or argument bytes.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class GetExt5VCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetExt5V);
        }
    }
}
