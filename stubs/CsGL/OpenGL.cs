// Stand-in for the CsGL OpenGL binding, which is not to be had here: a plain control and the
// GL names that the 3D view calls. Nothing is rendered; the GL calls do nothing, and
// glGetBooleanv answers 0.
using System;
using System.Windows.Forms;

namespace CsGL.OpenGL
{
    public class OpenGLControl : UserControl
    {
        public OpenGLControl()
        {
            BackColor = System.Drawing.Color.Black;
        }

        protected virtual void InitGLContext()
        {
        }

        public virtual void glDraw()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            InitGLContext();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            glDraw();
        }
    }

    public class OpenGL
    {
        public const uint GL_SMOOTH = 0x1D01, GL_LEQUAL = 0x0203, GL_DEPTH_TEST = 0x0B71, GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50,
            GL_NICEST = 0x1102, GL_FRONT_AND_BACK = 0x0408, GL_FILL = 0x1B02, GL_AMBIENT_AND_DIFFUSE = 0x1602, GL_LIGHTING = 0x0B50,
            GL_LIGHT1 = 0x4001, GL_AMBIENT = 0x1200, GL_DIFFUSE = 0x1201, GL_SPECULAR = 0x1202, GL_POSITION = 0x1203,
            GL_TEXTURE_2D = 0x0DE1, GL_COLOR_MATERIAL = 0x0B57, GL_TEXTURE_MIN_FILTER = 0x2801, GL_TEXTURE_MAG_FILTER = 0x2800,
            GL_LINEAR = 0x2601, GL_TEXTURE_WRAP_S = 0x2802, GL_TEXTURE_WRAP_T = 0x2803, GL_REPEAT = 0x2901, GL_RGB8 = 0x8051,
            GL_BGRA = 0x80E1, GL_UNSIGNED_BYTE = 0x1401, GL_PROJECTION = 0x1701, GL_MODELVIEW = 0x1700, GL_CURRENT_BIT = 0x0001,
            GL_LINES = 0x0001, GL_TRIANGLES = 0x0004, GL_QUADS = 0x0007, GL_POLYGON = 0x0009,
            GL_COLOR_BUFFER_BIT = 0x4000, GL_DEPTH_BUFFER_BIT = 0x0100;

        public static void glShadeModel(uint mode) { }
        public static void glClearColor(float r, float g, float b, float a) { }
        public static void glClearDepth(double depth) { }
        public static void glDepthFunc(uint func) { }
        public static void glEnable(uint cap) { }
        public static void glDisable(uint cap) { }
        public static void glHint(uint target, uint mode) { }
        public static void glPolygonMode(uint face, uint mode) { }
        public static void glColorMaterial(uint face, uint mode) { }
        public static void glBindTexture(uint target, uint texture) { }
        public static void glViewport(int x, int y, int width, int height) { }
        public static void glMatrixMode(uint mode) { }
        public static void glLoadIdentity() { }
        public static void glPushAttrib(uint mask) { }
        public static void glPopAttrib() { }
        public static void glPushMatrix() { }
        public static void glPopMatrix() { }
        public static void glTranslatef(float x, float y, float z) { }
        public static void glRotatef(float angle, float x, float y, float z) { }
        public static void glColor3f(float r, float g, float b) { }
        public static void glBegin(uint mode) { }
        public static void glEnd() { }
        public static void glVertex3f(float x, float y, float z) { }
        public static void glNormal3f(float x, float y, float z) { }
        public static void glTexCoord2f(float s, float t) { }
        public static void glClear(uint mask) { }
    }

    public class GL : OpenGL
    {
        public static void glLightfv(uint light, uint pname, float[] parameters) { }
        public static void glTexParameteri(uint target, uint pname, uint param) { }
        public static void glTexImage2D(uint target, int level, int internalformat, int width, int height, int border, uint format, uint type, IntPtr pixels) { }
        /// <summary>
        /// Every query reads false in this stub, even for a capability just passed to glEnable;
        /// real OpenGL reports the current state.
        /// </summary>
        public static void glGetBooleanv(uint pname, out byte result) { result = 0; }
    }

    public class GLU : GL
    {
        public static void gluPerspective(double fovy, double aspect, double zNear, double zFar) { }
        public static void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ) { }
    }
}
