/*
 * Represents one element of a synoptic page: it is read from the attributes of an XML element,
 * turned into a WinForms control or drawn as a shape, and then fed live values. Load has to run
 * first, since it fills coordinates, size, colour, texts, digit counts and access flags. Init then
 * uses the type chosen at construction to build the matching control, add it to the given
 * SynopticCtrl, tag it with this object and store it in Image. After that, the UpdateValue and
 * UpdateAxis overloads take their entry from value arrays by the one-based index and push it to
 * the control. Paint draws the Line, Message and Rectangle kinds, which get no control.
 */
using System;
using System.IO;
using Dundas.Gauges.WinControl;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;
using RalneVo.DBConf.v2;
using RalneVo.Synoptic.v2;
using RalneVo.Synoptic.v2.Properties;

namespace RalneVo.Synoptic.v2
{
    /// <summary>
    /// Image is the only link between this object and its control, and every later cast of Image
    /// depends on the type stored in typeSyn, so typeSyn must still match the control that Init
    /// built.
    /// </summary>
    internal class SynObj
    {
        /// <summary>
        /// Carries the AxisData built in Init for the Axis kind, so a subscriber can act on that
        /// axis.
        /// </summary>
        public delegate void OpenJogDel(AxisData ax);

        /// <summary>
        /// Raised only from ax_MouseUp, and only when the object is not read-only and a handler is
        /// attached.
        /// </summary>
        public event OpenJogDel OpenJogEv;

        /// <summary>
        /// Used only by DrawMessage; the Dimension setter replaces it with a Tahoma font whose
        /// point size equals the new dim.
        /// </summary>
        private Font font = new Font("Tahoma", 20, FontStyle.Bold);
        /// <summary>
        /// The pen and the brush start black and are rebuilt by the Color setter, which Load always
        /// calls at its end, so drawn shapes use the loaded RGB colour.
        /// </summary>
        private Pen myPen = new Pen(Color.Black);
        private SolidBrush myBrush = new SolidBrush(Color.Black);
        private TypeSynObj typeSyn;
        private Control image;
        private int xStart;
        private int yStart;
        /// <summary>
        /// Values 1, 2 and 3 select fixed size presets in Init; any other value is used directly as
        /// a font point size and to derive control heights.
        /// </summary>
        private int dim;
        private Color color;
        private bool modifyOnHigh;
        private bool visibleOnHigh;
        private int modifyLevel;
        private int visibleLevel;
        /// <summary>
        /// Passed to the Axis and Machine objects built for the Axis kind, so Lang should be set
        /// before Init.
        /// </summary>
        private PrinefenLanguage _lang;
        private bool readonlyObj;
        private bool nonVolatile;
        private int xEnd;
        private int yEnd;
        /// <summary>
        /// One-based position of this object's entry in the arrays given to the Update methods, and
        /// also the MatrixLine of the axis.
        /// </summary>
        private int index;
        private string mex;
        private string axisName;
        private bool degree;
        public bool Unsigned;
        /// <summary>
        /// -1 means no width was loaded; Init then writes the per-size default back into this
        /// field, so a later Init keeps that width.
        /// </summary>
        private int width = -1;
        /// <summary>
        /// File names only; Init joins them to the IMG folder under the system directory.
        /// </summary>
        private string nameOnImg = "";
        private string nameOffImg = "";
        /// <summary>
        /// Decimal digits for the numeric boxes and the axis display; loaded from "decimalDigit"
        /// and also exposed as DecimalPrecision.
        /// </summary>
        public int NumDecimalDigit = 2;
        public int NumDigit = 8;
        /// <summary>
        /// Set only by Init for the Axis kind and stays null for every other kind.
        /// </summary>
        private AxisData _axData;

        public bool ReadOnly => readonlyObj;

        public PrinefenLanguage Lang
        {
            set { _lang = value; }
        }

        public bool NonVolatile
        {
            get { return nonVolatile; }
            set { nonVolatile = value; }
        }

        public bool ModifyOnHigh
        {
            get { return modifyOnHigh; }
            set { modifyOnHigh = value; }
        }

        public bool VisibleOnHigh
        {
            get { return visibleOnHigh; }
            set { visibleOnHigh = value; }
        }

        public int ModifyLevel
        {
            get { return modifyLevel; }
            set { modifyLevel = value; }
        }

        public int VisibleLevel
        {
            get { return visibleLevel; }
            set { visibleLevel = value; }
        }


        public int DecimalPrecision
        {
            get { return NumDecimalDigit; }
            set { NumDecimalDigit = value; }
        }

        public bool UnsignedValue
        {
            get { return Unsigned; }
            set { Unsigned = value; }
        }

        #region Proprietà

        public Control Image
        {
            get { return image; }

            set { image = value; }
        }


        public string Message
        {
            get { return mex; }

            set { mex = value; }
        }

        public int Index
        {
            get { return index; }

            set { index = value; }
        }

        /// <summary>
        /// Load sets dim through this property rather than the field, so the drawing font follows
        /// the loaded size.
        /// </summary>
        public int Dimension
        {
            get { return dim; }

            set
            {
                dim = value;
                font = new Font("Tahoma", dim, FontStyle.Bold);
            }
        }

        public int XEnd
        {
            get { return xEnd; }

            set { xEnd = value; }
        }

        public int YEnd
        {
            get { return yEnd; }

            set { yEnd = value; }
        }

        public int XStart
        {
            get { return xStart; }

            set { xStart = value; }
        }

        public int YStart
        {
            get { return yStart; }

            set { yStart = value; }
        }

        public TypeSynObj TypeSyn
        {
            get { return typeSyn; }

            set { typeSyn = value; }
        }

        /// <summary>
        /// Changing the colour rebuilds the pen and brush, so drawn shapes pick it up on the next
        /// Paint.
        /// </summary>
        public Color Color
        {
            get { return color; }

            set
            {
                color = value;
                myPen = new Pen(color);
                myBrush = new SolidBrush(color);
            }
        }

        #endregion

        /// <summary>
        /// The type is fixed here, before Load, and decides which control Init builds.
        /// </summary>
        public SynObj(TypeSynObj type)
        {
            typeSyn = type;
        }

        /// <summary>
        /// Walks every attribute of the reader's current element and ignores names it does not
        /// know. Numeric attributes go through int.Parse, so a non-numeric value throws
        /// FormatException, except for the two password levels, which use TryParse.
        /// </summary>
        internal void Load(XmlReader reader, PrinefenLanguage langCust)
        {
            // The colour parts are collected across the loop and applied once at the end, so their
            // attribute order does not matter.
            var R = 0;
            var G = 0;
            var B = 0;
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case "xStart":
                        xStart = int.Parse(reader.Value);
                        break;
                    case "yStart":
                        yStart = int.Parse(reader.Value);
                        break;
                    case "xEnd":
                        xEnd = int.Parse(reader.Value);
                        break;
                    case "yEnd":
                        yEnd = int.Parse(reader.Value);
                        break;
                    case "dim":
                        Dimension = int.Parse(reader.Value);
                        break;
                    case "indexIpc":
                        index = int.Parse(reader.Value);
                        break;
                    case "msg":
                        // Message keys get a "!" prefix before they are looked up in langCust; the
                        // looked-up text, not the key, is stored.
                        mex = langCust.GetMessage("!" + reader.Value);
                        break;
                    case "msgName":
                        axisName = langCust.GetMessage("!" + reader.Value);
                        break;
                    case "decimalDigit":
                        NumDecimalDigit = int.Parse(reader.Value);
                        break;
                    case "unsigned":
                        // Any positive number marks the value as unsigned; 0 or a negative number
                        // means signed.
                        Unsigned = int.Parse(reader.Value) > 0;
                        break;
                    case "digit":
                        NumDigit = int.Parse(reader.Value);
                        break;
                    case "width":
                        width = int.Parse(reader.Value);
                        break;
                    case "RColor":
                        R = int.Parse(reader.Value);
                        break;
                    case "GColor":
                        G = int.Parse(reader.Value);
                        break;
                    case "BColor":
                        B = int.Parse(reader.Value);
                        break;
                    case "degree":
                        // Only the exact text "1" sets these flags; "true" or "2" leaves them
                        // false.
                        degree = (reader.Value == "1");
                        break;
                    case "nameOff":
                        nameOffImg = reader.Value;
                        break;
                    case "nameOn":
                        nameOnImg = reader.Value;
                        break;
                    case "nonVolatile":
                        nonVolatile = (reader.Value == "1");
                        break;
                    case "readonly":
                        readonlyObj = (reader.Value == "1");
                        break;
                    case "pswWriteHigh":
                        modifyOnHigh = (reader.Value == "1");
                        break;
                    case "pswReadHigh":
                        visibleOnHigh = (reader.Value == "1");
                        break;
                    case "pswLevelWrite":
                        // A value that cannot be parsed leaves 0, and the result is clamped to
                        // 0..2. For example, "5" becomes 2, "-1" becomes 0 and "abc" becomes 0.
                        int.TryParse(reader.Value, out modifyLevel);
                        modifyLevel = (modifyLevel < 0 ? 0 : modifyLevel);
                        modifyLevel = modifyLevel > 2 ? 2 : modifyLevel;
                        break;
                    case "pswLevelRead":
                        int.TryParse(reader.Value, out visibleLevel);
                        visibleLevel = (visibleLevel < 0 ? 0 : visibleLevel);
                        visibleLevel = visibleLevel > 2 ? 2 : visibleLevel;
                        break;
                }
            }
            // Missing colour attributes stay 0, so an element without them draws black;
            // Color.FromArgb throws ArgumentException if any part is outside 0..255.
            this.Color = Color.FromArgb(R, G, B);
        }

        /// <summary>
        /// Builds and places the control for this object's type on synCtrl, tags it with this
        /// object so handlers can find it, and stores it in Image. Date, Message, Line and
        /// Rectangle create nothing, so Image stays null for them.
        /// </summary>
        internal void Init(SynopticCtrl synCtrl)
        {
            switch (this.typeSyn)
            {
                case TypeSynObj.Date:
                    break;
                case TypeSynObj.Integer:
                    // The integer box is the same numeric box with zero decimal digits.
                    var numIntTemp = CreateNumericBox(0, NumDigit, Unsigned);
                    synCtrl.Controls.Add(numIntTemp);
                    numIntTemp.Tag = this;
                    numIntTemp.Location = new Point(xStart, yStart);
                    // Sizes 1 to 3 use fixed heights and default widths and keep the container's
                    // own font. Any other dim uses it as the font size, with height dim × 1.6
                    // truncated; for example, dim 10 with no loaded width gives a 125 × 16 box.
                    switch (this.dim)
                    {
                        case 1:
                            width = width < 0 ? 60 : width;
                            numIntTemp.Size = new Size(width, 15);
                            break;
                        case 2:
                            width = width < 0 ? 90 : width;
                            numIntTemp.Size = new Size(width, 26);
                            break;
                        case 3:
                            width = width < 0 ? 125 : width;
                            numIntTemp.Size = new Size(width, 41);
                            break;
                        default:
                            numIntTemp.Font = new Font("Tahoma", dim, FontStyle.Bold);
                            width = width < 0 ? 125 : width;
                            numIntTemp.Size = new Size(width, (int)(dim * 1.6));
                            break;
                    }
                    numIntTemp.BackColor = Color.DimGray;
                    // Mouse releases go to synCtrl.ChangeStatus, which receives the control whose
                    // Tag is this object.
                    numIntTemp.MouseUp += synCtrl.ChangeStatus;
                    numIntTemp.BringToFront();
                    // UpdateValue later casts Image back to GaugeContainer for this kind.
                    this.Image = numIntTemp;
                    break;
                case TypeSynObj.Double:
                    var numDblTemp = CreateNumericBox(NumDecimalDigit, NumDigit, Unsigned);
                    synCtrl.Controls.Add(numDblTemp);
                    numDblTemp.Tag = this;
                    numDblTemp.Location = new Point(xStart, yStart);
                    // Same sizes as the integer box, but presets 1 to 3 also set 8, 14 and 20
                    // point fonts.
                    switch (this.dim)
                    {
                        case 1:
                            width = width < 0 ? 60 : width;
                            numDblTemp.Size = new Size(width, 15);
                            numDblTemp.Font = new Font("Tahoma", 8, FontStyle.Bold);
                            break;
                        case 2:
                            width = width < 0 ? 90 : width;
                            numDblTemp.Size = new Size(width, 26);
                            numDblTemp.Font = new Font("Tahoma", 14, FontStyle.Bold);
                            break;
                        case 3:
                            width = width < 0 ? 125 : width;
                            numDblTemp.Size = new Size(width, 41);
                            numDblTemp.Font = new Font("Tahoma", 20, FontStyle.Bold);
                            break;
                        default:
                            numDblTemp.Font = new Font("Tahoma", dim, FontStyle.Bold);
                            width = width < 0 ? 125 : width;
                            numDblTemp.Size = new Size(width, (int)(dim * 1.6));
                            break;
                    }

                    numDblTemp.BackColor = Color.DimGray;
                    numDblTemp.MouseUp += synCtrl.ChangeStatus;
                    numDblTemp.BringToFront();
                    this.Image = numDblTemp;
                    break;
                case TypeSynObj.GreenLed:
                    // The off image serves as both the normal and the disabled image, and the
                    // green one is shown when IsPressed is set by UpdateValue. IsStateButton is
                    // false, so the pressed look is driven by values rather than clicks.
                    var btnGreenTemp = new ImageBtn();
                    synCtrl.Controls.Add(btnGreenTemp);
                    btnGreenTemp.Location = new Point(xStart, yStart);
                    btnGreenTemp.IsStateButton = false;
                    btnGreenTemp.Tag = this;
                    btnGreenTemp.MouseUp += synCtrl.ChangeStatus;
                    // Sizes 1 to 3 give 16, 32 and 48 pixel squares; anything else gives 64.
                    switch (dim)
                    {
                        case 1:
                            btnGreenTemp.Size = new Size(16, 16);
                            btnGreenTemp.ImageNormal = Resources.CheckOff_16x16;
                            btnGreenTemp.ImageDisable = Resources.CheckOff_16x16;
                            btnGreenTemp.ImagePressed = Resources.CheckGreen_16x16;
                            break;
                        case 2:
                            btnGreenTemp.Size = new Size(32, 32);
                            btnGreenTemp.ImageNormal = Resources.CheckOff_32x32;
                            btnGreenTemp.ImageDisable = Resources.CheckOff_32x32;
                            btnGreenTemp.ImagePressed = Resources.CheckGreen_32x32;
                            break;
                        case 3:
                            btnGreenTemp.Size = new Size(48, 48);
                            btnGreenTemp.ImageNormal = Resources.CheckOff_48x48;
                            btnGreenTemp.ImageDisable = Resources.CheckOff_48x48;
                            btnGreenTemp.ImagePressed = Resources.CheckGreen_48x48;
                            break;
                        default:
                            btnGreenTemp.Size = new Size(64, 64);
                            btnGreenTemp.ImageNormal = Resources.CheckOff_64x64;
                            btnGreenTemp.ImageDisable = Resources.CheckOff_64x64;
                            btnGreenTemp.ImagePressed = Resources.CheckGreen_64x64;
                            break;
                    }
                    btnGreenTemp.BringToFront();
                    this.Image = btnGreenTemp;
                    break;
                case TypeSynObj.RedLed:
                    // Built the same way as the green led; only the pressed image differs.
                    var btnRedTemp = new ImageBtn();
                    synCtrl.Controls.Add(btnRedTemp);
                    btnRedTemp.Location = new Point(xStart, yStart);
                    btnRedTemp.IsStateButton = false;
                    btnRedTemp.Tag = this;
                    btnRedTemp.MouseUp += synCtrl.ChangeStatus;
                    switch (dim)
                    {
                        case 1:
                            btnRedTemp.Size = new Size(16, 16);
                            btnRedTemp.ImageNormal = Resources.CheckOff_16x16;
                            btnRedTemp.ImageDisable = Resources.CheckOff_16x16;
                            btnRedTemp.ImagePressed = Resources.Check_Red_16x16;
                            break;
                        case 2:
                            btnRedTemp.Size = new Size(32, 32);
                            btnRedTemp.ImageNormal = Resources.CheckOff_32x32;
                            btnRedTemp.ImageDisable = Resources.CheckOff_32x32;
                            btnRedTemp.ImagePressed = Resources.Check_Red_32x32;
                            break;
                        case 3:
                            btnRedTemp.Size = new Size(48, 48);
                            btnRedTemp.ImageNormal = Resources.CheckOff_48x48;
                            btnRedTemp.ImageDisable = Resources.CheckOff_48x48;
                            btnRedTemp.ImagePressed = Resources.Check_Red_48x48;
                            break;
                        default:
                            btnRedTemp.Size = new Size(64, 64);
                            btnRedTemp.ImageNormal = Resources.CheckOff_64x64;
                            btnRedTemp.ImageDisable = Resources.CheckOff_64x64;
                            btnRedTemp.ImagePressed = Resources.Check_Red_64x64;
                            break;
                    }
                    btnRedTemp.BringToFront();
                    this.Image = btnRedTemp;
                    break;
                case TypeSynObj.YellowLed:
                    // Built the same way as the green led, with the CheckON images as the pressed
                    // look.
                    var btnYellowTemp = new ImageBtn();
                    synCtrl.Controls.Add(btnYellowTemp);
                    btnYellowTemp.Location = new Point(xStart, yStart);
                    btnYellowTemp.IsStateButton = false;
                    btnYellowTemp.Tag = this;
                    btnYellowTemp.MouseUp += synCtrl.ChangeStatus;
                    switch (dim)
                    {
                        case 1:
                            btnYellowTemp.Size = new Size(16, 16);
                            btnYellowTemp.ImageNormal = Resources.CheckOff_16x16;
                            btnYellowTemp.ImageDisable = Resources.CheckOff_16x16;
                            btnYellowTemp.ImagePressed = Resources.CheckON_16x16;
                            break;
                        case 2:
                            btnYellowTemp.Size = new Size(32, 32);
                            btnYellowTemp.ImageNormal = Resources.CheckOff_32x32;
                            btnYellowTemp.ImageDisable = Resources.CheckOff_32x32;
                            btnYellowTemp.ImagePressed = Resources.CheckON_32x32;
                            break;
                        case 3:
                            btnYellowTemp.Size = new Size(48, 48);
                            btnYellowTemp.ImageNormal = Resources.CheckOff_48x48;
                            btnYellowTemp.ImageDisable = Resources.CheckOff_48x48;
                            btnYellowTemp.ImagePressed = Resources.CheckON_48x48;
                            break;
                        default:
                            btnYellowTemp.Size = new Size(64, 64);
                            btnYellowTemp.ImageNormal = Resources.CheckOff_64x64;
                            btnYellowTemp.ImageDisable = Resources.CheckOff_64x64;
                            btnYellowTemp.ImagePressed = Resources.CheckON_64x64;
                            break;
                    }
                    btnYellowTemp.BringToFront();
                    this.Image = btnYellowTemp;
                    break;
                case TypeSynObj.Image:
                    // A free image button whose pictures come from files rather than resources.
                    this.Image = new ImageBtn();
                    synCtrl.Controls.Add((ImageBtn)Image);
                    ((ImageBtn)Image).Location = new Point(this.xStart, this.yStart);
                    ((ImageBtn)Image).IsStateButton = false;
                    ((ImageBtn)Image).Name = "ImageBtn";
                    ((ImageBtn)Image).Tag = this;

                    ((ImageBtn)Image).MouseUp += synCtrl.ChangeStatus;
                    // If the "on" file exists, the control takes that bitmap's size; otherwise the
                    // button keeps its default size.
                    var strPathOn = PrinefenIni.GetDirSystem() + "\\" + "IMG\\" + nameOnImg;
                    if (File.Exists(strPathOn))
                    {
                        Bitmap bmp = new Bitmap(strPathOn);
                        ((ImageBtn)Image).Size = new Size(bmp.Width, bmp.Height);
                        ((ImageBtn)Image).ImagePressed = bmp;
                    }

                    // The "off" picture is used for both the normal and the disabled state; if
                    // that file is missing, those images are not set.
                    strPathOn = PrinefenIni.GetDirSystem() + "\\" + "IMG\\" + nameOffImg;
                    if (File.Exists(strPathOn))
                    {
                        Bitmap off = new Bitmap(strPathOn);
                        ((ImageBtn)Image).ImageNormal = off;
                        ((ImageBtn)Image).ImageDisable = off;
                    }

                    this.Image = ((ImageBtn)Image);
                    ((ImageBtn)Image).BringToFront();
                    break;
                case TypeSynObj.Axis:
                    // The axis display gets its size from the end coordinates only when both are
                    // positive and greater than the start coordinates; otherwise it keeps its
                    // default size.
                    this.Image = new LCDAxe();
                    synCtrl.Controls.Add((LCDAxe)Image);
                    ((LCDAxe)Image).Location = new Point(this.xStart, this.yStart);
                    // For example, a start of (10, 20) and an end of (210, 60) give a 200 × 40
                    // display, while an end of 0 leaves the default.
                    if (this.xEnd > 0 && this.yEnd > 0 && this.xStart < this.xEnd && this.yStart < this.yEnd)
                    {
                        ((LCDAxe)Image).Size = new Size(this.xEnd - this.xStart, this.yEnd - this.yStart);
                    }
                    ((LCDAxe)Image).Name = "Axis";
                    ((LCDAxe)Image).Tag = this;

                    ((LCDAxe)Image).MouseUp += ax_MouseUp;
                    ((LCDAxe)Image).Decimals = DecimalPrecision;
                    ((LCDAxe)Image).BringToFront();

                    ((LCDAxe)Image).gaugeContainer.NumericIndicators["quota"].Location.X -= 20;
                    ((LCDAxe)Image).gaugeContainer.NumericIndicators["quota"].Size.Width += 20;
                    // Each axis object gets its own new Axis and Machine built on empty Line
                    // objects, filled below from the loaded fields.
                    _axData = new AxisData(new Axis(_lang, new DBConf.v2.Line(), new Machine(_lang, new DBConf.v2.Line())), (LCDAxe)Image);

                    _axData.axis.MatrixLine = index;
                    _axData.axis.Name = mex;
                    _axData.axis.Machine.Name = axisName;
                    // The "degree" flag maps to unit 1 and anything else to 0.
                    _axData.axis.UnitOfMeasure = degree ? 1 : 0;
                    _axData.axis.Decimals = DecimalPrecision;
                    ((LCDAxe)Image).Decimals = DecimalPrecision;
                    ((LCDAxe)Image).Caption = mex;
                    break;
                case TypeSynObj.String:
                    // The label shows a placeholder text until the first UpdateStringValue call,
                    // and its size comes straight from the start and end coordinates.
                    var labelStringTemp = new LabelX();
                    Image = labelStringTemp;
                    labelStringTemp.Text = " <<< ... >>> ";
                    labelStringTemp.Tag = this;
                    labelStringTemp.Name = "label";
                    labelStringTemp.BackgroundStyle.Class = "";
                    labelStringTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                    labelStringTemp.TextAlignment = StringAlignment.Far;
                    labelStringTemp.Visible = true;
                    labelStringTemp.Location = new Point(this.xStart, this.yStart);
                    labelStringTemp.Size = new Size(this.xEnd - this.xStart, this.yEnd - this.yStart);
                    // Sizes 1 to 3 map to 8, 14 and 20 point fonts; any other dim is used as the
                    // point size.
                    switch (dim)
                    {
                        case 1:
                            labelStringTemp.Font = new Font("Tahoma", 8, FontStyle.Bold);
                            break;
                        case 2:
                            labelStringTemp.Font = new Font("Tahoma", 14, FontStyle.Bold);
                            break;
                        case 3:
                            labelStringTemp.Font = new Font("Tahoma", 20, FontStyle.Bold);
                            break;
                        default:
                            labelStringTemp.Font = new Font("Tahoma", dim, FontStyle.Bold);
                            break;
                    }
                    // String and Timer labels report MouseDown to ChangeStatus, while the other
                    // controls report MouseUp.
                    labelStringTemp.MouseDown += synCtrl.ChangeStatus;
                    synCtrl.Controls.Add((LabelX)Image);
                    labelStringTemp.BringToFront();
                    break;
                case TypeSynObj.Timer:
                    // Built like the String label, but its text is filled by UpdateValue(double)
                    // through GetStringFromTimer.
                    var labelTemp = new LabelX();
                    Image = labelTemp;
                    labelTemp.Text = " <<< ... >>> ";
                    labelTemp.Tag = this;
                    labelTemp.Name = "label";
                    labelTemp.BackgroundStyle.Class = "";
                    labelTemp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                    labelTemp.TextAlignment = StringAlignment.Far;
                    labelTemp.Visible = true;
                    labelTemp.Location = new Point(this.xStart, this.yStart);
                    labelTemp.Size = new Size(this.xEnd - this.xStart, this.yEnd - this.yStart);
                    switch (dim)
                    {
                        case 1:
                            labelTemp.Font = new Font("Tahoma", 8, FontStyle.Bold);
                            break;
                        case 2:
                            labelTemp.Font = new Font("Tahoma", 14, FontStyle.Bold);
                            break;
                        case 3:
                            labelTemp.Font = new Font("Tahoma", 20, FontStyle.Bold);
                            break;
                        default:
                            labelTemp.Font = new Font("Tahoma", dim, FontStyle.Bold);
                            break;
                    }
                    labelTemp.MouseDown += synCtrl.ChangeStatus;
                    synCtrl.Controls.Add((LabelX)Image);
                    labelTemp.BringToFront();
                    break;
                // These kinds are painted by Paint instead of becoming controls.
                case TypeSynObj.Message:
                    break;
                case TypeSynObj.Line:
                    break;
                case TypeSynObj.Rectangle:
                    break;
            }
        }

        /// <summary>
        /// Only Axis controls use this handler.
        /// </summary>
        private void ax_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.OpenJogEv != null && !this.readonlyObj)
            {
                OpenJogEv(_axData);
            }
        }


        /// <summary>
        /// Draws only the kinds that have no control; the other kinds are ignored here.
        /// </summary>
        internal void Paint(PaintEventArgs e)
        {
            switch (this.typeSyn)
            {
                case TypeSynObj.Line:
                    DrawLine(e);
                    break;
                case TypeSynObj.Message:
                    DrawMessage(e);
                    break;
                case TypeSynObj.Rectangle:
                    DrawRectangle(e);
                    break;
            }
        }

        /// <summary>
        /// Skips the call when there is no control or the control is hidden, so hidden elements
        /// keep their last value. String objects are excluded because they read from the string
        /// array instead.
        /// </summary>
        internal void UpdateValue(ref double[] devicesValue)
        {
            if (Image == null || !((Control)Image).Visible || typeSyn == TypeSynObj.String) { return; }
            // index is one-based, so index 1 reads element 0; an Axis object passes this guard,
            // but UpdateValue(double) has no Axis case and does nothing for it.
            UpdateValue(devicesValue[index - 1]);
        }

        internal void UpdateStringValue(ref string[] stringValues)
        {
            // Only String objects take values from the string array.
            if (Image == null || !((Control)Image).Visible || typeSyn != TypeSynObj.String) { return; }
            UpdateValue(stringValues[index - 1]);
        }

        internal void UpdateAxis(ref double[] axisValue)
        {
            // Only Axis objects take values from the axis array, with the same one-based index.
            if (Image == null || !((Control)Image).Visible || typeSyn != TypeSynObj.Axis) { return; }
            UpdateAxis(axisValue[index - 1]);
        }

        internal void UpdateAxis(double position)
        {
            // Cast only for the Axis kind, whose Image is the LCDAxe that Init built.
            if (this.typeSyn == TypeSynObj.Axis)
            {
                var axTemp = ((LCDAxe)Image);
                axTemp.Value = position;
            }
        }

        /// <summary>
        /// Only the String kind reacts; any other type leaves its control unchanged.
        /// </summary>
        internal void UpdateValue(string val)
        {
            switch (this.typeSyn)
            {
                case TypeSynObj.String:
                    var lblString = ((LabelX)Image);
                    lblString.Text = val;
                    break;
            }
        }

        /// <summary>
        /// Sends one numeric value to the control that matches the type; Date, Axis, String and the
        /// drawn kinds are ignored.
        /// </summary>
        internal void UpdateValue(double val)
        {
            switch (this.typeSyn)
            {
                case TypeSynObj.Date:
                    break;
                case TypeSynObj.Double:
                    // Both numeric kinds are GaugeContainers from CreateNumericBox with a single
                    // indicator at position 0.
                    var num = (GaugeContainer)Image;
                    num.NumericIndicators[0].Value = val;
                    break;
                case TypeSynObj.Integer:
                    var num2 = (GaugeContainer)Image;
                    num2.NumericIndicators[0].Value = val;
                    break;
                case TypeSynObj.Timer:
                    var label = ((LabelX)Image);
                    label.Text = GetStringFromTimer(val);
                    break;
                case TypeSynObj.YellowLed:
                case TypeSynObj.RedLed:
                case TypeSynObj.GreenLed:
                case TypeSynObj.Image:
                    ImageBtn btn = (ImageBtn)this.Image;
                    // The value is truncated before the test, so 0.7 counts as off while -1 and
                    // 1.2 count as on.
                    btn.IsPressed = ((int)val == 0 ? false : true);

                    break;
            }
        }

        /// <summary>
        /// Splits a count of seconds into days, hours, minutes and whole seconds. For example,
        /// 90061 becomes 1 day with 3661 left, then 1 hour with 61 left, then 1 minute with 1 left,
        /// giving "1d:1h:1m:1s".
        /// </summary>
        private string GetStringFromTimer(double val)
        {
            // A negative value skips every step, so -5 gives "0d:0h:0m:-5s"; fractions of a second
            // are dropped by the final cast.
            int d = val >= 86400 ? (int)(val / 86400) : 0;
            val = val - d * 86400;

            int h = val >= 3600 ? (int)(val / 3600) : 0;
            val = val - h * 3600;

            int m = val >= 60 ? (int)(val / 60) : 0;
            val = val - m * 60;

            int s = (int)(val);
            return d + "d:" + h + "h:" + m + "m:" + s + "s";
        }

        /// <summary>
        /// Returns early when Init created no control. Otherwise it shows or hides the control, and
        /// the Update methods check this visibility before writing.
        /// </summary>
        internal void SetControlVisibility(Boolean visibility)
        {
            if (this.Image == null)
            {
                return;
            }
            if (visibility)
            {
                switch (this.TypeSyn)
                {
                    case TypeSynObj.Date:
                        break;
                    case TypeSynObj.Double:
                    case TypeSynObj.Integer:
                        ((GaugeContainer)this.Image).Visible = true;
                        break;
                    case TypeSynObj.YellowLed:
                    case TypeSynObj.RedLed:
                    case TypeSynObj.GreenLed:
                    case TypeSynObj.Image:
                        ((ImageBtn)this.Image).Visible = true;
                        ((ImageBtn)this.Image).Location = new Point(this.xStart, this.yStart);
                        break;
                    case TypeSynObj.Axis:
                        ((LCDAxe)this.Image).Visible = true;
                        break;
                    case TypeSynObj.String:
                        ((LabelX)this.Image).Visible = true;
                        break;
                    case TypeSynObj.Timer:
                        ((LabelX)this.Image).Visible = true;
                        break;
                    case TypeSynObj.Message:
                        break;
                    case TypeSynObj.Line:
                        break;
                    case TypeSynObj.Rectangle:
                        break;
                }
            }
            else
            {
                switch (this.TypeSyn)
                {
                    case TypeSynObj.Date:
                        break;
                    case TypeSynObj.Double:
                    case TypeSynObj.Integer:
                        ((GaugeContainer)this.Image).Visible = false;
                        break;
                    case TypeSynObj.YellowLed:
                    case TypeSynObj.RedLed:
                    case TypeSynObj.GreenLed:
                    case TypeSynObj.Image:
                        ((ImageBtn)this.Image).Visible = false;
                        ((ImageBtn)this.Image).Location = new Point(400, 400);
                        break;
                    case TypeSynObj.Axis:
                        ((LCDAxe)this.Image).Visible = false;
                        break;
                    case TypeSynObj.String:
                        ((LabelX)this.Image).Visible = false;
                        break;
                    case TypeSynObj.Timer:
                        ((LabelX)this.Image).Visible = false;
                        break;
                    case TypeSynObj.Message:
                        break;
                    case TypeSynObj.Line:
                        break;
                    case TypeSynObj.Rectangle:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a numeric box as a GaugeContainer with one NumericIndicator and one input value;
        /// the sign is shown only when the value is signed. Init overrides its location and size.
        /// </summary>
        private GaugeContainer CreateNumericBox(int decimalDigits, int totalDigits, bool unsigned)
        {
            var i = new NumericIndicator();
            var v = new InputValue();
            var g = new GaugeContainer();

            ((System.ComponentModel.ISupportInitialize)(g)).BeginInit();

            // 
            // gaugeContainer1
            // 
            g.BackColor = Color.Transparent;
            g.BackFrame.FrameShape = BackFrameShape.Rectangular;
            g.BackFrame.FrameStyle = BackFrameStyle.None;
            g.InternalBackgroundPaint = false;
            // This location and the size set below are placeholders; Init replaces both before the
            // box is shown.
            g.Location = new Point(66, 117);
            g.Name = "gaugeContainer1";

            i.BackColor = Color.White;
            i.BackGradientEndColor = Color.LightGray;
            i.BorderColor = Color.White;
            i.Decimals = decimalDigits;
            i.Digits = totalDigits;
            i.LedDimColor = Color.Empty;
            i.Location.X = 0F;
            i.Location.Y = 0F;
            i.Name = "Indicator1";
            i.Parent = "";
            i.SeparatorColor = Color.LightGray;
            i.ShowDecimalPoint = true;

            if (unsigned)
            {
                i.ShowSign = ShowSign.None;
            }
            else
            {
                i.ShowSign = ShowSign.Both;
            }

            i.Size.Height = 100F;
            i.Size.Width = 100F;
            // This value stays on screen until the first UpdateValue call reaches the box.
            i.Value = 367.12D;
            g.NumericIndicators.Add(i);
            g.Size = new Size(165, 45);
            g.TabIndex = 1;

            v.Name = "Default";
            g.Values.Add(v);

            ((System.ComponentModel.ISupportInitialize)(g)).EndInit();
            return g;
        }


        private void DrawRectangle(PaintEventArgs e)
        {
            // Zero or reversed extents are clamped to 1 pixel; for example, xStart 10 and xEnd 10
            // give width 1.
            int width = xEnd - xStart > 0 ? xEnd - xStart : 1;
            int height = yEnd - yStart > 0 ? yEnd - yStart : 1;
            e.Graphics.DrawRectangle(myPen, xStart, yStart, width, height);
        }

        private void DrawMessage(PaintEventArgs e)
        {
            // Draws the looked-up message text at the start point, using the font from Dimension
            // and the brush from Color.
            e.Graphics.DrawString(mex, font, myBrush, xStart, yStart);
        }

        private void DrawLine(PaintEventArgs e)
        {
            // The end point comes straight from the loaded coordinates, so a missing end draws the
            // line to (0, 0).
            e.Graphics.DrawLine(myPen, xStart, yStart, xEnd, yEnd);
        }
    }
}
