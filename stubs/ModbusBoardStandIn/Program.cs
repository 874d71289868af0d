// Stand-in for the Modbus driver board (a device, absent here): a Modbus TCP slave holding the
// register map that Rentator.Modbus.Board reads and writes, with moves that take time.
// Usage: ModbusBoardStandIn <host> <port> [axisCount 1..5, default 2]; port 0 picks a free one.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ModbusBoardStandIn
{
    internal class Axis
    {
        public int Pos;
        public int Target;
        /// <summary>+1 forward, -1 backward, 0 standing.</summary>
        public int Direction;
        public double Fraction;
        public bool Rotating;
        public bool Homing;
        public bool HomingRequired = true;
        public bool MotorOn;
        public bool LastBackward;
        public ushort Speed;
        /// <summary>Settings record read at 1060 + 20 * axis.</summary>
        public ushort[] Config;
    }

    internal static class Program
    {
        private const int StatusStart = 1000, ConfigStart = 1060, CommandStart = 2000, GpioMode = 2015, GpioValues = 2016;
        private static readonly object Sync = new object();
        private static Axis[] _axes;
        private static readonly ushort[] Commands = new ushort[15];
        private static ushort _gpioMode, _gpioOut;

        private static void Main(string[] args)
        {
            _axes = new Axis[args.Length > 2 ? int.Parse(args[2]) : 2];
            for (var i = 0; i < _axes.Length; i++)
            {
                // Stepper, switches A, B, C enabled, 1/16 step, reference switch 1 = C; max position
                // 100000; deceleration, acceleration, min speed, speed; hold/run current; reference
                // rollout, speed, current/PWM; delay on stop; DC power.
                var config = new ushort[] { 0x34E0, 0, 1, 34464, 2000, 2000, 100, 1000, 0x0810, 0, 200, 500, 0x0A01, 100, 50, 0, 0, 0, 0, 0 };
                _axes[i] = new Axis { Config = config, Speed = config[7] };
            }
            var listener = new TcpListener(IPAddress.Parse(args[0]), int.Parse(args[1]));
            listener.Start();
            Console.WriteLine($"Modbus board stand-in listening on {listener.LocalEndpoint}");
            new Thread(Simulate) { IsBackground = true }.Start();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>Moves the axes at their speed, steps per second.</summary>
        private static void Simulate()
        {
            var clock = Stopwatch.StartNew();
            var last = clock.Elapsed.TotalSeconds;
            while (true)
            {
                Thread.Sleep(10);
                var now = clock.Elapsed.TotalSeconds;
                lock (Sync)
                {
                    foreach (var axis in _axes)
                    {
                        if (axis.Direction == 0)
                            continue;
                        axis.Fraction += (axis.Homing ? axis.Config[11] : axis.Speed) * (now - last);
                        var steps = (int)axis.Fraction;
                        axis.Fraction -= steps;
                        axis.Pos += axis.Direction * steps;
                        if (!axis.Rotating && (axis.Target - axis.Pos) * axis.Direction <= 0)
                        {
                            axis.Pos = axis.Target;
                            axis.Direction = 0;
                            if (axis.Homing)
                                axis.HomingRequired = axis.Homing = false;
                        }
                    }
                }
                last = now;
            }
        }

        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    while (true)
                    {
                        var header = ReadExactly(stream, 7);
                        var pdu = Handle(ReadExactly(stream, ((header[4] << 8) | header[5]) - 1));
                        header[4] = (byte)((pdu.Length + 1) >> 8);
                        header[5] = (byte)(pdu.Length + 1);
                        stream.Write(header, 0, 7);
                        stream.Write(pdu, 0, pdu.Length);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static byte[] Handle(byte[] pdu)
        {
            var function = pdu[0];
            if (pdu.Length < 5)
                return Error(function, 3);
            int start = Word(pdu, 1), count = Word(pdu, 3);
            lock (Sync)
            {
                switch (function)
                {
                    case 3:
                    case 4:
                        if (count < 1 || count > 125)
                            return Error(function, 3);
                        var reply = new byte[2 + count * 2];
                        reply[0] = function;
                        reply[1] = (byte)(count * 2);
                        for (var i = 0; i < count; i++)
                        {
                            var value = function == 4 ? ReadInput(start + i) : ReadHolding(start + i);
                            if (value < 0)
                                return Error(function, 2);
                            reply[2 + i * 2] = (byte)(value >> 8);
                            reply[3 + i * 2] = (byte)value;
                        }
                        return reply;
                    case 6:
                        var error = Write(start, new[] { (ushort)count });
                        return error == 0 ? pdu : Error(function, error);
                    case 16:
                        if (count < 1 || pdu.Length != 6 + count * 2 || pdu[5] != count * 2)
                            return Error(function, 3);
                        var values = new ushort[count];
                        for (var i = 0; i < count; i++)
                            values[i] = (ushort)Word(pdu, 6 + i * 2);
                        error = Write(start, values);
                        return error == 0 ? new[] { pdu[0], pdu[1], pdu[2], pdu[3], pdu[4] } : Error(function, error);
                    default:
                        return Error(function, 1);
                }
            }
        }

        /// <summary>Status block and settings records; -1 for an address the board does not have.</summary>
        private static int ReadInput(int address)
        {
            var offset = address - StatusStart;
            if (offset >= 0 && offset < 50)
                return StatusBlock()[offset];
            offset = address - ConfigStart;
            if (offset >= 0 && offset < 20 * _axes.Length)
                return _axes[offset / 20].Config[offset % 20];
            return -1;
        }

        private static int ReadHolding(int address)
        {
            if (address == GpioMode)
                return _gpioMode;
            // Output pins read what was written, input pins (mode bit set) read low.
            if (address == GpioValues)
                return _gpioOut & ~_gpioMode & 0xFF;
            var offset = address - CommandStart;
            return offset >= 0 && offset < 3 * _axes.Length ? Commands[offset] : -1;
        }

        /// <summary>
        /// Stores the values and runs the command of every command register written. Returns 0 or
        /// a Modbus exception code.
        /// </summary>
        private static byte Write(int start, ushort[] values)
        {
            for (var address = start; address < start + values.Length; address++)
            {
                var offset = address - CommandStart;
                if (ReadHolding(address) < 0)
                    return 2;
                if (offset < 15 && offset % 3 == 2 && Array.IndexOf(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 10 }, values[address - start]) < 0)
                    return 3;
            }
            for (var address = start; address < start + values.Length; address++)
            {
                var value = values[address - start];
                var offset = address - CommandStart;
                if (address == GpioMode)
                    _gpioMode = (ushort)(value & 0xFF);
                else if (address == GpioValues)
                    _gpioOut = (ushort)(value & 0xFF);
                else
                {
                    Commands[offset] = value;
                    if (offset % 3 == 2)
                        Execute(_axes[offset / 3], value, (uint)((Commands[offset - 2] << 16) | Commands[offset - 1]));
                }
            }
            return 0;
        }

        private static void Execute(Axis axis, ushort command, uint argument)
        {
            switch (command)
            {
                case 1: Move(axis, axis.Pos + (int)argument); break;
                case 2: Move(axis, axis.Pos - (int)argument); break;
                case 3: axis.Direction = 0; axis.Rotating = axis.Homing = false; break;
                case 4:
                    axis.MotorOn = argument != 0;
                    if (!axis.MotorOn)
                        axis.Direction = 0;
                    break;
                case 5: axis.Speed = (ushort)argument; break;
                case 6:
                    axis.Homing = true;
                    Move(axis, 0);
                    if (axis.Direction == 0)
                        axis.HomingRequired = axis.Homing = false;
                    break;
                case 7: axis.Config[14] = (ushort)argument; break;
                case 8: Move(axis, (int)argument); break;
                case 10:
                    axis.Rotating = axis.MotorOn = true;
                    axis.Direction = argument != 0 ? 1 : -1;
                    axis.LastBackward = axis.Direction < 0;
                    break;
            }
        }

        private static void Move(Axis axis, int target)
        {
            axis.Rotating = false;
            axis.MotorOn = true;
            axis.Target = target;
            axis.Direction = Math.Sign(target - axis.Pos);
            if (axis.Direction != 0)
                axis.LastBackward = axis.Direction < 0;
        }

        /// <summary>
        /// 0-1 version, 2 protocol version, 3 axis count, 4-15 Id, 16-27 Name (24 bytes, the low
        /// byte of a register first), 28-29 supply and USB voltage (volts high byte, hundredths low
        /// byte), then per axis 32-bit flags and position, high word first.
        /// </summary>
        private static ushort[] StatusBlock()
        {
            var block = new ushort[50];
            block[0] = 1;
            block[1] = 2;
            block[2] = 1;
            block[3] = (ushort)_axes.Length;
            PutString(block, 4, "MB-DRV-5");
            PutString(block, 16, "Stand-in board");
            block[28] = (24 << 8) | 5;
            block[29] = (5 << 8) | 0;
            for (var i = 0; i < _axes.Length; i++)
            {
                var axis = _axes[i];
                var flags = 0x0001
                    | (axis.Direction != 0 ? 0x0010 : 0)
                    | (axis.MotorOn ? 0x0020 : 0)
                    | (axis.HomingRequired ? 0x0200 : 0)
                    | (axis.LastBackward ? 0x0800 : 0)
                    | (axis.Homing ? 0x2000 : 0);
                block[30 + i * 4] = (ushort)(flags >> 16);
                block[31 + i * 4] = (ushort)flags;
                block[32 + i * 4] = (ushort)(axis.Pos >> 16);
                block[33 + i * 4] = (ushort)axis.Pos;
            }
            return block;
        }

        private static void PutString(ushort[] block, int index, string text)
        {
            var bytes = new byte[24];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, 24), bytes, 0);
            for (var i = 0; i < 12; i++)
                block[index + i] = (ushort)(bytes[i * 2] | (bytes[i * 2 + 1] << 8));
        }

        private static byte[] Error(byte function, byte code)
        {
            return new[] { (byte)(function | 0x80), code };
        }

        private static int Word(byte[] buf, int offset)
        {
            return (buf[offset] << 8) | buf[offset + 1];
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buf = new byte[count];
            for (var done = 0; done < count;)
            {
                var n = stream.Read(buf, done, count - done);
                if (n <= 0)
                    throw new IOException("connection closed");
                done += n;
            }
            return buf;
        }
    }
}
