/*
 * Describes one diagnostic item of a synoptic panel, and builds, places, paints and refreshes the
 * WinForms control that shows it. A caller sets the type with SetType, then calls Init to create
 * Image: a Dundas numeric gauge for analog, timer, counter and variable types, or an ImageBtn
 * check button for digital inputs, outputs and flags. The caller then fills msgMeasure with the
 * size of Message and calls Place to position the control inside a parent. Place also computes
 * XLbl/YLbl, where Paint later draws Message as text on the parent's surface rather than as a
 * control. UpdateValue copies the current reading from a shared value array into the control,
 * addressed by IndexIpc.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dundas.Gauges.WinControl;
using RalneVo.ClassLibraries;

namespace RalneVo.Synoptic.v2
{
	/// <summary>
	/// Layout results (XBtn, YBtn, XLbl, YLbl, XMax) are public fields that hold meaningful values
	/// only after Place has run.
	/// </summary>
	public class DiagnosticDevice
	{
		DeviceType _devType;		//tipo di device
		/// <summary>
		/// IndexIpc is read as one-based: UpdateValue reads devicesValue[IndexIpc - 1], so IndexIpc
		/// 3 selects element 2.
		/// </summary>
		public int IndexIpc				= -1;		//indice in array di comunicazione della Lib di comunicazione Iw/IpcMgr
		public int IndexGpl				= -1;		//indice in array DatiAttr.gplDevices
		public bool Visible				= true;		//indica se il device è visibile
		public bool ModifyPswHigh		= false;		//indica se il device è modificabile solo con Password
		public bool VisiblePswHigh		= false;		//indica se il device è visibile solo con Password
		/// <summary>
		/// NumDecimalDigit is used only by floating-point gauges; integer gauges (Counter,
		/// VariabileInt) are always built with 0 decimals, while NumDigit sets the total digits for
		/// both.
		/// </summary>
		public int NumDecimalDigit		= 2;
		public int NumDigit				= 8;
		public int ModifyLevel			= 0;		//level utente necessario per poterlo mdificare
		public int VisibleLevel			= 0;		//level utente necessario per vederlo
		/// <summary>
		/// Origins of the button or gauge and of the label, in parent coordinates, written by
		/// Place; XMax is the right edge the item needs, including a 5-pixel margin, and is
		/// compared against the parent width.
		/// </summary>
		public int XBtn;
		public int YBtn;
		public int XLbl;
		public int YLbl;
		public int XMax;
		/// <summary>
		/// Size of Message in the message font; it must be set before Place, which uses its Width
		/// and Height for the label offset and the fit test.
		/// </summary>
		public SizeF	msgMeasure;
		
		public string		Message;
		/// <summary>
		/// Null until Init, which assigns it only for the ten typed devices; for UnAssigned it
		/// keeps its previous value.
		/// </summary>
		public Control		Image;
		
		Font				_fontMsg;
		SolidBrush			_brushMsg;
		/// <summary>
		/// The font and brush are kept for Paint, and Init also gives the font to integer gauges.
		/// </summary>
		public DiagnosticDevice(Font f, SolidBrush br)
		{
			_fontMsg = f;
			_brushMsg = br;
		}

		public DeviceType TypeDevice
		{
			get	{ return _devType;	}
		}

		/// <summary>
		/// True for digital inputs, outputs and flags; the default branch also makes UnAssigned
		/// count as boolean, so Place handles it with the button layout.
		/// </summary>
		public bool IsBooleanDevice
		{
			get
			{
				switch (_devType)
				{
					case DeviceType.AnalogInput			:
					case DeviceType.AnalogOutput		:
					case DeviceType.Timer				:
					case DeviceType.Counter				:
					case DeviceType.VariabileFP			:
					case DeviceType.VariabileInt		:
						return false;
					case DeviceType.DigitalInput		:
					case DeviceType.DigitalOutput		:
					case DeviceType.FlagBit				:
					case DeviceType.FlagSwitch			:
					default								:
						return true;
				}
			}
		}

		/// <summary>
		/// Maps the configuration type name to DeviceType; matching is exact and case-sensitive,
		/// and any other string, including null, gives UnAssigned.
		/// </summary>
		public void SetType(string type)
		{
			switch(type)
			{
				case "InputDigital"			: _devType = DeviceType.DigitalInput;	break;
				case "OutputDigital"		: _devType = DeviceType.DigitalOutput;	break;
				case "InputAnalog"			: _devType = DeviceType.AnalogInput;	break;
				case "OutputAnalog"			: _devType = DeviceType.AnalogOutput;	break;
				case "Timer"				: _devType = DeviceType.Timer;			break;
				case "Counter"				: _devType = DeviceType.Counter;		break;
				case "FlagBit"				: _devType = DeviceType.FlagBit;		break;
				case "FlagSwitch"			: _devType = DeviceType.FlagSwitch;		break;
				case "FPVariable"			: _devType = DeviceType.VariabileFP;	break;
				case "IntVariable"			: _devType = DeviceType.VariabileInt;	break;
				default						: _devType = DeviceType.UnAssigned;		break;
			}
		}

		/// <summary>
		/// Chooses the layout by IsBooleanDevice: a label beside a button, or a label above a
		/// gauge. Returns false when the item does not fit the parent's width; in that case Image
		/// is hidden and detached.
		/// </summary>
		public bool Place(int xPlace, int yPlace, Control parent)
		{
			return this.IsBooleanDevice ? PlaceBooleanDev(xPlace, yPlace, parent) : PlaceFPDev(xPlace, yPlace, parent);
		}

		/// <summary>
		/// Draws the label only while Image is visible, so items hidden by Init or removed by Place
		/// show no text; the coordinates come from the last Place.
		/// </summary>
		internal void Paint(PaintEventArgs e)
		{
			if (Image.Visible)
				e.Graphics.DrawString(Message, _fontMsg, _brushMsg, XLbl, YLbl);
		}

		/// <summary>
		/// Builds Image for the current _devType at the size chosen by devSize, so SetType must run
		/// first. Every control gets Tag = this and dCtrl's MouseUp handler, so clicks on any
		/// device reach one shared handler that can read the device back from Tag.
		/// </summary>
		internal void Init(DeviceSize devSize, DiagnosticCtrl dCtrl)
		{

			switch (_devType)
			{
				//NumericIndicator
				case DeviceType.AnalogInput		:
				case DeviceType.AnalogOutput	:
				case DeviceType.Timer			:
				case DeviceType.VariabileFP		:
				{
					// Floating-point gauges use NumDecimalDigit decimals. Medium and Big share
					// 160x40, and a devSize outside the four cases keeps the 165x45 set in
					// CreateNumericBox.
					GaugeContainer gCont = CreateNumericBox(NumDecimalDigit, NumDigit);

					gCont.Tag = this;
					gCont.BackColor = Color.DimGray;
					gCont.MouseUp += new MouseEventHandler(dCtrl.ImageBtn_MouseUp);

					switch (devSize)
					{
						case DeviceSize.Little	: gCont.Size = new System.Drawing.Size(120,	20);	break;
						case DeviceSize.Medium	: gCont.Size = new System.Drawing.Size(160,	40);	break;
						case DeviceSize.Big		: gCont.Size = new System.Drawing.Size(160,	40);	break;
						case DeviceSize.VeryBig	: gCont.Size = new System.Drawing.Size(220,	60);	break;
					}

					Image = gCont;
				}
				break;
				//NumericIndicator for Int
				case DeviceType.Counter			:
				case DeviceType.VariabileInt	:
				{
					// Integer gauges get 0 decimals and, unlike the floating-point branch, also
					// take the message font.
					GaugeContainer gCont = CreateNumericBox(0, NumDigit);
					//per prevenire il bug dei gauge per cui il primo numero viene sempre aggiornato con ritardo
					gCont.Text = "0";

					gCont.Tag = this;
					gCont.BackColor = Color.DimGray;
					gCont.MouseUp += new MouseEventHandler(dCtrl.ImageBtn_MouseUp);

					switch (devSize)
					{
						case DeviceSize.Little	: gCont.Size = new System.Drawing.Size(120,	20);	gCont.Font = _fontMsg;	break;
						case DeviceSize.Medium	: gCont.Size = new System.Drawing.Size(160,	40);	gCont.Font = _fontMsg;	break;
						case DeviceSize.Big		: gCont.Size = new System.Drawing.Size(160,	40);	gCont.Font = _fontMsg;	break;
						case DeviceSize.VeryBig	: gCont.Size = new System.Drawing.Size(220,	60);	gCont.Font = _fontMsg;	break;
					}

					Image = gCont;
				}
				break;
				case DeviceType.DigitalInput	:
				{
					ImageBtn imgBtn = new ImageBtn();

					// Enabled follows dCtrl.IsReadOnly only for buttons; gauges stay enabled.
					// Unlike the other button branches, this one leaves IsStateButton at the
					// ImageBtn default.
					imgBtn.Enabled = !dCtrl.IsReadOnly;
					imgBtn.Tag = this;
					imgBtn.Text = Message;
					imgBtn.MouseUp += new MouseEventHandler(dCtrl.ImageBtn_MouseUp);
					
					// Each size pairs a square control with the resource of the same pixel size
					// (16, 32, 48 or 64); the pressed image differs by type: green for inputs, red
					// for outputs, ON for flags.
					switch (devSize)
					{
						case DeviceSize.Little	:
							imgBtn.Size = new System.Drawing.Size(16,	16);	
							imgBtn.ImageNormal = Properties.Resources.CheckOff_16x16;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_16x16;
							imgBtn.ImagePressed = Properties.Resources.CheckGreen_16x16;	
							break;
						case DeviceSize.Medium	: 
							imgBtn.Size = new System.Drawing.Size(32,	32);	
							imgBtn.ImageNormal = Properties.Resources.CheckOff_32x32;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_32x32;
							imgBtn.ImagePressed = Properties.Resources.CheckGreen_32x32;
							break;
						case DeviceSize.Big		: 
							imgBtn.Size = new System.Drawing.Size(48,	48);
							imgBtn.ImageNormal = Properties.Resources.CheckOff_48x48;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_48x48;
							imgBtn.ImagePressed = Properties.Resources.CheckGreen_48x48;
							
							break;
						case DeviceSize.VeryBig	: 
							imgBtn.Size = new System.Drawing.Size(64,	64);
							imgBtn.ImageNormal = Properties.Resources.CheckOff_64x64;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_64x64;
							imgBtn.ImagePressed = Properties.Resources.CheckGreen_64x64;
							break;

					}

					Image = imgBtn;
				}
				break;
				case DeviceType.DigitalOutput	:
				{
					ImageBtn imgBtn = new ImageBtn();

					imgBtn.IsStateButton = false;
					imgBtn.Enabled = !dCtrl.IsReadOnly;
					imgBtn.Tag = this;
					imgBtn.Text = Message;
					imgBtn.MouseUp += new MouseEventHandler(dCtrl.ImageBtn_MouseUp);
					
					switch (devSize)
					{
						case DeviceSize.Little	:
							imgBtn.Size = new System.Drawing.Size(16,	16);	
							imgBtn.ImageNormal = Properties.Resources.CheckOff_16x16;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_16x16;
							imgBtn.ImagePressed = Properties.Resources.Check_Red_16x16;	
							break;
						case DeviceSize.Medium	: 
							imgBtn.Size = new System.Drawing.Size(32,	32);	
							imgBtn.ImageNormal = Properties.Resources.CheckOff_32x32;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_32x32;
							imgBtn.ImagePressed = Properties.Resources.Check_Red_32x32;
							break;
						case DeviceSize.Big		: 
							imgBtn.Size = new System.Drawing.Size(48,	48);
							imgBtn.ImageNormal = Properties.Resources.CheckOff_48x48;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_48x48;
							imgBtn.ImagePressed = Properties.Resources.Check_Red_48x48;
							
							break;
						case DeviceSize.VeryBig	: 
							imgBtn.Size = new System.Drawing.Size(64,	64);
							imgBtn.ImageNormal = Properties.Resources.CheckOff_64x64;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_64x64;
							imgBtn.ImagePressed = Properties.Resources.Check_Red_64x64;
							break;

					}
					
					Image = imgBtn;
				}
				break;
				case DeviceType.FlagBit			:
				case DeviceType.FlagSwitch		:
				{
					ImageBtn imgBtn = new ImageBtn();

					imgBtn.IsStateButton = false;
					imgBtn.Enabled = !dCtrl.IsReadOnly;
					imgBtn.Tag = this;
					imgBtn.Text = Message;
					imgBtn.MouseUp += new MouseEventHandler(dCtrl.ImageBtn_MouseUp);
					
					switch (devSize)
					{
						case DeviceSize.Little	:
							imgBtn.Size = new System.Drawing.Size(16,	16);	
							imgBtn.ImageNormal = Properties.Resources.CheckOff_16x16;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_16x16;
							imgBtn.ImagePressed = Properties.Resources.CheckON_16x16;	
							break;
						case DeviceSize.Medium	: 
							imgBtn.Size = new System.Drawing.Size(32,	32);	
							imgBtn.ImageNormal = Properties.Resources.CheckOff_32x32;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_32x32;
							imgBtn.ImagePressed = Properties.Resources.CheckON_32x32;
							break;
						case DeviceSize.Big		: 
							imgBtn.Size = new System.Drawing.Size(48,	48);
							imgBtn.ImageNormal = Properties.Resources.CheckOff_48x48;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_48x48;
							imgBtn.ImagePressed = Properties.Resources.CheckON_48x48;
							
							break;
						case DeviceSize.VeryBig	: 
							imgBtn.Size = new System.Drawing.Size(64,	64);
							imgBtn.ImageNormal = Properties.Resources.CheckOff_64x64;
							imgBtn.ImageDisable = Properties.Resources.CheckOff_64x64;
							imgBtn.ImagePressed = Properties.Resources.CheckON_64x64;
							break;

					}
					
					Image = imgBtn;
				}
				break;
			}

			// Applies the configured Visible flag right after creation; Place applies it again
			// when it first adds the control to a parent.
			if (Image != null)
			{
				if (!Visible)
					Image.Visible = false;
			}
		}

		/// <summary>
		/// Skips hidden controls, so only visible items are refreshed. Each cast of Image matches
		/// the control Init built for the same type, so if _devType changes, Init must run again
		/// before UpdateValue.
		/// </summary>
		internal void UpdateValue(ref double[] devicesValue)
		{
			if (!Image.Visible)
				return;

			switch (_devType)
			{
				//NumericIndicator
				case DeviceType.AnalogInput		:
				case DeviceType.AnalogOutput	:
				case DeviceType.Timer			:
				case DeviceType.VariabileFP		:
				{
					GaugeContainer gCont = (GaugeContainer)Image;
					gCont.NumericIndicators[0].Value = devicesValue[IndexIpc - 1];
				}
				break;
				//NumericIndicator for Int
				case DeviceType.Counter			:
				case DeviceType.VariabileInt	:
				{
					GaugeContainer gCont = (GaugeContainer)Image;
					// The cast truncates toward zero: 2.9 shows as 2 and -2.9 shows as -2.
					gCont.NumericIndicators[0].Value = (int)devicesValue[IndexIpc - 1];
				}
				break;
				case DeviceType.DigitalInput	:
				case DeviceType.DigitalOutput	:
				case DeviceType.FlagBit			:
				case DeviceType.FlagSwitch		:
				{
					ImageBtn imgBtn = (ImageBtn)Image;
					// Truncation happens before the zero test, so 0.7 reads as not pressed, while
					// 1.0 or -1.0 read as pressed.
					imgBtn.IsPressed = ((int)devicesValue[IndexIpc - 1] == 0) ? false : true;
				}
				break;
			}
		}

		/// <summary>
		/// Builds a gauge container holding one numeric indicator and one input value named
		/// Default, with BeginInit/EndInit bracketing the setup so the settings are applied
		/// together. Place replaces Location, and Init replaces Size for the four DeviceSize
		/// values.
		/// </summary>
		private GaugeContainer CreateNumericBox(int decimalDigits, int totalDigits)
		{
			NumericIndicator		ni = new Dundas.Gauges.WinControl.NumericIndicator();
			InputValue				iv = new Dundas.Gauges.WinControl.InputValue();
			GaugeContainer			gCont = new Dundas.Gauges.WinControl.GaugeContainer();

			((System.ComponentModel.ISupportInitialize)(gCont)).BeginInit();
			gCont.BackColor = System.Drawing.Color.Transparent;
			
			gCont.BackFrame.FrameShape			= Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
			gCont.BackFrame.FrameStyle			= Dundas.Gauges.WinControl.BackFrameStyle.None;
			gCont.InternalBackgroundPaint		= false;
			gCont.Location						= new System.Drawing.Point(66, 117);
			gCont.Name							= "gaugeContainer1";
			ni.BackColor						= System.Drawing.Color.White;
			ni.BackGradientEndColor				= System.Drawing.Color.LightGray;
			ni.BorderColor						= System.Drawing.Color.White;
			ni.Decimals							= decimalDigits;
			ni.Digits							= totalDigits;
			ni.LedDimColor						= System.Drawing.Color.Empty;
			ni.Location.X						= 0F;
			ni.Location.Y						= 0F;
			ni.Name								= "Indicator1";
			ni.Parent							= "";
			ni.SeparatorColor					= System.Drawing.Color.LightGray;
			ni.ShowDecimalPoint					= true;
			ni.ShowSign							= Dundas.Gauges.WinControl.ShowSign.Both;
			ni.Size.Height						= 100F;
			ni.Size.Width						= 100F;
			ni.Value							= 367.12;
			
			gCont.NumericIndicators.Add(ni);
			
			gCont.Size							= new System.Drawing.Size(165,	45);
			gCont.TabIndex						= 1;
			iv.Name								= "Default";
			gCont.Values.Add(iv);
			((System.ComponentModel.ISupportInitialize)(gCont)).EndInit();

			return gCont;
		}

		/// <summary>
		/// Gauge layout: the label sits at (xPlace, yPlace) and the gauge directly below it, offset
		/// by the label height. XMax takes the wider of label and gauge plus 5 pixels. For xPlace
		/// 10, label width 80 and gauge width 160, XMax is max(95, 175) = 175, which fails in a
		/// parent 150 pixels wide.
		/// </summary>
		private bool PlaceFPDev(int xPlace, int yPlace, Control parent)
		{
			XBtn = xPlace;
			YBtn = yPlace + (int)msgMeasure.Height;
			XLbl = xPlace;
			YLbl = yPlace;
			
			XMax = System.Math.Max((XLbl + (int)msgMeasure.Width + 5), (XBtn + Image.Width + 5));

			if (XMax > parent.Width)
			{
				// A control that no longer fits is hidden and removed, so a later pass with a
				// wider parent can add it back through the else branch.
				if (parent.Controls.Contains(Image))
				{
					Image.Visible = false;
					parent.Controls.Remove(Image);
				}
				return false;
			}
			else
			{
				// Location is set before the control is added, so it appears in place; Visible is
				// copied only on the first add.
				Image.Location = new Point(XBtn, YBtn);
				if (!parent.Controls.Contains(Image))
				{
					Image.Visible = Visible;
					parent.Controls.Add(Image);
				}
			}
			return true;
		}

		/// <summary>
		/// Button layout: the button sits at (xPlace, yPlace), and the label sits 5 pixels to its
		/// right, centred vertically on it. For a 32-pixel button and a 14-pixel label, yAlign is
		/// (32 - 14) / 2 = 9. Integer division rounds toward zero, and yAlign becomes negative when
		/// the label is taller than the button.
		/// </summary>
		private bool PlaceBooleanDev(int xPlace, int yPlace, Control parent)
		{
			int yAlign;

			// The size read here is written back after the control is added, keeping the size set
			// in Init whatever the parent did on add.
			int width = Image.Width;
			int height = Image.Height;

			yAlign = (Image.Height - (int)msgMeasure.Height) / 2;

			XBtn = xPlace;
			YBtn = yPlace;
			XLbl = xPlace + Image.Width + 5;
			YLbl = yPlace + yAlign;
				
			XMax = XLbl + (int)msgMeasure.Width + 5;

			if (XMax > parent.Width)
			{
				if (parent.Controls.Contains(Image))
				{
					Image.Visible = false;
					parent.Controls.Remove(Image);
				}
				return false;
			}
			else
			{
				if (!parent.Controls.Contains(Image))
				{
					Image.Visible = Visible;
					parent.Controls.Add(Image);
				}

				Image.Location = new Point(XBtn, YBtn);
				Image.Size = new System.Drawing.Size(width, height);
			}

			return true;
		}

		/// <summary>
		/// True only for the four digital and flag types; unlike IsBooleanDevice, which has a
		/// default branch, it gives false for UnAssigned.
		/// </summary>
		internal bool IsBinaryObj()
		{
			return (TypeDevice == DeviceType.DigitalInput ||
					TypeDevice == DeviceType.DigitalOutput ||
					TypeDevice == DeviceType.FlagSwitch ||
					TypeDevice == DeviceType.FlagBit);
		}
	}
}
