namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    /// <summary>
    /// Requests one axis configuration; the reply is parsed by MotorRentator.ParseConfig.
    /// </summary>
    internal class GetAxisConfigCommand : RentatorMotorCommand
    {
        public GetAxisConfigCommand(AxisId axisId)
        {
            // Stores the 0-based wire index, not the AxisId value.
            AxisId = (byte)axisId - 1;
        }

        public int AxisId { get; set; }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetAxisCfg);
            t.SendByte((byte)AxisId);
        }
    }
}
