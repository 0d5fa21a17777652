using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FourAxleTest.Tests
{
    /// <summary>Starts Form1 as Program does and reaches its private controls and handlers.</summary>
    public sealed class Harness : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Form1 Form;

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// Mono's Application.StartupPath is the folder of the command line's first argument, here the
        /// SDK's test host; the program is made to see itself started from the test output folder, where
        /// plane.obj, cloth.jpg and data/ are, as the README's start command runs it.
        /// </summary>
        static Harness()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FourAxleTest.exe") });
        }

        public Harness(bool resetSettings = true)
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            if (resetSettings)
                Properties.Settings.Default.Reset();
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, All).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, All).SetValue(Form, value);
        }

        public void Call(string handler, EventArgs e = null, object sender = null)
        {
            typeof(Form1).GetMethod(handler, All, null, new[] { typeof(object), e == null ? typeof(EventArgs) : e.GetType() }, null)
                .Invoke(Form, new object[] { sender ?? Form, e ?? EventArgs.Empty });
        }

        /// <summary>Runs the message loop until the condition holds, five seconds at most.</summary>
        public static void Pump(Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until());
        }

        /// <summary>Runs the action and the message loop until a message box has come up, and closes it.</summary>
        public static void ExpectMessage(Action act)
        {
            bool shown = false;
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form1.form).ToArray())
                    {
                        shown = true;
                        f.Close();
                    }
                };
                closer.Start();
                act();
                Pump(() => shown);
            }
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
