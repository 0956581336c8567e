/*
 * Turns a matrix of laser-scanner or camera cells into shape profiles, then into edge and surface
 * paint works and PLC program records. Data enters through ProcessImage for a camera matrix or
 * through AddNextFrame for scanner frames, once the matrix reports it is ready. Both routes end in
 * ProcessLaserData, which extracts up to six outer profiles from a copy of the matrix and erases
 * each one after it is found. The A-axis limits are static, so every instance shares them, and
 * each new profile receives them when it is created. Test runs the whole chain with fixed paint
 * records and writes debug images and a CSV of the program.
 */
namespace RoboPaint
{
	using RoboPaint.RealShape;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.CompilerServices;
	using RalneVo.ClassLibraries;

	public class TrueShapeOptimizer
	{
		public const double MARGIN = 10;
		/// <summary>
		/// ProcessLaserData's loop makes at most six passes, the same value as this constant.
		/// </summary>
		public const int MAX_PROFILES = 6;
		public const int MAX_INTERNAL_PROFILES = 6;
		/// <summary>
		/// Handed to every new PixelShapeProfile; it stays null when the parameterless constructor
		/// is used.
		/// </summary>
		private string _filterFilename;
		private LaserMatrixUnsafe _laserMatrix;
		/// <summary>
		/// Static, so the limits set through any instance or through the static properties apply to
		/// profiles created by all instances.
		/// </summary>
		private static double _limApos;
		private static double _limAneg;
		private double _flipYorigin;

		/// <summary>
		/// Profiles found by the latest ProcessLaserData run, in the order they were found; the
		/// Piece and ConvMovment properties read only the first one.
		/// </summary>
		public List<PixelShapeProfile> PixelProfiles;

		/// <summary>
		/// Built only by Test, so it is null until Test has run.
		/// </summary>
		public List<ProgramRecord> ProgramPLC;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TrueShapeOptimizer()
		{
			_laserMatrix = new LaserMatrixUnsafe();
			PixelProfiles = new List<PixelShapeProfile>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TrueShapeOptimizer(string filterFilename)
		{
			_laserMatrix = new LaserMatrixUnsafe();
			PixelProfiles = new List<PixelShapeProfile>();
			// A missing filter file is created holding one empty line, so the stored path names an
			// existing file when each profile is built.
			if (!File.Exists(filterFilename))
			{
				CreateStandardFilter(filterFilename);
			}
			_filterFilename = filterFilename;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateStandardFilter(string filterFilename)
		{
			using (StreamWriter streamWriter = new StreamWriter(filterFilename, false))
			{
				streamWriter.WriteLine("");
				streamWriter.Close();
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessLaserData()
		{
			// Pre-incremented on each accepted profile, so numbering starts at 1 and rejected
			// passes use no id.
			int id = 0;
			bool done;
			bool found;
			string path = "v0m80lkdb\\";
			// Files in the temp directory that match the pattern are deleted before a new
			// extraction, and the profile list is emptied.
			string[] files = Directory.GetFiles(PrinefenIni.GetDirTmp(), path);
			PixelProfiles.Clear();

			foreach (string file in files)
			{
				File.Delete(file);
			}
			// Jig identification runs only when both flags are set, and it runs on the live matrix
			// before the working copy is taken.
			if (NonVolatileData.JigRemoval && NonVolatileData.ConveyorLoading)
			{
				JigRemoval.IdentifyJigs(_laserMatrix);
			}
			// Extraction works on a clone because found shapes are erased from it; _laserMatrix
			// stays whole for the bounds check, the debug images and the properties.
			LaserMatrixUnsafe laserMatrixUnsafe = _laserMatrix.Clone();
			for (int i = 0; i < 6; i++)
			{
				found = false;
				PixelShapeProfile pixelShapeProfile = new PixelShapeProfile(_filterFilename);
				pixelShapeProfile.LaserMatrix = laserMatrixUnsafe;
				pixelShapeProfile.SetLimitA(_limApos, _limAneg);
				// A profile is kept only if identification succeeds and its extent stays within
				// the matrix plus two cells. For example, with 100 columns a MaxCol of 102 is
				// accepted and 103 is rejected. done is an out value, so it is set even when the
				// profile is rejected.
				if (pixelShapeProfile.IdentifyExternalProfile(out done, NonVolatileData.E1_ShapeOverlapValue) && pixelShapeProfile.MaxCol <= _laserMatrix.ColumnsCount + 2 && pixelShapeProfile.MaxRow <= _laserMatrix.RowsCount + 2)
				{
					found = true;
					pixelShapeProfile.IdentifyInternalProfiles(++id);
					PixelProfiles.Add(pixelShapeProfile);
				}
				// The loop breaks before the pixels are cleared, so the last shape found stays in
				// the clone, which is not used after the loop.
				if (done)
				{
					break;
				}
				if (found)
				{
					// Erasing the accepted shape lets the next pass find a different one; it is
					// passed by ref, so ClearPixel may replace the working matrix.
					pixelShapeProfile.ClearPixel(ref laserMatrixUnsafe);
					if (NonVolatileData.DebugEnabled)
					{
						if (ScannerData)
						{
							// The height is rows times 10; for example, 50 rows give 500.
							ImageDebugCreator.CreateDebugRoughImageScanner((int)PieceLength, RowsCount * 10, laserMatrixUnsafe, i);
						}
						else
						{
							ImageDebugCreator.CreateDebugRoughImageCamera((int)_laserMatrix.Min, (int)_laserMatrix.Max, (int)_laserMatrix.MinY, (int)_laserMatrix.MaxY, laserMatrixUnsafe, i);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads and writes the same static field as SetLimitA, so either route changes the limits
		/// for every instance.
		/// </summary>
		public static double AxisA_MachinePosLim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _limApos;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_limApos = value;
			}
		}

		public static double AxisA_MachineNegLim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _limAneg;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_limAneg = value;
			}
		}

		public bool ScannerData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _laserMatrix.ScannerData;
			}
		}

		public double OriginX
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _laserMatrix.OriginX;
			}
		}

		public int LaserRead
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_laserMatrix.LaserRead = value;
			}
		}

		/// <summary>
		/// Reports the first profile's origin, or a default point when no profile was found.
		/// </summary>
		public PointD PieceOrigin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (PixelProfiles.Count > 0)
				{
					return PixelProfiles[0].PieceOrigin;
				}
				return new PointD();
			}
		}

		public double PieceLength
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (PixelProfiles.Count > 0)
				{
					return PixelProfiles[0].PieceLength;
				}
				return 0.0;
			}
		}

		public double PieceHeight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (PixelProfiles.Count > 0)
				{
					return PixelProfiles[0].PieceHeight;
				}
				return 0.0;
			}
		}

		public double ConvMovment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (PixelProfiles.Count > 0)
				{
					return PixelProfiles[0].ConvMovment;
				}
				return 0.0;
			}
		}

		public int ColumnsCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _laserMatrix.ColumnsCount;
			}
		}

		public int RowsCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _laserMatrix.RowsCount;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadBackupProgram(string pathImg, string pathX, string pathY, out bool[,] mx, out double[,] posX, out double[,] posY)
		{
			_laserMatrix.ReadFromFile(pathImg, pathX, pathY, out mx, out posX, out posY);
		}

		/// <summary>
		/// Camera route: loads the matrix, logs it, extracts profiles and always writes a camera
		/// debug image from the live matrix bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessImage(bool[,] matrix, double[,] xPositions, double[,] yPositions)
		{
			_laserMatrix.AddImageMatrix(matrix, xPositions, yPositions);
			_laserMatrix.MatricesToLogFiles();
			ProcessLaserData();
			ImageDebugCreator.CreateDebugImageCamera(this, _laserMatrix.Min, _laserMatrix.Max, _laserMatrix.MinY, _laserMatrix.MaxY);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetValue(int row, int col, out SingleCell sc)
		{
			return _laserMatrix.GetValue(row, col, out sc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLimitA(double pos, double neg)
		{
			_limAneg = neg;
			_limApos = pos;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNextFrame(List<int[]> laser, List<double> positions)
		{
			// Frames are collected in the matrix, and extraction runs only on the call where
			// AddNextFrame returns true. Before that run, the static scanner flag and a cell
			// resolution of 10 are set, and the time taken is written to the console.
			if (_laserMatrix.AddNextFrame(laser, positions))
			{
				ImageDebugCreator.ScannerData = true;
				Stopwatch stopwatch = new Stopwatch();
				stopwatch.Start();
				PixelShapeProfile.ResolutionCells = 10.0;
				ProcessLaserData();
				Console.WriteLine("ɏɪɉ" + stopwatch.ElapsedMilliseconds + "Ʌ");
				stopwatch.Stop();
				stopwatch.Reset();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ClearSurfaces()
		{
			foreach (PixelShapeProfile pixelProfile in PixelProfiles)
			{
				pixelProfile.SurfaceWorks4Debug.Clear();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CalcSurfacesWorks(FaceSide id, double step, double offset, double left, double right, PixelShapeProfile psp)
		{
			// S10 and S9 have their offset negated, so an offset of 5 becomes -5. S10 and S12
			// produce horizontal works with flags false and true; S9 and S11 produce vertical
			// works with flags true and false. Any other side is only logged.
			if (id == FaceSide.S10 || id == FaceSide.S9)
			{
				offset *= -1.0;
			}
			MainCtrl.Log("ɞɩʌ" + id.ToString() + "ɫʂɁ" + step.ToString() + "ɽʄʆ" + offset.ToString() + "ʈʄñ" + left.ToString() + "ʐʄʇ" + right.ToString());
			switch (id)
			{
			case FaceSide.S10:
				psp.CalcHorizontalWorks(step, offset, false, left, right);
				break;
			case FaceSide.S9:
				psp.CalcVerticalWorks(step, offset, true, left, right);
				break;
			case FaceSide.S12:
				psp.CalcHorizontalWorks(step, offset, true, left, right);
				break;
			case FaceSide.S11:
				psp.CalcVerticalWorks(step, offset, false, left, right);
				break;
			}
			MainCtrl.Log(")qOQMc{jK");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool CalcEdgeWork(FaceSide id, double edge, double left, double right, double ofsGun, PixelShapeProfile psp)
		{
			MainCtrl.Log("_rh~" + id.ToString() + "Ν_iau|" + edge.ToString() + "ʈʄñ" + left.ToString() + "ʐʄʇ" + right.ToString());
			// E1 works on the outer profile with flag true. E2 works on each inner profile with
			// flag false and stops at the first failure. Any other side does nothing and returns
			// true.
			if (id == FaceSide.E1)
			{
				if (!psp.CalcEdgeWork(edge, left, right, ofsGun, true))
				{
					MainCtrl.Log("ʒʆ");
					return false;
				}
			}
			else if (id == FaceSide.E2)
			{
				foreach (PixelShapeProfile item in psp.InnerShapeProfile)
				{
					if (!item.CalcEdgeWork(edge, left, right, ofsGun, false))
					{
						MainCtrl.Log("ʒʆ");
						return false;
					}
				}
			}
			MainCtrl.Log("ʘʆ");
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Test()
		{
			Test(true, null, null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void TestImage(bool[,] matrix, double[,] xPositions, double[,] yPositions)
		{
			Test(false, matrix, xPositions, yPositions);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Test(bool isScanner, bool[,] matrix, double[,] xPositions, double[,] yPositions)
		{
			// Two edge records (E1, E2) with edge 100 and sides 150, and one S10 surface record
			// with step 230. Offsets and the surface's left and right keep their defaults.
			PaintRecord paintRecord = new PaintRecord();
			PaintRecord paintRecord2 = new PaintRecord();
			paintRecord.EdgeSurface = FaceSide.E1;
			paintRecord2.EdgeSurface = FaceSide.E2;
			paintRecord.Edge = 100.0;
			paintRecord2.Edge = 100.0;
			paintRecord.Left = 150.0;
			paintRecord.Right = 150.0;
			paintRecord2.Left = 150.0;
			paintRecord2.Right = 150.0;
			PaintRecord paintRecord3 = new PaintRecord();
			paintRecord3.EdgeSurface = FaceSide.S10;
			paintRecord3.Step = 230.0;
			ImageDebugCreator.ScannerData = isScanner;
			SetLimitA(360.0, -360.0);
			// The scanner route returns early if the stored scan cannot be read.
			if (isScanner && !_laserMatrix.ReadFromFile(PrinefenIni.GetDirTmp() + "ؗذء"))
			{
				return;
			}
			bool fromFiles = false;
			if (!isScanner)
			{
				// With no matrix given, the image and both position grids are read from temp
				// files. The matrix is logged only when debug is on and it did not come from
				// files.
				if (matrix == null)
				{
					fromFiles = true;
					_laserMatrix.ReadFromFile(PrinefenIni.GetDirTmp() + "؜ؕؖ", PrinefenIni.GetDirTmp() + "䇩䇮䇚", PrinefenIni.GetDirTmp() + "脪脫脨", out matrix, out xPositions, out yPositions);
				}
				_laserMatrix.AddImageMatrix(matrix, xPositions, yPositions);
				if (NonVolatileData.DebugEnabled && !fromFiles)
				{
					_laserMatrix.MatricesToLogFiles();
				}
			}
			ProcessLaserData();
			// These settings change global data. Because E1_FragmentedShapes is set true here, the
			// edge works below use zero left and right, and the records are made by
			// CreateEdgeRecordBySplit.
			NonVolatileData.E1_FragmentedShapes = true;
			NonVolatileData.E1_ShapePulseDAngle = 70.0;
			NonVolatileData.E1_ShapePulseDSpace = 100.0;
			foreach (PixelShapeProfile pixelProfile in PixelProfiles)
			{
				if (NonVolatileData.E1_FragmentedShapes)
				{
					// Edge works are computed E2 first, then E1; the program records are added E1
					// first, then E2.
					CalcEdgeWork(paintRecord2.EdgeSurface, paintRecord2.Edge, 0.0, 0.0, paintRecord2.Offset, pixelProfile);
					CalcEdgeWork(paintRecord.EdgeSurface, paintRecord.Edge, 0.0, 0.0, paintRecord.Offset, pixelProfile);
				}
				else
				{
					CalcEdgeWork(paintRecord2.EdgeSurface, paintRecord2.Edge, paintRecord2.Left, paintRecord2.Right, paintRecord2.Offset, pixelProfile);
					CalcEdgeWork(paintRecord.EdgeSurface, paintRecord.Edge, paintRecord.Left, paintRecord.Right, paintRecord.Offset, pixelProfile);
				}
				CalcSurfacesWorks(paintRecord3.EdgeSurface, paintRecord3.Step, paintRecord3.Offset, paintRecord3.Left, paintRecord3.Right, pixelProfile);
			}
			ProgramPLC = new List<ProgramRecord>();
			foreach (PixelShapeProfile pixelProfile2 in PixelProfiles)
			{
				if (NonVolatileData.E1_FragmentedShapes)
				{
					ProgramPLC.AddRange(MainCtrl.CreateEdgeRecordBySplit(paintRecord, pixelProfile2));
					ProgramPLC.AddRange(MainCtrl.CreateEdgeRecordBySplit(paintRecord2, pixelProfile2));
				}
				else
				{
					ProgramPLC.AddRange(MainCtrl.CreateEdgeRecord(paintRecord, pixelProfile2));
					ProgramPLC.AddRange(MainCtrl.CreateEdgeRecord(paintRecord2, pixelProfile2));
				}
			}
			// Short lines are removed only when a positive minimum is configured.
			if (NonVolatileData.MinLineToPaint > 0.0)
			{
				MainCtrl.ReduceProgram(ref ProgramPLC, NonVolatileData.MinLineToPaint);
			}
			if (ScannerData)
			{
				ImageDebugCreator.CreateDebugImageScanner(this);
				ImageDebugCreator.WriteProgramCSV(ProgramPLC);
				ImageDebugCreator.CreateDebugProgramImage(this);
			}
			else
			{
				ImageDebugCreator.CreateDebugImageCamera(this, _laserMatrix.Min, _laserMatrix.Max, _laserMatrix.MinY, _laserMatrix.MaxY);
				ImageDebugCreator.WriteProgramCSV(ProgramPLC);
				ImageDebugCreator.CreateDebugProgramImage(this);
			}
		}

		/// <summary>
		/// Each profile is flipped in Y about _flipYorigin.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FlipYProfiles()
		{
			MainCtrl.Log("؛ءؑ");
			foreach (PixelShapeProfile pixelProfile in PixelProfiles)
			{
				pixelProfile.FlippingY(_flipYorigin);
			}
			MainCtrl.Log("ؙؤؓ؝ؘؕ؛");
		}
	}

}
