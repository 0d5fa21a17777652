using System;
using System.Linq;
using CsGL.OpenGL;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace FourAxleTest
{
    public class MyView : OpenGLControl
    {
        private Point p;
        private Point screenPoint;
        private int viewWidth, viewHeight;
        private static float currentRotX = 0;

        [DllImport("user32.dll")]
        static extern bool SetCursorPos(int X, int Y);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void ShowCursor(int status);

        private bool W, S, A, D, Q, E;
        private bool Mouse;
        private float mouseupdown = 1.0f;

        public uint[] textures = new uint[2];
        public float pitch = 0f, yaw = 180f, roll = 0;

        private float angleY = 0.0f;				// This Will Be Our Angle Within The Scene
        private float angleZ = 0.0f;				// The Direction We Are Facing
        private float lastRotX = 0;

        private Vector3 m_Position = new Vector3(36.43006f, 26.09986f, -1.859754f);
        private Vector3 m_View = new Vector3(27.92879f, 20.86598f, -1.379732f);
        private Vector3 m_UpVector = new Vector3(0, 1, 0);

        public float m_Speed = 0.5f;

        private float[] LightAmbient = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
        private float[] LightDiffuse = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
        private float[] LightSpecular = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
        private float[] LightPosition = new float[] { 1.0f, 10.0f, 10.0f, 1.0f };

        private DrawOBJ Plane = new DrawOBJ();
        private LoadOBJ objfile = new LoadOBJ();

        public MyView()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            this.KeyDown += new KeyEventHandler(OnKeyDown);
            this.KeyUp += new KeyEventHandler(OnKeyUp);
            this.MouseDown += new MouseEventHandler(OnMouseDown);
            this.MouseMove += new MouseEventHandler(OnMouseMove);
        }

        /// <summary>
        /// The three vectors take the place of the camera position, look-at point and up vector as
        /// they are; nothing is normalised here. The up and down turn of mouse look is counted again
        /// from this pose.
        /// </summary>
        public void updateview(Vector3 a, Vector3 b, Vector3 c)
        {
            currentRotX = 0;
            m_Position = a;
            m_View = b;
            m_UpVector = c;
        }

        /// <summary>
        /// Redraws at once, so a newly loaded model shows without waiting for Loop.
        /// </summary>
        public void setObjFile(LoadOBJ l)
        {
            objfile = l;
            this.Invalidate();
        }

        /// <summary>
        /// A left click only starts mouse look when the 3D control box on the main form is ticked.
        /// It focuses the view so key events arrive here, and centres the cursor so the first
        /// ViewByMouse call starts from zero offset. A right click always ends mouse look and
        /// passes the click to the form.
        /// </summary>
        protected void OnMouseDown(Object Sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Form1.form.checkBox3Dcontrol.Checked)
            {
                Select();
                p = PointToScreen(Point.Empty);
                viewWidth = this.Size.Width;
                viewHeight = this.Size.Height;
                SetCursorPos(p.X + viewWidth / 2, p.Y + viewHeight / 2);

                Mouse = true;
                this.Cursor = Cursors.Cross;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Mouse = false;
                this.Cursor = Cursors.Default;
                Form1.form.panel4_Click();
            }
        }

        protected void OnMouseMove(Object Sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Rotates the point the camera looks at about the camera position, using an axis and an
        /// angle in radians. (x, y, z) must be a unit vector, or the view vector is scaled as well
        /// as turned. Only m_View changes; m_Position stays where it is.
        /// </summary>
        protected void rotateView(float angle, float x, float y, float z)
        {
            Vector3 newView = new Vector3();

            // Get the view vector (The direction we are facing)
            Vector3 view = new Vector3(m_View.x - m_Position.x, m_View.y - m_Position.y, m_View.z - m_Position.z);

            float cosTheta = (float)Math.Cos(angle);
            float sinTheta = (float)Math.Sin(angle);

            // Find the new x position for the new rotated point
            newView.x = (cosTheta + (1 - cosTheta) * x * x) * view.x;
            newView.x += ((1 - cosTheta) * x * y - z * sinTheta) * view.y;
            newView.x += ((1 - cosTheta) * x * z + y * sinTheta) * view.z;

            // Find the new y position for the new rotated point
            newView.y = ((1 - cosTheta) * x * y + z * sinTheta) * view.x;
            newView.y += (cosTheta + (1 - cosTheta) * y * y) * view.y;
            newView.y += ((1 - cosTheta) * y * z - x * sinTheta) * view.z;

            // Find the new z position for the new rotated point
            newView.z = ((1 - cosTheta) * x * z - y * sinTheta) * view.x;
            newView.z += ((1 - cosTheta) * y * z + x * sinTheta) * view.y;
            newView.z += (cosTheta + (1 - cosTheta) * z * z) * view.z;

            // Now we just add the newly rotated vector to our position to set
            // our new rotated view of our scene.
            m_View = new Vector3(m_Position.x + newView.x, m_Position.y + newView.y, m_Position.z + newView.z);
        }

        /// <summary>
        /// Turns the camera by how far the cursor has drifted from the centre of the view since the
        /// last call, then puts the cursor back in the centre, so each call sees only the movement
        /// made since the previous one. With a drift of 50 pixels, the angle is 50 / 1000 = 0.05
        /// radians.
        /// </summary>
        protected void ViewByMouse()
        {
            screenPoint = Control.MousePosition;

            // A cursor left of or above the centre gives a positive angle. Pixels are divided by
            // 1000 to give radians, so the turn per pixel is 0.001.
            angleY = ((p.X + viewWidth / 2) - screenPoint.X) / 1000.0f;
            angleZ = ((p.Y + viewHeight / 2) - screenPoint.Y) / 1000.0f;
            // currentRotX adds up the total vertical turn, so the up and down limit is checked
            // against the sum and not against a single step; lastRotX keeps the sum before it.
            lastRotX = currentRotX;
            currentRotX += angleZ;
            // Control the up and down movement to make sure we can't pass over our head
            // We cap the up and down view to a certain angle. Same for below.
            // Remember, we are using radians, not degrees.
            if (currentRotX > mouseupdown)
            {
                currentRotX = mouseupdown;      // Set the max angle up remembering that its in radians

                // Make sure the angle we are rotating by doesn't inch it past it's cap.
                // This will only happen one time when the last rotation isn't fully completed.
                if (lastRotX != mouseupdown)
                {
                    // Get the view vector (The direction we are facing)
                    Vector3 viewT = new Vector3(m_View.x - m_Position.x, m_View.y - m_Position.y, m_View.z - m_Position.z);

                    // To rotate up and down, we need to rotate around our cross product of the
                    // up vector and view vector.  To get this cross product, we use the true view vector.
                    viewT = viewT.crossProduct(m_UpVector);

                    // Normalize the vector to keep the acceleration of our strafing consistant.
                    viewT = viewT.normalize();

                    // Call our camera rotation function.
                    // The last parameter is our rotation axis, which is our cross product.
                    rotateView(mouseupdown - lastRotX, viewT.x, viewT.y, viewT.z);
                }
            }
            else if (currentRotX < -mouseupdown)
            {
                currentRotX = -mouseupdown;     // Set the max angle down remembering that its in radians

                // Again, make sure the angle we are rotating by doesn't pass past our cap.
                // Also, this only happens one time until we fully complete the rotation down.
                if (lastRotX != -mouseupdown)
                {
                    // Get the view vector (The direction we are facing)
                    Vector3 viewT = new Vector3(m_View.x - m_Position.x, m_View.y - m_Position.y, m_View.z - m_Position.z);

                    // To rotate up and down, we need to rotate around our cross product of the
                    // up vector and view vector.  To get this cross product, we use the true view vector.
                    viewT = viewT.crossProduct(m_UpVector);

                    // Normalize the vector to keep the acceleration of our strafing consistant.
                    viewT = viewT.normalize();

                    // Call our camera rotation function.
                    // The last parameter is our rotation axis, which is our cross product.
                    rotateView(-mouseupdown - lastRotX, viewT.x, viewT.y, viewT.z);
                }
            }
            else// Otherwise, we aren't in danger of rotating past our cap, so rotate normally.
            {
                // Get the view vector (The direction we are facing)
                Vector3 viewT = new Vector3(m_View.x - m_Position.x, m_View.y - m_Position.y, m_View.z - m_Position.z);

                // To rotate up and down, we need to rotate around our cross product of the
                // up vector and view vector.  To get this cross product, we use the true view vector.
                viewT = viewT.crossProduct(m_UpVector);

                // Normalize the vector to keep the acceleration of our strafing consistant.
                viewT = viewT.normalize();

                // Call our camera rotation function.
                // The last parameter is our rotation axis, which is our cross product.
                rotateView(angleZ, viewT.x, viewT.y, viewT.z);
            }
            // Rotate the camera left or right based on the horizontal mouse movement.
            // We rotate around the up (Y) axis, so we pass in 0 for the x and z axises.
            rotateView(angleY, 0, 1, 0);
            // The cursor is re-centred after both turns, so the next call measures a fresh offset
            // and the turn does not build up from one stale position.
            SetCursorPos(p.X + viewWidth / 2, p.Y + viewHeight / 2);
        }

        /// <summary>
        /// Keys only set flags here. Movement happens in KeyBoardLoop once per Loop call, so its
        /// rate follows the loop and not the keyboard repeat rate, and pressing two keys together
        /// moves the camera in both ways at once.
        /// </summary>
        protected void OnKeyDown(Object Sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.W)
            {
                W = true;
            }
            if (e.KeyCode == Keys.S)
            {
                S = true;
            }
            if (e.KeyCode == Keys.A)
            {
                A = true;
            }
            if (e.KeyCode == Keys.D)
            {
                D = true;
            }
            if (e.KeyCode == Keys.Q)
            {
                Q = true;
            }
            if (e.KeyCode == Keys.E)
            {
                E = true;
            }
            if (e.KeyCode == Keys.R)
            {
                // R shows the current position, view and up vector, in the same order that
                // updateview takes them.
                MessageBox.Show(m_Position.x + " " + m_Position.y + " " + m_Position.z + " " + m_View.x + " " + m_View.y + " " + m_View.z + " " + m_UpVector.x + " " + m_UpVector.y + " " + m_UpVector.z);
            }
        }

        protected void OnKeyUp(Object Sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.W)
            {
                W = false;
            }
            if (e.KeyCode == Keys.S)
            {
                S = false;
            }
            if (e.KeyCode == Keys.A)
            {
                A = false;
            }
            if (e.KeyCode == Keys.D)
            {
                D = false;
            }
            if (e.KeyCode == Keys.Q)
            {
                Q = false;
            }
            if (e.KeyCode == Keys.E)
            {
                E = false;
            }

        }

        /// <summary>
        /// Opposite keys pressed together cancel, because each one adds its own move.
        /// </summary>
        protected void KeyBoardLoop(float s)
        {
            if (W)
            {
                moveCamera(s);
            }
            if (S)
            {
                moveCamera(-s);
            }
            if (A)
            {
                strafeCamera(-s);
            }
            if (D)
            {
                strafeCamera(s);
            }
            if (Q)
            {
                updownCamera(s);
            }
            if (E)
            {
                updownCamera(-s);
            }
        }

        /// <summary>
        /// Moves both the position and the look-at point along the view direction in the ground
        /// plane only. Y is left alone, so looking up or down does not make the camera climb or
        /// sink. The vector is normalised, so one call moves speed units; at the default 0.5 that
        /// is 0.5 units per Loop.
        /// </summary>
        protected void moveCamera(float speed)
        {
            Vector3 view = new Vector3(m_View.x - m_Position.x, m_View.y - m_Position.y, m_View.z - m_Position.z);
            view = view.normalize();

            m_Position.x += view.x * speed;
            m_Position.z += view.z * speed;
            m_View.x += view.x * speed;
            m_View.z += view.z * speed;
        }

        /// <summary>
        /// Strafes sideways along view × up. Moving both points by the same amount keeps the
        /// direction the camera faces unchanged.
        /// </summary>
        private void strafeCamera(float speed)
        {
            // Get our view vector (The direction we are facing)
            Vector3 unitStrafe;
            Vector3 strafe = new Vector3(m_View.x - m_Position.x, m_View.y - m_Position.y, m_View.z - m_Position.z);

            // Calculate our cross product with the view vector and up vector
            strafe = strafe.crossProduct(m_UpVector);

            // Normalize our strafe vector
            unitStrafe = strafe.normalize();

            // Add the strafe vector to our position
            m_Position.x += unitStrafe.x * speed;
            m_Position.z += unitStrafe.z * speed;

            // Add the strafe vector to our view
            m_View.x += unitStrafe.x * speed;
            m_View.z += unitStrafe.z * speed;

        }

        /// <summary>
        /// Moves straight up or down by a tenth of the speed. At 0.5 that is 0.05 units per Loop.
        /// </summary>
        private void updownCamera(float speed)
        {
            m_Position.y += 0.1f * speed;
            m_View.y += 0.1f * speed;
        }

        /// <summary>
        /// The projection is set before any state, and the textures and model are loaded while the
        /// GL context is current, because GL calls need a live context.
        /// </summary>
        protected override void InitGLContext()
        {
            // Do the default implementation.
            base.InitGLContext();

            // Resize the scene to initialise the projection.
            ReSizeGLScene();
            
            //  Enable smooth nice shading.
            OpenGL.glShadeModel(OpenGL.GL_SMOOTH);

            OpenGL.glClearColor(0.0f, 0.0f, 0.0f, 0.5f);               // Black Background ( NEW )
            OpenGL.glClearDepth(1.0f);                                  // Depth Buffer Setup
            OpenGL.glDepthFunc(OpenGL.GL_LEQUAL);                               // The Type Of Depth Testing ( NEW )
            OpenGL.glEnable(OpenGL.GL_DEPTH_TEST);                                 // Enable Depth Testing ( NEW )
            OpenGL.glHint(OpenGL.GL_PERSPECTIVE_CORRECTION_HINT, OpenGL.GL_NICEST);       // Realy Nice perspective calculations ( NEW )

            OpenGL.glPolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_FILL);

            // glColorMaterial makes glColor values drive the ambient and diffuse material once
            // GL_COLOR_MATERIAL is enabled below, so the grid and box colours still show with
            // lighting on.
            OpenGL.glColorMaterial(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_AMBIENT_AND_DIFFUSE);

            OpenGL.glEnable(OpenGL.GL_LIGHTING);

            GL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_AMBIENT, LightAmbient);
            GL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_DIFFUSE, LightDiffuse);
            GL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_SPECULAR, LightSpecular);

            OpenGL.glEnable(OpenGL.GL_LIGHT1);

            OpenGL.glEnable(OpenGL.GL_TEXTURE_2D);

            OpenGL.glEnable(OpenGL.GL_COLOR_MATERIAL);

            loadTextures();

            objfile.loadFile(Application.StartupPath + "\\plane.obj");

            setObjFile(objfile);
        }

        /// <summary>
        /// The bitmap is locked as 32-bit ARGB, which sits in memory as B, G, R, A bytes; that is
        /// why the data is handed over as GL_BGRA. The texture file name is relative, so it is
        /// looked up in the current directory, not in the folder the program started from.
        /// </summary>
        private void loadTextures()
        {
            OpenGL.glEnable(OpenGL.GL_TEXTURE_2D);

            OpenGL.glBindTexture(OpenGL.GL_TEXTURE_2D, textures[1]);
            Bitmap image = new Bitmap("cloth.jpg");
            Rectangle rectangle = new Rectangle(0, 0, image.Width, image.Height);

            BitmapData bitmapdata;
            bitmapdata = image.LockBits(rectangle, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            GL.glTexParameteri(OpenGL.GL_TEXTURE_2D, OpenGL.GL_TEXTURE_MIN_FILTER, OpenGL.GL_LINEAR);
            GL.glTexParameteri(OpenGL.GL_TEXTURE_2D, OpenGL.GL_TEXTURE_MAG_FILTER, OpenGL.GL_LINEAR);

            GL.glTexParameteri(OpenGL.GL_TEXTURE_2D, OpenGL.GL_TEXTURE_WRAP_S, OpenGL.GL_REPEAT);
            GL.glTexParameteri(OpenGL.GL_TEXTURE_2D, OpenGL.GL_TEXTURE_WRAP_T, OpenGL.GL_REPEAT);

            GL.glTexImage2D(OpenGL.GL_TEXTURE_2D, 0, (int)OpenGL.GL_RGB8, image.Width, image.Height, 0, OpenGL.GL_BGRA, OpenGL.GL_UNSIGNED_BYTE, bitmapdata.Scan0);
            image.UnlockBits(bitmapdata);
            image.Dispose();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ReSizeGLScene();
        }

        /// <summary>
        /// Rebuilds the projection for the current size of the control, with a 45° vertical field
        /// of view and clip planes at 0.1 and 100. The modelview is reset at the end so later
        /// drawing starts from the identity.
        /// </summary>
        private void ReSizeGLScene()
        {
            //  Get the width and height from the user control.
            Size userControlSize = this.Size;

            //  Set the viewport.
            OpenGL.glViewport(0, 0, userControlSize.Width, userControlSize.Height);

            //  Select The Projection Matrix
            OpenGL.glMatrixMode(OpenGL.GL_PROJECTION);

            //  Reset The Projection Matrix
            OpenGL.glLoadIdentity();

            // Calculate The Aspect Ratio Of The Window
            GLU.gluPerspective(45.0f, (double)userControlSize.Width / userControlSize.Height, 0.1f, 100);

            //  Select The Modelview Matrix
            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);

            //  Reset The Modelview Matrix
            OpenGL.glLoadIdentity();
        }

        /// <summary>
        /// Draws a grid of 101 by 101 lines, one unit apart, from -50 to 50 on the ground plane y =
        /// 0. Lighting and texturing are read first and only switched back on if they were on
        /// before, because glPushAttrib with GL_CURRENT_BIT saves only the current colour and not
        /// those enable flags.
        /// </summary>
        private void DrawGrid()
        {
            byte a,b;

            GL.glGetBooleanv(OpenGL.GL_LIGHTING, out a);
            GL.glGetBooleanv(OpenGL.GL_TEXTURE_2D, out b);

            OpenGL.glDisable(OpenGL.GL_TEXTURE_2D);  
            OpenGL.glDisable(OpenGL.GL_LIGHTING);  

            OpenGL.glPushAttrib(OpenGL.GL_CURRENT_BIT);
            OpenGL.glPushMatrix();

            OpenGL.glTranslatef(0,0,0);

            OpenGL.glColor3f(0,0,1);

            // Each step draws one line along X at z = i and one along Z at x = i, so a single loop
            // makes both sets of lines.
            for (float i = -50; i <= 50; i += 1)
            {
                OpenGL.glBegin(OpenGL.GL_LINES);
                OpenGL.glVertex3f(-50, 0, i);							// Left
                OpenGL.glVertex3f(50, 0, i);							// Right
                OpenGL.glVertex3f(i, 0, -50);							// Left
                OpenGL.glVertex3f(i, 0, 50);							// Right
                OpenGL.glEnd();
            
            }
            
            OpenGL.glPopMatrix();

            OpenGL.glPopAttrib();

            if (b == 1) OpenGL.glEnable(OpenGL.GL_TEXTURE_2D);
            if (a == 1) OpenGL.glEnable(OpenGL.GL_LIGHTING);
        }

        /// <summary>
        /// Draws a box 2·size wide and deep and 2·s2 tall, raised 6 units above the grid. With 8
        /// and 1 it is 16 × 2 × 16. OpenGL applies the last rotation first, so vertices turn by p
        /// about Z, then by y about Y, then by r about X.
        /// </summary>
        private void DrawBox(float size, float s2, float p, float y, float r)
        {
            OpenGL.glPushMatrix();
            OpenGL.glTranslatef(0, 6, 0);
            OpenGL.glRotatef(r, 1, 0, 0);
            OpenGL.glRotatef(y, 0, 1, 0);
            OpenGL.glRotatef(p, 0, 0, 1);

            OpenGL.glBegin(OpenGL.GL_QUADS);		// Draw A Quad
            OpenGL.glColor3f(0.0f, 1.0f, 0.0f);
            OpenGL.glVertex3f(-size, -s2, size);
            OpenGL.glVertex3f(size, -s2, size);
            OpenGL.glVertex3f(size, s2, size);
            OpenGL.glVertex3f(-size, s2, size);
            OpenGL.glColor3f(1.0f, 1.0f, 1.0f);
            OpenGL.glVertex3f(-size, -s2, -size);
            OpenGL.glVertex3f(-size, s2, -size);
            OpenGL.glVertex3f(size, s2, -size);
            OpenGL.glVertex3f(size, -s2, -size);
            OpenGL.glColor3f(1.0f, 0.0f, 0.0f);
            OpenGL.glVertex3f(-size, s2, -size);
            OpenGL.glVertex3f(-size, s2, size);
            OpenGL.glVertex3f(size, s2, size);
            OpenGL.glVertex3f(size, s2, -size);
            OpenGL.glColor3f(1.0f, 1.0f, 0.0f);
            OpenGL.glVertex3f(-size, -s2, -size);
            OpenGL.glVertex3f(size, -s2, -size);
            OpenGL.glVertex3f(size, -s2, size);
            OpenGL.glVertex3f(-size, -s2, size);
            OpenGL.glColor3f(0.0f, 0.0f, 1.0f);
            OpenGL.glVertex3f(size, -s2, -size);
            OpenGL.glVertex3f(size, s2, -size);
            OpenGL.glVertex3f(size, s2, size);
            OpenGL.glVertex3f(size, -s2, size);
            OpenGL.glColor3f(1.0f, 0.0f, 1.0f);
            OpenGL.glVertex3f(-size, -s2, -size);
            OpenGL.glVertex3f(-size, -s2, size);
            OpenGL.glVertex3f(-size, s2, size);
            OpenGL.glVertex3f(-size, s2, -size);
            OpenGL.glEnd();
            OpenGL.glPopMatrix();
        }

        /// <summary>
        /// The light position is set after gluLookAt, so it is changed by the camera matrix and
        /// stays fixed in the world rather than moving with the camera.
        /// </summary>
        public override void glDraw()
        {
            OpenGL.glClear(OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.GL_DEPTH_BUFFER_BIT);
            OpenGL.glLoadIdentity();
            GLU.gluLookAt(m_Position.x, m_Position.y, m_Position.z, m_View.x, m_View.y, m_View.z, m_UpVector.x, m_UpVector.y, m_UpVector.z);

            OpenGL.glEnable(OpenGL.GL_LIGHTING);
            GL.glLightfv(OpenGL.GL_LIGHT1, OpenGL.GL_POSITION, LightPosition);

            OpenGL.glEnable(OpenGL.GL_LIGHT1);

            // The grid is drawn before the model. Depth testing makes the order of the two not
            // matter for what is seen.
            DrawGrid();
            

            // The two radio buttons are checked one after the other, so if both are ticked the
            // model and the box are both drawn.
            if (Form1.form.radioButton3.Checked)
            {
                Plane.DrawPlane(objfile, pitch, yaw, roll);
            }
            if (Form1.form.radioButton4.Checked)
            {
                DrawBox(8.0f, 1.0f, pitch, yaw, roll);
            }
        }

        /// <summary>
        /// Processes mouse and keys only while mouse look is on. The camera readout on the form is
        /// updated on every call. Invalidate followed by Update makes the control repaint now,
        /// during this call, rather than waiting for the message queue.
        /// </summary>
        public void Loop()
        {
            if (Mouse)
            {
                ViewByMouse();
                KeyBoardLoop(m_Speed);
            }
            Form1.form.labelCamera.Text="\r\nm_Position = " + m_Position.x + " " + m_Position.y + " " + m_Position.z+"\r\nm_View = "+m_View.x+" "+m_View.y+" "+m_View.z+ "\r\nm_UpVector = "+m_UpVector.x+" "+m_UpVector.y+" "+m_UpVector.z;
            
            Invalidate();                                       // Redraw the rendering context.
            Update();										// Update the OpenGLControl.
        }

        ~MyView()
        {
        }
    }
}
