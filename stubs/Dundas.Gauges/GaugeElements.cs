/*
 * Stand-in for the elements that the gauge container of the commercial Dundas gauge library
 * holds: the numeric indicator (a number shown as digits), the text label and the named input
 * value. Only the members the synoptic code uses; Location and Size are in percent of the
 * container and are objects, so their members can be changed in place.
 */
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public abstract class NamedElement
    {
        public string Name { get; set; }

        internal GaugeContainer Owner { get; set; }

        protected void Redraw()
        {
            if (Owner != null)
                Owner.Invalidate();
        }
    }

    /// <summary>
    /// An element drawn inside the container, at Location with Size, both in percent of it.
    /// </summary>
    public abstract class PlacedElement : NamedElement
    {
        protected PlacedElement()
        {
            Location = new GaugeLocation();
            Size = new GaugeSize();
        }

        public GaugeLocation Location { get; private set; }
        public GaugeSize Size { get; private set; }
        public string Parent { get; set; }
        public Color BackColor { get; set; }
        public Color BackGradientEndColor { get; set; }
    }

    public class NumericIndicator : PlacedElement
    {
        private double _value;
        private int _decimals;
        private string _formatString;
        private ShowSign _showSign;

        /// <summary>
        /// The number shown; the container redraws when it changes.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; Redraw(); }
        }

        public int Decimals
        {
            get { return _decimals; }
            set { _decimals = value; Redraw(); }
        }

        /// <summary>
        /// A numeric format string; when one is given it decides the digits shown instead of Decimals.
        /// </summary>
        public string FormatString
        {
            get { return _formatString; }
            set { _formatString = value; Redraw(); }
        }

        /// <summary>
        /// Both puts a plus sign before a positive number; None leaves the number as formatted.
        /// </summary>
        public ShowSign ShowSign
        {
            get { return _showSign; }
            set { _showSign = value; Redraw(); }
        }

        public int Digits { get; set; }
        public bool ShowDecimalPoint { get; set; }
        public bool ShowLeadingZeros { get; set; }
        public GradientType BackGradientType { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Color DecimalColor { get; set; }
        public Color DigitColor { get; set; }
        public Color LedDimColor { get; set; }
        public Color SeparatorColor { get; set; }
        public NumericIndicatorStyle IndicatorStyle { get; set; }
        public NumericIndicatorStyle Style { get; set; }

        internal string DisplayText
        {
            get
            {
                string text = string.IsNullOrEmpty(_formatString) ? _value.ToString("F" + _decimals) : _value.ToString(_formatString);
                return _showSign == ShowSign.Both && _value >= 0 ? "+" + text : text;
            }
        }
    }

    public class GaugeLabel : PlacedElement
    {
        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; Redraw(); }
        }

        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public ResizeMode ResizeMode { get; set; }
    }

    public class InputValue : NamedElement
    {
    }

    public class GaugeLocation
    {
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class GaugeSize
    {
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public enum ShowSign
    {
        None,
        Both
    }

    public enum NumericIndicatorStyle
    {
        Dot15x25
    }

    public enum ResizeMode
    {
        AutoFontSize
    }
}
