using System;
using System.Text;

namespace Rentator.Stepper
{
    /// <summary>
    /// Reads little-endian fields out of a reply payload. A read past the end throws, which the
    /// parsers rely on to stop at a short reply.
    /// </summary>
    internal static class BufUtil
    {
        /// <summary>
        /// A fixed-width ASCII field; the text ends at the first NUL.
        /// </summary>
        public static string ReadStr(byte[] buf, int offset, int len)
        {
            var end = Array.IndexOf(buf, (byte)0, offset, len);
            return Encoding.ASCII.GetString(buf, offset, (end < 0 ? offset + len : end) - offset);
        }

        public static uint ReadUint(byte[] buf, int offset)
        {
            return (uint)ReadInt(buf, offset);
        }

        public static int ReadInt(byte[] buf, int offset)
        {
            return ReadUshort(buf, offset) | (ReadUshort(buf, offset + 2) << 16);
        }

        public static ushort ReadUshort(byte[] buf, int offset)
        {
            return (ushort)(ReadByte(buf, offset) | (ReadByte(buf, offset + 1) << 8));
        }

        public static byte ReadByte(byte[] buf, int offset)
        {
            return buf[offset];
        }

        public static float ReadFloat(byte[] buf, int offset)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(ReadInt(buf, offset)), 0);
        }
    }
}
