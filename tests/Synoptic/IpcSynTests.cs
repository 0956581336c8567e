using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.DBConf.v2;
using RalneVo.DigitalSynoptic.v2;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>
    /// The full machine synoptic on a configured line, talking to the controller over its module's
    /// IPC channels; the test plays the controller through the GPLIPC2 stand-in's block files.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class IpcSynTests : IDisposable
    {
        static readonly string[] Channels = { "DeviceStatus", "IpcQuote", "IpcMessage", "DeviceWrite", "IpcAxisWindow" };
        readonly string _blocks = Environment.GetEnvironmentVariable("GPLIPC2_DIR") ?? Path.Combine(Path.GetTempPath(), "GPLIPC2");
        readonly Form _form = new Form { ClientSize = new Size(800, 500) };
        readonly RalneVo.Synoptic.v2.Synoptic _synoptic = new RalneVo.Synoptic.v2.Synoptic { Dock = DockStyle.Fill };
        readonly Machine _saw;
        readonly Input _door;
        readonly Output _lamp;
        readonly GplVariable _speed;

        public IpcSynTests()
        {
            Directory.CreateDirectory(TpaIni.GetDirTmp());
            Directory.CreateDirectory(_blocks);
            DeleteBlocks();
            Line line = new Line();
            _saw = line.AddMachine();
            _saw.ID = 7;
            _saw.Enabled = true;
            _saw.Module = 1;
            _saw.MessageRows = 2;
            _saw.ErrorRows = 1;
            Axis x = _saw.AddAxis();
            x.Name = "X";
            x.MatrixLine = 2;
            x.Visible = true;
            _door = _saw.AddInput(0);
            _door.MatrixLine = 4;
            _lamp = _saw.AddOutput(0);
            _lamp.MatrixLine = 9;
            _speed = _saw.AddGplVariable(3);
            _speed.MatrixLine = 10;
            _synoptic.Init(line, new PrinefenLanguage(), new PrinefenLanguage(), 1);
            _form.Controls.Add(_synoptic);
            _form.Show();
        }

        public void Dispose()
        {
            Ui.StopPolling(_synoptic);
            _form.Dispose();
            Ui.DisposeForms();
            DeleteBlocks();
        }

        void DeleteBlocks()
        {
            foreach (string channel in Channels)
                File.Delete(Path.Combine(_blocks, channel + ".blk"));
        }

        /// <summary>Writes a block for the program as the controller does: write, then rename.</summary>
        void Send(string channel, byte[] block)
        {
            string file = Path.Combine(_blocks, channel);
            File.WriteAllBytes(file + ".tmp", block);
            File.Move(file + ".tmp", file + ".blk");
        }

        SynopticPage Page
        {
            get { return _synoptic.synPageHash["7"]; }
        }

        static DeviceStruct Of(System.Collections.ArrayList list, Device dev)
        {
            return list.Cast<DeviceStruct>().Single(d => d.Device == dev);
        }

        [Fact]
        public void ADeviceStatusBlock_BecomesDeviceValues_AndAnOperatorsToggleGoesOutAsADeviceWrite()
        {
            double[] status = new double[128];
            status[3] = 1;
            status[9] = 12.5;
            byte[] block = new byte[128 * 8];
            Buffer.BlockCopy(status, 0, block, 0, block.Length);
            Send("DeviceStatus", block);

            DeviceStruct door = Of(Page.digitalSynoptic1.devices, _door);
            DeviceStruct speed = Of(Page.digitalSynoptic1.bancoDevices, _speed);
            Assert.True(Ui.Pump(() => door.On));
            Assert.False(Of(Page.digitalSynoptic1.devices, _lamp).On);
            Assert.Equal("12.5", speed._editBox.Text);

            Ui.Raise(Of(Page.digitalSynoptic1.devices, _lamp).deviceText, "OnDoubleClick", EventArgs.Empty);

            byte[] write = File.ReadAllBytes(Path.Combine(_blocks, "DeviceWrite.blk"));
            Assert.Equal(12, write.Length);
            Assert.Equal(9, BitConverter.ToInt32(write, 0));
            Assert.Equal(1.0, BitConverter.ToDouble(write, 4));
        }

        static byte[] Message(string head, string task, string machine, string text)
        {
            byte[] block = new byte[4 * 256];
            string[] fields = { head, task, machine, text };
            for (int i = 0; i < 4; i++)
                Encoding.UTF8.GetBytes(fields[i]).CopyTo(block, i * 256);
            return block;
        }

        [Fact]
        public void MessageBlocks_FillAndClearThePagesRows_AndAQuoteBlockMovesTheAxisBox()
        {
            Label[] rows = Page.Controls.OfType<Panel>().Single().Controls.OfType<Label>()
                .Where(l => l.BackColor == SynopticPage.MessageBackColor).ToArray();
            Send("IpcMessage", Message("0;104;2;0;1;0", "Task1", "7", "Door open"));
            Assert.True(Ui.Pump(() => rows[1].Text == "Door open"));
            Assert.Equal("Door open", ((RalneVo.Synoptic.v2.Message)Page.messList[0]).message);

            Send("IpcMessage", Message("0;0;0;0;-1;0", "Task1", "-1", ""));
            Assert.True(Ui.Pump(() => rows[1].Text == ""));
            Assert.Empty(Page.messList);

            byte[] quote = new byte[128 * 40];
            BitConverter.GetBytes(250.125).CopyTo(quote, 40 + 8);
            Send("IpcQuote", quote);
            Label axis = Page.Controls.OfType<Panel>().Single().Controls.OfType<Label>().Single(l => l.Tag is AxisData);
            Assert.True(Ui.Pump(() => axis.Text == "X 250.125"));
        }

        [Fact]
        public void AMessageForEveryPage_ThatAsksToShowItsPage_ReachesEachPage()
        {
            Ui.StopPolling(_synoptic);
            Line line = new Line();
            foreach (int id in new[] { 7, 8 })
            {
                Machine machine = line.AddMachine();
                machine.ID = id;
                machine.Enabled = true;
                machine.Module = 1;
                machine.MessageRows = 2;
                machine.ErrorRows = 1;
            }
            RalneVo.Synoptic.v2.Synoptic pages = new RalneVo.Synoptic.v2.Synoptic { Dock = DockStyle.Fill };
            pages.Init(line, new PrinefenLanguage(), new PrinefenLanguage(), 1);
            _form.Controls.Add(pages);
            try
            {
                Send("IpcMessage", Message("0;104;2;1;1;0", "Task1", "-1", "Door open"));
                Assert.True(Ui.Pump(() => pages.synPageList.Cast<SynopticPage>().All(p => p.messList.Count == 1)));
            }
            finally
            {
                Ui.StopPolling(pages);
            }
        }
    }
}
