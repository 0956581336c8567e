using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.DBConf.v2;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>
    /// The message history of the full machine synoptic: with two machines it has a tab for each,
    /// each tab holding that machine's message list.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class MessageHistoryTests : IDisposable
    {
        readonly Form _form = new Form { ClientSize = new Size(800, 500) };
        readonly RalneVo.Synoptic.v2.Synoptic _synoptic = new RalneVo.Synoptic.v2.Synoptic { Dock = DockStyle.Fill };

        public MessageHistoryTests()
        {
            Directory.CreateDirectory(TpaIni.GetDirTmp());
            Line line = new Line();
            for (int id = 7; id <= 8; id++)
            {
                Machine machine = line.AddMachine();
                machine.ID = id;
                machine.Enabled = true;
                machine.Module = 1;
                machine.MessageRows = 1;
                machine.ErrorRows = 1;
            }
            _synoptic.Init(line, new PrinefenLanguage(), new PrinefenLanguage(), 1);
            _form.Controls.Add(_synoptic);
            _form.Show();
        }

        public void Dispose()
        {
            Ui.StopPolling(_synoptic);
            _form.Dispose();
            Ui.DisposeForms();
        }

        [Fact]
        public void ADoubleClickedMessageRow_OpensTheHistoryOnItsMachinesTab_ShowingItsMessages()
        {
            SynopticPage page = _synoptic.synPageHash["8"];
            _synoptic.tab.SelectedIndex = 1;
            page.messList.Insert(0, new RalneVo.Synoptic.v2.Message { message = "Door open", task = "Task1", pos = 1 });
            page.messList.Insert(0, new RalneVo.Synoptic.v2.Message { message = "Air low", task = "Task1", pos = 1 });
            int tabs = 0;
            string[] shown = null;

            Ui.OnDialog<MessageForm>(history =>
            {
                tabs = history.tab.TabPages.Count;
                DataGridView grid = (DataGridView)history.tab.SelectedTab.Controls.Find("ultraGrid1", true).Single();
                shown = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Displayed).Select(r => (string)r.Cells[1].Value).ToArray();
                history.Close();
            });
            Label row = page.Controls.OfType<Panel>().Single().Controls.OfType<Label>().First(l => l.BackColor == SynopticPage.MessageBackColor);
            Ui.Raise(row, "OnDoubleClick", EventArgs.Empty);

            Assert.Equal(2, tabs);
            Assert.Equal(new[] { "Air low", "Door open" }, shown);
        }

        [Fact]
        public void MessageRows_OfAFlashingMachine_Flash()
        {
            Line line = new Line();
            Machine machine = line.AddMachine();
            machine.ID = 9;
            machine.Enabled = true;
            machine.Module = 1;
            machine.MessageRows = 2;
            machine.FlashingMessage = 100;
            RalneVo.Synoptic.v2.Synoptic flashing = new RalneVo.Synoptic.v2.Synoptic { Dock = DockStyle.Fill };
            flashing.Init(line, new PrinefenLanguage(), new PrinefenLanguage(), 1);
            _form.Controls.Add(flashing);
            flashing.BringToFront();
            Label row = flashing.synPageHash["9"].Controls.OfType<Panel>().Single().Controls.OfType<Label>().First(l => l.BackColor == SynopticPage.MessageBackColor);

            int hidden = 0;
            Ui.Pump(() => (row.ForeColor == row.BackColor ? ++hidden : hidden) >= 3, 2000);
            Ui.StopPolling(flashing);

            Assert.True(hidden >= 3);
        }
    }
}
