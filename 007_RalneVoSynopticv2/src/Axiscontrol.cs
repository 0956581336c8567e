/*
 * Provides a window for manually driving one machine axis. It shows the axis position, speed, ea
 * value, status and mode from an AxisData snapshot, and sends jog, absolute, step, stop,
 * free/normal and set-value commands for the axis's MatrixLine. When a Module is supplied,
 * commands go through module.ipc, display refreshes arrive through its axisUpdate event, and the
 * plus/minus buttons act only while Ctrl is held. Without a Module, the same commands are raised
 * as the public events and the caller must push new data through updateFields(AxisData). The
 * speed, limit, step and mode fields are loaded from a per-user registry key named after the
 * window title when the window is built, and saved back on Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Globalization;

using RalneVo.ClassLibraries;






namespace RalneVo.Synoptic.v2
{
	public class AxisControl : DevComponents.DotNetBar.Office2007Form
	{

		#region VARIABILI PRIVATE/PUBLIC

		private System.Windows.Forms.GroupBox movimentoGB;
		private DevComponents.DotNetBar.LabelX label1;
		private DevComponents.DotNetBar.LabelX label3;
		private System.Windows.Forms.RadioButton jogRb;
		private System.Windows.Forms.RadioButton assolRb;
		private System.Windows.Forms.RadioButton stepRb;
		private DevComponents.DotNetBar.Controls.ComboBoxEx stepCb;
		private DevComponents.DotNetBar.LabelX quota;
		private DevComponents.DotNetBar.LabelX vel;
		private DevComponents.DotNetBar.LabelX ea;
		private DevComponents.DotNetBar.LabelX inputVelCap;
		private DevComponents.DotNetBar.LabelX quotaRealeCap;
		private DevComponents.DotNetBar.LabelX label5;
		private DevComponents.DotNetBar.LabelX velCap;
		private DevComponents.DotNetBar.LabelX label2;
		private DevComponents.DotNetBar.LabelX stato;
		private DevComponents.DotNetBar.ButtonX minus;
		private DevComponents.DotNetBar.ButtonX plus;
		private DevComponents.DotNetBar.ButtonX stop;
		/// <summary>
		/// These fields hold the last values that parsed successfully from the text fields.
		/// readTextBox refreshes them, and when a field fails to parse its text is reset from them.
		/// </summary>
		private double varStep = 0.1;
		private float varInputVel = 2.0f;
		private double varQuotaPos = 0.0;
		private double varQuotaNeg = 0.0;
		private AxisData axisData;
		private RalneVo.ClassLibraries.TpaLanguage lang;
		private Module module;
		private DevComponents.DotNetBar.Controls.TextBoxX quotaPos;
		private DevComponents.DotNetBar.Controls.TextBoxX inputVel;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private DevComponents.DotNetBar.Controls.TextBoxX quotaNeg;
		/// <summary>
		/// Set when a keyboard jog starts, so that autorepeated Ctrl+Add/Subtract presses do not
		/// send the jog again. It is cleared by stop, by button release, by key release and by the
		/// space bar.
		/// </summary>
		private bool started = false;
		private AxisSetVal setValDlg;
		/// <summary>
		/// True while updateFields moves swcMode to match the axis data, so swcMode_ValueChanged
		/// does not send that change back as a free/normal command.
		/// </summary>
		private bool updating = false;
		/// <summary>
		/// True after a jog command is sent. The release handlers send a stop only while it is set,
		/// then clear it.
		/// </summary>
		private bool jogmoving = false;
		/// <summary>
		/// Set after a Ctrl+Add/Subtract press is handled and cleared on any key release. In every
		/// mode, holding the key therefore sends one command per press.
		/// </summary>
		private bool autorep = false;
		private System.Windows.Forms.ToolTip toolTipMain;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// A NumberFormatInfo built with new is culture-invariant and uses '.' as the decimal
		/// separator. All parsing and formatting in this window therefore reads "0.5" the same way
		/// whatever the system locale is.
		/// </summary>
		private System.Globalization.NumberFormatInfo formatPuntoDec = new NumberFormatInfo();

		/// <summary>
		/// The snapshot currently displayed; updateFields(AxisData) replaces it.
		/// </summary>
		public AxisData AxisData
		{
			get
			{
				return axisData;
			}
		}
		private DevComponents.DotNetBar.Controls.SwitchButton swcMode;



		#endregion

		#region DelegatiEventi

		/// <summary>
		/// These delegates and events are used only when no Module was given; otherwise the same
		/// commands go to module.ipc.
		/// </summary>
		public delegate void SendAxisSetValueDel(int nRow, double value);
		public delegate void SendAxisCommandDel(int nRow);
		public delegate void SendAxisAbsoluteDel(int nRow, double vel, double pos);

		public event SendAxisSetValueDel SendAxisSetValueEv;
		public event SendAxisCommandDel SendAxisFreeEv;
		public event SendAxisCommandDel SendAxisNormalEv;
		public event SendAxisCommandDel SendAxisStopEv;
		public event SendAxisAbsoluteDel SendAxisAbsoluteEv;
		public event SendAxisAbsoluteDel SendAxisStepEv;
		public event SendAxisSetValueDel SendAxisJogPosEv;
		public event SendAxisSetValueDel SendAxisJogNegEv;

		#endregion

		/// <summary>
		/// Set by EnableFields. It starts false, so the keyboard shortcuts in AxisControl_KeyDown
		/// do nothing until EnableFields(true) has been called.
		/// </summary>
		private bool _enabled;
		/// <summary>
		/// Read once at construction. When true, pressing the mouse on a numeric field opens
		/// _numKeyboard instead of relying on typing.
		/// </summary>
		private bool _bTouchScreenMode;
		private static bool _udmDegree;
		private NumericKeyBoard _numKeyboard = new NumericKeyBoard();
		#region COSTRUTTORE/DISTRUTTORE

		/// <summary>
		/// Text must be set before ReadFieldsFromRegistry, because the registry key name is built
		/// from it. The unit captions are appended after the form's messages are applied and before
		/// the first updateFields.
		/// </summary>
		public AxisControl(RalneVo.ClassLibraries.TpaLanguage lang, AxisData axisData, Module module)
		{
			this.lang = lang;
			this.axisData = axisData;
			this.module = module;

            // Only the ini value "1" enables touch-screen mode; the default "0" or any other text
            // leaves it off.
            _bTouchScreenMode = (string)RalneVo.ClassLibraries.TpaIni.GetIniStringInSection("CNCBOARD", "TouchScreenMode", "0") == "1" ? true : false; 

			_numKeyboard.IsInteger = false;
			InitializeComponent();

			// The resulting "Module.Machine.Axis" title also names the registry subkey and is
			// passed to AxisSetVal.
			this.Text = axisData.axis.Machine.Module.ToString() + "." + axisData.axis.Machine.Name + "." + axisData.axis.Name;
			
			ReadFieldsFromRegistry();
			lang.ApplyMessagesToForm(this);
			setValDlg = new AxisSetVal(lang, Text, module,axisData);
			string unitM;
			string unitV;
			
			// UnitOfMeasure 0 selects messages 5011/5015 for position and speed units; any other
			// value selects 5013/5017.
			if(axisData.axis.UnitOfMeasure == 0)
			{
				 unitM = lang.GetMessage(5011);
				 unitV = lang.GetMessage(5015);
			}
			else
			{
				unitM = lang.GetMessage(5013);
				unitV = lang.GetMessage(5017);
			}

			swcMode.OffText = lang.GetMessage(swcMode.OffText);
			swcMode.OnText = lang.GetMessage(swcMode.OnText);

			inputVelCap.Text += " " + unitV;
			quotaRealeCap.Text += " " + unitM;
			velCap.Text += " " + unitV;
			updateFields();

			if(module != null)
			{
				// Without a module no refresh events arrive, and the display changes only through
				// updateFields(AxisData).
				module.ipc.axisUpdate += new IpcSyn.axisUpdateDelegate(ipc_axisUpdate);
			}
		}

		/// <summary>
		/// The fields are saved only on an explicit dispose, and before the components are
		/// disposed, while the controls can still be read.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				WriteFieldsToRegistry();

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion METODI SOTTO

		#region Metodi Pubblici

		public void updateFields(AxisData update)
		{
			axisData = update;
			updateFields();
		}

		/// <summary>
		/// This enables or disables only the form's direct children; controls inside movimentoGB
		/// follow the group box. The three readouts are kept enabled. When enabling,
		/// jogRb_CheckedChanged is rerun to restore the mode-dependent states (stop, limits, step
		/// list), which the loop has just overwritten.
		/// </summary>
		public void EnableFields(bool val)
		{
			foreach(Control c in this.Controls)
			{
				c.Enabled = val;
			}
			quota.Enabled = true;
			ea.Enabled = true;
			vel.Enabled = true;
			if(val)
			{
				jogRb_CheckedChanged(this, new System.EventArgs());
			}
			setValDlg.Hide();
		
			_enabled = val;
		}

		/// <summary>
		/// If there is no module and no subscriber, the value is silently dropped.
		/// </summary>
		public void AxisSetValue(double val)
		{
			if(module != null)
			{
				module.ipc.SendAxisSetValue(axisData.axis.MatrixLine, val);
			}
			else
			{
				if(SendAxisSetValueEv != null)
				{
					SendAxisSetValueEv(axisData.axis.MatrixLine, val);
				}				
			}
		}

		#endregion METODI SOTTO

		#region Metodi Privati

		/// <summary>
		/// jogRb starts checked, while quotaNeg, quotaPos, stepCb and stop start disabled to match
		/// jog mode. KeyPreview lets the form's key handlers see keys before the focused control
		/// does.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.movimentoGB = new System.Windows.Forms.GroupBox();
			this.quotaNeg = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.inputVel = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.quotaPos = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.stepCb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.stepRb = new System.Windows.Forms.RadioButton();
			this.assolRb = new System.Windows.Forms.RadioButton();
			this.jogRb = new System.Windows.Forms.RadioButton();
			this.inputVelCap = new DevComponents.DotNetBar.LabelX();
			this.label3 = new DevComponents.DotNetBar.LabelX();
			this.label1 = new DevComponents.DotNetBar.LabelX();
			this.quota = new DevComponents.DotNetBar.LabelX();
			this.vel = new DevComponents.DotNetBar.LabelX();
			this.ea = new DevComponents.DotNetBar.LabelX();
			this.quotaRealeCap = new DevComponents.DotNetBar.LabelX();
			this.label5 = new DevComponents.DotNetBar.LabelX();
			this.velCap = new DevComponents.DotNetBar.LabelX();
			this.label2 = new DevComponents.DotNetBar.LabelX();
			this.stato = new DevComponents.DotNetBar.LabelX();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.plus = new DevComponents.DotNetBar.ButtonX();
			this.minus = new DevComponents.DotNetBar.ButtonX();
			this.swcMode = new DevComponents.DotNetBar.Controls.SwitchButton();
			this.stop = new DevComponents.DotNetBar.ButtonX();
			this.movimentoGB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// movimentoGB
			// 
			this.movimentoGB.Controls.Add(this.quotaNeg);
			this.movimentoGB.Controls.Add(this.inputVel);
			this.movimentoGB.Controls.Add(this.quotaPos);
			this.movimentoGB.Controls.Add(this.stepCb);
			this.movimentoGB.Controls.Add(this.stepRb);
			this.movimentoGB.Controls.Add(this.assolRb);
			this.movimentoGB.Controls.Add(this.jogRb);
			this.movimentoGB.Controls.Add(this.inputVelCap);
			this.movimentoGB.Controls.Add(this.label3);
			this.movimentoGB.Controls.Add(this.label1);
			this.movimentoGB.Dock = System.Windows.Forms.DockStyle.Right;
			this.movimentoGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.movimentoGB.Location = new System.Drawing.Point(361, 0);
			this.movimentoGB.Name = "movimentoGB";
			this.movimentoGB.Size = new System.Drawing.Size(152, 364);
			this.movimentoGB.TabIndex = 13;
			this.movimentoGB.TabStop = false;
			this.movimentoGB.Text = "!5001";
			// 
			// quotaNeg
			// 
			this.quotaNeg.Border.Class = "";
			this.quotaNeg.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.quotaNeg.Enabled = false;
			this.quotaNeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.quotaNeg.Location = new System.Drawing.Point(8, 32);
			this.quotaNeg.Name = "quotaNeg";
			this.quotaNeg.Size = new System.Drawing.Size(136, 28);
			this.quotaNeg.TabIndex = 1;
			this.quotaNeg.Text = "0.0";
			this.quotaNeg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.quotaNeg_MouseDown);
			this.quotaNeg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.quotaNeg_KeyPress);
			// 
			// inputVel
			// 
			this.inputVel.Border.Class = "";
			this.inputVel.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.inputVel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputVel.Location = new System.Drawing.Point(8, 142);
			this.inputVel.Name = "inputVel";
			this.inputVel.Size = new System.Drawing.Size(136, 28);
			this.inputVel.TabIndex = 5;
			this.inputVel.Text = "2.0";
			this.inputVel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputVel_MouseDown);
			this.inputVel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.inputVel_KeyPress);
			// 
			// quotaPos
			// 
			this.quotaPos.Border.Class = "";
			this.quotaPos.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.quotaPos.Enabled = false;
			this.quotaPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.quotaPos.Location = new System.Drawing.Point(8, 86);
			this.quotaPos.Name = "quotaPos";
			this.quotaPos.Size = new System.Drawing.Size(136, 28);
			this.quotaPos.TabIndex = 3;
			this.quotaPos.Text = "0.0";
			this.quotaPos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.quotaPos_MouseDown);
			this.quotaPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.quotaPos_KeyPress);
			// 
			// stepCb
			// 
			this.stepCb.Enabled = false;
			this.stepCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stepCb.Items.AddRange(new object[] {
            "0.01",
            "0.1",
            "0.5",
            "1.0",
            "2.0",
            "5.0",
            "10.0",
            "20.0"});
			this.stepCb.Location = new System.Drawing.Point(8, 313);
			this.stepCb.Name = "stepCb";
			this.stepCb.Size = new System.Drawing.Size(136, 37);
			this.stepCb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.stepCb.TabIndex = 9;
			this.stepCb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stepCb_MouseDown);
			this.stepCb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stepCb_KeyPress);
			this.stepCb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.stepCb_KeyUp);
			this.stepCb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.stepCb_KeyDown);
			// 
			// stepRb
			// 
			this.stepRb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stepRb.Location = new System.Drawing.Point(8, 267);
			this.stepRb.Name = "stepRb";
			this.stepRb.Size = new System.Drawing.Size(136, 40);
			this.stepRb.TabIndex = 8;
			this.stepRb.Text = "!5007";
			this.stepRb.CheckedChanged += new System.EventHandler(this.jogRb_CheckedChanged);
			// 
			// assolRb
			// 
			this.assolRb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.assolRb.Location = new System.Drawing.Point(8, 226);
			this.assolRb.Name = "assolRb";
			this.assolRb.Size = new System.Drawing.Size(136, 40);
			this.assolRb.TabIndex = 7;
			this.assolRb.Text = "!5006";
			this.assolRb.CheckedChanged += new System.EventHandler(this.jogRb_CheckedChanged);
			// 
			// jogRb
			// 
			this.jogRb.Checked = true;
			this.jogRb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.jogRb.Location = new System.Drawing.Point(8, 185);
			this.jogRb.Name = "jogRb";
			this.jogRb.Size = new System.Drawing.Size(136, 40);
			this.jogRb.TabIndex = 6;
			this.jogRb.TabStop = true;
			this.jogRb.Text = "!5005";
			this.jogRb.CheckedChanged += new System.EventHandler(this.jogRb_CheckedChanged);
			// 
			// inputVelCap
			// 
			this.inputVelCap.BackgroundStyle.Class = "";
			this.inputVelCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.inputVelCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputVelCap.Location = new System.Drawing.Point(4, 126);
			this.inputVelCap.Name = "inputVelCap";
			this.inputVelCap.Size = new System.Drawing.Size(136, 16);
			this.inputVelCap.TabIndex = 4;
			this.inputVelCap.Text = "!5009 Speed";
			this.inputVelCap.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// label3
			// 
			this.label3.BackgroundStyle.Class = "";
			this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(4, 70);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "!5003 Positive";
			this.label3.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// label1
			// 
			this.label1.BackgroundStyle.Class = "";
			this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "!5002 Negative";
			this.label1.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// quota
			// 
			this.quota.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.quota.BackgroundStyle.Class = "";
			this.quota.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.quota.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.quota.ForeColor = System.Drawing.Color.Aqua;
			this.quota.Location = new System.Drawing.Point(8, 24);
			this.quota.Name = "quota";
			this.quota.Size = new System.Drawing.Size(327, 40);
			this.quota.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.quota.TabIndex = 1;
			this.quota.TextAlignment = System.Drawing.StringAlignment.Center;
			this.quota.Click += new System.EventHandler(this.quota_Click);
			// 
			// vel
			// 
			this.vel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.vel.BackgroundStyle.Class = "";
			this.vel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.vel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vel.ForeColor = System.Drawing.Color.Aqua;
			this.vel.Location = new System.Drawing.Point(8, 102);
			this.vel.Name = "vel";
			this.vel.Size = new System.Drawing.Size(160, 40);
			this.vel.TabIndex = 3;
			this.vel.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// ea
			// 
			this.ea.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ea.BackgroundStyle.Class = "";
			this.ea.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ea.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ea.ForeColor = System.Drawing.Color.Aqua;
			this.ea.Location = new System.Drawing.Point(175, 102);
            this.ea.Name = "ea";
			this.ea.Size = new System.Drawing.Size(160, 40);
			this.ea.TabIndex = 5;
			this.ea.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// quotaRealeCap
			// 
			this.quotaRealeCap.BackgroundStyle.Class = "";
			this.quotaRealeCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.quotaRealeCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.quotaRealeCap.Location = new System.Drawing.Point(79, 8);
			this.quotaRealeCap.Name = "quotaRealeCap";
			this.quotaRealeCap.Size = new System.Drawing.Size(184, 16);
			this.quotaRealeCap.TabIndex = 0;
			this.quotaRealeCap.Text = "!5008";
			this.quotaRealeCap.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// label5
			// 
			this.label5.BackgroundStyle.Class = "";
			this.label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(203, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "!5000";
			this.label5.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// velCap
			// 
			this.velCap.BackgroundStyle.Class = "";
			this.velCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.velCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.velCap.Location = new System.Drawing.Point(26, 80);
			this.velCap.Name = "velCap";
			this.velCap.Size = new System.Drawing.Size(125, 16);
			this.velCap.TabIndex = 2;
			this.velCap.Text = "!5009";
			this.velCap.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// label2
			// 
			this.label2.BackgroundStyle.Class = "";
			this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(12, 227);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 26);
			this.label2.TabIndex = 8;
			this.label2.Text = "!5010";
			// 
			// stato
			// 
			this.stato.BackgroundStyle.Class = "";
			this.stato.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.stato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stato.Location = new System.Drawing.Point(64, 168);
			this.stato.Name = "stato";
			this.stato.Size = new System.Drawing.Size(160, 16);
			this.stato.TabIndex = 9;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(136, 160);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(120, 20);
			this.numericUpDown1.TabIndex = 0;
			// 
			// plus
			// 
			this.plus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.plus.Image = global::RalneVo.Synoptic.v2.Properties.Resources.Add_48x48;
			this.plus.Location = new System.Drawing.Point(135, 280);
			this.plus.Name = "plus";
			this.plus.Size = new System.Drawing.Size(122, 70);
			this.plus.TabIndex = 11;
			this.toolTipMain.SetToolTip(this.plus, "Press CTRL + \"+\"");
			this.plus.Click += new System.EventHandler(this.plus_Click);
			this.plus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.plus_KeyUp);
			this.plus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plus_MouseDown);
			this.plus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plus_MouseUp);
			// 
			// minus
			// 
			this.minus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.minus.Image = global::RalneVo.Synoptic.v2.Properties.Resources.Minus_48x48;
			this.minus.Location = new System.Drawing.Point(8, 280);
			this.minus.Name = "minus";
			this.minus.Size = new System.Drawing.Size(122, 70);
			this.minus.TabIndex = 10;
			this.toolTipMain.SetToolTip(this.minus, "Press CTRL + \"-\"");
			this.minus.Click += new System.EventHandler(this.minus_Click);
			this.minus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.minus_KeyUp);
			this.minus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.minus_MouseDown);
			this.minus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.minus_MouseUp);
			// 
			// swcMode
			// 
			this.swcMode.BackgroundStyle.Class = "";
			this.swcMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.swcMode.Location = new System.Drawing.Point(46, 168);
			this.swcMode.Name = "swcMode";
			this.swcMode.OffText = "!5027Normal";
			this.swcMode.OnText = "!5026Free";
			this.swcMode.Size = new System.Drawing.Size(249, 40);
			this.swcMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.swcMode.SwitchWidth = 125;
			this.swcMode.TabIndex = 14;
			this.swcMode.ValueChanged += new System.EventHandler(this.swcMode_ValueChanged);
			// 
			// stop
			// 
			this.stop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.stop.Enabled = false;
			this.stop.Image = global::RalneVo.Synoptic.v2.Properties.Resources.Cancel_48x48;
			this.stop.Location = new System.Drawing.Point(265, 280);
			this.stop.Name = "stop";
			this.stop.Size = new System.Drawing.Size(70, 70);
			this.stop.TabIndex = 12;
			this.stop.Click += new System.EventHandler(this.stop_Click);
			// 
			// AxisControl
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(513, 364);
			this.Controls.Add(this.swcMode);
			this.Controls.Add(this.stop);
			this.Controls.Add(this.plus);
			this.Controls.Add(this.minus);
			this.Controls.Add(this.stato);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.velCap);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.quotaRealeCap);
			this.Controls.Add(this.ea);
			this.Controls.Add(this.vel);
			this.Controls.Add(this.quota);
			this.Controls.Add(this.movimentoGB);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AxisControl";
			this.ShowInTaskbar = false;
			this.Text = "AxisControl";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AxisControl_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AxisControl_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AxisControl_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AxisControl_KeyDown);
			this.movimentoGB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Positions and speeds are shown with three decimals, for example 12.5 becomes "12.500".
		/// Status codes 1 to 7 map to messages 5019 to 5025, so status 3 shows message 5021; any
		/// other status shows "-".
		/// </summary>
		private void updateFields()
		{
			quota.Text = axisData.quotaR.ToString("0.000", formatPuntoDec);
			vel.Text = axisData.vel.ToString("0.000", formatPuntoDec);
			ea.Text = axisData.ea.ToString("0.000", formatPuntoDec);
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
			// modo 1 sets the switch off, which the handler treats as normal. Any other modo sets
			// it on, which the handler treats as free.
			if(axisData.modo == 1)
			{
				updating = true;
				swcMode.Value = false;
				updating = false;
			}
			else
			{
				updating = true;
				swcMode.Value = true;
				updating = false;
			}
		}
		
		/// <summary>
		/// Only digits, '-', '.' and backspace (8) get through, but their position is not checked.
		/// A text such as "1-.2" can still be typed, and readTextBox then restores the previous
		/// value.
		/// </summary>
		private void checkKeypress(TextBox tb, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!char.IsNumber(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// CreateSubKey opens the key or creates it if absent. The defaults repeat the designer's
		/// initial texts. An RB value other than J, A or S leaves the designer's jog selection.
		/// </summary>
		private void ReadFieldsFromRegistry()
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\T.P.A. S.p.A.\\Lister\\AxisControl\\" + Text);
			
			quotaNeg.Text = Utility.ReadReg(key, "QN", "0.0");
			quotaPos.Text = Utility.ReadReg(key, "QP", "0.0");
			
			inputVel.Text = Utility.ReadReg(key, "VEL", "2.0");
			

			stepCb.Text = Utility.ReadReg(key, "STP", "0.1");

			string radioButtonChecked = Utility.ReadReg(key, "RB", "J");
			switch(radioButtonChecked)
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
			key.Close();
		}

		/// <summary>
		/// Each field is parsed independently, and a failure resets only that field. Speed must
		/// also be positive: typing "0" or "-3" leaves varInputVel unchanged, for example at 2, and
		/// rewrites the field as "2". Step and limits accept any number, including negative ones.
		/// </summary>
		private void readTextBox()
		{
			try
			{
				float tmpVal = float.Parse(inputVel.Text, NumberStyles.Float, formatPuntoDec);
				if (tmpVal > 0)
					varInputVel = tmpVal;
				else
					inputVel.Text = varInputVel.ToString(formatPuntoDec);
			}
			catch
			{
				inputVel.Text = varInputVel.ToString(formatPuntoDec);
			}

			try
			{
				varStep = double.Parse(stepCb.Text, NumberStyles.Float, formatPuntoDec);
			}
			catch
			{
				stepCb.Text = varStep.ToString(formatPuntoDec);
			}
			try
			{
				varQuotaNeg = double.Parse(quotaNeg.Text, NumberStyles.Float, formatPuntoDec);
			}
			catch
			{
				quotaNeg.Text = varQuotaNeg.ToString(formatPuntoDec);
			}
			try
			{
				varQuotaPos = double.Parse(quotaPos.Text, NumberStyles.Float, formatPuntoDec);
			}
			catch
			{
				quotaPos.Text = varQuotaPos.ToString(formatPuntoDec);
			}
		}

		/// <summary>
		/// The RB letter records the selected mode as J (jog), A (absolute) or S (step), matching
		/// ReadFieldsFromRegistry.
		/// </summary>
		private void WriteFieldsToRegistry()
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\T.P.A. S.p.A.\\Lister\\AxisControl\\" + Text);
			key.SetValue("QN", quotaNeg.Text);
			key.SetValue("QP", quotaPos.Text);
			key.SetValue("VEL", inputVel.Text);
			key.SetValue("STP", stepCb.Text);
			if(jogRb.Checked)
				key.SetValue("RB", "J");
			else if(assolRb.Checked)
				key.SetValue("RB", "A");
			else
				key.SetValue("RB", "S");
			key.Close();
		}

		private void ipc_axisUpdate()
		{
			updateFields();
		}

		/// <summary>
		/// This handler is shared by all three radio buttons. The step list is editable only in
		/// step mode. The limits and stop are enabled in absolute and step modes and disabled in
		/// jog mode, where releasing the button stops the axis.
		/// </summary>
		private void jogRb_CheckedChanged(object sender, System.EventArgs e)
		{
			if(stepRb.Checked)
			{
				stepCb.Enabled = true;
			}
			else
			{
				stepCb.Enabled = false;
			}
			if(jogRb.Checked)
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

		/// <summary>
		/// Skipped while updateFields is syncing. Switching on sends free and switching off sends
		/// normal.
		/// </summary>
		private void swcMode_ValueChanged(object sender, System.EventArgs e)
		{
			if(!updating)
			{
				if(swcMode.Value)
				{
					if(module != null)
					{
						module.ipc.SendAxisFree(axisData.axis.MatrixLine);
					}
					else
					{
						if(SendAxisFreeEv != null)
						{
							SendAxisFreeEv(axisData.axis.MatrixLine);
						}
					}
				}
				else
				{
					if(module != null)
					{
						module.ipc.SendAxisNormal(axisData.axis.MatrixLine);
					}
					else
					{
						if(SendAxisNormalEv != null)
						{
							SendAxisNormalEv(axisData.axis.MatrixLine);
						}
					}
				}
			}
		}

		private void stop_Click(object sender, System.EventArgs e)
		{
			if(module != null)
			{
				module.ipc.SendAxisStop(axisData.axis.MatrixLine);
			}
			else
			{
				if(SendAxisStopEv != null)
				{
					SendAxisStopEv(axisData.axis.MatrixLine);
				}				
			}
			started = false;		
		}		

		/// <summary>
		/// With a module attached, Ctrl must be held at click time. Jog mode returns here because
		/// jogging is driven by MouseDown/MouseUp. Absolute mode moves to the positive limit; step
		/// mode moves by +varStep.
		/// </summary>
		private void plus_Click(object sender, System.EventArgs e)
		{
			if(module == null || 
				(ModifierKeys & Keys.Control) == Keys.Control)
			{
				readTextBox();
				if(jogRb.Checked)
				{
					return;
				}
				if(assolRb.Checked)
				{
					if(module != null)
					{
						module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaPos);
					}
					else
					{
						if(SendAxisAbsoluteEv != null)
						{
							SendAxisAbsoluteEv(axisData.axis.MatrixLine, varInputVel, varQuotaPos);
						}
					}
				}
				else
				{
					if(module != null)
					{
						module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, varStep);
					}
					else
					{
						if(SendAxisStepEv != null)
						{
							SendAxisStepEv(axisData.axis.MatrixLine, varInputVel, varStep);
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirror of plus_Click: absolute mode targets the negative limit, and step mode sends the
		/// step negated, so a 0.5 step sends -0.5.
		/// </summary>
		private void minus_Click(object sender, System.EventArgs e)
		{
			if(module == null || 
				(ModifierKeys & Keys.Control) == Keys.Control)
			{
				readTextBox();
				if(jogRb.Checked)
				{
					return;
				}
				if(assolRb.Checked)
				{
					if(module != null)
					{
						module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaNeg);
					}
					else
					{
						if(SendAxisAbsoluteEv != null)
						{
							SendAxisAbsoluteEv(axisData.axis.MatrixLine, varInputVel, varQuotaNeg);
						}
					}
				}
				else
				{
					if(module != null)
					{
						module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, -varStep);
					}
					else
					{
						if(SendAxisStepEv != null)
						{
							SendAxisStepEv(axisData.axis.MatrixLine, varInputVel, -varStep);
						}
					}
				}
			}
		}

		/// <summary>
		/// Starts a positive jog at the current speed and marks jogmoving, so that plus_MouseUp
		/// sends the matching stop.
		/// </summary>
		private void plus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(jogRb.Checked)
			{
				if(module == null ||
					(ModifierKeys & Keys.Control) == Keys.Control)
				{
					readTextBox();
					if(module != null)
					{
						module.ipc.SendAxisJogPos(axisData.axis.MatrixLine, varInputVel);
					}
					else
					{
						if(SendAxisJogPosEv != null)
						{
							SendAxisJogPosEv(axisData.axis.MatrixLine, varInputVel);
						}
					}
					jogmoving = true;
				}
			}
		}

		/// <summary>
		/// A stop is sent only if this press actually started a jog. started is cleared in jog mode
		/// either way.
		/// </summary>
		private void plus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(jogRb.Checked)
			{
				if(jogmoving)
				{
					if(module != null)
					{
						module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					}
					else
					{
						if(SendAxisStopEv != null)
						{
							SendAxisStopEv(axisData.axis.MatrixLine);
						}
					}
					jogmoving = false;
				}
				started = false;
			}
		}

		private void minus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(jogRb.Checked)
			{
				if(module == null ||
					(ModifierKeys & Keys.Control) == Keys.Control)
				{
					readTextBox();
					if(module != null)
					{
					 module.ipc.SendAxisJogNeg(axisData.axis.MatrixLine, varInputVel);
					}
					else
					{
						if(SendAxisJogNegEv != null)
						{
							SendAxisJogNegEv(axisData.axis.MatrixLine, varInputVel);
						}
					}
					jogmoving = true;
				}
			}
		}

		private void minus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(jogRb.Checked)
			{
				if(this.jogmoving)
				{
					if(module != null)
					{
						module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					}
					else
					{
						if(SendAxisStopEv != null)
						{
							SendAxisStopEv(axisData.axis.MatrixLine);
						}
					}
					jogmoving = false;
				}
				started = false;
			}
		}

		/// <summary>
		/// The space bar stops the axis in every mode. With KeyPreview on, the form receives it
		/// even while a child control has focus.
		/// </summary>
		private void AxisControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == ' ')
			{
				if(module != null)
				{
					module.ipc.SendAxisStop(axisData.axis.MatrixLine);
				}
				else
				{
					if(SendAxisStopEv != null)
					{
						SendAxisStopEv(axisData.axis.MatrixLine);
					}
				}
				started = false;
			}
		}

		/// <summary>
		/// Releasing Ctrl over the minus button ends a jog the same way a mouse release does.
		/// </summary>
		private void minus_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.ControlKey && jogRb.Checked)
			{
				if(jogmoving)
				{
					if(module != null)
					{
						module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					}
					else
					{
						if(SendAxisStopEv != null)
						{
							SendAxisStopEv(axisData.axis.MatrixLine);
						}
					}
					jogmoving = false;
				}
				started = false;
			}
		}

		private void plus_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Control && jogRb.Checked)
			{
				if(jogmoving)
				{
					if(module != null)
					{
						module.ipc.SendAxisStop(axisData.axis.MatrixLine);
					}
					else
					{
						if(SendAxisStopEv != null)
						{
							SendAxisStopEv(axisData.axis.MatrixLine);
						}
					}
					jogmoving = false;
				}
				started = false;
			}
		}

		/// <summary>
		/// Any key release re-arms the shortcuts. Releasing keypad Add, keypad Subtract or Ctrl
		/// stops a running jog.
		/// </summary>
		private void AxisControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			autorep = false;
			if(e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.ControlKey)
			{
				if(jogRb.Checked)
				{
					if(jogmoving)
					{
						if(module != null)
						{
							module.ipc.SendAxisStop(axisData.axis.MatrixLine);
						}
						else
						{
							if(SendAxisStopEv != null)
							{
								SendAxisStopEv(axisData.axis.MatrixLine);
							}
						}
						jogmoving = false;
					}
					started = false;
				}
			}
		}

		/// <summary>
		/// Ctrl with keypad Add or Subtract repeats the plus/minus actions from the keyboard in the
		/// current mode. The shortcut is ignored unless EnableFields(true) was called. autorep is
		/// set at the end of either branch, so one physical press sends one command.
		/// </summary>
		private void AxisControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Add && (ModifierKeys & Keys.Control) == Keys.Control && _enabled && !autorep)
			{
				readTextBox();
				if(jogRb.Checked)
				{
					if(!started)
					{
						if(module != null)
						{
							module.ipc.SendAxisJogPos(axisData.axis.MatrixLine, varInputVel);
						}
						else
						{
							if(SendAxisJogPosEv != null)
							{
								SendAxisJogPosEv(axisData.axis.MatrixLine, varInputVel);
							}
						}
						jogmoving = true;
						started = true;
					}
				}
				else if(assolRb.Checked)
				{
					if(module != null)
					{
						module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaPos);
					}
					else
					{
						if(SendAxisAbsoluteEv != null)
						{
							SendAxisAbsoluteEv(axisData.axis.MatrixLine, varInputVel, varQuotaPos);
						}
					}
				}
				else
				{
					if(module != null)
					{
						module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, varStep);
					}
					else
					{
						if(SendAxisStepEv != null)
						{
							SendAxisStepEv(axisData.axis.MatrixLine, varInputVel, varStep);
						}
					}
				}
				autorep = true;
			}
			if(e.KeyCode == Keys.Subtract && (ModifierKeys & Keys.Control) == Keys.Control && _enabled && !autorep)
			{
				readTextBox();
				if(jogRb.Checked)
				{
					if(!started)
					{
						if(module != null)
						{
							module.ipc.SendAxisJogNeg(axisData.axis.MatrixLine, varInputVel);
						}
						else
						{
							if(SendAxisJogNegEv != null)
							{
								SendAxisJogNegEv(axisData.axis.MatrixLine, varInputVel);
							}
						}
						jogmoving = true;
						started = true;
					}
				}
				else if(assolRb.Checked)
				{
					if(module != null)
					{
						module.ipc.SendAxisAbsolute(axisData.axis.MatrixLine, varInputVel, varQuotaNeg);
					}
					else
					{
						if(SendAxisAbsoluteEv != null)
						{
							SendAxisAbsoluteEv(axisData.axis.MatrixLine, varInputVel, varQuotaNeg);
						}
					}
				}
				else
				{
					if(module != null)
					{
						module.ipc.SendAxisStep(axisData.axis.MatrixLine, varInputVel, -varStep);
					}
					else
					{
						if(SendAxisStepEv != null)
						{
							SendAxisStepEv(axisData.axis.MatrixLine, varInputVel, -varStep);
						}
					}
				}
				autorep = true;
			}
		}

		/// <summary>
		/// Ctrl+click on the position readout opens the set-value dialog, but only when the axis
		/// data reports the axis as enabled.
		/// </summary>
		private void quota_Click(object sender, System.EventArgs e)
		{
			if((ModifierKeys & Keys.Control) == Keys.Control && axisData.enabled)
			{
				setValDlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// When shown modelessly, closing is cancelled and the window is hidden. The instance, its
		/// saved fields and its ipc subscription survive and it can be shown again. A modal
		/// instance closes normally.
		/// </summary>
		private void AxisControl_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Modal) return;
			e.Cancel = true;
			this.Hide();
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

		/// <summary>
		/// This applies the same character filter as checkKeypress, to the step list.
		/// </summary>
		private void stepCb_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!char.IsNumber(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// With KeyPreview on, the form's KeyDown handler has already run for this key. autorep
		/// turns this second call into no action for the shortcuts.
		/// </summary>
		private void stepCb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			AxisControl_KeyDown(sender, e);
		}

		private void stepCb_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			AxisControl_KeyUp(sender, e);
		}

		/// <summary>
		/// In touch-screen mode the current text is parsed, and TryParse leaves 0 on failure. The
		/// value is then edited on the numeric keyboard and, on OK, written back with three
		/// decimals, so 0.5 becomes "0.500". The other three MouseDown handlers work the same way
		/// on their fields.
		/// </summary>
		private void stepCb_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this._bTouchScreenMode)
			{
				double dVal;
				Double.TryParse(stepCb.Text, NumberStyles.Float, formatPuntoDec, out dVal);
				_numKeyboard.ValoreFP = dVal;
				if(_numKeyboard.ShowDialog() == DialogResult.OK)
				{
					this.stepCb.Text = _numKeyboard.ValoreFP.ToString("0.000", formatPuntoDec);
				}		
			}
		}

		private void inputVel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this._bTouchScreenMode)
			{				
				double dVal;
				Double.TryParse(inputVel.Text, NumberStyles.Float, formatPuntoDec, out dVal);
				_numKeyboard.ValoreFP = dVal;
				if(_numKeyboard.ShowDialog() == DialogResult.OK)
				{
					this.inputVel.Text = _numKeyboard.ValoreFP.ToString("0.000", formatPuntoDec);
				}		
			}
		}

		private void quotaPos_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this._bTouchScreenMode)
			{				
				double dVal;
				Double.TryParse(quotaPos.Text, NumberStyles.Float, formatPuntoDec, out dVal);
				_numKeyboard.ValoreFP = dVal;
				if(_numKeyboard.ShowDialog() == DialogResult.OK)
				{
					this.quotaPos.Text = _numKeyboard.ValoreFP.ToString("0.000", formatPuntoDec);
				}		
			}
		}

		private void quotaNeg_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this._bTouchScreenMode)
			{				
				double dVal;
				Double.TryParse(quotaNeg.Text, NumberStyles.Float, formatPuntoDec, out dVal);
				_numKeyboard.ValoreFP = dVal;
				if(_numKeyboard.ShowDialog() == DialogResult.OK)
				{
					this.quotaNeg.Text = _numKeyboard.ValoreFP.ToString("0.000", formatPuntoDec);
				}		
			}
		}

		#endregion METODI SOTTO
	}
}
