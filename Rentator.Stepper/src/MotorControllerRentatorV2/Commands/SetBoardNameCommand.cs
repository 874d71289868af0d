/*
 * Sets the board name by sending the command byte and then the name string through SendStr with a
 * length of 24.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class SetBoardNameCommand : RentatorMotorCommand
    {
        private readonly MotorBoardRentator _board;
        private string _name;

        public SetBoardNameCommand(string name, MotorBoardRentator board)
        {
            _board = board;
            _name = name;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetBoardName);

            t.SendStr(_name, 24);
        }
    }
}
