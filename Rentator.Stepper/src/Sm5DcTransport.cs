using System;
using System.Collections.Generic;
using System.Text;

namespace Rentator.Stepper
{
    /// <summary>
    /// The 5SMDC frame: header 0xA5, payload length, payload, CRC-16/MODBUS over the length byte
    /// and the payload (low byte first). Requests are collected between Prepare and Finish.
    /// </summary>
    internal class Sm5DcTransport
    {
        private const byte Header = 0xA5;
        private readonly List<byte> _payload = new List<byte>();

        public SerialTransport Transport { get; set; }

        /// <summary>
        /// Starts a new request and drops whatever a late reply left in the port.
        /// </summary>
        public void Prepare()
        {
            _payload.Clear();
            Transport.ClearBuffers();
        }

        public void SendByte(byte value)
        {
            _payload.Add(value);
        }

        public void SendShort(ushort value)
        {
            _payload.AddRange(BitConverter.GetBytes(value));
        }

        public void SendInt(uint value)
        {
            _payload.AddRange(BitConverter.GetBytes(value));
        }

        public void SendFloat(float value)
        {
            _payload.AddRange(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// A NUL-padded ASCII field of the given width; longer text is cut.
        /// </summary>
        public void SendStr(string value, int width)
        {
            var field = new byte[width];
            var text = Encoding.ASCII.GetBytes(value ?? "");
            Array.Copy(text, field, Math.Min(text.Length, width));
            _payload.AddRange(field);
        }

        public void SendBuffer(byte[] data, int index, int count)
        {
            for (var i = index; i < index + count; i++)
                _payload.Add(data[i]);
        }

        /// <summary>
        /// Frames the collected payload and writes it.
        /// </summary>
        public bool Finish()
        {
            if (_payload.Count == 0 || _payload.Count > 255)
                return false;

            var frame = new List<byte> { Header, (byte)_payload.Count };
            frame.AddRange(_payload);
            var crc = Crc16(frame, 1, frame.Count - 1);
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
            return Transport.Write(frame.ToArray());
        }

        /// <summary>
        /// Reads one reply frame; payload is null unless the status is Ok.
        /// </summary>
        public TransportReadStatus ReadReply(out byte[] payload)
        {
            payload = null;
            if (!Transport.CheckAndOpen())
                return TransportReadStatus.NoConnection;

            var head = new byte[2];
            if (!Transport.ReadPacket(head, 0, 1))
                return TransportReadStatus.Timeout;
            if (head[0] != Header)
                return TransportReadStatus.InvalidHeader;
            if (!Transport.ReadPacket(head, 1, 1))
                return TransportReadStatus.Timeout;
            if (head[1] == 0)
                return TransportReadStatus.EmptyPayload;

            var body = new byte[head[1] + 2];
            if (!Transport.ReadPacket(body, 0, body.Length))
                return TransportReadStatus.Timeout;

            var frame = new List<byte> { head[1] };
            frame.AddRange(body);
            if (Crc16(frame, 0, head[1] + 1) != BufUtil.ReadUshort(body, head[1]))
                return TransportReadStatus.InvalidCrc;

            payload = new byte[head[1]];
            Array.Copy(body, payload, payload.Length);
            return TransportReadStatus.Ok;
        }

        private static ushort Crc16(IList<byte> data, int index, int count)
        {
            ushort crc = 0xFFFF;
            for (var i = index; i < index + count; i++)
            {
                crc ^= data[i];
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
