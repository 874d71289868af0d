/*
 * Shows a Board's version, voltages, ID and name through WinForms data bindings, and drives its
 * eight GPIO pins from three rows of check boxes. Assigning Board rebinds the labels and text
 * boxes. The Set, Read and Write buttons turn a row of boxes into a byte for the board, or spread
 * the board's bytes back over the boxes. Every button does nothing while no board is assigned.
 */
using System;
using System.Windows.Forms;

namespace Rentator.Modbus
{
    /// <summary>
    /// User control to display data of a board or whatever module containing the Board object.
    /// </summary>
    public partial class UcBoard : UserControl
    {
        private Board _board;
        /// <summary>
        /// Each array holds pins 1 to 8 in order, so index i matches bit i of the GPIO bytes.
        /// </summary>
        private CheckBox[] _mode;
        private CheckBox[] _in;
        private CheckBox[] _out;

        public UcBoard()
        {
            InitializeComponent();
            _mode = new CheckBox[] { cbGpioMode1, cbGpioMode2, cbGpioMode3, cbGpioMode4, cbGpioMode5, cbGpioMode6, cbGpioMode7, cbGpioMode8 };
            _in = new CheckBox[] { cbGpioIn1, cbGpioIn2, cbGpioIn3, cbGpioIn4, cbGpioIn5, cbGpioIn6, cbGpioIn7, cbGpioIn8 };
            _out = new CheckBox[] { cbGpioOut1, cbGpioOut2, cbGpioOut3, cbGpioOut4, cbGpioOut5, cbGpioOut6, cbGpioOut7, cbGpioOut8 };
        }

        public Board Board
        {
            get { return _board; }
            set
            {
                _board = value;
                // Assigning null keeps the bindings to the previous board in place.
                if (_board != null)
                {
                    BindData();
                }
            }
        }

        private void BindData()
        {
            // Clearing comes first because adding a second binding for the same control property
            // throws.
            lbBoardVer.DataBindings.Clear();
            lbPowerVoltageValue.DataBindings.Clear();
            lbUsbVoltageValue.DataBindings.Clear();
            tbBoardId.DataBindings.Clear();
            tbBoardName.DataBindings.Clear();
            lbBoardVer.DataBindings.Add("Text", this.Board, "Ver");
            lbPowerVoltageValue.DataBindings.Add("Text", this.Board, "PowerVoltage");
            lbUsbVoltageValue.DataBindings.Add("Text", this.Board, "UsbVoltage");
            tbBoardId.DataBindings.Add("Text", this.Board, "Id");
            tbBoardName.DataBindings.Add("Text", this.Board, "Name");
        }

        private void btnSetGpioMode_Click(object sender, EventArgs e)
        {
            _board?.SetGpioMode(GetByte(_mode));
        }

        private void btnReadGpio_Click(object sender, EventArgs e)
        {
            if (_board == null)
                return;
            byte gpioMode = _board.GetGpioMode();
            ReadGpio(gpioMode);
        }

        private void btnWriteGpio_Click(object sender, EventArgs e)
        {
            if (_board != null)
            {
                _board.WriteGpio(GetByte(_out));
                // Reading back after the write makes both rows show what the board reports.
                byte gpioMode = _board.GetGpioMode();
                ReadGpio(gpioMode);
            }
        }

        /// <summary>
        /// Callers must check that _board is non-null first. Example: gpio 0x05 with mode 0x01
        /// checks In boxes 1 and 3 but only Out box 3, since an Out box needs its mode bit clear.
        /// </summary>
        private void ReadGpio(byte gpioMode)
        {
            byte gpio = _board.ReadGpio();
            for (int i = 0; i < 8; i++)
            {
                _in[i].Checked = (gpio & (0x01 << i)) != 0x00;
                _out[i].Checked = (gpio & (~gpioMode) & (0x01 << i)) != 0x00;
            }
        }

        private byte GetByte(CheckBox[] chks)
        {
            int res = 0x00;
            // Walking from index 7 down leaves index 0 in bit 0: boxes 1 and 3 checked give 0b101,
            // which is 5.
            for (int i = 7; i >= 0; i--)
            {
                res = (res << 1) | (chks[i].Checked ? 1 : 0x00);
            }
            return (byte)res;
        }
    }
}
