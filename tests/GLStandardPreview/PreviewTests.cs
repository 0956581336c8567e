using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using RalneVo.GLStandardPreview.v2;
using Xunit;

namespace RoboPaint.Tests.GLStandardPreview
{
    /// <summary>
    /// The open-file dialog, the programs panel and the floating preview, driven as a user drives
    /// them (run with MONO_IOMAP=all, as the README says, and a display).
    /// </summary>
    [Collection("RalneVo.ini")]
    public class PreviewTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "GLPreview" + Guid.NewGuid().ToString("N"));

        public PreviewTests()
        {
            Assert.True(File.Exists(@".\LANGUAGE\GLPreview.xmlng"), "start the tests in their output folder");
            Directory.CreateDirectory(Path.Combine(_dir, "sub"));
            File.WriteAllText(Path.Combine(_dir, "a.tcn"), new string('a', 300));
            File.WriteAllText(Path.Combine(_dir, "b.dxf"), new string('b', 200));
            File.WriteAllText(Path.Combine(_dir, "c.dxf"), new string('c', 100));
            File.WriteAllText(Path.Combine(_dir, "note.txt"), "#1=10 #2=20 #3=1.5\nG20\nG0 X0 Y0\n");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        static string[] Names(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Shows the dialog and, once it is up, lets act work in it as a user would.</summary>
        static DialogResult RunDialog(GLFileOpenPreview dialog, Action<Form> act)
        {
            Exception failure = null;
            EventHandler idle = null;
            idle = delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "OpenFileDialogPreview" && f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                try { act(form); }
                catch (Exception e) { failure = e; form.DialogResult = DialogResult.Abort; }
            };
            Application.Idle += idle;
            DialogResult result = dialog.ShowDialog();
            Application.Idle -= idle;
            if (failure != null)
                throw failure;
            return result;
        }

        static RegistryKey DialogSettings()
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\T.P.A. S.p.A.\GLPreview");
        }

        [Fact]
        public void Dialog_ListsTheFolderThroughTheFilter_SortedAsSet_AndReturnsTheChosenFiles()
        {
            using (RegistryKey key = DialogSettings())
            {
                key.SetValue("SortBy", 1);
                key.SetValue("SortDirection", 0);
            }
            GLFileOpenPreview dialog = new GLFileOpenPreview();
            dialog.InitialDirectory = _dir;
            dialog.Filter = "Programs (*.dxf, *.tcn)|*.dxf;*.tcn|Notes|*.txt";
            dialog.Multiselect = true;
            string[] listed = null, notes = null;
            string lookIn = null;

            DialogResult result = RunDialog(dialog, form =>
            {
                ListView list = Find<ListView>(form, "fileListView");
                ComboBox types = Find<ComboBox>(form, "fileTypeCb");
                ComboBox location = Find<ComboBox>(form, "locationCb");
                listed = Names(list);
                ComboDriveItem current = (ComboDriveItem)location.SelectedItem;
                lookIn = current.FullName + (Directory.Exists(current.Path) ? "" : " (no such folder)");
                types.SelectedIndex = 1;
                notes = Names(list);
                types.SelectedIndex = 0;
                list.Items[1].Selected = true;
                list.Items[3].Selected = true;
                Find<Button>(form, "btnOk").PerformClick();
            });

            Assert.Equal(new[] { "sub", "c.dxf", "b.dxf", "a.tcn" }, listed);
            Assert.Equal(new[] { "sub", "note.txt" }, notes);
            Assert.Equal(Path.GetFileName(_dir), lookIn);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(_dir + "\\c.dxf", dialog.FileName);
            Assert.Equal(new[] { _dir + "\\c.dxf", _dir + "\\a.tcn" }, dialog.FileNames);
        }

        [Fact]
        public void Dialog_GoesUpToTheParentFolder_AndCancelReturnsNoFile()
        {
            GLFileOpenPreview dialog = new GLFileOpenPreview();
            dialog.InitialDirectory = Path.Combine(_dir, "sub");
            dialog.FileName = _dir + "\\b.dxf";
            string[] inSub = null, up = null;

            DialogResult result = RunDialog(dialog, form =>
            {
                ListView list = Find<ListView>(form, "fileListView");
                ToolBar toolBar = Find<ToolBar>(form, "toolBar");
                inSub = Names(list);
                Raise(toolBar, "OnButtonClick", new ToolBarButtonClickEventArgs(toolBar.Buttons[1]));
                up = Names(list);
                Find<Button>(form, "btnCanc").PerformClick();
            });

            Assert.Empty(inSub);
            Assert.Contains("sub", up);
            Assert.Contains("b.dxf", up);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("", dialog.FileName);
            Assert.Null(dialog.FileNames);
        }

        [Fact]
        public void Dialog_PastesACopiedFileWithoutExtensionAsACopy()
        {
            File.WriteAllText(Path.Combine(_dir, "README"), "r");
            GLFileOpenPreview dialog = new GLFileOpenPreview();
            dialog.InitialDirectory = _dir;
            dialog.Filter = "All|*";

            RunDialog(dialog, form =>
            {
                ListView list = Find<ListView>(form, "fileListView");
                list.Items.Cast<ListViewItem>().First(i => i.Text == "README").Selected = true;
                Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
                Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
                Find<Button>(form, "btnCanc").PerformClick();
            });

            Assert.Equal("r", File.ReadAllText(Path.Combine(_dir, "README - Copy")));
        }

        [Fact]
        public void ProgramsPreview_DragsTheSelectedProgramWithItsSizeInMm()
        {
            ProgramsPreview.FileCadInfo dropped = null;
            Form host = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(320, 300) };
            Form target = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(350, 320), Size = new Size(150, 120), AllowDrop = true };
            bool entered = false;
            target.DragEnter += (s, e) => { entered = true; e.Effect = DragDropEffects.Copy; };
            target.DragDrop += (s, e) => dropped = (ProgramsPreview.FileCadInfo)e.Data.GetData("Program");
            ProgramsPreview panel = new ProgramsPreview { Dock = DockStyle.Fill };
            host.Controls.Add(panel);
            panel.InitialDirectory = _dir;
            panel.GLPreviewObject = new GLFileOpenPreview();
            Exception failure = null;
            Timer start = new Timer { Interval = 200 };
            start.Tick += delegate
            {
                start.Stop();
                try
                {
                    ListView list = Find<ListView>(panel, "fileListView");
                    list.QueryContinueDrag += (s, e) => { if (entered) e.Action = DragAction.Drop; };
                    ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == "note.txt");
                    item.Selected = true;
                    Point at = new Point(item.Bounds.X + 5, item.Bounds.Y + item.Bounds.Height / 2);
                    Cursor.Position = new Point(target.Left + 75, target.Top + 60);
                    Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                    Raise(list, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, at.X + 10, at.Y, 0));
                }
                catch (Exception e) { failure = e; }
                target.Close();
                host.Close();
            };
            host.Shown += delegate { target.Show(); start.Start(); };
            Application.Run(host);

            Assert.Null(failure);
            Assert.NotNull(dropped);
            Assert.Equal(_dir + "\\note.txt", dropped.FileName);
            Assert.Equal(254f, dropped.Dimensions.Width, 3);
            Assert.Equal(508f, dropped.Dimensions.Height, 3);
            Assert.Equal(38.1f, dropped.Tickness, 3);
        }

        [Fact]
        public void FilePreviewForm_OpensBesideItsParentControl()
        {
            using (Form host = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(20, 20), Size = new Size(300, 200) })
            using (FilePreviewForm form = new FilePreviewForm())
            {
                Panel panel = new Panel { Location = new Point(40, 30), Size = new Size(100, 50) };
                host.Controls.Add(panel);
                host.Show();
                Application.DoEvents();
                form.ParentControl = panel;

                form.ShowPreview(Path.Combine(_dir, "b.dxf"));

                Assert.Equal(host.PointToScreen(new Point(140, 30)), form.Location);
            }
        }

        [Fact]
        public void FilePreviewForm_HidesItself3sAfterTheLastPreview()
        {
            using (FilePreviewForm form = new FilePreviewForm())
            {
                Stopwatch clock = Stopwatch.StartNew();
                Action<int> pumpUntil = ms => { while (clock.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } };

                form.ShowPreview(10, 10, Path.Combine(_dir, "b.dxf"));
                Assert.True(form.Visible);
                pumpUntil(2000);
                form.ShowPreview(10, 10, Path.Combine(_dir, "c.dxf"));
                pumpUntil(4000);
                Assert.True(form.Visible);
                pumpUntil(5600);
                Assert.False(form.Visible);
            }
        }
    }
}
