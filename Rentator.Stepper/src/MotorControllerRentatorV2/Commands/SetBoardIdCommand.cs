/*
 * Sets the board ID by sending the command byte and then the id string through SendStr with a
 * length of 24.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class SetBoardIdCommand : RentatorMotorCommand
    {
        private readonly MotorBoardRentator _board;
        private string _id;

        public SetBoardIdCommand(string id, MotorBoardRentator board)
        {           
            _board = board;
            _id = id;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetBoardId);
            t.SendStr(_id, 24);
        }
    }
}
