/*
 * Opens a calibration upload for one axis. It sends four single bytes: the command, the AxisId
 * value minus one, the total node count and the method. MotorRentator.SetCalibration sends it
 * before any node chunk.
 */
using System;

namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
  
    internal class ClbrSetModeCommand : RentatorMotorCommand
    {
        private readonly int _axisId;
        private readonly int _nodeCount;
        private CalibrationMethod _method;
        public ClbrSetModeCommand(CalibrationMethod method, int nodeCount, AxisId axisId)
        {
            // Counts above 100 are refused here, before anything is sent, so the count always fits
            // the single byte that SendData writes.
            if(nodeCount > 100)
                throw new ArgumentOutOfRangeException("nodeCount > 100");

            _nodeCount = nodeCount;
            _axisId = (byte)axisId - 1;
            _method = method;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ClbrSetMode);
            t.SendByte((byte)_axisId);
            t.SendByte((byte)_nodeCount);
            t.SendByte((byte)_method);
        }
    }
}
