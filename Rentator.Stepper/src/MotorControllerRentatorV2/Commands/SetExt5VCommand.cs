/*
 * Sends the command byte and then 1 for on or 0 for off. No axis index is sent, so the command
 * applies to the board as a whole.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class SetExt5VCommand : RentatorMotorCommand // 5V управление
    {
        private readonly bool _onOrOff;

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetExt5V);
            t.SendByte(_onOrOff ? (byte)1 : (byte)0);
        }

        public SetExt5VCommand(bool onOrOff)
        {
            _onOrOff = onOrOff;
        }
    }
}
