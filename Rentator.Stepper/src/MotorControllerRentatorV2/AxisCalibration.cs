/*
 * Keeps an ordered list of calibration nodes for one axis, each pairing a step position with a
 * float value, plus the calibration method. Nodes are added one at a time up to a cap of 100,
 * removed by index or by value, or replaced as a whole set. Copies get their own list, so edits to
 * a copy never reach the source.
 */
using System;
using System.Collections.Generic;

namespace Rentator.Stepper.MotorControllerRentatorV2
{
    public class AxisCalibration
    {
        private byte _nodeCount;
        private List<Node> _nodes = new List<Node>();
        public AxisCalibration()
        {
            this._nodes = new List<Node>();
        }
        /// <summary>
        /// Node is a struct, so copying the list duplicates every node and the copy shares no state
        /// with the source.
        /// </summary>
        public AxisCalibration(AxisCalibration calibration)
        {
            this.Method = calibration.Method;
            this.NodeCount = calibration.NodeCount;
            this._nodes = new List<Node>(calibration._nodes);
        }

        /// <summary>
        /// Always reports the length of the live list; values assigned here are discarded.
        /// </summary>
        public byte NodeCount
        {
            get { return (byte)this._nodes.Count; }
            set { }
        }

        public CalibrationMethod Method { get; set; }

        public List<Node> Nodes
        {
            get { return this._nodes; }
            set { this._nodes = value != null ? new List<Node>(value) : new List<Node>(); }
        }

        public void AddNode(Node node)
        {
            if (this.NodeCount >= 100)
            {
                throw new ApplicationException("Only 100 nodes available");
            }

            this._nodes.Add(node);
        }

        public void RemoveNode(int idx)
        {
            this._nodes.RemoveAt(idx);
        }

        public void RemoveNode(Node node)
        {
            // Node equality compares Step and Value, so the first node equal in both is removed; a
            // node with no match leaves the list unchanged.
            var idx = this._nodes.IndexOf(node);
            if (idx == -1)
            {
                return;
            }
            this.RemoveNode(idx);
        }

        public AxisCalibration CreateCopy()
        {
            return new AxisCalibration(this);
        }

        public void SetNodes(IEnumerable<Node> newPoints)
        {
            this._nodes = new List<Node>(newPoints);
        }
    }

    [System.Diagnostics.DebuggerDisplay("S:{Step}, V:{Value}")]
    public struct Node
    {
        public int Step { get; set; }

        public float Value { get; set; }
    }
}
