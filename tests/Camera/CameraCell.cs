using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RoboPaint.Tests.Ipc;
using RoboPaint.Tests.RoboPaint;
using RoboPaint.Tests.Synoptic;

namespace RoboPaint.Tests.Camera
{
    /// <summary>
    /// RoboPaint started with its camera system switched on (CAMERA_SYSTEM of TimOptions.txt) on
    /// its camera page, as the Options page leaves it for the next start. The camera stand-in looks
    /// at the picture file the test draws (PRINEFEN_CAMERA_PICTURE); the camera settings come from
    /// the last .set file; Controller plays the controller through the host's GPLIPC2 folder.
    /// Pictures are 800 x 400 pixels, grey, a piece is a red rectangle; the settings take cells of
    /// 10 pixels, 1 mm a pixel, the area (50, 50)-(750, 350) and the origin at (750, 50).
    /// </summary>
    sealed class CameraCell : IDisposable
    {
        public static readonly Color Table = Color.FromArgb(128, 128, 128);
        public static readonly Color Piece = Color.FromArgb(200, 30, 30);
        public const string Settings = "750;50;50;50;750;350;1;10;40;40;40;40;40;40;0;0;0;0;0;0;";

        readonly string _picture = Path.Combine(Path.GetTempPath(), "camera_" + Guid.NewGuid().ToString("N") + ".png");
        readonly string _pictureSetting = Environment.GetEnvironmentVariable("PRINEFEN_CAMERA_PICTURE");
        readonly string _options = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYSTEM", "TimOptions.txt");
        readonly string _optionsText;
        public readonly string SetFile;
        public readonly Controller Controller;
        public readonly MainFormHost Host;
        public readonly CameraCtrl Camera;

        public CameraCell(bool cameraFound = true, bool laser = false)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            _optionsText = File.Exists(_options) ? File.ReadAllText(_options) : null;
            foreach (string folder in new[] { "SYSTEM/CAMERADATA", "PRODUCT" })
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            Directory.CreateDirectory("SYSTEM/CAMERADATA");
            // the debug files of an earlier compile (the shipped debug log stays)
            foreach (string file in Directory.GetFiles("TMP", "*.*").Where(f => !f.EndsWith("debug_painter.txt")))
                File.Delete(file);
            SetFile = Path.GetFullPath("SYSTEM/cell.set");
            File.WriteAllText(SetFile, Settings + "\r\n");
            NonVolatileData.LastCameraSettings = SetFile;
            NonVolatileData.RotaryLoading = !laser;
            NonVolatileData.CameraSystemEnabled = !laser;
            NonVolatileData.LastHomePage = laser ? "main" : "camera";
            Environment.SetEnvironmentVariable("PRINEFEN_CAMERA_PICTURE", cameraFound ? _picture : null);
            Show();
            Controller = new Controller();
            Host = Controller.Host;
            Camera = Host.Find<CameraCtrl>("cameraCtrl");
        }

        /// <summary>Puts the table (and the pieces, given in pixels) under the camera.</summary>
        public void Show(params Rectangle[] pieces)
        {
            using (Bitmap picture = new Bitmap(800, 400))
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Table);
                using (Brush brush = new SolidBrush(Piece))
                    foreach (Rectangle piece in pieces)
                        g.FillRectangle(brush, piece);
                picture.Save(_picture, ImageFormat.Png);
            }
        }

        /// <summary>Adds an existing program (see Open) through the add button as the kind the button names.</summary>
        public void AddExisting(string kindButton, string name)
        {
            Ui.OnDialog<SelectDoorWindow>(kind => ((Button)kind.Controls.Find(kindButton, true)[0]).PerformClick());
            Ui.OnDialog<Form>(dialog => Open(dialog, name), "OpenSaveFileDialog");
            Ui.Raise(Host.Find<ImageBtn>("btnAddCameraProgram"), "OnMouseDown", Ui.Click);
        }

        /// <summary>
        /// Adds the shape program name (in the shape programs' folder, written here in the format
        /// PaintPlan reads: a header line, then one PaintRecord a line) to the camera page's list as
        /// the operator does: add button, "shape from a photo", the program in the open dialog.
        /// </summary>
        public void AddProgram(string name, params string[] records)
        {
            Directory.CreateDirectory(EditorCtrl.PrgDirectoryShape);
            File.WriteAllLines(Path.Combine(EditorCtrl.PrgDirectoryShape, name), new[] { ";400;200;0;0;0" }.Concat(records));
            AddExisting("btnShapeCamera", name);
        }

        /// <summary>
        /// Opens, on the list page, a list of one row of the shape program name (written as AddProgram
        /// does) through the open button and its dialog.
        /// </summary>
        public void OpenList(string name, params string[] records)
        {
            Directory.CreateDirectory(EditorCtrl.PrgDirectoryShape);
            string program = Path.GetFullPath(Path.Combine(EditorCtrl.PrgDirectoryShape, name));
            File.WriteAllLines(program, new[] { ";400;200;0;0;0" }.Concat(records));
            Directory.CreateDirectory("PRODUCT/PROGRAMS");
            File.WriteAllText("PRODUCT/PROGRAMS/Laser.lxp", program + "%%;0;5;" + (short)TypePiece.Shape + ";400;200;0;0;0;0;0;0;\r\n");
            Ui.OnDialog<Form>(dialog => Open(dialog, "Laser.lxp"), "OpenSaveFileDialog");
            Ui.Raise(Host.Find<ImageBtn>("btnOpen"), "OnMouseDown", Ui.Click);
        }

        /// <summary>
        /// Chooses the file name in the touch open dialog and presses OK; a name with a folder
        /// part (relative to the folder shown) goes to that folder first.
        /// </summary>
        public static void Open(Form dialog, string name)
        {
            ListView files = (ListView)dialog.Controls.Find("fileListView", true)[0];
            if (Path.GetDirectoryName(name) != "")
            {
                dialog.Controls.Find("fileNameTb", true)[0].Text = Path.GetDirectoryName(name).Replace('/', '\\');
                ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
                name = Path.GetFileName(name);
            }
            files.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
            ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
        }

        /// <summary>The camera's data file by name (SYSTEM\CAMERADATA).</summary>
        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYSTEM", "CAMERADATA", name);
        }

        /// <summary>The picture-box image's pixels of the given colour.</summary>
        public static int Count(Image image, Color color)
        {
            Bitmap bitmap = (Bitmap)image;
            int n = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                        n++;
            return n;
        }

        public void Dispose()
        {
            Controller.Dispose();
            // the options the program saved with the camera on go, so later starts open as before
            if (_optionsText == null)
                File.Delete(_options);
            else
                File.WriteAllText(_options, _optionsText);
            NonVolatileData.CameraSystemEnabled = false;
            NonVolatileData.RotaryLoading = false;
            NonVolatileData.LastHomePage = "main";
            NonVolatileData.LastCameraSettings = "";
            Environment.SetEnvironmentVariable("PRINEFEN_CAMERA_PICTURE", _pictureSetting);
            File.Delete(_picture);
        }
    }
}
