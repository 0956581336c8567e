namespace RalneVo.Synoptic.v2
{
    partial class MessagesBarCTRL
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (_alby != null)
            {
                _alby.TerminateConnection();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.btnAlby = new RalneVo.ClassLibraries.ImageBtn();
            this.txtMessages = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSystemErr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCycleErr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx5.Controls.Add(this.txtMessages);
            this.panelEx5.Controls.Add(this.txtSystemErr);
            this.panelEx5.Controls.Add(this.txtCycleErr);
            this.panelEx5.Controls.Add(this.btnAlby);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(870, 66);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 5;
            // 
            // btnAlby
            // 
            this.btnAlby.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlby.ImageDisable = global::RalneVo.Synoptic.v2.Properties.Resources.Alby2_48x48;
            this.btnAlby.ImageNormal = global::RalneVo.Synoptic.v2.Properties.Resources.Alby2_48x48;
            this.btnAlby.ImagePressed = global::RalneVo.Synoptic.v2.Properties.Resources.Alby2_48x48;
            this.btnAlby.IsPressed = false;
            this.btnAlby.IsStateButton = false;
            this.btnAlby.Location = new System.Drawing.Point(812, 7);
            this.btnAlby.LockPressed = false;
            this.btnAlby.Name = "btnAlby";
            this.btnAlby.Size = new System.Drawing.Size(52, 52);
            this.btnAlby.TabIndex = 3;
            this.btnAlby.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAlby_MouseDown);
            // 
            // txtMessages
            // 
            this.txtMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessages.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            // 
            // 
            // 
            this.txtMessages.Border.Class = "TextBoxBorder";
            this.txtMessages.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMessages.Location = new System.Drawing.Point(3, 3);
            this.txtMessages.Name = "txtMessages";
            this.txtMessages.ReadOnly = true;
            this.txtMessages.Size = new System.Drawing.Size(MSG_WIDTH_NORMAL_PIXEL, 20);
            this.txtMessages.TabIndex = 0;
            this.txtMessages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMessages_MouseDown);
            // 
            // txtSystemErr
            // 
            this.txtSystemErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSystemErr.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            // 
            // 
            // 
            this.txtSystemErr.Border.Class = "TextBoxBorder";
            this.txtSystemErr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSystemErr.Location = new System.Drawing.Point(3, 43);
            this.txtSystemErr.Name = "txtSystemErr";
            this.txtSystemErr.ReadOnly = true;
            this.txtSystemErr.Size = new System.Drawing.Size(MSG_WIDTH_NORMAL_PIXEL, 20);
            this.txtSystemErr.TabIndex = 2;
            this.txtSystemErr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSystemErr_MouseDown);
            // 
            // txtCycleErr
            // 
            this.txtCycleErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCycleErr.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            // 
            // 
            // 
            this.txtCycleErr.Border.Class = "TextBoxBorder";
            this.txtCycleErr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCycleErr.Location = new System.Drawing.Point(3, 23);
            this.txtCycleErr.Name = "txtCycleErr";
            this.txtCycleErr.Size = new System.Drawing.Size(MSG_WIDTH_NORMAL_PIXEL, 20);
            this.txtCycleErr.TabIndex = 1;
            this.txtCycleErr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCycleErr_MouseDown);
            // 
            // MessagesBarCTRL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx5);
            this.Name = "MessagesBarCTRL";
            this.Size = new System.Drawing.Size(870, 66);
            this.panelEx5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSystemErr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCycleErr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMessages;
        private RalneVo.ClassLibraries.ImageBtn btnAlby;
    }
}
