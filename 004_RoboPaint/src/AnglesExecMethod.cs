/*
 * Edits shape-execution settings for two channels, E1 and E2, stored at index 0 and index 1 of
 * static two-element arrays. ValuesAssignment loads the arrays from a PaintPlan, copies them into
 * NonVolatileData, and then clicks E1 so the text boxes show channel 0. Clicking a text box opens
 * one shared numeric keypad and writes the confirmed value into the slot of whichever E button is
 * checked. The two surface minimums have one value for both channels. The Fragmented and Speed-up
 * buttons exclude each other and record a method code per channel in SelectedMethod.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using RoboPaint.Properties;
using System.Runtime.CompilerServices;
namespace RoboPaint
{
	public class AnglesExecMethod : Office2007Form
	{
		private TpaLanguage _lang;

		/// <summary>
		/// A single keypad instance is reused by all five text boxes. It is not in the designer
		/// container, so Dispose releases it separately.
		/// </summary>
		private NumericKeyBoard numKey;

		private string _shapeOverLapLbl;

		private string _deltaSpace;

		private string _deltaAngle;

		private string _fragmentedShapes;

		private string _gpShapeMeth;

		private string _shapesAngMet;

		private string _surfEmptylbl;

		private string _surfLinelbl;

		private string _speedUp;

		/// <summary>
		/// These arrays are static, so every instance of the form shares them and they keep their
		/// values after a dialog closes. Index 0 belongs to E1 and index 1 to E2.
		/// </summary>
		private static double[] _shapeOverlap;

		private static double[] _angleTriggerSpace;

		private static double[] _angleTriggerAngle;

		private static double[] _bStep;

		private static double[] _delay;

		/// <summary>
		/// The codes per channel are 0 for no method, 1 for fragmented and 4 for speed-up. This
		/// form's buttons set only these three. NonVolatileDataAssigment also maps 2 and 3, which
		/// arrive here only through SelectedMethod or ValuesAssignment.
		/// </summary>
		private static int[] _selectedMethod;

		/// <summary>
		/// A single value serves both channels, unlike the arrays above.
		/// </summary>
		private static double _surfMinEmpty;

		private static double _surfMinLine;

		private IContainer components;

		private TextBox tbSurfMinLine;

		private TextBox tbSurfMinEmpty;

		private LabelX lblMinLine;

		private LabelX lblMinEmpty;

		private ButtonX btnE2Selection;

		private ButtonX btnE1Selection;

		private GroupPanel gpShapesMethod;

		private LabelX lblShapesAnglesMethod;

		private ButtonX btnFragmentedShapes;

		private LabelX lblShapeOverlap;

		private TextBox tbShapeOverlap;

		private LabelX lblDeltaSpace;

		private LabelX lblDeltaAngle;

		private TextBox tbDeltaAngle;

		private TextBox tbDeltaSpace;

		private ButtonX btnOK;

		private ButtonX btnCanc;

		private ButtonX btnAxisSpeedUp;

		/// <summary>
		/// The setter replaces the static array for all instances. Every handler indexes 0 and 1,
		/// so an assigned array needs at least two elements.
		/// </summary>
		public double[] ShapeOverlap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _shapeOverlap;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_shapeOverlap = value;
			}
		}

		public double[] AngleTriggerSpace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _angleTriggerSpace;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_angleTriggerSpace = value;
			}
		}

		public double[] AngleTriggerAngle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _angleTriggerAngle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_angleTriggerAngle = value;
			}
		}

		public double[] BStep
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _bStep;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_bStep = value;
			}
		}

		public double[] PulseDelay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _delay;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_delay = value;
			}
		}

		public double SurfMinEmpty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _surfMinEmpty;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_surfMinEmpty = value;
			}
		}

		public double SurfMinLine
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _surfMinLine;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_surfMinLine = value;
			}
		}

		public int[] SelectedMethod
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _selectedMethod;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_selectedMethod = value;
			}
		}

		/// <summary>
		/// A null value is ignored. A non-null language relabels the controls at once.
		/// </summary>
		public TpaLanguage Lang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _lang;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value != null)
				{
					_lang = value;
					ApplyMessages();
				}
			}
		}

		/// <summary>
		/// The text caches are set before InitializeComponent builds the controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AnglesExecMethod()
		{
			numKey = new NumericKeyBoard();
			_shapeOverLapLbl = string.Empty;
			_deltaSpace = string.Empty;
			_deltaAngle = string.Empty;
			_fragmentedShapes = string.Empty;
			_gpShapeMeth = string.Empty;
			_shapesAngMet = string.Empty;
			_surfEmptylbl = string.Empty;
			_surfLinelbl = string.Empty;
			_speedUp = string.Empty;
			InitializeComponent();
			base.StartPosition = FormStartPosition.CenterScreen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnFragmentedShapes_Click(object sender, EventArgs e)
		{
			// Toggling this button always clears speed-up, so at most one of the two methods is
			// lit. The checked E button picks the array slot. If neither E button is checked,
			// nothing is recorded. Example: with E2 checked and Fragmented off, a click turns it
			// on and sets _selectedMethod[1] to 1. A second click sets it back to 0.
			btnFragmentedShapes.Checked = !btnFragmentedShapes.Checked;
			btnAxisSpeedUp.Checked = false;
			if (btnE1Selection.Checked && btnFragmentedShapes.Checked)
			{
				_selectedMethod[0] = 1;
			}
			else if (btnE1Selection.Checked && !btnFragmentedShapes.Checked)
			{
				_selectedMethod[0] = 0;
			}
			else if (btnE2Selection.Checked && btnFragmentedShapes.Checked)
			{
				_selectedMethod[1] = 1;
			}
			else if (btnE2Selection.Checked && !btnFragmentedShapes.Checked)
			{
				_selectedMethod[1] = 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAxisSpeedUp_Click(object sender, EventArgs e)
		{
			// This mirrors the fragmented handler with code 4. Turning speed-up off writes 0 even
			// if the slot held another code.
			btnFragmentedShapes.Checked = false;
			btnAxisSpeedUp.Checked = !btnAxisSpeedUp.Checked;
			if (btnE1Selection.Checked && btnAxisSpeedUp.Checked)
			{
				_selectedMethod[0] = 4;
			}
			else if (btnE1Selection.Checked && !btnAxisSpeedUp.Checked)
			{
				_selectedMethod[0] = 0;
			}
			else if (btnE2Selection.Checked && btnAxisSpeedUp.Checked)
			{
				_selectedMethod[1] = 4;
			}
			else if (btnE2Selection.Checked && !btnAxisSpeedUp.Checked)
			{
				_selectedMethod[1] = 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tbShapeOverlap_MouseDown(object sender, MouseEventArgs e)
		{
			// The keypad opens preset with the box's parsed text and accepts fractional values.
			// Cancel leaves both the array and the box unchanged. If no E button is checked, the
			// box shows the new value but neither slot stores it.
			numKey.IsInteger = false;
			numKey.ValoreFP = ParseText(tbShapeOverlap.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				if (btnE1Selection.Checked)
				{
					_shapeOverlap[0] = numKey.ValoreFP;
				}
				else if (btnE2Selection.Checked)
				{
					_shapeOverlap[1] = numKey.ValoreFP;
				}
				tbShapeOverlap.Text = numKey.ValoreFP.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tbDeltaSpace_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = false;
			numKey.ValoreFP = ParseText(tbDeltaSpace.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				if (btnE1Selection.Checked)
				{
					_angleTriggerSpace[0] = numKey.ValoreFP;
				}
				else if (btnE2Selection.Checked)
				{
					_angleTriggerSpace[1] = numKey.ValoreFP;
				}
				tbDeltaSpace.Text = numKey.ValoreFP.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tbDeltaAngle_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = false;
			numKey.ValoreFP = ParseText(tbDeltaAngle.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				if (btnE1Selection.Checked)
				{
					_angleTriggerAngle[0] = numKey.ValoreFP;
				}
				else if (btnE2Selection.Checked)
				{
					_angleTriggerAngle[1] = numKey.ValoreFP;
				}
				tbDeltaAngle.Text = numKey.ValoreFP.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tbSurfMinEmpty_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = false;
			numKey.ValoreFP = ParseText(tbSurfMinEmpty.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				// No channel check is made here, because one surface value covers both E1 and E2.
				_surfMinEmpty = numKey.ValoreFP;
				tbSurfMinEmpty.Text = numKey.ValoreFP.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tbSurfMinLine_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = false;
			numKey.ValoreFP = ParseText(tbSurfMinLine.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				_surfMinLine = numKey.ValoreFP;
				tbSurfMinLine.Text = numKey.ValoreFP.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnE1Selection_Click(object sender, EventArgs e)
		{
			// The method buttons are cleared before being lit from the stored code. Codes 2 and 3
			// therefore leave both buttons off. The boxes are then refilled from slot 0, so values
			// typed under E2 stay in slot 1.
			btnE1Selection.Checked = true;
			btnE2Selection.Checked = false;
			btnFragmentedShapes.Checked = (btnAxisSpeedUp.Checked = false);
			if (_selectedMethod[0] == 1)
			{
				btnFragmentedShapes.Checked = true;
			}
			else if (_selectedMethod[0] == 4)
			{
				btnAxisSpeedUp.Checked = true;
			}
			tbShapeOverlap.Text = _shapeOverlap[0].ToString();
			tbDeltaSpace.Text = _angleTriggerSpace[0].ToString();
			tbDeltaAngle.Text = _angleTriggerAngle[0].ToString();
			tbSurfMinEmpty.Text = _surfMinEmpty.ToString();
			tbSurfMinLine.Text = _surfMinLine.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnE2Selection_Click(object sender, EventArgs e)
		{
			// This mirrors the E1 handler using slot 1.
			btnE1Selection.Checked = false;
			btnE2Selection.Checked = true;
			btnFragmentedShapes.Checked = (btnAxisSpeedUp.Checked = false);
			if (_selectedMethod[1] == 1)
			{
				btnFragmentedShapes.Checked = true;
			}
			else if (_selectedMethod[1] == 4)
			{
				btnAxisSpeedUp.Checked = true;
			}
			tbShapeOverlap.Text = _shapeOverlap[1].ToString();
			tbDeltaSpace.Text = _angleTriggerSpace[1].ToString();
			tbDeltaAngle.Text = _angleTriggerAngle[1].ToString();
			tbSurfMinEmpty.Text = _surfMinEmpty.ToString();
			tbSurfMinLine.Text = _surfMinLine.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ValuesAssignment(PaintPlan prg)
		{
			ShapeOverlap = prg.ShapeOverlap;
			AngleTriggerSpace = prg.AngleTriggerSpace;
			AngleTriggerAngle = prg.AngleTriggerAngle;
			PulseDelay = prg.PulseDelay;
			BStep = prg.BStep;
			SurfMinEmpty = prg.SurfMinEmpty;
			SurfMinLine = prg.SurfMinLine;
			SelectedMethod = prg.SelectedMethod;
			NonVolatileDataAssigment();
			btnE1Selection.PerformClick();
		}

		/// <summary>
		/// All eight flags are reset first, so each channel ends with at most one true flag. A code
		/// outside 1 to 4 leaves all of that channel's flags false. PulseDelay and BStep have no
		/// controls in this form and pass through unchanged. Example: SelectedMethod {2, 4} sets
		/// only E1_BAngleShapes and E2_SpeedUp to true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void NonVolatileDataAssigment()
		{
			NonVolatileData.E1_ShapeOverlapValue = ShapeOverlap[0];
			NonVolatileData.E2_ShapeOverlapValue = ShapeOverlap[1];
			NonVolatileData.E1_ShapePulseDSpace = AngleTriggerSpace[0];
			NonVolatileData.E2_ShapePulseDSpace = AngleTriggerSpace[1];
			NonVolatileData.E1_ShapePulseDAngle = AngleTriggerAngle[0];
			NonVolatileData.E2_ShapePulseDAngle = AngleTriggerAngle[1];
			NonVolatileData.E1_PulseDelay = PulseDelay[0];
			NonVolatileData.E2_PulseDelay = PulseDelay[1];
			NonVolatileData.E1_BAxisStep = BStep[0];
			NonVolatileData.E2_BAxisStep = BStep[1];
			NonVolatileData.SurfMinEmpty = SurfMinEmpty;
			NonVolatileData.SurfMinLine = SurfMinLine;
			NonVolatileData.E1_SpeedUp = false;
			NonVolatileData.E1_FragmentedShapes = false;
			NonVolatileData.E1_PulseShapes = false;
			NonVolatileData.E1_BAngleShapes = false;
			NonVolatileData.E2_SpeedUp = false;
			NonVolatileData.E2_FragmentedShapes = false;
			NonVolatileData.E2_PulseShapes = false;
			NonVolatileData.E2_BAngleShapes = false;
			if (SelectedMethod[0] == 2)
			{
				NonVolatileData.E1_BAngleShapes = true;
			}
			else if (SelectedMethod[0] == 3)
			{
				NonVolatileData.E1_PulseShapes = true;
			}
			else if (SelectedMethod[0] == 1)
			{
				NonVolatileData.E1_FragmentedShapes = true;
			}
			else if (SelectedMethod[0] == 4)
			{
				NonVolatileData.E1_SpeedUp = true;
			}
			if (SelectedMethod[1] == 2)
			{
				NonVolatileData.E2_BAngleShapes = true;
			}
			else if (SelectedMethod[1] == 3)
			{
				NonVolatileData.E2_PulseShapes = true;
			}
			else if (SelectedMethod[1] == 1)
			{
				NonVolatileData.E2_FragmentedShapes = true;
			}
			else if (SelectedMethod[1] == 4)
			{
				NonVolatileData.E2_SpeedUp = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyMessages()
		{
			// If the lookup for message 1 returns text starting with this prefix, every label
			// keeps its current text. Otherwise each control's current text is the lookup key. The
			// result goes both to the control and to its cache field. A second call would
			// therefore look up texts that are already translated.
			if (!_lang.GetMessage(1).StartsWith("Message # "))
			{
				lblShapeOverlap.Text = (_shapeOverLapLbl = _lang.GetMessage(lblShapeOverlap.Text));
				lblDeltaSpace.Text = (_deltaSpace = _lang.GetMessage(lblDeltaSpace.Text));
				lblDeltaAngle.Text = (_deltaAngle = _lang.GetMessage(lblDeltaAngle.Text));
				btnFragmentedShapes.Text = (_fragmentedShapes = _lang.GetMessage(btnFragmentedShapes.Text));
				gpShapesMethod.Text = (_gpShapeMeth = _lang.GetMessage(gpShapesMethod.Text));
				lblShapesAnglesMethod.Text = (_shapesAngMet = _lang.GetMessage(lblShapesAnglesMethod.Text));
				lblMinEmpty.Text = (_surfEmptylbl = _lang.GetMessage(lblMinEmpty.Text));
				lblMinLine.Text = (_surfLinelbl = _lang.GetMessage(lblMinLine.Text));
				btnAxisSpeedUp.Text = (_speedUp = _lang.GetMessage(btnAxisSpeedUp.Text));
			}
		}

		/// <summary>
		/// Empty or unparsable text yields 0.0 instead of throwing, so the keypad always gets a
		/// number. Parsing uses the current culture. Example: "abc" gives 0.0, and "" gives 0.0.
		/// </summary>
		internal static double ParseText(string text)
		{
			double value;
			return double.TryParse(text, out value) ? value : 0.0;
		}

		/// <summary>
		/// numKey is disposed here because the designer container does not track it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing && numKey != null)
			{
				numKey.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This builds the layout. It wires each text box's MouseDown to its keypad handler and
		/// each button's Click to its handler. btnOK and btnCanc only carry DialogResult values and
		/// have no handlers of their own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			tbSurfMinLine = new TextBox();
			tbSurfMinEmpty = new TextBox();
			lblMinLine = new LabelX();
			lblMinEmpty = new LabelX();
			btnE2Selection = new ButtonX();
			btnE1Selection = new ButtonX();
			gpShapesMethod = new GroupPanel();
			btnAxisSpeedUp = new ButtonX();
			lblShapesAnglesMethod = new LabelX();
			btnFragmentedShapes = new ButtonX();
			lblShapeOverlap = new LabelX();
			tbShapeOverlap = new TextBox();
			lblDeltaSpace = new LabelX();
			lblDeltaAngle = new LabelX();
			tbDeltaAngle = new TextBox();
			tbDeltaSpace = new TextBox();
			btnOK = new ButtonX();
			btnCanc = new ButtonX();
			gpShapesMethod.SuspendLayout();
			base.SuspendLayout();
			tbSurfMinLine.Location = new Point(419, 126);
			tbSurfMinLine.Name = "tbSurfMinLine";
			tbSurfMinLine.Size = new Size(77, 20);
			tbSurfMinLine.TabIndex = 71;
			tbSurfMinLine.Text = "0";
			tbSurfMinLine.MouseDown += tbSurfMinLine_MouseDown;
			tbSurfMinEmpty.Location = new Point(419, 72);
			tbSurfMinEmpty.Name = "tbSurfMinEmpty";
			tbSurfMinEmpty.Size = new Size(77, 20);
			tbSurfMinEmpty.TabIndex = 68;
			tbSurfMinEmpty.Text = "0";
			tbSurfMinEmpty.MouseDown += tbSurfMinEmpty_MouseDown;
			lblMinLine.BackColor = Color.Transparent;
			lblMinLine.BackgroundStyle.Class = "";
			lblMinLine.BackgroundStyle.CornerType = eCornerType.Square;
			lblMinLine.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblMinLine.Location = new Point(365, 98);
			lblMinLine.Name = "lblMinLine";
			lblMinLine.Size = new Size(185, 22);
			lblMinLine.TabIndex = 70;
			lblMinLine.Text = "Min Line";
			lblMinEmpty.BackColor = Color.Transparent;
			lblMinEmpty.BackgroundStyle.Class = "";
			lblMinEmpty.BackgroundStyle.CornerType = eCornerType.Square;
			lblMinEmpty.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblMinEmpty.Location = new Point(365, 44);
			lblMinEmpty.Name = "lblMinEmpty";
			lblMinEmpty.Size = new Size(185, 22);
			lblMinEmpty.TabIndex = 69;
			lblMinEmpty.Text = "Min Empty";
			btnE2Selection.AccessibleRole = AccessibleRole.PushButton;
			btnE2Selection.ColorTable = eButtonColor.BlueWithBackground;
			btnE2Selection.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnE2Selection.Location = new Point(7, 78);
			btnE2Selection.Name = "btnE2Selection";
			btnE2Selection.Size = new Size(44, 46);
			btnE2Selection.Style = eDotNetBarStyle.StyleManagerControlled;
			btnE2Selection.TabIndex = 67;
			btnE2Selection.Text = "E2";
			btnE2Selection.Click += btnE2Selection_Click;
			btnE1Selection.AccessibleRole = AccessibleRole.PushButton;
			btnE1Selection.ColorTable = eButtonColor.BlueWithBackground;
			btnE1Selection.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnE1Selection.Location = new Point(7, 26);
			btnE1Selection.Name = "btnE1Selection";
			btnE1Selection.Size = new Size(44, 46);
			btnE1Selection.Style = eDotNetBarStyle.StyleManagerControlled;
			btnE1Selection.TabIndex = 66;
			btnE1Selection.Text = "E1";
			btnE1Selection.Click += btnE1Selection_Click;
			gpShapesMethod.BackColor = Color.Transparent;
			gpShapesMethod.CanvasColor = SystemColors.Control;
			gpShapesMethod.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			gpShapesMethod.Controls.Add(btnAxisSpeedUp);
			gpShapesMethod.Controls.Add(lblShapesAnglesMethod);
			gpShapesMethod.Controls.Add(btnFragmentedShapes);
			gpShapesMethod.Controls.Add(lblShapeOverlap);
			gpShapesMethod.Controls.Add(tbShapeOverlap);
			gpShapesMethod.Controls.Add(lblDeltaSpace);
			gpShapesMethod.Controls.Add(lblDeltaAngle);
			gpShapesMethod.Controls.Add(tbDeltaAngle);
			gpShapesMethod.Controls.Add(tbDeltaSpace);
			gpShapesMethod.Location = new Point(57, 12);
			gpShapesMethod.Name = "gpShapesMethod";
			gpShapesMethod.Size = new Size(290, 341);
			gpShapesMethod.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			gpShapesMethod.Style.BackColorGradientAngle = 90;
			gpShapesMethod.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			gpShapesMethod.Style.BorderBottom = eStyleBorderType.Solid;
			gpShapesMethod.Style.BorderBottomWidth = 1;
			gpShapesMethod.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			gpShapesMethod.Style.BorderLeft = eStyleBorderType.Solid;
			gpShapesMethod.Style.BorderLeftWidth = 1;
			gpShapesMethod.Style.BorderRight = eStyleBorderType.Solid;
			gpShapesMethod.Style.BorderRightWidth = 1;
			gpShapesMethod.Style.BorderTop = eStyleBorderType.Solid;
			gpShapesMethod.Style.BorderTopWidth = 1;
			gpShapesMethod.Style.Class = "";
			gpShapesMethod.Style.CornerDiameter = 4;
			gpShapesMethod.Style.CornerType = eCornerType.Rounded;
			gpShapesMethod.Style.TextAlignment = eStyleTextAlignment.Center;
			gpShapesMethod.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			gpShapesMethod.Style.TextLineAlignment = eStyleTextAlignment.Near;
			gpShapesMethod.StyleMouseDown.Class = "";
			gpShapesMethod.StyleMouseDown.CornerType = eCornerType.Square;
			gpShapesMethod.StyleMouseOver.Class = "";
			gpShapesMethod.StyleMouseOver.CornerType = eCornerType.Square;
			gpShapesMethod.TabIndex = 65;
			gpShapesMethod.Text = "Shapes Method";
			btnAxisSpeedUp.AccessibleRole = AccessibleRole.PushButton;
			btnAxisSpeedUp.ColorTable = eButtonColor.BlueWithBackground;
			btnAxisSpeedUp.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnAxisSpeedUp.Location = new Point(15, 236);
			btnAxisSpeedUp.Name = "btnAxisSpeedUp";
			btnAxisSpeedUp.Size = new Size(260, 64);
			btnAxisSpeedUp.Style = eDotNetBarStyle.StyleManagerControlled;
			btnAxisSpeedUp.TabIndex = 58;
			btnAxisSpeedUp.Text = "Velocita`";
			btnAxisSpeedUp.Click += btnAxisSpeedUp_Click;
			lblShapesAnglesMethod.BackColor = Color.Transparent;
			lblShapesAnglesMethod.BackgroundStyle.Class = "";
			lblShapesAnglesMethod.BackgroundStyle.CornerType = eCornerType.Square;
			lblShapesAnglesMethod.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblShapesAnglesMethod.Location = new Point(43, 125);
			lblShapesAnglesMethod.Name = "lblShapesAnglesMethod";
			lblShapesAnglesMethod.Size = new Size(207, 22);
			lblShapesAnglesMethod.TabIndex = 57;
			lblShapesAnglesMethod.Text = "* Methods of executions";
			btnFragmentedShapes.AccessibleRole = AccessibleRole.PushButton;
			btnFragmentedShapes.ColorTable = eButtonColor.BlueWithBackground;
			btnFragmentedShapes.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			btnFragmentedShapes.Location = new Point(15, 153);
			btnFragmentedShapes.Name = "btnFragmentedShapes";
			btnFragmentedShapes.Size = new Size(260, 64);
			btnFragmentedShapes.Style = eDotNetBarStyle.StyleManagerControlled;
			btnFragmentedShapes.TabIndex = 53;
			btnFragmentedShapes.Text = "Frammentati";
			btnFragmentedShapes.Click += btnFragmentedShapes_Click;
			lblShapeOverlap.BackColor = Color.FromArgb(226, 238, 255);
			lblShapeOverlap.BackgroundStyle.Class = "";
			lblShapeOverlap.BackgroundStyle.CornerType = eCornerType.Square;
			lblShapeOverlap.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblShapeOverlap.Location = new Point(21, 9);
			lblShapeOverlap.Name = "lblShapeOverlap";
			lblShapeOverlap.Size = new Size(140, 22);
			lblShapeOverlap.TabIndex = 40;
			lblShapeOverlap.Text = "Shape Overlap";
			tbShapeOverlap.Location = new Point(189, 10);
			tbShapeOverlap.Name = "tbShapeOverlap";
			tbShapeOverlap.Size = new Size(77, 20);
			tbShapeOverlap.TabIndex = 41;
			tbShapeOverlap.Text = "0";
			tbShapeOverlap.MouseDown += tbShapeOverlap_MouseDown;
			lblDeltaSpace.BackColor = Color.Transparent;
			lblDeltaSpace.BackgroundStyle.Class = "";
			lblDeltaSpace.BackgroundStyle.CornerType = eCornerType.Square;
			lblDeltaSpace.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDeltaSpace.Location = new Point(21, 55);
			lblDeltaSpace.Name = "lblDeltaSpace";
			lblDeltaSpace.Size = new Size(165, 22);
			lblDeltaSpace.TabIndex = 42;
			lblDeltaSpace.Text = "Delta Space";
			lblDeltaAngle.BackColor = Color.Transparent;
			lblDeltaAngle.BackgroundStyle.Class = "";
			lblDeltaAngle.BackgroundStyle.CornerType = eCornerType.Square;
			lblDeltaAngle.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDeltaAngle.Location = new Point(21, 84);
			lblDeltaAngle.Name = "lblDeltaAngle";
			lblDeltaAngle.Size = new Size(165, 22);
			lblDeltaAngle.TabIndex = 43;
			lblDeltaAngle.Text = "Delta Angle";
			tbDeltaAngle.Location = new Point(189, 85);
			tbDeltaAngle.Name = "tbDeltaAngle";
			tbDeltaAngle.Size = new Size(77, 20);
			tbDeltaAngle.TabIndex = 45;
			tbDeltaAngle.Text = "0";
			tbDeltaAngle.MouseDown += tbDeltaAngle_MouseDown;
			tbDeltaSpace.Location = new Point(189, 56);
			tbDeltaSpace.Name = "tbDeltaSpace";
			tbDeltaSpace.Size = new Size(77, 20);
			tbDeltaSpace.TabIndex = 44;
			tbDeltaSpace.Text = "0";
			tbDeltaSpace.MouseDown += tbDeltaSpace_MouseDown;
			btnOK.AccessibleRole = AccessibleRole.PushButton;
			btnOK.ColorTable = eButtonColor.BlueWithBackground;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Font = new Font("Calibri", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnOK.Image = Resources.Confirm_64x64;
			btnOK.ImagePosition = eImagePosition.Top;
			btnOK.Location = new Point(416, 183);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(80, 80);
			btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
			btnOK.TabIndex = 73;
			btnCanc.AccessibleRole = AccessibleRole.PushButton;
			btnCanc.ColorTable = eButtonColor.BlueWithBackground;
			btnCanc.DialogResult = DialogResult.Cancel;
			btnCanc.Font = new Font("Calibri", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnCanc.Image = Resources.Cancel_64x64;
			btnCanc.ImagePosition = eImagePosition.Top;
			btnCanc.Location = new Point(416, 269);
			btnCanc.Name = "btnCanc";
			btnCanc.Size = new Size(80, 80);
			btnCanc.Style = eDotNetBarStyle.StyleManagerControlled;
			btnCanc.TabIndex = 72;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.FromArgb(184, 215, 255);
			base.ClientSize = new Size(545, 377);
			base.Controls.Add(btnOK);
			base.Controls.Add(btnCanc);
			base.Controls.Add(tbSurfMinLine);
			base.Controls.Add(tbSurfMinEmpty);
			base.Controls.Add(lblMinLine);
			base.Controls.Add(lblMinEmpty);
			base.Controls.Add(btnE2Selection);
			base.Controls.Add(btnE1Selection);
			base.Controls.Add(gpShapesMethod);
			DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "AnglesExecMethod";
			base.ShowIcon = false;
			Text = "AnglesExecMethod";
			gpShapesMethod.ResumeLayout(false);
			gpShapesMethod.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Runs once before the type is first used and allocates two slots per array. This lets
		/// handlers index 0 and 1 even before ValuesAssignment supplies the plan's arrays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static AnglesExecMethod()
		{
			_shapeOverlap = new double[2];
			_angleTriggerSpace = new double[2];
			_angleTriggerAngle = new double[2];
			_bStep = new double[2];
			_delay = new double[2];
			_selectedMethod = new int[2];
		}
	}
}
