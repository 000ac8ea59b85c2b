using System;
using System.Drawing;
using System.Runtime.InteropServices;

internal static partial class NativeMethods
{
    public const uint PFD_DOUBLEBUFFER = 1;
    public const uint PFD_DRAW_TO_WINDOW = 4;
    public const uint PFD_SUPPORT_OPENGL = 32;
    public const byte PFD_TYPE_RGBA = 0;
    public const uint GL_DEPTH_BUFFER_BIT = 0x100;
    public const uint GL_COLOR_BUFFER_BIT = 0x4000;
    public const uint GL_LIGHTING = 0x0B50;
    public const uint GL_DEPTH_TEST = 0x0B71;
    public const uint GL_NORMALIZE = 0x0BA1;
    public const uint GL_LIGHT0 = 0x4000;
    public const uint GL_MODELVIEW = 0x1700;
    public const uint GL_PROJECTION = 0x1701;

    [StructLayout(LayoutKind.Sequential)]
    public struct PIXELFORMATDESCRIPTOR
    {
        public ushort nSize;
        public ushort nVersion;
        public uint dwFlags;
        public byte iPixelType;
        public byte cColorBits;
        public byte cRedBits;
        public byte cRedShift;
        public byte cGreenBits;
        public byte cGreenShift;
        public byte cBlueBits;
        public byte cBlueShift;
        public byte cAlphaBits;
        public byte cAlphaShift;
        public byte cAccumBits;
        public byte cAccumRedBits;
        public byte cAccumGreenBits;
        public byte cAccumBlueBits;
        public byte cAccumAlphaBits;
        public byte cDepthBits;
        public byte cStencilBits;
        public byte cAuxBuffers;
        public sbyte iLayerType;
        public byte bReserved;
        public uint dwLayerMask;
        public uint dwVisibleMask;
        public uint dwDamageMask;
    }

    [DllImport("gdi32.dll")]
    public static extern int ChoosePixelFormat(IntPtr hdc, ref PIXELFORMATDESCRIPTOR pfd);

    [DllImport("gdi32.dll")]
    public static extern bool SetPixelFormat(IntPtr hdc, int format, ref PIXELFORMATDESCRIPTOR pfd);

    [DllImport("gdi32.dll")]
    public static extern bool SwapBuffers(IntPtr hdc);

    [DllImport("opengl32.dll")]
    public static extern IntPtr wglCreateContext(IntPtr hdc);

    [DllImport("opengl32.dll")]
    public static extern void glViewport(int x, int y, int width, int height);

    [DllImport("opengl32.dll")]
    public static extern void glClearColor(float red, float green, float blue, float alpha);

    [DllImport("opengl32.dll")]
    public static extern void glClear(uint mask);

    [DllImport("opengl32.dll")]
    public static extern void glEnable(uint cap);

    [DllImport("opengl32.dll")]
    public static extern void glMatrixMode(uint mode);

    [DllImport("opengl32.dll")]
    public static extern void glLoadIdentity();

    [DllImport("opengl32.dll")]
    public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);

    [DllImport("opengl32.dll")]
    public static extern void glRotatef(float angle, float x, float y, float z);
}
public partial class OpenGLControl
{
    protected float[] m_Side1;
    protected float[] m_Side2;

    /// <summary>
    /// Takes the control's device context for the lifetime of the handle and creates a
    /// double-buffered RGBA context with a depth buffer on it; DestroyOpenGLContext releases both.
    /// </summary>
    protected void CreateOpenGLContext()
    {
        this.m_pOpenGLGraphics = this.CreateGraphics();
        this.m_pOpenGLGraphicsHDC = this.m_pOpenGLGraphics.GetHdc();
        NativeMethods.PIXELFORMATDESCRIPTOR pfd = new NativeMethods.PIXELFORMATDESCRIPTOR();
        pfd.nSize = (ushort)Marshal.SizeOf(typeof(NativeMethods.PIXELFORMATDESCRIPTOR));
        pfd.nVersion = 1;
        pfd.dwFlags = NativeMethods.PFD_DRAW_TO_WINDOW | NativeMethods.PFD_SUPPORT_OPENGL | NativeMethods.PFD_DOUBLEBUFFER;
        pfd.iPixelType = NativeMethods.PFD_TYPE_RGBA;
        pfd.cColorBits = 32;
        pfd.cDepthBits = 16;
        int format = NativeMethods.ChoosePixelFormat(this.m_pOpenGLGraphicsHDC, ref pfd);
        NativeMethods.SetPixelFormat(this.m_pOpenGLGraphicsHDC, format, ref pfd);
        this.m_OpenGLContext = NativeMethods.wglCreateContext(this.m_pOpenGLGraphicsHDC);
    }

    /// <summary>
    /// Builds the two edge profiles as the (z, y) pairs glCalculateObjects draws: side 1 at x = 1,
    /// side 2 at x = -1. For each side n the values are read as a cross-section of the plate edge:
    /// DSn is the plate thickness (y from 0 to DSn), DLn the land (the upright part of the cut
    /// face from the bottom), ASn the bevel angle in degrees from upright above the land, and SLn
    /// how far the plate is shown behind the edge (z from -SLn to 0). Type 0 is a square edge, so
    /// the angle is not read. The outline runs from the bottom back corner over the land and the
    /// bevel to the top back corner, the way that makes glCalculateObjects' normals face out, and
    /// both sides are scaled by the largest thickness or depth so that they fit in -0.5..0.5.
    /// </summary>
    protected void glBuildObjects(PropertyToShow edges)
    {
        double scale = Math.Max(Math.Max(edges.DS1, edges.DS2), Math.Max(edges.SL1, edges.SL2));
        this.m_Side1 = OpenGLControl.glBuildProfile(edges.Type, edges.AS1, edges.DS1, edges.DL1, edges.SL1, scale);
        this.m_Side2 = OpenGLControl.glBuildProfile(edges.Type, edges.AS2, edges.DS2, edges.DL2, edges.SL2, scale);
    }

    private static float[] glBuildProfile(int type, double angle, double thickness, double land, double depth, double scale)
    {
        double bevel = type == 0 ? 0.0 : Math.Tan(angle * Math.PI / 180.0) * (thickness - land);
        double[] points = new double[] { -depth, 0.0, 0.0, 0.0, 0.0, land, -bevel, thickness, -depth, thickness };
        float[] profile = new float[points.Length];
        // z is shifted forward and y down by half the scale, which centres the largest side.
        for (int index = 0; index < points.Length; index += 2)
        {
            profile[index] = (float)(points[index] / scale + 0.5);
            profile[index + 1] = (float)(points[index + 1] / scale - 0.5);
        }
        return profile;
    }

    /// <summary>
    /// Draws the edge on the control's background colour, lit from the viewer and turned so that
    /// the bevel and side 1 face the viewer, and shows it.
    /// </summary>
    protected unsafe void glPaintObjects()
    {
        NativeMethods.wglMakeCurrent(this.m_pOpenGLGraphicsHDC, this.m_OpenGLContext);
        Size size = this.ClientSize;
        NativeMethods.glViewport(0, 0, size.Width, size.Height);
        Color back = this.BackColor;
        NativeMethods.glClearColor(back.R / 255f, back.G / 255f, back.B / 255f, 1f);
        NativeMethods.glClear(NativeMethods.GL_COLOR_BUFFER_BIT | NativeMethods.GL_DEPTH_BUFFER_BIT);
        NativeMethods.glEnable(NativeMethods.GL_DEPTH_TEST);
        NativeMethods.glEnable(NativeMethods.GL_LIGHTING);
        NativeMethods.glEnable(NativeMethods.GL_LIGHT0);
        // The normals glCalculateObjects gives are not of unit length.
        NativeMethods.glEnable(NativeMethods.GL_NORMALIZE);
        NativeMethods.glMatrixMode(NativeMethods.GL_PROJECTION);
        NativeMethods.glLoadIdentity();
        double aspect = (double)size.Width / (double)size.Height;
        NativeMethods.glOrtho(-aspect, aspect, -1.0, 1.0, -3.0, 3.0);
        NativeMethods.glMatrixMode(NativeMethods.GL_MODELVIEW);
        NativeMethods.glLoadIdentity();
        NativeMethods.glRotatef(25f, 1f, 0.0f, 0.0f);
        NativeMethods.glRotatef(-35f, 0.0f, 1f, 0.0f);
        this.glBuildObjects();
        fixed (float* side1 = this.m_Side1, side2 = this.m_Side2)
            this.glCalculateObjects(side1, side2, this.m_Side1.Length / 2);
        NativeMethods.SwapBuffers(this.m_pOpenGLGraphicsHDC);
    }
}
