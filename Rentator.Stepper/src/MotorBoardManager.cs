using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common.Logging;
using V2Commands = Rentator.Stepper.MotorControllerRentatorV2.Commands;

namespace Rentator.Stepper
{
    public class BoardListChangedArgs : EventArgs
    {
    }

    /// <summary>
    /// Finds the boards on the USB serial ports, follows ports coming and going, and polls the
    /// active board.
    /// </summary>
    public class MotorBoardManager
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private const int PollPeriod = 250;
        private const int ScanPeriod = 1000;

        // Boards by port name; ports that answered but are no board stay out until they go away.
        private readonly Dictionary<string, MotorBoardBase> _boards = new Dictionary<string, MotorBoardBase>();
        private readonly HashSet<string> _notBoards = new HashSet<string>();
        private Thread _thread;

        private MotorBoardManager()
        {
        }

        public static MotorBoardManager Instance { get; } = new MotorBoardManager();

        public event EventHandler<BoardListChangedArgs> BoardListChanged;

        /// <summary>
        /// Finds the boards present now, then starts watching in the background.
        /// </summary>
        public void Init()
        {
            lock (_boards)
            {
                if (_thread != null)
                    return;

                Scan();
                _thread = new Thread(Watch) { IsBackground = true, Name = "MotorBoardManager" };
                _thread.Start();
            }
        }

        public IEnumerable<MotorBoardBase> GetBoards()
        {
            lock (_boards)
            {
                return _boards.OrderBy(b => b.Key).Select(b => b.Value).ToList();
            }
        }

        private void Watch()
        {
            var nextScan = DateTime.UtcNow;
            while (true)
            {
                Thread.Sleep(PollPeriod);
                try
                {
                    if (DateTime.UtcNow >= nextScan)
                    {
                        nextScan = DateTime.UtcNow.AddMilliseconds(ScanPeriod);
                        bool changed;
                        lock (_boards)
                        {
                            changed = Scan();
                        }

                        if (changed)
                            BoardListChanged?.Invoke(this, new BoardListChangedArgs());
                    }

                    foreach (var board in GetBoards().Where(b => b.IsActive && b.IsOnline))
                        board.UpdateState();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// Drops the boards whose port is gone and adds the boards on new ports. True when the list
        /// changed.
        /// </summary>
        private bool Scan()
        {
            var ports = UsbDeviceWatcher.ComPorts;
            var changed = false;
            _notBoards.IntersectWith(ports);

            foreach (var port in _boards.Keys.Except(ports).ToList())
            {
                _boards[port].IsOnline = false;
                _boards.Remove(port);
                changed = true;
            }

            foreach (var port in ports.Where(p => !_boards.ContainsKey(p) && !_notBoards.Contains(p)))
            {
                var board = CreateBoard(port);
                if (board != null)
                {
                    _boards[port] = board;
                    changed = true;
                }
            }

            return changed;
        }

        /// <summary>
        /// V2 firmware knows GetBoardConfig and V1 answers it with InvalidCmd. A port that does not
        /// answer yet (a board still starting) is asked again on the next scan.
        /// </summary>
        private MotorBoardBase CreateBoard(string port)
        {
            var transport = new SerialTransport(port);
            var probe = new V2Commands.GetBoardConfigCommand();
            probe.Execute(transport);
            transport.Disconnect();

            var serialNumber = UsbDeviceWatcher.GetSerialNumber(port);
            if (probe.IsExecutedOk)
                return new MotorControllerRentatorV2.MotorBoardRentator(this, serialNumber);
            if (probe.ExecStatus == CmdExecStatus.InvalidCmd)
                return new MotorControllerRentatorV1.MotorBoardRentator(this, serialNumber);

            if (probe.TransportStatus != TransportReadStatus.Timeout)
                _notBoards.Add(port);
            Log.Debug(port + ": no board, " + probe.TransportStatus);
            return null;
        }
    }
}
