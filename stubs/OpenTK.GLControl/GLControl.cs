// Stand-in for the OpenTK.GLControl package (not served here): a UserControl that hands its owner
// a real OpenGL compatibility context. The context belongs to a hidden OpenTK window and draws into
// a framebuffer object of the control's size; SwapBuffers reads the frame back and paints it on
// the control, so it works on any WinForms backend that OpenTK runs beside (X11 under Mono).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        readonly NativeWindow _window;
        readonly GraphicsContext _context;
        readonly int _framebuffer;
        readonly int _colorBuffer;

        public GLControl(GraphicsMode mode, int major, int minor, GraphicsContextFlags flags)
        {
            // The context exists from the start, because owners set it up in their constructors.
            _window = new NativeWindow(1, 1, "", GameWindowFlags.Default, mode, DisplayDevice.Default);
            _context = new GraphicsContext(mode, _window.WindowInfo, major, minor, flags);
            MakeCurrent();
            _context.LoadAll();
            _framebuffer = GL.GenFramebuffer();
            _colorBuffer = GL.GenRenderbuffer();
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, _framebuffer);
            ResizeBuffer();
            GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0, RenderbufferTarget.Renderbuffer, _colorBuffer);
            // Reads come from the same colour buffer the frame was drawn to.
            GL.ReadBuffer(ReadBufferMode.ColorAttachment0);
            GL.DrawBuffer(DrawBufferMode.ColorAttachment0);
        }

        public IGraphicsContext Context
        {
            get { return _context; }
        }

        public void MakeCurrent()
        {
            _context.MakeCurrent(_window.WindowInfo);
        }

        /// <summary>
        /// Shows the frame drawn since the last call on the control.
        /// </summary>
        public void SwapBuffers()
        {
            Size size = ClientSize;
            if (!IsHandleCreated || size.Width <= 0 || size.Height <= 0)
            {
                return;
            }

            using (Bitmap bmp = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb))
            {
                BitmapData data = bmp.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, bmp.PixelFormat);
                GL.ReadPixels(0, 0, size.Width, size.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                bmp.UnlockBits(data);
                // GL rows run bottom-up.
                bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
                using (System.Drawing.Graphics g = CreateGraphics())
                {
                    g.DrawImageUnscaled(bmp, 0, 0);
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            MakeCurrent();
            ResizeBuffer();
        }

        void ResizeBuffer()
        {
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, _colorBuffer);
            GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Rgba8, Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_context.IsDisposed)
            {
                MakeCurrent();
                GL.DeleteFramebuffer(_framebuffer);
                GL.DeleteRenderbuffer(_colorBuffer);
                _context.Dispose();
                _window.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
