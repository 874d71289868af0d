/*
 * Writes the serial settings. It sends the command byte, parity and slave address as one byte
 * each, the baud rate in 4 bytes and the mode in 2 bytes. SetBoardConfigCommand ends with the same
 * fields.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    internal class SetUsartCfgCommand : RentatorMotorCommand
    {
        private UsartCfg _usartCfg;

        public SetUsartCfgCommand(UsartCfg usartCfg)
        {
            _usartCfg = usartCfg;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetUsartConfig);

            t.SendByte((byte)_usartCfg.Parity);
            t.SendByte(_usartCfg.SlaveAddress);
            t.SendInt(_usartCfg.BaudRate);
            t.SendShort(_usartCfg.Mode);
        }
    }
}
