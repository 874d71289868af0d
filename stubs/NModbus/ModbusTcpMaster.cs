// Stand-in for the NModbus package (not served here): a Modbus TCP master over a TcpClient the
// caller opens. Function codes 3, 4, 6 and 16; an exception reply is raised as SlaveException.
using System;
using System.IO;
using System.Net.Sockets;

namespace NModbus
{
    /// <summary>
    /// Builds each Modbus TCP request from big-endian words, writes it to the caller's TcpClient
    /// stream and parses the reply. An exception reply raises SlaveException; a malformed reply or
    /// a closed connection raises IOException.
    /// </summary>
    public class SlaveException : Exception
    {
        public SlaveException(byte functionCode, byte exceptionCode)
            : base($"Modbus exception {exceptionCode} for function {functionCode}")
        {
            FunctionCode = functionCode;
            SlaveExceptionCode = exceptionCode;
        }

        public byte FunctionCode { get; }
        public byte SlaveExceptionCode { get; }
    }

    public class ModbusTcpMaster : IModbusMaster
    {
        private readonly TcpClient _client;
        private ushort _transactionId;

        public ModbusTcpMaster(TcpClient client)
        {
            _client = client;
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(slaveAddress, 4, startAddress, numberOfPoints);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(slaveAddress, 3, startAddress, numberOfPoints);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Transact(slaveAddress, 6, Words(registerAddress, value));
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            var head = Words(startAddress, (ushort)data.Length);
            var pdu = new byte[5 + data.Length * 2];
            Array.Copy(head, pdu, 4);
            pdu[4] = (byte)(data.Length * 2);
            Array.Copy(Words(data), 0, pdu, 5, data.Length * 2);
            Transact(slaveAddress, 16, pdu);
        }

        /// <summary>
        /// Unlike NModbus, which rejects a count of zero or above 125 with an ArgumentException,
        /// this stub sends whatever count it is given.
        /// </summary>
        private ushort[] ReadRegisters(byte slaveAddress, byte function, ushort startAddress, ushort count)
        {
            var reply = Transact(slaveAddress, function, Words(startAddress, count));
            if (reply.Length < 1 || reply[0] != count * 2 || reply.Length != 1 + count * 2)
                throw new IOException("Modbus reply has a wrong byte count");
            var values = new ushort[count];
            for (var i = 0; i < count; i++)
                values[i] = (ushort)((reply[1 + i * 2] << 8) | reply[2 + i * 2]);
            return values;
        }

        /// <summary>
        /// Sends one request (MBAP header, function, data) and returns the data of its reply.
        /// </summary>
        private byte[] Transact(byte slaveAddress, byte function, byte[] data)
        {
            var id = ++_transactionId;
            var frame = new byte[8 + data.Length];
            Array.Copy(Words(id, 0, (ushort)(2 + data.Length)), frame, 6);
            frame[6] = slaveAddress;
            frame[7] = function;
            Array.Copy(data, 0, frame, 8, data.Length);
            var stream = _client.GetStream();
            stream.Write(frame, 0, frame.Length);

            var header = ReadExactly(stream, 7);
            var length = (header[4] << 8) | header[5];
            if (((header[0] << 8) | header[1]) != id || header[2] != 0 || header[3] != 0 || length < 2)
                throw new IOException("Modbus reply has a wrong header");
            var pdu = ReadExactly(stream, length - 1);
            if (pdu[0] == (function | 0x80))
                throw new SlaveException(function, pdu.Length > 1 ? pdu[1] : (byte)0);
            if (pdu[0] != function)
                throw new IOException("Modbus reply has a wrong function code");
            var reply = new byte[pdu.Length - 1];
            Array.Copy(pdu, 1, reply, 0, reply.Length);
            return reply;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buf = new byte[count];
            for (var done = 0; done < count;)
            {
                var n = stream.Read(buf, done, count - done);
                if (n <= 0)
                    throw new IOException("Modbus connection closed");
                done += n;
            }
            return buf;
        }

        private static byte[] Words(params ushort[] values)
        {
            var bytes = new byte[values.Length * 2];
            for (var i = 0; i < values.Length; i++)
            {
                bytes[i * 2] = (byte)(values[i] >> 8);
                bytes[i * 2 + 1] = (byte)values[i];
            }
            return bytes;
        }
    }
}
