// Stand-in for the OpenTK.GLControl package (not served here): a UserControl that hands its owner
// a real OpenGL compatibility context. The context is a GLX one on a 1x1 GLX pixmap of the
// control's own X display connection, with OpenTK's entry points loaded through it; it draws
// into a framebuffer object of the control's size, and SwapBuffers reads the frame back and
// paints it on the control. So it needs no window of its own (OpenTK's native windows want an
// entry assembly, which test runners' AppDomains lack).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        const string LibGL = "libGL.so.1";
        const string LibX11 = "libX11.so.6";

        [DllImport(LibX11)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(LibX11)] static extern int XCloseDisplay(IntPtr display);
        [DllImport(LibX11)] static extern int XDefaultScreen(IntPtr display);
        [DllImport(LibX11)] static extern IntPtr XRootWindow(IntPtr display, int screen);
        [DllImport(LibX11)] static extern IntPtr XCreatePixmap(IntPtr display, IntPtr drawable, uint width, uint height, uint depth);
        [DllImport(LibX11)] static extern int XFreePixmap(IntPtr display, IntPtr pixmap);
        [DllImport(LibX11)] static extern int XFree(IntPtr data);
        [DllImport(LibGL)] static extern IntPtr glXChooseVisual(IntPtr display, int screen, int[] attributes);
        [DllImport(LibGL)] static extern IntPtr glXCreateContext(IntPtr display, IntPtr visualInfo, IntPtr share, bool direct);
        [DllImport(LibGL)] static extern void glXDestroyContext(IntPtr display, IntPtr context);
        [DllImport(LibGL)] static extern IntPtr glXCreateGLXPixmap(IntPtr display, IntPtr visualInfo, IntPtr pixmap);
        [DllImport(LibGL)] static extern void glXDestroyGLXPixmap(IntPtr display, IntPtr pixmap);
        [DllImport(LibGL)] static extern bool glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);
        [DllImport(LibGL)] static extern IntPtr glXGetCurrentContext();
        [DllImport(LibGL)] static extern IntPtr glXGetProcAddressARB(string name);

        /// <summary>
        /// The control whose context this thread made current last, so that OpenTK's record of the
        /// current context (IsCurrent) moves with it.
        /// </summary>
        [ThreadStatic] static GLControl _current;

        readonly IntPtr _display;
        readonly IntPtr _pixmap;
        readonly IntPtr _glxPixmap;
        readonly IntPtr _handle;
        readonly GraphicsContext _context;
        readonly IWindowInfo _windowInfo = Utilities.CreateDummyWindowInfo();
        readonly int _framebuffer;
        readonly int _colorBuffer;

        /// <summary>
        /// The mode, version and flags are not needed: the context is always a direct
        /// compatibility one of the newest version, and it draws into an RGBA framebuffer object.
        /// </summary>
        public GLControl(GraphicsMode mode, int major, int minor, GraphicsContextFlags flags)
        {
            _display = XOpenDisplay(IntPtr.Zero);
            if (_display == IntPtr.Zero)
            {
                throw new GraphicsContextException("No X display");
            }
            int screen = XDefaultScreen(_display);
            // GLX_RGBA with 8 bits of red, green and blue.
            IntPtr visual = glXChooseVisual(_display, screen, new[] { 4, 8, 8, 9, 8, 10, 8, 0 });
            if (visual == IntPtr.Zero)
            {
                throw new GraphicsContextException("No GLX visual");
            }
            // XVisualInfo: visual pointer, visual id, screen, depth.
            int depth = Marshal.ReadInt32(visual, 2 * IntPtr.Size + 4);
            _handle = glXCreateContext(_display, visual, IntPtr.Zero, true);
            _pixmap = XCreatePixmap(_display, XRootWindow(_display, screen), 1, 1, (uint)depth);
            _glxPixmap = glXCreateGLXPixmap(_display, visual, _pixmap);
            XFree(visual);
            if (!glXMakeCurrent(_display, _glxPixmap, _handle))
            {
                throw new GraphicsContextException("GLX context not made current");
            }
            // OpenTK takes the current context and loads its entry points through it.
            _context = new GraphicsContext(ContextHandle.Zero, glXGetProcAddressARB, () => new ContextHandle(glXGetCurrentContext()));
            MakeCurrent();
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
            glXMakeCurrent(_display, _glxPixmap, _handle);
            if (_current != null && _current != this && !_current._context.IsDisposed)
            {
                _current._context.MakeCurrent(null);
            }
            _context.MakeCurrent(_windowInfo);
            _current = this;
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

        /// <summary>
        /// Owners set their GL state up once the handle exists, so the context is current then.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            MakeCurrent();
            base.OnHandleCreated(e);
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
                _context.MakeCurrent(null);
                _context.Dispose();
                _current = null;
                glXMakeCurrent(_display, IntPtr.Zero, IntPtr.Zero);
                glXDestroyContext(_display, _handle);
                glXDestroyGLXPixmap(_display, _glxPixmap);
                XFreePixmap(_display, _pixmap);
                XCloseDisplay(_display);
            }
            base.Dispose(disposing);
        }
    }
}
