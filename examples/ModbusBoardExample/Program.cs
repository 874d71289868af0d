// Example of the Rentator.Modbus controls: a driver board on Modbus TCP shown by a UcBoard and one
// UcDrive per axis, refreshed on a timer. Usage: ModbusBoardExample <host> <port> [slaveAddress]
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using NModbus;
using Rentator.Modbus;

namespace ModbusBoardExample
{
    public static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var client = new TcpClient(args[0], int.Parse(args[1])) { ReceiveTimeout = 2000 };
            var board = new Board
            {
                SlaveAddress = args.Length > 2 ? byte.Parse(args[2]) : (byte)1,
                ModbusMaster = new ModbusTcpMaster(client),
            };
            // The first read gives the axis count, so the drives can be laid out.
            board.UpdateState();
            Application.Run(CreateForm(board));
        }

        public static Form CreateForm(Board board)
        {
            var form = new Form { Text = "Плата Modbus", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            panel.Controls.Add(Follow(new UcBoard { Board = board }, board));
            for (var i = 0; i < board.AxisCount; i++)
                panel.Controls.Add(Follow(new UcDrive { Board = board, Status = board.Status[i], AxisIdx = (byte)i, Title = $"Ось {i + 1}" }, board.Status[i]));
            form.Controls.Add(panel);
            var timer = new Timer { Interval = 200, Enabled = true };
            timer.Tick += (s, e) =>
            {
                try
                {
                    board.UpdateState();
                }
                catch (Exception ex)
                {
                    form.Text = ex.Message;
                }
            };
            form.FormClosed += (s, e) => timer.Dispose();
            return form;
        }

        /// <summary>
        /// Mono's simple bindings follow XxxChanged events only, not INotifyPropertyChanged: the
        /// control's bindings to the source are re-read when the source announces a change.
        /// </summary>
        private static Control Follow(Control control, INotifyPropertyChanged source)
        {
            source.PropertyChanged += (s, e) =>
            {
                foreach (var binding in Bindings(control))
                    if (binding.DataSource == s && binding.BindingMemberInfo.BindingField == e.PropertyName)
                        binding.ReadValue();
            };
            return control;
        }

        private static IEnumerable<Binding> Bindings(Control control) =>
            control.DataBindings.Cast<Binding>().Concat(control.Controls.Cast<Control>().SelectMany(Bindings));
    }
}
