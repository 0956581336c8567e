using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;
using RoboPaint.Tests.Synoptic;

namespace RoboPaint.Tests.RoboPaint
{
    /// <summary>
    /// The operator at RoboPaint's main window (MainFormHost): presses its buttons, answers its
    /// dialogs and clicks its table cells. The options file, the data the program writes (PRODUCT)
    /// and the settings that the static options class holds are put back on Dispose.
    /// </summary>
    sealed class OperatorSession : IDisposable
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string[] Files = { Path.Combine(Dir, "SYSTEM", "TimOptions.txt"), Path.Combine(Dir, "SYSTEM", "TimDefaults.txt") };
        static readonly string Ini = Path.Combine(Dir, "RalneVo.ini");
        readonly string[] _files = Files.Select(f => File.Exists(f) ? File.ReadAllText(f) : null).ToArray();
        readonly string _ini = File.ReadAllText(Ini);
        public MainFormHost Host;

        /// <summary>
        /// Starts the main window as at its first start (no options file), with the permitted works
        /// door, window, spare and box set first unless told otherwise.
        /// </summary>
        public OperatorSession(bool permitted = true)
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Dir;
            File.Delete(Files[0]);
            typeof(NonVolatileData).TypeInitializer.Invoke(null, null);
            if (permitted)
                NonVolatileData.DoorsEnabled = NonVolatileData.WindowsEnabled = NonVolatileData.SpareEnabled = NonVolatileData.BoxEnabled = true;
            Environment.CurrentDirectory = current;
            Host = new MainFormHost();
        }

        /// <summary>Closes the window and starts it again, as a restart of the program reads its settings anew.</summary>
        public void Restart()
        {
            string ini = File.ReadAllText(Ini);
            Host.Dispose();
            File.WriteAllText(Ini, ini);
            typeof(NonVolatileData).TypeInitializer.Invoke(null, null);
            Host = new MainFormHost();
        }

        /// <summary>A program file as the program reads it, in the folder of its kind (SpotProgram\Door …).</summary>
        public static string Program(string kind, string name, double width, double height, double innerWidth = 0, double innerHeight = 0)
        {
            string path = Path.Combine(Dir, "PRODUCT", "SpotProgram", kind, name);
            File.WriteAllLines(path, new[] { string.Join(";", "", width, height, innerWidth, innerHeight, 0), "0;1;10;0;0;100;0;0;0;5;1;1;0;0;100;0" });
            return path;
        }

        public T Find<T>(string name) where T : Control
        {
            return Host.Find<T>(name);
        }

        /// <summary>Presses and releases a button (ImageBtn) of the window, or of one of its pages.</summary>
        public void Press(string button, string page = null)
        {
            ImageBtn btn = (ImageBtn)(page == null ? Host.Form : Host.Find<Control>(page)).Controls.Find(button, true)[0];
            if (!btn.Visible || !btn.Enabled)
                throw new InvalidOperationException(button + " cannot be pressed");
            Ui.Raise(btn, "OnMouseDown", Ui.Click);
            Ui.Raise(btn, "OnMouseUp", Ui.Click);
            Application.DoEvents();
        }

        /// <summary>Touches a cell of a table (a header when row is -1).</summary>
        public void Touch(DataGridView table, int column, int row)
        {
            Ui.Raise(table, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(column, row, 2, 2, Ui.Click));
            Application.DoEvents();
        }

        /// <summary>Selects a row of a table, as a touch on its first cell does.</summary>
        public static void Select(DataGridView table, int row)
        {
            table.ClearSelection();
            table[0, row].Selected = true;
        }

        /// <summary>On the next piece-type dialog, presses the button of the kind (btnDoor, btnWindow …).</summary>
        public static Timer Kind(string button)
        {
            return Ui.OnDialog<SelectDoorWindow>(d => ((ButtonX)d.Controls[button]).PerformClick());
        }

        /// <summary>
        /// On the next file dialog, goes up to the PRODUCT folder and down the path given from there
        /// (e.g. Programs\L1.lxp), typing each name and pressing OK; with no path it cancels.
        /// </summary>
        public static Timer Pick(string path)
        {
            return Ui.OnDialog<Form>(d =>
            {
                if (path == null)
                {
                    d.DialogResult = DialogResult.Cancel;
                    return;
                }
                TextBox folder = MainFormHost.Field<TextBox>(d, "dirTb");
                for (int up = 0; up < 5 && !folder.Text.TrimEnd('\\').EndsWith("PRODUCT"); up++)
                    MainFormHost.Field<Button>(d, "btnUp").PerformClick();
                foreach (string name in path.Split('\\'))
                {
                    d.Controls.Find("fileNameTb", true)[0].Text = name;
                    ((Button)d.Controls.Find("btnOk", true)[0]).PerformClick();
                }
            }, "OpenSaveFileDialog");
        }

        /// <summary>On the next message box, answers with the result.</summary>
        public static Timer Answer(DialogResult result)
        {
            return Ui.OnDialog<Form>(box => box.DialogResult = result, "MessageBoxForm");
        }

        /// <summary>On the next keypad of type T (numeric or text), types the keys and presses OK.</summary>
        public static Timer Keys<T>(params string[] keys) where T : Form
        {
            return Ui.OnDialog<T>(pad => Ui.Type(pad, keys.Concat(new[] { "OK" }).ToArray()));
        }

        public void Dispose()
        {
            Host.Dispose();
            File.WriteAllText(Ini, _ini);
            string product = Path.Combine(Dir, "PRODUCT");
            if (Directory.Exists(product))
                Directory.Delete(product, true);
            for (int i = 0; i < Files.Length; i++)
                if (_files[i] == null)
                    File.Delete(Files[i]);
                else
                    File.WriteAllText(Files[i], _files[i]);
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Dir;
            typeof(NonVolatileData).TypeInitializer.Invoke(null, null);
            NonVolatileData.DoorsEnabled.ToString();
            Environment.CurrentDirectory = current;
        }
    }
}
