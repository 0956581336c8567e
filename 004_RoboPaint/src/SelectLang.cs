/*
 * Shows a fixed-size window of six language buttons and turns a click into the current language
 * choice. The clicked button's text becomes the selected language, is written to the settings
 * store, and the dialog closes with OK. The Language property maps between a language code and the
 * buttons' checked states in both directions. Its getter reads only those states, so it reflects
 * whatever the setter or a click last checked.
 */
using System;
using System.Windows.Forms;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    public class SelectLang : DevComponents.DotNetBar.Office2007Form
    {
        private string _lang;
        /// <summary>
        /// Holds the designer-created components and is released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnITA;
        private DevComponents.DotNetBar.ButtonX btnENG;
        private DevComponents.DotNetBar.ButtonX btnDEU;
        private DevComponents.DotNetBar.ButtonX btnFRA;
        private DevComponents.DotNetBar.ButtonX btnHEB;
        private DevComponents.DotNetBar.ButtonX btnCHS;
        //**********************************************************************
        //**********************************************************************
        public string Language
        {
            // Checks the buttons in the fixed order ITA, FRA, DEU, ENG, HEB, CHS and returns the
            // first checked one's text. With none checked, for example after an unknown code was
            // set, it falls back to ENG.
            get
            {
                if (btnITA.Checked) return btnITA.Text;
                if (btnFRA.Checked) return btnFRA.Text;
                if (btnDEU.Checked) return btnDEU.Text;
                if (btnENG.Checked) return btnENG.Text;
                if (btnHEB.Checked) return btnHEB.Text;
                if (btnCHS.Checked) return btnCHS.Text;
                return "ENG";
            }
            set
            {
                // Uppercasing makes the match case-insensitive against the button texts, so "fra"
                // checks only FRA. Every assignment also unchecks all the other buttons, and a
                // null value throws here.
                _lang = value.ToUpper();
                btnITA.Checked = _lang.Equals(btnITA.Text);
                btnFRA.Checked = _lang.Equals(btnFRA.Text);
                btnDEU.Checked = _lang.Equals(btnDEU.Text);
                btnENG.Checked = _lang.Equals(btnENG.Text);
                btnHEB.Checked = _lang.Equals(btnHEB.Text);
                btnCHS.Checked = _lang.Equals(btnCHS.Text);
            }
        }
        //**********************************************************************
        /// <summary>
        /// VISUALIZZO LA FINESTRA
        /// </summary>
        //**********************************************************************
        public SelectLang()
        {
            _lang = "ENG";
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        //**********************************************************************
        //**********************************************************************
        private void btn_Click(object sender, EventArgs e)
        {
            // All six buttons share this handler, so the sender's text is the chosen code. It is
            // stored under section LANGUAGE, key LINGUA, before the dialog ends with OK.
            Language = ((DevComponents.DotNetBar.ButtonX)sender).Text;
            TpaIni.PutIniStringInSection("LANGUAGE", "LINGUA", ((DevComponents.DotNetBar.ButtonX)sender).Text);
            DialogResult = DialogResult.OK;
            Close();

        }
        //**********************************************************************
        //**********************************************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //**********************************************************************
        //**********************************************************************
        private void InitializeComponent()
        {
            this.btnITA = new DevComponents.DotNetBar.ButtonX();
            this.btnENG = new DevComponents.DotNetBar.ButtonX();
            this.btnFRA = new DevComponents.DotNetBar.ButtonX();
            this.btnDEU = new DevComponents.DotNetBar.ButtonX();
            this.btnHEB = new DevComponents.DotNetBar.ButtonX();
            this.btnCHS = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnITA
            // 
            this.btnITA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnITA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnITA.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnITA.Location = new System.Drawing.Point(12, 12);
            this.btnITA.Name = "btnITA";
            this.btnITA.Size = new System.Drawing.Size(117, 87);
            this.btnITA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnITA.TabIndex = 0;
            this.btnITA.Text = "ITA";
            this.btnITA.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnENG
            // 
            this.btnENG.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnENG.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnENG.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnENG.Location = new System.Drawing.Point(159, 12);
            this.btnENG.Name = "btnENG";
            this.btnENG.Size = new System.Drawing.Size(117, 87);
            this.btnENG.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnENG.TabIndex = 1;
            this.btnENG.Text = "ENG";
            this.btnENG.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnFRA
            // 
            this.btnFRA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFRA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFRA.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFRA.Location = new System.Drawing.Point(159, 116);
            this.btnFRA.Name = "btnFRA";
            this.btnFRA.Size = new System.Drawing.Size(117, 87);
            this.btnFRA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFRA.TabIndex = 3;
            this.btnFRA.Text = "FRA";
            this.btnFRA.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnDEU
            // 
            this.btnDEU.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDEU.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDEU.Location = new System.Drawing.Point(12, 116);
            this.btnDEU.Name = "btnDEU";
            this.btnDEU.Size = new System.Drawing.Size(117, 87);
            this.btnDEU.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDEU.TabIndex = 2;
            this.btnDEU.Text = "DEU";
            this.btnDEU.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnHEB
            // 
            this.btnHEB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHEB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHEB.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHEB.Location = new System.Drawing.Point(306, 12);
            this.btnHEB.Name = "btnHEB";
            this.btnHEB.Size = new System.Drawing.Size(117, 87);
            this.btnHEB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHEB.TabIndex = 4;
            this.btnHEB.Text = "HEB";
            this.btnHEB.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCHS
            // 
            this.btnCHS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCHS.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCHS.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCHS.Location = new System.Drawing.Point(306, 116);
            this.btnCHS.Name = "btnCHS";
            this.btnCHS.Size = new System.Drawing.Size(117, 87);
            this.btnCHS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCHS.TabIndex = 5;
            this.btnCHS.Text = "CHS";
            this.btnCHS.Click += new System.EventHandler(this.btn_Click);
            // 
            // SelectLang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(446, 229);
            this.Controls.Add(this.btnCHS);
            this.Controls.Add(this.btnHEB);
            this.Controls.Add(this.btnITA);
            this.Controls.Add(this.btnENG);
            this.Controls.Add(this.btnDEU);
            this.Controls.Add(this.btnFRA);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectLang";
            this.ShowIcon = false;
            this.Text = "Language";
            this.ResumeLayout(false);
        }
    }
}
