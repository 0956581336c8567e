/*
 * Renders debug bitmaps of scanned cell grids, extracted piece profiles and generated tool paths,
 * and writes tool-path and edge-profile CSV files into the temporary directory. The public Create
 * methods first set shared static canvas state (size, offsets, scanner or camera mode) and then
 * call a private renderer. The Draw helpers read that state to turn model coordinates into bitmap
 * pixels, flipping Y upward and leaving a 150-pixel margin on each side. CreateDebugProgramImage
 * sets no canvas size, so it uses whatever size the most recent Create call left behind.
 */
using RoboPaint.RealShape;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RoboPaint
{
    internal static class ImageDebugCreator
    {
        /// <summary>
        /// Shared drawing tools built once in the static constructor. greenPen and lightgreenPen
        /// are 2 pixels wide and the rest keep 1 pixel. yellowPen is YellowGreen while yellowBrush
        /// is plain Yellow.
        /// </summary>
        private static Pen greenPen;
        private static Pen lightgreenPen;
        private static Brush greenBrush;
        private static Pen bluePen;
        private static Brush blueBrush;
        private static Pen redPen;
        private static Brush redBrush;
        private static Pen yellowPen;
        private static Brush yellowBrush;
        private static Pen whitePen;
        private static Brush whiteBrush;
        private static Pen grayPen;
        private static Pen pinkPen;
        private static Brush pinkBrush;
        private static Pen orangePen;
        private static Pen anglePen;

        /// <summary>
        /// Canvas state shared by every renderer: _dimX and _dimY are the bitmap size, the offsets
        /// shift camera coordinates so the smallest value lands on the margin, and _scannerData
        /// picks which coordinate mapping the Draw helpers use.
        /// </summary>
        private static bool _scannerData;
        private static int _dimY;
        private static int _dimX;
        private static int _offsetX;
        private static int _offsetY;

        /// <summary>
        /// Selects the scanner mapping when true and the camera mapping when false. Every public
        /// Create method overwrites the value, so setting it only affects drawing done before the
        /// next such call.
        /// </summary>
        public static bool ScannerData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _scannerData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _scannerData = value; }
        }

        /// <summary>
        /// Creates each pen and brush once; they are never disposed and live as long as the
        /// process.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ImageDebugCreator()
        {
            greenPen = new Pen(Color.Green);
            lightgreenPen = new Pen(Color.LightGreen);
            greenBrush = new SolidBrush(Color.Green);
            bluePen = new Pen(Color.Blue);
            blueBrush = new SolidBrush(Color.Blue);
            redPen = new Pen(Color.Red);
            redBrush = new SolidBrush(Color.Red);
            yellowPen = new Pen(Color.YellowGreen);
            yellowBrush = new SolidBrush(Color.Yellow);
            whitePen = new Pen(Color.White);
            whiteBrush = new SolidBrush(Color.White);
            grayPen = new Pen(Color.Gray);
            pinkPen = new Pen(Color.Pink);
            pinkBrush = new SolidBrush(Color.Pink);
            orangePen = new Pen(Color.Orange);
            anglePen = new Pen(Color.DarkRed);

            greenPen.Width = 2;
            lightgreenPen.Width = 2;
            bluePen.Width = 1;
            redPen.Width = 1;
            yellowPen.Width = 1;
            whitePen.Width = 1;
            grayPen.Width = 1;
            pinkPen.Width = 1;
        }

        /// <summary>
        /// Sizes the canvas as the piece size plus a 150-pixel margin on each side, switches to
        /// scanner mapping with zero offsets, and draws the raw laser matrix to PieceRough{id}.bmp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDebugRoughImageScanner(int pieceLenght, int pieceHeight, LaserMatrixUnsafe lm, int id)
        {
            _dimX = pieceLenght + 300;
            _dimY = pieceHeight + 300;
            _offsetX = _offsetY = 0;
            _scannerData = true;
            CreateDebugRoughImage(lm, id);
        }

        /// <summary>
        /// Sizes the canvas from the camera coordinate range and sets offsets so min and minY map
        /// to the margin. For example, min -200 and max 800 give a width of 1300 and an offsetX of
        /// 200, so x = -200 is drawn at pixel 150.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDebugRoughImageCamera(double min, double max, double minY, double maxY, LaserMatrixUnsafe lm, int id)
        {
            _dimX = (int)(max - min) + 300;
            _dimY = (int)(maxY - minY) + 300;
            // Casting to int truncates toward zero before negating, so a min of -200.7 gives an
            // offset of 200.
            _offsetX = ((int)min) * -1;
            _offsetY = ((int)minY) * -1;
            _scannerData = false;
            CreateDebugRoughImage(lm, id);
        }

        /// <summary>
        /// Prepares a scanner-mode canvas for the optimizer's grid and profiles, then renders
        /// Piece.bmp and Profile.bmp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDebugImageScanner(TrueShapeOptimizer opt)
        {
            MainCtrl.Log("[ImageDebugCreator::CreateDebugImageScanner]");
            _dimX = (int)opt.PieceLength + 300;
            // For scanner data the height comes from the row count at 10 units per row instead of
            // PieceHeight. For example, 40 rows give 40 * 10 + 300 = 700 pixels.
            _dimY = opt.ScannerData ? (opt.RowsCount * 10) + 300 : (int)opt.PieceHeight + 300;
            _offsetX = _offsetY = 0;
            _scannerData = true;
            CreateDebugImage(opt);
            MainCtrl.Log("[ImageDebugCreator::CreateDebugImageScanner exit]");
        }

        /// <summary>
        /// Camera version of the grid and profile rendering. The offsets are derived the same way
        /// as in CreateDebugRoughImageCamera.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDebugImageCamera(TrueShapeOptimizer opt, double min, double max, double minY, double maxY)
        {
            _dimX = (int)(max - min) + 300;
            _dimY = (int)(maxY - minY) + 300;
            _offsetX = ((int)min) * -1;
            _offsetY = ((int)minY) * -1;
            _scannerData = false;
            CreateDebugImage(opt);
        }

        /// <summary>
        /// Draws each piece outline, its smoothed outer and inner profiles, and the PLC tool path
        /// over them, then saves ToolPath.bmp. It returns false after logging and showing a message
        /// box if anything throws, for instance when no Create call has set a non-zero canvas size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateDebugProgramImage(TrueShapeOptimizer opt)
        {
            MainCtrl.Log("[ImageDebugCreator::CreateDebugProgramImage]");
            try
            {
                using (Bitmap bmp = new Bitmap(_dimX, _dimY))
                {
                    Graphics gr = Graphics.FromImage(bmp);

                    // With an empty program, a blank bitmap of the current size is still saved,
                    // which overwrites any earlier ToolPath.bmp.
                    if (opt.ProgramPLC.Count > 0)
                    {
                        // The outer rectangle frames the whole bitmap and the inner one marks the
                        // 150-pixel margin around the drawing area.
                        Rectangle rect = new Rectangle(1, 1, _dimX - 2, _dimY - 2);
                        gr.DrawRectangle(yellowPen, rect);
                        rect = new Rectangle(150, 150, _dimX - 300, _dimY - 300);
                        gr.DrawRectangle(yellowPen, rect);
                        foreach (PixelShapeProfile pp in opt.PixelProfiles)
                        {
                            Rectangle piecerect = new Rectangle((int)pp.PieceOrigin.X, (int)pp.PieceOrigin.Y, (int)pp.PieceLength, (int)pp.PieceHeight);
                            DrawRectangle(gr, redPen, piecerect);
                            if (pp.SmoothedProfile != null)
                            {
                                // The smoothed profile is drawn as an open polyline: n points give
                                // n - 1 segments, and the last point is not joined back to the
                                // first.
                                for (int i = 0; i < pp.SmoothedProfile.Count; i++)
                                {
                                    if (i != (pp.SmoothedProfile.Count - 1))
                                    {
                                        DrawLine(gr, greenPen, new Point((int)pp.SmoothedProfile[i].X, (int)pp.SmoothedProfile[i].Y),
                                            new Point((int)pp.SmoothedProfile[i + 1].X, (int)pp.SmoothedProfile[i + 1].Y));
                                    }
                                }

                                // Inner shapes are reached only when the outer smoothed profile
                                // exists. An inner shape without its own smoothed profile is
                                // skipped.
                                foreach (var innerShape in pp.InnerShapeProfile)
                                {
                                    if (innerShape.SmoothedProfile != null)
                                    {
                                        for (int i = 0; i < innerShape.SmoothedProfile.Count; i++)
                                        {
                                            if (i != (innerShape.SmoothedProfile.Count - 1))
                                            {
                                                DrawLine(gr, lightgreenPen, new Point((int)innerShape.SmoothedProfile[i].X, (int)innerShape.SmoothedProfile[i].Y),
                                                    new Point((int)innerShape.SmoothedProfile[i + 1].X, (int)innerShape.SmoothedProfile[i + 1].Y));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Records with CodOp 9 to 12 draw their own segment from (IniX, IniY) to
                        // (PX, PY). Every other record is joined from its (PX, PY) to the next
                        // record's (PX, PY), so the last record draws nothing.
                        for (int i = 0; i < opt.ProgramPLC.Count; i++)
                        {
                            if (opt.ProgramPLC[i].CodOp >= 9 && opt.ProgramPLC[i].CodOp <= 12)
                            {
                                DrawLine(gr, pinkPen, new Point((int)opt.ProgramPLC[i].IniX, (int)opt.ProgramPLC[i].IniY), new Point((int)opt.ProgramPLC[i].PX, (int)opt.ProgramPLC[i].PY));
                            }
                            else
                            {
                                if (i != (opt.ProgramPLC.Count - 1))
                                {
                                    // The colour of a joining segment depends on the next record:
                                    // gray when its CodOp is above 50, otherwise blue.
                                    Pen p = opt.ProgramPLC[i + 1].CodOp > 50 ? grayPen : bluePen;
                                    // if it is from the erasing R Link pass 1, pos20, new color in the plot
                                    if (opt.ProgramPLC[i].Int2 == 1)
                                    {
                                        p = anglePen;
                                    }

                                    DrawLine(gr, p, new Point((int)opt.ProgramPLC[i].PX, (int)opt.ProgramPLC[i].PY), new Point((int)opt.ProgramPLC[i + 1].PX, (int)opt.ProgramPLC[i + 1].PY));
                                }
                            }
                        }
                    }
                    // The file is overwritten on each call. The directory comes from
                    // TpaIni.GetDirTmp.
                    bmp.Save(Path.GetFullPath(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\ToolPath.bmp"));
                }

                MainCtrl.Log("[ImageDebugCreator::CreateDebugProgramImage exit]");
                return true;
            }
            catch (Exception ex)
            {
                // The same exit message is logged on failure so the log entries stay paired.
                MainCtrl.Log("[ImageDebugCreator::CreateDebugProgramImage exit]");
                MessageBox.Show(ex.Message, "DebugProgramImage");
                return false;
            }
        }

        /// <summary>
        /// Dumps the program list as CSV to ToolPath.csv, replacing any earlier file. When debug is
        /// disabled it writes nothing and still reports success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteProgramCSV(List<ProgramRecord> lst)
        {
            string record = string.Empty;

            if (NonVolatileData.DebugEnabled == false)
                return true;

            MainCtrl.Log("[ImageDebugCreator::WriteProgramCSV]");
            try
            {
                using (StreamWriter sw = new StreamWriter(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\ToolPath.csv", false))
                {
                    // The header names 18 columns. Each data row ends with a trailing comma, so a
                    // parser sees an extra empty 19th field.
                    sw.WriteLine("CodOp,Rep,Guns,Int1,Int2,PX,PY,PZ,PA,PB,IniX,IniY,Open,Close,Speed,Fp1,Fp2,Fp3");

                    foreach (ProgramRecord pr in lst)
                    {
                        // Values go through their default ToString conversions in the column order
                        // of the header.
                        record = pr.CodOp + "," + pr.Rep + "," + pr.Guns + "," + pr.Int1 + "," + pr.Int2 + "," + pr.PX + "," + pr.PY + "," + pr.PZ + "," +
                               pr.PA + "," + pr.PB + "," + pr.IniX + "," + pr.IniY + "," + pr.Open + "," + pr.Close + "," + pr.Speed + "," +
                               pr.Fp1 + "," + pr.Fp2 + "," + pr.Fp3 + ",";
                        sw.WriteLine(record);
                    }
                    sw.Close();
                    MainCtrl.Log("[ImageDebugCreator::WriteProgramCSV exit]");
                    return true;
                }
            }
            catch (Exception ex)
            {
                MainCtrl.Log("[ImageDebugCreator::WriteProgramCSV exit]");
                MessageBox.Show(ex.Message, "Write Program CSV");
                return false;
            }
        }

        /// <summary>
        /// Writes each edge point as X, Y and Avalue with one decimal place, one point per line,
        /// with no header. There is no try/catch here, so I/O errors reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StoreEdgeProfile(List<PointEdge> profile)
        {
            if (NonVolatileData.DebugEnabled == false)
                return;

            using (StreamWriter sw = new StreamWriter(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\EdgeProfile.csv", false))
            {
                foreach (PointEdge pe in profile)
                {
                    sw.WriteLine(pe.PointXY.X.ToString("F1") + "," + pe.PointXY.Y.ToString("F1") + "," + pe.Avalue.ToString("F1") + ",");
                }

                sw.Close();                
            }
        }

        #region Private Methods

        /// <summary>
        /// Plots every occupied cell of the laser matrix as a green marker at its centre. Columns
        /// are the outer loop, but the order does not change the picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateDebugRoughImage(LaserMatrixUnsafe lm, int id)
        {
            using (Bitmap bmp = new Bitmap(_dimX, _dimY))
            {
                Graphics gr = Graphics.FromImage(bmp);

                // With debug disabled, an empty bitmap of the right size is still saved under the
                // same name, replacing the previous debug image for that id.
                if (NonVolatileData.DebugEnabled == false)
                {
                    bmp.Save(Path.GetFullPath(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\PieceRough" + id + ".bmp"));
                    return;
                }

                Rectangle rect = new Rectangle(1, 1, _dimX - 2, _dimY - 2);
                gr.DrawRectangle(yellowPen, rect);
                rect = new Rectangle(150, 150, _dimX - 300, _dimY - 300);
                gr.DrawRectangle(yellowPen, rect);

                SingleCell sc;
                int count = 0;
                for (int c = 0; c < lm.ColumnsCount; c++)
                {
                    for (int r = 0; r < lm.RowsCount; r++)
                    {
                        if (lm.GetValue(r, c, out sc) == true)
                        {
                            DrawCell(gr, greenPen, greenBrush, (int)sc.CenterX, (int)sc.CenterY);
                            count++;
                        }
                    }
                }

                bmp.Save(Path.GetFullPath(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\PieceRough" + id + ".bmp"));
            }
        }

        /// <summary>
        /// Draws the occupied grid cells, saves that state as Piece.bmp, then draws the profiles on
        /// the same bitmap and saves it as Profile.bmp. Profile.bmp therefore contains the cells
        /// too, and the order of the two saves matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateDebugImage(TrueShapeOptimizer opt)
        {
            using (Bitmap bmp = new Bitmap(_dimX, _dimY))
            {
                Graphics gr = Graphics.FromImage(bmp);

                // With debug disabled, both output files are replaced by empty bitmaps.
                if (NonVolatileData.DebugEnabled == false)
                {
                    bmp.Save(Path.GetFullPath(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Piece.bmp"));
                    bmp.Save(Path.GetFullPath(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Profile.bmp"));
                    return;
                }

                Rectangle rect = new Rectangle(1, 1, _dimX - 2, _dimY - 2);
                gr.DrawRectangle(yellowPen, rect);
                rect = new Rectangle(150, 150, _dimX - 300, _dimY - 300);
                gr.DrawRectangle(yellowPen, rect);

                SingleCell sc;
                int count = 0;
                for (int c = 0; c < opt.ColumnsCount; c++)
                {
                    for (int r = 0; r < opt.RowsCount; r++)
                    {
                        if (opt.GetValue(r, c, out sc) == true)
                        {
                            // When jig removal and conveyor loading are both on, an occupied cell
                            // is red if JigRemoval.isPiece accepts it and green otherwise.
                            // Otherwise every occupied cell is green.
                            if (NonVolatileData.JigRemoval && NonVolatileData.ConveyorLoading)
                            {
                                if (RealShape.JigRemoval.isPiece(c, r))
                                {
                                    DrawCell(gr, redPen, redBrush, (int)sc.CenterX, (int)sc.CenterY);
                                }
                                else
                                {
                                    DrawCell(gr, greenPen, greenBrush, (int)sc.CenterX, (int)sc.CenterY);
                                }
                                count++;
                            }
                            else
                            {
                                DrawCell(gr, greenPen, greenBrush, (int)sc.CenterX, (int)sc.CenterY);
                            }
                            count++;
                        }
                        else
                        {
                            // An empty cell is drawn only in jig-removal mode, and only when isJig
                            // accepts it. Its position is the centre that GetValue wrote into sc
                            // through the out parameter.
                            if (NonVolatileData.JigRemoval && NonVolatileData.ConveyorLoading)
                            {
                                if (RealShape.JigRemoval.isJig(c, r))
                                {
                                    DrawCell(gr, yellowPen, yellowBrush, (int)sc.CenterX, (int)sc.CenterY);
                                }
                            }
                        }
                    }
                }

                // Any existing Piece.bmp is deleted before saving.
                if (File.Exists(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Piece.bmp")) { File.Delete(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Piece.bmp"); }
                bmp.Save(Path.GetFullPath(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Piece.bmp"));

                // External profile cells are drawn in blue. The ordered and smoothed outlines are
                // then layered on top, so the later colours win where they overlap.
                foreach (PixelShapeProfile pp in opt.PixelProfiles)
                {
                    foreach (SingleCell sg in pp.ExternalProfile)
                    {
                        DrawCell(gr, bluePen, blueBrush, (int)sg.CenterX, (int)sg.CenterY);
                    }

                    // The piece rectangle is drawn only when a smoothed profile exists, but the
                    // ordered outline is drawn whenever the ordered list has points.
                    if (pp.OrderedExternalProfile != null && pp.OrderedExternalProfile.Count > 0)
                    {
                        if (pp.SmoothedProfile != null)
                        {
                            Rectangle piecerect = new Rectangle((int)pp.PieceOrigin.X, (int)pp.PieceOrigin.Y, (int)pp.PieceLength, (int)pp.PieceHeight);
                            DrawRectangle(gr, redPen, piecerect);
                        }
                        // The first ordered point is marked white and the second red, which shows
                        // where the ordering starts and which way it runs. Index 1 requires at
                        // least two ordered points.
                        DrawCell(gr, whitePen, whiteBrush, (int)pp.OrderedExternalProfile[0].Point.X, (int)pp.OrderedExternalProfile[0].Point.Y);
                        DrawCell(gr, redPen, redBrush, (int)pp.OrderedExternalProfile[1].Point.X, (int)pp.OrderedExternalProfile[1].Point.Y);
                        for (int i = 0; i < pp.OrderedExternalProfile.Count; i++)
                        {
                            if (i != (pp.OrderedExternalProfile.Count - 1))
                            {
                                DrawLine(gr, whitePen, new Point((int)pp.OrderedExternalProfile[i].Point.X, (int)pp.OrderedExternalProfile[i].Point.Y),
                                    new Point((int)pp.OrderedExternalProfile[i + 1].Point.X, (int)pp.OrderedExternalProfile[i + 1].Point.Y));
                            }
                        }

                        // Inner shapes repeat the same marking in pink. Their ordered lists are
                        // indexed at 0 and 1 without a count check, so each one must hold at least
                        // two points.
                        foreach (PixelShapeProfile innerPX in pp.InnerShapeProfile)
                        {
                            foreach (SingleCell sg in innerPX.ExternalProfile)
                            {
                                DrawCell(gr, pinkPen, pinkBrush, (int)sg.CenterX, (int)sg.CenterY);
                            }

                            DrawCell(gr, whitePen, whiteBrush, (int)innerPX.OrderedExternalProfile[0].Point.X, (int)innerPX.OrderedExternalProfile[0].Point.Y);
                            DrawCell(gr, redPen, redBrush, (int)innerPX.OrderedExternalProfile[1].Point.X, (int)innerPX.OrderedExternalProfile[1].Point.Y);
                            for (int i = 0; i < innerPX.OrderedExternalProfile.Count; i++)
                            {
                                if (i != (innerPX.OrderedExternalProfile.Count - 1))
                                {
                                    DrawLine(gr, pinkPen, new Point((int)innerPX.OrderedExternalProfile[i].Point.X, (int)innerPX.OrderedExternalProfile[i].Point.Y),
                                        new Point((int)innerPX.OrderedExternalProfile[i + 1].Point.X, (int)innerPX.OrderedExternalProfile[i + 1].Point.Y));
                                }
                            }
                        }
                    }

                    // The smoothed outline is drawn last in orange, as an open polyline like the
                    // others.
                    if (pp.SmoothedProfile != null)
                    {
                        for (int i = 0; i < pp.SmoothedProfile.Count; i++)
                        {
                            if (i != (pp.SmoothedProfile.Count - 1))
                            {
                                DrawLine(gr, orangePen, new Point((int)pp.SmoothedProfile[i].X, (int)pp.SmoothedProfile[i].Y),
                                    new Point((int)pp.SmoothedProfile[i + 1].X, (int)pp.SmoothedProfile[i + 1].Y));
                            }
                        }
                    }
                }

                // The file is deleted before saving, the same as Piece.bmp.
                if (File.Exists(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Profile.bmp")) { File.Delete(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Profile.bmp"); }
                bmp.Save(Path.GetFullPath(RalneVo.ClassLibraries.TpaIni.GetDirTmp() + @"\Profile.bmp"));
            }
        }

        /// <summary>
        /// Routes the rectangle to the scanner or camera mapping according to _scannerData. The
        /// same switch appears in DrawLine and DrawCell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawRectangle(Graphics gr, Pen pen, Rectangle rect)
        {
            if (_scannerData == true)
            {
                DrawRectangleScanner1(gr, pen, rect);
            }
            else
            {
                DrawRectangleCamera1(gr, pen, rect);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawRectangleScanner1(Graphics gr, Pen pen, Rectangle rect)
        {
            // In scanner mapping, x = 0 lands at _dimX - 150, so the piece occupies negative X. Y
            // is flipped by using rect.Bottom. For example, with _dimY = 800, a rectangle spanning
            // y 0 to 500 gets a top pixel of 800 - 650 = 150.
            Rectangle r1 = new Rectangle(_dimX - 150 + rect.Left, _dimY - (rect.Bottom + 150), rect.Width, rect.Height);
            gr.DrawRectangle(pen, r1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawRectangleCamera1(Graphics gr, Pen pen, Rectangle rect)
        {
            // In camera mapping, X is shifted by the margin plus offsetX. Y is flipped about the
            // bottom margin after adding offsetY, so the rectangle's largest Y becomes its top
            // pixel row.
            Rectangle r1 = new Rectangle((150 + rect.Left) + _offsetX, _dimY - ((150 + rect.Bottom) + _offsetY), rect.Width, rect.Height);
            gr.DrawRectangle(pen, r1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawLine(Graphics gr, Pen pen, Point p1, Point p2)
        {
            if (_scannerData == true)
            {
                DrawLineScanner1(gr, pen, p1, p2);
            }
            else
            {
                DrawLineCamera1(gr, pen, p1, p2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawLineScanner1(Graphics gr, Pen pen, Point p1, Point p2)
        {
            // Scanner mapping for a line. With _dimX = 1300, x = -1000 maps to 150 and x = 0 maps
            // to 1150. With _dimY = 800, y = 0 maps to 650.
            p1.X = _dimX - 150 + p1.X; p2.X = _dimX - 150 + p2.X;
            p1.Y = _dimY - (p1.Y + 150); p2.Y = _dimY - (p2.Y + 150);

            gr.DrawLine(pen, p1, p2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawLineCamera1(Graphics gr, Pen pen, Point p1, Point p2)
        {
            // Camera mapping for a line. With min -200 (offsetX 200), x = 800 maps to 1150. With
            // minY 100 (offsetY -100) and _dimY = 800, y = 600 maps to 150.
            p1.X = (150 + p1.X) + _offsetX; p2.X = (150 + p2.X) + _offsetX;
            p1.Y = _dimY - ((p1.Y + 150) + _offsetY); p2.Y = _dimY - ((p2.Y + 150) + _offsetY);

            gr.DrawLine(pen, p1, p2);
        }

        /// <summary>
        /// The pen matters only in scanner mode. Camera cells are drawn as a fill with no outline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawCell(Graphics gr, Pen pen, Brush br, int posX, int posY)
        {
            if (_scannerData == true)
            {
                DrawCellScanner1(gr, pen, br, posX, posY);
            }
            else
            {
                DrawCellCamera1(gr, br, posX, posY);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawCellScanner1(Graphics gr, Pen pen, Brush br, int posX, int posY)
        {
            int calcX = _dimX - 150 + posX;
            int calcY = _dimY - (posY + 150);
            // The 10x10 outline sits up and to the left of the mapped point. The filled 6x6
            // ellipse is inset by 2 pixels inside it.
            int cX = calcX - 10;
            int cY = calcY - 10;
            Rectangle r1 = new Rectangle(cX, cY, 10, 10);
            gr.DrawRectangle(pen, r1);
            r1 = new Rectangle(cX + 2, cY + 2, 6, 6);
            gr.FillEllipse(br, r1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawCellCamera1(Graphics gr, Brush br, int posX, int posY)
        {
            int calcX = (posX + _offsetX) + 150;
            int calcY = _dimY - ((posY + _offsetY) + 150);
            // The -2 here and the +2 below cancel, so the 4x4 ellipse has its top-left corner
            // exactly at the mapped point.
            int cX = calcX - 2;
            int cY = calcY - 2;

            Rectangle r1 = new Rectangle(cX + 2, cY + 2, 4, 4);
            gr.FillEllipse(br, r1);
        }
        #endregion Private Methods
    }
}
