using System;
using System.Drawing;
using System.Windows.Forms;
using RalneVo.Synoptic.v2;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    /// <summary>
    /// The I/O page: two diagnostic panels of the cell's devices, one a tab.
    /// </summary>
    public class IOCtrl : UserControl
    {
        TpaLanguage _lang;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tbIO;
        private DevComponents.DotNetBar.TabControlPanel tbPag1;
        private DevComponents.DotNetBar.TabItem tbTabpag1;
        private DevComponents.DotNetBar.TabControlPanel tbPag2;
        private DevComponents.DotNetBar.TabItem tbTabpag2;
        private DiagnosticCtrl diagnostic;
        private DiagnosticCtrl diagnostic2;

        public IOCtrl()
        {
            _lang = new TpaLanguage();
            InitializeComponent();
        }

        public DiagnosticCtrl DiagnosticCtrl
        {
            get { return diagnostic; }
        }

        public DiagnosticCtrl DiagnosticCtrl2
        {
            get { return diagnostic2; }
        }

        public TpaLanguage Lang
        {
            get { return _lang; }
            set { if (value != null) { _lang = value; ApplyMessages(); } }
        }

        void ApplyMessages()
        {
            if (_lang.GetMessage(1).StartsWith("Not in DB:"))
                return;
            tbTabpag1.Text = _lang.GetMessage(tbTabpag1.Text);
            tbTabpag2.Text = _lang.GetMessage(tbTabpag2.Text);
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
            this.components = new System.ComponentModel.Container();
            this.tbIO = new DevComponents.DotNetBar.TabControl();
            this.tbPag2 = new DevComponents.DotNetBar.TabControlPanel();
            this.diagnostic2 = new DiagnosticCtrl();
            this.tbTabpag2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbPag1 = new DevComponents.DotNetBar.TabControlPanel();
            this.diagnostic = new DiagnosticCtrl();
            this.tbTabpag1 = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbIO)).BeginInit();
            this.tbIO.SuspendLayout();
            this.tbPag2.SuspendLayout();
            this.tbPag1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbIO
            // 
            this.tbIO.BackColor = Color.FromArgb(226, 238, 255);
            this.tbIO.CanReorderTabs = true;
            this.tbIO.ColorScheme.TabBackground = Color.FromArgb(21, 66, 139);
            this.tbIO.ColorScheme.TabBackground2 = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabBackgroundGradientAngle = 140;
            this.tbIO.ColorScheme.TabItemBackground = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemBackground2 = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemBorder = Color.FromArgb(59, 97, 156);
            this.tbIO.ColorScheme.TabItemBorderDark = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemBorderLight = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemHotBackground = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemHotBackground2 = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemHotText = Color.FromArgb(21, 66, 139);
            this.tbIO.ColorScheme.TabItemSelectedBackground = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemSelectedBackground2 = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemSelectedBorderDark = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemSelectedBorderLight = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabItemSelectedText = Color.FromArgb(21, 66, 139);
            this.tbIO.ColorScheme.TabItemText = Color.FromArgb(21, 66, 139);
            this.tbIO.ColorScheme.TabPanelBackground = Color.FromArgb(226, 238, 255);
            this.tbIO.ColorScheme.TabPanelBackground2 = Color.FromArgb(226, 238, 255);
            this.tbIO.Controls.Add(this.tbPag1);
            this.tbIO.Controls.Add(this.tbPag2);
            this.tbIO.FixedTabSize = new Size(100, 30);
            this.tbIO.ForeColor = Color.FromArgb(21, 66, 139);
            this.tbIO.Location = new Point(0, 0);
            this.tbIO.Name = "tbIO";
            this.tbIO.SelectedTabFont = new Font(this.Font.FontFamily, 8.25F, FontStyle.Bold);
            this.tbIO.SelectedTabIndex = 0;
            this.tbIO.Size = new Size(929, 536);
            this.tbIO.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.tbIO.TabIndex = 41;
            this.tbIO.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbIO.Tabs.Add(this.tbTabpag1);
            this.tbIO.Tabs.Add(this.tbTabpag2);
            this.tbIO.Text = "tbIO";
            // 
            // tbPag2
            // 
            this.tbPag2.Controls.Add(this.diagnostic2);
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
            // diagnostic2
            // 
            this.diagnostic2.BackColor = Color.FromArgb(226, 238, 255);
            this.diagnostic2.IsReadOnly = false;
            this.diagnostic2.Location = new Point(0, 0);
            this.diagnostic2.Margin = new Padding(6);
            this.diagnostic2.Name = "diagnostic2";
            this.diagnostic2.NodeXMLName = "NodeXMLName";
            this.diagnostic2.Size = new Size(929, 500);
            this.diagnostic2.TabIndex = 27;
            // 
            // tbTabpag2
            // 
            this.tbTabpag2.AttachedControl = this.tbPag2;
            this.tbTabpag2.Name = "tbTabpag2";
            this.tbTabpag2.Text = "I/O 2";
            // 
            // tbPag1
            // 
            this.tbPag1.Controls.Add(this.diagnostic);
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
            // diagnostic
            // 
            this.diagnostic.BackColor = Color.FromArgb(226, 238, 255);
            this.diagnostic.IsReadOnly = false;
            this.diagnostic.Location = new Point(0, 0);
            this.diagnostic.Margin = new Padding(6);
            this.diagnostic.Name = "diagnostic";
            this.diagnostic.NodeXMLName = "NodeXMLName";
            this.diagnostic.Size = new Size(929, 500);
            this.diagnostic.TabIndex = 26;
            // 
            // tbTabpag1
            // 
            this.tbTabpag1.AttachedControl = this.tbPag1;
            this.tbTabpag1.Name = "tbTabpag1";
            this.tbTabpag1.Text = "I/O 1";
            // 
            // IOCtrl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tbIO);
            this.Name = "IOCtrl";
            this.Size = new Size(929, 536);
            ((System.ComponentModel.ISupportInitialize)(this.tbIO)).EndInit();
            this.tbIO.ResumeLayout(false);
            this.tbPag2.ResumeLayout(false);
            this.tbPag1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
