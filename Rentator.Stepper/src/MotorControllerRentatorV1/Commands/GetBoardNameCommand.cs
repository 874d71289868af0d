/*
 * Sends only the GetGroup opcode byte, with no axis or argument bytes.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class GetBoardNameCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetGroup);
        }
    }
}
