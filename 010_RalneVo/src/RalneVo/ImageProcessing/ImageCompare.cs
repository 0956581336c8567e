/*
 * Windows Forms front end that gathers comparison settings, lets the user mark points on two
 * source images, runs ImageProc.CompareTwoImagesUnSafe and shows the result bitmap with overlays.
 * Settings travel between the registry and the controls: LoadSettings fills text boxes, track bars
 * and radio buttons, and SaveSettings writes them back when the form closes. Corner, origin and
 * flood points are kept in image-pixel coordinates. Clicks are converted to those coordinates
 * using the scale and offsets computed when an image loads. UpdatePoints clamps the points,
 * mirrors them to the read-only text boxes and converts them back for painting. Whenever imageSize
 * changes, scale and offsets have to be recomputed before UpdatePoints or a paint handler relies
 * on them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using RalneVo.ClassLibraries;

namespace RalneVo.ImageProcessing
{
  public partial class ImageCompare : Form
  {
	/// <summary>
	/// Single processor instance reused for every comparison; its properties keep the previous
	/// run's values until btnCompare_Click overwrites them.
	/// </summary>
	private ImageProc imageProc = new ImageProc();
	/// <summary>
	/// Per-user key opened or created in the constructor; every setting is read from and written to
	/// it as a string.
	/// </summary>
	private Microsoft.Win32.RegistryKey registryKey;
	private OpenFileDialog openFileDialog = new OpenFileDialog();
	private SaveFileDialog saveFileDialog = new SaveFileDialog();
	/// <summary>
	/// Pixel size of the most recently loaded source image; when both previews load at startup, the
	/// second image's size wins. UpdatePoints clamps to it and the paint handlers derive their
	/// layout from it.
	/// </summary>
	private Size imageSize;
	private Pen rectanglePen = new Pen(new SolidBrush(Color.Red), 3);
	private Pen crossPen = new Pen(new SolidBrush(Color.Blue), 1);
	private Pen originPen = new Pen(new SolidBrush(Color.Yellow), 2);
	/// <summary>
	/// Ratios of image pixels to picture-box pixels per axis; scale takes the larger so the whole
	/// image fits, matching the PictureBoxSizeMode.Zoom layout.
	/// </summary>
	private float scaleX = 0;
	private float scaleY = 0;
	private float scale = 1;
	/// <summary>
	/// Screen-pixel margin that centres the zoomed image inside the picture box along each axis.
	/// </summary>
	private int offsetX = 0;
	private int offsetY = 0;
	/// <summary>
	/// Selection corners and origin in image pixels; the screen fields below hold their picture-box
	/// positions, refreshed by UpdatePoints for the paint handlers.
	/// </summary>
	private Point pointTopLeft;
	private Point pointBottomRight;
	private Point pointOrigin;
	private Point screenTopLeft;
	private Point screenBottomRight;
	private Point screenOrigin;
	/// <summary>
	/// Only decides which crosses picImageResult_Paint draws; the mode sent to ImageProc is read
	/// from the radio buttons in ApplyFloodFill.
	/// </summary>
	private FloodApplication floodMode = FloodApplication.Auto;
	/// <summary>
	/// Four manual seed points in image pixels, indexed like the FF1 to FF4 controls; unset entries
	/// stay at 0;0.
	/// </summary>
	private Point[] floodPoints = new Point[4];
	private ColorCompareType compareType;

        public ImageCompare()
        {
            InitializeComponent();

			// CreateSubKey opens the key when it already exists, so stored settings carry over
			// between runs.
			registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Verbund\\ImageProcessing");

			openFileDialog.InitialDirectory = "C:\\Temp";
			saveFileDialog.InitialDirectory = "C:\\Temp";
			openFileDialog.Filter = "images (*.bmp)|*.bmp";
			saveFileDialog.Filter = "images (*.bmp)|*.bmp";

			// Order matters: LoadSettings supplies the image paths LoadPreviewImages reads, and
			// LoadPreviewImages sets imageSize, scale and offsets that UpdatePoints needs to clamp
			// and project the loaded points.
			LoadSettings();
			LoadPreviewImages();
			UpdatePoints();
        }

    /// <summary>
    /// Inverse of the Zoom layout: subtract the centring margin, then multiply by scale. With a
    /// 3000x2000 image in a 907x580 box, scale = max(3.308, 3.448) = 3.448 and offsetX = (907 -
    /// 870) / 2 = 18, so a click at (118, 50) becomes (344, 172). Casts truncate toward zero.
    /// </summary>
    private Point ToImagePoint(Point point) {
      return new Point((int)((point.X - offsetX) * scale), (int)((point.Y - offsetY) * scale));
    }
    /// <summary>
    /// Maps image pixels back to picture-box pixels; truncation can lose a pixel, e.g. 344 / 3.448
    /// = 99.76 gives 99 + 18 = 117 rather than 118.
    /// </summary>
    private Point ToScreenPoint(Point point) {
      return new Point((int)(point.X / scale) + offsetX, (int)(point.Y / scale) + offsetY);
    }
    /// <summary>
    /// Same projection as ToScreenPoint but with an explicit margin and divisor, used for the
    /// result image whose pixel grid is coarser.
    /// </summary>
    private Point ToScaledScreenPoint(Point point, int left, int top, float factor) {
      return new Point((int)(point.X / factor) + left, (int)(point.Y / factor) + top);
    }
    /// <summary>
    /// After these checks, corners and origin lie within 0..imageSize on both axes and top-left is
    /// not right of or below bottom-right on either axis. Flood points are not clamped. With no
    /// image loaded imageSize is 0x0, so all three points collapse to 0;0.
    /// </summary>
    private void UpdatePoints() {
      if (pointTopLeft.X < 0){pointTopLeft.X = 0;}
      if (pointTopLeft.Y < 0){pointTopLeft.Y = 0;}
      if (pointBottomRight.X < 0){pointBottomRight.X = 0;}
      if (pointBottomRight.Y < 0){pointBottomRight.Y = 0;}
      if (pointOrigin.X < 0){pointOrigin.X = 0;}
      if (pointOrigin.Y < 0){pointOrigin.Y = 0;}
      if (pointTopLeft.X > imageSize.Width){pointTopLeft.X = imageSize.Width;}
      if (pointTopLeft.Y > imageSize.Height){pointTopLeft.Y = imageSize.Height;}
      if (pointBottomRight.X > imageSize.Width){pointBottomRight.X = imageSize.Width;}
      if (pointBottomRight.Y > imageSize.Height){pointBottomRight.Y = imageSize.Height;}
      if (pointOrigin.X > imageSize.Width){pointOrigin.X = imageSize.Width;}
      if (pointOrigin.Y > imageSize.Height){pointOrigin.Y = imageSize.Height;}
      // Only top-left is pulled in, so a bottom-right placed left of the current top-left drags
      // top-left onto it instead of swapping the two.
      if (pointTopLeft.X > pointBottomRight.X){pointTopLeft.X = pointBottomRight.X;}
      if (pointTopLeft.Y > pointBottomRight.Y){pointTopLeft.Y = pointBottomRight.Y;}

      // Writes points in the 'x;y' form LoadSettings parses; these boxes are what SaveSettings
      // persists.
      txtTopLeft.Text = pointTopLeft.X + ";" + pointTopLeft.Y;
      txtBottomRight.Text = pointBottomRight.X + ";" + pointBottomRight.Y;
      txtOrigin.Text = pointOrigin.X + ";" + pointOrigin.Y;
      txtFloodPoint1.Text = floodPoints[0].X + ";" + floodPoints[0].Y;
      txtFloodPoint2.Text = floodPoints[1].X + ";" + floodPoints[1].Y;
      txtFloodPoint3.Text = floodPoints[2].X + ";" + floodPoints[2].Y;
      txtFloodPoint4.Text = floodPoints[3].X + ";" + floodPoints[3].Y;
      // Screen positions are cached so the paint handlers need no conversion; Refresh makes all
      // three boxes repaint with the new overlay.
      screenTopLeft = ToScreenPoint(pointTopLeft);
      screenBottomRight = ToScreenPoint(pointBottomRight);
      screenOrigin = ToScreenPoint(pointOrigin);
      picImage1.Refresh();
      picImage2.Refresh();
      picImageResult.Refresh();
    }

    /// <summary>
    /// Each ReadReg call passes the control's current text as default, so designer values apply
    /// when a key is absent.
    /// </summary>
    private void LoadSettings()
		{
			txtImage1.Text = Utility.ReadReg(registryKey, "Image1", txtImage1.Text);
			txtImage2.Text = Utility.ReadReg(registryKey, "Image2", txtImage2.Text);
			txtImageResult.Text = Utility.ReadReg(registryKey, "ImageResult", txtImageResult.Text);
			txtResolution.Text = Utility.ReadReg(registryKey, "Resolution", txtResolution.Text);
			txtDelta.Text = Utility.ReadReg(registryKey, "Delta", txtDelta.Text);
			txtRedThreshold.Text = Utility.ReadReg(registryKey, "R_ColThreshold", txtRedThreshold.Text);
			txtGreenThreshold.Text = Utility.ReadReg(registryKey, "G_ColThreshold", txtGreenThreshold.Text);
			txtBlueThreshold.Text = Utility.ReadReg(registryKey, "B_ColThreshold", txtBlueThreshold.Text);
			// int.Parse throws on non-numeric text and TrackBar.Value throws outside 0..255, so a
			// bad stored value raises an exception out of the constructor.
			trkRedThreshold.Value = int.Parse(txtRedThreshold.Text);
			trkGreenThreshold.Value = int.Parse(txtGreenThreshold.Text);
			trkBlueThreshold.Value = int.Parse(txtBlueThreshold.Text);
			txtRedThresholdFF.Text = Utility.ReadReg(registryKey, "R_ColThreshold_FF", txtRedThresholdFF.Text);
			txtGreenThresholdFF.Text = Utility.ReadReg(registryKey, "G_ColThreshold_FF", txtGreenThresholdFF.Text);
			txtBlueThresholdFF.Text = Utility.ReadReg(registryKey, "B_ColThreshold_FF", txtBlueThresholdFF.Text);
			trkRedThresholdFF.Value = int.Parse(txtRedThresholdFF.Text);
			trkGreenThresholdFF.Value = int.Parse(txtGreenThresholdFF.Text);
			trkBlueThresholdFF.Value = int.Parse(txtBlueThresholdFF.Text);
			// Enum.Parse throws on a name that is not a FloodApplication member; a missing key
			// falls back to Disable.
			string a = Utility.ReadReg(registryKey, "FloodFill", FloodApplication.Disable.ToString());
			var ff = (FloodApplication)Enum.Parse(typeof(FloodApplication), a);

			txtFloodPoint1.Text = Utility.ReadReg(registryKey, "FF1", txtFloodPoint1.Text);
			txtFloodPoint2.Text = Utility.ReadReg(registryKey, "FF2", txtFloodPoint2.Text);
			txtFloodPoint3.Text = Utility.ReadReg(registryKey, "FF3", txtFloodPoint3.Text);
			txtFloodPoint4.Text = Utility.ReadReg(registryKey, "FF4", txtFloodPoint4.Text);
			a = Utility.ReadReg(registryKey, "CompareType", ColorCompareType.RGB.ToString());
			compareType = (ColorCompareType)Enum.Parse(typeof(ColorCompareType), a);
			// At most one radio ends checked because ff holds one value; setting Checked raises
			// CheckedChanged, and the attached handlers update floodMode.
			rdoNoFlood.Checked = ff == FloodApplication.Disable;
			rdoAutoFlood.Checked = ff == FloodApplication.Auto;
			rdoManualFlood.Checked = ff == FloodApplication.Manual;

			rdoRgb.Checked = compareType == ColorCompareType.RGB;
			rdoEuclidean.Checked = compareType == ColorCompareType.Euclidean;
			rdoDeltaE76.Checked = compareType == ColorCompareType.DE_CIE76;
			rdoDeltaE94.Checked = compareType == ColorCompareType.DE_CIE94;
			txtAutoDeltaX.Text = Utility.ReadReg(registryKey, "AFLX", "7");
			txtAutoDeltaY.Text = Utility.ReadReg(registryKey, "AFLY", "7");
			// Any stored value other than exactly 'false' checks the box.
			chkNegativeFlood.Checked = Utility.ReadReg(registryKey, "Negative", "false") != "false";
			chkShadow.Checked = Utility.ReadReg(registryKey, "Shadow", "false") != "false";
			txtBrightnessReduction.Text = Utility.ReadReg(registryKey, "BReduceFactor", "5");

			txtTopLeft.Text = Utility.ReadReg(registryKey, "PCTL", txtTopLeft.Text);
			txtBottomRight.Text = Utility.ReadReg(registryKey, "PCTR", txtBottomRight.Text);
			txtOrigin.Text = Utility.ReadReg(registryKey, "POrigin", txtOrigin.Text);

			// int.Parse accepts the surrounding spaces in texts such as ' 2366; 1540 '; text
			// without a semicolon leaves the point at its previous value.
			if (txtTopLeft.Text.Contains(";")) {
				string[] topLeftParts = txtTopLeft.Text.Split(';');
				pointTopLeft.X = int.Parse(topLeftParts[0]);
				pointTopLeft.Y = int.Parse(topLeftParts[1]);
			}
			if (txtBottomRight.Text.Contains(";")) {
				string[] bottomRightParts = txtBottomRight.Text.Split(';');
				pointBottomRight.X = int.Parse(bottomRightParts[0]);
				pointBottomRight.Y = int.Parse(bottomRightParts[1]);
			}
			if (txtOrigin.Text.Contains(";")) {
				string[] originParts = txtOrigin.Text.Split(';');
				pointOrigin.X = int.Parse(originParts[0]);
				pointOrigin.Y = int.Parse(originParts[1]);
			}
			// Flood points are restored in image pixels, the same units picImage_MouseDown stores.
			if (txtFloodPoint1.Text.Contains(";")) {
				string[] point1Parts = txtFloodPoint1.Text.Split(';');
				floodPoints[0] = new Point(int.Parse(point1Parts[0]), int.Parse(point1Parts[1]));
			}
			if (txtFloodPoint2.Text.Contains(";")) {
				string[] point2Parts = txtFloodPoint2.Text.Split(';');
				floodPoints[1] = new Point(int.Parse(point2Parts[0]), int.Parse(point2Parts[1]));
			}
			if (txtFloodPoint3.Text.Contains(";")) {
				string[] point3Parts = txtFloodPoint3.Text.Split(';');
				floodPoints[2] = new Point(int.Parse(point3Parts[0]), int.Parse(point3Parts[1]));
			}
			if (txtFloodPoint4.Text.Contains(";")) {
				string[] point4Parts = txtFloodPoint4.Text.Split(';');
				floodPoints[3] = new Point(int.Parse(point4Parts[0]), int.Parse(point4Parts[1]));
			}
		}

    /// <summary>
    /// Mirrors LoadSettings key for key; it runs from FormClosing, so edits are not stored if the
    /// form is never closed normally.
    /// </summary>
    private void SaveSettings()
		{
			registryKey.SetValue("Image1", txtImage1.Text);
			registryKey.SetValue("Image2", txtImage2.Text);
			registryKey.SetValue("ImageResult", txtImageResult.Text);
			registryKey.SetValue("Resolution", txtResolution.Text);
			registryKey.SetValue("PCTL", txtTopLeft.Text);
			registryKey.SetValue("PCTR", txtBottomRight.Text);
			registryKey.SetValue("Delta", txtDelta.Text);
			registryKey.SetValue("POrigin", txtOrigin.Text);
			registryKey.SetValue("R_ColThreshold", txtRedThreshold.Text);
			registryKey.SetValue("G_ColThreshold", txtGreenThreshold.Text);
			registryKey.SetValue("B_ColThreshold", txtBlueThreshold.Text);
			registryKey.SetValue("R_ColThreshold_FF", txtRedThresholdFF.Text);
			registryKey.SetValue("G_ColThreshold_FF", txtGreenThresholdFF.Text);
			registryKey.SetValue("B_ColThreshold_FF", txtBlueThresholdFF.Text);
			FloodApplication ff = FloodApplication.Disable;

			// Later assignments win, so Manual takes precedence over Auto; within one radio group
			// at most one is checked anyway.
			ff = rdoAutoFlood.Checked ? FloodApplication.Auto : ff;
			ff = rdoManualFlood.Checked ? FloodApplication.Manual : ff;
			registryKey.SetValue("FloodFill", ff.ToString());
			registryKey.SetValue("FF1", txtFloodPoint1.Text);
			registryKey.SetValue("FF2", txtFloodPoint2.Text);
			registryKey.SetValue("FF3", txtFloodPoint3.Text);
			registryKey.SetValue("FF4", txtFloodPoint4.Text);
			// Saving also refreshes the compareType field from the radio buttons.
			compareType = ColorCompareType.RGB;
			compareType = rdoEuclidean.Checked ? ColorCompareType.Euclidean : compareType;
			compareType = rdoDeltaE76.Checked ? ColorCompareType.DE_CIE76 : compareType;
			compareType = rdoDeltaE94.Checked ? ColorCompareType.DE_CIE94 : compareType;
			registryKey.SetValue("CompareType", compareType.ToString());
			registryKey.SetValue("AFLX", txtAutoDeltaX.Text);
			registryKey.SetValue("AFLY", txtAutoDeltaY.Text);
			registryKey.SetValue("Negative", chkNegativeFlood.Checked ? "true" : "false");
			registryKey.SetValue("Shadow", chkShadow.Checked ? "true" : "false");
			registryKey.SetValue("BReduceFactor", txtBrightnessReduction.Text);
		}

		/// <summary>
		/// Image.FromFile keeps its file open until disposed, so each image is copied into a new
		/// Bitmap and the original disposed by using.
		/// </summary>
		private void LoadPreviewImages()
		{
			if (File.Exists(txtImage1.Text))
			{
			  using (var image = Image.FromFile(txtImage1.Text))
			  {
				imageSize = image.Size;
				picImage1.Image = new Bitmap(image);
			  }
			}
			if (File.Exists(txtImage2.Text))
			{
			  using (var image = Image.FromFile(txtImage2.Text))
			  {
				imageSize = image.Size;
				picImage2.Image = new Bitmap(image);
			  }
			}
			// A leftover result file is removed at startup; the result preview is filled only by
			// btnCompare_Click.
			if (File.Exists(txtImageResult.Text))
			{
				File.Delete(txtImageResult.Text);
			}

			// Layout uses picImage1's size for all three boxes, which share the same designer size
			// and anchors.
			scaleX = (float)imageSize.Width / (float)picImage1.Width;
			scaleY = (float)imageSize.Height / (float)picImage1.Height;
			scale = Math.Max(scaleX, scaleY);
			offsetX = (int)((picImage1.Width - imageSize.Width / scale) / 2d);
			offsetY = (int)((picImage1.Height - imageSize.Height / scale) / 2d);
		}

		private void DrawCross(Graphics graphics, int x, int y)
		{
			graphics.DrawLine(crossPen, x - 4, y - 4, x + 4, y + 4);
			graphics.DrawLine(crossPen, x - 4, y + 4, x + 4, y - 4);
		}

		private void DrawMarker(Graphics graphics, Pen pen, int x, int y)
		{
			graphics.DrawLine(pen, x, y - 10, x, y + 10);
			graphics.DrawLine(pen, x - 10, y, x + 10, y);
		}

    /// <summary>
    /// Recomputes scale and offsets for the new image before UpdatePoints re-clamps and reprojects
    /// the points.
    /// </summary>
    void btnImage1_Click(object sender, EventArgs e)
			{
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					txtImage1.Text = openFileDialog.FileName;
					using (var image = Image.FromFile(txtImage1.Text))
					{
						imageSize = image.Size;
						picImage1.Image = new Bitmap(image);
					}
					scaleX = (float)imageSize.Width / (float)picImage1.Width;
					scaleY = (float)imageSize.Height / (float)picImage1.Height;
					scale = Math.Max(scaleX, scaleY);
					offsetX = (int)((picImage1.Width - imageSize.Width / scale) / 2d);
					offsetY = (int)((picImage1.Height - imageSize.Height / scale) / 2d);
					UpdatePoints();
				}
			}

			/// <summary>
			/// Updates imageSize from the second image; scale and offsets keep their previous
			/// values.
			/// </summary>
			private void btnImage2_Click(object sender, EventArgs e)
			{
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					txtImage2.Text = openFileDialog.FileName;
					using (var image = Image.FromFile(txtImage2.Text))
					{
						imageSize = image.Size;
						picImage2.Image = new Bitmap(image);
					}
				}
			}

			/// <summary>
			/// A file already at the chosen path is deleted immediately, before any comparison
			/// writes there.
			/// </summary>
			private void btnImageResult_Click(object sender, EventArgs e)
			{
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					txtImageResult.Text = saveFileDialog.FileName;
					if (File.Exists(txtImageResult.Text))
					{
						File.Delete(txtImageResult.Text);
					}
				}
			}

			/// <summary>
			/// Runs one comparison: clears the previous result, pushes every control value into
			/// imageProc, times CompareTwoImagesUnSafe and loads the written file into the result
			/// box.
			/// </summary>
			private void btnCompare_Click(object sender, EventArgs e)
			{
				int number = 0;

				DateTime start = DateTime.Now;

				// Cleared first so an old result does not stay visible if the comparison throws.
				picImageResult.Image = null;
				if (File.Exists(txtImageResult.Text))
				{
					File.Delete(txtImageResult.Text);
				}

				imageProc.LoadImages(txtImage1.Text, txtImage2.Text, txtImageResult.Text);
				// On unparsable text TryParse returns false and imageProc keeps its previous
				// DeltaPixel or Resolution.
				if (int.TryParse(txtDelta.Text, out number))
				{
					imageProc.DeltaPixel = number;
				}
				if (int.TryParse(txtResolution.Text, out number))
				{
					imageProc.Resolution = number;
				}
				// The track bars, not the read-only text boxes, supply the thresholds; the byte
				// casts fit because the bars range 0..255.
				imageProc.RedThreashold = (byte)trkRedThreshold.Value;
				imageProc.GreenThreashold = (byte)trkGreenThreshold.Value;
				imageProc.BlueThreashold = (byte)trkBlueThreshold.Value;
				imageProc.RedThreasholdFF = (byte)trkRedThresholdFF.Value;
				imageProc.GreenThreasholdFF = (byte)trkGreenThresholdFF.Value;
				imageProc.BlueThreasholdFF = (byte)trkBlueThresholdFF.Value;
				imageProc.PntTopLeft = pointTopLeft;
				imageProc.PntBottomRight = pointBottomRight;
				imageProc.OriginPoint = pointOrigin;
				imageProc.InvertX = true;
				imageProc.InvertXcells = true;
				imageProc.InvertYcells = true;
				ApplyFloodFill(imageProc);
				compareType = ColorCompareType.RGB;
				compareType = rdoEuclidean.Checked ? ColorCompareType.Euclidean : compareType;
				compareType = rdoDeltaE76.Checked ? ColorCompareType.DE_CIE76 : compareType;
				compareType = rdoDeltaE94.Checked ? ColorCompareType.DE_CIE94 : compareType;

				// The single-value thresholds reuse the red channel's settings.
				imageProc.SingleThreshold = imageProc.RedThreashold;
				imageProc.SingleThreshold_FF = imageProc.RedThreasholdFF;
				imageProc.ColorComparisonType = compareType;
				imageProc.EnableNegativeFF = chkNegativeFlood.Checked;
				imageProc.EnableShadowRemoving = chkShadow.Checked;
				// Unlike DeltaPixel, a failed parse here yields 0, because TryParse sets the out
				// value to 0 on failure.
				int value;
				int.TryParse(txtAutoDeltaX.Text, out value);
				imageProc.AutoFLoodDeltaX = value;
				int.TryParse(txtAutoDeltaY.Text, out value);
				imageProc.AutoFLoodDeltaY = value;
				int.TryParse(txtBrightnessReduction.Text, out value);
				imageProc.BrightnessReduction = value;
				// Timer restarted so setup time is excluded from the reported duration.
				start = DateTime.Now;

				imageProc.CompareTwoImagesUnSafe(txtImageResult.Text);

				// Shows whole seconds plus the millisecond component, e.g. 2.345 s appears as
				// '2s345ms'.
				lblStatus.Text = "Image Dimension: " + imageProc.DimX + " x " + imageProc.DimY + " - Duration: " + (int)(DateTime.Now - start).TotalSeconds + "s" + (DateTime.Now - start).Milliseconds + "ms";
				txtColorPiece.BackColor = imageProc.ColorPiece;
				// Copied into a new Bitmap so the file is released and the next compare can delete
				// it.
				using (var image = Image.FromFile(txtImageResult.Text))
				{
					picImageResult.Image = new Bitmap(image);
				}
			}

			/// <summary>
			/// Sets the flood mode from the radios and rebuilds imageProc.ManualFloodfill from the
			/// four flood-point text boxes; a box without a semicolon resets its stored point to
			/// 0;0.
			/// </summary>
			private void ApplyFloodFill(ImageProc processor)
			{
				FloodApplication application = FloodApplication.Disable;

				application = rdoAutoFlood.Checked ? FloodApplication.Auto : application;
				application = rdoManualFlood.Checked ? FloodApplication.Manual : application;
				processor.FloodFillEnable = application;
				processor.ManualFloodfill.Clear();
				if (txtFloodPoint1.Text.Contains(";"))
				{
					AddManualFloodPoint(txtFloodPoint1.Text, floodPoints[0]);
				}
				else
				{
					floodPoints[0] = new Point(0, 0);
				}
				if (txtFloodPoint2.Text.Contains(";"))
				{
					AddManualFloodPoint(txtFloodPoint2.Text, floodPoints[1]);
				}
				else
				{
					floodPoints[1] = new Point(0, 0);
				}
				if (txtFloodPoint3.Text.Contains(";"))
				{
					AddManualFloodPoint(txtFloodPoint3.Text, floodPoints[2]);
				}
				else
				{
					floodPoints[2] = new Point(0, 0);
				}
				if (txtFloodPoint4.Text.Contains(";"))
				{
					AddManualFloodPoint(txtFloodPoint4.Text, floodPoints[3]);
				}
				else
				{
					floodPoints[3] = new Point(0, 0);
				}
			}
		
			/// <summary>
			/// Parses the 'x;y' text and divides by DeltaPixel to get a cell index, e.g. '350;140'
			/// with DeltaPixel 5 gives (70, 28). A result of (0,0), which includes any point in the
			/// first cell, is not added. DeltaPixel is set by btnCompare_Click before
			/// ApplyFloodFill runs.
			/// </summary>
			private void AddManualFloodPoint(String text, Point point)
			{
				string[] parts = text.Split(';');
				point = new Point((int.Parse(parts[0])) / imageProc.DeltaPixel, (int.Parse(parts[1])) / imageProc.DeltaPixel);
				if (point.X != 0 || point.Y != 0)
				{
					imageProc.ManualFloodfill.Add(point);
				}
			}

			private void ImageCompare_FormClosing(object sender, FormClosingEventArgs e)
			{
				SaveSettings();
			}

			/// <summary>
			/// Draws the selection rectangle only when it has positive width and height, then the
			/// origin marker; picImage2_Paint does the same.
			/// </summary>
			private void picImage1_Paint(object sender, PaintEventArgs e)
			{
				if ((screenTopLeft.X < screenBottomRight.X) && (screenTopLeft.Y < screenBottomRight.Y))
				{
					e.Graphics.DrawRectangle(rectanglePen, screenTopLeft.X, screenTopLeft.Y, screenBottomRight.X - screenTopLeft.X, screenBottomRight.Y - screenTopLeft.Y);
				}
				DrawMarker(e.Graphics, originPen, screenOrigin.X, screenOrigin.Y);
			}

			private void picImage2_Paint(object sender, PaintEventArgs e)
			{
				if ((screenTopLeft.X < screenBottomRight.X) && (screenTopLeft.Y < screenBottomRight.Y))
				{
					e.Graphics.DrawRectangle(rectanglePen, screenTopLeft.X, screenTopLeft.Y, screenBottomRight.X - screenTopLeft.X, screenBottomRight.Y - screenTopLeft.Y);
				}
				DrawMarker(e.Graphics, originPen, screenOrigin.X, screenOrigin.Y);
			}

			private void picImageResult_Paint(object sender, PaintEventArgs e)
			{
				// Lays out the overlay as if the result bitmap had one pixel per DeltaPixel cell.
				// For 3000x2000 with DeltaPixel 5 the grid is 600x400, ratio = max(0.662, 0.690) =
				// 0.690, left = 18 and top = 0, and dividing by ratio * DeltaPixel = 3.448 lands
				// points where the source previews show them.
				float ratioX = (float)imageSize.Width / imageProc.DeltaPixel / (float)picImage1.Width;
				float ratioY = (float)imageSize.Height / imageProc.DeltaPixel / (float)picImage1.Height;
				float ratio = Math.Max(ratioX, ratioY);
				int left = (int)((picImage1.Width - (imageSize.Width / imageProc.DeltaPixel) / ratio) / 2d);
				int top = (int)((picImage1.Height - (imageSize.Height / imageProc.DeltaPixel) / ratio) / 2d);

				Point topLeft = ToScaledScreenPoint(pointTopLeft, left, top, ratio * imageProc.DeltaPixel);
				Point bottomRight = ToScaledScreenPoint(pointBottomRight, left, top, ratio * imageProc.DeltaPixel);

				if ((topLeft.X < bottomRight.X) && (topLeft.Y < bottomRight.Y))
				{
					e.Graphics.DrawRectangle(rectanglePen, topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
				}
				if (floodMode == FloodApplication.Auto)
				{
					// Interior grid of AutoFLoodDeltaX by AutoFLoodDeltaY crosses at equal steps,
					// e.g. width 700 with 7 gives step 87 and crosses 87..609 px from the left
					// edge; the counts are those last set by btnCompare_Click.
					int stepX = (bottomRight.X - topLeft.X) / (imageProc.AutoFLoodDeltaX + 1);
					int stepY = (bottomRight.Y - topLeft.Y) / (imageProc.AutoFLoodDeltaY + 1);

					for (int column = 1; column <= imageProc.AutoFLoodDeltaX; column++)
					{
						for (int row = 1; row <= imageProc.AutoFLoodDeltaY; row++)
						{
							DrawCross(e.Graphics, topLeft.X + column * stepX, topLeft.Y + row * stepY);
						}
					}
				}
				else if (floodMode == FloodApplication.Manual)
				{
					// All four slots are drawn, so unset points show at the grid's top-left
					// corner.
					for (int index = 0; index < 4; index++)
					{
						Point floodPoint = ToScaledScreenPoint(floodPoints[index], left, top, ratio * imageProc.DeltaPixel);
						DrawCross(e.Graphics, floodPoint.X, floodPoint.Y);
					}
				}
			}

			/// <summary>
			/// Keeps the read-only text box in step with the bar, since SaveSettings persists the
			/// text.
			/// </summary>
			private void trkRedThreshold_Scroll(object sender, EventArgs e)
			{
				txtRedThreshold.Text = trkRedThreshold.Value.ToString();
			}

			private void trkGreenThreshold_Scroll(object sender, EventArgs e)
			{
				txtGreenThreshold.Text = trkGreenThreshold.Value.ToString();
			}

			private void trkBlueThreshold_Scroll(object sender, EventArgs e)
			{
				txtBlueThreshold.Text = trkBlueThreshold.Value.ToString();
			}

			private void trkRedThresholdFF_Scroll(object sender, EventArgs e)
			{
				txtRedThresholdFF.Text = trkRedThresholdFF.Value.ToString();
			}

			private void trkGreenThresholdFF_Scroll(object sender, EventArgs e)
			{
				txtGreenThresholdFF.Text = trkGreenThresholdFF.Value.ToString();
			}

			private void trkBlueThresholdFF_Scroll(object sender, EventArgs e)
			{
				txtBlueThresholdFF.Text = trkBlueThresholdFF.Value.ToString();
			}

			/// <summary>
			/// The seven point-picking check boxes form one exclusive group: checking one clears
			/// the rest. Clearing raises their handlers, but those act only when checked, so no
			/// recursion follows.
			/// </summary>
			private void chkFloodPoint1_CheckedChanged(object sender, EventArgs e)
			{
				 if (chkFloodPoint1.Checked) { chkSetTopLeft.Checked = chkSetBottomRight.Checked = chkSetOrigin.Checked = chkFloodPoint2.Checked = chkFloodPoint3.Checked = chkFloodPoint4.Checked = false; }
			}

			private void chkFloodPoint2_CheckedChanged(object sender, EventArgs e)
			{
				 if (chkFloodPoint2.Checked) { chkSetTopLeft.Checked = chkSetBottomRight.Checked = chkSetOrigin.Checked = chkFloodPoint1.Checked = chkFloodPoint3.Checked = chkFloodPoint4.Checked = false; }
			}

			private void chkFloodPoint3_CheckedChanged(object sender, EventArgs e)
			{
				 if (chkFloodPoint3.Checked) { chkSetTopLeft.Checked = chkSetBottomRight.Checked = chkSetOrigin.Checked = chkFloodPoint1.Checked = chkFloodPoint2.Checked = chkFloodPoint4.Checked = false; }
			}

			private void chkFloodPoint4_CheckedChanged(object sender, EventArgs e)
			{
				 if (chkFloodPoint4.Checked) { chkSetTopLeft.Checked = chkSetBottomRight.Checked = chkSetOrigin.Checked = chkFloodPoint1.Checked = chkFloodPoint2.Checked = chkFloodPoint3.Checked = false; }
			}

			private void chkSetTopLeft_CheckedChanged(object sender, EventArgs e)
			{
				 if (chkSetTopLeft.Checked) { chkSetBottomRight.Checked = chkSetOrigin.Checked = chkFloodPoint1.Checked = chkFloodPoint2.Checked = chkFloodPoint3.Checked = chkFloodPoint4.Checked = false; }
			}

			/// <summary>
			/// Records the chosen mode for the overlay and repaints the result box.
			/// </summary>
			private void rdoNoFlood_CheckedChanged(object sender, EventArgs e)
			{
				if (rdoNoFlood.Checked)
				{
				  floodMode = FloodApplication.Disable;
				  picImageResult.Refresh();
				}
			}

			private void rdoAutoFlood_CheckedChanged(object sender, EventArgs e)
			{
				if (rdoAutoFlood.Checked)
				{
				  floodMode = FloodApplication.Auto;
				  picImageResult.Refresh();
				}
			}

			private void rdoManualFlood_CheckedChanged(object sender, EventArgs e)
			{
				if (rdoManualFlood.Checked)
				{
				  floodMode = FloodApplication.Manual;
				  picImageResult.Refresh();
				}
			}

    /// <summary>
    /// Standalone radial experiment: turns four measured and four reference points into distances
    /// from the image centre, fits a quartic through Curves.GeometryHelper, remaps a sample of
    /// pixels into a new bitmap and saves it to the temp directory. It leaves the form's own state
    /// untouched.
    /// </summary>
    private void btnTestGeometry_Click(object sender, EventArgs e) {
      String message = "";
      List<PointF> measuredPoints = new List<PointF>();
      List<PointF> referencePoints = new List<PointF>();
      Image loaded = Image.FromFile(ClassLibraries.PrinefenIni.GetDirTmp() + @"\grayfield4.bmp");
      Bitmap source = new Bitmap(loaded);
      loaded.Dispose();
      Bitmap target = new Bitmap(source.Width, source.Height);
      // Integer halves, e.g. a width of 1001 gives 500.
      double centerX = source.Width / 2;
      double centerY = source.Height / 2;

      measuredPoints.Add(new PointF(1336, 455));
      measuredPoints.Add(new PointF(62, 477));
      measuredPoints.Add(new PointF(35, 929));
      measuredPoints.Add(new PointF(35, 1380));

      referencePoints.Add(new PointF(1336, 380));
      referencePoints.Add(new PointF(3, 380));
      referencePoints.Add(new PointF(3, 929));
      referencePoints.Add(new PointF(3, 1477));

      double[] measuredRadii = new double[4];
      double[] referenceRadii = new double[4];
      for (int index = 0; index < 4; index++) {
        measuredRadii[index] = Math.Sqrt( Math.Pow((measuredPoints[index].X - centerX), 2) + Math.Pow((measuredPoints[index].Y - centerY), 2) );
        referenceRadii[index] = Math.Sqrt( Math.Pow((referencePoints[index].X - centerX), 2) + Math.Pow((referencePoints[index].Y - centerY),2) );
      }
      // On failure the message is shown, but remapping still runs.
      if (!Curves.GeometryHelper.TryFitQuartic(measuredRadii, referenceRadii, ref message)) {
        MessageBox.Show(message);
      }
      String targetFile = ClassLibraries.PrinefenIni.GetDirTmp() + @"\grayfield_undistort.bmp";
      if (File.Exists(targetFile)) {
        File.Delete(targetFile);
      }
      // Only every tenth pixel in each direction is moved, so about one pixel in a hundred is
      // written and the rest keep the new bitmap's initial colour.
      for (int y = 0; y < source.Height; y += 10) {
        for (int x = 0; x < source.Width; x += 10) {
          // cosT and sinT start as offsets from the centre; the angle is kept, only the radius
          // passes through Evaluate, and the two are then reused as the new offsets.
          double cosT = x - centerX;
          double sinT = y - centerY;
          double θ = Math.Atan2(sinT, cosT);
          double r = Curves.GeometryHelper.Evaluate(Math.Sqrt(cosT * cosT + sinT * sinT));
          cosT = r * Math.Cos(θ);
          sinT = r * Math.Sin(θ);
          double XPunktu = centerX + cosT;
          double YPunktu = centerY + sinT;
          // Strict bounds skip row and column 0 as well as anything outside the bitmap.
          if (XPunktu > 0 && XPunktu < target.Width && YPunktu > 0 && YPunktu < target.Height) {
            target.SetPixel((int)XPunktu, (int)YPunktu, source.GetPixel(x, y));
          }
        }
      }
      target.Save(targetFile);
      target.Dispose();
      source.Dispose();
    }

    private void chkSetBottomRight_CheckedChanged(object sender, EventArgs e) {
      if (chkSetBottomRight.Checked) { chkSetTopLeft.Checked = chkSetOrigin.Checked = chkFloodPoint1.Checked = chkFloodPoint2.Checked = chkFloodPoint3.Checked = chkFloodPoint4.Checked = false; }
    }

    private void chkSetOrigin_CheckedChanged(object sender, EventArgs e) {
      if (chkSetOrigin.Checked) { chkSetTopLeft.Checked = chkSetBottomRight.Checked = chkFloodPoint1.Checked = chkFloodPoint2.Checked = chkFloodPoint3.Checked = chkFloodPoint4.Checked = false; }
    }
    
    /// <summary>
    /// Shared by both source previews; the check boxes are exclusive, so a click sets at most one
    /// point. The picImage1 mapping serves picImage2 too, as both boxes are the same size. Flood
    /// points are stored unclamped.
    /// </summary>
    private void picImage_MouseDown(object sender, MouseEventArgs e) {
      if (chkSetTopLeft.Checked) {
        pointTopLeft = ToImagePoint(new Point(e.X, e.Y));
        UpdatePoints();
      }
      if (chkSetBottomRight.Checked) {
        pointBottomRight = ToImagePoint(new Point(e.X, e.Y));
        UpdatePoints();
      }
      if (chkSetOrigin.Checked) {
        pointOrigin = ToImagePoint(new Point(e.X, e.Y));
        UpdatePoints();
      }
      if (chkFloodPoint1.Checked) {
        floodPoints[0] = ToImagePoint(new Point(e.X, e.Y));
        UpdatePoints();
      }
      if (chkFloodPoint2.Checked) {
        floodPoints[1] = ToImagePoint(new Point(e.X, e.Y));
        UpdatePoints();
      }
      if (chkFloodPoint3.Checked) {
        floodPoints[2] = ToImagePoint(new Point(e.X, e.Y));
        UpdatePoints();
      }
      if (chkFloodPoint4.Checked) {
        floodPoints[3] = ToImagePoint(new Point(e.X, e.Y));
        UpdatePoints();
      }
    }
  }
}
