using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;
using RalneVo.Synoptic.v2;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.RoboPaint
{
    /// <summary>The password, the options, the language, the I/O, parameter and synoptic pages, and the About box.</summary>
    [Collection("RalneVo.ini")]
    public class OperatorPagesTests : IDisposable
    {
        readonly OperatorSession _op = new OperatorSession(false);

        public void Dispose()
        {
            _op.Dispose();
        }

        void Login(params string[] password)
        {
            using (OperatorSession.Keys<GenericKeyBoard>(password))
                _op.Press("btnPsw");
        }

        void Options()
        {
            _op.Press("btnMain");
            Ui.Raise(_op.Find<PictureBox>("picTpa"), "OnMouseDown", Ui.Click);
        }

        /// <summary>A control of the options page, also on a tab that is not shown.</summary>
        T Option<T>(string name) where T : Control
        {
            return MainFormHost.Field<T>(_op.Find<OptionCtrl>("optionCtrl"), name);
        }

        /// <summary>A control of the options page, on its tab, which is selected first.</summary>
        T OnTab<T>(string name) where T : Control
        {
            T control = Option<T>(name);
            Control tab = control.Parent;
            while (!(tab is TabPage))
                tab = tab.Parent;
            Option<DevComponents.DotNetBar.TabControl>("tbOptions").SelectedTab = (TabPage)tab;
            return control;
        }

        void Click(string button)
        {
            OnTab<ButtonX>(button).PerformClick();
        }

        void Type(string box, params string[] keys)
        {
            using (OperatorSession.Keys<NumericKeyBoard>(keys))
                Ui.Raise(OnTab<TextBox>(box), "OnMouseDown", Ui.Click);
        }

        /// <summary>Takes the next block of a channel as the controller does, on another thread: index and value of a device write.</summary>
        Task<string> Take(string channel)
        {
            string file = Path.Combine(_op.Host.Blocks, channel + ".blk");
            return Task.Run(() =>
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (!File.Exists(file) && watch.ElapsedMilliseconds < 10000)
                    Thread.Sleep(10);
                File.Move(file, file + ".taken");
                byte[] block = File.ReadAllBytes(file + ".taken");
                File.Delete(file + ".taken");
                return BitConverter.ToInt32(block, 0) + "=" + BitConverter.ToDouble(block, 4);
            });
        }

        [Fact]
        public void APasswordOfLevel2_ShowsTheParametersPage_AndALowerLevelHidesIt()
        {
            Login("m", "a", "n", "u", "f", "a", "c", "t", "u", "r", "e", "r");
            Assert.True(Ui.Pump(() => _op.Find<ImageBtn>("btnOffsets").Visible));
            _op.Press("btnOffsets");
            Assert.True(_op.Find<ParametersCtrl>("parametersCtrl").Visible);

            Login("s", "e", "r", "v", "i", "c", "e");
            Assert.True(Ui.Pump(() => !_op.Find<ImageBtn>("btnOffsets").Visible));
            Login("w", "r", "o", "n", "g");
            Assert.False(_op.Find<ImageBtn>("btnOffsets").Visible);
        }

        [Fact]
        public void AValueTypedOnTheParametersPage_GoesToTheController()
        {
            Login("m", "a", "n", "u", "f", "a", "c", "t", "u", "r", "e", "r");
            Assert.True(Ui.Pump(() => _op.Find<ImageBtn>("btnOffsets").Visible));
            _op.Press("btnOffsets");
            Task<string> write = Take("Web_I_Device_Write");
            using (OperatorSession.Keys<NumericKeyBoard>("2", "5", ".", "5"))
                Ui.Raise(_op.Find<ParametersCtrl>("parametersCtrl").OffsetCtrl.Controls.Cast<Control>().Single(c => ((DiagnosticDevice)c.Tag).IndexIpc == 11), "OnMouseUp", Ui.Click);
            Assert.Equal("11=25.5", write.Result);
        }

        [Fact]
        public void TheAboutBox_ShowsTheProgramsNameAndVersion()
        {
            string shown = null;
            using (Ui.OnDialog<Form>(box => { shown = string.Join("|", box.Controls.OfType<Label>().Select(l => l.Text)); box.Close(); }, "Form"))
                _op.Press("btnAbout");
            Assert.EndsWith(" " + Application.ProductVersion, shown);
        }
    
        [Fact]
        public void TheOptions_AreKeptAcrossARestart_WhileWithoutTheKeyTheShapeOptionAndTabStayRemoved()
        {
            Login("m", "a", "n", "u", "f", "a", "c", "t", "u", "r", "e", "r");
            Ui.Pump(() => _op.Find<ImageBtn>("btnOffsets").Visible);
            Options();
            Assert.True(_op.Find<OptionCtrl>("optionCtrl").Visible);
            foreach (string option in new[] { "btnOptRotary", "btnOptCameraSystem", "btnOptOven", "btnOptDoor", "btnOptBox", "btnDebug", "bntJigRemoval" })
                Click(option);
            Options();
            Click("btnEnableShadow");
            Type("tbA_autoFFDeltaX", "1", "2");
            Type("tbB_autoFFDeltaY", "7");
            Type("tbBrightness", "0", ".", "5");
            Type("tbJigRemovalTickness", "3");
            Type("tbSimNormX", "5");
            Type("tbSimFlipY", "4", "-");
            Assert.Equal("True", System.Xml.Linq.XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYSTEM", "TimOptions.txt"))
                .Root.Elements("data").Single(d => (string)d.Attribute("id") == "CAMERA_SYSTEM").Value);
            // a start with the camera on needs the camera's native library: the camera is turned off again
            Click("btnOptCameraSystem");

            _op.Restart();
            Assert.True(_op.Find<SynopticCtrl>("ovenSynoptic").Visible);
            Options();

            Assert.Equal(new[] { "btnOptRotary", "btnOptOven", "btnOptDoor", "btnOptBox", "btnDebug", "bntJigRemoval", "btnEnableShadow" },
                new[] { "btnOptRotary", "btnOptConveyor", "btnOptCameraSystem", "btnOptOven", "btnOptDoor", "btnOptWindow", "btnOptSpare", "btnOptBox", "btnDebug", "bntJigRemoval", "btnEnableShadow", "btnEnColorJigRemoval" }
                    .Where(b => Option<ButtonX>(b).Checked));
            Assert.Equal(new[] { "ON", "ON" }, new[] { Option<ButtonX>("btnDebug").Text, Option<ButtonX>("bntJigRemoval").Text });
            Assert.Equal(new[] { "12", "0", "0", "7", 0.5.ToString(), "3", "5", "0", "0", "-4" },
                new[] { "tbA_autoFFDeltaX", "tbA_autoFFDeltaY", "tbB_autoFFDeltaX", "tbB_autoFFDeltaY", "tbBrightness", "tbJigRemovalTickness", "tbSimNormX", "tbSimNormY", "tbSimFlipX", "tbSimFlipY" }
                    .Select(b => Option<TextBox>(b).Text));
            Assert.False(Option<ButtonX>("btnOptShape").Visible);
            Assert.False(NonVolatileData.ShapeEnabled);
            Assert.False(MainFormHost.Field<TabItem>(_op.Find<OptionCtrl>("optionCtrl"), "tbTabShapes").Visible);
        }

        [Fact]
        public void AnOptionSet_BeforeAnyIsRead_KeepsTheOthersStored()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            typeof(NonVolatileData).TypeInitializer.Invoke(null, null);
            File.WriteAllText(NonVolatileData.PATH_OPTIONS_FILE, "<varlist><data id=\"PRESENCE_OVEN\">True</data></varlist>");
            NonVolatileData.DoorsEnabled = true;

            typeof(NonVolatileData).TypeInitializer.Invoke(null, null);
            Assert.True(NonVolatileData.OvenPresence);
            Assert.True(NonVolatileData.DoorsEnabled);
        }

        [Fact]
        public void TheDefaultValues_AreReadBackAsWritten_WhereTheDecimalSeparatorIsAComma()
        {
            NonVolatileData.E2_Default[4] = 0.5;
            NonVolatileData.WriteDefault(NonVolatileData.PATH_DEFAULT_FILE);
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            try
            {
                NonVolatileData.ReadDefault(NonVolatileData.PATH_DEFAULT_FILE);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(0.5, NonVolatileData.E2_Default[4]);
        }

        [Fact]
        public void TheChosenLanguage_ShowsAtTheNextStart()
        {
            using (Ui.OnDialog<SelectLang>(d => MainFormHost.Field<ButtonX>(d, "btnITA").PerformClick()))
                _op.Press("btnLang");
            _op.Restart();

            PrinefenLanguage messages = new PrinefenLanguage();
            messages.OpenRead(TpaIni.GetDirSystem() + "RoboPaint.xmlng");
            Assert.Equal("ITA", messages.GetLanguageISO());
            Assert.Equal(messages.GetMessage("Function Label"), _op.Find<Label>("lblFunctionName").Text);
            Assert.NotEqual("Synoptic", _op.Find<Label>("lblFunctionName").Text);
            bool chosen = false;
            using (Ui.OnDialog<SelectLang>(d => { chosen = MainFormHost.Field<ButtonX>(d, "btnITA").Checked; d.Close(); }))
                _op.Press("btnLang");
            Assert.True(chosen);
        }
    }
}
