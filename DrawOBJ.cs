/*
 * Draws a model held by LoadOBJ with fixed-function GL calls, one white polygon per face. The
 * drawing sits inside a pushed and popped matrix, so the raise and the rotations do not carry over
 * to what is drawn after it.
 */
using CsGL.OpenGL;

namespace FourAxleTest
{
    /// <summary>
    /// 绘制OBJ模型
    /// </summary>
    public class DrawOBJ
    {
        /// <summary>
        /// Turned like MyView's DrawBox: raised 6 units, then roll about X, yaw about Y, pitch about Z.
        /// </summary>
        public void DrawPlane(LoadOBJ obj, float p, float y, float r)
        {
            OpenGL.glPushMatrix();
            OpenGL.glTranslatef(0, 6, 0);
            OpenGL.glRotatef(r, 1, 0, 0);
            OpenGL.glRotatef(y, 0, 1, 0);
            OpenGL.glRotatef(p, 0, 0, 1);
            OpenGL.glColor3f(1.0f, 1.0f, 1.0f);
            foreach (int[] face in obj.faces)
            {
                OpenGL.glBegin(OpenGL.GL_POLYGON);
                // Each corner is a triple (vertex, texture, normal), so i steps by 3. A negative
                // index is LoadOBJ's -1 for a corner without that index; GL then keeps the texture
                // coordinate or normal that was set last.
                for (int i = 0; i < face.Length; i += 3)
                {
                    if (face[i + 1] >= 0)
                        OpenGL.glTexCoord2f(obj.texcoords[face[i + 1]].x, obj.texcoords[face[i + 1]].y);
                    if (face[i + 2] >= 0)
                        OpenGL.glNormal3f(obj.normals[face[i + 2]].x, obj.normals[face[i + 2]].y, obj.normals[face[i + 2]].z);
                    Vector3 v = obj.vertices[face[i]];
                    OpenGL.glVertex3f(v.x, v.y, v.z);
                }
                OpenGL.glEnd();
            }
            OpenGL.glPopMatrix();
        }
    }
}
