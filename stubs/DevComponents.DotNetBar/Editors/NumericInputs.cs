// Stand-in for the DevComponents IntegerInput and DoubleInput editors (namespace
// DevComponents.Editors of a commercial library not available here): standard NumericUpDown
// controls whose Value is an int or a double. A value outside MinValue..MaxValue is clamped,
// not refused; with no range given the whole int range is allowed. A click on the text raises
// the control's MouseDown. BackgroundStyle, ButtonFreeText, FocusHighlightColor and ShowUpDown
// only keep what they are given.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
	/// <summary>What IntegerInput and DoubleInput share.</summary>
	public abstract class NumericInput : NumericUpDown
	{
		private readonly ElementStyle _backgroundStyle = new ElementStyle();
		private readonly InputButtonSettings _buttonFreeText = new InputButtonSettings();

		public ElementStyle BackgroundStyle { get { return _backgroundStyle; } }

		public InputButtonSettings ButtonFreeText { get { return _buttonFreeText; } }
	}

	public class IntegerInput : NumericInput
	{
		public IntegerInput()
		{
			Minimum = int.MinValue;
			Maximum = int.MaxValue;
		}

		public new int Value
		{
			get { return (int)base.Value; }
			set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
		}

		public int MinValue
		{
			get { return (int)Minimum; }
			set { Minimum = value; }
		}

		public int MaxValue
		{
			get { return (int)Maximum; }
			set { Maximum = value; }
		}

		public Color FocusHighlightColor { get; set; }

		public bool ShowUpDown { get; set; }
	}

	public class DoubleInput : NumericInput
	{
		public DoubleInput()
		{
			Minimum = decimal.MinValue;
			Maximum = decimal.MaxValue;
			DecimalPlaces = 2;
		}

		public new double Value
		{
			get { return (double)base.Value; }
			set { base.Value = (decimal)value; }
		}

		public new double Increment
		{
			get { return (double)base.Increment; }
			set { base.Increment = (decimal)value; }
		}
	}
}
