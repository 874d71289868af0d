/*
 * The on flag is sent as byte 1 and off as byte 0, after the command byte and the AxisId value
 * minus one. MotorRentator.Power issues this command.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    //Команда включения или выключения драйвера.
    //Запрос содержит номер канала и флаг включения.
    internal class PowerMotorCommand : RentatorMotorCommand 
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
            t.SendByte((byte)(_isOn ? 0x01 : 0x00));
        }
    }

}
