namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    /// <summary>
    /// Writes name, id, flags and serial settings in one command; the field order must match the
    /// board's layout.
    /// </summary>
    internal class SetBoardConfigCommand : RentatorMotorCommand
    {
        private readonly string _name;
        private readonly string _id;
        private readonly uint _flags;
        private readonly UsartCfg _usartCfg;

        public SetBoardConfigCommand(string name, string id, uint flags, UsartCfg usartCfg)
        {
            _name = name;
            _id = id;
            _flags = flags;
            _usartCfg = usartCfg;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.SetBoardConfig); // set_board_config
            // данные :
            t.SendStr(_name, 24);//– строка до 24 байтов (имя платы, настраиваемый параметр)
            t.SendStr(_id, 24); // – строка до 24 байтов (ID платы, настраиваемый параметр)
            t.SendInt(_flags); // – 4 байта с четко размеченным битовым полем
            // The serial fields use the same order as SetUsartCfgCommand.
            t.SendByte((byte)_usartCfg.Parity);
            t.SendByte(_usartCfg.SlaveAddress); // – байт, настройка : адрес связи/unit id по протоколу RS-485
            t.SendInt(_usartCfg.BaudRate); // – 4 байта : специальное поле, зарезервированное для rs-232/485 интерфейса
            t.SendShort(_usartCfg.Mode); // - 2 байта: специальное поле, зарезервированное для rs-232/485 интерфейса
        }
    }

}
