/*
 * Hosts three DiagnosticCtrl views, each in its own panel of a DotNetBar tab control with the tabs
 * along the bottom, and exposes those views through read-only properties. Setting Lang translates
 * the three tab captions through TpaLanguage, looking each one up by the caption it currently
 * shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalneVo.CadGeos.v2;
using RalneVo.Synoptic.v2;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    public class ParametersCtrl : UserControl
    {
        TpaLanguage _lang;
        /// <summary>
        /// Hold the last translated captions; they stay empty until a language has been applied.
        /// </summary>
        String _lblTab1, _lblTab2, _lblTab3;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tbParameters;
        private DevComponents.DotNetBar.TabControlPanel tbPag1;
        private DevComponents.DotNetBar.TabItem tbTabpag1;
        private DevComponents.DotNetBar.TabControlPanel tbPag2;
        private DevComponents.DotNetBar.TabItem tbTabpag2;
        private DiagnosticCtrl offsets;
        private DiagnosticCtrl offsets2;
        private DevComponents.DotNetBar.TabControlPanel tbPag3;
        private DiagnosticCtrl setpointAxis;
        private DevComponents.DotNetBar.TabItem tbTabpag3;

        public ParametersCtrl()
        {
            _lang = new TpaLanguage();
            _lblTab1 = String.Empty;
            _lblTab2 = String.Empty;
            _lblTab3 = String.Empty;
            InitializeComponent();
        }

        public DiagnosticCtrl OffsetCtrl
        {
            get { return offsets; }
        }
        public DiagnosticCtrl OffsetCtrl2
        {
            get { return offsets2; }
        }

        public DiagnosticCtrl OffsetCtrl3
        {
            get { return setpointAxis; }
        }

        public RalneVo.ClassLibraries.TpaLanguage Lang
        {
            get { return _lang;  }
            // A null assignment is ignored, so the previous language and captions remain.
            set { if (value != null) {_lang = value; ApplyMessages(); } }
        }

        void ApplyMessages()
        {
            // When message 1 reports "Not in DB:", the captions are left untouched.
            if (_lang.GetMessage(1).StartsWith("Not in DB:"))
                return;
            // The lookup key is the current caption, initially the designer text such as "Tab 1".
            tbTabpag1.Text = _lblTab1 = _lang.GetMessage(tbTabpag1.Text);
            tbTabpag2.Text = _lblTab2 = _lang.GetMessage(tbTabpag2.Text);
            tbTabpag3.Text = _lblTab3 = _lang.GetMessage(tbTabpag3.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each panel is 929x500 inside the 536-high control, which leaves 36 pixels for the bottom
        /// tab strip with its fixed 100x30 tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbParameters = new DevComponents.DotNetBar.TabControl();
            this.tbPag3 = new DevComponents.DotNetBar.TabControlPanel();
            this.setpointAxis = new DiagnosticCtrl();
            this.tbTabpag3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPag2 = new DevComponents.DotNetBar.TabControlPanel();
            this.offsets2 = new DiagnosticCtrl();
            this.tbTabpag2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPag1 = new DevComponents.DotNetBar.TabControlPanel();
            this.offsets = new DiagnosticCtrl();
            this.tbTabpag1 = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbParameters)).BeginInit();
            this.tbParameters.SuspendLayout();
            this.tbPag3.SuspendLayout();
            this.tbPag2.SuspendLayout();
            this.tbPag1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbParameters
            // 
            this.tbParameters.BackColor = Color.FromArgb(226, 238, 255);
            this.tbParameters.CanReorderTabs = true;
            this.tbParameters.ColorScheme.TabBackground = Color.FromArgb(21, 66, 139);
            this.tbParameters.ColorScheme.TabBackground2 = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabBackgroundGradientAngle = 140;
            this.tbParameters.ColorScheme.TabItemBackground = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemBackground2 = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemBorder = Color.FromArgb(59, 97, 156);
            this.tbParameters.ColorScheme.TabItemBorderDark = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemBorderLight = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemHotBackground = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemHotBackground2 = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemHotText = Color.FromArgb(21, 66, 139);
            this.tbParameters.ColorScheme.TabItemSelectedBackground = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemSelectedBackground2 = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemSelectedBorderDark = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemSelectedBorderLight = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabItemSelectedText = Color.FromArgb(21, 66, 139);
            this.tbParameters.ColorScheme.TabItemText = Color.FromArgb(21, 66, 139);
            this.tbParameters.ColorScheme.TabPanelBackground = Color.FromArgb(226, 238, 255);
            this.tbParameters.ColorScheme.TabPanelBackground2 = Color.FromArgb(226, 238, 255);
            this.tbParameters.Controls.Add(this.tbPag1);
            this.tbParameters.Controls.Add(this.tbPag3);
            this.tbParameters.Controls.Add(this.tbPag2);
            this.tbParameters.FixedTabSize = new Size(100, 30);
            this.tbParameters.ForeColor = Color.FromArgb(21, 66, 139);
            this.tbParameters.Location = new Point(0, 0);
            this.tbParameters.Name = "tbParameters";
            this.tbParameters.SelectedTabFont = new Font(this.Font.FontFamily, 8.25F, FontStyle.Bold);
            this.tbParameters.SelectedTabIndex = 0;
            this.tbParameters.Size = new Size(929, 536);
            this.tbParameters.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.tbParameters.TabIndex = 41;
            this.tbParameters.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbParameters.Tabs.Add(this.tbTabpag1);
            this.tbParameters.Tabs.Add(this.tbTabpag2);
            this.tbParameters.Tabs.Add(this.tbTabpag3);
            this.tbParameters.Text = "tbParameters";
            // 
            // tbPag3
            // 
            this.tbPag3.Controls.Add(this.setpointAxis);
            this.tbPag3.Dock = DockStyle.Fill;
            this.tbPag3.Location = new Point(0, 0);
            this.tbPag3.Name = "tbPag3";
            this.tbPag3.Padding = new Padding(1);
            this.tbPag3.Size = new Size(929, 500);
            this.tbPag3.Style.BackColor1.Color = Color.FromArgb(226, 238, 255);
            this.tbPag3.Style.BackColor2.Color = Color.FromArgb(226, 238, 255);
            this.tbPag3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbPag3.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
            this.tbPag3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tbPag3.Style.GradientAngle = -90;
            this.tbPag3.TabIndex = 6;
            this.tbPag3.TabItem = this.tbTabpag3;
            // 
            // setpointAxis
            // 
            this.setpointAxis.BackColor = Color.FromArgb(226, 238, 255);
            this.setpointAxis.IsReadOnly = false;
            this.setpointAxis.Location = new Point(0, 0);
            this.setpointAxis.Margin = new Padding(6);
            this.setpointAxis.Name = "setpointAxis";
            this.setpointAxis.NodeXMLName = "NodeXMLName";
            this.setpointAxis.Size = new Size(929, 500);
            this.setpointAxis.TabIndex = 28;
            // 
            // tbTabpag3
            // 
            this.tbTabpag3.AttachedControl = this.tbPag3;
            this.tbTabpag3.Name = "tbTabpag3";
            this.tbTabpag3.Text = "Tab 3";
            // 
            // tbPag2
            // 
            this.tbPag2.Controls.Add(this.offsets2);
            this.tbPag2.Dock = DockStyle.Fill;
            this.tbPag2.Location = new Point(0, 0);
            this.tbPag2.Name = "tbPag2";
            this.tbPag2.Padding = new Padding(1);
            this.tbPag2.Size = new Size(929, 500);
            this.tbPag2.Style.BackColor1.Color = Color.FromArgb(226, 238, 255);
            this.tbPag2.Style.BackColor2.Color = Color.FromArgb(226, 238, 255);
            this.tbPag2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbPag2.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
            this.tbPag2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tbPag2.Style.GradientAngle = -90;
            this.tbPag2.TabIndex = 5;
            this.tbPag2.TabItem = this.tbTabpag2;
            // 
            // offsets2
            // 
            this.offsets2.BackColor = Color.FromArgb(226, 238, 255);
            this.offsets2.IsReadOnly = false;
            this.offsets2.Location = new Point(0, 0);
            this.offsets2.Margin = new Padding(6);
            this.offsets2.Name = "offsets2";
            this.offsets2.NodeXMLName = "NodeXMLName";
            this.offsets2.Size = new Size(929, 500);
            this.offsets2.TabIndex = 27;
            // 
            // tbTabpag2
            // 
            this.tbTabpag2.AttachedControl = this.tbPag2;
            this.tbTabpag2.Name = "tbTabpag2";
            this.tbTabpag2.Text = "Tab 2";
            // 
            // tbPag1
            // 
            this.tbPag1.Controls.Add(this.offsets);
            this.tbPag1.Dock = DockStyle.Fill;
            this.tbPag1.Location = new Point(0, 0);
            this.tbPag1.Name = "tbPag1";
            this.tbPag1.Padding = new Padding(1);
            this.tbPag1.Size = new Size(929, 500);
            this.tbPag1.Style.BackColor1.Color = Color.FromArgb(226, 238, 255);
            this.tbPag1.Style.BackColor2.Color = Color.FromArgb(226, 238, 255);
            this.tbPag1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbPag1.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
            this.tbPag1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tbPag1.Style.GradientAngle = -90;
            this.tbPag1.TabIndex = 3;
            this.tbPag1.TabItem = this.tbTabpag1;
            // 
            // offsets
            // 
            this.offsets.BackColor = Color.FromArgb(226, 238, 255);
            this.offsets.IsReadOnly = false;
            this.offsets.Location = new Point(0, 0);
            this.offsets.Margin = new Padding(6);
            this.offsets.Name = "offsets";
            this.offsets.NodeXMLName = "NodeXMLName";
            this.offsets.Size = new Size(929, 500);
            this.offsets.TabIndex = 26;
            // 
            // tbTabpag1
            // 
            this.tbTabpag1.AttachedControl = this.tbPag1;
            this.tbTabpag1.Name = "tbTabpag1";
            this.tbTabpag1.Text = "Tab 1";
            // 
            // ParametersCtrl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tbParameters);
            this.Name = "ParametersCtrl";
            this.Size = new Size(929, 536);
            ((System.ComponentModel.ISupportInitialize)(this.tbParameters)).EndInit();
            this.tbParameters.ResumeLayout(false);
            this.tbPag3.ResumeLayout(false);
            this.tbPag2.ResumeLayout(false);
            this.tbPag1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
