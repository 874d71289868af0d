/*
 * Turns the external 5 V output on or off: the SetExt5V opcode, then 1 for on or 0 for off.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class SetExt5VCommand : RentatorMotorCommand
    {
        private readonly bool _onOrOff;

        public SetExt5VCommand(bool onOrOff)
        {
            _onOrOff = onOrOff;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetExt5V);
            // The bool becomes one byte: true sends 1, false sends 0.
            t.SendByte((byte)(_onOrOff ? 1 : 0));
        }
    }
}
