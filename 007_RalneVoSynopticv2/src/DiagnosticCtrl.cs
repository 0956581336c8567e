/*
 * Shows machine devices listed in an XML configuration, arranges them in columns that fit the
 * control, and lets operators send new values for them. Call SetLanguageCustom before
 * LoadConfiguration, because each device message is looked up in that language. Compile then
 * places the devices, and nothing is painted until it has run once. Every Paint runs Compile again
 * and paints only the devices the current password level may see, so a level change from
 * SendPassword takes effect on the next repaint. UpdateDeviceStatus feeds in fresh values, and
 * ImageBtn_MouseUp turns a click into a write raised through SendDeviceWriteEv.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Dundas.Gauges.WinControl;

using RalneVo.ClassLibraries;
using RalneVo.Password.v2;

namespace RalneVo.Synoptic.v2
{
	/// <summary>
	/// This class control the message.
	/// This class have to receive the xml string of the configuration.
	/// One the more important control are the space of the indicator.
	/// </summary>
	public partial class DiagnosticCtrl : System.Windows.Forms.UserControl
	{
        #region local variables
        /// <summary>
        /// One keyboard dialog is reused for every numeric entry and opens centred on its parent.
        /// </summary>
        private NumericKeyBoard _insert;
        /// <summary>
        /// Message font handed to each device when it is created; the size "little" replaces it
        /// with an 8 pt copy.
        /// </summary>
        private Font            _fontMsg   = new Font("Tahoma", 14, FontStyle.Bold);
        private SolidBrush      _brushMsg  = new SolidBrush(Color.Black);
        private PrinefenLanguage     _langCust;
        private PrinefenLanguage     _langApp;
        private ArrayList       _devices;
        private bool            _readOnly     = false;
        private DeviceSize      _devSize      = DeviceSize.Big;
        /// <summary>
        /// Set only at the end of Compile; until then Paint draws nothing.
        /// </summary>
        private bool            _compiled     = false;
        /// <summary>
        /// Name of the closing element that ends the read loop in LoadConfiguration.
        /// </summary>
        private string          _nodeName     = "DiagnosticCtrl";
        /// <summary>
        /// True when the password level is 2 or more; it is checked against each device's
        /// high-password flags.
        /// </summary>
        private bool            _highPsw = false;
        private int             _pswLevel = 0;
        #endregion
        #region Property
        public bool IsReadOnly
        {
            get {return _readOnly;}
            set {_readOnly = value;}
        }
        public string NodeXMLName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }
        #endregion
        #region delegate
        public delegate void SendDeviceWriteDel(int index, double value);
        /// <summary>
        /// Receives the IPC index and the new value of every write the operator confirms; while it
        /// is null, writes are dropped.
        /// </summary>
        public SendDeviceWriteDel SendDeviceWriteEv;
        #endregion
        #region constructor
        public DiagnosticCtrl()
		{
			InitializeComponent();            
            _insert = new NumericKeyBoard();
            _insert.StartPosition = FormStartPosition.CenterParent;
            _devices = new ArrayList();
        }
        #endregion
        #region public method
        public void SetPswManagement(PrinefenPassword pass)
        {
            // Subscribes to later level changes and also sets both level fields now, so visibility
            // is right before the first change arrives; Refresh repaints at once.
            pass.SendPassword += new PrinefenPassword.SendPasswordEventHandler(this.SendPassword);
            _highPsw = pass.CurrentPasswordLevel >= 2;
            _pswLevel = pass.CurrentPasswordLevel;
            this.Refresh();
        }
        public void SetLanguageApplication(PrinefenLanguage lang)
        {
            _langApp = lang;
        }
        public void SetLanguageCustom(PrinefenLanguage lang)
        {
            _langCust = lang;
        }
        public void SetSize(int width,int height)
        {
            Size = new Size(width, height);
        }
        public void SetLocation(int x, int y)
        {
            Location = new Point(x, y);
        }
        /// <summary>
        /// Passes the whole array by reference to each device's UpdateValue, in list order.
        /// </summary>
        public void UpdateDeviceStatus(ref double[] devicesValue)
        {
            if (_devices.Count > 0)
            {
                foreach (DiagnosticDevice dev in _devices)
                {
                    dev.UpdateValue(ref devicesValue);
                }
            }
        }
        public void LoadConfiguration(XmlReader reader)
        {
            // The reader must be positioned on this control's own element. Its attributes set
            // read-only mode, device size and background before any Device child is read.
            while (reader.MoveToNextAttribute()) // Read the attributes.
            {
                switch (reader.Name)
                {
                    case "readOnly":
                        _readOnly = (reader.Value == "1") ? true : false;
                        break;
                    case "size":
                        switch (reader.Value)
                        {
                            case "big":
                                _devSize = DeviceSize.Big;
                                break;
                            case "verybig":
                                _devSize = DeviceSize.VeryBig;
                                break;
                            case "medium":
                                _devSize = DeviceSize.Medium;
                                break;
                            case "little":
                                _devSize = DeviceSize.Little;
                                // Keeps the font name and style and only shrinks it to 8 pt;
                                // devices created after this get the smaller font.
                                _fontMsg = new Font(_fontMsg.Name, 8, _fontMsg.Style);  
                                break;
                            // "default" maps to Medium, while an unknown value keeps the current
                            // size, which is Big unless set earlier.
                            case "default":
                                _devSize = DeviceSize.Medium;                                
                                break;
                        }
                        break;
                    case "img":
                        // The file name is relative to the IMG folder under the system directory;
                        // ApplyBackground ignores a file that does not exist.
                        ApplyBackground(PrinefenIni.GetDirSystem() + "\\IMG\\" + reader.Value);
                        break;
                }
            }
            // Builds one device per Device element and stops at the end tag named by _nodeName.
            while (reader.Read()) // Read the elements.
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Device")
                {
                    DiagnosticDevice device = new DiagnosticDevice(_fontMsg,_brushMsg);
                    while (reader.MoveToNextAttribute()) // Read the attributes.
                    {
                        switch (reader.Name)
                        {
                            case "msg":
                                // The value is an index into the custom language; int.Parse throws
                                // on non-numeric text here and in the other numeric attributes.
                                device.Message = _langCust.GetMessage(int.Parse(reader.Value));
                                break;
                            case "decimalDigit":
                                device.NumDecimalDigit = int.Parse(reader.Value);
                                break;
                            case "digit":
                                device.NumDigit = int.Parse(reader.Value);
                                break;
                            case "type":
                                device.SetType(reader.Value);
                                break;
                            case "indexIpc":
                                device.IndexIpc = int.Parse(reader.Value);
                                break;
                            case "indexGpl":
                                device.IndexGpl = int.Parse(reader.Value);
                                break;
                            case "pswWriteHigh":
                                device.ModifyPswHigh = reader.Value == "1" ? true : false;
                                break;
                            case "pswReadHigh":
                                device.VisiblePswHigh = reader.Value == "1" ? true : false;                                
                                break;
                            case "pswLevelWrite":
                                // TryParse leaves 0 when the text cannot be parsed, then the level
                                // is clamped to 0..2, so "5" gives 2 and "-1" gives 0.
                                int.TryParse(reader.Value, out device.ModifyLevel);
                                device.ModifyLevel = (device.ModifyLevel < 0) ? 0 : device.ModifyLevel;
                                device.ModifyLevel = (device.ModifyLevel > 2) ? 2 : device.ModifyLevel;
                                break;
                            case "pswLevelRead":
                                int.TryParse(reader.Value, out device.VisibleLevel);
                                device.VisibleLevel = (device.VisibleLevel < 0) ? 0 : device.VisibleLevel;
                                device.VisibleLevel = (device.VisibleLevel > 2) ? 2 : device.VisibleLevel;
                                break;
                            case "Hide":
                                // Only "0" keeps the device shown; any other value hides its image
                                // when Compile places it.
                                device.Visible = (reader.Value == "0");
                                break;
                        }
                    }
                    // Devices whose IndexIpc is still -1, or whose type was not recognised, are
                    // dropped and never laid out.
                    if (device.IndexIpc != -1 && device.TypeDevice != DeviceType.Unknown)
                    {
                        device.Init(_devSize,this);
                        _devices.Add(device);
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == _nodeName)
                {
                    return;
                }
            }
        }
        public void Compile()
        {
            DiagnosticDevice prevDevice = new DiagnosticDevice(_fontMsg,_brushMsg);
            // Gap in pixels between columns, rows and edges: 10 for Big and 5 for every other
            // size.
            int space = _devSize == DeviceSize.Big ? 10: 5;
            int maxVertDev;
            int i;
            int lim = 0;
            int maxWidth = 0;
            int hide = 0;
            int y;
            int x = space; 


            if (_devices.Count <= 0)
            {
                return;
            }

            // Rows per column, from the first device's image height with integer division: a 200
            // px control, a gap of 10 and 30 px images give 190 / 40 = 4.
            maxVertDev = (int)Math.Floor((double)((this.Height - space) / (((DiagnosticDevice)_devices[0]).Image.Height + space)));          
            
            // Not even one row fits, so every device is hidden and Compile returns without setting
            // _compiled.
            if (maxVertDev == 0)
            {
                HideNext(0);
                return;
            }
            
            // Each pass fills one column starting at device lim, then moves x right by the column
            // width plus the gap.
            while (lim < _devices.Count)
            {
                maxVertDev = (int)Math.Floor((double)((this.Height - space) / (((DiagnosticDevice)_devices[0]).Image.Height + space)));          
                hide = 0;
                y = space;
                maxWidth = GetMaxWidthDevice(lim, maxVertDev);
                // A column that would cross the right edge is not drawn, and it and all later
                // devices are hidden.
                if (maxWidth + x > this.Width)
                {
                    HideNext(lim);
                    break;
                }
                else
                {
                    // i counts list positions from lim, hidden devices included, and hide counts
                    // the ones skipped, so i - hide is the number placed in this column.
                    for (i = 0; i - hide < maxVertDev; i++)
                    {
                        if (lim + i >= _devices.Count)
                        {
                            break;
                        }
                        // Moves i and hide past devices the current password level may not see;
                        // null means the list ran out.
                        prevDevice = GetNextDeviceToDisplay(lim,ref i,ref hide);
                        if (prevDevice == null)
                        {
                            break;
                        }
                        double addHeight = prevDevice.IsBinaryObj() ? 0 : (int)prevDevice.msgMeasure.Height;
                        // Non-binary devices also need room for their message under the image. If
                        // this one would pass the bottom gap, the column closes after i entries.
                        if (y + prevDevice.Image.Height + addHeight + space > Height - space)
                        {
                            maxVertDev = i - hide;
                            break;
                        }
                        if (prevDevice== null || !prevDevice.Place(x, y, this)) // Update position and initialize.
                        {
                            break;
                        }
                        prevDevice.Image.Visible = prevDevice.Visible ? true : false;
                        // Boolean devices put their message beside the image and others put it
                        // below, so only the others add the measured text height.
                        if (prevDevice.IsBooleanDevice)
                        {
                            y += prevDevice.Image.Height + space;
                        }
                        else
                        {
                            y += prevDevice.Image.Height + (int)prevDevice.msgMeasure.Height + space;
                        }
                    }
                    // After a full column, i equals maxVertDev + hide, so lim lands on the first
                    // device not yet considered.
                    lim += maxVertDev + hide;
                    x += maxWidth + space;
                }
            }
            _compiled = true;
        }
        #endregion
        #region private method
        private DiagnosticDevice GetNextDeviceToDisplay(int lim,ref int i, ref int hide)
        {
            while(lim + i < _devices.Count)
            {
                DiagnosticDevice actDev = (DiagnosticDevice)_devices[lim + i];
                // A device is hidden when it needs the high password and that is not active, or
                // when its read level is above the current one; && binds before ||. For example,
                // level 1 hides a device with VisibleLevel 2.
                if (actDev.VisiblePswHigh && !_highPsw || actDev.VisibleLevel > _pswLevel)
                {
                    Controls.Remove(actDev.Image);
                    i++;
                    hide++;
                }
                else
                {
                    return actDev;
                }
            }
            return null;
        }
        private void ApplyBackground(string imgFileName)
        {
            if (File.Exists(imgFileName))
            {
                this.BackgroundImage = new Bitmap(imgFileName); 
            }
        }
        private void HideNext(int lim)
        {
            for (int i = lim; i < _devices.Count; i++)
            {
                ((DiagnosticDevice)_devices[i]).Image.Visible = false;
            }
        }
        private int GetMaxWidthDevice(int start, int count)
        {
            string msg;
            int maxWidth = 0;
            DiagnosticDevice temp;
            Graphics gr = this.CreateGraphics();
          
            for (int i = start; i < start + count; i++)
            {
                if (i >= _devices.Count)
                {
                    break;
                }
                temp = (DiagnosticDevice)_devices[i];
                if (temp.VisiblePswHigh && !_highPsw || temp.VisibleLevel > _pswLevel)
                {
                    // A hidden device widens the window by one, so the scan still covers count
                    // visible devices.
                    count++;
                    continue;
                }
                msg = temp.Message;
                // The measurement is stored on the device, and Compile reads it for row heights,
                // so this must run before a column is placed.
                temp.msgMeasure = gr.MeasureString(msg, _fontMsg);
                int width;
                // Boolean devices sit text beside image and others stack them: text 80 and image
                // 40 give 130 or 90, including the 10 px margin.
                if (temp.IsBooleanDevice)
                {
                    width = (int)temp.msgMeasure.Width + temp.Image.Width + 10;
                }
                else
                {
                    width = Math.Max((int)temp.msgMeasure.Width, temp.Image.Width) + 10;
                }
                if (width > maxWidth)
                {
                    maxWidth = width;
                }
            }
            gr.Dispose();
            return maxWidth;
        }
        private void SendDeviceWrite(int index, double value)
        {
            if (SendDeviceWriteEv != null)
            {
                SendDeviceWriteEv(index, value);
            }
        }
	    #endregion

        #region eventhandler
        public void SendPassword(short passwordLevel)
        {
            // Same rule as SetPswManagement; Invalidate lets the next Paint run Compile again for
            // the new level.
            _highPsw = passwordLevel >= 2;
            _pswLevel = passwordLevel;
            Invalidate();
        }
        private void DiagnosticCtrl_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until Compile has run once, nor while the first device's image is
            // hidden.
            if (!_compiled || _devices.Count == 0 || !((DiagnosticDevice)_devices[0]).Image.Visible)
            {
                return;
            }
            // Layout is redone on every paint, so it follows the current password level and
            // control size.
            Compile();
            foreach (DiagnosticDevice d in _devices)
            {
                if (d.VisiblePswHigh && !_highPsw || d.VisibleLevel > _pswLevel)
                {
                    continue; 
                }
                d.Paint(e);    
            }
        }
        /// <summary>
        /// Per modificare il valore della variabile gestita dall'oggetto Diagnostico. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void ImageBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // A write is refused in read-only mode, when the high password is required but not
            // active, or when the write level is above the current one.
            if (_readOnly)
            {
                return;
            }

            DiagnosticDevice dev = (DiagnosticDevice)((Control)sender).Tag;

            if (dev.ModifyPswHigh && !_highPsw)
            {
                return;
            }
            if (dev.ModifyLevel > _pswLevel)
            {
                return;
            }

            switch (dev.TypeDevice)
            {
                case DeviceType.AnalogInput:
                case DeviceType.AnalogOutput:
                case DeviceType.Timer:
                case DeviceType.VariabileFP:
                    _insert.IsInteger = false;
                    // The keyboard opens on the value now displayed; Cancel sends nothing.
                    _insert.ValoreFP = ((GaugeContainer)dev.Image).NumericIndicators[0].Value;
                    if(_insert.ShowDialog()== DialogResult.OK)
                    {
                        SendDeviceWrite(dev.IndexIpc,_insert.ValoreFP); 
                    }
                    break;
                case DeviceType.Counter:
                case DeviceType.VariabileInt:
                    _insert.IsInteger = true;
                    // Integer types start from the displayed value truncated toward zero, so 12.7
                    // becomes 12.
                    _insert.ValoreIntero = (int)((GaugeContainer)dev.Image).NumericIndicators[0].Value;
                    if(_insert.ShowDialog()== DialogResult.OK)
                    {
                        SendDeviceWrite(dev.IndexIpc,(double)_insert.ValoreIntero);
                    }
                    break;
                case DeviceType.DigitalInput:
                case DeviceType.DigitalOutput:
                case DeviceType.FlagBit:
                case DeviceType.FlagSwitch:
                    // Digital types need no dialog: a pressed button writes 0 and a released one
                    // writes 1, which toggles the state.
                    int value = (((ImageBtn)(dev.Image)).IsPressed) ? 0 : 1;
                    SendDeviceWrite(dev.IndexIpc, value);                    
                    break;
                // Other types cannot be written from here.
                default:
                    return;
            }                      
        }
        #endregion
    }
}
