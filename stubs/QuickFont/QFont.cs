// Stand-in for the QuickFont package (not served here): a QFont made from a System.Drawing.Font
// measures text with GDI+ and prints it in GL as one textured quad, the text rendered by GDI+ into
// the texture. It needs no GL context until Print.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;

namespace QuickFont
{
    public class QFont
    {
        static readonly Graphics Measurer = Graphics.FromImage(new Bitmap(1, 1));

        public QFont(Font font)
        {
            Font = font;
        }

        public Font Font { get; private set; }

        /// <summary>
        /// Size in pixels of the box Print fills.
        /// </summary>
        public SizeF Measure(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new SizeF(0, Font.GetHeight());
            }
            lock (Measurer)
            {
                SizeF s = Measurer.MeasureString(text, Font, PointF.Empty, StringFormat.GenericTypographic);
                return new SizeF((float)Math.Ceiling(s.Width) + 1, (float)Math.Ceiling(Font.GetHeight()));
            }
        }

        /// <summary>
        /// Draws text with its top left corner at (x, y) of the current modelview, y growing down.
        /// </summary>
        public void Print(string text, float x, float y, Color color)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            SizeF size = Measure(text);
            int w = (int)size.Width, h = (int)size.Height;
            // Whole pixels keep the glyphs sharp.
            x = (float)Math.Round(x);
            y = (float)Math.Round(y);
            int texture = GL.GenTexture();
            using (Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Transparent);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    g.DrawString(text, Font, Brushes.White, 0, 0, StringFormat.GenericTypographic);
                }
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, bmp.PixelFormat);
                GL.PushAttrib(AttribMask.EnableBit | AttribMask.ColorBufferBit | AttribMask.TextureBit | AttribMask.CurrentBit);
                GL.BindTexture(TextureTarget.Texture2D, texture);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, w, h, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                bmp.UnlockBits(data);
            }
            GL.Enable(EnableCap.Texture2D);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (int)TextureEnvMode.Modulate);
            GL.Color4(color);
            GL.Begin(PrimitiveType.Quads);
            GL.TexCoord2(0, 0); GL.Vertex2(x, y);
            GL.TexCoord2(1, 0); GL.Vertex2(x + w, y);
            GL.TexCoord2(1, 1); GL.Vertex2(x + w, y + h);
            GL.TexCoord2(0, 1); GL.Vertex2(x, y + h);
            GL.End();
            GL.PopAttrib();
            GL.DeleteTexture(texture);
        }
    }
}
