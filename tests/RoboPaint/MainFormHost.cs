using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalneVo.Synoptic.v2;
using RoboPaint.Tests.Synoptic;

namespace RoboPaint.Tests.RoboPaint
{
    /// <summary>
    /// RoboPaint's main window started as Program starts it: in the output folder as the current
    /// folder (the ini's data folders are relative to it), with the shipped data. The controller's
    /// IPC blocks pass through a GPLIPC2 folder of the host's own (GPLIPC2_DIR). Dispose stops the
    /// timers that would outlive the window, closes it (Board_Close), disposes the forms left open,
    /// removes the folder and puts back the ini that the start writes (the password mode).
    /// </summary>
    sealed class MainFormHost : IDisposable
    {
        readonly string _currentDir = Environment.CurrentDirectory;
        readonly string _gplipc2Dir = Environment.GetEnvironmentVariable("GPLIPC2_DIR");
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;

        /// <summary>The folder of the IPC block files (file &lt;channel&gt;.blk).</summary>
        public readonly string Blocks = Path.Combine(Path.GetTempPath(), "GPLIPC2_" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;

        public MainFormHost()
        {
            _shipped = File.ReadAllText(_ini);
            Directory.CreateDirectory(Blocks);
            Environment.SetEnvironmentVariable("GPLIPC2_DIR", Blocks);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>A control of the window by its designer name.</summary>
        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public void Dispose()
        {
            Field<Timer>(Field<object>(Form, "_ipcManager"), "timer1").Stop();
            MessagesBarCTRL bar = Find<MessagesBarCTRL>("messagesBar");
            Field<Timer>(bar, "_tmrNotifyStart").Stop();
            bar.CloseConnection();
            Form.Close();
            Form.Dispose();
            Ui.DisposeForms();
            Environment.CurrentDirectory = _currentDir;
            Environment.SetEnvironmentVariable("GPLIPC2_DIR", _gplipc2Dir);
            Directory.Delete(Blocks, true);
            File.WriteAllText(_ini, _shipped);
        }
    }
}
