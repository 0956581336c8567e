/*
 * A dialog for moving one machine axis by hand. It shows the axis position, speed and state from
 * an AxisData object, and redraws them on each axisUpdate event from module.ipc. It sends jog,
 * absolute, step and stop commands over that same ipc channel, each keyed by the axis MatrixLine.
 * Jog, absolute and step commands go out only while Control is held, from the plus/minus buttons
 * or the keypad + and - keys, and Space sends a stop. The checked radio button picks the mode, and
 * readTextBox turns the text fields into the var* fields just before each command. The text fields
 * and mode are loaded from and saved to a per-user registry key named after the window title.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;

namespace RalneVo.Synoptic.v2
{
	/// <summary>
	/// Descrizione di riepilogo per StepAxisControl.
	/// </summary>
	public class StepAxisControl : DevComponents.DotNetBar.Office2007Form
	{
		private DevComponents.DotNetBar.ButtonX stop;
		private DevComponents.DotNetBar.LabelX quotaRealeCap;
		private DevComponents.DotNetBar.LabelX quota;
		private DevComponents.DotNetBar.ButtonX plus;
		private DevComponents.DotNetBar.ButtonX minus;
		private DevComponents.DotNetBar.LabelX stato;
		private DevComponents.DotNetBar.LabelX label2;
		private DevComponents.DotNetBar.LabelX velCap;
        private System.Windows.Forms.GroupBox movimentoGB;
		private DevComponents.DotNetBar.Controls.TextBoxX inputVel;
		private DevComponents.DotNetBar.Controls.ComboBoxEx stepCb;
		private System.Windows.Forms.RadioButton stepRb;
		private System.Windows.Forms.RadioButton assolRb;
		private System.Windows.Forms.RadioButton jogRb;
		private DevComponents.DotNetBar.LabelX inputVelCap;
		private DevComponents.DotNetBar.LabelX label3;
		private DevComponents.DotNetBar.LabelX label1;
		private DevComponents.DotNetBar.LabelX vel;
		private DevComponents.DotNetBar.Controls.TextBoxX quotaPos;
		private DevComponents.DotNetBar.Controls.TextBoxX quotaNeg;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Hold the last values that parsed; readTextBox puts these back into a text field whose
		/// text fails to parse, so a command never goes out with unparsed input.
		/// </summary>
		private double varStep = 0.1;
		private float varInputVel = 2.0F;
		private double varQuotaPos = 0.0;
		private double varQuotaNeg = 0.0;
		private AxisData axisData;
		private PrinefenLanguage lang;
		private Module module;
		/// <summary>
		/// Set when a keyboard jog starts, so later KeyDown events do not send the jog again; every
		/// stop path clears it.
		/// </summary>
		private bool started;
		private AxisSetVal setValDlg;
		/// <summary>
		/// Set only after a jog command was sent, so a release sends exactly one stop and never
		/// stops a step or absolute move.
		/// </summary>
		private bool jogmoving;
		/// <summary>
		/// Blocks key auto-repeat: once a Ctrl+plus/minus KeyDown has run, further KeyDowns are
		/// ignored until any KeyUp clears this.
		/// </summary>
		private bool autorep;
		
		/// <summary>
		/// A new NumberFormatInfo uses '.' as the decimal separator whatever the machine culture,
		/// matching the registry defaults and the step list items.
		/// </summary>
		private System.Globalization.NumberFormatInfo formatPuntoDec=new System.Globalization.NumberFormatInfo();		

		public StepAxisControl(PrinefenLanguage lang, AxisData axisData, Module module)
		{
			this.lang = lang;
			this.axisData = axisData;
			this.module = module;
			//
			// Richiesto per il sostegno di Progettazione Windows Form
			//
			InitializeComponent();
			// The title must be set before ReadFieldsFromRegistry, because openSettingsKey names
			// the subkey after Text; this gives each module/machine/axis its own saved settings.
			this.Text = axisData.axis.Machine.Module.ToString() + "." +
				axisData.axis.Machine.Name + "." +
				axisData.axis.Name;
			ReadFieldsFromRegistry();
			lang.ApplyMessagesToForm(this);
			setValDlg = new AxisSetVal(lang, Text, module, axisData);
            
			// Lettura testi parametrici
			string umDim, umRes;
			// UnitOfMeasure 0 picks one pair of message ids and any other value picks the other
			// pair; the dimension unit goes on the position caption and the rate unit on both
			// speed captions.
			if (axisData.axis.UnitOfMeasure == 0)
			{
				umDim = lang.GetMessage(5011);
				umRes = lang.GetMessage(5015);
			}
			else
			{
				umDim = lang.GetMessage(5013);
				umRes = lang.GetMessage(5017);
			}
			// Applica testi
			inputVelCap.Text += " " + umRes;
			quotaRealeCap.Text += " " + umDim;
			velCap.Text += " " + umRes;

			// Fills the display once before subscribing; after that, each axisUpdate event
			// refreshes it.
			updateFields();
			module.ipc.axisUpdate += new IpcSyn.axisUpdateDelegate(ipc_axisUpdate);
		}

		protected override void Dispose( bool disposing )
		{
			// Saves the settings only on the disposing path and before the child controls are
			// disposed, because WriteFieldsToRegistry reads their Text.
			if( disposing )
				WriteFieldsToRegistry();
            if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Returns def when the key is null or the value is absent; any stored value type is turned
		/// into text with ToString.
		/// </summary>
		private static string readReg(RegistryKey key, string name, string def)
		{
			if (key != null && key.GetValue(name) != null)
				return key.GetValue(name).ToString();
			else
				return def;
		}

		private RegistryKey openSettingsKey()
		{
			// CreateSubKey opens each level or creates it if it is missing. The using blocks close
			// the intermediate keys, and the caller must close the returned writable leaf key.
			using (RegistryKey sw = Registry.CurrentUser.CreateSubKey("Software"))
			using (RegistryKey ex = sw.CreateSubKey("Example Automation"))
			using (RegistryKey li = ex.CreateSubKey("Lister"))
			using (RegistryKey ac = li.CreateSubKey("AxisControl"))
				return ac.CreateSubKey(this.Text);
		}

		private void ReadFieldsFromRegistry()
		{
			RegistryKey key = openSettingsKey();
			quotaNeg.Text = readReg(key, "QN", "0.0");
			quotaPos.Text = readReg(key, "QP", "0.0");
			inputVel.Text = readReg(key, "VEL", "2.0");
			stepCb.Text = readReg(key, "STP", "0.1");
			// An unknown or missing RB value matches no case, so the designer default (jog
			// checked) stays.
			string rb = readReg(key, "RB", "J");
			switch(rb)
			{
				case "J":
					jogRb.Checked = true;
					break;
				case "A":
					assolRb.Checked = true;
					break;
				case "S":
					stepRb.Checked = true;
					break;
			}
			if (key != null)
				key.Close();
		}

		private void WriteFieldsToRegistry()
		{
			RegistryKey key = openSettingsKey();
			key.SetValue("QN", quotaNeg.Text);
			key.SetValue("QP", quotaPos.Text);
			key.SetValue("VEL", inputVel.Text);
			key.SetValue("STP", stepCb.Text);
			// The mode is stored as J, A or S; when neither jog nor absolute is checked, step is
			// assumed.
			if( jogRb.Checked )
				key.SetValue("RB", "J");
			else if( assolRb.Checked )
				key.SetValue("RB", "A");
			else
				key.SetValue("RB", "S");
			key.Close();
		}

		/// <summary>
		/// Speed must parse and be above zero. For example, "-3" parses to -3, fails t &gt; 0, and
		/// the box goes back to the last valid speed, "2" at first. Step and both targets accept
		/// any number that parses, including negative ones.
		/// </summary>
		private void readTextBox()
		{
			try
			{
				float t = float.Parse(inputVel.Text, formatPuntoDec);
				if (t > 0)
					varInputVel=t;
				else
					inputVel.Text=varInputVel.ToString(formatPuntoDec);
			}
			catch
			{
				inputVel.Text=varInputVel.ToString(formatPuntoDec);
			}

			try
			{
				varStep = Double.Parse(this.stepCb.Text, formatPuntoDec);
			}
			catch
			{
				this.stepCb.Text = varStep.ToString(formatPuntoDec);
			}

			try
			{
				varQuotaNeg = Double.Parse(this.quotaNeg.Text, formatPuntoDec);
			}
			catch
			{
				this.quotaNeg.Text = varQuotaNeg.ToString(formatPuntoDec);
			}

			try
			{
				varQuotaPos = Double.Parse(this.quotaPos.Text, formatPuntoDec);
			}
			catch
			{
				this.quotaPos.Text = varQuotaPos.ToString(formatPuntoDec);
			}
		}

		public void EnableFields(bool val)
		{
			// Switches only the top-level controls, including the group box, and leaves the
			// children's own Enabled flags alone. On enable, this also turns on stop, so the mode
			// handler is run again to reapply the per-mode rules.
			foreach (Control control in Controls)
				control.Enabled = val;
			/* campi informativi attivi anche se non abilitato */
			quota.Enabled = true;
			vel.Enabled = true;
			
			// In ogni caso reimposta stato attivo campi relativi al controllo manuale
			if( val )
				jogRb_CheckedChanged(this, new EventArgs());
			setValDlg.Hide();
		}

		private void updateFields()
		{
            // Both values are shown with three decimals, for example 12.5 shows as "12.500".
            quota.Text = axisData.quotaR.ToString("0.000",formatPuntoDec);
            vel.Text = axisData.vel.ToString("0.000",formatPuntoDec);
			// States 1 to 7 map to messages 5019 to 5025 in order; any other value shows "-".
			switch(axisData.stato)
			{
				case 1:
					stato.Text = lang.GetMessage(5019);
					break;
				case 2:
					stato.Text = lang.GetMessage(5020);
					break;
				case 3:
					stato.Text = lang.GetMessage(5021);
					break;
				case 4:
					stato.Text = lang.GetMessage(5022);
					break;
				case 5:
					stato.Text = lang.GetMessage(5023);
					break;
				case 6:
					stato.Text = lang.GetMessage(5024);
					break;
				case 7:
					stato.Text = lang.GetMessage(5025);
					break;
				default:
					stato.Text = "-";
					break;
			}
		}

		public void AxisSetValue(double val)
		{
			// Sends an absolute value for this axis row through ipc, without reading any field of
			// the form.
			module.ipc.SendAxisSetValue( axisData.axis.MatrixLine, val );
		}

		#region InitializeComponent
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepAxisControl));
			this.stop = new DevComponents.DotNetBar.ButtonX();
			this.quotaRealeCap = new DevComponents.DotNetBar.LabelX();
			this.quota = new DevComponents.DotNetBar.LabelX();
			this.plus = new DevComponents.DotNetBar.ButtonX();
			this.minus = new DevComponents.DotNetBar.ButtonX();
			this.stato = new DevComponents.DotNetBar.LabelX();
			this.label2 = new DevComponents.DotNetBar.LabelX();
			this.velCap = new DevComponents.DotNetBar.LabelX();
			this.movimentoGB = new System.Windows.Forms.GroupBox();
			this.inputVel = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.quotaPos = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.quotaNeg = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.stepCb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.stepRb = new System.Windows.Forms.RadioButton();
			this.assolRb = new System.Windows.Forms.RadioButton();
			this.jogRb = new System.Windows.Forms.RadioButton();
			this.inputVelCap = new DevComponents.DotNetBar.LabelX();
			this.label3 = new DevComponents.DotNetBar.LabelX();
			this.label1 = new DevComponents.DotNetBar.LabelX();
			this.vel = new DevComponents.DotNetBar.LabelX();
			this.movimentoGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// stop
			// 
			this.stop.Enabled = false;
			this.stop.Image = ((System.Drawing.Image)(resources.GetObject("stop.Image")));
			this.stop.Location = new System.Drawing.Point(148, 208);
			this.stop.Name = "stop";
			this.stop.Size = new System.Drawing.Size(64, 24);
			this.stop.TabIndex = 9;
			this.stop.Click += new System.EventHandler(this.stop_Click);
			// 
			// quotaRealeCap
			// 
			this.quotaRealeCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.quotaRealeCap.Location = new System.Drawing.Point(16, 8);
			this.quotaRealeCap.Name = "quotaRealeCap";
			this.quotaRealeCap.Size = new System.Drawing.Size(192, 16);
			this.quotaRealeCap.TabIndex = 1;
			this.quotaRealeCap.Text = "!5008";
			this.quotaRealeCap.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// quota
			// 
			this.quota.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.quota.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.quota.ForeColor = System.Drawing.Color.Aqua;
			this.quota.Location = new System.Drawing.Point(8, 24);
			this.quota.Name = "quota";
			this.quota.Size = new System.Drawing.Size(208, 40);
			this.quota.TabIndex = 2;
			this.quota.TextAlignment = System.Drawing.StringAlignment.Center;
			this.quota.Click += new System.EventHandler(this.quota_Click);
			// 
			// plus
			// 
			this.plus.Image = ((System.Drawing.Image)(resources.GetObject("plus.Image")));
			this.plus.Location = new System.Drawing.Point(76, 208);
			this.plus.Name = "plus";
			this.plus.Size = new System.Drawing.Size(64, 24);
			this.plus.TabIndex = 8;
			this.plus.Click += new EventHandler(plus_Click);
			this.plus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.plus_KeyUp);
			this.plus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plus_MouseDown);
			this.plus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plus_MouseUp);
			// 
			// minus
			// 
			this.minus.Image = ((System.Drawing.Image)(resources.GetObject("minus.Image")));
			this.minus.Location = new System.Drawing.Point(4, 208);
			this.minus.Name = "minus";
			this.minus.Size = new System.Drawing.Size(64, 24);
			this.minus.TabIndex = 7;
			this.minus.Click += new EventHandler(minus_Click);
			this.minus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.minus_KeyUp);
			this.minus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.minus_MouseDown);
			this.minus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.minus_MouseUp);
			// 
			// stato
			// 
			this.stato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stato.Location = new System.Drawing.Point(60, 168);
			this.stato.Name = "stato";
			this.stato.Size = new System.Drawing.Size(160, 16);
			this.stato.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(4, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "!5010";
			// 
			// velCap
			// 
			this.velCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.velCap.Location = new System.Drawing.Point(16, 72);
			this.velCap.Name = "velCap";
			this.velCap.Size = new System.Drawing.Size(192, 16);
			this.velCap.TabIndex = 3;
			this.velCap.Text = "!5009";
			this.velCap.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// movimentoGB
			// 
			this.movimentoGB.Controls.Add(this.inputVel);
			this.movimentoGB.Controls.Add(this.quotaPos);
			this.movimentoGB.Controls.Add(this.quotaNeg);
			this.movimentoGB.Controls.Add(this.stepCb);
			this.movimentoGB.Controls.Add(this.stepRb);
			this.movimentoGB.Controls.Add(this.assolRb);
			this.movimentoGB.Controls.Add(this.jogRb);
			this.movimentoGB.Controls.Add(this.inputVelCap);
			this.movimentoGB.Controls.Add(this.label3);
			this.movimentoGB.Controls.Add(this.label1);
			this.movimentoGB.Dock = System.Windows.Forms.DockStyle.Right;
			this.movimentoGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.movimentoGB.Location = new System.Drawing.Point(224, 0);
			this.movimentoGB.Name = "movimentoGB";
			this.movimentoGB.Size = new System.Drawing.Size(152, 246);
			this.movimentoGB.TabIndex = 0;
			this.movimentoGB.TabStop = false;
			this.movimentoGB.Text = "!5001";
			// 
			// inputVel
			// 
			this.inputVel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputVel.Location = new System.Drawing.Point(32, 112);
			this.inputVel.Name = "inputVel";
			this.inputVel.Size = new System.Drawing.Size(88, 20);
			this.inputVel.TabIndex = 5;
			this.inputVel.Text = "2.0";
			this.inputVel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.inputVel_KeyPress);
			// 
			// quotaPos
			// 
			this.quotaPos.Enabled = false;
			this.quotaPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.quotaPos.Location = new System.Drawing.Point(8, 72);
			this.quotaPos.Name = "quotaPos";
			this.quotaPos.Size = new System.Drawing.Size(136, 20);
			this.quotaPos.TabIndex = 3;
			this.quotaPos.Text = "0.0";
			this.quotaPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.quotaPos_KeyPress);
			// 
			// quotaNeg
			// 
			this.quotaNeg.Enabled = false;
			this.quotaNeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.quotaNeg.Location = new System.Drawing.Point(8, 32);
			this.quotaNeg.Name = "quotaNeg";
			this.quotaNeg.Size = new System.Drawing.Size(136, 20);
			this.quotaNeg.TabIndex = 1;
			this.quotaNeg.Text = "0.0";
			this.quotaNeg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.quotaNeg_KeyPress);
			// 
			// stepCb
			// 
			this.stepCb.Enabled = false;
			this.stepCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stepCb.Items.AddRange(new object[] {
														"0.01",
														"0.1",
														"0.5",
														"1.0",
														"2.0",
														"5.0",
														"10.0",
														"20.0"});
			this.stepCb.Location = new System.Drawing.Point(32, 200);
			this.stepCb.Name = "stepCb";
			this.stepCb.Size = new System.Drawing.Size(88, 21);
			this.stepCb.TabIndex = 9;
			this.stepCb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stepCb_KeyPress);
			this.stepCb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.stepCb_KeyUp);
			this.stepCb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.stepCb_KeyDown);
			// 
			// stepRb
			// 
			this.stepRb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stepRb.Location = new System.Drawing.Point(24, 176);
			this.stepRb.Name = "stepRb";
			this.stepRb.Size = new System.Drawing.Size(104, 16);
			this.stepRb.TabIndex = 8;
			this.stepRb.Text = "!5007";
			this.stepRb.CheckedChanged += new EventHandler(jogRb_CheckedChanged);
			// 
			// assolRb
			// 
			this.assolRb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.assolRb.Location = new System.Drawing.Point(24, 160);
			this.assolRb.Name = "assolRb";
			this.assolRb.Size = new System.Drawing.Size(104, 16);
			this.assolRb.TabIndex = 7;
			this.assolRb.Text = "!5006";
			this.assolRb.CheckedChanged += new EventHandler(jogRb_CheckedChanged);
			// 
			// jogRb
			// 
			this.jogRb.Checked = true;
			this.jogRb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.jogRb.Location = new System.Drawing.Point(24, 144);
			this.jogRb.Name = "jogRb";
			this.jogRb.Size = new System.Drawing.Size(104, 16);
			this.jogRb.TabIndex = 6;
			this.jogRb.TabStop = true;
			this.jogRb.Text = "!5005";
			this.jogRb.CheckedChanged += new EventHandler(jogRb_CheckedChanged);
			// 
			// inputVelCap
			// 
			this.inputVelCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputVelCap.Location = new System.Drawing.Point(8, 96);
			this.inputVelCap.Name = "inputVelCap";
			this.inputVelCap.Size = new System.Drawing.Size(136, 16);
			this.inputVelCap.TabIndex = 4;
			this.inputVelCap.Text = "!5009";
			this.inputVelCap.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "!5003";
			this.label3.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "!5002";
			this.label1.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// vel
			// 
			this.vel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.vel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vel.ForeColor = System.Drawing.Color.Aqua;
			this.vel.Location = new System.Drawing.Point(8, 88);
			this.vel.Name = "vel";
			this.vel.Size = new System.Drawing.Size(208, 40);
			this.vel.TabIndex = 4;
			this.vel.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// StepAxisControl
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.ClientSize = new System.Drawing.Size(376, 246);
			this.Controls.Add(this.stop);
			this.Controls.Add(this.quotaRealeCap);
			this.Controls.Add(this.vel);
			this.Controls.Add(this.quota);
			this.Controls.Add(this.plus);
			this.Controls.Add(this.minus);
			this.Controls.Add(this.stato);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.velCap);
			this.Controls.Add(this.movimentoGB);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StepAxisControl";
			this.ShowInTaskbar = false;
			this.Text = "StepAxisControl";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.StepAxisControl_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StepAxisControl_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StepAxisControl_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StepAxisControl_KeyDown);
			this.movimentoGB.ResumeLayout(false);
			this.movimentoGB.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region Eventi

		/// <summary>
		/// Shared by all three radio buttons. The step list is enabled only in step mode, and stop
		/// plus both target fields only outside jog mode. A mode switch fires this handler twice,
		/// but the result depends only on the current Checked states.
		/// </summary>
		private void jogRb_CheckedChanged(object sender, System.EventArgs e)
		{
			if (stepRb.Checked)
				stepCb.Enabled = true;
			else
				stepCb.Enabled = false;

			if (jogRb.Checked)
			{
				stop.Enabled = false;
				quotaNeg.Enabled = false;
				quotaPos.Enabled = false;
			}
			else
			{
				stop.Enabled = true;
				quotaNeg.Enabled = true;
				quotaPos.Enabled = true;
			}
		}

		private void stop_Click(object sender, System.EventArgs e)
		{
			module.ipc.SendAxisStop(axisData.axis.MatrixLine);
			// Clears started so that the next keyboard jog can start.
			started = false;
		}

		private void plus_Click(object sender, System.EventArgs e)
		{
			// In jog mode a click does nothing, because jog runs from MouseDown to MouseUp.
			// Absolute mode goes to the positive target, and step mode moves by +varStep.
			if ( ( ModifierKeys & Keys.Control ) == Keys.Control )
			{
				readTextBox();
				if (jogRb.Checked)
					return;
				else if (assolRb.Checked)
					module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaPos);
				else
					module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, varStep);
			}
		}

		private void plus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (jogRb.Checked)
			{
				// Starts a continuous positive jog at varInputVel; jogmoving makes the matching
				// MouseUp send the stop.
				if ( ( ModifierKeys & Keys.Control ) == Keys.Control )
				{
					readTextBox();
					module.ipc.SendAxisJogPos(axisData.axis.MatrixLine, varInputVel);
					jogmoving = true;
				}
			}
		}

		private void plus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (jogRb.Checked)
			{
				// Stops only a jog this control started, but clears started in any case.
				if (jogmoving)
				{
					module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					jogmoving = false;
				}
				started = false;
			}
		}

		private void minus_Click(object sender, System.EventArgs e)
		{
			// Mirrors plus_Click, using the negative target and -varStep.
			if ( ( ModifierKeys & Keys.Control ) == Keys.Control )
			{
				readTextBox();
				if (jogRb.Checked)
					return;
				else if (assolRb.Checked)
					module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaNeg);
				else
					module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, -varStep);
			}
		}

		private void minus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (jogRb.Checked)
			{
				// Starts a continuous negative jog that minus_MouseUp ends.
				if ( ( ModifierKeys & Keys.Control ) == Keys.Control )
				{
					readTextBox();
					module.ipc.SendAxisJogNeg(axisData.axis.MatrixLine, varInputVel);
					jogmoving = true;
				}
			}
		}

		private void minus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (jogRb.Checked)
			{
				if (jogmoving)
				{
					module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					jogmoving = false;
				}
				started = false;
			}
		}

		private void StepAxisControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys.Add and Keys.Subtract are the numeric keypad keys. Holding Ctrl and keypad +
			// raises many KeyDowns, but autorep lets only the first one through; in jog mode
			// started also guards against a second jog.
			if (e.KeyCode == Keys.Add && (ModifierKeys & Keys.Control) == Keys.Control && !autorep)
			{
				readTextBox();
				if (jogRb.Checked)
				{
					if (!started)
					{
						module.ipc.SendAxisJogPos(axisData.axis.MatrixLine, varInputVel);
						jogmoving = true;
						started = true;
					}
				}
				else if (assolRb.Checked)
					module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaPos);
				else
					module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, varStep);
				autorep = true;
			}

			if (e.KeyCode == Keys.Subtract && (ModifierKeys & Keys.Control) == Keys.Control && !autorep)
			{
				readTextBox();
				if (jogRb.Checked)
				{
					if (!started)
					{
						module.ipc.SendAxisJogNeg(axisData.axis.MatrixLine, varInputVel);
						jogmoving = true;
						started = true;
					}
				}
				else if (assolRb.Checked)
					module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaNeg);
				else
					module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, -varStep);
				autorep = true;
			}
		}

		private void StepAxisControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Space stops the axis in any mode; KeyPreview lets the form see it even when a child
			// control has focus.
			if (e.KeyChar == ' ')
			{
				module.ipc.SendAxisStop(axisData.axis.MatrixLine);
				started = false;
			}
		}

		private void StepAxisControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key release re-arms KeyDown. Releasing keypad +, keypad - or Ctrl ends a running
			// jog.
			autorep = false;
			if(e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.ControlKey)
				if (jogRb.Checked)
				{
					if (jogmoving)
					{
						module.ipc.SendAxisStop(axisData.axis.MatrixLine);
						jogmoving = false;
					}
					started = false;
				}
		}

		private void minus_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Releasing Ctrl while the minus button has focus ends a jog that was started from it.
			if (e.KeyCode == Keys.ControlKey && jogRb.Checked)
			{
				if (jogmoving)
				{
					module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					jogmoving = false;
				}
				started = false;
			}
		}

		private void plus_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Control && jogRb.Checked)
			{
				if (jogmoving)
				{
					module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					jogmoving = false;
				}
				started = false;
			}
		}

		private void quota_Click(object sender, System.EventArgs e)
		{
			// A Ctrl-click on the position display opens the modal set-value dialog, but only
			// while the axis is enabled.
			if (((ModifierKeys & Keys.Control) == Keys.Control) && axisData.enabled)
				setValDlg.ShowDialog(this);
		}

		private void ipc_axisUpdate()
		{
			updateFields();
		}

		private void StepAxisControl_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is cancelled and the form is only hidden, so the instance, its ipc
			// subscription and its field values survive for the next time it is shown.
			e.Cancel = true;
			this.Hide();
		}
		
		#endregion Eventi

		private void checkKeypress(TextBox tb, KeyPressEventArgs e)
		{
			// Lets only digits, '-', '.' and backspace (char 8) through. Text such as "1-2" can
			// still be typed, and readTextBox rejects it later.
			if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.' &&
				e.KeyChar != (char)8)
				e.Handled = true;
		}
		private void inputVel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			checkKeypress(inputVel, e);
		}

		private void quotaPos_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			checkKeypress(quotaPos, e);
		}

		private void quotaNeg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			checkKeypress(quotaNeg, e);
		}

		private void stepCb_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same character filter as checkKeypress, applied to the step list.
			if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.' &&
				e.KeyChar != (char)8)
				e.Handled = true;
		}

		private void stepCb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Passes the list's key events to the form handlers. The form handler has already run
			// through KeyPreview, and autorep keeps this second call from sending another command.
			StepAxisControl_KeyDown(sender, e);
		}

		private void stepCb_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			StepAxisControl_KeyUp(sender, e);
		}
	}
}
