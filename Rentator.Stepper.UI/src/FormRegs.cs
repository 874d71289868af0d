/*
 * Lists one row per member of the Reg enum: its name, its byte value as a two-digit hex address,
 * and the value the axis returns for that address. Setting Axis reads every register at once, and
 * the Read button repeats the read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rentator.Stepper.MotorControllerRentatorV2;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Each register of the V2 register map with the value the axis reads back; Read reads them
    /// again.
    /// </summary>
    public class FormRegs : Form
    {
        private MotorRentator _axis;
        private readonly ListView lvRegs;
        private readonly Button btnRead;

        public FormRegs()
        {
            lvRegs = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvRegs.Columns.Add("Register", 110);
            lvRegs.Columns.Add("Address", 60);
            lvRegs.Columns.Add("Value", 100);
            btnRead = new Button { Dock = DockStyle.Bottom, Text = "Read" };
            btnRead.Click += (sender, e) => ReadRegs();
            Controls.Add(lvRegs);
            Controls.Add(btnRead);
            ClientSize = new Size(300, 460);
            Text = "Registers";
        }

        public MotorRentator Axis
        {
            get { return _axis; }
            set
            {
                _axis = value;
                ReadRegs();
            }
        }

        private void ReadRegs()
        {
            // The list is cleared before the null check, so a null axis leaves an empty list
            // instead of stale rows.
            lvRegs.Items.Clear();
            if (_axis == null)
            {
                return;
            }
            foreach (Reg reg in Enum.GetValues(typeof(Reg)))
            {
                // Makes one ReadReg call per enum member, in the order Enum.GetValues gives, which
                // is sorted by underlying value.
                var value = _axis.ReadReg((byte)reg);
                lvRegs.Items.Add(new ListViewItem(new[] { reg.ToString(), string.Format("0x{0:X2}", (byte)reg), string.Format("0x{0:X}", value) }));
            }
        }
    }
}
