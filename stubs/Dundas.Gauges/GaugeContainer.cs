/*
 * Stand-in for the gauge container control of the commercial Dundas gauge library, which no
 * registry here serves. It holds only what the synoptic code uses: a control that shows its
 * numeric indicators and text labels, each placed by Location and Size given in percent of the
 * control, above a back frame. Indicators and labels are found by index or by Name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
    public class GaugeContainer : Control, ISupportInitialize
    {
        public GaugeContainer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackFrame = new BackFrame();
            NumericIndicators = new NamedCollection<NumericIndicator>(this);
            Labels = new NamedCollection<GaugeLabel>(this);
            Values = new NamedCollection<InputValue>(this);
        }

        public BackFrame BackFrame { get; private set; }
        public NamedCollection<NumericIndicator> NumericIndicators { get; private set; }
        public NamedCollection<GaugeLabel> Labels { get; private set; }
        public NamedCollection<InputValue> Values { get; private set; }
        public bool InternalBackgroundPaint { get; set; }
        public double RefreshRate { get; set; }
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (BackFrame.FrameStyle != BackFrameStyle.None && BackFrame.BackColor.A > 0)
                using (Brush back = new SolidBrush(BackFrame.BackColor))
                    g.FillRectangle(back, ClientRectangle);

            foreach (NumericIndicator ni in NumericIndicators)
            {
                RectangleF area = Area(ni.Location.X, ni.Location.Y, ni.Size.Width, ni.Size.Height);
                if (ni.BackColor.A > 0)
                    using (Brush back = new SolidBrush(ni.BackColor))
                        g.FillRectangle(back, area);
                using (Font digits = new Font(FontFamily.GenericMonospace, Math.Max(1F, area.Height * 0.6F), FontStyle.Bold, GraphicsUnit.Pixel))
                    DrawText(g, ni.DisplayText, digits, ni.DigitColor, area, StringAlignment.Far);
            }

            foreach (GaugeLabel label in Labels)
                DrawText(g, label.Text, label.Font ?? Font, label.TextColor, Area(label.Location.X, label.Location.Y, label.Size.Width, label.Size.Height), StringAlignment.Near);
        }

        private RectangleF Area(float x, float y, float width, float height)
        {
            Size client = ClientSize;
            return new RectangleF(client.Width * x / 100F, client.Height * y / 100F, client.Width * width / 100F, client.Height * height / 100F);
        }

        private void DrawText(Graphics g, string text, Font font, Color color, RectangleF area, StringAlignment alignment)
        {
            using (Brush brush = new SolidBrush(color.IsEmpty ? ForeColor : color))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = alignment, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, brush, area, format);
        }
    }

    /// <summary>
    /// The gauge elements of one kind, in the order they were added; the indexer by name returns
    /// the first element with that Name.
    /// </summary>
    public class NamedCollection<T> : Collection<T> where T : NamedElement
    {
        private readonly GaugeContainer _owner;

        internal NamedCollection(GaugeContainer owner)
        {
            _owner = owner;
        }

        public T this[string name]
        {
            get { return this.First(element => element.Name == name); }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
            _owner.Invalidate();
        }
    }

    public class BackFrame
    {
        public Color BackColor { get; set; }
        public Color BackGradientEndColor { get; set; }
        public GradientType BackGradientType { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Color FrameGradientEndColor { get; set; }
        public BackFrameShape FrameShape { get; set; }
        public BackFrameStyle FrameStyle { get; set; }
        public float FrameWidth { get; set; }
        public float ShadowOffset { get; set; }
    }

    public enum BackFrameShape
    {
        Rectangular,
        Rounded
    }

    public enum BackFrameStyle
    {
        None,
        SimpleWithoutCenterPoint
    }

    public enum GradientType
    {
        NoGradient,
        Diagonal
    }

    public enum TextAntiAliasingQuality
    {
        Normal
    }
}
