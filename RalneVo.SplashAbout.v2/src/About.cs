/*
 * The About box of the cell's programs: the program's icon, name and version.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalneVo.SplashAbout.v2
{
    public static class About
    {
        public static void Show(Icon icon)
        {
            using (Form form = new Form())
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Location = new Point(12, 12);
                picIcon.Size = new Size(64, 64);
                picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                if (icon != null)
                    picIcon.Image = icon.ToBitmap();

                Label lblName = new Label();
                lblName.AutoSize = true;
                lblName.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
                lblName.Location = new Point(90, 20);
                lblName.Text = Application.ProductName + " " + Application.ProductVersion;

                Button btnOK = new Button();
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(233, 85);
                btnOK.Text = "OK";

                form.AcceptButton = btnOK;
                form.ClientSize = new Size(320, 120);
                form.Controls.Add(picIcon);
                form.Controls.Add(lblName);
                form.Controls.Add(btnOK);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Text = Application.ProductName;
                form.ShowDialog();
            }
        }
    }
}
