using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>Drives the panel's controls as an operator would: events, modal dialogs, the message loop.</summary>
    static class Ui
    {
        /// <summary>Runs the message loop until the condition holds or the time is up; returns the condition.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>Raises a control's own event through its protected On… method (OnMouseUp, OnDoubleClick …).</summary>
        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Click
        {
            get { return new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0); }
        }

        /// <summary>
        /// Runs act on the next open form that is a T, from a timer of the message loop that the
        /// modal dialog then runs; the caller's ShowDialog (or whatever opens it) follows this call.
        /// A step that throws closes the dialog. The form is taken on the tick after the one that first
        /// sees it shown, once its modal loop runs: a form closed while it is still being shown stays open.
        /// </summary>
        public static System.Windows.Forms.Timer OnDialog<T>(Action<T> act, string typeName = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form seen = null;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form is T && form.Visible && (typeName == null || form.GetType().Name == typeName))
                    {
                        if (form != seen)
                        {
                            seen = form;
                            return;
                        }
                        timer.Stop();
                        try
                        {
                            act((T)form);
                        }
                        catch (Exception)
                        {
                            // a failed step closes the dialog, so the test goes on to fail on its results
                            form.Close();
                        }
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Disposes the forms this thread left open: the keypads, history and axis windows that the
        /// controls keep hidden for their next use would else stay among the open forms.
        /// </summary>
        /// <summary>Stops the full synoptic's channel polling, which runs for the program's lifetime.</summary>
        public static void StopPolling(RalneVo.Synoptic.v2.Synoptic synoptic)
        {
            foreach (RalneVo.Synoptic.v2.Module module in synoptic.modHash.Values)
                ((System.Windows.Forms.Timer)typeof(RalneVo.Synoptic.v2.IpcSyn).GetField("timer1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(module.ipc)).Stop();
        }

        public static void DisposeForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                if (!form.InvokeRequired)
                    form.Dispose();
        }

        /// <summary>Types the keys on an on-screen keypad and presses OK.</summary>
        public static void Type(Form keypad, params string[] keys)
        {
            foreach (string key in keys)
                foreach (Control c in keypad.Controls)
                    if (c is Button && c.Text == key)
                        ((Button)c).PerformClick();
        }
    }
}
