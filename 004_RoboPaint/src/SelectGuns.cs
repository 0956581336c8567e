/*
 * Asks which guns a paint line sprays with: four toggle buttons T, R, 1 and 2 (bits 0 to 3 of the
 * mask), confirmed with OK or dropped with Cancel.
 */
using System;
using System.Windows.Forms;
using RalneVo.ClassLibraries.Cmn;

namespace RoboPaint
{
    public class SelectGuns : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnT;
        private DevComponents.DotNetBar.ButtonX btnR;
        private DevComponents.DotNetBar.ButtonX btn1;
        private DevComponents.DotNetBar.ButtonX btn2;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCanc;

        public SelectGuns()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The guns of the checked buttons; setting it checks the buttons of its bits.
        /// </summary>
        public uint maskGuns
        {
            get
            {
                uint mask = 0;
                if (btnT.Checked) mask = mask.SetBitUInt32(0);
                if (btnR.Checked) mask = mask.SetBitUInt32(1);
                if (btn1.Checked) mask = mask.SetBitUInt32(2);
                if (btn2.Checked) mask = mask.SetBitUInt32(3);
                return mask;
            }
            set
            {
                btnT.Checked = value.IsBitSetUInt32(0);
                btnR.Checked = value.IsBitSetUInt32(1);
                btn1.Checked = value.IsBitSetUInt32(2);
                btn2.Checked = value.IsBitSetUInt32(3);
            }
        }

        private void btnGun_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonX btn = (DevComponents.DotNetBar.ButtonX)sender;
            btn.Checked = !btn.Checked;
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
            this.btnT = new DevComponents.DotNetBar.ButtonX();
            this.btnR = new DevComponents.DotNetBar.ButtonX();
            this.btn1 = new DevComponents.DotNetBar.ButtonX();
            this.btn2 = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCanc = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnT
            // 
            this.btnT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnT.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnT.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnT.Location = new System.Drawing.Point(12, 12);
            this.btnT.Name = "btnT";
            this.btnT.Size = new System.Drawing.Size(117, 87);
            this.btnT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnT.TabIndex = 0;
            this.btnT.Text = "T";
            this.btnT.Click += new System.EventHandler(this.btnGun_Click);
            // 
            // btnR
            // 
            this.btnR.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnR.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnR.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnR.Location = new System.Drawing.Point(141, 12);
            this.btnR.Name = "btnR";
            this.btnR.Size = new System.Drawing.Size(117, 87);
            this.btnR.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnR.TabIndex = 1;
            this.btnR.Text = "R";
            this.btnR.Click += new System.EventHandler(this.btnGun_Click);
            // 
            // btn1
            // 
            this.btn1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Location = new System.Drawing.Point(270, 12);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(117, 87);
            this.btn1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn1.TabIndex = 2;
            this.btn1.Text = "1";
            this.btn1.Click += new System.EventHandler(this.btnGun_Click);
            // 
            // btn2
            // 
            this.btn2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.Location = new System.Drawing.Point(399, 12);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(117, 87);
            this.btn2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn2.TabIndex = 3;
            this.btn2.Text = "2";
            this.btn2.Click += new System.EventHandler(this.btnGun_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = RoboPaint.Properties.Resources.Confirm_64x64;
            this.btnOK.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnOK.Location = new System.Drawing.Point(528, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnOK.TabIndex = 4;
            // 
            // btnCanc
            // 
            this.btnCanc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCanc.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCanc.Image = RoboPaint.Properties.Resources.Cancel_64x64;
            this.btnCanc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCanc.Location = new System.Drawing.Point(620, 12);
            this.btnCanc.Name = "btnCanc";
            this.btnCanc.Size = new System.Drawing.Size(80, 80);
            this.btnCanc.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnCanc.TabIndex = 5;
            // 
            // SelectGuns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(712, 111);
            this.Controls.Add(this.btnT);
            this.Controls.Add(this.btnR);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCanc);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectGuns";
            this.ShowIcon = false;
            this.Text = "Guns";
            this.ResumeLayout(false);
        }
    }
}
