/*
 * Tests an OBJ file loader and the keyboard and mouse camera controls of the form's 3D view. The
 * camera tests read the camera back by parsing a label's text into nine floats. They drive
 * Control's protected input handlers through reflection and call the view's Loop directly, so each
 * test decides how many updates happen. StartMouseLook has to run first: it turns mouse look on,
 * then stops the background loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FourAxleTest.Tests
{
    public class ViewTests
    {
        [Fact]
        public void LoadObjReadsVerticesTexturesNormalsAndBothFaceForms()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "# model\nv 1 2 3\nv -1.5 0 0\nv 0 1 0\nv 0 0 1\nvt 0.25 0.75\nvn 0 1 0\n\nf 1/1/1 2/1/1 3/1/1\nf 1//1 2//1 3//1 4//1\n");
            // The file is deleted right after loading, so the assertions below check only what
            // loadFile kept in memory.
            LoadOBJ obj = new LoadOBJ();
            obj.loadFile(path);
            File.Delete(path);
            Assert.Equal(4, obj.vertices.Count);
            Assert.Equal(new[] { -1.5f, 0f, 0f }, new[] { obj.vertices[1].x, obj.vertices[1].y, obj.vertices[1].z });
            Assert.Equal(new[] { 0.25f, 0.75f }, new[] { obj.texcoords[0].x, obj.texcoords[0].y });
            Assert.Equal(1f, obj.normals.Single().y);
            // OBJ indices start at 1 and are stored from 0, as vertex, texture and normal triples,
            // so "1/1/1" becomes 0, 0, 0.
            Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 2, 0, 0 }, obj.faces[0]);
            // A missing texture index, as in "1//1", is stored as -1, and a four-vertex face keeps
            // all twelve numbers.
            Assert.Equal(new[] { 0, -1, 0, 1, -1, 0, 2, -1, 0, 3, -1, 0 }, obj.faces[1]);
        }

        /// <summary>
        /// Tokens starting with "m_" and the "=" signs are dropped, leaving position at 0–2, view
        /// point at 3–5 and up vector at 6–8.
        /// </summary>
        static float[] Camera(Form1 form)
        {
            // labelCamera: "\r\nm_Position = x y z\r\nm_View = x y z\r\nm_UpVector = x y z"
            return form.labelCamera.Text.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(s => !s.StartsWith("m_") && s != "=").Select(float.Parse).ToArray();
        }

        static void Key(MyView view, string handler, Keys key)
        {
            // The handler is protected on Control, so it is found by reflection, with KeyEventArgs
            // given as the parameter type.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(KeyEventArgs) }, null)
                .Invoke(view, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>One Loop with a key held; returns the camera before and after.</summary>
        static float[][] Step(Harness h, Keys key)
        {
            // The button11 handler runs, then one Loop, so "before" is read from a settled camera.
            h.Call("button11_Click");
            h.Form.view.Loop();
            float[] before = Camera(h.Form);
            // The key is held for exactly one Loop, then released so that the next Step starts
            // with no key down.
            Key(h.Form.view, "OnKeyDown", key);
            h.Form.view.Loop();
            Key(h.Form.view, "OnKeyUp", key);
            return new[] { before, Camera(h.Form) };
        }

        /// <summary>
        /// Mouse look starts with a left click while 3D control is ticked; the loop is then stopped so
        /// that each Loop a test calls is the only one.
        /// </summary>
        static void StartMouseLook(Harness h)
        {
            h.Get<TabControl>("tabControl1").SelectedIndex = 3;
            // Pumping messages lets the tab change be handled before the checkbox is ticked.
            Application.DoEvents();
            h.Form.checkBox3Dcontrol.Checked = true;
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(h.Form.view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            // Unticking the checkbox and waiting until the worker is idle stops the background
            // loop, so it can't move the camera between the test's own Loop calls.
            h.Form.checkBox3Dcontrol.Checked = false;
            var worker = h.Get<System.ComponentModel.BackgroundWorker>("bgWorkerUpdataview");
            Harness.Pump(() => !worker.IsBusy);
        }

        [Fact]
        public void CameraMovesAlongTheViewWithWAndStrafesAtRightAnglesWithD()
        {
            using (Harness h = new Harness())
            {
                StartMouseLook(h);
                float[][] w = Step(h, Keys.W);
                float[] d = Direction(w[1]);
                float length = (float)Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
                for (int i = 0; i < 3; i++)
                {
                    // The position and the view point move by the same offset, so the view
                    // direction is unchanged.
                    Assert.Equal(w[1][i] - w[0][i], w[1][i + 3] - w[0][i + 3], 3);
                }
                // The step is 0.5 along the unit 3D view direction with no height change, so x and
                // z shrink as the view tilts.
                Assert.Equal(0.5f * d[0] / length, w[1][0] - w[0][0], 3);
                Assert.Equal(0f, w[1][1] - w[0][1], 3);
                Assert.Equal(0.5f * d[2] / length, w[1][2] - w[0][2], 3);

                float[][] s = Step(h, Keys.D);
                d = Direction(s[1]);
                // Strafing is normalised by the length on the ground only, so a tilted view still
                // strafes a full 0.5.
                float flat = (float)Math.Sqrt(d[0] * d[0] + d[2] * d[2]);
                // view × up = (-dz, 0, dx), normalised and times the speed 0.5
                Assert.Equal(-0.5f * d[2] / flat, s[1][0] - s[0][0], 3);
                Assert.Equal(0f, s[1][1] - s[0][1], 3);
                Assert.Equal(0.5f * d[0] / flat, s[1][2] - s[0][2], 3);
                Assert.Equal(s[1][3] - s[0][3], s[1][0] - s[0][0], 3);
            }
        }

        [Fact]
        public void MouseLookUpOrDownStopsBeforeTheViewPassesTheVertical()
        {
            using (Harness h = new Harness())
            {
                StartMouseLook(h);
                h.Call("button11_Click");
                MyView view = h.Form.view;
                // Loop reads the pointer's offset from the view's centre from the private field p,
                // so setting it fakes the pointer's position.
                FieldInfo corner = typeof(MyView).GetField("p", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (int pixels in new[] { 200, -200 })
                {
                    // Each Loop finds the pointer this many pixels above the view's centre: 0.2 rad
                    // up or down a step, four radians in all.
                    for (int i = 0; i < 20; i++)
                    {
                        System.Drawing.Point mouse = Control.MousePosition;
                        corner.SetValue(view, new System.Drawing.Point(mouse.X - view.Width / 2, mouse.Y + pixels - view.Height / 2));
                        view.Loop();
                    }
                    float[] d = Direction(Camera(h.Form));
                    // Twenty steps of 0.2 rad add up to more than π/2. The view must still tilt
                    // the way the pointer moved and not flip over, so pitch stops short of
                    // vertical.
                    Assert.Equal(Math.Sign(pixels), Math.Sign(d[1]));
                    // Still facing the way the reset camera faces (7.3, -5.34, 4.27) on the ground.
                    Assert.True(d[0] * 7.3f + d[2] * 4.27f > 0);
                }
            }
        }

        static float[] Direction(float[] camera)
        {
            // The direction is the view point minus the position; for example, position (0, 0, 0)
            // and view point (1, 2, 3) give (1, 2, 3).
            return new[] { camera[3] - camera[0], camera[4] - camera[1], camera[5] - camera[2] };
        }
    }
}
