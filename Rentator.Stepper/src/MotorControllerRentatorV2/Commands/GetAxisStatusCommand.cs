/*
 * Sends the command byte and then AxisId, which holds the constructor's axis value minus one. A
 * later assignment must use that reduced form, for example 2 for axis value 3.
 */
namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    /// <summary>
    /// Requests one axis status record, parsed by MotorRentator.ParseStatus.
    /// </summary>
    internal class GetAxisStatusCommand : RentatorMotorCommand
    {
        public GetAxisStatusCommand(AxisId axisId)
        {
            AxisId = (byte)axisId - 1;
        }

        public int AxisId { get; set; }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetAxisStatus);
            t.SendByte((byte)AxisId);
        }
    }
}
