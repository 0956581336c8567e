/*
 * A text box that holds a typed value: with ContentType Float, Value is the text read as a
 * double ('.' or ',' as decimal separator, 0 when the text is no number), and setting Value
 * writes the number with DecimalDigits decimals (-1: as many as it has).
 */
using System.Globalization;
using System.Windows.Forms;

namespace RalneVo.Controls
{
	public enum EditBoxContentType
	{
		Float
	}

	public class EditBox : TextBox
	{
		EditBoxContentType contentType = EditBoxContentType.Float;
		int decimalDigits = -1;

		public EditBoxContentType ContentType
		{
			get { return contentType; }
			set { contentType = value; }
		}

		public int DecimalDigits
		{
			get { return decimalDigits; }
			set { decimalDigits = value; }
		}

		public object Value
		{
			get
			{
				double value;
				double.TryParse(Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
				return value;
			}
			set
			{
				double number = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
				Text = decimalDigits < 0 ? number.ToString(CultureInfo.InvariantCulture)
					: number.ToString("F" + decimalDigits, CultureInfo.InvariantCulture);
			}
		}
	}
}
