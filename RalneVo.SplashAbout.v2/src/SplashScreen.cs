/*
 * The start-up window of the cell's programs: the program's name, a status line and a progress
 * bar, shown while the main window is built. The main window is built on the same thread before
 * its message loop runs, so Show lets the window system show the window first (with no message
 * loop, Mono draws a window only after its pending events are handled), and the window is
 * repainted at once on every change.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalneVo.SplashAbout.v2
{
    public static class SplashScreen
    {
        private static Form _form;
        private static Label _lblStatus;
        private static ProgressBar _progress;

        public static void Show()
        {
            if (_form != null)
                return;

            Label lblName = new Label();
            lblName.Dock = DockStyle.Top;
            lblName.Font = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold);
            lblName.Height = 80;
            lblName.Text = Application.ProductName;
            lblName.TextAlign = ContentAlignment.MiddleCenter;

            _lblStatus = new Label();
            _lblStatus.Dock = DockStyle.Fill;
            _lblStatus.TextAlign = ContentAlignment.MiddleCenter;

            _progress = new ProgressBar();
            _progress.Dock = DockStyle.Bottom;

            _form = new Form();
            _form.BackColor = Color.FromArgb(226, 238, 255);
            _form.ClientSize = new Size(400, 150);
            _form.Controls.Add(_lblStatus);
            _form.Controls.Add(_progress);
            _form.Controls.Add(lblName);
            _form.FormBorderStyle = FormBorderStyle.FixedSingle;
            _form.ControlBox = false;
            _form.ShowInTaskbar = false;
            _form.StartPosition = FormStartPosition.CenterScreen;
            _form.Text = Application.ProductName;
            _form.Show();
            Application.DoEvents();
        }

        public static string Status
        {
            set
            {
                if (_form == null)
                    return;
                _lblStatus.Text = value;
                _form.Refresh();
            }
        }

        /// <summary>Percent of the start done, 0 to 100.</summary>
        public static int Progress
        {
            set
            {
                if (_form == null)
                    return;
                _progress.Value = value;
                _form.Refresh();
            }
        }

        public static void Close()
        {
            if (_form == null)
                return;
            _form.Close();
            _form.Dispose();
            _form = null;
        }
    }
}
