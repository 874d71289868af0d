/*
 * Edits a motor axis calibration as a list of step/value nodes, shown in a grid and drawn on the
 * chart. Setting Motor builds a working AxisCalibration from the motor's configured calibration,
 * hooks the motor's PropertyChanged and fills the grid. Later edits (set, delete, open from CSV,
 * method change) go to that working object, and each one redraws through FillReperGrid or
 * ShowCalibration. Commit writes the nodes and method back to the motor configuration, and Restore
 * rebuilds the working object from it. Motor property changes copy the current position into the
 * position box on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Rentator.Stepper.MotorControllerRentatorV2;
using CsvHelper;

namespace Rentator.Stepper.UI
{
    public partial class UcCalibrationEditor : UserControl
    {
        private MotorRentator _motor;
        /// <summary>
        /// Working calibration that every edit changes; the motor's configuration sees the edits
        /// only after Commit.
        /// </summary>
        private AxisCalibration _calibration;
        /// <summary>
        /// Set while LoadData selects the method, so cmbMethod_SelectedIndexChanged does not write
        /// back into _calibration or redraw the chart during loading.
        /// </summary>
        private bool _isLoading;

        public UcCalibrationEditor()
        {
            this.InitializeComponent();
            // Unhooks the motor event when the control is disposed, so the motor no longer calls
            // into a disposed control.
            this.Disposed += (sender, args) =>
            {
                if (this.ucMotor1.Motor != null)
                {
                    this.ucMotor1.Motor.PropertyChanged -= this.Motor_PropertyChanged;
                }
            };
            // The designer items are replaced here. The combo index is cast straight to
            // CalibrationMethod in both directions, so these four entries must stay in the enum's
            // order.
            this.cmbMethod.Items.Clear();
            this.cmbMethod.Items.Add("None");
            this.cmbMethod.Items.Add("Piecewise linear");
            this.cmbMethod.Items.Add("Robust spline");
            this.cmbMethod.Items.Add("Point set");
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MotorRentator Motor
        {
            get => this._motor;
            set
            {
                // LoadData subscribes to the new motor, so the previous one is let go first.
                if (this.ucMotor1.Motor != null)
                {
                    this.ucMotor1.Motor.PropertyChanged -= this.Motor_PropertyChanged;
                }
                this._motor = value;
                // Built even when value is null, so _calibration is never null after this setter
                // runs.
                this._calibration = new AxisCalibration(value?.Config.Calibration);
                this.ucMotor1.Motor = value;
                this.LoadData();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private Node SelectedPoint
        {
            get
            {
                // Mono selects a row the grid adds before the row holds its values, so that row
                // counts as no selection too.
                if (this.dgvRepers.SelectedRows.Count == 0
                    || this.dgvRepers.SelectedRows[0].Cells[this.clReper.Index].Value == null)
                {
                    return new Node();
                }
                // The hidden clReper column holds the Node itself, so the selection maps back to
                // the exact node object without parsing the visible cells.
                return (Node)this.dgvRepers.SelectedRows[0].Cells[this.clReper.Index].Value;
            }
        }

        public void Commit()
        {
            // Uses Motor without a check, so this is only meaningful after Motor has been set.
            this.Motor.Config.Calibration.SetNodes(this._calibration.Nodes);
            this.Motor.Config.Calibration.Method = (CalibrationMethod)this.cmbMethod.SelectedIndex;
        }

        private void LoadData()
        {
            if (this.ucMotor1.Motor != null)
            {
                this.ucMotor1.Motor.PropertyChanged += this.Motor_PropertyChanged;
            }
            this._isLoading = true;
            try
            {
                this.cmbMethod.SelectedIndex = (int)this._calibration.Method;
                this.FillReperGrid();
            }
            finally
            {
                this._isLoading = false;
            }
        }

        private void Motor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // BeginInvoke queues CopyPosition on the thread that owns the control, so the handler
            // never touches nudPos directly. Any property change triggers a copy, not just
            // position changes.
            this.BeginInvoke(new Action(this.CopyPosition));
        }

        private void CopyPosition()
        {
            if (this.ucMotor1.Motor != null)
            {
                this.nudPos.Value = this.ucMotor1.Motor.CurrentPosition;
            }
        }

        private void FillReperGrid()
        {
            // The selected node, row index and scroll position are read before Rows.Clear, because
            // clearing loses them.
            Node selPoint = this.SelectedPoint;
            int rowIndex = -1;
            if (this.dgvRepers.SelectedRows.Count > 0)
            {
                rowIndex = this.dgvRepers.SelectedRows[0].Index;
            }
            int firstDisplayedRow = this.dgvRepers.FirstDisplayedScrollingRowIndex;
            this.dgvRepers.Rows.Clear();
            this.dgvRepers.SuspendLayout();
            foreach (Node node in this._calibration.Nodes)
            {
                int addedRow = this.dgvRepers.Rows.Add(node, node.Step, node.Value);
                // A row holding a node equal to the earlier selection wins over the old index, so
                // the selection follows a node after sorting moves it.
                if (selPoint.Equals(node))
                {
                    rowIndex = addedRow;
                }
            }
            if (rowIndex >= 0 && rowIndex < this.dgvRepers.RowCount)
            {
                this.dgvRepers.Rows[rowIndex].Selected = true;
            }
            else if (rowIndex >= this.dgvRepers.RowCount && this.dgvRepers.RowCount > 0)
            {
                this.dgvRepers.Rows[this.dgvRepers.RowCount - 1].Selected = true;
            }
            if (firstDisplayedRow >= 0 && firstDisplayedRow < this.dgvRepers.RowCount)
            {
                this.dgvRepers.FirstDisplayedScrollingRowIndex = firstDisplayedRow;
            }
            this.dgvRepers.ResumeLayout();
            this.ucChart.ShowCalibration(this._calibration, Color.Indigo);
        }

        private void dgvRepers_SelectionChanged(object sender, EventArgs e)
        {
            var pnt = this.SelectedPoint;
            // With no selection, SelectedPoint returns a new Node, so the editors take that node's
            // fields.
            nudPos.Value = pnt.Step;
            nudWl.Value = (decimal)pnt.Value;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Finds a node whose value matches the entered value or whose step equals the entered
            // position. A match is replaced rather than duplicated, so each step appears at most
            // once from this path.
            int existingIndex = this._calibration.Nodes.FindIndex(
                (p) => (Math.Abs(p.Value - (float)this.nudWl.Value) < 3e-45f)
                    || (p.Step == (float)this.nudPos.Value));
            Node node = new Node
            {
                Step = (int)this.nudPos.Value,
                Value = (float)this.nudWl.Value
            };
            if (existingIndex == -1)
            {
                this._calibration.AddNode(node);
            }
            else
            {
                this._calibration.Nodes[existingIndex] = node;
            }
            // Keeps nodes in ascending step order. For example, steps 100 and 300 plus a new 200
            // give 100, 200, 300 in the grid and on the chart.
            this._calibration.Nodes.Sort((p1, p2) => p1.Step.CompareTo(p2.Step));
            this.FillReperGrid();
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // Asks only when there is something to delete; the selected node from the grid is the
            // one removed.
            if (this._calibration.NodeCount > 0
                && MessageBox.Show(this, "Are you sure you want to delete selected point?",
                    "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)
                    == DialogResult.Yes)
            {
                this._calibration.RemoveNode(this.SelectedPoint);
                this.FillReperGrid();
            }
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            if (this.dgvRepers.RowCount <= 0)
                return;
            if (MessageBox.Show(this, "Are you sure you want to delete ALL points?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)
                == DialogResult.Yes)
            {
                this._calibration.Nodes.Clear();
                this.FillReperGrid();
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this,
                "Are you sure you want to restore original points?",
                "Warning", MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) ==
                DialogResult.Yes)
            {
                // Throws away all uncommitted edits, including a changed method, by rebuilding
                // from the motor's configuration.
                this._calibration = new AxisCalibration(this.Motor.Config.Calibration);
                this.FillReperGrid();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.SavePoints(this.saveFileDialog.FileName);
            }
        }

        private void SavePoints(string fileName)
        {
            // Deleting first means a shorter list never leaves old rows at the end of the file.
            if (File.Exists(fileName)) File.Delete(fileName);
            using (StreamWriter writer = File.CreateText(fileName))
            {
                var csv = new CsvWriter(writer);
                // Invariant culture writes the float with a '.' decimal mark whatever the system
                // locale is, matching the invariant parse in LoadPoints.
                csv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                csv.Configuration.QuoteAllFields = true;
                csv.Configuration.Delimiter = ";";
                // Written straight to the writer before any record, so it becomes the first line,
                // which LoadPoints detects and skips.
                writer.WriteLine("sep=;");
                foreach (var point in this._calibration.Nodes)
                {
                    csv.WriteField(point.Step);
                    csv.WriteField(point.Value);
                    csv.NextRecord();
                }
                writer.Flush();
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadPoints(this.openFileDialog.FileName);
            }
        }

        private void LoadPoints(string fileName)
        {
            try
            {
                var points = new List<Node>();
                // The first line is read on its own to see whether the file starts with Excel's
                // "sep=" line. The file is then reopened and that line skipped before CsvReader
                // starts.
                bool csvMode = false;
                using (var file = File.OpenText(fileName))
                {
                    var firstLine = file.ReadLine();
                    if (!String.IsNullOrEmpty(firstLine))
                    {
                        csvMode = firstLine.StartsWith("sep", StringComparison.OrdinalIgnoreCase);
                    }
                }
                using (var file = File.OpenText(fileName))
                {
                    if (csvMode)
                    {
                        file.ReadLine();
                    }
                    var csv = new CsvReader(file);
                    csv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                    csv.Configuration.Encoding = Encoding.UTF8;
                    csv.Configuration.Delimiter = ";";
                    // Each row is read as step in field 0 and value in field 1, the same order
                    // SavePoints writes.
                    csv.Configuration.HasHeaderRecord = false;
                    while (csv.Read())
                    {
                        var point = new Node
                        {
                            Step = csv.GetField<int>(0),
                            Value = csv.GetField<float>(1)
                        };
                        points.Add(point);
                    }
                }
                // Reached only if every row parsed, so a bad file leaves the working calibration
                // unchanged.
                this._calibration.SetNodes(points);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, $"Error '{ex.Message}' while reading file '{fileName}'.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips the redraw, since nothing changed.
                return;
            }
            this.FillReperGrid();
        }

        private void cmbMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isLoading)
                return;
            // Changes only the working calibration; the chart is redrawn without rebuilding the
            // grid because the nodes did not change.
            this._calibration.Method = (CalibrationMethod)this.cmbMethod.SelectedIndex;
            this.ucChart.ShowCalibration(this._calibration, Color.Indigo);
        }
    }
}
