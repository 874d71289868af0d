using System;
using Common.Logging;
using OpenTK.Graphics.OpenGL;

namespace MELRERO.Chart
{
    /// <summary>
    /// Small helpers shared by the chart classes
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Logs the pending GL error, if any, under the given label.
        /// </summary>
        public static void LogGlError(string label, ILog log)
        {
            ErrorCode error = GL.GetError();
            if (error != ErrorCode.NoError)
            {
                log.WarnFormat("{0}: GL error {1}", label, error);
            }
        }

        /// <summary>
        /// False for NaN and infinities, which cannot be drawn.
        /// </summary>
        public static bool Valid(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }

        /// <summary>
        /// Axis label text. Rounding to 12 decimals drops the residue that adding tick steps leaves,
        /// so a tick at zero does not read 5.55E-17.
        /// </summary>
        public static string ToString(double v)
        {
            return Math.Round(v, 12).ToString("G6");
        }

        /// <summary>
        /// Low word of a message parameter as a signed value.
        /// </summary>
        public static int SignedLOWORD(IntPtr v)
        {
            return (short)(v.ToInt64() & 0xFFFF);
        }

        /// <summary>
        /// High word of the low 32 bits of a message parameter as a signed value.
        /// </summary>
        public static int SignedHIWORD(IntPtr v)
        {
            return (short)((v.ToInt64() >> 16) & 0xFFFF);
        }

        /// <summary>
        /// Puts a range in min, max order.
        /// </summary>
        public static void DefMinMax(ref double min, ref double max)
        {
            if (min > max)
            {
                Swap(ref min, ref max);
            }
        }

        public static void Swap<T>(ref T a, ref T b)
        {
            T tmp = a;
            a = b;
            b = tmp;
        }
    }
}
