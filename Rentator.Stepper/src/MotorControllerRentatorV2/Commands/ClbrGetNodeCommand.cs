/*
 * Builds a request for a slice of one axis's calibration node table. The constructor checks the
 * slice size and end, and SendData writes the command code, then the axis, start index and count,
 * one byte each.
 */
using System;

namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{
    /// <summary>
    /// Requests up to 20 calibration nodes starting at nodeIdx.
    /// </summary>
    internal class ClbrGetNodeCommand : RentatorMotorCommand
    {
        private readonly int _axisId;
        private readonly int _nodeIdx;
        private readonly int _nodeCount;

        public ClbrGetNodeCommand(int nodeIdx, int nodeCount, AxisId axisId)
        {
            // One reply carries at most 20 nodes.
            if (nodeCount > 20)
                throw new ArgumentOutOfRangeException("nodeCount > 20");

            // For example, nodeIdx 90 with nodeCount 20 ends at 110 and throws, while 80 with 20
            // ends exactly at 100 and passes.
            if (nodeIdx + nodeCount > 100)
                throw new ArgumentOutOfRangeException("nodeIdx + nodeCount > 100");

            _nodeCount = nodeCount;
            _nodeIdx = nodeIdx;
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ClbrGetNode);
            t.SendByte((byte)_axisId);
            t.SendByte((byte)_nodeIdx);
            t.SendByte((byte)_nodeCount);
        }
    }
}
