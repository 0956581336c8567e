/*
 * Holds the live values of one axis and ties them to one display control, either a plain Label or
 * an LCDAxe. Each constructor stores the instance in the control's Tag, so the control can lead
 * back to its data. Setting QuotaR updates whichever control was chosen and then stores the value
 * in quotaR.
 */
using System.Windows.Forms;
using RalneVo.Synoptic.v2.Properties;
using System.Globalization;

namespace RalneVo.Synoptic.v2
{
	public class AxisData
	{
		private bool _digital;
		public RalneVo.DBConf.v2.Axis axis;
		public double quotaT;
		public double quotaR;
		public double ea;
		public float vel;
		public int stato;
		public int modo;
		public bool enabled;
		public Label label;
		public LCDAxe lcdLabel;
		public Form plancetta;
		private static System.Globalization.NumberFormatInfo _formatPuntoDec = new System.Globalization.NumberFormatInfo();

		public AxisData(RalneVo.DBConf.v2.Axis axe, Label lbl)
		{
			axis = axe;
			label = lbl;
			label.Tag = this;			
		}
		public AxisData(RalneVo.DBConf.v2.Axis axe, LCDAxe lbl)
		{
			axis = axe;
			lcdLabel = lbl;
			lcdLabel.Tag = this;
			// Only this constructor sets _digital, so QuotaR writes to lcdLabel here and to label
			// otherwise; the control the constructor did not receive stays null.
			_digital = true;
			if (axe != null)
			{
				lcdLabel.Caption = axe.Name;
				lcdLabel.Decimals = axe.Decimals;
			}
		}
		public double QuotaR
		{
			set
			{
				if (_digital)
				{
					lcdLabel.Value = value;
				}
				else
				{
					// A new NumberFormatInfo uses invariant settings with '.' as the decimal
					// separator, so for axis "X" and 12.3456 the text is "X 12.346" whatever the
					// machine's culture.
					label.Text = string.Format(
					_formatPuntoDec, 
					"{0} {1:0.000}", 
					axis.Name, 
					value); 
				}
				quotaR = value;
			}
		}
	}
}
