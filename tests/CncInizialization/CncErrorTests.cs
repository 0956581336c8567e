using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using RalneVo.ClassLibraries;
using RalneVo.CncInizialization.v2;
using Xunit;

namespace RoboPaint.Tests.CncInizialization
{
    /// <summary>
    /// The CNC application's stand-in hands on the messages written into the folder that
    /// [cnctpa] MessageDir names; CncError is joined to it as the messages bar joins it.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class CncErrorTests : IDisposable
    {
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;
        readonly string _folder = Path.Combine(Path.GetTempPath(), "CncMsg_" + Guid.NewGuid().ToString("N"));

        public CncErrorTests()
        {
            _shipped = File.ReadAllText(_ini);
            Directory.CreateDirectory(_folder);
            PrinefenIni.PutIniStringInSection("cnctpa", "MessageDir", _folder);
        }

        public void Dispose()
        {
            File.WriteAllText(_ini, _shipped);
            Directory.Delete(_folder, true);
        }

        void Hand(string lines)
        {
            string file = Path.Combine(_folder, Guid.NewGuid().ToString("N"));
            File.WriteAllText(file, lines);
            File.Move(file, file + ".msg");
        }

        [Fact]
        public void MessageAndCycleError_HandedToTheApplication_ArriveAsNewMessageAndNewCycleError()
        {
            CncError cnc = new CncError();
            List<object[]> got = new List<object[]>();
            CountdownEvent arrived = new CountdownEvent(2);
            cnc.InitConnection();
            cnc.NewMessage += (add, nMod, task, code, msg, numInfo) => { got.Add(new object[] { "message", add, nMod, task, code, msg, numInfo }); arrived.Signal(); };
            cnc.NewCycleError += (add, nMod, task, code, msg, numInfo) => { got.Add(new object[] { "cycle", add, nMod, task, code, msg, numInfo }); arrived.Signal(); };
            Assert.True(cnc.StartNotify());

            Hand("message;1;1;Task1;104;3;Door open; close it\ncycle;1;2;Task2;Gun:7;0;Gun blocked\n");

            Assert.True(arrived.Wait(5000));
            Assert.Equal(new object[] { "message", true, (short)1, "Task1", 104, "Door open; close it", 3 }, got[0]);
            Assert.Equal(new object[] { "cycle", true, (short)2, "Task2", "Gun:7", "Gun blocked", 0 }, got[1]);
            Assert.True(cnc.TerminateConnection());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TerminateConnection_UnregistersTheSink_InEitherNotifyStyle(bool albatros32)
        {
            CncError cnc = new CncError();
            cnc.Albatros32 = albatros32;
            int errors = 0;
            cnc.NewError += (add, nMod, task, code, msg, numInfo) => Interlocked.Increment(ref errors);
            cnc.InitConnection();
            Assert.True(cnc.StartNotify());

            Hand("system;1;1;Task1;12;0;Axis fault\n");
            for (int i = 0; i < 50 && errors == 0; i++)
                Thread.Sleep(100);
            Assert.True(cnc.TerminateConnection());
            Hand("system;1;1;Task1;13;0;Axis fault\n");
            Thread.Sleep(1000);

            Assert.Equal(1, errors);
            Assert.Single(Directory.GetFiles(_folder));
        }

        [Fact]
        public void StartNotifyCalledAgain_LeavesNoSinkRegistered_AfterTerminateConnection()
        {
            CncError cnc = new CncError();
            cnc.InitConnection();
            Assert.True(cnc.StartNotify());
            Assert.True(cnc.StartNotify());
            Assert.True(cnc.TerminateConnection());

            Hand("system;1;1;Task1;13;0;Axis fault\n");
            Thread.Sleep(1000);

            Assert.Single(Directory.GetFiles(_folder));
        }

        [Fact]
        public void ShowAndHide_MoveTheApplicationsWindow_AndTerminateConnectionRestoresItsFirstState()
        {
            CncError panel = new CncError();
            panel.InitConnection();
            panel.ShowAlbatros();
            CncError other = new CncError();
            other.InitConnection();

            other.HideAlbatros();
            Assert.False(panel.AlbatrosVisible);
            other.TerminateConnection();

            Assert.True(panel.AlbatrosVisible);
            Assert.False(other.AlbatrosVisible);
            panel.HideAlbatros();
        }
    }
}
