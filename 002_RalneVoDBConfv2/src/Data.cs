/*
 * Holds motion limits for machine axes and converts them to and from XML elements. AxisLimits
 * carries eight numeric values for one named axis. ToolsLimits groups a tool-number range, a group
 * number, three interpolation values and six AxisLimits instances, and hands each axis to that
 * axis's own ParseNode and GetNode. Reading goes from a toolsrange element down to its limits
 * children, and writing builds the same shape with the same attribute names, so written elements
 * can be parsed again. Doubles are parsed and formatted with a fixed NumberFormatInfo instead of
 * the thread's culture.
 */
namespace RalneVo.DBConf.v2 {
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml;
    
    
    /// <summary>
    /// The public fields are plain storage with no checks: nothing here requires Min &lt;= Max or
    /// non-negative speeds and accelerations.
    /// </summary>
    public class AxisLimits {
        
        /// <summary>
        /// Read only by the static constructor, which applies it to NumberFormat.
        /// </summary>
        private const string decimalSeparator = ".";
        
        private string _axisName;
        
        public double Min;
        
        public double Max;
        
        public double VMax;
        
        public double VMaxi;
        
        public double Acc;
        
        public double Dec;
        
        public double Acci;
        
        public double Deci;
        
        /// <summary>
        /// A NumberFormatInfo made with the parameterless constructor is not tied to any culture,
        /// and its separator is fixed to '.'. So 12.5 is written as "12.5", and "12.5" parses back
        /// to 12.5 even where the current culture uses a comma.
        /// </summary>
        private static System.Globalization.NumberFormatInfo NumberFormat = new NumberFormatInfo();
        
        static AxisLimits() {
            NumberFormat.NumberDecimalSeparator = decimalSeparator;
        }
        
        /// <summary>
        /// The name given here lasts only until ParseNode, which replaces it with the node's axis
        /// attribute.
        /// </summary>
        public AxisLimits(string axisName) {
            this._axisName = axisName;
        }
        
        public string AxisName {
            get {
                return this._axisName;
            }
        }
        
        /// <summary>
        /// Every attribute is required. The attribute indexer returns null for a missing name, so
        /// reading .Value then throws NullReferenceException, and non-numeric text throws
        /// FormatException. Fields assigned before the failing attribute keep their new values, so
        /// a failed parse can leave the object partly updated.
        /// </summary>
        public void ParseNode(XmlNode node) {
            this._axisName = node.Attributes["axis"].Value;
            Min = double.Parse(node.Attributes["min"].Value, NumberFormat);
            Max = double.Parse(node.Attributes["max"].Value, NumberFormat);
            VMax = double.Parse(node.Attributes["vmax"].Value, NumberFormat);
            VMaxi = double.Parse(node.Attributes["vmaxi"].Value, NumberFormat);
            Acc = double.Parse(node.Attributes["acc"].Value, NumberFormat);
            Dec = double.Parse(node.Attributes["dec"].Value, NumberFormat);
            Acci = double.Parse(node.Attributes["acci"].Value, NumberFormat);
            Deci = double.Parse(node.Attributes["deci"].Value, NumberFormat);
        }
        
        /// <summary>
        /// Builds a detached limits element owned by doc, which the caller must append. It uses
        /// exactly the attribute names ParseNode reads, so the element can be fed back to
        /// ParseNode.
        /// </summary>
        public XmlNode GetNode(XmlDocument doc) {
            XmlNode node = doc.CreateElement("limits");
            // Attribute for AxisName
            XmlAttribute babAttrib = doc.CreateAttribute("axis");
            babAttrib.Value = this.AxisName;
            node.Attributes.Append(babAttrib);
            // Attribute for Min
            babAttrib = doc.CreateAttribute("min");
            babAttrib.Value = Min.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for Max
            babAttrib = doc.CreateAttribute("max");
            babAttrib.Value = Max.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for VMax
            babAttrib = doc.CreateAttribute("vmax");
            babAttrib.Value = VMax.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for VMaxi
            babAttrib = doc.CreateAttribute("vmaxi");
            babAttrib.Value = VMaxi.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for Acc
            babAttrib = doc.CreateAttribute("acc");
            babAttrib.Value = Acc.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for Dec
            babAttrib = doc.CreateAttribute("dec");
            babAttrib.Value = Dec.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for Acci
            babAttrib = doc.CreateAttribute("acci");
            babAttrib.Value = Acci.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for Deci
            babAttrib = doc.CreateAttribute("deci");
            babAttrib.Value = Deci.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            return node;
        }
    }
    
    /// <summary>
    /// The six axis objects are created once in the constructor and never replaced. ParseNode
    /// refills them in place, so references taken from X, Y, Z, Y2, C or A stay valid and see the
    /// new values.
    /// </summary>
    public class ToolsLimits {
        
        private const string decimalSeparator = ".";
        
        /// <summary>
        /// Stored as given and only returned by the Line and Machine properties. ParseNode does not
        /// read them and GetNode does not write them.
        /// </summary>
        private Line _line;
        
        private Machine _machine;
        
        /// <summary>
        /// Maps to the toolmin attribute, and _rangeMax to toolmax; nothing checks that the minimum
        /// is not above the maximum.
        /// </summary>
        private int _rangeMin;
        
        private int _rangeMax;
        
        private int _group;
        
        /// <summary>
        /// Interpolation values at the tool-range level, kept apart from the VMaxi, Acci and Deci
        /// inside each AxisLimits. Both sets use the same attribute names, on different elements.
        /// </summary>
        private double _vmaxi;
        
        private double _acci;
        
        private double _deci;
        
        private AxisLimits _x;
        
        private AxisLimits _y;
        
        private AxisLimits _z;
        
        private AxisLimits _y2;
        
        private AxisLimits _c;
        
        private AxisLimits _a;
        
        private static System.Globalization.NumberFormatInfo NumberFormat = new NumberFormatInfo();
        
        static ToolsLimits() {
            NumberFormat.NumberDecimalSeparator = decimalSeparator;
        }
        
        /// <summary>
        /// The names given here match the axis attribute values that ParseNode looks up with its
        /// XPath filters.
        /// </summary>
        public ToolsLimits(Line line, Machine machine) {
            this._line = line;
            this._machine = machine;
            this._x = new AxisLimits("x");
            this._y = new AxisLimits("y");
            this._z = new AxisLimits("z");
            this._y2 = new AxisLimits("y2");
            this._c = new AxisLimits("c");
            this._a = new AxisLimits("a");
        }
        
        /// <summary>
        /// Chaining to the two-argument constructor makes sure all six AxisLimits exist before
        /// ParseNode fills them.
        /// </summary>
        public ToolsLimits(Line line, Machine machine, XmlNode node) : 
                this(line, machine) {
            this.ParseNode(node);
        }
        
        public Line Line {
            get {
                return this._line;
            }
        }
        
        public Machine Machine {
            get {
                return this._machine;
            }
        }
        
        public int RangeMin {
            get {
                return this._rangeMin;
            }
            set {
                this._rangeMin = value;
            }
        }
        
        public int RangeMax {
            get {
                return this._rangeMax;
            }
            set {
                this._rangeMax = value;
            }
        }
        
        public int Group {
            get {
                return this._group;
            }
            set {
                this._group = value;
            }
        }
        
        public double InterpVMax {
            get {
                return this._vmaxi;
            }
            set {
                this._vmaxi = value;
            }
        }
        
        public double InterpAcc {
            get {
                return this._acci;
            }
            set {
                this._acci = value;
            }
        }
        
        public double InterpDec {
            get {
                return this._deci;
            }
            set {
                this._deci = value;
            }
        }
        
        public AxisLimits X {
            get {
                return this._x;
            }
        }
        
        public AxisLimits Y {
            get {
                return this._y;
            }
        }
        
        public AxisLimits Z {
            get {
                return this._z;
            }
        }
        
        public AxisLimits Y2 {
            get {
                return this._y2;
            }
        }
        
        public AxisLimits C {
            get {
                return this._c;
            }
        }
        
        public AxisLimits A {
            get {
                return this._a;
            }
        }
        
        /// <summary>
        /// The integer attributes are parsed with the current culture and the doubles with the
        /// fixed format. Each axis is found by an XPath over direct limits children with the
        /// matching axis attribute, and SelectSingleNode returns the first match or null. A missing
        /// axis element makes the nested ParseNode throw, after the scalar fields here have already
        /// been overwritten.
        /// </summary>
        public void ParseNode(XmlNode node) {
            this._rangeMin = int.Parse(node.Attributes["toolmin"].Value);
            this._rangeMax = int.Parse(node.Attributes["toolmax"].Value);
            this._group = int.Parse(node.Attributes["group"].Value);
            this._vmaxi = double.Parse(node.Attributes["vmaxi"].Value, NumberFormat);
            this._acci = double.Parse(node.Attributes["acci"].Value, NumberFormat);
            this._deci = double.Parse(node.Attributes["deci"].Value, NumberFormat);
            // Limiti sugli assi
            this._x.ParseNode(node.SelectSingleNode("limits[@axis='x']"));
            this._y.ParseNode(node.SelectSingleNode("limits[@axis='y']"));
            this._z.ParseNode(node.SelectSingleNode("limits[@axis='z']"));
            this._y2.ParseNode(node.SelectSingleNode("limits[@axis='y2']"));
            this._c.ParseNode(node.SelectSingleNode("limits[@axis='c']"));
            this._a.ParseNode(node.SelectSingleNode("limits[@axis='a']"));
        }
        
        /// <summary>
        /// Produces a detached toolsrange element: six scalar attributes, then one limits child per
        /// axis in x, y, z, y2, c, a order. ParseNode selects axes by attribute value, so it does
        /// not depend on that order.
        /// </summary>
        public XmlNode GetNode(XmlDocument doc) {
            XmlNode node = doc.CreateElement("toolsrange");
            // Attribute for toolmin
            XmlAttribute babAttrib = doc.CreateAttribute("toolmin");
            babAttrib.Value = this._rangeMin.ToString();
            node.Attributes.Append(babAttrib);
            // Attribute for toolmax
            babAttrib = doc.CreateAttribute("toolmax");
            babAttrib.Value = this._rangeMax.ToString();
            node.Attributes.Append(babAttrib);
            // Attribute for group
            babAttrib = doc.CreateAttribute("group");
            babAttrib.Value = this._group.ToString();
            node.Attributes.Append(babAttrib);
            // Attribute for vmaxi
            babAttrib = doc.CreateAttribute("vmaxi");
            babAttrib.Value = this._vmaxi.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for acci
            babAttrib = doc.CreateAttribute("acci");
            babAttrib.Value = this._acci.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Attribute for deci
            babAttrib = doc.CreateAttribute("deci");
            babAttrib.Value = this._deci.ToString(NumberFormat);
            node.Attributes.Append(babAttrib);
            // Limiti assi
            node.AppendChild(this._x.GetNode(doc));
            node.AppendChild(this._y.GetNode(doc));
            node.AppendChild(this._z.GetNode(doc));
            node.AppendChild(this._y2.GetNode(doc));
            node.AppendChild(this._c.GetNode(doc));
            node.AppendChild(this._a.GetNode(doc));
            return node;
        }
    }
}
