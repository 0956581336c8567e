/*
 * A small modal form that reads a typed number and sends it through the module's ipc channel (or,
 * without a module, through the axis window that opened it) as the new value of one axis. Key presses are filtered while the user types and the text is parsed
 * on OK; the form closes after a send or on Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;

namespace RalneVo.Synoptic.v2 {
	/// <summary>
	/// Descrizione di riepilogo per AxisSetVal.
	/// </summary>
	public class AxisSetVal : DevComponents.DotNetBar.Office2007Form {
		private DevComponents.DotNetBar.ButtonX cancel;
		private DevComponents.DotNetBar.ButtonX ok;
		private DevComponents.DotNetBar.LabelX label1;
		private DevComponents.DotNetBar.Controls.TextBoxX newVal;

		private Module mod;
		private AxisData axis;
		/// <summary>
		/// A NumberFormatInfo built with new uses invariant settings, so '.' is the decimal
		/// separator whatever the machine culture is.
		/// </summary>
		private System.Globalization.NumberFormatInfo formatPuntoDec = new System.Globalization.NumberFormatInfo();
		
		public AxisSetVal(TpaLanguage lang, string cap, Module mod, AxisData axis) {
			//
			// Necessario per il supporto di Progettazione n
			//
			InitializeComponent();
			lang.ApplyMessagesToForm(this);
			//
			this.mod = mod;
			this.axis = axis;
			// Assigned after the language messages are applied, so cap is the title that shows.
			this.Text = cap;
			//
			newVal.Focus();
			//
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non
		/// modificare il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent() {
			this.cancel = new DevComponents.DotNetBar.ButtonX();
			this.ok = new DevComponents.DotNetBar.ButtonX();
			this.label1 = new DevComponents.DotNetBar.LabelX();
			this.newVal = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.SuspendLayout();
			this.cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.cancel.Location = new System.Drawing.Point(200, 56);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(72, 24);
			this.cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cancel.TabIndex = 3;
			this.cancel.Text = "!6001";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			this.ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ok.Location = new System.Drawing.Point(112, 56);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(72, 24);
			this.ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ok.TabIndex = 1;
			this.ok.Text = "!6000";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// 
			// 
			this.label1.BackgroundStyle.Class = "";
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "!6002";
			this.label1.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// 
			// 
			this.newVal.Border.Class = "";
            this.newVal.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.newVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.newVal.Location = new System.Drawing.Point(144, 16);
			this.newVal.Name = "newVal";
			this.newVal.Size = new System.Drawing.Size(120, 20);
			this.newVal.TabIndex = 0;
			this.newVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.newVal_KeyPress);
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(280, 84);
			this.Controls.Add(this.newVal);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AxisSetVal";
			this.Text = "AxisSetVal";
			this.ResumeLayout(false);
		}
		#endregion

		private void ok_Click(object sender, EventArgs e) {
			double G;
			//
			try {
				// Empty text sends 0. Text that passes the key filter but is not a number, such as
				// 1-2 or 1.2.3, fails to parse and keeps the form open with the text selected, and
				// nothing is sent.
				if (newVal.Text!="")
					G = double.Parse(newVal.Text, formatPuntoDec);
				else
					G = 0;
			} catch {
				newVal.Focus();
				newVal.SelectAll();
				return;
			}
			//
			if (mod != null) mod.ipc.SendAxisSetValue(axis.axis.MatrixLine,G);
			else ((AxisControl)Owner).AxisSetValue(G);
			//
			Close();
		}

		private void cancel_Click(object sender, EventArgs e) {
			Close();
		}

		private void newVal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Only digits, minus, dot and backspace (char 8) reach the box; every other key is
			// swallowed.
			if (!Char.IsNumber(e.KeyChar)
				 && e.KeyChar!='-'  
				 && e.KeyChar!='.'  
				 && e.KeyChar!=8 )
				e.Handled = true;
		}
	}
}
