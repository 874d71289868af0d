namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    /// <summary>
    /// Reads whether the board's 5V output is on.
    /// </summary>
    internal class GetExt5VCommand : RentatorMotorCommand // 5V управление
    {
        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetExt5V); // получить состояние 5В на выходе платы
        }
    }
}
