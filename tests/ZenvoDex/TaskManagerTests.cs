using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenvoDex;

namespace RoboPaint.Tests.ZenvoDex
{
    /// <summary>
    /// TaskManager reads .\SYSTEM\Programs32.txt from the current folder: these tests set it to the output folder, list
    /// there a name of their own (so that nothing else on the machine is killed), play that program with a copy of sleep,
    /// and put the folder and the file back.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class TaskManagerTests : IDisposable
    {
        readonly string _currentDir = Environment.CurrentDirectory;
        readonly string _programs32 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYSTEM", "Programs32.txt");
        readonly string _shipped;
        readonly string _tmp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string _name = "Zdx" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly Process _program;
        Process _zenvoDex, _churn;

        public TaskManagerTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            _shipped = File.ReadAllText(_programs32);
            File.WriteAllText(_programs32, _name + "\r\n");
            Directory.CreateDirectory(_tmp);
            string exe = Path.Combine(_tmp, _name);
            File.Copy("/bin/sleep", exe);
            _program = Process.Start(exe, "60");
        }

        public void Dispose()
        {
            foreach (Process p in new[] { _program, _zenvoDex })
            {
                if (p != null && !p.HasExited) p.Kill();
            }
            _churn?.WaitForExit(); // timeout ends its shell
            File.WriteAllText(_programs32, _shipped);
            Environment.CurrentDirectory = _currentDir;
            Directory.Delete(_tmp, true);
        }

        static void PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        // the form's refresh timer is not among its components: stop it, or it ticks on after the test
        static void StopTimer(TaskManager taskManager)
        {
            ((System.Windows.Forms.Timer)typeof(TaskManager).GetField("_tmr", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(taskManager)).Stop();
        }

        static string[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void KillButton_KillsTheSelectedListedProgram_AndTheListDropsIt()
        {
            using (var taskManager = new TaskManager(false))
            {
                taskManager.Show();
                var list = (ListView)taskManager.Controls["listViewEx1"];
                PumpUntil(() => list.Items.Count > 0);
                Assert.Equal(new[] { _name }, Texts(list));

                list.Items[0].Selected = true;
                ((Button)taskManager.Controls["kIll"]).PerformClick();
                Assert.True(_program.WaitForExit(5000));
                PumpUntil(() => list.Items.Count == 0);
                StopTimer(taskManager);
            }
        }

        [Fact]
        public void List_SkipsProcessesThatEndWhileItIsRead()
        {
            // processes that start and end all the time, for 4 s
            _churn = Process.Start("timeout", "4 /bin/sh -c \"while :; do /bin/true & /bin/true & /bin/true; done\"");
            using (var taskManager = new TaskManager(false))
            {
                taskManager.Show();
                var list = (ListView)taskManager.Controls["listViewEx1"];
                PumpUntil(() => _churn.HasExited);
                Assert.Equal(new[] { _name }, Texts(list));
                StopTimer(taskManager);
            }
        }

        [Fact]
        public void InstallSwitch_KillsEveryListedProgram_ThenItself()
        {
            _zenvoDex = Process.Start(new ProcessStartInfo("mono", "ZenvoDex.exe /install") { UseShellExecute = false });

            Assert.True(_program.WaitForExit(20000));
            Assert.True(_zenvoDex.WaitForExit(20000));
        }
    }
}
