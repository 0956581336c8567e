// Stand-in for the style enumerations and style objects of the DevComponents DotNetBar control
// library (not available here). Only the members that the project's code sets are present; they
// keep the value they are given and change nothing on screen.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
	[Flags]
	public enum eBorderSide { Left = 1, Right = 2, Top = 4, Bottom = 8 }

	public enum eBorderType { SingleLine }

	public enum eButtonColor { BlueOrb, BlueWithBackground, OrangeWithBackground }

	public enum eColorSchemePart
	{
		BarBackground, BarBackground2, BarDockedBorder, BarText,
		PanelBackground, PanelBackground2, PanelBorder, PanelText
	}

	public enum eCornerType { Square, Rounded }

	public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Office2010, Metro }

	public enum eImagePosition { Top }

	public enum eShortcut { F2 }

	public enum eStyleBorderType { Solid }

	public enum eStyleTextAlignment { Near, Center }

	public enum eTabLayoutType { FixedWithNavigationBox }

	public enum eTabStripAlignment { Top, Bottom, Right }

	/// <summary>Border, background and text look of a control (BackgroundStyle, Border, Style).</summary>
	public class ElementStyle
	{
		public string Class { get; set; }
		public eCornerType CornerType { get; set; }
		public int CornerDiameter { get; set; }
		public eStyleBorderType BorderTop { get; set; }
		public eStyleBorderType BorderRight { get; set; }
		public eStyleBorderType BorderBottom { get; set; }
		public eStyleBorderType BorderLeft { get; set; }
		public int BorderTopWidth { get; set; }
		public int BorderRightWidth { get; set; }
		public int BorderBottomWidth { get; set; }
		public int BorderLeftWidth { get; set; }
		public Color BorderColor { get; set; }
		public Color BackColor { get; set; }
		public int BackColorGradientAngle { get; set; }
		public eColorSchemePart BackColorSchemePart { get; set; }
		public eColorSchemePart BackColor2SchemePart { get; set; }
		public eColorSchemePart BorderColorSchemePart { get; set; }
		public eColorSchemePart TextColorSchemePart { get; set; }
		public eStyleTextAlignment TextAlignment { get; set; }
		public eStyleTextAlignment TextLineAlignment { get; set; }
	}

	/// <summary>A colour given either directly or as a part of the colour scheme.</summary>
	public class ColorEx
	{
		public Color Color { get; set; }
		public eColorSchemePart ColorSchemePart { get; set; }
	}

	/// <summary>Look of a panel (PanelEx.Style, TabControlPanel.Style).</summary>
	public class ItemStyle
	{
		private readonly ColorEx _backColor1 = new ColorEx();
		private readonly ColorEx _backColor2 = new ColorEx();
		private readonly ColorEx _borderColor = new ColorEx();
		private readonly ColorEx _foreColor = new ColorEx();

		public ColorEx BackColor1 { get { return _backColor1; } }
		public ColorEx BackColor2 { get { return _backColor2; } }
		public ColorEx BorderColor { get { return _borderColor; } }
		public ColorEx ForeColor { get { return _foreColor; } }
		public int GradientAngle { get; set; }
		public eBorderType Border { get; set; }
		public eBorderSide BorderSide { get; set; }
		public StringAlignment Alignment { get; set; }
	}

	/// <summary>Colours of a TabControl's strip and items.</summary>
	public class TabColorScheme
	{
		public Color TabBackground { get; set; }
		public Color TabBackground2 { get; set; }
		public int TabBackgroundGradientAngle { get; set; }
		public Color TabItemBackground { get; set; }
		public Color TabItemBackground2 { get; set; }
		public Color TabItemBorder { get; set; }
		public Color TabItemBorderDark { get; set; }
		public Color TabItemBorderLight { get; set; }
		public Color TabItemHotBackground { get; set; }
		public Color TabItemHotBackground2 { get; set; }
		public Color TabItemHotText { get; set; }
		public Color TabItemSelectedBackground { get; set; }
		public Color TabItemSelectedBackground2 { get; set; }
		public Color TabItemSelectedBorderDark { get; set; }
		public Color TabItemSelectedBorderLight { get; set; }
		public Color TabItemSelectedText { get; set; }
		public Color TabItemText { get; set; }
		public Color TabPanelBackground { get; set; }
		public Color TabPanelBackground2 { get; set; }
	}

	/// <summary>Settings of an input control's free-text button.</summary>
	public class InputButtonSettings
	{
		public eShortcut Shortcut { get; set; }
	}
}
