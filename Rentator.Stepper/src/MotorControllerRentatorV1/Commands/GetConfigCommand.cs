/*
 * Builds a two-byte request for one axis's configuration: the GetCfg opcode, then that axis as a
 * zero-based index.
 */
namespace Rentator.Stepper.MotorControllerRentatorV1.Commands
{
    class GetConfigCommand : RentatorMotorCommand
    {
        public GetConfigCommand(AxisId axisId)
        {
            // AxisId starts at Channel0 = 1, so Channel5 (6) sends 5, while Unknown (0) gives -1,
            // which the byte cast sends as 255.
            AxisId = (byte) axisId - 1;
        }

        public int AxisId { get; set; }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.GetCfg);
            t.SendByte((byte)AxisId);
        }
    }
}
