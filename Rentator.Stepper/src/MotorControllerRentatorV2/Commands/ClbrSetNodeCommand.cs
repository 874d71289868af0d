/*
 * Carries one chunk of calibration nodes for one axis, at most 20 per message.
 * MotorRentator.SetCalibration cuts a node list into these chunks after sending
 * ClbrSetModeCommand.
 */
using System;
using System.Collections.Generic;

namespace Rentator.Stepper.MotorControllerRentatorV2.Commands
{ 
    internal class ClbrSetNodeCommand : RentatorMotorCommand
    {
        /// <summary>
        /// Kept by reference and read only in SendData, so edits made to the list before sending
        /// appear in the message.
        /// </summary>
        private readonly IList<Node> _nodes;
        private readonly int _axisId;
        private readonly int _nodeIdx;
        private readonly int _nodeCount;

        public ClbrSetNodeCommand(IList<Node> nodes, int nodeIdx, 
            int nodeCount, AxisId axisId)
        {
            if (nodeCount > 20)
                throw new ArgumentOutOfRangeException("nodeCount > 20");

            // The chunk may not end past node 100, the same ceiling ClbrSetModeCommand uses; for
            // example, nodeIdx 90 with count 20 throws.
            if (nodeIdx + nodeCount > 100)
                throw new ArgumentOutOfRangeException("nodeIdx + nodeCount > 100");

            _nodes = nodes;
            _nodeIdx = nodeIdx;
            _nodeCount = nodeCount;
            _axisId = (byte)axisId - 1;
        }

        protected override void SendData(Sm5DcTransport t)
        {
            t.SendByte((byte)Cmd.ClbrSetNode);
            t.SendByte((byte)_axisId);
            t.SendByte((byte)_nodeIdx);
            t.SendByte((byte)_nodeCount);
            // Each node adds 8 bytes: its Step as 4 bytes, then its Value as a float. With nodeIdx
            // 40 and count 20, nodes 40 to 59 go out, so the list must hold nodeIdx + nodeCount
            // items at send time.
            for (int i = _nodeIdx; i < _nodeIdx + _nodeCount; i++)
            {
                t.SendInt((uint)_nodes[i].Step);
                t.SendFloat(_nodes[i].Value);
            }
        }
    }
}
