/*
 * Switches one axis's motor power: the Power opcode, a zero-based axis byte, then 1 for on or 0
 * for off.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class PowerMotorCommand : RentatorMotorCommand
    {
        private readonly bool _isOn;
        private readonly int _axisId;

        public PowerMotorCommand(bool isOn, AxisId axisId)
        {
            _isOn = isOn;
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.Power);
            t.SendByte((byte)_axisId);
            // The on/off value is written with SendInt, the same call used for step counts, not
            // with SendByte.
            t.SendInt((byte)(_isOn ? 1 : 0));
        }
    }
}
