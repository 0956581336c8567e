using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using RalneVo.ClassLibraries;
using RalneVo.DBConf.v2;
using Xunit;

namespace RoboPaint.Tests.DBConf
{
    /// <summary>
    /// The machine configuration saved to and loaded from DBConf.xml in the WSC folder. The tests
    /// move the configuration files of the WSC and SYSTEM folders aside and put them back after.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class LineTests : IDisposable
    {
        static readonly string[] Names = { "DBConf.xml", "DBConf.xmlng", "DBConf.xmlna" };
        readonly string[] _dirs = { PrinefenIni.GetDirWsc(), PrinefenIni.GetDirSystem() };
        readonly bool[] _dirExisted = new bool[2];
        readonly byte[][] _kept = new byte[6][];

        string Wsc(string name) { return _dirs[0] + name; }
        string Sys(string name) { return _dirs[1] + name; }

        public LineTests()
        {
            for (int d = 0; d < 2; d++)
            {
                _dirExisted[d] = Directory.Exists(_dirs[d]);
                Directory.CreateDirectory(_dirs[d]);
                for (int n = 0; n < 3; n++)
                    if (File.Exists(_dirs[d] + Names[n]))
                    {
                        _kept[d * 3 + n] = File.ReadAllBytes(_dirs[d] + Names[n]);
                        File.Delete(_dirs[d] + Names[n]);
                    }
            }
        }

        public void Dispose()
        {
            for (int d = 0; d < 2; d++)
            {
                for (int n = 0; n < 3; n++)
                {
                    File.Delete(_dirs[d] + Names[n]);
                    if (_kept[d * 3 + n] != null)
                        File.WriteAllBytes(_dirs[d] + Names[n], _kept[d * 3 + n]);
                }
                if (!_dirExisted[d] && Directory.GetFileSystemEntries(_dirs[d]).Length == 0)
                    Directory.Delete(_dirs[d]);
            }
        }

        /// <summary>Loads the line; a message box that Load shows is closed and its caption returned.</summary>
        static string LoadClosingMessage(Line line, out bool loaded)
        {
            string caption = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // the message box is the form opened last (earlier tests may leave forms open)
                    int n = Application.OpenForms.Count;
                    if (n > 0)
                    {
                        Form form = Application.OpenForms[n - 1];
                        caption = form.Text;
                        form.Close();
                    }
                };
                timer.Start();
                loaded = line.Load();
            }
            return caption;
        }

        static string MachineXml(int id, string name, string inner)
        {
            return "<machine machineId=\"" + id + "\" type=\"1\" name=\"" + name + "\" numGroups=\"1\" y2abil=\"0\"" +
                " toolmin=\"1\" toolmax=\"20\" spindlemin=\"0\" spindlemax=\"0\" messageId=\"" + (100 + id) + "\"" +
                " color=\"0;128;255\" enabled=\"1\" module=\"1\" messageRows=\"2\" errorRows=\"1\">" + inner + "</machine>";
        }

        static string LineXml(params string[] machines)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><line version=\"1\" release=\"4\" saveCompiled=\"0\"" +
                " saveFiveAxisIso=\"0\">" + string.Concat(machines) + "</line>";
        }

        static string LimitsXml(params string[] axes)
        {
            string s = "<limaxis><toolsrange toolmin=\"1\" toolmax=\"10\" group=\"1\" vmaxi=\"5.5\" acci=\"1\" deci=\"1\">";
            foreach (string a in axes)
                s += "<limits axis=\"" + a + "\" min=\"-10\" max=\"2500.25\" vmax=\"60\" vmaxi=\"50\" acc=\"1\" dec=\"1\" acci=\"1\" deci=\"1\"/>";
            return s + "</toolsrange></limaxis>";
        }

        static Image Png(Color color)
        {
            using (Bitmap bmp = new Bitmap(4, 3))
            using (MemoryStream stream = new MemoryStream())
            {
                bmp.SetPixel(1, 1, color);
                bmp.Save(stream, ImageFormat.Png);
                return Image.FromStream(new MemoryStream(stream.ToArray()));
            }
        }

        [Fact]
        public void SavedLine_LoadsBackEqual_WithItsMachinesInIdOrder()
        {
            Line line = new Line();
            Machine saw = line.AddMachine();
            saw.ID = 5;
            saw.Name = "Saw";
            saw.Color = Color.FromArgb(10, 20, 30);
            saw.MaxLengthIsoLine = 12.5;
            saw.FlashingMessage = 100;
            Axis x = saw.AddAxis();
            x.Name = "X";
            x.MatrixLine = 3;
            x.Type = 1;
            saw.AddAxis().Name = "Y";
            ToolsLimits limits = saw.AddToolsLimit();
            limits.RangeMax = 8;
            limits.X.Max = 3200.75;
            limits.A.VMax = 0.125;
            Machine oven = line.AddMachine();
            oven.Name = "Oven";
            oven.Enabled = true;
            oven.AddInput().DevicePath = "IN1";
            oven.AddOutput(2).MatrixLine = 7;
            oven.AddGplVariable().SaveInList = true;
            ImageDevice lamp = oven.AddImageDevice();
            lamp.ImageDevice = Png(Color.Red);
            lamp.DisableImageDevice = Png(Color.Blue);
            line.EnableZ2 = true;
            Assert.True(line.Save());
            string saved = File.ReadAllText(Wsc("DBConf.xml"));

            Line loaded = new Line();
            Assert.True(loaded.Load());

            Assert.True(saved.IndexOf("machineId=\"1\"") < saved.IndexOf("machineId=\"5\""));
            Assert.Equal(new[] { 1, 5 }, Ids(loaded));
            Machine saw2 = loaded.Machines[5];
            Assert.Equal("Saw", saw2.Name);
            Assert.Equal(2, saw2.AxisArray.Count);
            Assert.Equal("Y", saw2.AxisArray[1].Name);
            Assert.Equal(3200.75, saw2.AxisLimits[0].X.Max);
            Assert.Equal(12.5, saw2.MaxLengthIsoLine);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)loaded.Machines[1].ImageDevice[0].ImageDevice).GetPixel(1, 1).ToArgb());
            Assert.True(loaded.EnableZ2);

            Assert.True(loaded.Save());
            string again = File.ReadAllText(Wsc("DBConf.xml"));
            Assert.Contains("release=\"3\"", again);
            Assert.Equal(saved.Replace("release=\"2\"", "release=\"3\""), again);
        }

        static int[] Ids(Line line)
        {
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            foreach (Machine machine in line.Machines.Values)
                ids.Add(machine.ID);
            return ids.ToArray();
        }

        [Fact]
        public void Load_ReadsAFileWhoseMachineIdsStartAtZero()
        {
            File.WriteAllText(Wsc("DBConf.xml"), LineXml(
                MachineXml(0, "Loader", "<axis name=\"X\" mxLine=\"1\" uom=\"0\" type=\"0\" visible=\"1\" messageId=\"7\" devicePath=\"\" line=\"1\" decimals=\"2\"/>"),
                MachineXml(1, "Saw", "<input visible=\"1\" messageId=\"8\" mxLine=\"4\" synTab=\"1\" tabOrder=\"0\"/>"),
                MachineXml(2, "Unloader", "")));

            Line line = new Line();
            bool loaded;
            Assert.Null(LoadClosingMessage(line, out loaded));

            Assert.True(loaded);
            Assert.Equal(new[] { 0, 1, 2 }, Ids(line));
            Assert.Equal("Loader", line.Machines[0].Name);
            Assert.Equal(2, line.Machines[0].AxisArray[0].Decimals);
            Assert.Equal(4, line.Machines[1].Inputs[0].MatrixLine);
            Assert.Equal("Unloader", line.Machines[2].Name);
        }

        [Fact]
        public void Load_RefusesAMalformedFileOrAToolsRangeWithoutAllSixAxes_AndAMissingFileIsNoError()
        {
            Line line = new Line();
            bool loaded;
            Assert.Null(LoadClosingMessage(line, out loaded));
            Assert.True(loaded);
            Assert.Equal(0, line.Machines.Count);

            File.WriteAllText(Wsc("DBConf.xml"), LineXml(MachineXml(1, "Saw", "")).Replace("</line>", ""));
            Assert.Equal("RalneVo.DBConf", LoadClosingMessage(line, out loaded));
            Assert.False(loaded);

            File.WriteAllText(Wsc("DBConf.xml"), LineXml(MachineXml(1, "Saw", LimitsXml("x", "y", "z", "y2", "c", "a"))));
            Assert.Null(LoadClosingMessage(line, out loaded));
            Assert.True(loaded);
            Assert.Equal(2500.25, line.Machines[1].AxisLimits[0].Y2.Max);
            Assert.Equal(5.5, line.Machines[1].AxisLimits[0].InterpVMax);

            File.WriteAllText(Wsc("DBConf.xml"), LineXml(MachineXml(1, "Saw", LimitsXml("x", "y", "z", "c", "a"))));
            Assert.Equal("RalneVo.DBConf", LoadClosingMessage(line, out loaded));
            Assert.False(loaded);
        }

        [Fact]
        public void NewLine_MovesTheConfigurationFromTheSystemFolder_AndNamesItsItemsFromItsMessages()
        {
            File.WriteAllText(Sys("DBConf.xml"), LineXml(MachineXml(3, "Saw",
                "<axis name=\"X\" mxLine=\"1\" uom=\"0\" type=\"0\" visible=\"1\" messageId=\"7\" devicePath=\"\" line=\"1\" decimals=\"2\"/>")));
            File.WriteAllText(Sys("DBConf.xmlng"), "<messages><message id=\"103\" ENG=\"Saw machine\" ITA=\"Sega\"/>" +
                "<message id=\"7\" ENG=\"Carriage\" ITA=\"Carrello\"/></messages>");

            Line line = new Line();

            Assert.False(File.Exists(Sys("DBConf.xml")));
            Assert.False(File.Exists(Sys("DBConf.xmlng")));
            Assert.True(line.Load());
            Assert.Equal("Saw machine", line.Machines[3].Message);
            Assert.Equal("Carriage", line.Machines[3].AxisArray[0].Message);
        }

        [Fact]
        public void AProgressBar_CountsInItsTabsOrder_AndTakesANewLanguage()
        {
            PrinefenLanguage lang = new PrinefenLanguage();
            Line line = new Line(lang);
            Machine machine = line.AddMachine();
            GplProgressBar level = machine.AddGplProgressBar(2);
            level.MessageID = 7;

            Assert.Equal(1, machine.AddInput(2).TabOrder);

            File.WriteAllText(Wsc("DBConf.xmlng"), "<messages><message id=\"7\" ENG=\"Paint level\"/></messages>");
            lang.OpenRead(Wsc("DBConf.xmlng"));
            line.UpdateLanguage();
            Assert.Equal("Paint level", level.Message);
        }

        [Fact]
        public void AddMachine_TakesTheLowestFreeId_AndRefusesMoreThan32()
        {
            Line line = new Line();
            line.AddMachine();
            Machine second = line.AddMachine();
            line.AddMachine();
            line.RemoveMachine(second);
            Assert.Equal(new[] { 1, 3 }, Ids(line));

            Assert.Equal(2, line.AddMachine().ID);
            while (line.Machines.Count < Machine.MAX_MACHINES)
                line.AddMachine();
            Assert.Equal(32, Ids(line)[31]);
            Assert.Throws<Exception>(() => line.AddMachine());
        }
    }
}
