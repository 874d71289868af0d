// Stand-in for a V1 or V2 motor-controller board on a USB serial port (no board is attached to
// these machines). It serves one end of a socat pseudo-terminal pair and answers request frames as
// ../../../shared/protocol.md says: header 0xA5, payload length, payload, CRC-16/MODBUS. Every
// reply is computed from the board state that earlier requests left. Moves run at the axis speed
// from the config, FindHome is a short reference search, ReadGpio returns the output latch on the
// pins set as outputs (nothing is wired to the inputs), registers it does not model read 0.
// EnterBootloader ends the program, as the board leaves the port.
//
// Usage: mono BoardStandIn.exe <1|2>[.minor] <axis count> <pty path> <supply V> <USB V> [IC type byte]
// (the firmware minor version defaults to 7 for V1 and 0 for V2; the IC type byte goes into the V1
// version reply and the V2 board config; default 1).
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace BoardStandIn
{
    class Axis
    {
        public byte[] Config;
        public int Pos, StartPos, Dir = 1, Speed;
        public long Steps;
        public DateTime Start;
        public bool Moving, Homing, MotorOn = true, HomingRequired = true;
        public int ClbrCount, ClbrMethod;
        public double[] ClbrSteps = new double[100], ClbrValues = new double[100];
    }

    class BoardError : Exception
    {
        public readonly byte Status;

        public BoardError(byte status)
        {
            Status = status;
        }
    }

    class Request
    {
        private readonly byte[] _buf;
        private int _pos = 1;

        public Request(byte[] buf)
        {
            _buf = buf;
        }

        public int Left { get { return _buf.Length - _pos; } }

        public byte U8() { return _buf[_pos++]; }
        public ushort U16() { return (ushort)(U8() | U8() << 8); }
        public uint U32() { return (uint)(U16() | U16() << 16); }
        public float F32() { var v = BitConverter.ToSingle(_buf, _pos); _pos += 4; return v; }

        public string Str24()
        {
            var s = Encoding.ASCII.GetString(_buf, _pos, 24);
            _pos += 24;
            var end = s.IndexOf('\0');
            return end < 0 ? s : s.Substring(0, end);
        }

        public byte[] Bytes(int count)
        {
            var b = new byte[count];
            Array.Copy(_buf, _pos, b, 0, count);
            _pos += count;
            return b;
        }
    }

    class Program
    {
        // Status codes (CmdExecStatus order).
        const byte Ok = 0, InvalidCmd = 1, InvalidAxis = 3, NotPerformed = 4, RomAddressOutOfRange = 5,
            RomByteCountOutOfRange = 6, InvalidNodeIndex = 7, InvalidNodeCount = 8, InvalidCalibrationMethod = 9,
            InvalidDirection = 10, NoPower = 11, ClbrCannotEvaluateTargetPos = 16;
        const double HomeSeconds = 0.5;
        const int RomSize = 5120;

        static int _version, _minor;
        static byte _icType = 1;
        static float _supply, _usb;
        static Axis[] _axes;
        static string _boardId = "1", _boardName;
        static bool _ext5V;
        static uint _boardFlags;
        static byte _gpioMode, _gpioOut;
        static byte[] _usart = { 0, 1, 0x00, 0xC2, 0x01, 0x00, 0, 0 }; // parity, address, 115200 baud, mode
        static readonly byte[] Rom = new byte[RomSize];
        static FileStream _in, _out;

        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: BoardStandIn.exe <1|2>[.minor] <axis count> <pty path> <supply V> <USB V> [IC type byte]");
                return 2;
            }
            var version = args[0].Split('.');
            _version = int.Parse(version[0]);
            _minor = version.Length > 1 ? int.Parse(version[1]) : _version == 1 ? 7 : 0;
            _supply = float.Parse(args[3], CultureInfo.InvariantCulture);
            _usb = float.Parse(args[4], CultureInfo.InvariantCulture);
            if (args.Length > 5)
                _icType = byte.Parse(args[5]);
            _boardName = "Board V" + _version;
            _axes = new Axis[int.Parse(args[1])];
            for (var i = 0; i < _axes.Length; i++)
                _axes[i] = new Axis { Config = DefaultConfig(i) };

            // Two streams: Mono's FileStream shares one buffer between reads and writes and would
            // send the bytes it read back out with the reply.
            _in = new FileStream(args[2], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            _out = new FileStream(args[2], FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            Console.WriteLine("V{0} board, {1} axes, on {2}", _version, _axes.Length, args[2]);
            try
            {
                while (true)
                {
                    if (ReadByte() != 0xA5)
                        continue;
                    var frame = new byte[ReadByte() + 3];
                    frame[0] = (byte)(frame.Length - 3);
                    for (var i = 1; i < frame.Length; i++)
                        frame[i] = (byte)ReadByte();
                    var crc = Crc(frame, 0, frame.Length - 2);
                    if (frame[0] == 0 || frame[frame.Length - 2] != (byte)crc || frame[frame.Length - 1] != crc >> 8)
                        continue;
                    var payload = new byte[frame[0]];
                    Array.Copy(frame, 1, payload, 0, payload.Length);
                    byte[] reply;
                    try
                    {
                        reply = Handle(payload);
                    }
                    catch (BoardError e)
                    {
                        reply = new[] { e.Status };
                    }
                    catch (ArgumentException)
                    {
                        reply = new[] { NotPerformed };
                    }
                    catch (IndexOutOfRangeException)
                    {
                        reply = new[] { NotPerformed };
                    }
                    if (reply == null)
                        return 0;
                    Send(reply);
                }
            }
            catch (IOException)
            {
                // The other end of the link went away.
                return 0;
            }
        }

        static int ReadByte()
        {
            var b = _in.ReadByte();
            if (b < 0)
                throw new IOException("end of stream");
            return b;
        }

        static ushort Crc(byte[] data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (var i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        static void Send(byte[] payload)
        {
            var frame = new byte[payload.Length + 4];
            frame[0] = 0xA5;
            frame[1] = (byte)payload.Length;
            Array.Copy(payload, 0, frame, 2, payload.Length);
            var crc = Crc(frame, 1, payload.Length + 1);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            _out.Write(frame, 0, frame.Length);
            _out.Flush();
        }

        // Config record as GetConfig (V1) / GetAxisCfg (V2) return it, without the status byte.
        static byte[] DefaultConfig(int idx)
        {
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            WriteStr(w, "Axis " + (idx + 1));
            w.Write(4u << 8); // flags: stepper, 1/16 step
            w.Write(0); // min position
            w.Write(100000); // max position
            if (_version == 1)
            {
                // deceleration, acceleration, min speed, speed, hold/acc/dec/run currents,
                // reference rollout, reference speed and current, delay on stop, PWM id, reserved
                foreach (var v in new[] { 500, 500, 0, 1000, 10, 40, 40, 40, 100 })
                    w.Write(v);
                w.Write((ushort)500);
                w.Write((ushort)20);
                w.Write((ushort)100);
                w.Write((byte)1);
                w.Write(new byte[25]);
            }
            else
            {
                foreach (var v in new ushort[] { 500, 500, 0, 1000 })
                    w.Write(v);
                w.Write((byte)10); // hold current
                w.Write((byte)20); // run current, an index of the 0..31 current table
                w.Write(100); // reference rollout
                w.Write((ushort)500); // reference speed
                w.Write((byte)20); // reference current
                w.Write((ushort)100); // delay on stop
                w.Write((byte)0); // PWM id
                w.Write((byte)50); // DC power
            }
            return m.ToArray();
        }

        static void WriteStr(BinaryWriter w, string s)
        {
            var b = new byte[24];
            Encoding.ASCII.GetBytes(s, 0, Math.Min(s.Length, 24), b, 0);
            w.Write(b);
        }

        static int ConfigSpeed(Axis a)
        {
            return _version == 1 ? BitConverter.ToInt32(a.Config, 48) : BitConverter.ToUInt16(a.Config, 42);
        }

        static void SetConfigSpeed(Axis a, ushort speed)
        {
            a.Config[_version == 1 ? 48 : 42] = (byte)speed;
            a.Config[_version == 1 ? 49 : 43] = (byte)(speed >> 8);
            if (_version == 1)
                a.Config[50] = a.Config[51] = 0;
        }

        static Axis GetAxis(Request r)
        {
            var idx = r.U8();
            if (idx >= _axes.Length)
                throw new BoardError(InvalidAxis);
            var a = _axes[idx];
            Update(a);
            return a;
        }

        // Brings position and flags of a running move or reference search up to now.
        static void Update(Axis a)
        {
            if (!a.Moving)
                return;
            var t = (DateTime.UtcNow - a.Start).TotalSeconds;
            if (a.Homing)
            {
                if (t < HomeSeconds)
                    return;
                a.Pos = 0;
                a.HomingRequired = a.Homing = a.Moving = false;
                return;
            }
            var done = (long)(t * a.Speed);
            if (a.Steps >= 0 && done >= a.Steps)
            {
                done = a.Steps;
                a.Moving = false;
            }
            a.Pos = a.StartPos + a.Dir * (int)done;
        }

        // steps < 0: run until Stop.
        static void StartMove(Axis a, int dir, long steps, bool homing = false)
        {
            if (!a.MotorOn)
                throw new BoardError(NoPower);
            a.StartPos = a.Pos;
            a.Dir = dir;
            a.Steps = steps;
            a.Speed = Math.Max(1, ConfigSpeed(a));
            a.Start = DateTime.UtcNow;
            a.Homing = homing;
            a.Moving = steps != 0;
        }

        static void Stop(Axis a)
        {
            a.Moving = a.Homing = false;
        }

        static uint Flags(Axis a)
        {
            uint f = 1; // online
            if (a.Moving) f |= 0x10;
            if (a.MotorOn) f |= 0x20;
            if (a.Pos <= BitConverter.ToInt32(a.Config, 28)) f |= 0x40; // switch A at the min position
            if (a.Pos >= BitConverter.ToInt32(a.Config, 32)) f |= 0x80; // switch B at the max position
            if (a.Pos == 0 && !a.HomingRequired) f |= 0x100; // switch C at home
            if (a.HomingRequired) f |= 0x200;
            if (a.Dir < 0) f |= 0x800;
            if (a.Homing) f |= 0x2000;
            return f;
        }

        // Linear through the calibration nodes, extended past the ends by the outer segments.
        static double Interpolate(double[] xs, double[] ys, int n, double x)
        {
            var i = 0;
            while (i < n - 2 && (x - xs[i]) * (x - xs[i + 1]) > 0)
                i++;
            return xs[i + 1] == xs[i] ? ys[i] : ys[i] + (ys[i + 1] - ys[i]) * (x - xs[i]) / (xs[i + 1] - xs[i]);
        }

        static bool HasCalibration(Axis a)
        {
            return a.ClbrCount >= 2 && a.ClbrMethod != 0;
        }

        static void WriteStatus(BinaryWriter w, Axis a)
        {
            Update(a);
            w.Write(Flags(a));
            w.Write(a.Pos);
            if (_version == 1)
            {
                w.Write((ushort)(a.Pos & 0x1FF)); // electrical position
                return;
            }
            w.Write((ushort)0); // stall value: no load sensed
            w.Write(HasCalibration(a) ? (float)Interpolate(a.ClbrSteps, a.ClbrValues, a.ClbrCount, a.Pos) : 0f);
            w.Write((ushort)0);
        }

        // Firmware 1.x (V1: IC type byte and long config record) or 2.x (V2: long status record).
        static void WriteVersion(BinaryWriter w)
        {
            w.Write((ushort)(_version == 1 ? 1 : 2));
            w.Write((ushort)_minor);
            w.Write(_icType);
        }

        static void WriteVoltage(BinaryWriter w, float volts)
        {
            if (_version == 1)
            {
                w.Write((int)Math.Round(volts * 10000)); // 0.1 mV
                return;
            }
            var hundredths = (int)Math.Round(volts * 100);
            w.Write((ushort)(hundredths / 100 << 8 | hundredths % 100));
        }

        static Tuple<int, int> NodeRange(Request r, Axis a)
        {
            int idx = r.U8(), count = r.U8();
            if (count > 20)
                throw new BoardError(InvalidNodeCount);
            if (idx + count > a.ClbrCount)
                throw new BoardError(InvalidNodeIndex);
            return Tuple.Create(idx, count);
        }

        // Returns the reply payload, or null for EnterBootloader (no reply, the board leaves).
        static byte[] Handle(byte[] payload)
        {
            var r = new Request(payload);
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            w.Write(Ok);
            var op = payload[0];
            if (op > (_version == 1 ? 0x1A : 0x29))
                throw new BoardError(InvalidCmd);
            Axis a;
            switch (op)
            {
                case 0x00: // GetVer
                    WriteVersion(w);
                    break;
                case 0x01: // GetId / GetBoardId
                    WriteStr(w, _boardId);
                    break;
                case 0x02: // SetCfg / SetAxisCfg
                    a = GetAxis(r);
                    var cfg = r.Bytes(Math.Min(r.Left, a.Config.Length));
                    Array.Copy(cfg, a.Config, cfg.Length);
                    break;
                case 0x03: // GetCfg / GetAxisCfg
                    w.Write(GetAxis(r).Config);
                    break;
                case 0x04: // ReadReg
                    a = GetAxis(r);
                    switch (r.U8())
                    {
                        case 0x01: w.Write(a.Pos & 0x3FFFFF); break; // ABS_POS
                        case 0x02: w.Write(a.Pos & 0x1FF); break; // EL_POS
                        case 0x04: w.Write(a.Moving ? a.Speed : 0); break; // SPEED
                        case 0x07: w.Write(ConfigSpeed(a)); break; // MAX_SPEED
                        case 0x19: w.Write(Flags(a)); break; // STATUS
                        default: w.Write(0); break;
                    }
                    break;
                case 0x05: // MoveFw
                case 0x06: // MoveBw
                    a = GetAxis(r);
                    StartMove(a, op == 0x05 ? 1 : -1, r.U32());
                    break;
                case 0x07: // SaveConfig: the config lives as long as the stand-in
                    break;
                case 0x08: // GetAxisCount
                    w.Write((byte)_axes.Length);
                    break;
                case 0x09: // GetGroup / GetBoardName
                    WriteStr(w, _boardName);
                    break;
                case 0x0A: // GetAxisStatus
                    WriteStatus(w, GetAxis(r));
                    break;
                case 0x0B: // Stop
                    Stop(GetAxis(r));
                    break;
                case 0x0C: // Power (V1 sends a 4-byte flag, V2 one byte: the low byte decides)
                    a = GetAxis(r);
                    a.MotorOn = r.U8() != 0;
                    if (!a.MotorOn)
                        Stop(a);
                    break;
                case 0x0D: // SetCurSpeed
                    a = GetAxis(r);
                    SetConfigSpeed(a, r.U16());
                    break;
                case 0x0F: // ResetStartPos / FindHome
                    StartMove(GetAxis(r), -1, 1, true);
                    break;
                case 0x10: // EnterBootloader
                    return null;
                case 0x11: // SetExt5V
                    _ext5V = r.U8() != 0;
                    break;
                case 0x12: // SetGpioMode (1 = output)
                    _gpioMode = r.U8();
                    break;
                case 0x13: // GetGpioMode
                    w.Write(_gpioMode);
                    break;
                case 0x14: // WriteGpio
                    var mask = r.U8();
                    _gpioOut = (byte)(_gpioOut & ~mask | r.U8() & mask);
                    break;
                case 0x15: // ReadGpio
                    w.Write((byte)(_gpioOut & _gpioMode));
                    break;
                case 0x16: // ToggleGpio
                    _gpioOut ^= r.U8();
                    break;
                case 0x17: // GetVoltage
                    WriteVoltage(w, _supply);
                    WriteVoltage(w, _usb);
                    break;
                case 0x18: // GetExt5V (V2: the board config's 5 V mode AlwaysOn/AlwayOff overrides)
                    var mode = _version == 2 ? _boardFlags & 3 : 3;
                    w.Write((byte)(mode == 1 || mode != 2 && _ext5V ? 1 : 0));
                    break;
                case 0x19: // SetId / SetBoardId
                    _boardId = r.Str24();
                    break;
                case 0x1A: // SetGroup / SetBoardName
                    _boardName = r.Str24();
                    break;
                case 0x1B: // SetDcPower
                    GetAxis(r).Config[56] = r.U8();
                    break;
                case 0x1C: // SetUsartConfig
                    _usart = r.Bytes(8);
                    break;
                case 0x1D: // GetUsartConfig
                    w.Write(_usart);
                    break;
                case 0x1E: // GetRomSize
                    w.Write((ushort)RomSize);
                    break;
                case 0x1F: // ReadRom
                case 0x20: // WriteRom
                    var address = r.U16();
                    var count = r.U8();
                    if (count == 0 || count > 249)
                        throw new BoardError(RomByteCountOutOfRange);
                    if (address + count > RomSize)
                        throw new BoardError(RomAddressOutOfRange);
                    if (op == 0x1F)
                        w.Write(Rom, address, count);
                    else
                        Array.Copy(r.Bytes(count), 0, Rom, address, count);
                    break;
                case 0x21: // ClbrSetNode
                    a = GetAxis(r);
                    var set = NodeRange(r, a);
                    for (var i = set.Item1; i < set.Item1 + set.Item2; i++)
                    {
                        a.ClbrSteps[i] = (int)r.U32();
                        a.ClbrValues[i] = r.F32();
                    }
                    break;
                case 0x22: // ClbrGetNode
                    a = GetAxis(r);
                    var get = NodeRange(r, a);
                    for (var i = get.Item1; i < get.Item1 + get.Item2; i++)
                    {
                        w.Write((int)a.ClbrSteps[i]);
                        w.Write((float)a.ClbrValues[i]);
                    }
                    break;
                case 0x23: // ClbrSetMode
                    a = GetAxis(r);
                    int nodes = r.U8(), method = r.U8();
                    if (nodes > 100)
                        throw new BoardError(InvalidNodeCount);
                    if (method > 3)
                        throw new BoardError(InvalidCalibrationMethod);
                    a.ClbrCount = nodes;
                    a.ClbrMethod = method;
                    break;
                case 0x24: // ClbrGetMode
                    a = GetAxis(r);
                    w.Write((byte)a.ClbrCount);
                    w.Write((byte)a.ClbrMethod);
                    break;
                case 0x25: // ClbrMove
                    a = GetAxis(r);
                    var target = r.F32();
                    if (!HasCalibration(a))
                        throw new BoardError(ClbrCannotEvaluateTargetPos);
                    var step = (int)Math.Round(Interpolate(a.ClbrValues, a.ClbrSteps, a.ClbrCount, target));
                    StartMove(a, step >= a.Pos ? 1 : -1, Math.Abs((long)step - a.Pos));
                    break;
                case 0x26: // Rotate (MoveDirection: 0 backward, 1 forward)
                    a = GetAxis(r);
                    var dir = r.U8();
                    if (dir > 1)
                        throw new BoardError(InvalidDirection);
                    StartMove(a, dir == 1 ? 1 : -1, -1);
                    break;
                case 0x27: // GetBoardStatus
                    foreach (var axis in _axes)
                        WriteStatus(w, axis);
                    break;
                case 0x28: // GetBoardConfig
                    WriteVersion(w);
                    w.Write((byte)_axes.Length);
                    WriteStr(w, _boardName);
                    WriteStr(w, _boardId);
                    w.Write(_boardFlags);
                    w.Write((ushort)RomSize);
                    w.Write(_usart);
                    break;
                case 0x29: // SetBoardConfig
                    _boardName = r.Str24();
                    _boardId = r.Str24();
                    _boardFlags = r.U32();
                    _usart = r.Bytes(8);
                    break;
                default: // SetCurPos (0x0E): no command sends it
                    throw new BoardError(InvalidCmd);
            }
            return m.ToArray();
        }
    }
}
