/*
 * Builds one page of the operator panel: a left panel with axis position boxes and, below them,
 * the message and cycle-error rows, then a splitter, then a device diagram that fills the rest.
 * Init must run once after construction. It lays out the panel from the machine's configuration,
 * registers each axis with the owning Synoptic, and wires diagram events so device values go out
 * through the module's IPC when the password level allows it. Callers change messList and
 * cycleList, then push the texts into the labels with the Update and Clear methods, which post to
 * the UI thread. The splitter position is stored in the current user's registry per module number
 * and machine ID.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;

using Microsoft.Win32;

using RalneVo.Share.v2;
using RalneVo.DBConf.v2;
using RalneVo.Password.v2;
using RalneVo.CncInizialization.v2;
using RalneVo.ClassLibraries;

namespace RalneVo.Synoptic.v2
{
	/// <summary>
	/// User control page that contains the synoptic image and the messages
	/// </summary>
	public class SynopticPage : System.Windows.Forms.UserControl
	{
		#region private fields

		/// <summary>
		/// Colours are static and shared by every page; labels take them when Init builds them,
		/// while the flashing timers read the fore colours on every tick.
		/// </summary>
		private static Color quoteBackColor = Color.Black;
		private static Color quoteForeColor = Color.GreenYellow;

		private static Color messBackColor = Color.LightGreen;
		private static Color messForeColor = Color.Black;

		private static Color cycleBackColor = Color.LightYellow;
		private static Color cycleForeColor = Color.Black;

		private static Color axisBackColor = Color.Black;
		private static Color trackBarColor = SystemColors.Control;
		private static Color axisBackGradientEndColor = Color.DimGray;

		private static Color axisDecimalColor = Color.Gold;
		private static Color axisDigitColor = Color.White;

		private const int QUOTE_BORDER = 2;
		/// <summary>
		/// Height in pixels of each message and cycle-error row; rows are stacked at this pitch.
		/// </summary>
		private const int MESS_HEIGTH = 14;

		/// <summary>
		/// Used with BeginInvoke so label text can be set from any thread.
		/// </summary>
		private delegate void SetLabelText(Label lbl, string text);

		private  SetLabelText labelDelegate;
		
		/// <summary>
		/// Created lazily by AxisFont; _axisBoxSize stays zero-sized until it is first measured.
		/// </summary>
		private static Font _axisFont = null;
		private static Size _axisBoxSize;
		/// <summary>
		/// Selects LCDAxe boxes over plain labels; both Init and the axis double-click handler
		/// branch on it, so it must be set before Init and left unchanged afterwards.
		/// </summary>
		private static bool _digitalAxisFont = false;

		private System.Windows.Forms.Splitter splitter1;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel panel;
		/// <summary>
		/// One label per configured row, in row order; callers use 1-based row numbers, so row n is
		/// index n-1.
		/// </summary>
		private Label[] messLabels;
		private Label[] cycleLabels;

		private bool _saveDevicesInList;
		private Synoptic synoptic;
		private Timer _tmrMessage;
		private Timer _tmrErrCyc;
		private int _pswLevel;
		public RalneVo.DigitalSynoptic.v2.DigitalSynoptic digitalSynoptic1;
		public RalneVo.DBConf.v2.Machine machine;
		public Module mod;
		/// <summary>
		/// Both lists hold Message objects; a row label shows the first entry whose pos equals its
		/// row number.
		/// </summary>
		public ArrayList messList = new ArrayList();
		public ArrayList cycleList = new ArrayList();
		public MessageControl messPage;

		private int _tabNumber;
		#endregion
		
		#region public Constructor

		/// <summary>
		/// The page index is kept as TabNumber. labelDelegate is created after InitializeComponent
		/// and before any Update or Clear call can use it.
		/// </summary>
		public SynopticPage(Synoptic s, int index)
		{
			synoptic = s;
			_tabNumber = index;

			InitializeComponent();
			
			labelDelegate = new SetLabelText(SetLabelTextMethod);			
		}

		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Saving comes first, while the splitter still exists; WriteToRegistry does nothing
				// if Init never ran.
				WriteToRegistry();

				if( components != null )
					components.Dispose();
				if (_tmrMessage != null)
					_tmrMessage.Dispose();
				if (_tmrErrCyc != null)
					_tmrErrCyc.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SynopticPage));
			this.panel = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.digitalSynoptic1 = new RalneVo.DigitalSynoptic.v2.DigitalSynoptic();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(272, 243);
			this.panel.TabIndex = 0;
			this.panel.Resize += new System.EventHandler(this.panel_Resize);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(272, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 243);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// digitalSynoptic1
			// 
			this.digitalSynoptic1.BackColor = System.Drawing.Color.Transparent;
			this.digitalSynoptic1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.digitalSynoptic1.FlagBit = global::RalneVo.Synoptic.v2.Properties.Resources.Flag_16x16;
			this.digitalSynoptic1.FlagOff = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.FlagOff")));
			this.digitalSynoptic1.FlagOn = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.FlagOn")));
			this.digitalSynoptic1.FlagSwitch = global::RalneVo.Synoptic.v2.Properties.Resources.StateMachine_16x16;
			this.digitalSynoptic1.GplCheckBox = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.GplCheckBox")));
			this.digitalSynoptic1.GplTrack = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.GplTrack")));
			this.digitalSynoptic1.GplUpDown = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.GplUpDown")));
			this.digitalSynoptic1.GplVariable = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.GplVariable")));
			this.digitalSynoptic1.Input = global::RalneVo.Synoptic.v2.Properties.Resources.Input_16x16;
			this.digitalSynoptic1.InputOff = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.InputOff")));
			this.digitalSynoptic1.InputOn = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.InputOn")));
			this.digitalSynoptic1.Location = new System.Drawing.Point(275, 0);
			this.digitalSynoptic1.Name = "digitalSynoptic1";
			this.digitalSynoptic1.Output = global::RalneVo.Synoptic.v2.Properties.Resources.Output_16x16;
			this.digitalSynoptic1.OutputOff = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.OutputOff")));
			this.digitalSynoptic1.OutputOn = ((System.Drawing.Image)(resources.GetObject("digitalSynoptic1.OutputOn")));
			this.digitalSynoptic1.PasswordLevel = 0;
			this.digitalSynoptic1.SelectedTab = 0;
			this.digitalSynoptic1.Selector = global::RalneVo.Synoptic.v2.Properties.Resources.Selettore_16x16;
			this.digitalSynoptic1.Size = new System.Drawing.Size(797, 243);
			this.digitalSynoptic1.TabIndex = 2;
			this.digitalSynoptic1.TabVerticalPosition = false;
			this.digitalSynoptic1.UseTabImage = false;
			//
			// SynopticPage
			//
			this.Controls.Add(this.digitalSynoptic1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel);
			this.Load += new System.EventHandler(this.SynopticPage_Load);
			this.Name = "SynopticPage";
			this.Size = new System.Drawing.Size(1072, 243);
			this.ResumeLayout(false);
		}
		#endregion

		#region public properties

		public static Color TrackBarColor
		{
			get
			{
				return trackBarColor;
			}
			set
			{
				trackBarColor = value;
				// Forwarded to DeviceStruct so the diagram's track bars use the same colour.
				DigitalSynoptic.v2.DeviceStruct.TrackBarColor = value;
			}
		}

		public static Color AxisBackColor
		{
			get
			{
				return axisBackColor;
			}
			set
			{
				axisBackColor = value;
			}
		}

		public static Color AxisBackGradientEndColor
		{
			get
			{
				return axisBackGradientEndColor;
			}
			set
			{
				axisBackGradientEndColor = value;
			}
		}

		public static Color AxisDecimalColor
		{
			get
			{
				return axisDecimalColor;
			}
			set
			{
				axisDecimalColor = value;
			}
		}

		public static Color AxisDigitColor
		{
			get
			{
				return axisDigitColor;
			}
			set
			{
				axisDigitColor = value;
			}
		}

		public static Color MessageBackColor
		{
			get
			{
				return messBackColor;
			}
			set
			{
				messBackColor = value;
			}
		}

		public static Color MessageForeColor
		{
			get
			{
				return messForeColor;
			}
			set
			{
				messForeColor = value;
			}
		}

		public static Color CycleErrorBackColor
		{
			get
			{
				return cycleBackColor;
			}
			set
			{
				cycleBackColor = value;
			}
		}

		public static Color CycleErrorForeColor
		{
			get
			{
				return cycleForeColor;
			}
			set
			{
				cycleForeColor = value;
			}
		}

		/// <summary>
		/// Null is ignored and the earlier page stays set; openMess, openCyc and openSysErr need
		/// this set before they are called.
		/// </summary>
		public MessageControl MessPage
		{
			set
			{
				if (value != null)
				{
					messPage = value;
				}
			}
		}

		/// <summary>
		/// Index of the tab containing this page
		/// </summary>
		public int TabNumber
		{
			get
			{
				return _tabNumber;
			}
		}

		/// <summary>
		/// Font used for axis display
		/// </summary>
		public static Font AxisFont
		{
			get
			{
				// Default font when none was set. Measuring the box here does not loop back,
				// because _axisFont is already assigned when AxisBoxSize reads AxisFont.
				if (_axisFont == null)
				{
					_axisFont = new Font("Microsoft Sans Serif", 8.25f);
					_axisBoxSize = AxisBoxSize;
				}
				return _axisFont;
			}
			set
			{
				_axisFont = value;
				_axisBoxSize = Size.Empty;
				_axisBoxSize = AxisBoxSize;
			}
		}

		/// <summary>
		/// Size of the axis label
		/// </summary>
		public static Size AxisBoxSize
		{
			get
			{
				// A zero width or height means not yet measured. The fixed sample string is
				// measured and 4 px are added each way for the 3D border, so a 90×13 measure
				// becomes 94×17.
				if (_axisBoxSize.Height == 0 || _axisBoxSize.Width == 0)
				{
					_axisBoxSize = TextRenderer.MeasureText("XXX 000000.000", AxisFont);
					_axisBoxSize.Width += 4;
					_axisBoxSize.Height += 4;
				}
				return _axisBoxSize;
			}
			set
			{
				_axisBoxSize = value;
			}
		}

		public static Color QuoteForeColor
		{
			get
			{
				return quoteForeColor;
			}
			set
			{
				quoteForeColor = value;
			}
		}

		/// <summary>
		/// Indica se visualizzare gli assi sul synoptic in formato digitale (true) o con una semplice label (false)
		/// </summary>
		public static bool DigitalAxisFont
		{
			get
			{
				return _digitalAxisFont;
			}
			set
			{
				_digitalAxisFont = value;
			}
		}

		/// <summary>
		/// Password level of this page
		/// </summary>
		public int PasswordLevel
		{
			get
			{
				return _pswLevel;
			}
			set 
			{ 
				_pswLevel = value;
				// Kept in step with the diagram, which also takes this value in Init.
				digitalSynoptic1.PasswordLevel = _pswLevel;
			}
		}

		public bool SaveDevicesInList
		{
			get
			{
				return _saveDevicesInList;
			}
			set
			{
				_saveDevicesInList = value;
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Initialize the control with the machine and language to use.
		/// </summary>
		/// <param name="machine">machine to use</param>
		/// <param name="lang">language to use</param>
		/// <param name="mod">module</param>
		public void Init(Machine machine, TpaLanguage lang,  Module mod, int numDevices)
		{
			// Stored first because ReadFromRegistry and WriteToRegistry build the registry path
			// from mod and machine.
			this.machine = machine;
			this.mod = mod;
			Label label = null;
			LCDAxe axislcd = null;
			int pos;
			
			// Next free left offset for each synoptic line, starting at 2 px when a line is first
			// seen.
			IntHash posX = new IntHash();

			// The diagram gets the password level before its Init, and the handlers are attached
			// before ShowMachine loads the machine.
			digitalSynoptic1.PasswordLevel = _pswLevel;

			digitalSynoptic1.Init();

			digitalSynoptic1.DeviceDoubleClick+=new DigitalSynoptic.v2.DeviceDoubleClickManager(digitalSynoptic1_DevDoubleClick);
			digitalSynoptic1.DeviceChange+=new DigitalSynoptic.v2.DeviceChangeManager(digitalSynoptic1_DevChange);
			
			digitalSynoptic1.ShowMachine(machine);

			// Tracks the lowest bottom edge of any axis row, and the message rows start there; it
			// stays 2 when no axis is visible.
			pos = 2;

			foreach (Axis axis in machine.AxisArray)
			{
				if (axis.Visible)
				{
					AxisData axisData;

					if (_digitalAxisFont)
					{
						axislcd = new LCDAxe();
						axisData=new AxisData(axis, axislcd);
					}
					else
					{
						label = new Label();
						axisData=new AxisData(axis, label);
					}
					
					// MatrixLine is 1-based, so the axis goes into slot MatrixLine-1 of this
					// module's axis table in the owning Synoptic.
					synoptic.modHash[mod.modNum].axises[axis.MatrixLine-1]=axisData;
					
					// A ROTATIVE axis gets an AxisControl and any other type a StepAxisControl; each is
					// built hidden with its fields disabled and is shown later by a double click.
					if (axisData.axis.Type == CncAxis.AxisType.ROTATIVE)
					{
						AxisControl ac = new AxisControl(synoptic.synLang, axisData, mod);
						ac.Hide();
						axisData.plancetta = ac;
						axisData.enabled = false;
						ac.EnableFields(false);
					}
					else
					{
						StepAxisControl ac = new StepAxisControl(synoptic.synLang, axisData, mod);
						ac.Hide();
						axisData.plancetta = ac;
						axisData.enabled = false;
						ac.EnableFields(false);
					}

					if (! posX.ContainsKey(axis.SynLine))
					{
						posX.Add(axis.SynLine, 2);
					}
				
					if (_digitalAxisFont)
					{
						// Rows stack by SynLine with a 2 px gap, and boxes on the same line run
						// left to right, the same as in the label branch.
						axislcd.Top = 2 + (axis.SynLine -1) * (2 + axislcd.Height);
						axislcd.Left = posX[axis.SynLine];

						posX[axis.SynLine] = posX[axis.SynLine] + (axislcd.Width + 2);

						if (pos < 2 + axis.SynLine * (2 + axislcd.Height))
						{
							pos = 2 + axis.SynLine * (2 + axislcd.Height);
						}
					}
					else
					{
						label.Font = AxisFont;

						label.Text = axis.Name;
						
						label.BackColor = quoteBackColor;
						label.ForeColor = quoteForeColor;
						label.BorderStyle = BorderStyle.Fixed3D;
						label.TextAlign = ContentAlignment.MiddleLeft;
						label.Width = AxisBoxSize.Width;
						label.Height = AxisBoxSize.Height;

						// With a 94×17 box on SynLine 2, Top is 2+1×19=21, the first box sits at
						// Left 2 and the next at 98, and pos becomes 2+2×19=40.
						label.Top = 2 + (axis.SynLine -1) * (2 + AxisBoxSize.Height);
						label.Left = posX[axis.SynLine];

						posX[axis.SynLine] = posX[axis.SynLine] + (AxisBoxSize.Width + 2);

						if (pos < 2 + axis.SynLine * (2 + AxisBoxSize.Height))
						{
							pos = 2 + axis.SynLine * (2 + AxisBoxSize.Height);
						}
					}

					if (_digitalAxisFont)
					{
						this.panel.Controls.Add(axislcd);

						// The handler casts the sender back to LCDAxe or Label and reads the
						// AxisData from its Tag.
						axislcd.DoubleClick+=new EventHandler(axisLabel_DoubleClick);
					}
					else
					{
						this.panel.Controls.Add(label);

						label.DoubleClick+=new EventHandler(axisLabel_DoubleClick);
					}
				}
			}
	
			// Message rows sit directly under the axes, so with pos 40, row i has Top 40+14i.
			this.messLabels = new Label[machine.MessageRows];

			for (int i = 0; i < machine.MessageRows; i++)
			{
				label = new Label();
				this.panel.Controls.Add(label);

				label.BackColor = messBackColor;
				label.ForeColor = messForeColor;
				label.BorderStyle = BorderStyle.Fixed3D;
				label.TextAlign = ContentAlignment.MiddleLeft;
				label.Height = MESS_HEIGTH;
				label.Top = pos + i * MESS_HEIGTH;
				label.Left = 2;
				label.Anchor =  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
								
				messLabels[i] = label;

				label.DoubleClick+=new EventHandler(Mess_DoubleClick);

				// The interval is FlashingMessage in milliseconds; zero or less leaves the rows
				// steady.
				if (machine.FlashingMessage > 0 && _tmrMessage == null)
				{
					_tmrMessage = new Timer();
					_tmrMessage.Interval = machine.FlashingMessage;
					_tmrMessage.Tick+=new EventHandler(TmrMessage_Tick);
					_tmrMessage.Enabled = true;
				}
			}

			this.cycleLabels = new Label[machine.ErrorRows];
			
			for (int i=0; i<machine.ErrorRows; i++)
			{
				label = new Label();
				this.panel.Controls.Add(label);

				label.BackColor = cycleBackColor;
				label.ForeColor = cycleForeColor;
				label.BorderStyle = BorderStyle.Fixed3D;
				label.TextAlign = ContentAlignment.MiddleLeft;
				label.Height = MESS_HEIGTH;
				// Cycle-error rows follow all message rows: with pos 40 and 3 message rows, the
				// first error row has Top 40+42=82.
				label.Top = pos + machine.MessageRows * MESS_HEIGTH + i * MESS_HEIGTH;
				label.Left = 2;
				label.Anchor =  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

				cycleLabels[i] = label;
				
				label.DoubleClick+=new EventHandler(Cycle_DoubleClick);

				if (machine.FlashingErrCyc > 0 && _tmrErrCyc == null)
				{
					_tmrErrCyc = new Timer();
					_tmrErrCyc.Interval = machine.FlashingErrCyc;
					_tmrErrCyc.Tick+=new EventHandler(TmrErrCyc_Tick);
					_tmrErrCyc.Enabled = true;
				}
			}

			// Restores the saved splitter position now that mod and machine are known; the Load
			// handler does the same.
			ReadFromRegistry();
		}

		/// <summary>
		/// Clear all messages or errors
		/// </summary>
		/// <param name="type">type of message: message or errors  cycle</param>
		public void ClearAllErrors(Message.MessTypeEnum type)
		{
			// Sets the texts directly rather than through BeginInvoke, so it must run on the UI
			// thread; any other type does nothing.
			switch (type)
			{
				case Message.MessTypeEnum.Message:
					foreach (Label lbl in messLabels)
					{
						lbl.Text = "";
					}
					messList.Clear();
					break;
				case Message.MessTypeEnum.CycleError:
					foreach (Label lbl in cycleLabels)
					{
						lbl.Text = "";
					}
					cycleList.Clear();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Remove a message from the list by its ID
		/// </summary>
		public void RemoveMessage(int id)
		{
			// Matches are collected first because removing from an ArrayList while enumerating it
			// throws. Labels are not refreshed here; UpdateMessages must be called for the
			// affected row.
			ArrayList toRemove = new ArrayList();

			foreach (Message s in messList)
			{
				if (s.MessId == id)
				{
					toRemove.Add(s);
				}
			}

			foreach (Message s in toRemove)
			{
				messList.Remove(s);
			}
		}

		/// <summary>
		/// Remove a message from the list by its text
		/// </summary>
		public void RemoveMessage(string mess)
		{
			ArrayList toRemove = new ArrayList();
			foreach (Message s in messList)
			{
				// Compared case-insensitively by invariant upper-casing, and every matching entry
				// is removed.
				if (s.Mess.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals(mess.ToUpper(System.Globalization.CultureInfo.InvariantCulture)))
				{
					toRemove.Add(s);
				}
			}

			foreach (Message s in toRemove)
			{
				messList.Remove(s);
			}
		}

		/// <summary>
		/// Remove a cycle error from the list by its ID
		/// </summary>
		public void RemoveCycleErrors(int id)
		{
			// Same two-pass removal as for messages, and the labels are not refreshed here either.
			ArrayList toRemove = new ArrayList();

			foreach (Message s in cycleList)
			{
				if (s.MessId == id)
				{
					toRemove.Add(s);
				}
			}

			foreach (Message s in toRemove)
			{
				cycleList.Remove(s);
			}
		}


		/// <summary>
		/// Remove a cycle error from the list by its text 
		/// </summary>
		public void RemoveCycleErrors(string mess)
		{
			ArrayList toRemove = new ArrayList();
			foreach (Message s in cycleList)
			{
				if (s.Mess.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals(mess.ToUpper(System.Globalization.CultureInfo.InvariantCulture)))
				{
					toRemove.Add(s);
				}
			}

			foreach (Message s in toRemove)
			{
				cycleList.Remove(s);
			}
		}

		/// <summary>
		/// Update one of the messages
		/// </summary>
		/// <param name="pos">row to update</param>
		public void UpdateMessages(int pos)
		{
			// Out-of-range rows fall back to row 1, so 0 or MessageRows+1 both update the first
			// label.
			if (pos < 1 || pos > messLabels.Length)
			{
				pos = 1;
			}

			foreach (Message s in messList)
			{
				if (s.pos == pos)
				{
					// Only the first matching message is shown. BeginInvoke posts the change to
					// the label's UI thread and returns before it is applied.
					messLabels[pos-1].BeginInvoke(labelDelegate, new object [] {messLabels[pos-1], s.message});
					
					return;
				}
			}

			// A row with no message is blanked.
			messLabels[pos-1].BeginInvoke(labelDelegate, new object [] {messLabels[pos-1], ""});
		}

		/// <summary>
		/// Update one of the cycle errors
		/// </summary>
		/// <param name="pos">row to update</param>
		public void UpdateCycleErrors(int pos)
		{
			// Same fallback to row 1 as UpdateMessages.
			if (pos < 1 || pos > cycleLabels.Length)
			{
				pos = 1;
			}
			
			foreach (Message s in cycleList)
			{
				if (s.pos == pos)
				{
					cycleLabels[pos-1].BeginInvoke(labelDelegate, new object [] {cycleLabels[pos-1], s.message});
					
					return;
				}
			}

			cycleLabels[pos-1].BeginInvoke(labelDelegate, new object [] {cycleLabels[pos-1], ""});
		}

		/// <summary>
		/// Clear cycle errors
		/// </summary>
		/// <param name="pos">row to clear- "0" for all rows</param>
		public void ClearCycleErrors(int pos)
		{
			ArrayList toRemove = new ArrayList();

			// Row 0 empties the whole list and blanks every label.
			if (pos == 0)
			{
				cycleList.Clear();
				foreach(Label cycleLabel in cycleLabels)
				{
					cycleLabel.BeginInvoke(labelDelegate, new object [] {cycleLabel, ""});
				}
				return;
			}

			// Any other out-of-range value is treated as row 1, and row 1 is cleared.
			if (pos < 1 || pos > cycleLabels.Length)
			{
				pos = 1;
			}

			foreach (Message s in cycleList)
			{
				if (s.pos == pos)
				{
					toRemove.Add(s);
				}
			}

			foreach (Message s in toRemove)
			{
				cycleList.Remove(s);
			}
			
			cycleLabels[pos-1].BeginInvoke(labelDelegate, new object [] {cycleLabels[pos-1], ""});
		}

		/// <summary>
		/// Clear messages
		/// </summary>
		/// <param name="pos">row to clear - "0" for all rows</param>
		public void ClearMessages(int pos)
		{
			ArrayList toRemove = new ArrayList();

			if (pos == 0)
			{
				messList.Clear();
				foreach(Label messLabel in messLabels)
				{
					messLabel.BeginInvoke(labelDelegate, new object [] {messLabel, ""});
				}
				return;
			}

			// Same rules as ClearCycleErrors: 0 clears all rows, and other out-of-range values
			// clear row 1.
			if (pos < 1 || pos > messLabels.Length)
			{
				pos = 1;
			}

			foreach (Message s in messList)
			{
				if (s.pos == pos)
				{
					toRemove.Add(s);
				}
			}

			foreach (Message s in toRemove)
			{
				messList.Remove(s);
			}
						
			messLabels[pos-1].BeginInvoke(labelDelegate, new object [] {messLabels[pos-1], ""});
		}

		/// <summary>
		/// Open messages form from within the synoptic window
		/// </summary>
		public void openMess()
		{
			// Selects the dialog tab matching this page's tab, then toggles the radio button off
			// and on so its change event fires even if it was already checked. ShowDialog blocks
			// until the dialog closes.
			synoptic.messForm.tab.SelectedIndex = synoptic.tab.SelectedIndex;
			messPage.messageRb.Checked = false;
			messPage.messageRb.Checked = true;
			synoptic.messForm.ShowDialog(this.ParentForm);
		}

		/// <summary>
		/// Open cycle errors form from within the synoptic window
		/// </summary>
		public void openCyc()
		{
			synoptic.messForm.tab.SelectedIndex = synoptic.tab.SelectedIndex;
			messPage.cycleRb.Checked = false;
			messPage.cycleRb.Checked = true;
			synoptic.messForm.ShowDialog(this.ParentForm);
		}

		/// <summary>
		/// Open system errors form from within the synoptic window
		/// </summary>
		public void openSysErr()
		{
			synoptic.messForm.tab.SelectedIndex = synoptic.tab.SelectedIndex;
			messPage.systemRb.Checked = false;
			messPage.systemRb.Checked = true;

			synoptic.messForm.ShowDialog(this.ParentForm);
		}

		#region Disable devices view
		/// <summary>
		/// Hide the devices view and let the panel fill the page
		/// </summary>
		public void DisableDevicesView()
		{
			// Layout is suspended so hiding the diagram, removing the splitter and refilling the
			// panel happen in one pass.
			SuspendLayout();
			this.digitalSynoptic1.Visible=false;

			this.Controls.Remove(this.splitter1);

			this.panel.Dock=DockStyle.Fill;

			ResumeLayout(false);
		}
		#endregion
		#endregion

		#region private methods
		
		private static string readReg(RegistryKey key, string name, string def)
		{
			// Returns def when the key is null or the value is absent.
			if ((key != null) && (key.GetValue(name) != null))
				return key.GetValue(name).ToString();
			return def;
		}

		private void SetLabelTextMethod(Label lbl, string text)
		{
			lbl.Text = text;
		}

		/// <summary>
		/// Read saved position from the registry.
		/// </summary>
		private void ReadFromRegistry()
		{
			// CreateSubKey opens or creates each level, so the path always exists; there is one
			// key per module number and machine ID.
			RegistryKey key

				= Registry.CurrentUser.CreateSubKey(
						"Software\\T.P.A. S.p.A.\\Lister\\SynPage\\" + mod.modNum.ToString() + "\\" + machine.ID.ToString());

			// The default is three quarters of the page width, with integer division first:
			// 1072/4*3 = 804.
			int therefaults = this.Width / 4 * 3;

			string splitPos = readReg(key, "SplitPos", (therefaults).ToString());
			key.Close();
			this.splitter1.SplitPosition = int.Parse(splitPos);
		}

		/// <summary>
		/// Write current position in the registry.
		/// </summary>
		private void WriteToRegistry()
		{
			if (mod != null && machine != null)
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(
							"Software\\T.P.A. S.p.A.\\Lister\\SynPage\\" + mod.modNum.ToString() + "\\" + machine.ID.ToString());
		
				key.SetValue("SplitPos", this.splitter1.SplitPosition);
				key.Close();
			}
		}
		#endregion

		#region Handlers

		/// <summary>
		/// Needs Init to have run first, because the registry path uses mod and machine.
		/// </summary>
		private void SynopticPage_Load(object sender, EventArgs e)
		{
			ReadFromRegistry();
		}
		
		/// <summary>
		/// Manages panel resizing (ad right)
		/// </summary>
		private void panel_Resize(object sender, EventArgs e)
		{
			// Each row is 8 px narrower than the panel, which leaves room for the 2 px left margin
			// and the border.
			foreach (Label lbl in messLabels)
			{
				lbl.Width = this.panel.Width - 4 - 4;
				lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			}

			foreach (Label lbl in cycleLabels)
			{
				lbl.Width = this.panel.Width - 4 - 4;
				lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			}
		}
		
		/// <summary>
		/// Messages dialog box on double click
		/// </summary>
		private void Mess_DoubleClick (object sender, EventArgs e)
		{
			openMess();
		}

		/// <summary>
		/// Cycle errors dialog box on double click
		/// </summary>
		private void Cycle_DoubleClick(object sender, EventArgs e)
		{
			openCyc();
		}

		/// <summary>
		/// Open AxisPanel on double click on an axis label.
		/// </summary>
		private void axisLabel_DoubleClick(object sender, EventArgs e)
		{
			AxisData axis;
			if (_digitalAxisFont)
			{
				LCDAxe ax = (LCDAxe)sender;
				axis = (AxisData)ax.Tag;
			}
			else
			{
				Label lbl = (Label)sender;
				axis=(AxisData)lbl.Tag;
			}

			// Any password level of 1 or more opens the panel; the cast matches the control type
			// that Init chose from the axis type.
			if (synoptic.PasswordLevel >= 1)
			{
				if (axis.axis.Type == CncAxis.AxisType.ROTATIVE)
				{
					AxisControl ac = (AxisControl)axis.plancetta;
					ac.Show();
					ac.Activate();
				}
				else
				{
					StepAxisControl ac = (StepAxisControl)axis.plancetta;
					ac.Show();
					ac.Activate();
				}
			}
			else
			{
				MessageBox.Show(this.ParentForm, synoptic.synLang.GetMessage(6003), 
					synoptic.synLang.GetMessage(0),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Invia SendDeviceValue se il device ha un'associazione e se il livello di password corrente è superiore a quello del device
		/// </summary>
		private void digitalSynoptic1_DevDoubleClick(RalneVo.DBConf.v2.Device dev, bool val)
		{
			// A value is sent only for Notificable devices, and only when the Synoptic's password
			// level is at least the device's. If either check fails, a warning from the language
			// table is shown and nothing is sent.
			if (dev.Notificable)
			{
				if (synoptic.PasswordLevel >= dev.PassLevel)
				{
					// A double click toggles the device: val true sends 0 and val false sends 1,
					// addressed by the device's MatrixLine.
					double value = 0;
					if (val)
						value = 0;
					else 
						value = 1;
					mod.ipc.SendDeviceValue(dev.MatrixLine,value);
				}
				else
				{
					MessageBox.Show(this.ParentForm, synoptic.synLang.GetMessage(6003), 
						synoptic.synLang.GetMessage(0),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			else
			{
				MessageBox.Show(this.ParentForm, synoptic.synLang.GetMessage(6004), 
					synoptic.synLang.GetMessage(0),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
		}

		/// <summary>
		/// Invia SendDeviceValue se il device ha un'associazione e se il livello di password corrente è superiore a quello del device
		/// </summary>
		private void digitalSynoptic1_DevChange(RalneVo.DBConf.v2.Device dev, double val)
		{
			if (dev.Notificable)
			{
				if (synoptic.PasswordLevel >= dev.PassLevel)
				{
					// The value from the diagram is sent unchanged, after the same checks as the
					// double-click handler.
					mod.ipc.SendDeviceValue(dev.MatrixLine,val);
					
				}
				else
				{
					MessageBox.Show(this.ParentForm, synoptic.synLang.GetMessage(6003), 
						synoptic.synLang.GetMessage(0),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			else
			{
				MessageBox.Show(this.ParentForm, synoptic.synLang.GetMessage(6004), 
					synoptic.synLang.GetMessage(0),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
		}

		/// <summary>
		/// Manages flashing messages
		/// </summary>
		private void TmrMessage_Tick(object sender, EventArgs e)
		{
			foreach (Label msg in messLabels)
			{
				// Each tick swaps the fore colour between the configured colour and the back
				// colour, hiding the text every other tick; an interval of 500 gives half a second
				// shown and half a second hidden.
				msg.ForeColor = (msg.ForeColor == msg.BackColor) ? messForeColor : msg.BackColor;
			}
		}

		/// <summary>
		/// Manages flashing cycle errors
		/// </summary>
		private void TmrErrCyc_Tick(object sender, EventArgs e)
		{
			foreach (Label msg in cycleLabels)
			{
				// Same toggle for cycle errors, using cycleForeColor.
				msg.ForeColor = (msg.ForeColor == msg.BackColor) ? cycleForeColor : msg.BackColor;
			}
		}
		#endregion
	}
}
