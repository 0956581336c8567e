namespace RoboPaint
{
	partial class ModifyWinDimensions
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCanc;
		private DevComponents.DotNetBar.LabelX lblInnerHeight;
		private DevComponents.DotNetBar.LabelX lblInnerWidth;
		private DevComponents.DotNetBar.LabelX lblProgramHeight;
		private DevComponents.DotNetBar.LabelX lblProgramWidth;
		private System.Windows.Forms.PictureBox pictureBox1;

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
			this.lblInnerHeight = new DevComponents.DotNetBar.LabelX();
			this.lblInnerWidth = new DevComponents.DotNetBar.LabelX();
			this.lblProgramHeight = new DevComponents.DotNetBar.LabelX();
			this.lblProgramWidth = new DevComponents.DotNetBar.LabelX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCanc = new DevComponents.DotNetBar.ButtonX();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblInnerHeight
			// 
			this.lblInnerHeight.BackgroundStyle.Class = "";
			this.lblInnerHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblInnerHeight.Font = new System.Drawing.Font("FONT_NAME", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInnerHeight.Location = new System.Drawing.Point(336, 380);
			this.lblInnerHeight.Name = "lblInnerHeight";
			this.lblInnerHeight.Size = new System.Drawing.Size(190, 32);
			this.lblInnerHeight.TabIndex = 24;
			this.lblInnerHeight.Text = "TEXT_INNER_HEIGHT";
			this.lblInnerHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblInnerHeight_MouseDown);
			// 
			// lblInnerWidth
			// 
			this.lblInnerWidth.BackgroundStyle.Class = "";
			this.lblInnerWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblInnerWidth.Font = new System.Drawing.Font("FONT_NAME", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInnerWidth.Location = new System.Drawing.Point(410, 246);
			this.lblInnerWidth.Name = "lblInnerWidth";
			this.lblInnerWidth.Size = new System.Drawing.Size(190, 32);
			this.lblInnerWidth.TabIndex = 23;
			this.lblInnerWidth.Text = "TEXT_INNER_WIDTH";
			this.lblInnerWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblInnerWidth_MouseDown);
			// 
			// lblProgramHeight
			// 
			this.lblProgramHeight.BackgroundStyle.Class = "";
			this.lblProgramHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramHeight.Font = new System.Drawing.Font("FONT_NAME", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProgramHeight.Location = new System.Drawing.Point(12, 300);
			this.lblProgramHeight.Name = "lblProgramHeight";
			this.lblProgramHeight.Size = new System.Drawing.Size(190, 32);
			this.lblProgramHeight.TabIndex = 26;
			this.lblProgramHeight.Text = "TEXT_PROGRAM_HEIGHT";
			this.lblProgramHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramHeight_MouseDown);
			// 
			// lblProgramWidth
			// 
			this.lblProgramWidth.BackgroundStyle.Class = "";
			this.lblProgramWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramWidth.Font = new System.Drawing.Font("FONT_NAME", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProgramWidth.Location = new System.Drawing.Point(397, 47);
			this.lblProgramWidth.Name = "lblProgramWidth";
			this.lblProgramWidth.Size = new System.Drawing.Size(190, 32);
			this.lblProgramWidth.TabIndex = 25;
			this.lblProgramWidth.Text = "TEXT_PROGRAM_WIDTH";
			this.lblProgramWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramWidth_MouseDown);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("FONT_NAME", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Image = global::RoboPaint.Properties.Resources.Confirm_64x64;
			this.btnOK.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOK.Location = new System.Drawing.Point(850, 310);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 80);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 17;
			// 
			// btnCanc
			// 
			this.btnCanc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCanc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCanc.Font = new System.Drawing.Font("FONT_NAME", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCanc.Image = global::RoboPaint.Properties.Resources.Cancel_64x64;
			this.btnCanc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnCanc.Location = new System.Drawing.Point(850, 209);
			this.btnCanc.Name = "btnCanc";
			this.btnCanc.Size = new System.Drawing.Size(80, 80);
			this.btnCanc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCanc.TabIndex = 16;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::RoboPaint.Properties.Resources.WindowEdit1;
			this.pictureBox1.Location = new System.Drawing.Point(110, 56);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(719, 479);
			this.pictureBox1.TabIndex = 27;
			this.pictureBox1.TabStop = false;
			// 
			// ModifyWinDimensions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(952, 570);
			this.Controls.Add(this.lblProgramHeight);
			this.Controls.Add(this.lblProgramWidth);
			this.Controls.Add(this.lblInnerHeight);
			this.Controls.Add(this.lblInnerWidth);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCanc);
			this.Controls.Add(this.pictureBox1);
			this.DoubleBuffered = true;
			this.Name = "ModifyWinDimensions";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Activated += new System.EventHandler(this.ModifyWinDimensions_Activated);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
