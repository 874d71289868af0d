/*
 * Sets the board's group name: the SetGroup opcode, then the name written by SendStr with length
 * 24. GetBoardNameCommand reads it back with the GetGroup opcode.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class SetGroupCommand : RentatorMotorCommand
    {
        private readonly MotorBoardRentator _board;
        private string _name;

        public SetGroupCommand(string name, MotorBoardRentator board)
        {
            _board = board;
            _name = name;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte) Cmd.SetGroup);
            t.SendStr(_name, 24);
        }
    }
}
