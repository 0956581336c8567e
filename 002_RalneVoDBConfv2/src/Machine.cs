/*
 * Holds one machine of a line: its scalar settings, a list of tool-range axis limits, its axes and
 * eleven device collections, and converts all of them to and from an XML "machine" element.
 * ParseNode assigns the attributes and then clears and rebuilds every collection from child
 * elements. GetNode writes the attributes and children back in the same order. The Add methods
 * create empty items, and for devices they place the new item after the highest TabOrder on its
 * tab, searching all device collections through GetLastPos. Changing ID re-keys the machine in its
 * line's Machines collection, and UpdateLanguage refreshes this machine's message and then that of
 * each axis and device.
 */
using System;
using System.Xml;
using System.Drawing;

using RalneVo.ClassLibraries;

namespace RalneVo.DBConf.v2
{
    public class Machine
    {
        // Machine types list
        public enum MachineType
        {
            PointToPoint    = 0,
            Privera       = 1,
            CFF             = 2,
            Privera1      = 3,
            Privera2      = 4,
            Privera3      = 5,
            Solvobex1       = 6,
            Solvobex2       = 7,
            Solvobex3       = 8,
            Jalmevia            = 9,
        }

        public const int MAX_MACHINES = 32;
        /// <summary>
        /// Bounds applied by FixFlashingTime to both flashing properties: any positive value below
        /// 500 is raised to 500 and any value above 10000 lowered to 10000, while 0 and negatives
        /// are kept.
        /// </summary>
        public const int MIN_FLASHING_MESSAGE = 500;
        public const int MAX_FLASHING_MESSAGE = 10000;

        private PrinefenLanguage _lang;
        private Line        _line;

        private string      _name                   = "";
        /// <summary>
        /// These initial values only matter for machines built in code, since ParseNode overwrites
        /// every field except the four optional flashing and limit settings.
        /// </summary>
        private int         _numGroups              = 1;
        private int         _id;
        private MachineType _type;
        private int         _msgId                  = -1;
        private string      _msg                    = "";
        /// <summary>
        /// Only the red, green and blue channels are persisted, as "R;G;B" through ColorToString.
        /// </summary>
        private Color       _color                  = Color.Black;
        private bool        _y2abil;
        private int         _toolmin;
        private int         _toolmax;
        private int         _spindlemin;
        private int         _spindlemax;
        private bool        _enabled;
        private int         _module;
        private int         _msgRows                = 2;
        private int         _errRows                = 1;
        private int         _flashingMessage;
        private int         _flashingErrCyc;
        private bool        _enableTestLimit5Axis;
        private double      _maxLengthIsoLine;

        /// <summary>
        /// Every collection is created once in the constructor and never replaced; ParseNode
        /// empties and refills them instead, so references returned by the properties below stay
        /// valid across a reload.
        /// </summary>
        private ToolsLimitsArray    _limAxisArr;
        private AxisArray           _axisArr;
        private DeviceArray         _inputArr;
        private DeviceArray         _flagBitArr;
        private DeviceArray         _outputArr;
        private DeviceArray         _flagSwitchArr;
        private DeviceArray         _selectorArr;
        private DeviceArray         _gplProgressBarArr;
        private DeviceArray         _gplUpDownArr;
        private DeviceArray         _gplVariableArr;
        private DeviceArray         _gplTrackArr;
        private DeviceArray         _gplCheckBoxArr;
        private DeviceArray         _imageDeviceArr;

        public Machine(PrinefenLanguage lang, Line line)
        {
            _lang = lang;
            _line = line;

            _limAxisArr     = new ToolsLimitsArray();
            _axisArr        = new AxisArray();
            _inputArr       = new DeviceArray();
            _flagBitArr     = new DeviceArray();
            _outputArr      = new DeviceArray();
            _flagSwitchArr  = new DeviceArray();
            _selectorArr    = new DeviceArray();
            _gplUpDownArr   = new DeviceArray();
            _gplVariableArr = new DeviceArray();
            _gplTrackArr    = new DeviceArray();
            _gplProgressBarArr = new DeviceArray();
            _gplCheckBoxArr = new DeviceArray();
            _imageDeviceArr = new DeviceArray();
        }
        /// <summary>
        /// Chains to the public constructor so _lang and every collection exist before ParseNode
        /// assigns MessageID and fills the arrays.
        /// </summary>
        internal Machine(PrinefenLanguage lang, Line line, XmlNode node) : this(lang, line) { ParseNode(node); }



        #region Proprieties:

        public Line Line { get { return _line; } }

        /// <summary>
        /// On a real change, if _line.Machines holds this very object under the old id, the machine
        /// is added under the new id before the old entry is removed. Example: 3 to 5 adds (5,
        /// this) and then removes 3. If there is no entry for the old id, or it belongs to another
        /// machine, only the field changes, as happens while the internal constructor parses a
        /// machine not yet registered. _line must not be null here.
        /// </summary>
        public int ID { get { return _id; } set { if (_id != value) { if (_line.Machines.Contains(_id) && _line.Machines[_id] == this) {_line.Machines.Add(value, this); _line.Machines.Remove(_id); } _id = value; } } }
        public MachineType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Name { get { return _name; } set { _name = value; } }
        public int NumGroups { get { return _numGroups; } set { _numGroups = value; } }

        public bool Y2AxisEnable { get { return _y2abil; } set { _y2abil = value; } }
        public int ToolMin { get { return _toolmin; } set { _toolmin = value; } }
        public int ToolMax { get { return _toolmax; } set { _toolmax = value; } }
        public int ElectroSpindleMin { get { return _spindlemin; } set { _spindlemin = value; } }
        public int ElectroSpindleMax { get { return _spindlemax; } set { _spindlemax = value; } }
        /// <summary>
        /// Assigning the id looks up Message at once, so _lang must be set; UpdateLanguage repeats
        /// this lookup after a language change.
        /// </summary>
        public int MessageID { get { return _msgId; } set { _msgId = value; _msg = _lang.GetMessage(_msgId); } }
        public string Message { get { return _msg; } }
        public Color Color { get { return _color; } set { _color = value; } }
        /// <summary>
        /// Reads and writes the colour as "R;G;B" text; setting it parses through StringToColor,
        /// with the same failures.
        /// </summary>
        public string ColorString { get { return ColorToString(_color); } set { _color = StringToColor(value); } }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        public int Module { get { return _module; } set { _module = value; } }
        public int MessageRows { get { return _msgRows; } set { _msgRows = value; } }
        public int ErrorRows { get { return _errRows; } set { _errRows = value; } }



        public ToolsLimitsArray AxisLimits { get { return _limAxisArr; } }
        public AxisArray    AxisArray    { get { return _axisArr; } }
        public DeviceArray  Inputs       { get { return _inputArr; } }
        public DeviceArray  FlagBits     { get { return _flagBitArr; } }
        public DeviceArray  Outputs      { get { return _outputArr; } }
        public DeviceArray  FlagSwitches { get { return _flagSwitchArr; } }
        public DeviceArray  Selectors    { get { return _selectorArr; } }
        public DeviceArray GplUpDown { get { return _gplUpDownArr; } }
        public DeviceArray GplVariable { get { return _gplVariableArr; } }
        public DeviceArray GplTrack { get { return _gplTrackArr; } }
        public DeviceArray GplProgressBar { get { return _gplProgressBarArr; } }
        public DeviceArray GplCheckBox { get { return _gplCheckBoxArr; } }
        public DeviceArray ImageDevice { get { return _imageDeviceArr; } }
        /// <summary>
        /// Each assignment is clamped by FixFlashingTime. Example: 200 is stored as 500, 20000 as
        /// 10000, and 0 stays 0.
        /// </summary>
        public int FlashingMessage 
        {
            get
            {
                return _flashingMessage;
            }
            set
            {
                _flashingMessage = value;
                FixFlashingTime(ref _flashingMessage);
            }
        }
        /// <summary>
        /// Clamped the same way as FlashingMessage, through the same bounds.
        /// </summary>
        public int FlashingErrCyc
        {
            get
            {
                return _flashingErrCyc;
            }
            set
            {
                _flashingErrCyc = value;
                FixFlashingTime(ref _flashingErrCyc);
            }
        }

        public bool EnableTestLimit5Axis
        {
            get
            {
                return _enableTestLimit5Axis;
            }
            set
            {
                _enableTestLimit5Axis = value;
            }
        }

        public double MaxLengthIsoLine
        {
            get
            {
                return _maxLengthIsoLine;
            }
            set 
            {
                _maxLengthIsoLine = value;
            }
        }

        #endregion

        #region Metodi:



        /// <summary>
        /// Reads the fifteen required attributes first. The attribute indexer returns null for a
        /// missing name, so reading its Value throws NullReferenceException, and a bad number makes
        /// int.Parse throw, leaving the attributes read before it already assigned. ID is set
        /// first, so re-keying in the line happens before anything else.
        /// </summary>
        public void ParseNode(XmlNode node)
        {
            ID                  = int.Parse(node.Attributes["machineId"].Value);
            Type                = (MachineType)int.Parse(node.Attributes["type"].Value);
            Name                = node.Attributes["name"].Value;
            NumGroups           = int.Parse(node.Attributes["numGroups"].Value);
            Y2AxisEnable        = node.Attributes["y2abil"].Value == "1";
            ToolMin             = int.Parse(node.Attributes["toolmin"].Value);
            ToolMax             = int.Parse(node.Attributes["toolmax"].Value);
            ElectroSpindleMin   = int.Parse(node.Attributes["spindlemin"].Value);
            ElectroSpindleMax   = int.Parse(node.Attributes["spindlemax"].Value);
            MessageID           = int.Parse(node.Attributes["messageId"].Value);
            // Expects the "R;G;B" text written by GetNode and sets the field directly, without
            // going through ColorString.
            Color               = StringToColor(node.Attributes["color"].Value);
            Enabled             = node.Attributes["enabled"].Value == "1";
            Module              = int.Parse(node.Attributes["module"].Value);
            MessageRows         = int.Parse(node.Attributes["messageRows"].Value);
            ErrorRows           = int.Parse(node.Attributes["errorRows"].Value);
            // The four settings below are optional. When one is absent, the property keeps its
            // current value, which is 0 or false for a newly constructed machine.
            if (node.Attributes["flashingMessage"] != null)
            {
                FlashingMessage     = int.Parse(node.Attributes["flashingMessage"].Value);
            }
            if (node.Attributes["flashingErrCyc"] != null)
            {
                FlashingErrCyc      = int.Parse(node.Attributes["flashingErrCyc"].Value);
            }
            if (node.Attributes["enableTestLimit5Axis"] != null)
            {
                EnableTestLimit5Axis = node.Attributes["enableTestLimit5Axis"].Value == "1";
            }
            if (node.Attributes["maxLengthIsoLine"] != null)
            {
                MaxLengthIsoLine = Double.Parse(node.Attributes["maxLengthIsoLine"].Value);
            }

            // Legge il limite asse
            _limAxisArr.Clear();
            // Only toolsrange elements inside limaxis children count, matching the single limaxis
            // wrapper GetNode writes; limits receive the line and this machine but not the
            // language object.
            foreach (XmlNode tNode in node.SelectNodes("limaxis/toolsrange"))
                _limAxisArr.Add(new ToolsLimits(_line, this, tNode));

            // Legge gli assi della macchina:
            _axisArr.Clear();
            Axis axis;
            // Selects only direct "axis" children. Each Axis parses its own element in its
            // constructor and gets this machine as owner.
            foreach (XmlNode axisNode in node.SelectNodes("axis"))
            {
                axis = new Axis(_lang, _line, this, axisNode);
                _axisArr.Add(axis);
            }

            // Legge gli input della macchina:
            _inputArr.Clear();
            Input input;
            // Every device kind below follows the same pattern: direct children with the matching
            // element name, each parsed by its own constructor with this machine as owner.
            foreach (XmlNode inputNode in node.SelectNodes("input"))
            {
                input = new Input(_lang, _line, this, inputNode);
                _inputArr.Add(input);
            }

            // Legge i flag bit della macchina:
            _flagBitArr.Clear();
            FlagBit flagBit;
            foreach (XmlNode flagBitNode in node.SelectNodes("flagBit"))
            {
                flagBit = new FlagBit(_lang, _line, this, flagBitNode);
                _flagBitArr.Add(flagBit);
            }

            // Legge gli output della macchina:
            _outputArr.Clear();
            Output output;
            foreach (XmlNode outputNode in node.SelectNodes("output"))
            {
                output = new Output(_lang, _line, this, outputNode);
                _outputArr.Add(output);
            }

            // Legge i flag switch della macchina:
            _flagSwitchArr.Clear();
            FlagSwitch flagSwitch;
            foreach (XmlNode flagSwitchNode in node.SelectNodes("flagSwitch"))
            {
                flagSwitch = new FlagSwitch(_lang, _line, this, flagSwitchNode);
                _flagSwitchArr.Add(flagSwitch);
            }

            // Legge i selettori della macchina:
            _selectorArr.Clear();
            Selector selector;
            foreach (XmlNode selectorNode in node.SelectNodes("selector"))
            {
                selector = new Selector(_lang, _line, this, selectorNode);
                _selectorArr.Add(selector);
            }

            // Legge gli UpDown della macchina
            _gplUpDownArr.Clear();
            GplUpDown gpUpDown;
            foreach (XmlNode gpUpDownNode in node.SelectNodes("gplUpDown"))
            {
                gpUpDown = new GplUpDown(_lang, _line, this, gpUpDownNode);
                _gplUpDownArr.Add(gpUpDown);
            }

            // Legge le variabili della macchina
            _gplVariableArr.Clear();
            GplVariable gpVariable;
            foreach (XmlNode gpVariableNode in node.SelectNodes("gplVariable"))
            {
                gpVariable = new GplVariable(_lang, _line, this, gpVariableNode);
                _gplVariableArr.Add(gpVariable);
            }

            // Legge Track della macchina
            _gplTrackArr.Clear();
            GplTrack gpTrack;
            foreach (XmlNode gpTrackNode in node.SelectNodes("gplTrack"))
            {
                gpTrack = new GplTrack(_lang, _line, this, gpTrackNode);
                _gplTrackArr.Add(gpTrack);
            }

            // Legge Progress bar della macchina
            _gplProgressBarArr.Clear();
            GplProgressBar gpProgressbar;
            foreach (XmlNode gpProgressbarNode in node.SelectNodes("gplProgressBar"))
            {
                gpProgressbar = new GplProgressBar(_lang, _line, this, gpProgressbarNode);
                _gplProgressBarArr.Add(gpProgressbar);
            }

            // Legge i checkbox della macchina
            _gplCheckBoxArr.Clear();
            GplCheckBox gpCheckBox;
            foreach (XmlNode gpCheckBoxNode in node.SelectNodes("gplCheckBox"))
            {
                gpCheckBox = new GplCheckBox(_lang, _line, this, gpCheckBoxNode);
                _gplCheckBoxArr.Add(gpCheckBox);
            }

            // Legge la immagini della macchina
            _imageDeviceArr.Clear();
            ImageDevice imageDevice;
            foreach (XmlNode imageDeviceNode in node.SelectNodes("imageDevice"))
            {
                imageDevice = new ImageDevice(_lang, _line, this, imageDeviceNode);
                _imageDeviceArr.Add(imageDevice);
            }
        }



        /// <summary>
        /// Builds a new element owned by doc but leaves insertion to the caller. All attributes are
        /// always written, including the four that ParseNode treats as optional, and the children
        /// follow in the same order ParseNode reads them.
        /// </summary>
        public XmlNode GetNode(XmlDocument doc)
        {
            XmlNode     machNode    =   doc.CreateElement("machine");
            XmlAttribute machAttr;

            machAttr        =   doc.CreateAttribute("machineId");
            machAttr.Value  =   _id.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("type");
            // The enum is stored as its integer. ParseNode casts it back without range checking,
            // so an unlisted number survives a load/save round trip.
            machAttr.Value  =   ((int)_type).ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("name");
            machAttr.Value  =   _name;
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("numGroups");
            machAttr.Value  =   _numGroups.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("y2abil");
            machAttr.Value  =   _y2abil ? "1" : "0";
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("toolmin");
            machAttr.Value  =   _toolmin.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("toolmax");
            machAttr.Value  =   _toolmax.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("spindlemin");
            machAttr.Value  =   _spindlemin.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("spindlemax");
            machAttr.Value  =   _spindlemax.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("messageId");
            machAttr.Value  =   _msgId.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("color");
            // Alpha is dropped, so a colour with partial transparency comes back opaque after a
            // reload.
            machAttr.Value  =   ColorToString(_color);
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("enabled");
            machAttr.Value  =   _enabled ? "1" : "0";
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("module");
            machAttr.Value  =   _module.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("messageRows");
            machAttr.Value  =   _msgRows.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("errorRows");
            machAttr.Value  =   _errRows.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("flashingMessage");
            machAttr.Value  =   _flashingMessage.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("flashingErrCyc");
            machAttr.Value  =   _flashingErrCyc.ToString();
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("enableTestLimit5Axis");
            // Written as "1"/"0" to match ParseNode's test for the exact text "1".
            machAttr.Value  =   _enableTestLimit5Axis == true ? "1" : "0";
            machNode.Attributes.Append(machAttr);

            machAttr        =   doc.CreateAttribute("maxLengthIsoLine");
            machAttr.Value  = _maxLengthIsoLine.ToString();
            machNode.Attributes.Append(machAttr);

            // Append dei limiti assi della macchina:
            XmlNode tool = doc.CreateElement("limaxis");
            machNode.AppendChild(tool);
            for(int i=0; i<_limAxisArr.Count; i++)
                tool.AppendChild(_limAxisArr[i].GetNode(doc));

            // Append degli assi della macchina:
            for (int i = 0; i < _axisArr.Count; i++)
                machNode.AppendChild(_axisArr[i].GetNode(doc));

            // Append degli input della macchina:
            for (int i = 0; i < _inputArr.Count; i++)
                machNode.AppendChild(_inputArr[i].GetNode(doc));

            // Append dei flagBit della macchina:
            for (int i = 0; i < _flagBitArr.Count; i++)
                machNode.AppendChild(_flagBitArr[i].GetNode(doc));

            // Append degli output della macchina:
            for (int i = 0; i < _outputArr.Count; i++)
                machNode.AppendChild(_outputArr[i].GetNode(doc));

            // Append dei flagswitch della macchina:
            for (int i = 0; i < _flagSwitchArr.Count; i++)
                machNode.AppendChild(_flagSwitchArr[i].GetNode(doc));

            // Append dei selettori della macchina:
            for (int i = 0; i < _selectorArr.Count; i++)
                machNode.AppendChild(_selectorArr[i].GetNode(doc));

            // Append UpDown della macchina:
            for (int i = 0; i < _gplUpDownArr.Count; i++)
                machNode.AppendChild(_gplUpDownArr[i].GetNode(doc));

            // Append Variabili della macchina:
            for (int i = 0; i < _gplVariableArr.Count; i++)
                machNode.AppendChild(_gplVariableArr[i].GetNode(doc));

            // Append GplTrack della macchina:
            for (int i = 0; i < _gplTrackArr.Count; i++)
                machNode.AppendChild(_gplTrackArr[i].GetNode(doc));

            // Append Progress bar della macchina:
            for (int i = 0; i < _gplProgressBarArr.Count; i++)
                machNode.AppendChild(_gplProgressBarArr[i].GetNode(doc));

            // Append di checkbox della macchina:
            for (int i = 0; i < _gplCheckBoxArr.Count; i++)
                machNode.AppendChild(_gplCheckBoxArr[i].GetNode(doc));

            // Append della immagini della macchina:
            for (int i = 0; i < _imageDeviceArr.Count; i++)
                machNode.AppendChild(_imageDeviceArr[i].GetNode(doc));

            return machNode;
        }



        /// <summary>
        /// Appends a limit with default values and returns it for the caller to fill in.
        /// </summary>
        public ToolsLimits AddToolsLimit()
        {
            ToolsLimits    axis = new ToolsLimits(_line, this);
            _limAxisArr.Add(axis);
            return axis;
        }



        /// <summary>
        /// Appends an axis with the Axis defaults; its message stays empty until MessageID is set.
        /// </summary>
        public Axis AddAxis()
        {
            Axis axis = new Axis(_lang, _line, this);
            _axisArr.Add(axis);
            return axis;
        }



        /// <summary>
        /// Places the new input on tab 0.
        /// </summary>
        public Input AddInput()
        {
            return AddInput(0);
        }

        /// <summary>
        /// TabOrder is the highest TabOrder already on synTab across all eleven device collections,
        /// plus 1, computed before the input is added. Example: tab 2 holds an input at 3 and an
        /// output at 7, so the new input gets 8; an empty tab yields 0.
        /// </summary>
        public Input AddInput(int synTab)
        {
            Input input = new Input(_lang, _line, this);
            input.SynTab = synTab;
            input.TabOrder = GetLastPos(synTab) + 1;
            _inputArr.Add(input);
            return input;
        }



        public FlagBit AddFlagBit()
        {
            return AddFlagBit(0);
        }

        /// <summary>
        /// Same placement rule as AddInput: after the last device of any kind on the tab.
        /// </summary>
        public FlagBit AddFlagBit(int synTab)
        {
            FlagBit flagBit = new FlagBit(_lang, _line, this);
            flagBit.SynTab = synTab;
            flagBit.TabOrder = GetLastPos(synTab) + 1;
            _flagBitArr.Add(flagBit);
            return flagBit;
        }



        public Output AddOutput()
        {
            return AddOutput(0);
        }

        /// <summary>
        /// Same placement rule as AddInput, so outputs share the ordering with every other device
        /// kind on the tab.
        /// </summary>
        public Output AddOutput(int synTab)
        {
            Output output = new Output(_lang, _line, this);
            output.SynTab = synTab;
            output.TabOrder = GetLastPos(synTab) + 1;
            _outputArr.Add(output);
            return output;
        }



        public FlagSwitch AddFlagSwitch()
        {
            return AddFlagSwitch(0);
        }

        public FlagSwitch AddFlagSwitch(int synTab)
        {
            FlagSwitch flagSwitch = new FlagSwitch(_lang, _line, this);
            flagSwitch.SynTab = synTab;
            flagSwitch.TabOrder = GetLastPos(synTab) + 1;
            _flagSwitchArr.Add(flagSwitch);
            return flagSwitch;
        }



        public Selector AddSelector()
        {
            return AddSelector(0);
        }

        /// <summary>
        /// Same placement rule as AddInput; the new selector is then stored in the selector
        /// collection.
        /// </summary>
        public Selector AddSelector(int synTab)
        {
            Selector selector = new Selector(_lang, _line, this);
            selector.SynTab = synTab;
            selector.TabOrder = GetLastPos(synTab) + 1;
            _selectorArr.Add(selector);
            return selector;
        }



        public GplUpDown AddGplUpDown()
        {
            return AddGplUpDown(0);
        }

        /// <summary>
        /// Same placement rule as AddInput, applied to a new up-down device.
        /// </summary>
        public GplUpDown AddGplUpDown(int synTab)
        {
            GplUpDown updown = new GplUpDown(_lang, _line, this);
            updown.SynTab = synTab;
            updown.TabOrder = GetLastPos(synTab) + 1;
            _gplUpDownArr.Add(updown);
            return updown;
        }

        public GplVariable AddGplVariable()
        {
            return AddGplVariable(0);
        }

        public GplVariable AddGplVariable(int synTab)
        {
            GplVariable variable = new GplVariable(_lang, _line, this);
            variable.SynTab = synTab;
            variable.TabOrder = GetLastPos(synTab) + 1;
            _gplVariableArr.Add(variable);
            return variable;
        }

        public GplTrack AddGplTrack()
        {
            return AddGplTrack(0);
        }

        /// <summary>
        /// Same placement rule as AddInput, applied to a new track device.
        /// </summary>
        public GplTrack AddGplTrack(int synTab)
        {
            GplTrack track = new GplTrack(_lang, _line, this);
            track.SynTab = synTab;
            track.TabOrder = GetLastPos(synTab) + 1;
            _gplTrackArr.Add(track);
            return track;
        }

        /// <summary>
        /// Unlike the other device kinds, this one has only the overload taking synTab; placement
        /// follows the same rule as AddInput.
        /// </summary>
        public GplProgressBar AddGplProgressBar(int synTab)
        {
            GplProgressBar progressbar = new GplProgressBar(_lang, _line, this);
            progressbar.SynTab = synTab;
            progressbar.TabOrder = GetLastPos(synTab) + 1;
            _gplProgressBarArr.Add(progressbar);
            return progressbar;
        }

        public GplCheckBox AddGplCheckBox()
        {
            return AddGplCheckBox(0);
        }

        public GplCheckBox AddGplCheckBox(int synTab)
        {
            GplCheckBox checkbox = new GplCheckBox(_lang, _line, this);
            checkbox.SynTab = synTab;
            checkbox.TabOrder = GetLastPos(synTab) + 1;
            _gplCheckBoxArr.Add(checkbox);
            return checkbox;
        }

        public ImageDevice AddImageDevice()
        {
            return AddImageDevice(0);
        }

        /// <summary>
        /// Same placement rule as AddInput, applied to a new image device.
        /// </summary>
        public ImageDevice AddImageDevice(int synTab)
        {
            ImageDevice imagedevice = new ImageDevice(_lang, _line, this);
            imagedevice.SynTab = synTab;
            imagedevice.TabOrder = GetLastPos(synTab) + 1;
            _imageDeviceArr.Add(imagedevice);
            return imagedevice;
        }



        /// <summary>
        /// Splits into at most three parts and builds an opaque colour. Example: "10;20;30" gives
        /// R=10, G=20, B=30 with alpha 255. Fewer than three parts throws IndexOutOfRangeException,
        /// a fourth part stays in st[2] and makes int.Parse fail, and a value outside 0 to 255
        /// makes Color.FromArgb throw.
        /// </summary>
        public Color StringToColor(String s)
        {
            String[] st = s.Split(new char[] { ';' }, 3);
            return Color.FromArgb(int.Parse(st[0]), int.Parse(st[1]), int.Parse(st[2]));
        }
        public String ColorToString(Color c)
        {
            return c.R.ToString() + ";" + c.G.ToString() + ";" + c.B.ToString();
        }

        /// <summary>
        /// Refreshes this machine's message, then that of every axis and every device in all eleven
        /// collections. Tool limits are not included.
        /// </summary>
        public void UpdateLanguage()
        {
            _msg = _lang.GetMessage(_msgId);
            foreach (Axis axis in _axisArr)
                axis.UpdateLanguage();

            foreach (Device dev in _inputArr)
                dev.UpdateLanguage();

            foreach (Device dev in _flagBitArr)
                dev.UpdateLanguage();

            foreach (Device dev in _outputArr)
                dev.UpdateLanguage();

            foreach (Device dev in _flagSwitchArr)
                dev.UpdateLanguage();

            foreach (Device dev in _selectorArr)
                dev.UpdateLanguage();

            foreach (Device dev in _gplUpDownArr)
                dev.UpdateLanguage();

            foreach (Device dev in _gplVariableArr)
                dev.UpdateLanguage();

            foreach (Device dev in _gplTrackArr)
                dev.UpdateLanguage();

            foreach (Device dev in _gplProgressBarArr)
                dev.UpdateLanguage();

            foreach (Device dev in _gplCheckBoxArr)
                dev.UpdateLanguage();

            foreach (Device dev in _imageDeviceArr)
                dev.UpdateLanguage();
        }

        
        /// <summary>
        /// Returns the highest TabOrder among devices on synTab in all eleven device collections,
        /// or -1 when none is on that tab; axes and tool limits are not searched.
        /// </summary>
        private int GetLastPos(int synTab)
        {
            int lastPos = -1;
            foreach (Device dev in _inputArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _flagBitArr)
            {
                if ( dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _outputArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _flagSwitchArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _selectorArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _gplUpDownArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _gplVariableArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _gplTrackArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _gplProgressBarArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _gplCheckBoxArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            foreach (Device dev in _imageDeviceArr)
            {
                if (dev.SynTab == synTab && dev.TabOrder > lastPos)
                    lastPos = dev.TabOrder;
            }
            return lastPos;
        }

        /// <summary>
        /// Applies the upper bound first, then raises positive values below the lower bound.
        /// Example: 20000 becomes 10000 and 200 becomes 500, while 0 and negative values pass
        /// through unchanged.
        /// </summary>
        private void FixFlashingTime(ref int flashingTime)
        {
            if (flashingTime > MAX_FLASHING_MESSAGE)
            {
                flashingTime = MAX_FLASHING_MESSAGE;
            }
            if (flashingTime > 0 && flashingTime < MIN_FLASHING_MESSAGE)
            {
                flashingTime = MIN_FLASHING_MESSAGE;
            }
        }

        #endregion
    }
}
