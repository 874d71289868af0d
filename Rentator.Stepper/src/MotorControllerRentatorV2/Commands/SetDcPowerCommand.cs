/*
 * Sets one axis's DC power level. It sends the command byte, the AxisId value minus one, and then
 * the percentage as one raw byte. MotorRentator.SetDcPower writes Config.DcPower before sending
 * it.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class SetDcPowerCommand : RentatorMotorCommand
    {
        private readonly int _axisId;
        private byte _dcPowerPercent;

        public SetDcPowerCommand(byte dcPowerPercent, AxisId axisId)
        {
            _axisId = (byte)axisId - 1;
            _dcPowerPercent = dcPowerPercent;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetDcPower);
            t.SendByte((byte)_axisId);

            t.SendByte(_dcPowerPercent);
        }
    }

}
