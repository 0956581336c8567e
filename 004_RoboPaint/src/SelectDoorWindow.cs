/*
 * Asks for the kind of piece of a new or changed program: one button a kind, showing only the
 * kinds the options permit (door, window, cabinet, box, shape) or, for the camera page, a shape
 * from a photo and a photo program. A click chooses the kind, returns OK and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    public class SelectDoorWindow : DevComponents.DotNetBar.Office2007Form
    {
        private TypePiece _type;
        private bool _cameraPage;
        private DevComponents.DotNetBar.ButtonX[] _buttons;
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnDoor;
        private DevComponents.DotNetBar.ButtonX btnWindow;
        private DevComponents.DotNetBar.ButtonX btnCabinet;
        private DevComponents.DotNetBar.ButtonX btnBox;
        private DevComponents.DotNetBar.ButtonX btnShape;
        private DevComponents.DotNetBar.ButtonX btnShapeCamera;
        private DevComponents.DotNetBar.ButtonX btnPhoto;

        public SelectDoorWindow()
        {
            InitializeComponent();
            _buttons = new DevComponents.DotNetBar.ButtonX[] { btnDoor, btnWindow, btnCabinet, btnBox, btnShape, btnShapeCamera, btnPhoto };
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The kind chosen last; setting it checks its button.
        /// </summary>
        public TypePiece Type
        {
            get { return _type; }
            set
            {
                _type = value;
                foreach (DevComponents.DotNetBar.ButtonX btn in _buttons)
                    btn.Checked = (TypePiece)btn.Tag == value;
            }
        }

        /// <summary>
        /// From the next showing on, offers the kinds of the camera page.
        /// </summary>
        public void ProgramsForCameraPage()
        {
            _cameraPage = true;
        }

        /// <summary>
        /// From the next showing on, offers the kinds of the list and editor pages again.
        /// </summary>
        public void ProgramsPositioning()
        {
            _cameraPage = false;
        }

        internal void SetMessages(PrinefenLanguage lang)
        {
            lang.ApplyMessagesToForm(this);
        }

        /// <summary>
        /// On each showing, sets the buttons of the kinds offered side by side.
        /// </summary>
        private void SelectDoorWindow_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            btnDoor.Visible = !_cameraPage && NonVolatileData.DoorsEnabled;
            btnWindow.Visible = !_cameraPage && NonVolatileData.WindowsEnabled;
            btnCabinet.Visible = !_cameraPage && NonVolatileData.SpareEnabled;
            btnBox.Visible = !_cameraPage && NonVolatileData.BoxEnabled;
            btnShape.Visible = !_cameraPage && NonVolatileData.ShapeEnabled;
            btnShapeCamera.Visible = _cameraPage;
            btnPhoto.Visible = _cameraPage;
            int x = 12;
            foreach (DevComponents.DotNetBar.ButtonX btn in _buttons)
            {
                if (!btn.Visible)
                    continue;
                btn.Left = x;
                x += btn.Width + 12;
            }
            this.ClientSize = new Size(Math.Max(x, 141), this.ClientSize.Height);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            Type = (TypePiece)((DevComponents.DotNetBar.ButtonX)sender).Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnDoor = new DevComponents.DotNetBar.ButtonX();
            this.btnWindow = new DevComponents.DotNetBar.ButtonX();
            this.btnCabinet = new DevComponents.DotNetBar.ButtonX();
            this.btnBox = new DevComponents.DotNetBar.ButtonX();
            this.btnShape = new DevComponents.DotNetBar.ButtonX();
            this.btnShapeCamera = new DevComponents.DotNetBar.ButtonX();
            this.btnPhoto = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnDoor
            // 
            this.btnDoor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDoor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDoor.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDoor.Image = RoboPaint.Properties.Resources.Porta64;
            this.btnDoor.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDoor.Location = new System.Drawing.Point(12, 12);
            this.btnDoor.Name = "btnDoor";
            this.btnDoor.Size = new System.Drawing.Size(117, 117);
            this.btnDoor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDoor.TabIndex = 0;
            this.btnDoor.Tag = TypePiece.Door;
            this.btnDoor.Text = "Door";
            this.btnDoor.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnWindow
            // 
            this.btnWindow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWindow.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWindow.Image = RoboPaint.Properties.Resources.Window64;
            this.btnWindow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnWindow.Location = new System.Drawing.Point(141, 12);
            this.btnWindow.Name = "btnWindow";
            this.btnWindow.Size = new System.Drawing.Size(117, 117);
            this.btnWindow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnWindow.TabIndex = 1;
            this.btnWindow.Tag = TypePiece.Windows;
            this.btnWindow.Text = "Window";
            this.btnWindow.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCabinet
            // 
            this.btnCabinet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCabinet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCabinet.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCabinet.Image = RoboPaint.Properties.Resources.Cabinet64;
            this.btnCabinet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCabinet.Location = new System.Drawing.Point(270, 12);
            this.btnCabinet.Name = "btnCabinet";
            this.btnCabinet.Size = new System.Drawing.Size(117, 117);
            this.btnCabinet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCabinet.TabIndex = 2;
            this.btnCabinet.Tag = TypePiece.Cabinet;
            this.btnCabinet.Text = "Spare";
            this.btnCabinet.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnBox
            // 
            this.btnBox.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBox.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBox.Image = RoboPaint.Properties.Resources.Box;
            this.btnBox.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnBox.Location = new System.Drawing.Point(399, 12);
            this.btnBox.Name = "btnBox";
            this.btnBox.Size = new System.Drawing.Size(117, 117);
            this.btnBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBox.TabIndex = 3;
            this.btnBox.Tag = TypePiece.Box;
            this.btnBox.Text = "Box";
            this.btnBox.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnShape
            // 
            this.btnShape.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShape.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShape.Image = RoboPaint.Properties.Resources.Shape64;
            this.btnShape.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnShape.Location = new System.Drawing.Point(528, 12);
            this.btnShape.Name = "btnShape";
            this.btnShape.Size = new System.Drawing.Size(117, 117);
            this.btnShape.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnShape.TabIndex = 4;
            this.btnShape.Tag = TypePiece.Shape;
            this.btnShape.Text = "Shape";
            this.btnShape.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnShapeCamera
            // 
            this.btnShapeCamera.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShapeCamera.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnShapeCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShapeCamera.Image = RoboPaint.Properties.Resources.Shape64;
            this.btnShapeCamera.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnShapeCamera.Location = new System.Drawing.Point(657, 12);
            this.btnShapeCamera.Name = "btnShapeCamera";
            this.btnShapeCamera.Size = new System.Drawing.Size(117, 117);
            this.btnShapeCamera.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnShapeCamera.TabIndex = 5;
            this.btnShapeCamera.Tag = TypePiece.ShapeCamera;
            this.btnShapeCamera.Text = "Shape";
            this.btnShapeCamera.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnPhoto
            // 
            this.btnPhoto.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPhoto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPhoto.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPhoto.Image = RoboPaint.Properties.Resources.Photo;
            this.btnPhoto.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPhoto.Location = new System.Drawing.Point(786, 12);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(117, 117);
            this.btnPhoto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPhoto.TabIndex = 6;
            this.btnPhoto.Tag = TypePiece.Photo;
            this.btnPhoto.Text = "Photo";
            this.btnPhoto.Click += new System.EventHandler(this.btn_Click);
            // 
            // SelectDoorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(915, 141);
            this.Controls.Add(this.btnDoor);
            this.Controls.Add(this.btnWindow);
            this.Controls.Add(this.btnCabinet);
            this.Controls.Add(this.btnBox);
            this.Controls.Add(this.btnShape);
            this.Controls.Add(this.btnShapeCamera);
            this.Controls.Add(this.btnPhoto);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectDoorWindow";
            this.ShowIcon = false;
            this.Text = "Piece type";
            this.VisibleChanged += new System.EventHandler(this.SelectDoorWindow_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
