using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>
    /// The touch open/save dialog as the program's pages use it: TypeOpen and Filter, then
    /// InitialDirectory and Title, ShowDialog, FileName. Without the GLPreview language table
    /// the dialog says so once and goes on with its built-in texts.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class TouchFileOpenSaveTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "Programs_" + Guid.NewGuid().ToString("N"));
        readonly TouchFileOpenSave _dialog;

        public TouchFileOpenSaveTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "Doors"));
            foreach (string name in new[] { "a.tcn", "b.tcn", "c.txt", "Doors/d.tcn" })
                File.WriteAllText(Path.Combine(_dir, name), "");
            _dialog = Create(true);
        }

        TouchFileOpenSave Create(bool open)
        {
            if (!File.Exists(RalneVo.ClassLibraries.TpaIni.GetDirLanguage() + "GLPreview.xmlng"))
                Ui.OnDialog<Form>(box => box.Close());
            TouchFileOpenSave dialog = new TouchFileOpenSave();
            dialog.TypeOpen = open;
            dialog.Filter = "CNC programs (*.tcn)|*.tcn|All files (*.*)|*.*";
            dialog.InitialDirectory = _dir;
            dialog.Title = "Program";
            return dialog;
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            Ui.DisposeForms();
        }

        static ListView Files(Form dialog)
        {
            return (ListView)dialog.Controls.Find("fileListView", true)[0];
        }

        static void Press(Form dialog, string button)
        {
            ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void OpeningAProgram_ListsFoldersAndTheFilteredFiles_AndReturnsTheChosenFile()
        {
            string[] listed = null;
            Ui.OnDialog<Form>(dialog =>
            {
                ListView files = Files(dialog);
                listed = files.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                files.Items[0].Selected = true;
                Ui.Raise(files, "OnItemActivate", EventArgs.Empty);
                files.Items[0].Selected = true;
                Press(dialog, "btnOk");
            }, "OpenSaveFileDialog");

            Assert.Equal(DialogResult.OK, _dialog.ShowDialog());
            Assert.Equal(new[] { "Doors", "a.tcn", "b.tcn" }, listed);
            Assert.Equal(_dir + "\\Doors\\d.tcn", _dialog.FileName);
            Assert.Equal(new[] { _dialog.FileName }, _dialog.FileNames);
        }

        [Fact]
        public void Saving_AddsTheDefaultExtension_WhileOpeningAMissingFileStaysOpen_AndCancelGivesNoFile()
        {
            TouchFileOpenSave saver = Create(false);
            Ui.OnDialog<Form>(dialog =>
            {
                dialog.Controls.Find("fileNameTb", true)[0].Text = "new";
                Press(dialog, "btnOk");
            }, "OpenSaveFileDialog");
            Assert.Equal(DialogResult.OK, saver.ShowDialog());
            Assert.Equal(_dir + "\\new.TCN", saver.FileName);

            bool stayed = false;
            Ui.OnDialog<Form>(dialog =>
            {
                dialog.Controls.Find("fileNameTb", true)[0].Text = "new.tcn";
                Press(dialog, "btnOk");
                stayed = dialog.Visible;
                Press(dialog, "btnCanc");
            }, "OpenSaveFileDialog");
            Assert.Equal(DialogResult.Cancel, _dialog.ShowDialog());
            Assert.True(stayed);
            Assert.Equal("", _dialog.FileName);
            Assert.Null(_dialog.FileNames);
        }

        [Fact]
        public void TheSameDialog_AfterAShowing_CanBeTurnedIntoASaveDialog()
        {
            Ui.OnDialog<Form>(dialog => Press(dialog, "btnCanc"), "OpenSaveFileDialog");
            Assert.Equal(DialogResult.Cancel, _dialog.ShowDialog());

            _dialog.TypeOpen = false;
            Ui.OnDialog<Form>(dialog =>
            {
                dialog.Controls.Find("fileNameTb", true)[0].Text = "new";
                Press(dialog, "btnOk");
                if (dialog.DialogResult != DialogResult.OK)
                    Press(dialog, "btnCanc");
            }, "OpenSaveFileDialog");
            Assert.Equal(DialogResult.OK, _dialog.ShowDialog());
            Assert.Equal(_dir + "\\new.TCN", _dialog.FileName);
        }
    }
}
