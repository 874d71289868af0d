/*
 * Sends a board-name request made of only the one-byte command code, with no arguments.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    /// <summary>
    /// Requests the board name.
    /// </summary>
    internal class GetBoardNameCommand : RentatorMotorCommand
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetBoardName);
        }
    }
}
