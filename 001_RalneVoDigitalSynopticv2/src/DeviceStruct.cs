/*
 * Builds and drives the Windows Forms controls that show one configured device on a synoptic
 * panel: a type icon, a status icon or value control chosen by DeviceType, and a text label. The
 * constructor creates only the controls the chosen type needs, and every later property and method
 * switches on the same type to reach them. Value and On move data between the device and its
 * control, using the _inModify and _onValueChange flags so a user's drag wins over incoming values
 * and programmatic updates raise no change event. In configuring mode the controls start
 * drag-and-drop with the instance itself as the IDataObject, which exposes the bound device under
 * one string format.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalneVo.Controls;

namespace RalneVo.DigitalSynoptic.v2
{
	/// <summary>
	/// Descrizione di riepilogo per DeviceStruct.
	/// </summary>
	public class DeviceStruct : IDataObject
	{
		/// <summary>
		/// Selects which value control the device gets. LED shares the numeric value 0 with
		/// standardDevice, so every switch case written for standardDevice also handles LED.
		/// </summary>
		public enum DeviceType
		{
			standardDevice =		0,
			LED =					standardDevice,
			gplUpDownDevice	=		1,
			gplVariableDevice =		2,
			gplTrackDevice	=		3,
			gplCheckBoxDevice =		4,
			imageDevice		=		5,
			gplProgressBar	=		6
		}
		//
		public delegate void DeviceDragDropEventHandler(RalneVo.DBConf.v2.Device drop);
		/// <summary>
		/// The bool passed is true when the cursor is over the upper half of the label being
		/// dragged over.
		/// </summary>
		public delegate void DeviceDragOverEventHandler(DeviceStruct devStruct, bool up);
		public delegate void DeviceDragStartEventHandler(DeviceStruct devStruct);

		/// <summary>
		/// Set once from the constructor argument; it decides whether mouse-down starts a drag and
		/// whether the label accepts drops.
		/// </summary>
		private bool _conf;
		/// <summary>
		/// True from mouse-down on the trackbar until mouse-up or focus loss; while set, the Value
		/// setter leaves the up-down, edit box, trackbar and progress bar alone, so a thumb being
		/// dragged is not moved by incoming data.
		/// </summary>
		private bool _inModify;
		private bool _notificable;
		/// <summary>
		/// True only while the Value setter writes to a control, so the control's change handlers
		/// do not echo that programmatic write back through DeviceChange.
		/// </summary>
		private bool _onValueChange;
		private RalneVo.DBConf.v2.Device dev;
		private bool on;
		private DeviceType _type;
		/// <summary>
		/// Static and shared by every instance, and read only when a trackbar is constructed, so
		/// changing it affects only trackbars created afterwards.
		/// </summary>
		private static System.Drawing.Color trackBarColor = SystemColors.Control;
		private System.Windows.Forms.ToolTip _toolTip;
		public System.Windows.Forms.PictureBox iconType;
		public System.Windows.Forms.PictureBox iconStatus;
		public System.Windows.Forms.Label deviceText;
		public System.Drawing.Image iconStatusOn;
		public System.Drawing.Image iconStatusOff;
		public VariableNumericUpDown _upDown;
		public System.Windows.Forms.TrackBar _trackBar;
		public VariableEditBox _editBox;
		public System.Windows.Forms.CheckBox _checkBox;
		public System.Windows.Forms.ProgressBar _progressBar;

		//---------------------------------------------------------------
		public DeviceStruct(bool configuring, System.Drawing.Font font, DeviceType type)
		{
			// Only the fields for the chosen type are assigned; the other value-control fields
			// stay null. That is why the layout, value and tooltip code below checks them or
			// switches on the type before touching them.
			_conf = configuring;
			_type = type;
			//
			switch(_type){
				case DeviceType.gplUpDownDevice:
					//Instazia controllo gplUpDownDevice
					_upDown = new VariableNumericUpDown();
					//Imposta font
					_upDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					_upDown.Location = new System.Drawing.Point(0, 0);
					_upDown.Size = new System.Drawing.Size(60, 20);
					// The int-array decimal constructor takes low, middle and high 32-bit words
					// plus a flags word, so this is 0, the maximum below is 1,000,000, and the
					// minimum, whose flags word has only the sign bit set, is -1,000,000.
					_upDown.Value = new decimal(new int[] {0,0,0,0});
					_upDown.Maximum = new decimal(new int[] {1000000,0,0,0});
					_upDown.Minimum = new decimal(new int[] {1000000,0,0,-2147483648});
					_upDown.ValueChanged += new EventHandler(numericUpDown_ValueChanged);;
					break;
				case DeviceType.gplVariableDevice:
					//Instazia controllo gplVariableDevice
					_editBox = new VariableEditBox();
					_editBox.Location = new System.Drawing.Point(0, 0);
					_editBox.Size = new System.Drawing.Size(60, 20);
					_editBox.ContentType = RalneVo.Controls.EditBoxContentType.Float;
					_editBox.DecimalDigits = -1;
					_editBox.Text = "0";
					// Add the event handler for parameter.
					_editBox.ValueChanged += new EventHandler(editBox_ValueChanged);
					break;
				case DeviceType.gplTrackDevice:
					//Instazia controllo gplTrackDevice
					_trackBar = new System.Windows.Forms.TrackBar();
					// AutoSize is turned off so the fixed 81x15 size below sticks instead of the
					// trackbar choosing its own height.
					_trackBar.AutoSize = false;
					_trackBar.BackColor = trackBarColor;
					_trackBar.Location = new System.Drawing.Point(0, 0);
					_trackBar.Maximum = 100;
					_trackBar.Size = new System.Drawing.Size(81, 15);
					_trackBar.TickFrequency = 5;
					// Add the event handler for parameter.
					_trackBar.Scroll += new EventHandler(trackBar_Scroll);
					// Mouse-down and mouse-up/focus-loss bracket a user drag by setting and
					// clearing _inModify.
					_trackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(_trackBar_MouseDown);
					_trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(_trackBar_MouseUp);
					_trackBar.LostFocus += new System.EventHandler(_trackBar_LostFocus);
					break;
				case DeviceType.gplCheckBoxDevice:
					//Instazia controllo gplCheckBoxDevice
					_checkBox = new System.Windows.Forms.CheckBox();
					//Imposta font
					_checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					_checkBox.Location = new System.Drawing.Point(0, 0);
					_checkBox.AutoSize = true;
					_checkBox.CheckedChanged += new EventHandler(_checkBox_CheckedChanged);
					_checkBox.LostFocus += new System.EventHandler(_checkBox_LostFocus);
					break;
				case DeviceType.gplProgressBar:
					//Instazia controllo gplProgressBar
					_progressBar = new System.Windows.Forms.ProgressBar();
					_progressBar.AutoSize = false;
					_progressBar.Location = new System.Drawing.Point(0, 0);
					_progressBar.Maximum = 100;
					_progressBar.Size = new System.Drawing.Size(81, 15);
					break;
			}
			// Image and progress-bar devices get no type icon, so iconType stays null for them.
			if (_type != DeviceType.imageDevice && _type != DeviceType.gplProgressBar)
			{
				iconType = new System.Windows.Forms.PictureBox();
				iconType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
				// The drag handler is attached only while configuring; double-click is attached in
				// both modes.
				if (_conf) {iconType.MouseDown += new System.Windows.Forms.MouseEventHandler(deviceMouseDown);}
				iconType.DoubleClick += new System.EventHandler(deviceDoubleClick);
			}
			//
			if (_type == DeviceType.standardDevice || _type == DeviceType.imageDevice)
			{
				iconStatus = new System.Windows.Forms.PictureBox();
				iconStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
				if (_conf) {iconStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(deviceMouseDown);}
				iconStatus.DoubleClick += new System.EventHandler(deviceDoubleClick);
			}
			//
			deviceText = new System.Windows.Forms.Label();
			deviceText.Font = font;
			deviceText.AutoSize = true;
			//
			if (_conf)
			{
				// While configuring, the label is the only drop target, so reordering works by
				// dropping onto another device's text.
				deviceText.AllowDrop = true;
				deviceText.MouseDown += new System.Windows.Forms.MouseEventHandler(deviceMouseDown);
				deviceText.DragEnter += new System.Windows.Forms.DragEventHandler(deviceDragEnter);
				deviceText.DragOver += new System.Windows.Forms.DragEventHandler(deviceDragOver);
				deviceText.DragDrop += new System.Windows.Forms.DragEventHandler(deviceDragDrop);
			}
			deviceText.DoubleClick += new System.EventHandler(deviceDoubleClick);
			// Created here because the Visible setter posts it through BeginInvoke.
			PutVisibleDel = new PutVisible(ApplyCurrentVisibility);
		}

		/// <summary>
		/// The argument is ignored: the queued call applies whatever _visible holds when it runs,
		/// so if Visible is set back to false before the posted call executes, the later state
		/// wins.
		/// </summary>
		private void ApplyCurrentVisibility(bool value)
		{
			ApplyVisibilityDevice(_visible);
		}
		
		private void _trackBar_LostFocus(object sender, System.EventArgs e)
		{
			EndModify();
		}
		
		private void _trackBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EndModify();
		}
		
		private void _trackBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			BeginModify();
		}

		private void _checkBox_LostFocus(object sender, System.EventArgs e)
		{
			EndModify();
		}

		private void _checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checkbox changes reach DeviceChange only when the user caused them; the Value setter
			// raises _onValueChange around its own writes.
			if (DeviceChangeEvent != null && !_onValueChange)
			{
				DeviceChangeEvent(dev, Value);
			}
		}
		
		//---------------------------------------------------------------
		private delegate void PutVisible(bool visible);
		private PutVisible PutVisibleDel;
		
		/// <summary>
		/// Shows or hides the label, the type icon if present, and the one control that belongs to
		/// this type.
		/// </summary>
		private void ApplyVisibilityDevice(bool value)
		{
			deviceText.Visible = value;
			if (iconType != null)
			{
				iconType.Visible = value;
			}
			switch(Type)
			{
				case DeviceType.standardDevice:
					iconStatus.Visible = value;
					break;
				case DeviceType.gplVariableDevice:
					_editBox.Visible = value;
					break;
				case DeviceType.gplUpDownDevice:
					_upDown.Visible = value;
					break;
				case DeviceType.gplTrackDevice:
					_trackBar.Visible = value;
					break;
				case DeviceType.gplCheckBoxDevice:
					_checkBox.Visible = value;
					break;
				case DeviceType.imageDevice:
					iconStatus.Visible = value;
					break;
				case DeviceType.gplProgressBar:
					_progressBar.Visible = value;
					break;
			}
		}
		
		public static System.Drawing.Color TrackBarColor
		{
			get
			{
				return (trackBarColor);
			}

			set
			{
				trackBarColor = value;
			}
		}

		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				// Becoming visible from hidden is queued on the label's message loop with
				// BeginInvoke, so it happens asynchronously; hiding, or setting the same value
				// again, is applied at once. _visible is updated right away in both cases, which
				// is what the queued call reads.
				if ((value == true) && (_visible == false))
				{
					deviceText.BeginInvoke(PutVisibleDel, new object[] {value});
				}
				else
				{
					ApplyVisibilityDevice(value);
				}
				_visible = value;
			}
		}
		private bool _visible = true;

		//---------------------------------------------------------------
		public bool Notificable
		{
			get{return _notificable;}
			set
			{
				// Only the edit box and up-down receive the flag itself; trackbar and checkbox are
				// enabled or disabled by it; other types just store it.
				_notificable = value;
				switch(Type)
				{
					case DeviceType.gplVariableDevice:
						_editBox.Notificable = _notificable;
						break;
					case DeviceType.gplUpDownDevice:
						_upDown.Notificable = _notificable;
						break;
					case DeviceType.gplTrackDevice:
						_trackBar.Enabled = _notificable;
						break;
					case DeviceType.gplCheckBoxDevice:
						_checkBox.Enabled = _notificable;
						break;
				}
			}
		}
		//
		public RalneVo.DBConf.v2.Device Device
		{
			set
			{
				// Each control's Tag gets the device so code that only has the sender control can
				// find the device. The value must not be null, because its Notificable is read
				// immediately.
				dev = value;
				if (iconType != null)
				{
					iconType.Tag = dev;
				}
				if (iconStatus != null)
				{
					iconStatus.Tag = dev;
				}
				deviceText.Tag = dev;
				Notificable = dev.Notificable;
			}
			get
			{
				return dev;
			}
		}
		//
		public bool On
		{
			get
			{
				return on;
			}
			set
			{
				// Types with a status icon swap images; the image is also assigned when none is
				// set yet, so the first assignment shows the off image even when the value equals
				// the default false.
				if (iconStatus != null)
				{
					if (value != on || iconStatus.Image == null)
					{
						on = value;
						iconStatus.Image = (on)? iconStatusOn: iconStatusOff;
					}
				}
				else
				{
					// Value-control types show the on state by painting the control in the
					// highlight colours instead.
					on = value;
					switch(_type)
					{
						case DeviceType.gplUpDownDevice:
							if (_upDown != null)
							{
								_upDown.BackColor = (on)? SystemColors.Highlight: SystemColors.Window;
								_upDown.ForeColor = (on)? SystemColors.HighlightText: SystemColors.WindowText;
							}
							break;
						case DeviceType.gplVariableDevice:
							if (_editBox != null)
							{
								_editBox.BackColor = (on)? SystemColors.Highlight: SystemColors.Window;
								_editBox.ForeColor = (on)? SystemColors.HighlightText: SystemColors.WindowText;
							}
							break;
						case DeviceType.gplTrackDevice:
							if (_trackBar != null)
							{
								_trackBar.BackColor = (on)? SystemColors.Highlight: SystemColors.Control;
							}
							break;
						case DeviceType.gplCheckBoxDevice:
							if (_checkBox != null)
							{
								_checkBox.BackColor = (on)? SystemColors.Highlight: SystemColors.Window;
								_checkBox.ForeColor = (on)? SystemColors.HighlightText: SystemColors.WindowText;
							}
							break;
					}
				}
			}
		}
		//
		public DeviceType Type
		{
			get
			{
				return _type;
			}
		}
		//
		public double Value
		{
			get
			{
				// Boolean states come back as 1 or 0, and the other controls return their current
				// number; a missing control gives 0.
				switch(_type)
				{
					case DeviceType.standardDevice:
						return Convert.ToDouble(on);
					case DeviceType.gplUpDownDevice:
						if (_upDown != null)
						{
							return Convert.ToDouble(_upDown.Value);
						}
						return 0;
					case DeviceType.gplVariableDevice:
						// An empty box or a lone minus sign, as while typing a negative number,
						// reads as 0 instead of being passed to the string-to-double conversion.
						if (_editBox != null && _editBox.Text != "" && _editBox.Text != "-")
						{
							return(ClassLibraries.Conversion.StringToDouble(_editBox.Text));
						}
						return 0;
					case DeviceType.gplTrackDevice:
						if (_trackBar != null)
						{
							return _trackBar.Value;
						}
						return 0;
					case DeviceType.gplCheckBoxDevice:
						if (_checkBox != null)
						{
							return Convert.ToDouble(_checkBox.Checked);
						}
						return 0;
					case DeviceType.imageDevice:
						return Convert.ToDouble(on);
					case DeviceType.gplProgressBar:
						if (_progressBar != null)
						{
							return _progressBar.Value;
						}
						return 0;
				}
				return 0;
			}
			set
			{
				// Each branch writes only when the new value differs from what the control shows,
				// and most branches also skip while the user is dragging (_inModify).
				switch(_type)
				{
					case DeviceType.standardDevice:
						// Convert.ToBoolean treats any non-zero double as true, so 0.5 switches
						// the LED on and only 0 switches it off.
						if (Convert.ToBoolean(value) != on)
						{
							On = Convert.ToBoolean(value);
						}
						break;
					case DeviceType.gplUpDownDevice:
						if (_upDown != null && !_inModify && _upDown.Value != (decimal)value)
						{
							// The write is wrapped in SetOnValueChange/ResetOnValueChange so the
							// control's ValueChanged handler sees _onValueChange and does not
							// raise DeviceChange.
							SetOnValueChange();
							_upDown.Value = (decimal) value;
							ResetOnValueChange();
						}
						break;
					case DeviceType.gplVariableDevice:
						if (_editBox != null && !_inModify && (double)_editBox.Value != value)
						{
							SetOnValueChange();
							_editBox.Value = value;
							ResetOnValueChange();
						}
						break;
					case DeviceType.gplTrackDevice:
						// The cast truncates toward zero, so 42.9 shows as 42 and the comparison
						// uses 42.
						if (_trackBar != null && !_inModify && _trackBar.Value != (int)value)
						{
							SetOnValueChange();
							_trackBar.Value = (int)value;
							ResetOnValueChange();
							if (_toolTip != null)
							{
								//ToolTop DataValue
								_toolTip.SetToolTip(_trackBar, _trackBar.Value.ToString());
							}
						}
						break;
					case DeviceType.gplCheckBoxDevice:
						// The checkbox branch does not look at _inModify, so it updates even while
						// a user interaction is marked.
						if (_checkBox != null && Convert.ToBoolean(value) != _checkBox.Checked)
						{
							SetOnValueChange();
							_checkBox.CheckState = (Convert.ToBoolean(value)? CheckState.Checked: CheckState.Unchecked);
							ResetOnValueChange();
						}
						break;
					case DeviceType.imageDevice:
						if (Convert.ToBoolean(value) != on)
						{
							On = Convert.ToBoolean(value);
						}
						break;
					case DeviceType.gplProgressBar:
						// The tooltip, when one is set, is refreshed to show the new whole-number
						// value.
						if (_progressBar != null && !_inModify && _progressBar.Value != (int) value)
						{
							SetOnValueChange();
							_progressBar.Value = (int)value;
							ResetOnValueChange();
							if (_toolTip != null)
							{
								_toolTip.SetToolTip(_progressBar, _progressBar.Value.ToString());
							}
						}
						break;
				}
			}
		}
		//
		public int DeviceHeight
		{
			get
			{
				// The row's height is the tallest of its parts, because Location puts them all on
				// the same top edge; for example icon 16, up-down 20 and label 13 give 20.
				switch(_type)
				{
					case DeviceType.standardDevice:
						if (iconType != null && deviceText != null && iconStatus != null)
						{
							return Math.Max(iconType.Size.Height, Math.Max(iconStatus.Size.Height, deviceText.Height));
						}
						break;
					case DeviceType.gplUpDownDevice:
						if (iconType != null && deviceText != null && _upDown != null)
						{
							return Math.Max(iconType.Size.Height, Math.Max(_upDown.Height, deviceText.Height));
						}
						break;
					case DeviceType.gplVariableDevice:
						if (iconType != null && deviceText != null && _editBox != null)
						{
							return Math.Max(iconType.Size.Height, Math.Max(_editBox.Height, deviceText.Height));
						}
						break;
					case DeviceType.gplTrackDevice:
						if (iconType != null && deviceText != null && _trackBar != null)
						{
							return Math.Max(iconType.Size.Height, Math.Max(_trackBar.Height, deviceText.Height));
						}
						break;
					case DeviceType.gplCheckBoxDevice:
						if (iconType != null && _checkBox != null)
						{
							return Math.Max(iconType.Size.Height, Math.Max(_checkBox.Height, deviceText.Height));
						}
						break;
					case DeviceType.imageDevice:
						if (iconStatusOn != null && deviceText != null)
						{
							return Math.Max(iconStatusOn.Size.Height, deviceText.Height);
						}
						break;
					case DeviceType.gplProgressBar:
						if (_progressBar != null && deviceText != null )
						{
							// Only the label's height counts for a progress bar, even though the
							// bar itself is 15 high.
							return deviceText.Height;
						}
						break;
				}
				return 0;
			}
		}
		//
		public int DeviceWidth
		{
			get
			{
				// Parts sit side by side, so the width is their sum; for example icon 16 + up-down
				// 60 + label 40 = 116. Missing controls give 0.
				switch(_type)
				{
					case DeviceType.standardDevice:
						if (iconType != null && deviceText != null && iconStatus != null)
						{
							return (iconType.Size.Width + iconStatus.Size.Width + deviceText.Width);
						}
						break;
					case DeviceType.gplUpDownDevice:
						if (iconType != null && deviceText != null && _upDown != null)
						{
							return (iconType.Size.Width + _upDown.Width + deviceText.Width);
						}
						break;
					case DeviceType.gplVariableDevice:
						if (iconType != null && deviceText != null && _editBox != null)
						{
							return (iconType.Size.Width + _editBox.Width + deviceText.Width);
						}
						break;
					case DeviceType.gplTrackDevice:
						if (iconType != null && deviceText != null && _trackBar != null)
						{
							return (iconType.Size.Width + _trackBar.Width + deviceText.Width);
						}
						break;
					case DeviceType.gplCheckBoxDevice:
						if (iconType != null && deviceText != null && _checkBox != null)
						{
							return (iconType.Size.Width + _checkBox.Width + deviceText.Width);
						}
						break;
					case DeviceType.imageDevice:
						if (iconStatusOn != null && deviceText != null)
						{
							return (iconStatusOn.Width + deviceText.Width);
						}
						break;
					case DeviceType.gplProgressBar:
						if (deviceText != null && _progressBar != null)
						{
							return _progressBar.Width + deviceText.Width;
						}
						break;
				}
				return 0;
			}
		}
		//
		public System.Drawing.Point Location
		{
			set
			{
				// Places the parts left to right from the given point, in the same order and
				// widths that DeviceWidth adds up.
				switch(_type)
				{
					case DeviceType.standardDevice:
						if (iconType != null && deviceText != null && iconStatus != null)
						{
							iconType.Left = value.X;
							iconType.Top = value.Y;
							iconStatus.Left = value.X + iconType.Size.Width;
							iconStatus.Top = value.Y;
							deviceText.Left = value.X + iconType.Size.Width + iconStatus.Size.Width;
							deviceText.Top = value.Y;
						}
						break;
					case DeviceType.gplUpDownDevice:
						if (iconType != null && deviceText != null && _upDown != null)
						{
							iconType.Left = value.X;
							iconType.Top = value.Y;
							_upDown.Left = value.X + iconType.Size.Width;
							_upDown.Top = value.Y;
							deviceText.Left = value.X + iconType.Size.Width + _upDown.Width;
							deviceText.Top = value.Y;
						}
						break;
					case DeviceType.gplVariableDevice:
						if (iconType != null && deviceText != null && _editBox != null)
						{
							iconType.Left = value.X;
							iconType.Top = value.Y;
							_editBox.Left = value.X + iconType.Size.Width;
							_editBox.Top = value.Y;
							deviceText.Left = value.X + iconType.Size.Width + _editBox.Width;
							deviceText.Top = value.Y;
						}
						break;
					case DeviceType.gplTrackDevice:
						if (iconType != null && deviceText != null && _trackBar != null)
						{
							iconType.Left = value.X;
							iconType.Top = value.Y;
							_trackBar.Left = value.X + iconType.Size.Width;
							_trackBar.Top = value.Y;
							deviceText.Left = value.X + iconType.Size.Width + _trackBar.Width;
							deviceText.Top = value.Y;
						}
						break;
					case DeviceType.gplCheckBoxDevice:
						if (iconType != null && _checkBox != null)
						{
							iconType.Left = value.X;
							iconType.Top = value.Y;
							_checkBox.Left = value.X + iconType.Size.Width;
							_checkBox.Top = value.Y;
							deviceText.Left = value.X + iconType.Size.Width + _checkBox.Width;
							deviceText.Top = value.Y;
						}
						break;
					case DeviceType.imageDevice:
						if (iconStatus != null && deviceText != null)
						{
							iconStatus.Left = value.X;
							iconStatus.Top = value.Y;
							// The label is centred vertically against the on image: an image 32
							// high and a label 13 high give (32 - 13) / 2 = 9 with integer
							// division.
							deviceText.Left = value.X + iconStatusOn.Size.Width;
							deviceText.Top = value.Y + (iconStatusOn.Size.Height - deviceText.Height) / 2;
						}
						break;
					case DeviceType.gplProgressBar:
						if (deviceText != null && _progressBar != null )
						{
							_progressBar.Left = value.X;
							_progressBar.Top = value.Y;
							deviceText.Left = value.X + _progressBar.Width;
							deviceText.Top = value.Y;
						}
						break;
				}
			}
		}
		//
		private void deviceMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// Highlights the whole device while it is being dragged.
			if (iconType != null)
			{
				iconType.BackColor = SystemColors.Highlight;
			}
			if (iconStatus != null)
			{
				iconStatus.BackColor = SystemColors.Highlight;
			}
			deviceText.BackColor = SystemColors.Highlight;
			deviceText.ForeColor = SystemColors.HighlightText;
			// Listeners are told before the drag starts; DoDragDrop then blocks until the drop or
			// cancel, and only after that are the colours reset. The instance itself is the drag
			// data, through its IDataObject members below.
			OnDeviceDragStart(); 
			((Control) sender).DoDragDrop(this, DragDropEffects.Move);
			if (iconType != null)
			{
				iconType.ResetBackColor();
			}
			if (iconStatus != null)
			{
				iconStatus.ResetBackColor();
			}
			deviceText.ResetBackColor();
			deviceText.ResetForeColor();

		}
		//
		private void deviceDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{

			// A move is allowed only when the data offers the device format string that
			// DeviceStruct's own GetFormats reports.
			if (e.Data.GetDataPresent("RalneVo.DBConf.Device"))
			{
				e.Effect = DragDropEffects.Move;
			}
		}
		//
		private void deviceDragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{

			bool ris = false;
			// Cursor.Position is in screen coordinates, so it is converted to label coordinates
			// first; with a 13-pixel label, Y below 6 counts as the upper half.
			if (deviceText.PointToClient(Cursor.Position).Y < deviceText.Height / 2)
			{
				ris = true;
			}
			OnDeviceDragOver(ris);
		}
		//
		private void deviceDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The dropped device comes from the dragged object's data, not from this instance's
			// dev, and is passed on unchanged.
			RalneVo.DBConf.v2.Device drop = (RalneVo.DBConf.v2.Device)(e.Data.GetData("RalneVo.DBConf.Device"));
			OnDeviceDragDrop(drop);
		}
		//
		private void deviceDoubleClick(object sender, System.EventArgs e)
		{
			if (DeviceDoubleClickEvent != null)
			{
				// The current on state is sent with the device, for every type.
				DeviceDoubleClickEvent(dev, on);
			}
		}
		//
		private void trackBar_Scroll(object sender, System.EventArgs e)
		{
			// Shows the thumb's new value as the tooltip while the user scrolls.
			if (_toolTip != null)
			{
				//ToolTop DataValue
				_toolTip.SetToolTip(_trackBar, _trackBar.Value.ToString());
			}
			if (DeviceChangeEvent != null && !_onValueChange)
			{
				DeviceChangeEvent(dev, Value);
			}
		}
		//
		private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (DeviceChangeEvent != null && !_onValueChange)
			{
				DeviceChangeEvent(dev, Value);
			}
		}
		//
		private void editBox_ValueChanged(object sender, System.EventArgs e)
		{
			if (DeviceChangeEvent != null && !_onValueChange)
			{
				DeviceChangeEvent(dev, Value);
			}
		}
		//
		private DeviceDoubleClickManager DeviceDoubleClickEvent;
		/// <summary>
		/// The add and remove accessors just combine into the private delegate field, which the
		/// handlers above invoke after checking for null.
		/// </summary>
		public event DeviceDoubleClickManager DeviceDoubleClick
		{
			add
			{
				DeviceDoubleClickEvent += value;
			}
			remove
			{
				DeviceDoubleClickEvent -= value;
			}
		}
		//
		private DeviceChangeManager DeviceChangeEvent;
		public event DeviceChangeManager DeviceChange
		{
			add
			{
				DeviceChangeEvent += value;
			}
			remove
			{
				DeviceChangeEvent -= value;
			}
		}
		//
		private DeviceDragStartEventHandler DeviceDragStartEvent;
		public event DeviceDragStartEventHandler DeviceDragStart
		{
			add
			{
				DeviceDragStartEvent += value;
			}
			remove
			{
				DeviceDragStartEvent -= value;
			}
		}
		//
		private void	OnDeviceDragStart()
		{
			// Sends this instance so listeners know which device is being dragged.
			if(DeviceDragStartEvent != null)
			{
				DeviceDragStartEvent(this);
			}
		}
		//
		private DeviceDragOverEventHandler DeviceDragOverEvent;
		public event DeviceDragOverEventHandler DeviceDragOver
		{
			add
			{
				DeviceDragOverEvent += value;
			}
			remove
			{
				DeviceDragOverEvent -= value;
			}
		}
		//
		private void	OnDeviceDragOver(bool up)
		{
			// The up flag comes from deviceDragOver's half-height test.
			if(DeviceDragOverEvent != null){
				DeviceDragOverEvent(this, up);
			}
		}
		//
		private DeviceDragDropEventHandler DeviceDragDropEvent;
		public event DeviceDragDropEventHandler DeviceDragDrop
		{
			add
			{
				DeviceDragDropEvent += value;
			}
			remove
			{
				DeviceDragDropEvent -= value;
			}
		}
		//
		private void	OnDeviceDragDrop(RalneVo.DBConf.v2.Device dev)
		{
			// The parameter hides the dev field, so the dropped device is raised, not this one.
			if(DeviceDragDropEvent != null){
				DeviceDragDropEvent(dev);
			}
		}
		//
		internal void AddToControls(System.Windows.Forms.Control.ControlCollection controls)
		{
			// Adds the type icon, the label and the one control that belongs to this type to the
			// given collection.
			controls.Add(iconType);
			controls.Add(deviceText);
			switch(_type)
			{
				case DeviceType.standardDevice:
					controls.Add(iconStatus);
					break;
				case DeviceType.gplUpDownDevice:
					controls.Add(_upDown);
					break;
				case DeviceType.gplVariableDevice:
					controls.Add(_editBox);
					break;
				case DeviceType.gplTrackDevice:
					controls.Add(_trackBar);
					break;
				case DeviceType.gplCheckBoxDevice:
					controls.Add(_checkBox);
					break;
				case DeviceType.imageDevice:
					controls.Add(iconStatus);
					break;
				case DeviceType.gplProgressBar:
					controls.Add(_progressBar);
					break;
			}
		}
		//
		internal void SetToolTip(ToolTip toolTip, string typeText, string statusText, string descriptionText)
		{
			// Kept so the trackbar and progress bar can later replace their tooltip with the
			// current value.
			_toolTip = toolTip;
			if (iconType != null)
			{
				// The type icon shows the description text and the label shows the type text; the
				// status text goes on the type's own control.
				toolTip.SetToolTip(iconType, descriptionText);
			}
			if (deviceText != null)
			{
				toolTip.SetToolTip(deviceText, typeText);
			}
			switch(_type)
			{
				case DeviceType.standardDevice:
					toolTip.SetToolTip(iconStatus, statusText);
					break;
				case DeviceType.gplUpDownDevice:
					toolTip.SetToolTip(_upDown, statusText);
					break;
				case DeviceType.gplVariableDevice:
					toolTip.SetToolTip(_editBox, statusText);
					break;
				case DeviceType.gplTrackDevice:
					toolTip.SetToolTip(_trackBar, statusText);
					break;
				case DeviceType.gplCheckBoxDevice:
					toolTip.SetToolTip(_checkBox, statusText);
					break;
				case DeviceType.imageDevice:
					toolTip.SetToolTip(iconStatus, statusText);
					break;
				case DeviceType.gplProgressBar:
					toolTip.SetToolTip(_progressBar, statusText);
					break;
			}
		}
		//
		private void BeginModify()
		{
			// Called from the trackbar's mouse-down; pairs with EndModify from mouse-up or focus
			// loss.
			_inModify = true;
		}
		//
		private void EndModify()
		{
			_inModify = false;
		}
		//
		private void ResetOnValueChange()
		{
		   _onValueChange = false;
		}
		//
		private void SetOnValueChange()
		{
		   _onValueChange = true;
		}

		public bool GetDataPresent(Type  format)
		{
			// Besides the device type itself, a type whose name string equals the format string
			// also matches.
			if (format == typeof(RalneVo.DBConf.v2.Device) || format.ToString() == "RalneVo.DBConf.Device")
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Only the single device format string is reported as present.
		/// </summary>
		bool IDataObject.GetDataPresent(string  format)
		{
			if (format == "RalneVo.DBConf.Device")
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		bool IDataObject.GetDataPresent(string  format, bool  autoConvert)
		{
			// autoConvert has no effect; the answer depends only on the format string.
			if (format == "RalneVo.DBConf.Device")
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public object GetData(Type  format)
		{
			if (format == typeof(RalneVo.DBConf.v2.Device) || format.ToString() == "RalneVo.DBConf.Device")
			{
				// Returns the bound device, which may still be null if Device has not been set.
				return dev;
			}
			else
			{
				return null;
			}
		}

		object IDataObject.GetData(string  format)
		{
			if (format == "RalneVo.DBConf.Device")
			{
				return dev;
			}
			else
			{
				return null;
			}
		}

		object IDataObject.GetData(string  format, bool  autoConvert)
		{
			if (format == "RalneVo.DBConf.Device")
			{
				return dev;
			}
			else
			{
				return null;
			}
		}

		public string[] GetFormats()
		{ 
			// A new array is returned on each call, listing the one format string the GetData
			// members answer to.
			return new string[] {"RalneVo.DBConf.Device"};
		}

		string[] IDataObject.GetFormats(bool  autoConvert)
		{ 
			return new string[] {"RalneVo.DBConf.Device"};
		}

		public void SetData(object  data)
		{
			// Anything that is not a device is silently ignored, and dev is replaced without
			// updating the control tags or Notificable the way the Device setter does.
			if(data is RalneVo.DBConf.v2.Device)
			{
				this.dev = (RalneVo.DBConf.v2.Device)data;
			}
		}

		void IDataObject.SetData(Type  format, object  data)
		{
			// The format argument is ignored; only the type of the data decides.
			if(data is RalneVo.DBConf.v2.Device)
			{
				this.dev = (RalneVo.DBConf.v2.Device)data;
			}
		}

		void IDataObject.SetData(string  format, object  data)
		{
			// Same rule as the other SetData members: the format is ignored and only a device
			// replaces dev.
			if(data is RalneVo.DBConf.v2.Device)
			{
				this.dev = (RalneVo.DBConf.v2.Device)data;
			}
		}

		void IDataObject.SetData(string  format, bool  autoConvert, object  data)
		{
			// autoConvert and format are ignored here too.
			if(data is RalneVo.DBConf.v2.Device)
			{
				this.dev = (RalneVo.DBConf.v2.Device)data;
			}
		}
	}
}
