/*
 * Builds a two-byte status request for one axis: the GetAxisStatus opcode, then that axis as a
 * zero-based index.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class GetStatusCommand : RentatorMotorCommand
    {
        public GetStatusCommand(AxisId axisId)
        {
            // One is subtracted because Channel0 is 1: Channel2 (3) sends 2, and Unknown (0)
            // becomes -1, sent as 255.
            AxisId = (byte) axisId - 1;
        }

        public int AxisId { get; set; }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetAxisStatus);
            t.SendByte((byte)AxisId);
        }
    }
}
