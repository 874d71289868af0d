/*
 * Sends a move to a float target for one axis. The payload is the command byte, the AxisId value
 * minus one, and then the target through SendFloat.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class ClbrMoveCommand : RentatorMotorCommand
    {
        private readonly float _target;
        private readonly int _axisId;
        public ClbrMoveCommand(AxisId axisId, float target)
        {
            _target = target;
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ClbrMove);
            t.SendByte((byte)_axisId);
            t.SendFloat(_target);
        }
    }
}
