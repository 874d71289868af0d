/*
 * Sets the board's identifier string: the SetId opcode, then the id written by SendStr with length
 * 24. GetIdCommand reads it back with the GetId opcode.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class SetIdCommand : RentatorMotorCommand
    {
        private readonly MotorBoardRentator _board;
        private string _id;

        public SetIdCommand(string id, MotorBoardRentator board)
        {
            _board = board;
            _id = id;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte) Cmd.SetId);
            t.SendStr(_id, 24);
        }
    }
}
