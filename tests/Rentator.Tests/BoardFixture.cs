using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Rentator.Stepper;

namespace Rentator.Tests
{
    /// <summary>
    /// Brings up a V2 board (3 axes) and a V1 board (2 axes) of the stand-in (stubs/run-boards.sh)
    /// on free port names and stops them on dispose. A board's serial number is its port name.
    /// </summary>
    public class BoardFixture : IDisposable
    {
        private static readonly Random Random = new Random(Guid.NewGuid().GetHashCode());
        private static readonly HashSet<string> UsedNames = new HashSet<string>();
        private readonly Process _boards;

        public BoardFixture()
        {
            V2Port = FreePortName();
            V1Port = FreePortName();

            _boards = Process.Start(new ProcessStartInfo("bash", $"{Root}/stubs/run-boards.sh {V2Port} {V1Port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string line;
            while ((line = _boards.StandardOutput.ReadLine()) != null && !line.StartsWith("boards up"))
            {
            }

            if (line == null)
                throw new InvalidOperationException("stubs/run-boards.sh did not bring the boards up");

            // Board managers of other test runs on this machine look at a new port once, within
            // about a second: let them finish before the tests talk to the boards.
            Thread.Sleep(2500);
        }

        public string V2Port { get; private set; }

        public string V1Port { get; private set; }

        /// <summary>
        /// The checkout's root folder (the one holding Rentator.sln).
        /// </summary>
        public static string Root
        {
            get
            {
                var root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "Rentator.sln")))
                    root = Path.GetDirectoryName(root.TrimEnd('/'));
                return root;
            }
        }

        /// <summary>
        /// The board on the port, as the manager lists it (the manager is started if it is not).
        /// </summary>
        public static MotorBoardBase FindBoard(string port)
        {
            MotorBoardManager.Instance.Init();
            MotorBoardBase board = null;
            WaitFor(() => (board = MotorBoardManager.Instance.GetBoards().FirstOrDefault(b => b.SerialNumber == port)) != null);
            return board;
        }

        /// <summary>
        /// A /dev/ttyACM1xx name that no port holds now and that this run has not handed out before:
        /// the run's one board manager may still keep the board it found on an earlier port of that name.
        /// </summary>
        public static string FreePortName()
        {
            lock (UsedNames)
            {
                while (true)
                {
                    var name = "/dev/ttyACM" + Random.Next(100, 200);
                    if (!File.Exists(name) && UsedNames.Add(name))
                        return name;
                }
            }
        }

        /// <summary>
        /// Ends a process with SIGTERM, so that it removes its port links.
        /// </summary>
        public static void Stop(Process process)
        {
            kill(process.Id, SIGTERM);
            process.WaitForExit(5000);
        }

        private const int SIGTERM = 15;

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        public static void WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                    throw new TimeoutException();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Stop(_boards);
        }
    }
}
