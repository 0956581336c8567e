using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.SplashAbout.v2;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.RoboPaint
{
    /// <summary>RoboPaint's start: the main window on its execution list, or the end of the start without its configuration.</summary>
    [Collection("RalneVo.ini")]
    public class MainFormTests : IDisposable
    {
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;

        public MainFormTests()
        {
            _shipped = File.ReadAllText(_ini);
        }

        public void Dispose()
        {
            File.WriteAllText(_ini, _shipped);
        }

        [Fact]
        public void TheStart_OpensTheMainPageOnANewExecutionList_AndTellsTheControllerTheBoardStarted()
        {
            using (MainFormHost host = new MainFormHost())
            {
                Assert.True(host.Find<MainCtrl>("mainCtrl").Visible);
                DataGridView list = host.Find<DataGridView>("listTable");
                Assert.True(list.Visible);
                Assert.Equal(0, list.Rows.Count);
                foreach (string page in new[] { "editorCtrl", "synoptic", "ioCtrl", "parametersCtrl", "optionCtrl", "cameraCtrl" })
                    Assert.False(host.Find<Control>(page).Visible, page);

                Assert.True(host.Find<ImageBtn>("btnMain").IsPressed);
                foreach (string button in new[] { "btnEditor", "btnAxis", "btnIO", "btnOffsets" })
                    Assert.False(host.Find<ImageBtn>(button).IsPressed, button);
                Assert.False(host.Find<ImageBtn>("btnOffsets").Visible);  // parameters: password level 2
                Assert.True(host.Find<ImageBtn>("btnNew").Enabled && host.Find<ImageBtn>("btnOpen").Enabled);
                Assert.False(host.Find<ImageBtn>("btnSave").Enabled || host.Find<ImageBtn>("btnSaveAs").Enabled || host.Find<ImageBtn>("BtnDelete").Enabled);

                // the page names and the new list's name come from the application's message table
                TpaLanguage messages = new TpaLanguage();
                messages.OpenRead(TpaIni.GetDirSystem() + "RoboPaint.xmlng");
                Assert.Equal(messages.GetMessage("764"), host.Find<Label>("lblListName").Text);
                Assert.NotEqual("Home Lbl", messages.GetMessage("Home Lbl"));
                Assert.Equal(messages.GetMessage("Home Lbl"), host.Find<Label>("lblMainName").Text);

                // the last step of the start: Board_Start on the answer channel, the code as decimal text
                byte[] block = File.ReadAllBytes(Path.Combine(host.Blocks, "Web_I_Ans_For_Gpl.blk"));
                Assert.Equal(((int)GplGenerationEnum.Board_Start).ToString(), Encoding.ASCII.GetString(block, 0, 256).TrimEnd('\0'));
            }
        }

        [Fact]
        public void Home_ItsFileDialogs_AndTheListQuestions_ShowTexts_NotMessageIds()
        {
            using (MainFormHost host = new MainFormHost())
            {
                MainCtrl main = host.Find<MainCtrl>("mainCtrl");
                TpaLanguage messages = MainFormHost.Field<TpaLanguage>(main, "_lang");
                // the file dialog titles are set only when the loaded table passes the page's check of message 1
                foreach (string text in new[] { host.Find<Label>("lblListName").Text, messages.GetMessage("761"), messages.GetMessage("762"),
                    MainFormHost.Field<RalneVo.Synoptic.v2.TouchFileOpenSave>(main, "tofd").Title, MainFormHost.Field<RalneVo.Synoptic.v2.TouchFileOpenSave>(main, "tsfd").Title })
                    Assert.False(string.IsNullOrEmpty(text) || text.StartsWith("???") || char.IsDigit(text[0]), text);
            }
        }

        [Fact]
        public void WithoutTheConfigurationFile_TheStartShowsAMessage_AndAbortsItsThread()
        {
            string currentDir = Environment.CurrentDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "RoboPaint_" + Guid.NewGuid().ToString("N"));
            foreach (string data in new[] { "SYSTEM", "CONFIG", "LANGUAGE" })
            {
                Directory.CreateDirectory(Path.Combine(folder, data));
                foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data)))
                    File.Copy(file, Path.Combine(folder, data, Path.GetFileName(file)));
            }
            File.Delete(Path.Combine(folder, "SYSTEM", "RoboPaint.xml"));

            string caption = null;
            bool aborted = false;
            Thread start = new Thread(() =>
            {
                System.Windows.Forms.Timer closer = Ui.OnDialog<Form>(box => { caption = box.Text; box.Close(); }, "MessageBoxForm");
                try
                {
                    new MainForm();
                }
                catch (ThreadAbortException)
                {
                    aborted = true;
                    Thread.ResetAbort();
                }
                // the program's process ends here; the thread's windows are closed instead
                closer.Dispose();
                SplashScreen.Close();
                Ui.DisposeForms();
            });
            start.SetApartmentState(ApartmentState.STA);
            try
            {
                Environment.CurrentDirectory = folder;
                start.Start();
                Assert.True(start.Join(60000));
            }
            finally
            {
                Environment.CurrentDirectory = currentDir;
                Directory.Delete(folder, true);
            }
            Assert.Equal("", caption);
            Assert.True(aborted);
        }
    }
}
