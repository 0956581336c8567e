using System;
using RalneVo.ClassLibraries;
using System.Xml;
using System.Drawing;
using System.IO;

namespace RalneVo.DBConf.v2
{
	/// <summary>
	/// Abstract class for all elements that can be represented in a HMI synoptic.
	/// </summary>
	public abstract class Device
	{
		protected string _name = "";
		protected RalneVo.ClassLibraries.PrinefenLanguage _lang;
		protected Line _line;
		protected Machine _machine;
		protected bool _visible = true;
		protected bool _notificable = true;
		protected bool _saveInList = false;
		protected int _msgId = -1;
		protected string _msg = "";
		protected string _devPath = "";
		protected int _passLevel = 0;
		protected int _viewPassLevel = 0;
		protected int _mxLine = 1;
		protected int _tab = 0;
		protected int _tabOrd = 0;
		private System.Drawing.Image _imageDevice;
		private System.Drawing.Image _disableImageDevice;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="lang">Language manager.</param>
		/// <param name="line">Line data.</param>
		/// <param name="machine">Machine data.</param>
		internal Device(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine)
		{
			_lang = lang;
			_line = line;
			_machine = machine;
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="lang">Language manager.</param>
		/// <param name="line">Line data.</param>
		/// <param name="machine">Machine data.</param>
		/// <param name="node">Node that contains all the structure.</param>
		internal Device(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine, XmlNode node)
			: this(lang, line, machine)
		{
			ParseNode(node);
		}

		/// <summary>
		/// Gets or sets the image of the device while is enable.
		/// </summary>
		public Image ImageDevice
		{
			get { return _imageDevice; }
			set { _imageDevice = value; }
		}
		
		/// <summary>
		/// Gets or sets the image of the device while is disable.
		/// </summary>
		public Image DisableImageDevice
		{
			get { return _disableImageDevice; }
			set { _disableImageDevice = value; }
		}
		
		/// <summary>
		/// Gets the line of the device.
		/// </summary>
		public Line Line
		{
			get { return _line;	}
		}
		
		/// <summary>
		/// Gets the machine of the device.
		/// </summary>
		public Machine Machine
		{
			get { return _machine; }
		}
		
		/// <summary>
		/// Sets or gets if the device is visible.
		/// </summary>
		public bool Visible
		{
			get	{ return _visible; }
			set	{ _visible = value;	}
		}

		/// <summary>
		/// Sets or gets if the device is notificable.
		/// </summary>
		public bool Notificable
		{
			get	{ return _notificable; }
			set	{ _notificable = value;	}
		}

		/// <summary>
		/// Sets or gets if the device can be saved in the device list.
		/// </summary>
		public bool SaveInList
		{
			get	{ return _saveInList; }
			set	{ _saveInList = value; }
		}

		/// <summary>
		/// Sets or gets the message id of the device.
		/// </summary>
        public int MessageID
        {
            get { return _msgId; }
            set
            {
                _msgId = value;
                UpdateLanguage();
            }
        }

		/// <summary>
		/// Gets the message of the device.
		/// </summary>
		public string Message
		{
			get	{ return _msg; }
		}
		
		/// <summary>
		/// Sets or gets the path data of the device.
		/// </summary>
		public string DevicePath
		{
			get	{ return _devPath; }
			set	{ _devPath = value; }
		}
		
		/// <summary>
		/// Sets or gets the pass level of the device.
		/// </summary>
		public int PassLevel
		{
			get	{ return _passLevel; }
			set	{ _passLevel = value; }
		}

		/// <summary>
		/// Sets or gets the view pass level of the device.
		/// </summary>
		public int ViewPassLevel
		{
			get	{ return _viewPassLevel; }
			set	{ _viewPassLevel = value; }
		}

        /// <summary>
        /// Sets or gets the tag of the devices line.
        /// </summary>
        public int MatrixLine
        {
            get { return _mxLine; }
            set { _mxLine = value; }
        }

		/// <summary>
		/// Sets or gets the tag of the devices synoptic.
		/// </summary>
		public int SynTab
		{
			get	{ return _tab; }
			set	{ _tab = value; }
		}
		
		/// <summary>
		/// Sets or gets the tag of the devices order.
		/// </summary>
		public int TabOrder
		{
			get	{ return _tabOrd; }
			set	{ _tabOrd = value; }
		}

		/// <summary>
		/// Reads the device structure from a node.
		/// </summary>
		/// <param name="node">Node to read.</param>
		public void ParseNode(XmlNode node)
		{
			_name = node.Name;
			foreach(XmlAttribute at in node.Attributes)
			{
				switch(at.Name)
				{
					case "visible":
						Visible = at.Value == "1";
						break;
					case "notificable":
						Notificable = at.Value == "1";
						break;
					case "saveInList":
						SaveInList = at.Value == "1";
						break;
					case "messageId":	
						MessageID = int.Parse(at.Value);
						break;
					case "devicePath":	
						DevicePath = at.Value;
						break;
					case "passLevel":	
						PassLevel = int.Parse(at.Value);
						break;
					case "viewPassLevel":	
						ViewPassLevel = int.Parse(at.Value);
						break;
					case "mxLine":	
						MatrixLine = int.Parse(at.Value);
						break;
					case "synTab":	
						SynTab = int.Parse(node.Attributes["synTab"].Value);
						break;
					case "tabOrder":	
						TabOrder = int.Parse(node.Attributes["tabOrder"].Value);
						break;
				}
			}

			if (_name == "imageDevice")
			{
				XmlNode imageOn = node.SelectSingleNode("ImageDeviceON");
				if (imageOn != null)
				{
					String data = imageOn.InnerText;
					_imageDevice = Image.FromStream(new MemoryStream(Convert.FromBase64String(data)));
				}

				XmlNode imageOff = node.SelectSingleNode("ImageDeviceOFF");
				if (imageOff != null)
				{
					String data = imageOff.InnerText;
					_disableImageDevice = Image.FromStream(new MemoryStream(Convert.FromBase64String(data)));
				}
			}
		}
		
		/// <summary>
		/// Generates a node that represent the structure of the device.
		/// </summary>
		/// <param name="doc">Document that will contain the structure.</param>
		/// <returns>A node of the document.</returns>
		public XmlNode GetNode(XmlDocument doc)
		{
			XmlNode node = doc.CreateElement(_name);

			XmlAttribute att = doc.CreateAttribute("visible");
			att.Value = _visible?"1":"0";
			node.Attributes.Append(att);

			att = doc.CreateAttribute("notificable");
			att.Value = _notificable?"1":"0";
			node.Attributes.Append(att);

			att = doc.CreateAttribute("saveInList");
			att.Value = _saveInList?"1":"0";
			node.Attributes.Append(att);

			att = doc.CreateAttribute("messageId");
			att.Value = _msgId.ToString();
			node.Attributes.Append(att);

			att = doc.CreateAttribute("devicePath");
			att.Value = _devPath;
			node.Attributes.Append(att);

			att = doc.CreateAttribute("passLevel");
			att.Value = _passLevel.ToString();
			node.Attributes.Append(att);

			att = doc.CreateAttribute("viewPassLevel");
			att.Value = _viewPassLevel.ToString();
			node.Attributes.Append(att);

			att = doc.CreateAttribute("mxLine");
			att.Value = _mxLine.ToString();
			node.Attributes.Append(att);

			att = doc.CreateAttribute("synTab");
			att.Value = _tab.ToString();
			node.Attributes.Append(att);

			att = doc.CreateAttribute("tabOrder");
			att.Value = _tabOrd.ToString();
			node.Attributes.Append(att);

			if (_name == "imageDevice")
			{
				if (_imageDevice != null)
				{
					MemoryStream memory = new MemoryStream();
					_imageDevice.Save(memory, _imageDevice.RawFormat);
					byte[] imgData = memory.ToArray();

					XmlNode onNode = doc.CreateElement("ImageDeviceON");
					onNode.InnerText = Convert.ToBase64String(imgData, 0, imgData.Length);
					node.AppendChild(onNode);
				}

				if (_disableImageDevice != null)
				{
					MemoryStream memory = new MemoryStream();
					_disableImageDevice.Save(memory, _disableImageDevice.RawFormat);
					byte[] imgData = memory.ToArray();

					XmlNode offNode = doc.CreateElement("ImageDeviceOFF");
					offNode.InnerText = Convert.ToBase64String(imgData, 0, imgData.Length);
					node.AppendChild(offNode);
				}
			}
			return node;
		}

		/// <summary>
		/// Updates the message of the device.
		/// </summary>
		public void UpdateLanguage()
		{
			_msg = _lang.GetMessage(_msgId);
		}
	}
}
