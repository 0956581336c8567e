/*
 * Holds process-wide camera calibration and flood-fill settings in static fields, exposed through
 * plain get/set properties, and persists them as one semicolon-separated text line. The static
 * constructor allocates the jig position arrays and the manual flood point list before any member
 * is used. Save writes twenty values in a fixed order, and Open reads them back by the same index
 * positions, so the two methods must be changed together. InitCameraSettings loads the file named
 * by NonVolatileData.LastCameraSettings when it exists; otherwise the values keep their defaults.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using RalneVo.ImageProcessing;
#endregion

namespace RoboPaint
{
	public static class CameraValues
	{
		#region Private Members
		private static FloodApplication _FloodMode;
		private static int _compareGreen;
		private static int _compareBlue;
		private static int _compareRed;
		private static int _floodFillGreen;
		private static int _floodFillBlue;
		private static int _floodFillRed;
		private static int _imgDeltaPixel;
		private static double _imgResolution;
		private static int _originX;
		private static int _originY;
		private static int _TLPixelX;
		private static int _TLPixelY;
		private static int _BRPixelX;
		private static int _BRPixelY;
		/// <summary>
		/// Save reads indices 0 and 1 of this array and indices 0 to 3 of _JigYPosHor, so arrays
		/// assigned through the setters need at least those lengths.
		/// </summary>
		private static int[] _JigXPosVrt;
		private static int[] _JigYPosHor;
		private static bool _enableJigView;
		private static bool _FFOnlySameColor;
		/// <summary>
		/// Neither Save nor Open includes these points, so they are not persisted with the other
		/// settings.
		/// </summary>
		private static List<Point> _manualFlood;
		#endregion
		#region Get & Set
		public static bool EnableSameColorFF {
			get { return _FFOnlySameColor; }
			set { _FFOnlySameColor = value; }
		}
		public static bool EnableJigView {
			get { return _enableJigView; }
			set { _enableJigView = value; }
		}
		public static int[] JigYPosHor {
			get { return _JigYPosHor; }
			set { _JigYPosHor = value; }
		}
		public static int[] JigXPosVrt {
			get { return _JigXPosVrt; }
			set { _JigXPosVrt = value; }
		}
		public static List<Point> ManualFloodPoints {
			get { return _manualFlood; }
			set { _manualFlood = value; }
		}
		public static FloodApplication FloodFillMode {
			get { return _FloodMode; }
			set { _FloodMode = value; }
		}
		public static int CompareGreen {
			get { return _compareGreen; }
			set { _compareGreen = value; }
		}
		public static int CompareBlue {
			get { return _compareBlue; }
			set { _compareBlue = value; }
		}
		public static int CompareRed {
			get { return _compareRed; }
			set { _compareRed = value; }
		}
		public static int FloodFillGreen {
			get { return _floodFillGreen; }
			set { _floodFillGreen = value; }
		}
		public static int FloodFillBlue {
			get { return _floodFillBlue; }
			set { _floodFillBlue = value; }
		}
		public static int FloodFillRed {
			get { return _floodFillRed; }
			set { _floodFillRed = value; }
		}
		public static int ImgDeltaPixel {
			get { return _imgDeltaPixel; }
			set { _imgDeltaPixel = value; }
		}
		public static double ImgResolution {
			get { return _imgResolution; }
			set { _imgResolution = value; }
		}
		public static int OriginX {
			get { return _originX; }
			set { _originX = value; }
		}
		public static int OriginY {
			get { return _originY; }
			set { _originY = value; }
		}
		public static int TLPixelX {
			get { return _TLPixelX; }
			set { _TLPixelX = value; }
		}
		public static int TLPixelY {
			get { return _TLPixelY; }
			set { _TLPixelY = value; }
		}
		public static int BRPixelX {
			get { return _BRPixelX; }
			set { _BRPixelX = value; }
		}
		public static int BRPixelY {
			get { return _BRPixelY; }
			set { _BRPixelY = value; }
		}
		#endregion
		#region public methods
		/// <summary>
		/// Deletes any existing file, then writes a single line in this order: origin, top-left
		/// pixel, bottom-right pixel, resolution, delta pixel, compare RGB, flood-fill RGB, two jig
		/// X values and four jig Y values. Every value is followed by ';', so the line ends with a
		/// separator. The double uses current-culture formatting, which Open's double.Parse also
		/// uses.
		/// </summary>
		public static void Save(string pathfile)
		{
			if (File.Exists(pathfile)) { File.Delete(pathfile); }
			using (StreamWriter s = new StreamWriter(pathfile)) {
				s.WriteLine(_originX.ToString() + ";" +
				            _originY.ToString() + ";" +
				            _TLPixelX.ToString() + ";" +
				            _TLPixelY.ToString() + ";" +
				            _BRPixelX.ToString() + ";" +
				            _BRPixelY.ToString() + ";" +
				            _imgResolution.ToString() + ";" +
				            _imgDeltaPixel.ToString() + ";" +
				            _compareRed.ToString() + ";" +
				            _compareGreen.ToString() + ";" +
				            _compareBlue.ToString() + ";" +
				            _floodFillRed.ToString() + ";" +
				            _floodFillGreen.ToString() + ";" +
				            _floodFillBlue.ToString() + ";" +
				            _JigXPosVrt[0].ToString() + ";" +
				            _JigXPosVrt[1].ToString() + ";" +
				            _JigYPosHor[0].ToString() + ";" +
				            _JigYPosHor[1].ToString() + ";" +
				            _JigYPosHor[2].ToString() + ";" +
				            _JigYPosHor[3].ToString() + ";");
				s.Close();
			}
		}
		/// <summary>
		/// Returns false only when the file is missing. Malformed text makes int.Parse or
		/// double.Parse throw, and a line with fewer than 14 values fails on indexing. If the file
		/// is empty, ReadLine returns null and the Split call throws.
		/// </summary>
		public static bool Open(string pathfile)
		{
			if (!File.Exists(pathfile)) { return false; }
			using (StreamReader s = new StreamReader(pathfile)) {
				// The trailing ';' written by Save adds an empty last entry. For example, a full
				// line with 20 values splits into 21 parts.
				string[] x = s.ReadLine().Split(new char[]{';'});
				_originX = int.Parse(x[0]);
				_originY = int.Parse(x[1]);
				_TLPixelX = int.Parse(x[2]);
				_TLPixelY = int.Parse(x[3]);
				_BRPixelX = int.Parse(x[4]);
				_BRPixelY = int.Parse(x[5]);
				_imgResolution = double.Parse(x[6]);
				_imgDeltaPixel = int.Parse(x[7]);
				_compareRed = int.Parse(x[8]);
				_compareGreen = int.Parse(x[9]);
				_compareBlue = int.Parse(x[10]);
				_floodFillRed = int.Parse(x[11]);
				_floodFillGreen = int.Parse(x[12]);
				_floodFillBlue = int.Parse(x[13]);
				// A line holding only the first 14 values splits into 15 parts and skips this
				// block, so the jig arrays keep their current contents. Any longer line must
				// supply all six jig values at indices 14 to 19.
				if (x.Length > 15)
				{
					_JigXPosVrt[0] = int.Parse(x[14]);
					_JigXPosVrt[1] = int.Parse(x[15]);
					_JigYPosHor[0] = int.Parse(x[16]);
					_JigYPosHor[1] = int.Parse(x[17]);
					_JigYPosHor[2] = int.Parse(x[18]);
					_JigYPosHor[3] = int.Parse(x[19]);
				}
				s.Close();
			}
			return true;
		}
		public static void InitCameraSettings()
		{
			// Open's bool result is ignored here, and a failed parse throws out of this method.
			if (File.Exists(NonVolatileData.LastCameraSettings)) { CameraValues.Open(NonVolatileData.LastCameraSettings); }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Runs before the first access to any member, so Save, Open and the list property never
		/// see null arrays or a null list.
		/// </summary>
		static CameraValues()
		{
			_JigXPosVrt = new int[2];
			_JigYPosHor = new int[4];
			_manualFlood = new List<Point>();
		}
		#endregion
	}
}
