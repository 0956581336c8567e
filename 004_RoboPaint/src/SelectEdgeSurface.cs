/*
 * A modal picker that returns one FaceSide chosen from up to twelve toggle buttons: edges E1–E8
 * and surfaces S9–S12. The caller stores a preselection through SurfaceEdge, then sets IsDoor or
 * IsShape to hide buttons, move the rest, resize the form and pick the picture family. These must
 * come before the form is shown, because Load reads _surfaceEdge and _imgToShow once to check the
 * matching button and draw its highlighted picture. Any click checks only the pressed button,
 * returns OK and closes. The caller then reads SurfaceEdge, which scans the buttons rather than
 * the stored field.
 */
using System;
using System.Windows.Forms;

namespace RoboPaint
{
    public class SelectEdgeSurface : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Preselection only: written by the SurfaceEdge setter and read once in Load to check a
        /// button; the getter never returns it.
        /// </summary>
        private FaceSide _surfaceEdge;
        /// <summary>
        /// Picture family for ShowHighlitedImage: 1 shapes, 2 door, 3 window. It stays 0 unless
        /// IsDoor or IsShape is set, and with 0 no case matches, so the picture is left as it is.
        /// </summary>
        private int _imgToShow;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnE1;
        private DevComponents.DotNetBar.ButtonX btnE2;
        private DevComponents.DotNetBar.ButtonX btnS9;
        private DevComponents.DotNetBar.ButtonX btnS10;
        private DevComponents.DotNetBar.ButtonX btnS12;
        private DevComponents.DotNetBar.ButtonX btnS11;
        private DevComponents.DotNetBar.ButtonX btnE4;
        private DevComponents.DotNetBar.ButtonX btnE3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.ButtonX btnE8;
        private DevComponents.DotNetBar.ButtonX btnE7;
        private DevComponents.DotNetBar.ButtonX btnE6;
        private DevComponents.DotNetBar.ButtonX btnE5;

        /// <summary>
        /// The getter returns the first checked button in the order E1 to S11 and falls back to S12
        /// when none is checked. For example, if E2 was preselected and the form is closed without
        /// a click, E2 is still checked from Load, so E2 comes back. If the preselected value
        /// matches no button, nothing is checked and S12 is returned.
        /// </summary>
        internal FaceSide SurfaceEdge
        {
            get
            {
                if (btnE1.Checked)
                    return FaceSide.E1;
                if (btnE2.Checked)
                    return FaceSide.E2;
                if (btnE3.Checked)
                    return FaceSide.E3;
                if (btnE4.Checked)
                    return FaceSide.E4;
                if (btnE5.Checked)
                    return FaceSide.E5;
                if (btnE6.Checked)
                    return FaceSide.E6;
                if (btnE7.Checked)
                    return FaceSide.E7;
                if (btnE8.Checked)
                    return FaceSide.E8;
                if (btnS9.Checked)
                    return FaceSide.S9;
                if (btnS10.Checked)
                    return FaceSide.S10;
                if (btnS11.Checked)
                    return FaceSide.S11;
                return FaceSide.S12;
            }

            // Only stores the value; the buttons follow it at Load. Setting it after the form has
            // loaded changes nothing on screen or in the getter.
            set { _surfaceEdge = value; }
        }

        /// <summary>
        /// True gives the door layout: E5–E8 hidden, the surfaces raised to the middle row (y 121),
        /// the picture at y 235 and the form 476 high. False gives the window layout: every edge
        /// visible, surfaces at y 235, picture at y 347 and height 588. Size is the outer form
        /// size, whereas the designer sets ClientSize.
        /// </summary>
        public bool IsDoor
        {
            set
            {
                btnE5.Visible = !value;
                btnE6.Visible = !value;
                btnE7.Visible = !value;
                btnE8.Visible = !value;

                // E1 and E2 take the X of S9 and S10 (12 and 160 in the designer), which is their
                // own designer column. S9 and S10 keep their X below, so reading it here before
                // they move is harmless.
                btnE1.Location = new System.Drawing.Point(btnS9.Location.X, 12);
                btnE2.Location = new System.Drawing.Point(btnS10.Location.X, 12);
                btnS9.Location = new System.Drawing.Point(btnS9.Location.X, value ? 121 : 235);
                btnS10.Location = new System.Drawing.Point(btnS10.Location.X, value ? 121 : 235);
                btnS11.Location = new System.Drawing.Point(btnS11.Location.X, value ? 121 : 235);
                btnS12.Location = new System.Drawing.Point(btnS12.Location.X, value ? 121 : 235);
                pictureBox1.Location = new System.Drawing.Point(pictureBox1.Location.X, value ? 235 : 347);
                Size = new System.Drawing.Size(Width, value ? 476 : 588);
                // Net effect: 2 for a door and 3 for a window.
                _imgToShow = value ? _imgToShow = 2 : _imgToShow = 3;
                pictureBox1.Image = value ? Properties.Resources.door_370x200 : Properties.Resources.window_370x200;
            }
        }

        /// <summary>
        /// True shows only E1, E2 and the four surfaces. E1 moves to S10's X (160) and E2 to S11's
        /// X (308), so the two edges sit over the middle two surface columns. False shows all edges
        /// again but still applies the shape positions, size and picture. It does not give the
        /// window layout, which only IsDoor = false does. If both setters are called, the later one
        /// decides positions, size and picture.
        /// </summary>
        public bool IsShape
        {
            set
            {
                btnE3.Visible = !value;
                btnE4.Visible = !value;
                btnE5.Visible = !value;
                btnE6.Visible = !value;
                btnE7.Visible = !value;
                btnE8.Visible = !value;

                btnE1.Location = new System.Drawing.Point(btnS10.Location.X, 12);
                btnE2.Location = new System.Drawing.Point(btnS11.Location.X, 12);
                btnS9.Location = new System.Drawing.Point(btnS9.Location.X, 121);
                btnS10.Location = new System.Drawing.Point(btnS10.Location.X, 121);
                btnS11.Location = new System.Drawing.Point(btnS11.Location.X, 121);
                btnS12.Location = new System.Drawing.Point(btnS12.Location.X, 121);
                pictureBox1.Location = new System.Drawing.Point(pictureBox1.Location.X, 235);
                Size = new System.Drawing.Size(Width, 476);
                _imgToShow = 1;
                pictureBox1.Image = Properties.Resources.shapes_370x200;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because the IsDoor and IsShape setters move controls
        /// it creates.
        /// </summary>
        public SelectEdgeSurface()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Runs once, when the dialog is first shown, after the caller has set the properties. At
        /// most one button ends up checked, since each button is compared with a different FaceSide
        /// value.
        /// </summary>
        private void SelectGuns_Load(object sender, EventArgs e)
        {
            btnE1.Checked = _surfaceEdge == FaceSide.E1;
            btnE2.Checked = _surfaceEdge == FaceSide.E2;
            btnE3.Checked = _surfaceEdge == FaceSide.E3;
            btnE4.Checked = _surfaceEdge == FaceSide.E4;
            btnE5.Checked = _surfaceEdge == FaceSide.E5;
            btnE6.Checked = _surfaceEdge == FaceSide.E6;
            btnE7.Checked = _surfaceEdge == FaceSide.E7;
            btnE8.Checked = _surfaceEdge == FaceSide.E8;
            btnS9.Checked = _surfaceEdge == FaceSide.S9;
            btnS10.Checked = _surfaceEdge == FaceSide.S10;
            btnS11.Checked = _surfaceEdge == FaceSide.S11;
            btnS12.Checked = _surfaceEdge == FaceSide.S12;
            ShowHighlitedImage();
        }

        /// <summary>
        /// Two-level lookup: the checked button is found in the same order the SurfaceEdge getter
        /// uses, then _imgToShow picks the family. Where a family has no highlighted variant
        /// (shapes for E3–E8, door for E5–E8), the plain picture is shown. For example, door with
        /// S10 checked gives door_370x200_S10. It is only called from Load, because a click closes
        /// the dialog straight away.
        /// </summary>
        private void ShowHighlitedImage()
        {
            if (btnE1.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200_E1;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_E1;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E1;
                        break;
                }
            else if (btnE2.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200_E2;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_E2;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E2;
                        break;
                }
            else if (btnE3.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_E3;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E3;
                        break;
                }
            else if (btnE4.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_E4;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E4;
                        break;
                }
            else if (btnE5.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E5;
                        break;
                }
            else if (btnE6.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E6;
                        break;
                }
            else if (btnE7.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E7;
                        break;
                }
            else if (btnE8.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_E8;
                        break;
                }
            else if (btnS9.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200_S9;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_S9;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_S9;
                        break;
                }
            else if (btnS10.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200_S10;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_S10;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_S10;
                        break;
                }
            else if (btnS11.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200_S11;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_S11;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_S11;
                        break;
                }
            else if (btnS12.Checked)
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200_S12;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200_S12;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200_S12;
                        break;
                }
            else
                switch (_imgToShow)
                {
                    case 1:
                        pictureBox1.Image = Properties.Resources.shapes_370x200;
                        break;
                    case 2:
                        pictureBox1.Image = Properties.Resources.door_370x200;
                        break;
                    case 3:
                        pictureBox1.Image = Properties.Resources.window_370x200;
                        break;
                }
        }

        /// <summary>
        /// Shared Click handler for all twelve buttons; the cast assumes the sender is one of them.
        /// Clearing every other button leaves exactly one checked, which is what the SurfaceEdge
        /// getter then reports. Setting DialogResult before Close makes ShowDialog return OK.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            var b = (DevComponents.DotNetBar.ButtonX)sender;
            btnE1.Checked = b == btnE1;
            btnE2.Checked = b == btnE2;
            btnE3.Checked = b == btnE3;
            btnE4.Checked = b == btnE4;
            btnE5.Checked = b == btnE5;
            btnE6.Checked = b == btnE6;
            btnE7.Checked = b == btnE7;
            btnE8.Checked = b == btnE8;
            btnS9.Checked = b == btnS9;
            btnS10.Checked = b == btnS10;
            btnS11.Checked = b == btnS11;
            btnS12.Checked = b == btnS12;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Frees the designer container's components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three rows at y 12, 121 and 235, columns at x 12, 160, 308 and 456,
        /// each button 117x87, with the 370x200 picture at (105, 347). IsDoor and IsShape override
        /// these positions. Every button is wired to btn_Click, and Load is wired to
        /// SelectGuns_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnE1 = new DevComponents.DotNetBar.ButtonX();
            this.btnE2 = new DevComponents.DotNetBar.ButtonX();
            this.btnS9 = new DevComponents.DotNetBar.ButtonX();
            this.btnS10 = new DevComponents.DotNetBar.ButtonX();
            this.btnS12 = new DevComponents.DotNetBar.ButtonX();
            this.btnS11 = new DevComponents.DotNetBar.ButtonX();
            this.btnE4 = new DevComponents.DotNetBar.ButtonX();
            this.btnE3 = new DevComponents.DotNetBar.ButtonX();
            this.btnE8 = new DevComponents.DotNetBar.ButtonX();
            this.btnE7 = new DevComponents.DotNetBar.ButtonX();
            this.btnE6 = new DevComponents.DotNetBar.ButtonX();
            this.btnE5 = new DevComponents.DotNetBar.ButtonX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnE1
            // 
            this.btnE1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE1.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE1.Location = new System.Drawing.Point(12, 12);
            this.btnE1.Name = "";
            this.btnE1.Size = new System.Drawing.Size(117, 87);
            this.btnE1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE1.TabIndex = 0;
            this.btnE1.Text = "";
            this.btnE1.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnE2
            // 
            this.btnE2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE2.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE2.Location = new System.Drawing.Point(160, 12);
            this.btnE2.Name = "";
            this.btnE2.Size = new System.Drawing.Size(117, 87);
            this.btnE2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE2.TabIndex = 1;
            this.btnE2.Text = "";
            this.btnE2.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnS9
            // 
            this.btnS9.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS9.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS9.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnS9.Location = new System.Drawing.Point(12, 235);
            this.btnS9.Name = "";
            this.btnS9.Size = new System.Drawing.Size(117, 87);
            this.btnS9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnS9.TabIndex = 2;
            this.btnS9.Text = "";
            this.btnS9.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnS10
            // 
            this.btnS10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS10.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS10.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnS10.Location = new System.Drawing.Point(160, 235);
            this.btnS10.Name = "";
            this.btnS10.Size = new System.Drawing.Size(117, 87);
            this.btnS10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnS10.TabIndex = 3;
            this.btnS10.Text = "";
            this.btnS10.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnS12
            // 
            this.btnS12.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS12.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS12.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnS12.Location = new System.Drawing.Point(456, 235);
            this.btnS12.Name = "";
            this.btnS12.Size = new System.Drawing.Size(117, 87);
            this.btnS12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnS12.TabIndex = 9;
            this.btnS12.Text = "";
            this.btnS12.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnS11
            // 
            this.btnS11.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS11.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS11.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnS11.Location = new System.Drawing.Point(308, 235);
            this.btnS11.Name = "";
            this.btnS11.Size = new System.Drawing.Size(117, 87);
            this.btnS11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnS11.TabIndex = 8;
            this.btnS11.Text = "";
            this.btnS11.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnE4
            // 
            this.btnE4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE4.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE4.Location = new System.Drawing.Point(456, 12);
            this.btnE4.Name = "";
            this.btnE4.Size = new System.Drawing.Size(117, 87);
            this.btnE4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE4.TabIndex = 7;
            this.btnE4.Text = "";
            this.btnE4.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnE3
            // 
            this.btnE3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE3.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE3.Location = new System.Drawing.Point(308, 12);
            this.btnE3.Name = "";
            this.btnE3.Size = new System.Drawing.Size(117, 87);
            this.btnE3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE3.TabIndex = 6;
            this.btnE3.Text = "";
            this.btnE3.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnE8
            // 
            this.btnE8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE8.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE8.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE8.Location = new System.Drawing.Point(456, 121);
            this.btnE8.Name = "";
            this.btnE8.Size = new System.Drawing.Size(117, 87);
            this.btnE8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE8.TabIndex = 14;
            this.btnE8.Text = "";
            this.btnE8.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnE7
            // 
            this.btnE7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE7.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE7.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE7.Location = new System.Drawing.Point(308, 121);
            this.btnE7.Name = "";
            this.btnE7.Size = new System.Drawing.Size(117, 87);
            this.btnE7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE7.TabIndex = 13;
            this.btnE7.Text = "";
            this.btnE7.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnE6
            // 
            this.btnE6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE6.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE6.Location = new System.Drawing.Point(160, 121);
            this.btnE6.Name = "";
            this.btnE6.Size = new System.Drawing.Size(117, 87);
            this.btnE6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE6.TabIndex = 12;
            this.btnE6.Text = "";
            this.btnE6.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnE5
            // 
            this.btnE5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnE5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnE5.Font = new System.Drawing.Font("", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE5.Location = new System.Drawing.Point(12, 121);
            this.btnE5.Name = "";
            this.btnE5.Size = new System.Drawing.Size(117, 87);
            this.btnE5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnE5.TabIndex = 11;
            this.btnE5.Text = "";
            this.btnE5.Click += new System.EventHandler(this.btn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(105, 347);
            this.pictureBox1.Name = "";
            this.pictureBox1.Size = new System.Drawing.Size(370, 200);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // SelectEdgeSurface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(594, 559);
            this.Controls.Add(this.btnE8);
            this.Controls.Add(this.btnE7);
            this.Controls.Add(this.btnE6);
            this.Controls.Add(this.btnE5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnS12);
            this.Controls.Add(this.btnS11);
            this.Controls.Add(this.btnE4);
            this.Controls.Add(this.btnE3);
            this.Controls.Add(this.btnS10);
            this.Controls.Add(this.btnS9);
            this.Controls.Add(this.btnE2);
            this.Controls.Add(this.btnE1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "";
            this.ShowIcon = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.SelectGuns_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
