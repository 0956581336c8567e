/*
 * Holds one axis of a machine and converts it to and from an XML "axis" element. ParseNode copies
 * the attributes of an existing element into the properties. GetNode builds a new element that
 * carries all nine stored fields as attributes. The Message text is not stored in XML. It is
 * looked up from the language object by MessageID whenever MessageID is set and again when
 * UpdateLanguage runs. The owning line and machine are fixed by the constructor and exposed
 * read-only.
 */
using System;
using System.Xml;

using RalneVo.ClassLibraries;

namespace RalneVo.DBConf.v2
{
    public class Axis
    {
        private PrinefenLanguage _lang;
        private Line        _line;
        private Machine     _machine;

        /// <summary>
        /// These initial values stay in effect for any attribute missing from a parsed element,
        /// because ParseNode assigns only the attributes it finds; GetNode writes them out
        /// unchanged.
        /// </summary>
        private string      _name       = "";
        private int         _mxLine     = 1;
        private int         _uom;
        private int         _type;
        private bool        _visible;
        /// <summary>
        /// Until MessageID is assigned, _msg stays empty; UpdateLanguage passes this -1 to the
        /// language lookup as is.
        /// </summary>
        private int         _msgId      = -1;
        private string      _msg        = "";
        private string      _devPath    = "";
        private int         _synLine    = 1;
        private int         _decimals   = 1;

        public Axis(PrinefenLanguage lang, Line line, Machine machine)
        {
            _lang = lang;
            _line = line;
            _machine = machine;
        }
        /// <summary>
        /// Chains to the public constructor first so _lang is set before ParseNode runs; parsing
        /// "messageId" goes through the MessageID setter, which calls _lang.GetMessage.
        /// </summary>
        internal Axis(PrinefenLanguage lang, Line line, Machine machine, XmlNode node) : this(lang, line, machine) { ParseNode(node); }



        #region Proprieties:
        public Line         Line        { get { return _line; } }
        public Machine      Machine     { get { return _machine; } }

        public String       Name        { get { return _name; } set { _name = value; } }

        public int          MatrixLine  { get { return _mxLine; } set { _mxLine = value; } }
        public int          UnitOfMeasure  { get { return _uom; } set { _uom = value; } }
        public int          Type        { get { return _type; } set { _type = value; } }
        public bool         Visible     { get { return _visible; } set { _visible = value; } }

        /// <summary>
        /// Setting the id immediately refreshes Message through UpdateLanguage, so the two never
        /// disagree after an assignment.
        /// </summary>
        public int          MessageID   { get { return _msgId; } set { _msgId = value; UpdateLanguage(); } }
        public String       Message     { get { return _msg; } }

        public String       DevicePath  { get { return _devPath; } set { _devPath = value; } }

        public int          SynLine     { get { return _synLine; } set { _synLine = value; } }

        public int          Decimals
        {
            get { return _decimals; }
            set { _decimals = value; }
        }
        #endregion

        #region Methods:
        /// <summary>
        /// Walks the element's attributes in document order and ignores names it does not know;
        /// fields whose attribute is absent keep their current value. A non-numeric value in any
        /// integer attribute makes int.Parse throw, leaving the fields assigned before it already
        /// changed.
        /// </summary>
        public void ParseNode(XmlNode n)
        {
            foreach (XmlAttribute atr in n.Attributes)
            {
                switch (atr.Name)
                {
                    case "name"     :   Name        = atr.Value;                break;
                    case "mxLine"   :   MatrixLine  = int.Parse(atr.Value);     break;
                    case "uom"      :   UnitOfMeasure  = int.Parse(atr.Value);        break;
                    case "type"     :   Type        = int.Parse(atr.Value);     break;
                    // Only the exact text "1" gives true; "true", "01" or an empty value all give
                    // false, matching the "1"/"0" that GetNode writes.
                    case "visible"  :   Visible     = atr.Value == "1" ? true : false; break;
                    case "messageId":   MessageID   = int.Parse(atr.Value);     break;
                    case "devicePath":  DevicePath  = atr.Value;                break;
                    // Reads the value through the attribute indexer rather than atr, which here is
                    // the same "line" attribute; it is stored as SynLine.
                    case "line":        SynLine     = int.Parse(n.Attributes["line"].Value); break;
                    case "decimals":    Decimals    = int.Parse(atr.Value);     break;
                }
            }
        }



        /// <summary>
        /// Creates the element in doc's ownership but does not insert it; the caller appends it, as
        /// Machine.GetNode does for every axis. Every field is written on each call, so parsing the
        /// result restores the same values, while Message is rebuilt from messageId instead of
        /// being saved.
        /// </summary>
        public XmlNode GetNode(XmlDocument doc)
        {
            XmlNode     axisNode    =   doc.CreateElement("axis");
            XmlAttribute axisAttr;

            axisAttr        =   doc.CreateAttribute("name");
            axisAttr.Value  =   _name;
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("mxLine");
            axisAttr.Value  =   _mxLine.ToString();
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("uom");
            axisAttr.Value  =   _uom.ToString();
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("type");
            axisAttr.Value  =   _type.ToString();
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("visible");
            axisAttr.Value  =   _visible ? "1":"0";
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("messageId");
            axisAttr.Value  =   _msgId.ToString();
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("devicePath");
            axisAttr.Value  =   _devPath;
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("line");
            axisAttr.Value  =   _synLine.ToString();
            axisNode.Attributes.Append(axisAttr);

            axisAttr        =   doc.CreateAttribute("decimals");
            axisAttr.Value  =   _decimals.ToString();
            axisNode.Attributes.Append(axisAttr);

            return axisNode;
        }



        /// <summary>
        /// Re-reads the text for the current id from the language object; Machine.UpdateLanguage
        /// calls this for every axis after a language change.
        /// </summary>
        public void UpdateLanguage()
        {
            _msg = _lang.GetMessage(_msgId);
        }
        #endregion
    }
}
