/*
 * Builds the outline of a connected region of valid cells in a LaserMatrixUnsafe and derives
 * machining paths from it. IdentifyExternalProfile gathers the non-valid cells that border valid
 * ones and prunes stray ones. It then chains them by nearest neighbour into a closed ordered list,
 * orients it, trims spikes, repeats some start points for overlap, and filters the result into
 * SmoothedProfile and SmoothedProfile2D, widening the bounding corners. IdentifyInternalProfiles
 * runs that pipeline again on an inverted window of the piece to collect up to six inner shapes as
 * nested instances. CalcHorizontalWorks and CalcVerticalWorks cut scan lines against
 * SmoothedProfile2D, split them around inner shapes and order them as a zig-zag in SurfaceWorks.
 * CalcEdgeWork offsets SmoothedProfile along its normal into EdgeProfile. LaserMatrix and the
 * static ResolutionCells must be set before IdentifyExternalProfile, and the work methods need its
 * smoothed output.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalneVo.CadGeos.v2;
using RalneVo.ElabProfiles.v2;
using System;
using System.Runtime.CompilerServices;

namespace RoboPaint
{
    /// <summary>
    /// Each instance holds one closed shape; inner shapes are further instances of this class that
    /// share the parent's filter file and A-axis limits.
    /// </summary>
    public class PixelShapeProfile
    {
        #region Public Constants

        /// <summary>
        /// Multiplies radians into degrees; CalcEdgeWork stores every PointEdge angle in degrees
        /// through it, e.g. π/2 × 180/π = 90.
        /// </summary>
        public const double RADIANT_TO_DEGREE = 180 / Math.PI;
        /// <summary>
        /// Used by IsAngled to turn the stored degree angles back into radians before taking cosine
        /// and sine.
        /// </summary>
        public const double DEGREE_TO_RADIANT = Math.PI / 180;
        /// <summary>
        /// CreateOrderedExternalProfile multiplies the chain length by ResolutionCells and compares
        /// it with this value; with ResolutionCells = 2 a chain needs 240 points before it can
        /// close, and a shorter one is thrown away.
        /// </summary>
        public const double PIXEL_SOGLIA_MM = 480;
        /// <summary>
        /// GetClosest refuses a nearest candidate farther than this from the last chained point,
        /// which ends the chain there.
        /// </summary>
        public const float MAX_DISTANCE_MM = 50f;
        /// <summary>
        /// CutCorners compares each ordered point with its 1 to 4 predecessors when searching for
        /// spikes to remove.
        /// </summary>
        public const int LOOKAHEAD = 4;
        public const float PERCENTAGE_CUT = 0.5f;
        /// <summary>
        /// Step handed to PointProfile.Fragmented when CalcFragmentedProfile densifies the ordered
        /// outline.
        /// </summary>
        public const double STEP_FRAGMENTATION = 1f;
        /// <summary>
        /// Scan lines start this far before LLC and end this far past TRC, so a crossing right on
        /// the bounding box is still found; it is also the skip used after a crossing so the same
        /// crossing is not returned again.
        /// </summary>
        public const double MARGIN = 10f;
        public const double MIN_WORKS = 1;
        public const double MIN_WORKS_HOLES = 70;
        /// <summary>
        /// AvoidToStartInTheMiddleOfALine walks back from the end of the chain only while points
        /// stay within this X distance of the first point.
        /// </summary>
        public const double DELTA_START_POINT = 100;

        #endregion Public Constants

        #region Public Fields

        /// <summary>
        /// Must be assigned before IdentifyExternalProfile: cells for which GetValue returns true
        /// form the shape. Pruning in RemoveInvalidBoundary and CutCorners calls FillIfNear on it,
        /// so the matrix is changed by the analysis.
        /// </summary>
        public LaserMatrixUnsafe LaserMatrix;

        /// <summary>
        /// Unordered boundary cells: each is a non-valid cell found left, right, above or below a
        /// valid cell, with no duplicates by row and column.
        /// </summary>
        public List<SingleCell> ExternalProfile;

        /// <summary>
        /// ExternalProfile chained by nearest neighbour, closed by repeating its first point, then
        /// extended by Overlap; Length of each point is the distance to the point it was chained
        /// after.
        /// </summary>
        public List<PointProfile> OrderedExternalProfile;

        /// <summary>
        /// Densified copy of OrderedExternalProfile; rebuilt on every SmoothProfile call.
        /// </summary>
        public List<PointD> FragmentedProfile;

        /// <summary>
        /// Filtered points thinned so that consecutive entries are more than 1 apart; CalcEdgeWork
        /// walks this list.
        /// </summary>
        public List<PointD> SmoothedProfile;

        /// <summary>
        /// The same filtered points without thinning, closed by CloseProfile; every crossing query
        /// in the scan and split methods goes through it.
        /// </summary>
        public Profile2D SmoothedProfile2D;

        /// <summary>
        /// Filled by IdentifyInternalProfiles; SplitWorkingHoriz and SplitWorkingVert cut scan
        /// lines where they pass through these shapes.
        /// </summary>
        public List<PixelShapeProfile> InnerShapeProfile;

        /// <summary>
        /// Output of CalcEdgeWork; points flagged Close by its post-processing steps.
        /// </summary>
        public List<PointEdge> EdgeProfile;

        /// <summary>
        /// CalcHorizontalWorks and CalcVerticalWorks append to this list instead of replacing it,
        /// so results of both passes accumulate until IdentifyExternalProfile clears it.
        /// </summary>
        public List<CAD_LINE2D> SurfaceWorks;

        public List<CAD_LINE2D> SurfaceWorks4Debug;

        #endregion Public Fields

        #region Private Fields

        /// <summary>
        /// Static, so one value is shared by every instance, inner shapes included; it scales the
        /// chain length against PIXEL_SOGLIA_MM.
        /// </summary>
        public static double ResolutionCells;
        /// <summary>
        /// Set by FlippingOrderedExternalProfiles; CalcEdgeWork then negates its normal angle so
        /// the offset side follows the mirrored geometry.
        /// </summary>
        private bool _flippedInY = false;
        /// <summary>
        /// X and Y are filtered by two separate StreamSmooth instances built from the same filter
        /// file, one per coordinate.
        /// </summary>
        private StreamSmooth _smoothX;
        private StreamSmooth _smoothY;
        /// <summary>
        /// Allowed A-axis window in degrees, 450 and -90 unless SetLimitA changes it; CalcEdgeWork
        /// must fit every edge angle inside it after shifting by whole turns.
        /// </summary>
        private double _limApos = 450;
        private double _limAneg = -90;
        /// <summary>
        /// Multiple of 360 chosen by CalcEdgeWork and added to each angle by ApplyOffset.
        /// </summary>
        private double _finalOfsA;
        /// <summary>
        /// Kept so IdentifyInternalProfiles can build inner instances with the same filter.
        /// </summary>
        private string _filterFilename;
        /// <summary>
        /// Twice the absolute scan step, set at the start of CalcHorizontalWorks and
        /// CalcVerticalWorks; the splash adjustment and hole refinement read it, so they only see
        /// the value of the latest scan.
        /// </summary>
        private double _splashWidth;

        #endregion Private Fields

        #region Role

        /// <summary>
        /// Lower-left and top-right corners of the smoothed outline; started at opposite extremes
        /// so the first filtered point sets both, and CheckMaxMinPoint only widens them.
        /// </summary>
        private PointD LLC = new PointD(double.MaxValue, double.MaxValue);
        private PointD TRC = new PointD(double.NegativeInfinity, double.NegativeInfinity);

        /// <summary>
        /// Matrix row and column bounds of the chained cells, widened by CheckMinMaxCellIndexes;
        /// MinRow, MaxRow, MinCol and MaxCol read them.
        /// </summary>
        private Point LLCi = new Point(int.MaxValue, int.MaxValue);
        private Point TRCi = new Point(int.MinValue, int.MinValue);

        #endregion Role

        #region Constructors

        /// <summary>
        /// Constructor that calc outlines
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PixelShapeProfile(string filterFilename)
        {
            // ExternalProfile, OrderedExternalProfile and the smoothed lists stay null until
            // IdentifyExternalProfile fills them.
            InnerShapeProfile = new List<PixelShapeProfile>();
            EdgeProfile = new List<PointEdge>();
            SurfaceWorks = new List<CAD_LINE2D>();
            SurfaceWorks4Debug = new List<CAD_LINE2D>();

            _filterFilename = filterFilename;
            // Separate filter objects so the X and Y histories never mix.
            _smoothX = new StreamSmooth(filterFilename);
            _smoothY = new StreamSmooth(filterFilename);
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Min col value found
        /// </summary>
        public int MinCol
        {
            // Takes the smaller of both corners; before any cell is recorded TRCi.X is
            // int.MinValue, so this returns int.MinValue and MaxCol returns int.MaxValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Math.Min(LLCi.X, TRCi.X); }
        }

        /// <summary>
        /// Max col value found
        /// </summary>
        public int MaxCol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Math.Max(LLCi.X, TRCi.X); }
        }

        /// <summary>
        /// Min row value found
        /// </summary>
        public int MinRow
        {
            // Same rule for rows; the four bounds become meaningful only after
            // CreateOrderedExternalProfile has chained cells.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Math.Min(LLCi.Y, TRCi.Y); }
        }

        /// <summary>
        /// Max row value found
        /// </summary>
        public int MaxRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Math.Max(LLCi.Y, TRCi.Y); }
        }

        /// <summary>
        /// return the position of the piece in the machine
        /// </summary>
        public PointD PieceOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {return LLC;}
        }

        /// <summary>
        /// return the dimensions of the piece
        /// </summary>
        public double PieceLength
        {
            // Before SmoothProfile has run, TRC.X is negative infinity and LLC.X is
            // double.MaxValue, so the length is negative infinity.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {return (TRC.X - LLC.X); }
        }

        /// <summary>
        /// return the dimensions of the piece
        /// </summary>
        public double PieceHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (TRC.Y - LLC.Y); }
        }

        /// <summary>
        /// return the witdth in Y axis of the piece
        /// </summary>
        public double ConvMovment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Without a matrix the movement is 0; otherwise it is the span between the
                // matrix's Min and Max.
                if (LaserMatrix == null)
                    return 0;
                return LaserMatrix.Max - LaserMatrix.Min;
            }
        }

        /// <summary>
        /// return the top right corner of the piece
        /// </summary>
        public PointD TopRightCorner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TRC; }
        }

        /// <summary>
        /// return the lower left corner of the piece
        /// </summary>
        public PointD LowerLeftCorner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LLC; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Main function that calculates the outline of the selected group of pixels
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IdentifyExternalProfile(out bool laserDataEmpty, double overlap)
        {
            int removedCount = 0;
            SingleCell perimeterCell;
            // A fresh list on every call, so boundary cells from an earlier run are never reused.
            ExternalProfile = new List<SingleCell>();
            laserDataEmpty = false;
            try
            {
                //scorre la matrice per capire dove si trovano i componenti per raschiatura
                for (int j = 0; j < LaserMatrix.ColumnsCount; j++)
                {
                    // Scans column by column; for every valid cell, CheckNeighboor adds any
                    // non-valid left, right, upper or lower neighbour to ExternalProfile, so the
                    // list holds the cells just outside the shape.
                    for (int i = 0; i < LaserMatrix.RowsCount; i++)
                    {
                        if (LaserMatrix.GetValue(i, j, out perimeterCell))
                        {
                            CheckNeighboor(i, j);
                            removedCount++;
                        }
                    }
                }
                // Pruning must run before chaining so isolated boundary cells do not pull the
                // nearest-neighbour chain off the outline.
                RemoveInvalidBoundary();
                // Empty after pruning means there was no shape; laserDataEmpty lets
                // IdentifyInternalProfiles stop searching for more inner shapes.
                if (ExternalProfile.Count == 0)
                {
                    laserDataEmpty = true;
                    return false;
                }

                // Fails when no chain long enough for PIXEL_SOGLIA_MM could be built from the
                // boundary cells.
                if (!CreateOrderedExternalProfile())
                    return false;

                // The order matters: orientation is fixed on the closed chain, spikes are cut
                // before Overlap copies start points, and SmoothProfile runs last because it
                // fragments the final list and sets LLC and TRC.
                ForceCCWSense();
                CutCorners();
                Overlap(overlap);
                SmoothProfile();

                // Works computed from a previous outline are dropped so the work methods start
                // empty.
                EdgeProfile.Clear();
                SurfaceWorks.Clear();

            }
            catch (Exception ex)
            {
                // Any exception is shown as a message box and reported as failure; laserDataEmpty
                // stays false in that case.
                MessageBox.Show(ex.Message);
                return false;
            }
            // Success also needs the filter to have produced at least one point.
            return SmoothedProfile.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void IdentifyInternalProfiles(int idExternal)
        {
            // Receives laserDataEmpty from each inner pass; true ends the search.
            bool bLastInteraction = false;

            // Starts true so the first pass draws a debug image; afterwards an image is drawn only
            // after a pass that found a shape.
            bool createDebug = true;
            try
            {
                // Works on the piece's window MinRow..MaxRow by MinCol..MaxCol, inverted and with
                // its boundary reset; this relies on the corner indices recorded by a prior
                // IdentifyExternalProfile on this instance.
                LaserMatrixUnsafe matrixClone = LaserMatrix.GetSubMatrix(MinRow, MaxRow, MinCol, MaxCol).Clone();
                matrixClone.Invert();
                matrixClone.ResetBoundary();

                // At most six inner shapes are searched for.
                for (int i = 1; i <= 6; i++)
                {
                    // Debug image id: idExternal 2 on pass 3 gives 2300, and the image after
                    // clearing gets 2301.
                    int ind = idExternal * 1000 + i * 100;
                    if (createDebug && NonVolatileData.DebugEnabled)
                    {
                        if (matrixClone.ScannerData)
                            ImageDebugCreator.CreateDebugRoughImageScanner((int)PieceLength, matrixClone.RowsCount * 10, matrixClone, ind);
                        else
                            ImageDebugCreator.CreateDebugRoughImageCamera((int)matrixClone.Min, (int)matrixClone.Max, (int)matrixClone.MinY, (int)matrixClone.MaxY, matrixClone, ind);
                    }
                    createDebug = false;

                    // Every inner instance uses the same matrixClone, the same filter file and the
                    // same A limits as this shape.
                    PixelShapeProfile psp = new PixelShapeProfile(_filterFilename);
                    psp.LaserMatrix = matrixClone;
                    psp.SetLimitA(_limApos, _limAneg);
                    // The inner outline overlap comes from NonVolatileData.E2_ShapeOverlapValue,
                    // not from the caller.
                    if (psp.IdentifyExternalProfile(out bLastInteraction, NonVolatileData.E2_ShapeOverlapValue))
                    {
                        createDebug = true;
                        InnerShapeProfile.Add(psp);
                    }
                    // Stops as soon as a pass finds no boundary cells left.
                    if (bLastInteraction)
                    {
                        break;
                    }

                    //clear all point identified on matrix
                    if (createDebug)
                    {
                        // After a successful pass, the rows the found shape covers are cleared so
                        // the next pass finds a different region; after a failed pass nothing is
                        // cleared and the next pass runs on the same matrix.
                        psp.ClearPixel(ref matrixClone);

                        // Second image of the pass, taken after clearing, with id ind + 1.
                        if (NonVolatileData.DebugEnabled)
                        {
                            if (matrixClone.ScannerData)
                                ImageDebugCreator.CreateDebugRoughImageScanner((int)PieceLength, matrixClone.RowsCount * 10, matrixClone, ind + 1);
                            else
                                ImageDebugCreator.CreateDebugRoughImageCamera((int)(matrixClone.Min), (int)(matrixClone.Max), (int)(matrixClone.MinY), (int)(matrixClone.MaxY), matrixClone, ind + 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only shown; shapes already added stay in InnerShapeProfile.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Function that delete the pixel from the longitudinal direction
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearPixel(ref LaserMatrixUnsafe matrixInProcessing)
        {
            //order the point in Y axis
            List<PointProfile> cloneToAnalyze = GetOrderedInXPlus(OrderedExternalProfile);
            // Works on sorted copies, so OrderedExternalProfile itself is not reordered.
            List<PointProfile> pointInY;
            List<Interval> Intervals = new List<Interval>();
            // Each round takes the row of the first remaining point, pulls every point of that row
            // out of the list and builds one Interval from them, so the loop ends when every row
            // has been consumed.
            while (cloneToAnalyze.Count > 0)
            {
                pointInY = RemovePointInY(ref cloneToAnalyze, cloneToAnalyze[0].RowIndex);
                pointInY = GetOrderedInXPlus(pointInY);
                if (pointInY.Count > 0)
                {
                    // The Interval is built from the row's points sorted by PointProfile's own
                    // comparison, with that row as its index.
                    Intervals.Add(new Interval(pointInY, pointInY[0].RowIndex));
                }
            }
            // Sorted by Interval's own comparison; the gap filling below acts only where one row
            // index is followed by a higher one.
            Intervals.Sort();
            //CorrectLimits
            for (int i = 0; i < Intervals.Count; i++)
            {
                // Fill receives the interval's position and its neighbours, with null for the
                // missing neighbour at either end of the list.
                if (i == 0)
                {
                    Intervals[i].Fill(i, null, Intervals[i + 1]);
                    continue;
                }
                else if (i == Intervals.Count - 1)
                {
                    Intervals[i].Fill(i, Intervals[i - 1], null);
                    continue;
                }
                Intervals[i].Fill(i, Intervals[i - 1], Intervals[i + 1]);
            }
            //aggiungere gli intervalli mancanti
            for (int i = 0; i < Intervals.Count - 1; i++)
            {
                // Missing rows are filled with copies of the following interval: rows 10 and 13
                // insert a copy of 13 as row 12, then the loop rechecks and inserts a copy of 12
                // as row 11.
                while (Intervals[i].RowIndex + 1 < Intervals[i + 1].RowIndex)
                {
                    Interval newInterval = new Interval(Intervals[i + 1]);
                    newInterval.RowIndex--;
                    Intervals.Insert(i + 1, newInterval);
                }
            }
            // Every interval, inserted ones included, has its column range reset in the matrix
            // being processed.
            foreach (Interval interval in Intervals)
            {
                ClearPixelBetween(ref matrixInProcessing, interval.RowIndex, interval.Min, interval.Max);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearPixelBetween(ref LaserMatrixUnsafe matrixInProcessing, uint rowIndex, uint colStart, uint colEnd)
        {
            // The range is inclusive at both ends, e.g. columns 4..7 reset four pixels; colStart
            // greater than colEnd resets nothing.
            for (uint j = colStart; j <= colEnd; j++)
            {
                matrixInProcessing.ResetPixel((int)rowIndex, (int)j);
            }
        }

        /// <summary>
        /// calculates a list of point created by the ordered point list fragmentation
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcFragmentedProfile()
        {
            // Each ordered point contributes the fragment from its predecessor, so fewer than two
            // ordered points give an empty list.
            FragmentedProfile = new List<PointD>();
            for (int i = 1; i < OrderedExternalProfile.Count; i++)
            {
                FragmentedProfile.AddRange(OrderedExternalProfile[i].Fragmented(OrderedExternalProfile[i - 1].Point, STEP_FRAGMENTATION));
            }
        }

        /// <summary>
        /// Function that check the presence of one pixel bounded by non valid pixel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveInvalidBoundary()
        {
            // A manual index is used so that after a removal the same position is examined again;
            // the decrement followed by the increment keeps icount in place.
            int icount = 0;
            SingleCell toAnalyze;
            while (icount < ExternalProfile.Count)
            {
                toAnalyze = ExternalProfile[icount];
                // A cell is pruned when at most one of its eight neighbours is neither a boundary
                // cell nor a valid matrix cell; its position is then handed to FillIfNear.
                if (CountExternalEmptyCells(toAnalyze.VerticalIndex, toAnalyze.HorizontalIndex) <= 1)
                {
                    ExternalProfile.Remove(toAnalyze);
                    icount--;
                    LaserMatrix.FillIfNear(toAnalyze.VerticalIndex, toAnalyze.HorizontalIndex);
                }
                icount++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CountExternalNeighboor(int row, int column)
        {
            // Counts how many of the eight surrounding cells are already in ExternalProfile; each
            // test is a linear scan of that list.
            int ret = 0;
            for (int i = -1; i <= 1; i++)
            {
                for (int j = -1; j <= 1; j++)
                {
                    if (i == 0 && j == 0)
                        continue;
                    if (ContainsPoint(row + i, column + j))
                    {
                        ret++;
                    }
                }
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLimitA(double pos, double neg)
        {
            // Limits are in degrees and are copied into each inner instance by
            // IdentifyInternalProfiles.
            _limAneg = neg;
            _limApos = pos;
        }

        /// <summary>
        /// Calculates the surface positions to work of the parts when it is scanning horizzontally
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcHorizontalWorks(double step, double offset, bool plus, double left, double right)
        {
            CAD_LINE2D lineToAdd;
            List<CAD_LINE2D> surfaceWorkings = new List<CAD_LINE2D>();
            bool stepback = false;
            bool hole = false;
            bool modified = false;
            bool first = true;

            // A step of 5 gives a splash width of 10; the splash probes then look 5 above and 5
            // below each scan line.
            _splashWidth = Math.Abs(step) * 2;
            double startx, endx;
            //move in the next line included into external profile
            double lineY = plus ? LLC.Y + 5 : TRC.Y - 5;
            // The first line sits 5 inside the box and the step sign follows the direction: with
            // LLC.Y 0, TRC.Y 100 and step 4, plus scans 5, 9, ..., 97 and minus scans 95, 91, ...,
            // 3.
            step = plus ? step : -step;
            double crossStart = 0, crossEnd = 0, crossNext = 0;
            // The loop stops at the far edge of the bounding box or earlier when modified is set.
            for (; (plus && lineY < TRC.Y) || (!plus && lineY > LLC.Y); lineY += step)
            {
                // Each line is searched from 10 before to 10 after the box, so crossings on the
                // box edge are not missed.
                startx = LLC.X - MARGIN;
                endx = TRC.X + MARGIN;

                // first marks the first crossing query of this scan line.
                first = true;
                while (true)
                {
                    // No more crossings on this line ends it; if works were already produced and
                    // this line has none at all, modified ends the whole scan.
                    if (!SmoothedProfile2D.GetCrossingPointInX(startx, lineY, endx, ref crossStart, ref crossEnd, ref stepback))
                    {
                        if ((hole & first))
                        {
                            modified = true;
                        }
                        break;
                    }
                    //the crossing is relative to the segment, calc the absolute position
                    crossStart += startx;
                    // Crossings come back relative to startx; with startx -10 and a relative
                    // crossing of 25 the absolute X is 15.
                    crossEnd += startx;
                    // When the crossing query reports stepback after the first crossing, it is
                    // repeated 0.01 higher to get crossings off the ambiguous height.
                    if (stepback && !first)
                    {
                        SmoothedProfile2D.GetCrossingPointInX(startx, lineY + 0.01, endx, ref crossStart, ref crossEnd, ref stepback);
                        crossStart += startx;
                        crossEnd += startx;
                    }
                    // A stepback replaces the previous work with one that starts at its low-X end
                    // and reaches the new crossEnd, since plus lines run p1 to p2 rightwards and
                    // minus lines the other way.
                    if (stepback && !first)
                    {
                        crossStart = plus ? surfaceWorkings[surfaceWorkings.Count - 1].p1.x : surfaceWorkings[surfaceWorkings.Count - 1].p2.x;
                        surfaceWorkings.RemoveAt(surfaceWorkings.Count - 1);
                        hole = true;
                        if (plus)
                            lineToAdd = new CAD_LINE2D(crossStart, lineY, crossEnd, lineY);
                        else
                            lineToAdd = new CAD_LINE2D(crossEnd, lineY, crossStart, lineY);
                        // The line may be extended where the outline bends back within half a
                        // splash width of it.
                        AdjustPositionForSplash(ref lineToAdd, true, plus);

                        // Appended only when it cannot be joined to or duplicates the last work.
                        if (!MergedLinesHor(lineToAdd, plus, ref surfaceWorkings))
                            surfaceWorkings.Add(lineToAdd);
                        //stiamo in uno splash concavo
                    }
                    //fa degli spiking anche se completamente esterni
                    else if (Math.Abs(crossEnd - crossStart) > NonVolatileData.SurfMinLine)
                    {
                        //Verifico se ho lo splash sulla finw
                        if (!SmoothedProfile2D.GetCrossingPointInX(crossStart + MARGIN, lineY, endx, ref crossEnd, ref crossNext, ref stepback))
                        {
                            // Lines shorter than SurfMinLine were skipped above; here the end
                            // crossing is searched again from 10 past the start to find the true
                            // exit.
                            if (hole & first)
                            {
                                modified = true;
                            }
                            break;
                        }
                        // The second query is relative to crossStart + MARGIN, so that offset is
                        // added back to both results.
                        crossNext += (crossStart + MARGIN);
                        crossEnd += (crossStart + MARGIN);
                        // The length is checked again because the refined end may lie closer to
                        // the start.
                        if (Math.Abs(crossEnd - crossStart) > NonVolatileData.SurfMinLine)
                        {
                            hole = true;
                            if (plus)
                                lineToAdd = new CAD_LINE2D(crossStart, lineY, crossEnd, lineY);
                            else
                                lineToAdd = new CAD_LINE2D(crossEnd, lineY, crossStart, lineY);
                            AdjustPositionForSplash(ref lineToAdd, true, plus);

                            if (!MergedLinesHor(lineToAdd, plus, ref surfaceWorkings))
                                surfaceWorkings.Add(lineToAdd);
                        }
                    }
                    // The next search begins just past this segment's end, so the same crossing
                    // pair is not returned again.
                    startx = crossEnd + 0.01;
                    first = false;
                }
                // Set only in the no-crossing branches above, so the scan ends at the first empty
                // line after the outline has been left.
                if (modified)
                    break;
            }
            //fa lo zigzag su tutte le linee ma non analizza volumi cavi
            //si va ad occupare nuova memoria e si lavora

            ManageHolesOnSurfaceWork(plus, false, ref surfaceWorkings);
            // Holes are split first so that the stock added here also applies to the ends created
            // at inner shapes.
            AddLeftRightParameters(plus, false, left, right, ref surfaceWorkings);

            // Ordering flips alternate rows before merging, because MergedLinesHorizontal compares
            // one line's end with the next line's start.
            OrderingSurfaceWorksHor(plus, ref surfaceWorkings);
            MergedLinesHorizontal(ref surfaceWorkings);

            //effettuo la traslazione del offset per adattarlo al pezzo
            for (int i = 0; i < surfaceWorkings.Count; i++)
            {
                // The offset moves every work in Y only, after all geometry checks used the
                // unshifted outline.
                CAD_LINE2D line = surfaceWorkings[i];
                line.p1 = new CAD_PNT2D(line.p1.x, line.p1.y + offset);
                line.p2 = new CAD_PNT2D(line.p2.x, line.p2.y + offset);
                surfaceWorkings[i] = line;
            }
            // Appended, so results of earlier calls stay in SurfaceWorks.
            SurfaceWorks.AddRange(surfaceWorkings);
        }

        /// <summary>
        /// Calculates the surface positions to work of the parts when it is scanning Vertically
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcVerticalWorks(double step, double offset, bool plus, double left, double right)
        {
            CAD_LINE2D lineToAdd;
            List<CAD_LINE2D> surfaceWorkings = new List<CAD_LINE2D>();
            bool stepback = false;
            bool hole = false;
            bool modified = false;
            bool first = true;

            // Same splash width rule as the horizontal scan: twice the absolute step.
            _splashWidth = Math.Abs(step) * 2;
            //move in the next line included into external profile
            double lineX = plus ? TRC.X - 5 : LLC.X + 5;
            // Mirrors the horizontal scan with axes swapped: plus starts 5 inside the right edge
            // and moves left, minus starts 5 inside the left edge and moves right; with LLC.X 0,
            // TRC.X 100 and step 4, plus scans 95, 91, ..., 3.
            step = plus ? -step : step;
            double starty, endy, crossStart = 0, crossEnd = 0, crossNext = 0;
            //start from upper right and goes to lower left:
            for (; (plus && lineX > LLC.X) || (!plus && lineX < TRC.X); lineX += step)
            {
                // Each vertical line is searched from 10 below to 10 above the box.
                starty = LLC.Y - MARGIN;
                endy = TRC.Y + MARGIN;
                first = true;
                while (true)
                {
                    // No crossing ends this line; after works exist, a line with no crossing at
                    // all ends the scan.
                    if (!SmoothedProfile2D.GetCrossingPointInY(lineX, starty, endy, ref crossStart, ref crossEnd, ref stepback))
                    {
                        if ((hole & first))
                        {
                            modified = true;
                        }
                        break;
                    }
                    // Crossings are relative to starty and are made absolute here.
                    crossStart += starty;
                    crossEnd += starty;
                    // On stepback the query is repeated 0.01 to the right of the line.
                    if (stepback && !first)
                    {
                        SmoothedProfile2D.GetCrossingPointInY(lineX + 0.01, starty, endy, ref crossStart, ref crossEnd, ref stepback);
                        crossStart += starty;
                        crossEnd += starty;
                    }
                    //abbiamo trovato uno splash positivo sul tetto
                    if (stepback && !first)
                    {
                        // A stepback replaces the previous work with one from its low-Y end to the
                        // new crossEnd.
                        crossStart = plus ? surfaceWorkings[surfaceWorkings.Count - 1].p1.y : surfaceWorkings[surfaceWorkings.Count - 1].p2.y;
                        surfaceWorkings.RemoveAt(surfaceWorkings.Count - 1);
                        hole = true;
                        if (plus)
                            lineToAdd = new CAD_LINE2D(lineX, crossStart, lineX, crossEnd);
                        else
                            lineToAdd = new CAD_LINE2D(lineX, crossEnd, lineX, crossStart);

                        // The false flag selects the vertical splash adjustment for the current
                        // direction.
                        AdjustPositionForSplash(ref lineToAdd, false, plus);

                        // Added only when it neither duplicates nor extends the last vertical
                        // work.
                        if (!MergedLinesVert(lineToAdd, plus, ref surfaceWorkings))
                            surfaceWorkings.Add(lineToAdd);
                    }
                    //fa degli spiking anche se completamente esterni
                    else if (Math.Abs(crossEnd - crossStart) > NonVolatileData.SurfMinLine)
                    {
                        //Verifico se ho lo splash sulla finw
                        if (!SmoothedProfile2D.GetCrossingPointInY(lineX, crossStart + MARGIN, endy, ref crossEnd, ref crossNext, ref stepback))
                        {
                            if (hole & first)
                            {
                                modified = true;
                            }
                            break;
                        }
                        // The refined end crossing is relative to crossStart + MARGIN.
                        crossNext += (crossStart + MARGIN);
                        crossEnd += (crossStart + MARGIN);
                        // The refined segment must still exceed SurfMinLine to become a work.
                        if (Math.Abs(crossEnd - crossStart) > NonVolatileData.SurfMinLine)
                        {
                            hole = true;
                            if (plus)
                                lineToAdd = new CAD_LINE2D(lineX, crossStart, lineX, crossEnd);
                            else
                                lineToAdd = new CAD_LINE2D(lineX, crossEnd, lineX, crossStart);

                            AdjustPositionForSplash(ref lineToAdd, false, plus);

                            if (!MergedLinesVert(lineToAdd, plus, ref surfaceWorkings))
                                surfaceWorkings.Add(lineToAdd);
                        }
                    }
                    // Searching continues just past the segment end.
                    starty = crossEnd + 0.01;
                    first = false;
                }
                // Ends the outer scan once a line after produced works has no crossing.
                if (modified)
                    break;
            }

            //fa lo zigzag su tutte le linee ma non analizza volumi cavi
            //si va ad occupare nuova memoria e si lavora

            ManageHolesOnSurfaceWork(plus, true, ref surfaceWorkings);
            // Hole splitting comes before the stock extension, as in the horizontal scan.
            AddLeftRightParameters(plus, true, left, right, ref surfaceWorkings);

            // Vertical works are ordered and merged by X columns instead of Y rows.
            OrderingSurfaceWorksVert(plus, ref surfaceWorkings);
            MergedLinesVertical(ref surfaceWorkings);

            //effettuo la traslazione del offset per adattarlo al pezzo
            for (int i = 0; i < surfaceWorkings.Count; i++)
            {
                // The offset moves every vertical work in X only.
                CAD_LINE2D line = surfaceWorkings[i];
                line.p1 = new CAD_PNT2D(line.p1.x + offset, line.p1.y);
                line.p2 = new CAD_PNT2D(line.p2.x + offset, line.p2.y);
                surfaceWorkings[i] = line;
            }
            // Appended to the works already in SurfaceWorks.
            SurfaceWorks.AddRange(surfaceWorkings);
        }

        /// <summary>
        /// Calculates the surface positions to work of the parts when it is scanning with profintg edge method
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CalcEdgeWork(double edge, double initial, double final, double ofsGun, bool outside)
        {
            double Avalue;
            double nextA = 0;
            // The edge angle is the segment direction turned by a quarter turn; outside turns it
            // by -90° and inside by +90°, and a Y flip swaps the two.
            double addAngle = outside ? -Math.PI / 2 : Math.PI / 2;
            double minProfileVal = double.PositiveInfinity;
            double maxProfileVal = double.NegativeInfinity;
            addAngle = _flippedInY ? -addAngle : addAngle;
            EdgeProfile = new List<PointEdge>();
            // The first angle comes from the first two smoothed points and is brought into 0..2π,
            // e.g. -30° becomes 330°; SmoothedProfile needs at least two points here.
            Avalue = Math.Atan2(SmoothedProfile[1].Y - SmoothedProfile[0].Y, SmoothedProfile[1].X - SmoothedProfile[0].X) + addAngle;
            if (Avalue < 0)
                Avalue += 2 * Math.PI;
            if (Avalue > 2 * Math.PI)
                Avalue -= 2 * Math.PI;
            PointD tmpPoint;
            for (int i = 0; i < SmoothedProfile.Count - 1; i++)
            {
                if (i == 0 && initial > 0)
                {
                    // With a lead-in, a start point is placed initial back along the first
                    // segment's direction, then pushed out along the normal like every other
                    // point.
                    tmpPoint = new PointD(SmoothedProfile[0].X - (initial * Math.Cos(Avalue - addAngle)), SmoothedProfile[0].Y - (initial * Math.Sin(Avalue - addAngle)));
                    tmpPoint = new PointD(tmpPoint.X + ((edge + ofsGun) * Math.Cos(Avalue)), tmpPoint.Y + ((edge + ofsGun) * Math.Sin(Avalue)));
                    EdgeProfile.Add(new PointEdge(tmpPoint, Avalue * RADIANT_TO_DEGREE));
                }
                // Every profile point is moved edge + ofsGun along the current normal angle; point
                // i is written only for i = 0 without lead-in, since later iterations already
                // wrote it as point i + 1.
                tmpPoint = new PointD(SmoothedProfile[i].X + ((edge + ofsGun) * Math.Cos(Avalue)), SmoothedProfile[i].Y + ((edge + ofsGun) * Math.Sin(Avalue)));
                if (i == 0 && initial <= 0)
                    EdgeProfile.Add(new PointEdge(tmpPoint, Avalue * RADIANT_TO_DEGREE));
                tmpPoint = new PointD(SmoothedProfile[i + 1].X + ((edge + ofsGun) * Math.Cos(Avalue)), SmoothedProfile[i + 1].Y + ((edge + ofsGun) * Math.Sin(Avalue)));
                EdgeProfile.Add(new PointEdge(tmpPoint, Avalue * RADIANT_TO_DEGREE));

                // Angles are tracked in degrees to test them later against the A-axis window.
                CheckMaxMin(Avalue * RADIANT_TO_DEGREE, ref minProfileVal, ref maxProfileVal);
                if (i < SmoothedProfile.Count - 2)
                {
                    // The next normal angle is unwrapped to the whole-turn value nearest the
                    // current one: current 355° and raw next 5.7° becomes 365.7°, so the tool
                    // keeps turning instead of jumping back 360°.
                    nextA = Math.Atan2(SmoothedProfile[i + 2].Y - SmoothedProfile[i + 1].Y, SmoothedProfile[i + 2].X - SmoothedProfile[i + 1].X) + addAngle;

                    int remainder = (int)(Avalue / (2 * Math.PI));
                    double turnAngle = nextA % (2 * Math.PI);
                    nextA = (2 * Math.PI) * remainder + turnAngle;
                    var minDelta = Math.Abs(nextA - Avalue);
                    if (Math.Abs(nextA + (2 * Math.PI) - Avalue) < minDelta)
                    {
                        nextA += 2 * Math.PI;
                        minDelta = Math.Abs(nextA - Avalue);
                    }
                    if (Math.Abs(nextA - (2 * Math.PI) - Avalue) < minDelta)
                    {
                        nextA -= 2 * Math.PI;
                        minDelta = Math.Abs(nextA - Avalue);
                    }
                }
                // On the last segment nextA still holds the value computed in the previous
                // iteration.
                Avalue = nextA;
            }
            // A lead-out point is placed final ahead along the last direction, then pushed out
            // along the normal.
            if (final > 0 && SmoothedProfile.Count > 0)
            {
                tmpPoint = new PointD(SmoothedProfile[SmoothedProfile.Count - 1].X + (final * Math.Cos(Avalue - addAngle)), SmoothedProfile[SmoothedProfile.Count - 1].Y + (final * Math.Sin(Avalue - addAngle)));
                tmpPoint = new PointD(tmpPoint.X + ((edge + ofsGun) * Math.Cos(Avalue)), tmpPoint.Y + ((edge + ofsGun) * Math.Sin(Avalue)));
                EdgeProfile.Add(new PointEdge(tmpPoint, Avalue * RADIANT_TO_DEGREE));
            }

            EdgeProfile.ConvertAll<PointEdge>(ConvertMachineAngle);
            // Whole turns are added until the minimum reaches _limAneg, then removed while the
            // maximum exceeds _limApos: min -150 and max 80 with limits -90 and 450 give an offset
            // of 360, i.e. 210..440.
            _finalOfsA = 0;
            while (minProfileVal + _finalOfsA < _limAneg)
                _finalOfsA += 360;
            while (maxProfileVal + _finalOfsA > _limApos)
                _finalOfsA -= 360;
            // Both ends must fit after the shift; min -120 and max 200 give an offset of 0 and
            // fail on the lower limit, which leads to the log and false.
            if (maxProfileVal + _finalOfsA <= _limApos && minProfileVal + _finalOfsA >= _limAneg)
            {
                // ApplyOffset adds _finalOfsA to each point's Avalue; offsets smaller than one
                // degree, i.e. 0, are not applied.
                if (Math.Abs(_finalOfsA) > 1)
                    EdgeProfile.ConvertAll<PointEdge>(ApplyOffset);

                // These steps only set Close flags: sharp corners, self-crossings, reversals near
                // both ends, then open stretches left too short by the earlier steps.
                IdentifyAngledPointInExecMatrix(ref EdgeProfile, edge + ofsGun, outside);
                IdentifyCrossingProfile(ref EdgeProfile);
                CheckInversionOnProfileStartEnd(ref EdgeProfile);
                RemoveLittleRemainingLines(ref EdgeProfile);

                return true;
            }
            // The log lists both bounds with the chosen offset so a rejected profile can be
            // traced.
            MainCtrl.Log("maxProfileVal: " + maxProfileVal.ToString() + " Offset: " + _finalOfsA.ToString() + " maxProfileVal+_finalOfsA: " + (maxProfileVal + _finalOfsA).ToString() + " limApos: " + _limApos.ToString() + " maxProfileVal + _finalOfsA <= _limApos = " + (maxProfileVal + _finalOfsA <= _limApos).ToString() +
                " E minProfileVal: " + minProfileVal.ToString() + " Offset: " + _finalOfsA.ToString() + " minProfileVal+_finalOfsA: " + (minProfileVal + _finalOfsA).ToString() + " limAneg: " + _limAneg.ToString() + " minProfileVal + _finalOfsA >= _limAneg = " + (minProfileVal + _finalOfsA >= _limAneg).ToString());
            return false;
        }

        /// <summary>
        /// return the closest point of the processed shape
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PointEdge GetClosestPoint(double px, double py)
        {
            // Plain linear search; with an empty EdgeProfile the default PointEdge is returned.
            double dist;
            double mindist = double.PositiveInfinity;
            PointEdge minpt = new PointEdge();
            foreach (var point in EdgeProfile)
            {
                dist = Math.Sqrt(Math.Pow(point.PointXY.X - px, 2) + Math.Pow(point.PointXY.Y - py, 2));
                if (dist < mindist)
                {
                    mindist = dist;
                    minpt = point;
                }
            }
            return minpt;
        }

        /// <summary>
        /// Invert the Y values of all the points
        /// </summary>
        /// <param name="originYFlipping"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FlippingY(double originYFlipping)
        {
            // Flips this outline and every inner outline, then rebuilds their smoothed profiles so
            // the crossing queries use the mirrored geometry.
            FlippingOrderedExternalProfiles(originYFlipping);
            SmoothProfile();
            foreach (var inner in InnerShapeProfile)
            {
                inner.FlippingOrderedExternalProfiles(originYFlipping);
                inner.SmoothProfile();
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Aggiunge ai singoli surface work le informazioni sui valori di molatura a sinistra e destra
        /// </summary>
        /// <param name="plus">true orientamento di molto lungo il + altrimenti - assi X o Y</param>
        /// <param name="bVertical">true indica se e' un surface work per lavorazioni Verticali</param>
        /// <param name="left">valore di stock a sinistra</param>
        /// <param name="right"> valore di stock a destra</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLeftRightParameters(bool plus, bool bVertical, double left, double right, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // left is always applied at the low-X end and right at the high-X end of horizontal
            // works; for vertical works right goes to the low-Y end and left to the high-Y end,
            // whichever point is p1.
            for (int i = 0; i < surfaceWorkings.Count; i++)
            {
                CAD_LINE2D tmp = surfaceWorkings[i];
                if (bVertical)
                {
                    if (plus)
                    {
                        tmp.p1.y -= right;
                        tmp.p2.y += left;
                    }
                    else
                    {
                        tmp.p1.y += left;
                        tmp.p2.y -= right;
                    }
                }
                else
                {
                    if (plus)
                    {
                        tmp.p1.x -= left;
                        tmp.p2.x += right;
                    }
                    else
                    {
                        tmp.p1.x += right;
                        tmp.p2.x -= left;
                    }
                }
                // The modified copy is stored back in the list.
                surfaceWorkings[i] = tmp;
            }
        }

        /// <summary>
        /// Rispetto all'originYFlipping calcola la nuova coordinata Y del profilo
        /// </summary>
        /// <param name="originYFlipping"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FlippingOrderedExternalProfiles(double originYFlipping)
        {
            // The flag is set even when the profile list is empty.
            _flippedInY = true;
            foreach (var item in OrderedExternalProfile)
            {
                // Mirrors about originYFlipping: y' = 2 × origin − y, so origin 100 and y 30 give
                // 170.
                item.Point = new PointD(item.Point.X, -1 * (item.Point.Y - originYFlipping) + originYFlipping);
            }
        }

        /// <summary>
        /// unisce nella stessa linea orizzontale lavorazioni di uno stesso piano che si sovrappongono
        /// </summary>
        /// <param name="surfaceWorkings"></param>
        /// <returns>return true if line has been merged</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MergedLinesHor(CAD_LINE2D lineToAdd, bool plus, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Only the last work is considered, because the scan produces works in order along
            // each line.
            if (surfaceWorkings.Count == 0)
                return false;
            // Works more than 1 apart in Y belong to different lines and are never joined.
            CAD_LINE2D lastLine = surfaceWorkings[surfaceWorkings.Count - 1];
            //may be added
            if (Math.Abs(lineToAdd.p1.y - lastLine.p1.y) > 1)
                return false;
            //merged found
            if (Math.Abs(lineToAdd.p1.x - lastLine.p1.x) < 1 && Math.Abs(lineToAdd.p2.x - lastLine.p2.x) < 1)
                return true;
            // Both ends within 1 of the last work count as a duplicate, reported as merged so the
            // new line is dropped.
            if (plus)
            {
                // Plus direction: a start left of the last end means overlap, so the last work
                // grows to the farther end; last 0→10 and new 8→15 give 0→15.
                if (lineToAdd.p1.x < lastLine.p2.x)
                {
                    lastLine.p2.x = Math.Max(lastLine.p2.x, lineToAdd.p2.x);
                    surfaceWorkings[surfaceWorkings.Count - 1] = lastLine;
                    return true;
                }
            }
            else
            {
                // Minus direction runs towards lower X, so overlap and extension use the opposite
                // comparisons; last 20→10 and new 12→3 give 20→3.
                if (lineToAdd.p1.x > lastLine.p2.x)
                {
                    lastLine.p2.x = Math.Min(lastLine.p2.x, lineToAdd.p2.x);
                    surfaceWorkings[surfaceWorkings.Count - 1] = lastLine;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///  unisce nella stessa linea verticale lavorazioni di uno stesso piano che si sovrappongono
        /// </summary>
        /// <param name="surfaceWorkings"></param>
        /// <returns>return true if line has been merged</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MergedLinesVert(CAD_LINE2D lineToAdd, bool plus, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Vertical counterpart of MergedLinesHor: works more than 1 apart in X are separate
            // columns.
            if (surfaceWorkings.Count == 0)
                return false;
            CAD_LINE2D lastLine = surfaceWorkings[surfaceWorkings.Count - 1];
            //may be added
            if (Math.Abs(lineToAdd.p1.x - lastLine.p1.x) > 1)
                return false;
            //merged found
            if (Math.Abs(lineToAdd.p1.y - lastLine.p1.y) < 1 && Math.Abs(lineToAdd.p2.y - lastLine.p2.y) < 1)
                return true;

            // Plus grows the last work upwards when the new start lies below its end; minus grows
            // it downwards.
            if (plus)
            {
                if (lineToAdd.p1.y < lastLine.p2.y)
                {
                    lastLine.p2.y = Math.Max(lastLine.p2.y, lineToAdd.p2.y);
                    surfaceWorkings[surfaceWorkings.Count - 1] = lastLine;
                    return true;
                }
            }
            else
            {
                if (lineToAdd.p1.y > lastLine.p2.y)
                {
                    lastLine.p2.y = Math.Min(lastLine.p2.y, lineToAdd.p2.y);
                    surfaceWorkings[surfaceWorkings.Count - 1] = lastLine;
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OrderingSurfaceWorksHor(bool plus, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Consecutive works within 1 in Y form a row; every second row has its endpoints
            // swapped and each row is sorted by start X, which gives a zig-zag path.
            bool reversed = false;
            bool nextFine = true;
            double lastStandingLinePosition = 0;
            CAD_LINE2D item;
            CAD_PNT2D pointSwitcher;
            int lastReinit = 0;
            for (int i = 0; i < surfaceWorkings.Count; i++)
            {
                item = surfaceWorkings[i];
                // The first work only sets the row height; it is never swapped because reversed
                // starts false.
                if (nextFine)
                {
                    lastStandingLinePosition = item.p1.y;
                    nextFine = false;
                    continue;
                }
                // A new row begins: the finished row is sorted with the direction it had, then
                // reversed toggles for the new row.
                if (Math.Abs(lastStandingLinePosition - item.p1.y) > 1)
                {
                    if (lastReinit != i - 1)
                        ForceOrderHor((plus ^ reversed), lastReinit, i - 1, ref surfaceWorkings);
                    lastReinit = i;
                    reversed = !reversed;
                    lastStandingLinePosition = item.p1.y;
                }
                // Swapping endpoints makes the lines of this row run against the previous row's
                // direction.
                if (reversed)
                {
                    //invert points
                    pointSwitcher = item.p1;
                    item.p1 = item.p2;
                    item.p2 = pointSwitcher;
                    surfaceWorkings.RemoveAt(i);
                    surfaceWorkings.Insert(i, item);
                }
            }
            // The last row has no following row to trigger its sort, so it is sorted here.
            if (lastReinit != surfaceWorkings.Count - 1)
                ForceOrderHor((plus ^ reversed), lastReinit, surfaceWorkings.Count - 1, ref surfaceWorkings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OrderingSurfaceWorksVert(bool plus, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Same zig-zag ordering as the horizontal version, with columns grouped by X and
            // sorted by start Y.
            bool reversed = false;
            bool nextFine = true;
            double lastStandingLinePosition = 0;
            CAD_LINE2D item;
            CAD_PNT2D pointSwitcher;
            int lastReinit = 0;
            for (int i = 0; i < surfaceWorkings.Count; i++)
            {
                item = surfaceWorkings[i];
                if (nextFine)
                {
                    lastStandingLinePosition = item.p1.x;
                    nextFine = false;
                    continue;
                }
                if (Math.Abs(lastStandingLinePosition - item.p1.x) > 1)
                {
                    if (lastReinit != i - 1)
                        ForceOrderVer((plus ^ reversed), lastReinit, i - 1, ref surfaceWorkings);
                    lastReinit = i;
                    reversed = !reversed;
                    lastStandingLinePosition = item.p1.x;
                }
                if (reversed)
                {
                    //invert points
                    pointSwitcher = item.p1;
                    item.p1 = item.p2;
                    item.p2 = pointSwitcher;
                    surfaceWorkings.RemoveAt(i);
                    surfaceWorkings.Insert(i, item);
                }
            }
            if (lastReinit != surfaceWorkings.Count - 1)
                ForceOrderVer((plus ^ reversed), lastReinit, surfaceWorkings.Count - 1, ref surfaceWorkings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ForceOrderVer(bool plus, int startIndex, int endIndex, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Bubble sort of positions startIndex..endIndex by start Y, ascending for plus and
            // descending otherwise; it repeats passes until one makes no swap.
            bool reord = true;
            while (reord)
            {
                reord = false;
                for (int k = startIndex; k < endIndex; k++)
                {
                    if (plus)
                    {
                        if (surfaceWorkings[k].p1.y > surfaceWorkings[k + 1].p1.y)
                        {
                            switchElement(k, ref surfaceWorkings);
                            reord = true;
                        }
                    }
                    else
                    {
                        if (surfaceWorkings[k].p1.y < surfaceWorkings[k + 1].p1.y)
                        {
                            switchElement(k, ref surfaceWorkings);
                            reord = true;
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void switchElement(int i, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Swaps positions i and i + 1; the caller keeps i + 1 inside the list.
            CAD_LINE2D element = surfaceWorkings[i];
            surfaceWorkings[i] = surfaceWorkings[i + 1];
            surfaceWorkings[i + 1] = element;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ForceOrderHor(bool plus, int startIndex, int endIndex, ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Bubble sort by start X, ascending for plus and descending otherwise, limited to one
            // row's range.
            bool reord = true;
            while (reord)
            {
                reord = false;
                for (int k = startIndex; k < endIndex; k++)
                {
                    if (plus)
                    {
                        if (surfaceWorkings[k].p1.x > surfaceWorkings[k + 1].p1.x)
                        {
                            switchElement(k, ref surfaceWorkings);
                            reord = true;
                        }
                    }
                    else
                    {
                        if (surfaceWorkings[k].p1.x < surfaceWorkings[k + 1].p1.x)
                        {
                            switchElement(k, ref surfaceWorkings);
                            reord = true;
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergedLinesVertical(ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Joins neighbouring works in the same column (X within 0.1) when the first one's end
            // passes the next one's start in its own direction.
            bool positive;
            int i = 0;
            while (i < surfaceWorkings.Count - 1)
            {
                if (Math.Abs(surfaceWorkings[i].p1.x - surfaceWorkings[i + 1].p1.x) <= 0.1)
                {
                    // The direction of the first work decides the overlap test: upward 0→10
                    // followed by 8→20 becomes 0→20, while 0→10 followed by 12→20 stays apart.
                    positive = surfaceWorkings[i].p2.y > surfaceWorkings[i].p1.y;
                    if ((positive && (surfaceWorkings[i].p2.y > surfaceWorkings[i + 1].p1.y)) ||
                        (!positive && (surfaceWorkings[i].p2.y < surfaceWorkings[i + 1].p1.y)))
                    {
                        surfaceWorkings[i] = new CAD_LINE2D(surfaceWorkings[i].p1, surfaceWorkings[i + 1].p2);
                        surfaceWorkings.RemoveAt(i + 1);
                        // The decrement keeps i in place so the joined work is tested against its
                        // new neighbour.
                        i--;
                    }
                }
                i++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergedLinesHorizontal(ref List<CAD_LINE2D> surfaceWorkings)
        {
            // Row version: works with Y within 0.1 are joined when the first one's end passes the
            // next one's start along its direction.
            bool positive;
            int i = 0;
            while (i < surfaceWorkings.Count - 1)
            {
                if (Math.Abs(surfaceWorkings[i].p1.y - surfaceWorkings[i + 1].p1.y) <= 0.1)
                {
                    positive = surfaceWorkings[i].p2.x > surfaceWorkings[i].p1.x;
                    if ((positive && (surfaceWorkings[i].p2.x > surfaceWorkings[i + 1].p1.x)) ||
                        (!positive && (surfaceWorkings[i].p2.x < surfaceWorkings[i + 1].p1.x)))
                    {
                        // The joined work keeps the first start and the second end, so its
                        // direction is preserved.
                        surfaceWorkings[i] = new CAD_LINE2D(surfaceWorkings[i].p1, surfaceWorkings[i + 1].p2);
                        surfaceWorkings.RemoveAt(i + 1);
                        i--;
                    }
                }
                i++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ManageHolesOnSurfaceWork(bool plus, bool bVertical, ref List<CAD_LINE2D> surfaceWorkings)
        {
            //gestione degli InnerShapeProfile che rappresentano volumi di attivazione
            CAD_LINE2D surfWork, nextWork;
            // Each work is taken out and split repeatedly at inner shapes; pieces longer than
            // SurfMinLine are put back in order, and the last piece is always put back.
            for (int i = 0; i < surfaceWorkings.Count; i++)
            {
                surfWork = new CAD_LINE2D(surfaceWorkings[i].p1, surfaceWorkings[i].p2);
                surfaceWorkings.RemoveAt(i);
                // SplitWorking shortens surfWork to the part before the first hole and returns the
                // rest in nextWork; with no inner shapes it returns false at once and the work
                // goes back unchanged.
                while (SplitWorking(ref surfWork, bVertical, plus, out nextWork))
                {
                    if (LineLength(surfWork) > NonVolatileData.SurfMinLine)
                        surfaceWorkings.Insert(i++, surfWork);
                    surfWork = nextWork;
                }
                surfaceWorkings.Insert(i, surfWork);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double LineLength(CAD_LINE2D line)
        {
            // Euclidean length of the work.
            return Math.Sqrt(Math.Pow(line.p2.x - line.p1.x, 2) + Math.Pow(line.p2.y - line.p1.y, 2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SplitWorking(ref CAD_LINE2D surfWork, bool bVertical, bool plus, out CAD_LINE2D nextWork)
        {
            // bVertical selects the split along Y, otherwise along X.
            if (bVertical)
            {
                //verticalWork ha la y fissa e la x variabile
                return SplitWorkingVert(ref surfWork, plus, out nextWork);
            }
            return SplitWorkingHoriz(ref surfWork, plus, out nextWork);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SplitWorkingHoriz(ref CAD_LINE2D surfWork, bool plus, out CAD_LINE2D nextWork)
        {
            // Scans each inner shape along the work for the nearest hole in the travel direction;
            // on success the work ends at the hole's entry lastX and nextWork starts at its exit
            // endX.
            double passx = 0;
            double retTmpX1 = 0;
            double retTmpX2 = 0;
            bool isTriplePoint = false;
            bool retVal = false;
            double endX = 0;
            // lastX starts at the far infinity for the direction, so any first hole is nearer;
            // later shapes replace it only with a nearer entry.
            double lastX = plus ? double.PositiveInfinity : double.NegativeInfinity;
            // The search starts 10 past the low end, so a crossing exactly at the work's start is
            // not taken as a hole.
            double t = plus ? MARGIN : -MARGIN;
            nextWork = new CAD_LINE2D();

            foreach (var psp in InnerShapeProfile)
            {
                double minx = Math.Min(surfWork.p1.x, surfWork.p2.x);
                double maxx = Math.Max(surfWork.p1.x, surfWork.p2.x);
                // Each crossing moves the search window past it by MARGIN, so this loop ends when
                // the shape has no more crossings in the window.
                while (psp.SmoothedProfile2D.GetCrossingPointInX(minx + t, surfWork.p1.y, maxx, ref retTmpX1, ref retTmpX2, ref isTriplePoint))
                {
                    retTmpX1 += (minx + t);
                    // In the minus direction, a second crossing that is not within MARGIN of the
                    // window end is used as the entry.
                    if (!plus && retTmpX2 != 0 && Math.Abs((retTmpX2 + minx) - maxx) > MARGIN)
                    {
                        retTmpX2 += (minx + t);
                        retTmpX1 = retTmpX2;
                    }
                    if (plus)
                        minx = retTmpX1 + MARGIN;
                    else
                        maxx = retTmpX1 - MARGIN;
                    // Only entries nearer than the best found so far are checked for an exit.
                    if ((plus && retTmpX1 < lastX) || (!plus && retTmpX1 > lastX))
                    {
                        //calcolo l'intersezione
                        if (psp.SmoothedProfile2D.GetCrossingPointInX(minx, surfWork.p1.y, maxx, ref passx, ref retTmpX2, ref isTriplePoint))
                        {
                            // The exit crossing is relative to the narrowed window start.
                            passx += minx;
                            if (!plus && retTmpX2 != 0 && Math.Abs((retTmpX2 + minx) - maxx) > MARGIN)
                            {
                                retTmpX2 += minx;
                                passx = retTmpX2;
                            }
                            // A gap wider than SurfMinEmpty is then tested with the splash probes;
                            // a gap that stays wide enough becomes the split.
                            if (Math.Abs(retTmpX1 - passx) > NonVolatileData.SurfMinEmpty)
                            {
                                if (UpdateHolesForSplashHoriz(psp, plus, surfWork.p1.y, ref retTmpX1, ref passx))
                                {
                                    retVal = true;
                                    lastX = retTmpX1;
                                    endX = passx;
                                    break;
                                }
                            }
                            // A gap that is too narrow is skipped and the search resumes MARGIN
                            // past its exit.
                            if (plus)
                                minx = passx + MARGIN;
                            else
                                maxx = passx - MARGIN;
                        }
                    }
                }
            }
            //se ha trovato uno spliit point crea il nuovo segmento di lavoro altrimenti ritorna false
            if (retVal)
            {
                // The remainder starts at the hole exit and keeps the original end; the current
                // work now ends at the hole entry.
                nextWork = new CAD_LINE2D(new CAD_PNT2D(endX, surfWork.p1.y), surfWork.p2);
                surfWork = new CAD_LINE2D(surfWork.p1, new CAD_PNT2D(lastX, surfWork.p1.y));
            }
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SplitWorkingVert(ref CAD_LINE2D surfWork, bool plus, out CAD_LINE2D nextWork)
        {
            // Same hole search as SplitWorkingHoriz along Y at the work's fixed X.
            double passy = 0;
            double retTmpY1 = 0;
            double retTmpY2 = 0;
            bool isTriplePoint = false;
            bool retVal = false;
            double endY = 0;
            double lastY = plus ? double.PositiveInfinity : double.NegativeInfinity;
            double t = plus ? MARGIN : -MARGIN;
            nextWork = new CAD_LINE2D();
            //i lavori attesi sono verticali
            foreach (var psp in InnerShapeProfile)
            {
                double miny = Math.Min(surfWork.p1.y, surfWork.p2.y);
                double maxy = Math.Max(surfWork.p1.y, surfWork.p2.y);
                // The search window narrows past each crossing by MARGIN until the inner shape has
                // no more crossings.
                while (psp.SmoothedProfile2D.GetCrossingPointInY(surfWork.p1.x, miny + t, maxy, ref retTmpY1, ref retTmpY2, ref isTriplePoint))
                {
                    retTmpY1 += (miny + t);
                    if (!plus && retTmpY2 != 0 && Math.Abs((retTmpY2 + miny) - maxy) > MARGIN)
                    {
                        retTmpY2 += (miny + t);
                        retTmpY1 = retTmpY2;
                    }
                    if (plus)
                        miny = retTmpY1 + MARGIN;
                    else
                        maxy = retTmpY1 - MARGIN;
                    if ((plus && retTmpY1 < lastY) || (!plus && retTmpY1 > lastY))
                    {
                        //calcolo l'intersezione
                        if (psp.SmoothedProfile2D.GetCrossingPointInY(surfWork.p1.x, miny, maxy, ref passy, ref retTmpY2, ref isTriplePoint))
                        {
                            passy += miny;
                            if (!plus && retTmpY2 != 0 && Math.Abs((retTmpY2 + miny) - maxy) > MARGIN)
                            {
                                retTmpY2 += miny;
                                passy = retTmpY2;
                            }
                            // Gaps wider than SurfMinEmpty are tested with the splash probes
                            // before the work is split there.
                            if (Math.Abs(retTmpY1 - passy) > NonVolatileData.SurfMinEmpty)
                            {
                                if (UpdateHolesForSplashVert(psp, plus, surfWork.p1.x, ref retTmpY1, ref passy))
                                {
                                    retVal = true;
                                    lastY = retTmpY1;
                                    endY = passy;
                                    break;
                                }
                            }
                            if (plus)
                                miny = passy + MARGIN;
                            else
                                maxy = passy - MARGIN;
                        }
                    }
                }
            }
            //se ha trovato uno spliit point crea il nuovo segmento di lavoro altrimenti ritorna false
            if (retVal)
            {
                // The remainder starts at the hole exit and the current work stops at its entry.
                nextWork = new CAD_LINE2D(new CAD_PNT2D(surfWork.p1.x, endY), surfWork.p2);
                surfWork = new CAD_LINE2D(surfWork.p1, new CAD_PNT2D(surfWork.p1.x, lastY));
            }
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool UpdateHolesForSplashVert(PixelShapeProfile psp, bool plus, double xLine, ref double yStart, ref double yEnd)
        {
            // Checks the hole at two lines half a splash width either side of the work; each probe
            // can only narrow the gap, and a probe with no crossing closes it.
            bool isTriplePoint = false;
            double tmpYS, tmpYE;
            double retTmpY1 = 0, retTmpY2 = 0;
            bool ok;
            var startSplash = xLine - (_splashWidth / 2);
            for (int i = 0; i < 2; i++)
            {
                // Probe positions: i = 0 at xLine − w/2, i = 1 adds w for xLine + w/2; with w = 10
                // and xLine 50 the probes sit at 45 and 55.
                startSplash += (i * _splashWidth);
                tmpYS = plus ? yStart : yEnd;
                // Searches from the low end of the gap up to 10000 beyond, so the shape's far side
                // is always inside the window.
                tmpYE = plus ? yEnd + 10000 : yStart + 10000;
                ok = psp.SmoothedProfile2D.GetCrossingPointInY(startSplash, tmpYS, tmpYE, ref retTmpY1, ref retTmpY2, ref isTriplePoint);
                if (ok)
                {
                    if (!isTriplePoint)
                    {
                        retTmpY1 += tmpYS;
                        retTmpY2 += tmpYS;
                        // Plus: a later entry raises yStart and an earlier exit lowers yEnd; minus
                        // holds the high end in yStart, so the roles are swapped.
                        if (plus)
                        {
                            if (retTmpY1 > yStart)
                                yStart = retTmpY1;
                            if (retTmpY2 < yEnd)
                                yEnd = retTmpY2;
                        }
                        else
                        {
                            if (retTmpY1 > yEnd)
                                yEnd = retTmpY1;
                            if (retTmpY2 < yStart)
                                yStart = retTmpY2;
                        }
                    }
                }
                else
                {
                    if (!isTriplePoint)
                    {
                        // The hole is absent at this probe, so the gap becomes zero and the split
                        // is refused.
                        yStart = yEnd;
                        break;
                    }
                }
            }
            // The gap must still exceed SurfMinEmpty after both probes, e.g. 40 wide at the line
            // but 6 wide at a probe fails when SurfMinEmpty is 10.
            return Math.Abs(yStart - yEnd) > NonVolatileData.SurfMinEmpty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool UpdateHolesForSplashHoriz(PixelShapeProfile psp, bool plus, double yLine, ref double xStart, ref double xEnd)
        {
            // Horizontal version: the probes are lines at yLine − w/2 and yLine + w/2, and the gap
            // is narrowed in X.
            bool isTriplePoint = false;
            double tmpXS, tmpXE;
            double retTmpX1 = 0, retTmpX2 = 0;
            bool ok;
            var startSplash = yLine - (_splashWidth / 2);
            for (int i = 0; i < 2; i++)
            {
                startSplash += (i * _splashWidth);
                tmpXS = plus ? xStart : xEnd;
                tmpXE = plus ? xEnd + 10000 : xStart + 10000;
                // Searches from the low X end of the gap up to 10000 beyond along the probe line.
                ok = psp.SmoothedProfile2D.GetCrossingPointInX(tmpXS, startSplash, tmpXE, ref retTmpX1, ref retTmpX2, ref isTriplePoint);
                if (ok)
                {
                    if (!isTriplePoint)
                    {
                        retTmpX1 += tmpXS;
                        retTmpX2 += tmpXS;
                        // In plus, xStart is the entry and xEnd the exit; in minus they hold the
                        // high and low ends, so the comparisons swap roles.
                        if (plus)
                        {
                            if (retTmpX1 > xStart)
                                xStart = retTmpX1;
                            if (retTmpX2 < xEnd)
                                xEnd = retTmpX2;
                        }
                        else
                        {
                            if (retTmpX1 > xEnd)
                                xEnd = retTmpX1;
                            if (retTmpX2 < xStart)
                                xStart = retTmpX2;
                        }
                    }
                }
                else
                {
                    if (!isTriplePoint)
                    {
                        // No crossing at a probe collapses the gap, so the work is not split
                        // there.
                        xStart = xEnd;
                        break;
                    }
                }
            }
            // A split is accepted only if the narrowed gap still exceeds SurfMinEmpty.
            return Math.Abs(xStart - xEnd) > NonVolatileData.SurfMinEmpty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustPositionForSplash(ref CAD_LINE2D lineToAdd, bool horizontal, bool plus)
        {
            // horizontal selects X adjustment; plus selects which endpoint is the low end.
            if (horizontal)
            {
                if (plus)
                    AdjustPositionForSplashHorizPos(ref lineToAdd);
                else
                    AdjustPositionForSplashHorizNeg(ref lineToAdd);
            }
            else
            {
                if (plus)
                    AdjustPositionForSplashVerticalPos(ref lineToAdd);
                else
                    AdjustPositionForSplashVerticalNeg(ref lineToAdd);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustPositionForSplashHorizPos(ref CAD_LINE2D lineToAdd)
        {
            // Probes the outline half a splash width above and below the work, outwards from its
            // middle; where the query flags a triple point, the matching end is moved outwards by
            // more than 1, and ends are never pulled inwards.
            bool istriple = false;
            double x1 = 0, x2 = 0;
            double middle = (lineToAdd.p1.x + lineToAdd.p2.x) / 2;
            double miny, maxy;
            double yup = lineToAdd.p1.y + _splashWidth / 2;
            double ydw = lineToAdd.p1.y - _splashWidth / 2;
            // 10000 either side of the middle keeps the whole outline inside each probe window.
            maxy = middle + 10000;
            miny = middle - 10000;
            if (SmoothedProfile2D.GetCrossingPointInX(middle, yup, maxy, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    // The result is relative to the window start middle; e.g. middle 50 and
                    // relative 32 give 82, which replaces p2.x 80.
                    x1 += middle;
                    if ((Math.Abs(x1 - lineToAdd.p2.x) > 1) && (x1 > lineToAdd.p2.x))
                        lineToAdd.p2 = new CAD_PNT2D(x1, lineToAdd.p2.y);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInX(miny, yup, middle, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    // The left-side result is relative to miny, the start of the left window.
                    x2 += miny;
                    if ((Math.Abs(x2 - lineToAdd.p1.x) > 1) && (x2 < lineToAdd.p1.x))
                        lineToAdd.p1 = new CAD_PNT2D(x2, lineToAdd.p1.y);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInX(middle, ydw, maxy, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    x1 += middle;
                    if ((Math.Abs(x1 - lineToAdd.p2.x) > 1) && (x1 > lineToAdd.p2.x))
                        lineToAdd.p2 = new CAD_PNT2D(x1, lineToAdd.p2.y);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInX(miny, ydw, middle, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    x2 += miny;
                    if ((Math.Abs(x2 - lineToAdd.p1.x) > 1) && (x2 < lineToAdd.p1.x))
                        lineToAdd.p1 = new CAD_PNT2D(x2, lineToAdd.p1.y);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustPositionForSplashHorizNeg(ref CAD_LINE2D lineToAdd)
        {
            // Minus works run from high X (p1) to low X (p2), so left-side hits move p2 and
            // right-side hits move p1.
            bool istriple = false;
            double x1 = 0, x2 = 0;
            double middle = (lineToAdd.p1.x + lineToAdd.p2.x) / 2;
            double minx, maxx;
            double yup = lineToAdd.p1.y + _splashWidth / 2;
            double ydw = lineToAdd.p1.y - _splashWidth / 2;
            minx = middle - 10000;
            maxx = middle + 10000;
            if (SmoothedProfile2D.GetCrossingPointInX(minx, yup, middle, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    // Left-window results are relative to minx.
                    x2 += minx;
                    if ((Math.Abs(x2 - lineToAdd.p2.x) > 1) && (x2 < lineToAdd.p2.x))
                        lineToAdd.p2 = new CAD_PNT2D(x2, lineToAdd.p2.y);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInX(middle, yup, maxx, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    // Right-window results are relative to middle.
                    x1 += middle;
                    if ((Math.Abs(x1 - lineToAdd.p1.x) > 1) && (x1 > lineToAdd.p1.x))
                        lineToAdd.p1 = new CAD_PNT2D(x1, lineToAdd.p1.y);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInX(minx, ydw, middle, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    x2 += minx;
                    if ((Math.Abs(x2 - lineToAdd.p2.x) > 1) && (x2 < lineToAdd.p2.x))
                        lineToAdd.p2 = new CAD_PNT2D(x2, lineToAdd.p2.y);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInX(middle, ydw, maxx, ref x1, ref x2, ref istriple))
            {
                if (istriple)
                {
                    x1 += middle;
                    if ((Math.Abs(x1 - lineToAdd.p1.x) > 1) && (x1 > lineToAdd.p1.x))
                        lineToAdd.p1 = new CAD_PNT2D(x1, lineToAdd.p1.y);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustPositionForSplashVerticalPos(ref CAD_LINE2D lineToAdd)
        {
            // Vertical version: probes at X ± half a splash width; upward hits move p2, the high
            // end, and downward hits move p1, the low end.
            bool istriple = false;
            double y1 = 0, y2 = 0;
            double middle = (lineToAdd.p1.y + lineToAdd.p2.y) / 2;
            double miny, maxy;
            double xx = lineToAdd.p1.x + _splashWidth / 2;
            double xw = lineToAdd.p1.x - _splashWidth / 2;
            maxy = middle + 10000;
            miny = middle - 10000;
            if (SmoothedProfile2D.GetCrossingPointInY(xx, middle, maxy, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    // Upper-window results are relative to middle.
                    y1 += middle;
                    if ((Math.Abs(y1 - lineToAdd.p2.y) > 1) && (y1 > lineToAdd.p2.y))
                        lineToAdd.p2 = new CAD_PNT2D(lineToAdd.p2.x, y1);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInY(xx, miny, middle, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    // Lower-window results are relative to miny.
                    y2 += miny;
                    if ((Math.Abs(y2 - lineToAdd.p1.y) > 1) && (y2 < lineToAdd.p1.y))
                        lineToAdd.p1 = new CAD_PNT2D(lineToAdd.p1.x, y2);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInY(xw, middle, maxy, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    y1 += middle;
                    if ((Math.Abs(y1 - lineToAdd.p2.y) > 1) && (y1 > lineToAdd.p2.y))
                        lineToAdd.p2 = new CAD_PNT2D(lineToAdd.p2.x, y1);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInY(xw, miny, middle, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    y2 += miny;
                    if ((Math.Abs(y2 - lineToAdd.p1.y) > 1) && (y2 < lineToAdd.p1.y))
                        lineToAdd.p1 = new CAD_PNT2D(lineToAdd.p1.x, y2);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustPositionForSplashVerticalNeg(ref CAD_LINE2D lineToAdd)
        {
            // Minus vertical works run downward, so p1 is the high end moved by upper hits and p2
            // the low end moved by lower hits.
            bool istriple = false;
            double y1 = 0, y2 = 0;
            double middle = (lineToAdd.p1.y + lineToAdd.p2.y) / 2;
            double miny, maxy;
            double xx = lineToAdd.p1.x + _splashWidth / 2;
            double xw = lineToAdd.p1.x - _splashWidth / 2;
            miny = middle - 10000;
            maxy = middle + 10000;
            if (SmoothedProfile2D.GetCrossingPointInY(xx, miny, middle, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    // Results of the lower window are relative to miny.
                    y2 += miny;
                    if ((Math.Abs(y2 - lineToAdd.p2.y) > 1) && (y2 < lineToAdd.p2.y))
                        lineToAdd.p2 = new CAD_PNT2D(lineToAdd.p2.x, y2);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInY(xx, middle, maxy, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    // Results of the upper window are relative to middle.
                    y1 += middle;
                    if ((Math.Abs(y1 - lineToAdd.p1.y) > 1) && (y1 > lineToAdd.p1.y))
                        lineToAdd.p1 = new CAD_PNT2D(lineToAdd.p1.x, y1);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInY(xw, miny, middle, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    y2 += miny;
                    if ((Math.Abs(y2 - lineToAdd.p2.y) > 1) && (y2 < lineToAdd.p2.y))
                        lineToAdd.p2 = new CAD_PNT2D(lineToAdd.p2.x, y2);
                }
            }
            if (SmoothedProfile2D.GetCrossingPointInY(xw, middle, maxy, ref y1, ref y2, ref istriple))
            {
                if (istriple)
                {
                    y1 += middle;
                    if ((Math.Abs(y1 - lineToAdd.p1.y) > 1) && (y1 > lineToAdd.p1.y))
                        lineToAdd.p1 = new CAD_PNT2D(lineToAdd.p1.x, y1);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveLittleRemainingLines(ref List<PointEdge> edgeProfile)
        {
            // gettingLine is true while inside a Close stretch; an open stretch starts at iniLine
            // and lastLength sums its segment lengths.
            bool gettingLine = false;
            int iniLine = 0;
            double lastLength = 0;
            PointEdge point = new PointEdge();
            for (int i = 0; i < EdgeProfile.Count; i++)
            {
                point = EdgeProfile[i];
                // A Close point after an open stretch, or the last point, ends the stretch: the
                // segment into this point is added and a total below MinimumFragmentedLine marks
                // iniLine..i Close.
                if ((point.Close && !gettingLine) || (i == EdgeProfile.Count - 1))
                {
                    gettingLine = true;
                    lastLength += Math.Sqrt(Math.Pow((point.PointXY.Y - EdgeProfile[i - 1].PointXY.Y), 2) + Math.Pow(point.PointXY.X - EdgeProfile[i - 1].PointXY.X, 2));

                    // With MinimumFragmentedLine 20, an open stretch 10..14 spaced 3 apart plus
                    // the step into closed point 15 sums 15, so points 10..15 are closed.
                    if (lastLength < NonVolatileData.MinimumFragmentedLine)
                    {
                        //toglie il pezzo di linea che non viene lavorata
                        for (int j = iniLine; j <= i; j++)
                        {
                            edgeProfile[j].Close = true;
                        }
                    }
                }
                else if ((!point.Close & gettingLine) || (i == 0))
                {
                    // An open point after a Close stretch, or point 0, starts a new stretch with
                    // length 0.
                    gettingLine = false;
                    iniLine = i;
                    lastLength = 0;
                }
                else if (!point.Close & !gettingLine)
                {
                    if (i <= 0)
                        continue;
                    // Each further open point adds its distance from the previous point.
                    lastLength += Math.Sqrt(Math.Pow((point.PointXY.Y - EdgeProfile[i - 1].PointXY.Y), 2) + Math.Pow(point.PointXY.X - EdgeProfile[i - 1].PointXY.X, 2));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IdentifyCrossingProfile(ref List<PointEdge> edgeProfile)
        {
            // Segment k joins edge points k and k + 1; pairs at least two segments apart are
            // tested for crossing with tolerance 0.1.
            CAD_PNT2D pintInt;
            pintInt = new CAD_PNT2D();
            List<CAD_LINE2D> lineList = GetCadPointList(edgeProfile);
            for (int i = 1; i < lineList.Count; i++)
            {
                for (int j = i + 2; j < lineList.Count; j++)
                {
                    // Only crossings where PntIntLinLin reports INT_END count, and only loops
                    // spanning 5 segments up to half the point count.
                    if (CadPnt.PntIntLinLin(lineList[i], lineList[j], 0.1, ref pintInt) == CAD_RESOLTYPE.INT_END && (j - i) < edgeProfile.Count * 0.5 && (j - i) > 4)
                    {
                        //definisco le parti che non devono stare sul profilo
                        CheckAforAngular(ref edgeProfile, i, j);
                        // i jumps to j so the loop just handled is not tested again.
                        i = j;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAforAngular(ref List<PointEdge> edgeProfile, int start, int end)
        {
            //verify if is near end and walk to start must be
            int startAngular = start;
            // Narrows the loop start..end to the part between its first and last sharp turns and
            // marks that part Close; if no turn is found the bounds stay start and end.
            int endAngular = end;
            for (int i = start; i <= Math.Min(end, edgeProfile.Count - 3); i++) //avanza fino a che non trova il primo tratto con discontinuita' >90° da cui parte la lavorazione "buona"
            {
                if (i < 2)
                    continue;
                // Direction over two points before i against two points after i; wrap correction
                // keeps the difference within ±180°.
                double prevAngle = Math.Atan2(edgeProfile[i].PointXY.Y - edgeProfile[i - 2].PointXY.Y, edgeProfile[i].PointXY.X - edgeProfile[i - 2].PointXY.X);
                double nextAngle = Math.Atan2(edgeProfile[i + 2].PointXY.Y - edgeProfile[i].PointXY.Y, edgeProfile[i + 2].PointXY.X - edgeProfile[i].PointXY.X);
                if ((nextAngle - prevAngle) > Math.PI) //+180°
                    nextAngle -= 2 * Math.PI;
                if ((nextAngle - prevAngle) < -Math.PI)// -180°
                    nextAngle += 2 * Math.PI;
                // A turn of more than 90° marks where the loop starts.
                if ((Math.Abs(prevAngle - nextAngle)) % (2 * Math.PI) > Math.PI / 2)
                {//vuol dire che e' un angolo
                    startAngular = i;
                    break;
                }
            }
            for (int i = Math.Min(end, edgeProfile.Count - 3); i >= startAngular; i--)                   //avanza fino a che non trova il primo tratto con discontinuita' >90° da cui parte la lavorazione "buona"
            {
                if (i < 2)
                    continue;
                // The backward scan uses reversed directions to find the last sharp turn at or
                // after startAngular.
                double prevAngle = Math.Atan2(edgeProfile[i - 2].PointXY.Y - edgeProfile[i].PointXY.Y, edgeProfile[i - 2].PointXY.X - edgeProfile[i].PointXY.X);
                double nextAngle = Math.Atan2(edgeProfile[i].PointXY.Y - edgeProfile[i + 2].PointXY.Y, edgeProfile[i].PointXY.X - edgeProfile[i + 2].PointXY.X);
                if ((nextAngle - prevAngle) > Math.PI) //+180°
                    nextAngle -= 2 * Math.PI;
                if ((nextAngle - prevAngle) < -Math.PI)// -180°
                    nextAngle += 2 * Math.PI;
                if ((Math.Abs(prevAngle - nextAngle) % (2 * Math.PI)) > Math.PI / 2)
                {//vuol dire che e' un angolo
                    endAngular = i;
                    break;
                }
            }
            // Nothing is marked when the loop begins at point 0 or the bounds do not enclose any
            // span.
            if (startAngular > 0 && endAngular > startAngular)
            {
                MainCtrl.Log("GCAngular[" + startAngular + "," + endAngular + "]");
                for (int i = startAngular; i <= endAngular; i++)
                {
                    edgeProfile[i].Close = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<CAD_LINE2D> GetCadPointList(List<PointEdge> edgeProfile)
        {
            // One segment per consecutive pair, so n points give n − 1 segments.
            CAD_LINE2D line;
            List<CAD_LINE2D> lineList = new List<CAD_LINE2D>();
            for (int i = 1; i < edgeProfile.Count; i++)
            {
                line = new CAD_LINE2D(edgeProfile[i - 1].PointXY.X, edgeProfile[i - 1].PointXY.Y, edgeProfile[i].PointXY.X, edgeProfile[i].PointXY.Y);
                lineList.Add(line);
            }
            return lineList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckInversionOnProfileStartEnd(ref List<PointEdge> edgeProfile)
        {
            double prevAngle;
            double nextAngle;
            // Only the first quarter is checked, stopping at the first Close point; e.g. 40 points
            // check i = 1..9.
            for (int i = 1; i < edgeProfile.Count / 4; i++)
            {
                if (edgeProfile[i].Close)
                    break;
                prevAngle = Math.Atan2(edgeProfile[i].PointXY.Y - edgeProfile[i - 1].PointXY.Y, edgeProfile[i].PointXY.X - edgeProfile[i - 1].PointXY.X);
                nextAngle = Math.Atan2(edgeProfile[i + 1].PointXY.Y - edgeProfile[i].PointXY.Y, edgeProfile[i + 1].PointXY.X - edgeProfile[i].PointXY.X);
                // The previous direction is wrapped so the two directions differ by at most 180°.
                if ((prevAngle - nextAngle) > Math.PI) //+180°
                    prevAngle -= 2 * Math.PI;
                if ((prevAngle - nextAngle) < -Math.PI)// -180°
                    prevAngle += 2 * Math.PI;
                // A turn above 90° between consecutive segments is a reversal; only that point is
                // closed.
                if (Math.Abs(prevAngle - nextAngle) > Math.PI / 2)
                {
                    edgeProfile[i].Close = true;
                    break;
                }
            }
            // The last quarter is walked backwards from the second-to-last point; e.g. 40 points
            // check i = 38 down to 31.
            for (int i = edgeProfile.Count - 2; i > edgeProfile.Count * 3 / 4; i--)
            {
                if (edgeProfile[i].Close)
                    break;
                prevAngle = Math.Atan2(edgeProfile[i].PointXY.Y - edgeProfile[i - 1].PointXY.Y, edgeProfile[i].PointXY.X - edgeProfile[i - 1].PointXY.X);
                nextAngle = Math.Atan2(edgeProfile[i + 1].PointXY.Y - edgeProfile[i].PointXY.Y, edgeProfile[i + 1].PointXY.X - edgeProfile[i].PointXY.X);
                if ((prevAngle - nextAngle) > Math.PI) //+180°
                    prevAngle -= 2 * Math.PI;
                if ((prevAngle - nextAngle) < -Math.PI)// -180°
                    prevAngle += 2 * Math.PI;
                if (Math.Abs(prevAngle - nextAngle) > Math.PI / 2)
                {
                    edgeProfile[i].Close = true;
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IdentifyAngledPointInExecMatrix(ref List<PointEdge> edgeProfile, double RadiusCorrection, bool IntExt)
        {
            // IsAngled finds a sharp turn starting at i; points in that span are closed, then the
            // closing continues into the following points while their turns stay large.
            int finalIndex;
            double deltaAngle;
            for (int i = 0; i < edgeProfile.Count; i++)
            {
                if (IsAngled(edgeProfile, i, RadiusCorrection, out finalIndex, out deltaAngle, IntExt))
                {
                    double angle = edgeProfile[i].Avalue;
                    double maxDelta = 0;
                    for (; i <= finalIndex; i++)
                    {
                        // Points whose angle differs from the start by more than 15% of the total
                        // turn are closed; a 60° turn closes points more than 9° off.
                        if (Math.Abs(angle - edgeProfile[i].Avalue) > deltaAngle * 0.15)
                        {
                            edgeProfile[i].Close = true;
                        }
                        // maxDelta keeps the largest step between consecutive points in the
                        // corner.
                        if (i > 0)
                            maxDelta = Math.Max(maxDelta, Math.Abs(edgeProfile[i].Avalue - edgeProfile[i - 1].Avalue));
                    }
                    // Continues from finalIndex + 1, closing points while each step exceeds 30% of
                    // maxDelta, and stops at the first smaller step.
                    for (i--; ++i < edgeProfile.Count;)
                    {
                        if (Math.Abs(edgeProfile[i].Avalue - edgeProfile[i - 1].Avalue) > maxDelta * 0.3)
                        {
                            edgeProfile[i].Close = true;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        #region Static Functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<PointProfile> GetOrderedInXPlus(List<PointProfile> list)
        {
            // Clones are sorted, so the caller's list and its points are left untouched; the order
            // comes from PointProfile's comparison.
            List<PointProfile> ret = new List<PointProfile>();
            foreach (PointProfile v in list)
                ret.Add(v.Clone());
            ret.Sort();
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<PointProfile> RemovePointInY(ref List<PointProfile> list, int rowIndex)
        {
            // Moves every point of rowIndex out of the caller's list into clones, then drops
            // clones with the same row and column.
            PointProfile point;
            List<PointProfile> ret = new List<PointProfile>();
            for (int i = 0; i < list.Count; i++)
            {
                point = list[i];
                if (point.RowIndex == rowIndex)
                {
                    ret.Add(point.Clone());
                    list.RemoveAt(i);
                    i--;
                }
            }
            //remove duplicates
            for (int i = 0; i < ret.Count; i++)
            {
                for (int j = i + 1; j < ret.Count; j++)
                {
                    if (ret[i].ColumnIndex == ret[j].ColumnIndex && ret[i].RowIndex == ret[j].RowIndex)
                    {
                        // The post-decrement keeps j in place after the removal so the next
                        // element is not skipped.
                        ret.RemoveAt(j--);
                    }
                }
            }
            return ret;
        }

        #endregion Static Functions

        /// <summary>
        /// Function that define if a fragmentation length of the profile is near that a sharp corner geometry
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAngled(List<PointEdge> edgeProfile, int index, double radiusCorrection, out int finalIndex, out double deltaAngle, bool IntExt)
        {
            // Undoes the edge offset by moving each point radiusCorrection back along its angle; a
            // 360° offset leaves cosine and sine unchanged.
            PointD tmpPoint;
            PointD tmpCorr;
            PointEdge startPoint = edgeProfile[index];
            deltaAngle = 0;
            tmpPoint = new PointD(startPoint.PointXY.X - radiusCorrection * Math.Cos(startPoint.Avalue * DEGREE_TO_RADIANT), startPoint.PointXY.Y - radiusCorrection * Math.Sin(startPoint.Avalue * DEGREE_TO_RADIANT));
            for (finalIndex = index + 1; finalIndex < edgeProfile.Count; finalIndex++)
            {
                tmpCorr = new PointD(edgeProfile[finalIndex].PointXY.X - radiusCorrection * Math.Cos(edgeProfile[finalIndex].Avalue * DEGREE_TO_RADIANT), edgeProfile[finalIndex].PointXY.Y - radiusCorrection * Math.Sin(edgeProfile[finalIndex].Avalue * DEGREE_TO_RADIANT));

                // IntExt true uses the E1 distance and angle limits and false uses E2;
                // CalcEdgeWork passes its outside flag here.
                if (IntExt)
                {
                    // Walking forward, leaving the distance limit before a large enough angle
                    // change means the span is not a corner.
                    if (tmpPoint.DistanceFrom(tmpCorr) > NonVolatileData.E1_ShapePulseDSpace)
                    {
                        return false;
                    }
                }
                else
                {
                    if (tmpPoint.DistanceFrom(tmpCorr) > NonVolatileData.E2_ShapePulseDSpace)
                    {
                        return false;
                    }
                }

                // Turn in degrees between the start and the current point; exceeding the limit
                // reports a corner ending at finalIndex.
                deltaAngle = Math.Abs(startPoint.Avalue - edgeProfile[finalIndex].Avalue);//differenza line al pasata
                if (IntExt)
                {
                    if (deltaAngle > NonVolatileData.E1_ShapePulseDAngle)
                    {
                        return true;
                    }
                }
                else
                {
                    if (deltaAngle > NonVolatileData.E2_ShapePulseDAngle)
                    {
                        return true;
                    }
                }
            }
            // Running off the end of the list counts as no corner.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SmoothProfile()
        {
            // Both filters are cleared and fed the fragmented points one by one; every push is
            // followed by a pop, so each input yields one filtered point.
            double nextFilteredX;
            double nextFilteredY;
            bool first = true;
            // Fragmentation is redone from the current ordered list, so callers that change
            // OrderedExternalProfile just call this again.
            CalcFragmentedProfile();
            SmoothedProfile = new List<PointD>();
            //traverse the filtering process in order to weave the line
            _smoothX.ClearFilterValues();
            _smoothY.ClearFilterValues();
            if (FragmentedProfile == null || FragmentedProfile.Count == 0)
                return;
            foreach (PointD p in FragmentedProfile)
            {
                if (first)
                {
                    // The first value goes through PushFirstValue.
                    _smoothX.PushFirstValue(p.X);
                    _smoothY.PushFirstValue(p.Y);
                }
                else
                {
                    _smoothX.PushValue(p.X);
                    _smoothY.PushValue(p.Y);
                }
                nextFilteredX = _smoothX.PopValue();
                nextFilteredY = _smoothY.PopValue();
                SmoothedProfile.Add(new PointD(nextFilteredX, nextFilteredY));
                if (first)
                {
                    // SmoothedProfile2D is recreated on the first point, so each call starts a new
                    // polyline.
                    SmoothedProfile2D = new Profile2D(new CAD_PNT2D(nextFilteredX, nextFilteredY));
                }
                else
                {
                    SmoothedProfile2D.AddNewPoint(new CAD_PNT2D(nextFilteredX, nextFilteredY));
                }
                // Every filtered point widens LLC and TRC.
                CheckMaxMinPoint(nextFilteredX, nextFilteredY);
                first = false;
            }
            //Add the last to close polyline in profile2D
            for (int i = 0; i < _smoothX.FilterDimension; i++)
            {
                // Pushing the last input FilterDimension more times drains the filter so the
                // output reaches the end of the outline before the polyline is closed.
                _smoothX.PushValue(FragmentedProfile[FragmentedProfile.Count - 1].X);
                _smoothY.PushValue(FragmentedProfile[FragmentedProfile.Count - 1].Y);
                nextFilteredX = _smoothX.PopValue();
                nextFilteredY = _smoothY.PopValue();
                SmoothedProfile.Add(new PointD(nextFilteredX, nextFilteredY));
                SmoothedProfile2D.AddNewPoint(new CAD_PNT2D(nextFilteredX, nextFilteredY));
                CheckMaxMinPoint(nextFilteredX, nextFilteredY);
            }
            SmoothedProfile2D.CloseProfile();
            // With at least one input point this list is never empty.
            if (SmoothedProfile.Count == 0)
                return;
            List<PointD> clean = new List<PointD>();
            clean.Add(SmoothedProfile[0]);
            for (int i = 1; i < SmoothedProfile.Count; i++)
            {
                // Only points more than 1 from the last kept point are kept: 0, 0.6, 1.3 and 1.9
                // along X keep 0 and 1.3. SmoothedProfile2D keeps all points.
                if (Math.Sqrt(Math.Pow((SmoothedProfile[i].X - clean[clean.Count - 1].X), 2) + Math.Pow(SmoothedProfile[i].Y - clean[clean.Count - 1].Y, 2)) > 1)
                {
                    clean.Add(SmoothedProfile[i]);
                }
            }
            SmoothedProfile = clean;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckMaxMinPoint(double nextX, double nextY)
        {
            // Bounds only grow; nothing in this class shrinks LLC or TRC.
            if (nextX > TRC.X)
                TRC.X = nextX;
            if (nextX < LLC.X)
                LLC.X = nextX;
            if (nextY > TRC.Y)
                TRC.Y = nextY;
            if (nextY < LLC.Y)
                LLC.Y = nextY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckMinMaxCellIndexes(int row, int col)
        {
            // Indices outside the matrix are ignored, so boundary cells at -1 or at ColumnsCount
            // do not widen the window used by IdentifyInternalProfiles.
            if (col > TRCi.X && col < LaserMatrix.ColumnsCount)
                TRCi.X = col;
            if (col < LLCi.X && col >= 0)
                LLCi.X = col;

            if (row > TRCi.Y && row < LaserMatrix.RowsCount)
                TRCi.Y = row;
            if (row < LLCi.Y && row >= 0)
                LLCi.Y = row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ForceCCWSense()
        {
            // Uses the second and second-to-last points because the last point repeats the first
            // after closing.
            PointProfile P1 = OrderedExternalProfile[1];
            PointProfile P2 = OrderedExternalProfile[OrderedExternalProfile.Count - 2];

            // The list is reversed only when the second point is neither right of nor above the
            // second-to-last one.
            if (P1.Point.X > P2.Point.X)
            {
                return;
            }
            if (P1.Point.Y > P2.Point.Y)
            {
                return;
            }
            OrderedExternalProfile.Reverse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutCorners()
        {
            // Each round finds the largest positive value of half the path length minus the
            // straight distance between a point and one of its 1..4 predecessors, removes the
            // points in between, and repeats until none is positive.
            bool doContinue = true;
            double curvatureRadius;
            double curvatureRadiusTmp;
            int selIndex = 0;
            int selSeq = 0;
            while (doContinue)
            {
                doContinue = false;
                curvatureRadius = 0;
                for (int j = LOOKAHEAD; j < OrderedExternalProfile.Count; j++)
                {
                    for (int k = LOOKAHEAD; k > 0; k--)
                    {
                        double norm = Math.Sqrt(Math.Pow((OrderedExternalProfile[j].Point.X - OrderedExternalProfile[j - k].Point.X), 2) + Math.Pow((OrderedExternalProfile[j].Point.Y - OrderedExternalProfile[j - k].Point.Y), 2));
                        // A spike out 3 and back 3 between points 1 apart gives 6/2 − 1 = 2, so
                        // the two points in between are removed.
                        curvatureRadiusTmp = (PathDistance(j, j - k) / 2) - norm;
                        if (curvatureRadiusTmp > curvatureRadius)
                        {
                            selIndex = j;
                            selSeq = k;
                            curvatureRadius = curvatureRadiusTmp;
                            doContinue = true;
                        }
                    }
                }
                if (doContinue)
                {
                    for (int k = 1; k <= selSeq; k++)
                    {
                        // Removes indices selIndex − 1 down to selIndex − selSeq; removing higher
                        // indices first does not shift the lower ones.
                        PointProfile toRemove = OrderedExternalProfile[selIndex - k];
                        OrderedExternalProfile.RemoveAt(selIndex - k);
                        // Each removed cell is handed to FillIfNear in the matrix.
                        LaserMatrix.FillIfNear(toRemove.RowIndex, toRemove.ColumnIndex);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Overlap(double overLap)
        {
            // Appends clones of the first points while they stay within overLap of the last point,
            // at most a third of the original count: 300 points allow up to 100.
            int lenght = OrderedExternalProfile.Count;
            if (lenght <= 0)
                return;
            PointProfile last = OrderedExternalProfile[OrderedExternalProfile.Count - 1];
            for (int tx = 0; last.DistanceFrom(OrderedExternalProfile[tx]) < overLap && tx < lenght / 3; tx++)
            {
                OrderedExternalProfile.Add(OrderedExternalProfile[tx].Clone());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double PathDistance(int pointForward, int pointBackward)
        {
            // Sums Length of points pointBackward + 1 through pointForward, i.e. the chained path
            // between the two indices.
            double ret = 0;

            for (int i = pointForward; i > pointBackward; i--)
            {
                ret += OrderedExternalProfile[i].Length;
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CreateOrderedExternalProfile()
        {
            // Chains cells greedily from the first remaining one; a chain too short for
            // PIXEL_SOGLIA_MM is discarded and chaining restarts from the next unused cell.
            OrderedExternalProfile = new List<PointProfile>();
            PointProfile next;
            SingleCell nextSc;
            bool reSearch = true;
            // A copy, so cells can be removed while ExternalProfile stays whole.
            List<SingleCell> toOrder = GetExternalProfileClone();
            if (toOrder.Count == 0)
                return false;
            while (reSearch && toOrder.Count > 0)
            {
                reSearch = false;
                OrderedExternalProfile = new List<PointProfile>();
                OrderedExternalProfile.Add(new PointProfile(toOrder[0].CenterX, toOrder[0].CenterY, 0, toOrder[0].HorizontalIndex, toOrder[0].VerticalIndex));
                toOrder.RemoveAt(0);
                while (toOrder.Count > 0)
                {
                    // A found neighbour is always taken while the chain is short; once long, it is
                    // taken only while the chain start is not closer than that neighbour, which
                    // stops the chain as it comes back to its start.
                    if (GetClosest(toOrder, OrderedExternalProfile[OrderedExternalProfile.Count - 1], out next, out nextSc)
                        && (((OrderedExternalProfile.Count * ResolutionCells) <= PIXEL_SOGLIA_MM)
                        || (Math.Sqrt(Math.Pow((OrderedExternalProfile[0].Point.X - OrderedExternalProfile[OrderedExternalProfile.Count - 1].Point.X), 2) + Math.Pow(OrderedExternalProfile[0].Point.Y - OrderedExternalProfile[OrderedExternalProfile.Count - 1].Point.Y, 2)) >= next.Length)))
                    {
                        OrderedExternalProfile.Add(next);
                        toOrder.Remove(nextSc);
                        // Row and column of every appended cell widen the index bounds.
                        CheckMinMaxCellIndexes(nextSc.VerticalIndex, nextSc.HorizontalIndex);
                    }
                    else
                        break;
                }
                // Cells used by a rejected chain are not returned to toOrder.
                if (OrderedExternalProfile.Count * ResolutionCells < PIXEL_SOGLIA_MM)
                {
                    reSearch = true;
                    OrderedExternalProfile.Clear();
                }
            }
            if (OrderedExternalProfile.Count > 0)
            {
                // The start is moved before the closing copy is appended, so the copy repeats the
                // new first point.
                AvoidToStartInTheMiddleOfALine(ref OrderedExternalProfile);
                //close the shape (repeat first)
                OrderedExternalProfile.Add(OrderedExternalProfile[0].Clone());
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AvoidToStartInTheMiddleOfALine(ref List<PointProfile> orderedExternalProfile)
        {
            //try to start on a straight line
            int lineStartIndex = orderedExternalProfile.Count - 1;
            // Walks back from the end while points stay within DELTA_START_POINT in X of the first
            // point and Y does not rise between neighbours, keeping at least index 6.
            double lineStartX = orderedExternalProfile[0].Point.X;
            while (lineStartIndex >= 6 && Math.Abs(orderedExternalProfile[lineStartIndex].Point.X - lineStartX) < DELTA_START_POINT)
            {
                //if endpoints are on different Y, the line is broke (turn channge)
                if (orderedExternalProfile[lineStartIndex - 1].Point.Y > orderedExternalProfile[lineStartIndex].Point.Y)
                    break;
                lineStartIndex--;
            }
            //do not change start if detect a turn
            if (lineStartIndex == orderedExternalProfile.Count)
                return;
            int index;
            double prev;
            double next, x2, y2;
            // The reference point lies five points before where the walk stopped.
            double xRef = orderedExternalProfile[lineStartIndex - 5].Point.X;
            double yRef = orderedExternalProfile[lineStartIndex - 5].Point.Y;
            double xligne = orderedExternalProfile[0].Point.X;
            double yligne = orderedExternalProfile[0].Point.Y;
            bool angularFound = false;
            // Looks for the first later point where the angle from the reference exceeds the
            // quarter turn minus the angle towards the first point, skipping points where either
            // angle is negative.
            for (index = lineStartIndex++; index < orderedExternalProfile.Count; index++)
            {
                x2 = orderedExternalProfile[index].Point.X;
                y2 = orderedExternalProfile[index].Point.Y;
                prev = Math.Atan2(y2 - yRef, x2 - xRef);
                if (prev < 0)
                    continue;
                next = Math.PI / 2 - Math.Atan2(yligne - y2, xligne - x2);
                if (next < 0)
                    continue;
                if (next < prev)
                {
                    angularFound = true;
                    break;
                }
            }
            // The start is kept when no such point is found, when it is the last point, or when it
            // lies on a straight stretch.
            if (!angularFound || index >= orderedExternalProfile.Count - 1)
                return;
            if (IsPointOnALine(orderedExternalProfile, index))
                return;
            // Moves the last Count − index points to the front one by one: with 100 points and
            // index 90, points 90..99 move to the front and point 90 becomes first.
            int end = orderedExternalProfile.Count - index;
            //rotate the list of point in order to start from angular
            for (int t = 0; t < end; t++)
            {
                PointProfile pp = orderedExternalProfile[orderedExternalProfile.Count - 1];
                orderedExternalProfile.RemoveAt(orderedExternalProfile.Count - 1);
                orderedExternalProfile.Insert(0, pp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsPointOnALine(List<PointProfile> orderedExternalProfile, int newPoint)
        {
            // Compares the direction into the point from 20 points before with the direction out
            // to 20 points after, both clamped to the list ends.
            int next = (newPoint + 20) >= orderedExternalProfile.Count ? orderedExternalProfile.Count - 1 : newPoint + 20;
            int prev = (newPoint - 20) < 0 ? 0 : newPoint - 20;

            double nextAngle = Math.Atan2(orderedExternalProfile[next].Point.Y - orderedExternalProfile[newPoint].Point.Y, orderedExternalProfile[next].Point.X - orderedExternalProfile[newPoint].Point.X);
            double prevAngle = Math.Atan2(orderedExternalProfile[newPoint].Point.Y - orderedExternalProfile[prev].Point.Y, orderedExternalProfile[newPoint].Point.X - orderedExternalProfile[prev].Point.X);
            double angle = Math.Abs(nextAngle - prevAngle);
            // Directions within 5° count as a straight stretch.
            angle = angle > (2 * Math.PI) ? angle - 2 * Math.PI : angle;
            //angolo = 5°
            if (angle < (5 * Math.PI / 180))
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ContainsPoint(int row, int col)
        {
            // Linear scan of ExternalProfile by row and column.
            foreach (SingleCell pt in ExternalProfile)
            {
                if (pt.HorizontalIndex == col && pt.VerticalIndex == row)
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckNeighboor(int row, int column)
        {
            // Left and right neighbours that are not valid and not yet listed are added; their
            // Position comes from the column centre in row 0, or 10 inside the first or last
            // column for columns outside the matrix.
            SingleCell item, scTmp;
            for (int i = -1; i <= 1; i += 2)
            {
                if (!LaserMatrix.GetValue(row, column + i, out scTmp))
                {
                    if (!ContainsPoint(row, column + i))
                    {
                        item = new SingleCell(row, column + i, false);
                        if ((column + i) < 0)
                            item.Position = LaserMatrix.GetCell(0, 0).CenterX + 10f;
                        else if ((column + i) >= LaserMatrix.ColumnsCount)
                            item.Position = LaserMatrix.GetCell(0, LaserMatrix.ColumnsCount - 1).CenterX - 10f;
                        else
                            item.Position = item.Position = LaserMatrix.GetCell(0, column + i).CenterX;
                        // GetValue's output cell supplies a custom Y position when it carries one.
                        if (scTmp.Ycustom)
                        {
                            item.PositionY = scTmp.PositionY;
                        }
                        ExternalProfile.Add(item);
                    }
                }
            }
            // Upper and lower neighbours get the centre X of the same column.
            for (int i = -1; i <= 1; i += 2)
            {
                if (!LaserMatrix.GetValue(row + i, column, out scTmp))
                {
                    if (!ContainsPoint(row + i, column))
                    {
                        item = new SingleCell(row + i, column, false);
                        item.Position = LaserMatrix.GetCell(0, column).CenterX;
                        ExternalProfile.Add(item);
                        if (scTmp.Ycustom)
                        {
                            item.PositionY = scTmp.PositionY;
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CountExternalEmptyCells(int row, int column)
        {
            // Each neighbour adds one if it is a boundary cell and one if it is valid in the
            // matrix; the result is 8 minus that total.
            int countedEmpty = 0;
            SingleCell tmp;
            for (int i = -1; i <= 1; i++)
            {
                for (int j = -1; j <= 1; j++)
                {
                    if (i == 0 && j == 0)
                        continue;
                    if (ContainsPoint(row + i, column + j))
                        countedEmpty++;
                    if (LaserMatrix.GetValue(row + i, column + j, out tmp))
                        countedEmpty++;
                }
            }
            return (8 - countedEmpty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<SingleCell> GetExternalProfileClone()
        {
            // Copies the list only; the SingleCell objects are shared with ExternalProfile.
            List<SingleCell> cloned = new List<SingleCell>();
            foreach (SingleCell item in ExternalProfile)
                cloned.Add(item);
            return cloned;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PointEdge ApplyOffset(PointEdge p)
        {
            // Adds the whole-turn offset chosen in CalcEdgeWork to this point's angle.
            p.Avalue += _finalOfsA;
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PointEdge ConvertMachineAngle(PointEdge p)
        {
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckMaxMin(double value, ref double minProfileVal, ref double maxProfileVal)
        {
            // Widens the running degree range used for the A-axis check.
            if (value < minProfileVal)
                minProfileVal = value;
            if (value > maxProfileVal)
                maxProfileVal = value;
        }

        /// <summary>
        /// Get the nearest cell in immediate neightborough
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetClosest(List<SingleCell> prof, PointProfile lastPoint, out PointProfile next, out SingleCell nextSC)
        {
            // Returns the cell whose centre is nearest to the last chained point, with its
            // distance stored as Length.
            bool retVal = false;
            double curLenght;
            double minLenght = Double.MaxValue;
            nextSC = null;
            next = new PointProfile();
            foreach (SingleCell combo in prof)
            {
                curLenght = Math.Sqrt(Math.Pow(combo.CenterX - lastPoint.Point.X, 2) + Math.Pow(combo.CenterY - lastPoint.Point.Y, 2));
                if (curLenght < minLenght)
                {
                    minLenght = curLenght;
                    nextSC = combo;
                    next = new PointProfile(combo.CenterX, combo.CenterY, (float)curLenght, combo.HorizontalIndex, combo.VerticalIndex);
                    retVal = true;
                }
                // An exact distance of 1 ends the search early, since no remaining cell is taken
                // to be closer.
                if (minLenght == 1)//is near than a pixel => this is the best choice
                    return retVal;
            }
            // A nearest cell farther than MAX_DISTANCE_MM is refused; an empty list also returns
            // false.
            if (minLenght > MAX_DISTANCE_MM)
            {
                return false;
            }
            return retVal;
        }

        #endregion Private Methods
    }
}
