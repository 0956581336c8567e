using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>
    /// The messages bar under the program's pages, fed by the CNC application (its stand-in hands
    /// on the message files written into [cnctpa] MessageDir), and the message history it opens.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class MessagesBarTests : IDisposable
    {
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;
        readonly string _folder = Path.Combine(Path.GetTempPath(), "CncMsg_" + Guid.NewGuid().ToString("N"));
        readonly Form _form = new Form { ClientSize = new Size(900, 80) };
        readonly MessagesBarCTRL _bar;

        public MessagesBarTests()
        {
            _shipped = File.ReadAllText(_ini);
            Directory.CreateDirectory(_folder);
            PrinefenIni.PutIniStringInSection("cnctpa", "MessageDir", _folder);
            _bar = new MessagesBarCTRL { Dock = DockStyle.Fill };
            _form.Controls.Add(_bar);
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
            Ui.DisposeForms();
            File.WriteAllText(_ini, _shipped);
            Directory.Delete(_folder, true);
        }

        string Row(string name)
        {
            return _bar.Controls.Find(name, true)[0].Text;
        }

        void Hand(string lines)
        {
            string file = Path.Combine(_folder, Guid.NewGuid().ToString("N"));
            File.WriteAllText(file, lines);
            File.Move(file, file + ".msg");
        }

        [Fact]
        public void MessagesOfTheCncApplication_AreShownInTheirRows_AndARemovedMessageLeavesItsRow()
        {
            int changes = 0;
            _bar.StateChanged += (mex, cycErr, sysErr) => changes++;
            Hand("message;1;1;Task1;104;1;Door open\ncycle;1;1;Task1;Gun:7;0;Gun blocked\nsystem;1;1;Task1;12;0;Axis fault\n");

            Assert.True(Ui.Pump(() => Row("txtSystemErr") != "", 15000));
            Assert.Equal("Door open", Row("txtMessages"));
            Assert.Equal("Gun blocked", Row("txtCycleErr"));
            Assert.Equal("Axis fault", Row("txtSystemErr"));

            Hand("message;0;1;Task1;104;1;\n");
            Assert.True(Ui.Pump(() => Row("txtMessages") == ""));
            Assert.Equal(4, changes);
            _bar.CloseConnection();
        }

        [Fact]
        public void TheHistory_ListsACycleErrors_AndClearEmptiesThatListAndItsRowOnly()
        {
            bool cleared = false;
            _bar.EventClearAllErrCycle += () => cleared = true;
            _bar.AddMessage(1, 104, "Door open", "Task1", 1, "");
            _bar.AddCycleError(1, 7, "Gun blocked", "Task1", 0, "Gun");
            _bar.AddCycleError(1, 8, "Gun empty", "Task1", 0, "Gun");
            Assert.True(Ui.Pump(() => Row("txtCycleErr") == "Gun empty"));
            object[] listed = null;
            int left = -1;

            Ui.OnDialog<MessageForm>(history =>
            {
                MessageControl list = history.Controls.OfType<MessageControl>().Single();
                listed = list.gridTable.Rows.Cast<DataRow>().Select(r => r[1]).ToArray();
                ((Button)list.Controls.Find("clear", true)[0]).PerformClick();
                left = list.gridTable.Rows.Count;
                ((Button)list.Controls.Find("exit", true)[0]).PerformClick();
            });
            Ui.Raise(_bar.Controls.Find("txtCycleErr", true)[0], "OnMouseDown", Ui.Click);

            Assert.Equal(new object[] { "Gun empty", "Gun blocked" }, listed);
            Assert.Equal(0, left);
            Assert.True(cleared);
            Assert.Equal("", Row("txtCycleErr"));
            Assert.Equal("Door open", Row("txtMessages"));
        }

        [Fact]
        public void InChinese_ASystemError_ShowsItsTextFromTheSystemErrorTable()
        {
            File.WriteAllText(Path.Combine(_folder, "ERRSYS.xmlng"), "<messages><message id='12' CHS='Zhou guzhang'/></messages>");
            File.WriteAllText(Path.Combine(_folder, "USERMSG.xmlng"), "<messages><message id='12' CHS='Men kai'/></messages>");
            PrinefenIni.PutIniStringInSection("DIRECTORY", "WSC", _folder);
            PrinefenIni.PutIniStringInSection("LANGUAGE", "LINGUA", "CHS");
            MessagesBarCTRL bar = new MessagesBarCTRL { Dock = DockStyle.Bottom };
            _form.Controls.Add(bar);

            bar.AddSystemError(1, 12, "Axis fault", "Task1");
            Control row = bar.Controls.Find("txtSystemErr", true)[0];
            Assert.True(Ui.Pump(() => row.Text != ""));
            bar.CloseConnection();

            Assert.Equal("Zhou guzhang", row.Text);
        }
    }
}
