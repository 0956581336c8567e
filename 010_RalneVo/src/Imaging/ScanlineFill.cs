/*
 * Closes narrow runs in a boolean mask and paints them onto a bitmap in four passes over shared
 * static state. FillRegion first marks narrow false runs along rows and then fills narrow true
 * runs along rows, and repeats both along columns. Each pass calls FillHorizontal or FillVertical,
 * which measure a run with FindHorizontalSpan or FindVerticalSpan and hand accepted spans to
 * PaintRowSpan or PaintColumnSpan. Painting writes the pixel, flips the cell in the mask and sets
 * a visited or filled flag, so later passes see earlier results. Radius, colours and the dirty
 * lists must be set before FillRegion and stay as set between calls.
 */
namespace Imaging
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// All fields are static, so every call to FillRegion replaces the previous bitmaps and flag
    /// arrays while the settings keep their last values.
    /// </summary>
    internal static class ScanlineFill
    {
        private static int step = 3;
        /// <summary>
        /// Widest run, in cells, that the mark passes accept; the fill passes accept twice this,
        /// and the dirty lists widen their scan by this many cells on each side.
        /// </summary>
        private static int radius = 10;
        private static List<Rectangle> regions = new List<Rectangle>();
        /// <summary>
        /// Cells written by a fill pass, indexed [row, column]; a set cell is never a fill start
        /// again in either direction.
        /// </summary>
        private static bool[,] filled;
        /// <summary>
        /// Cells written by a mark pass, indexed [row, column]; a set cell is skipped as a mark
        /// start in both the horizontal and the vertical pass.
        /// </summary>
        private static bool[,] visited;
        /// <summary>
        /// Same array as the mask given to FillRegion, so painting changes the caller's array, and
        /// each later pass tests the changed values.
        /// </summary>
        private static bool[,] region;
        private static Bitmap target;
        private static Bitmap source;
        /// <summary>
        /// Used only when useSolidColor is set: filledColor for fill spans and markColor for mark
        /// spans; fallbackColor takes filledColor's place when it is clear.
        /// </summary>
        private static Color filledColor;
        private static Color markColor;
        private static Color fallbackColor;
        /// <summary>
        /// When clear, mark spans copy their pixels from source and fill spans use fallbackColor;
        /// source is read only in that case.
        /// </summary>
        private static bool useSolidColor;
        /// <summary>
        /// When null or empty the horizontal fill pass scans every cell; otherwise each entry
        /// limits it to the columns within radius of that entry.
        /// </summary>
        private static List<int> dirtyRows;
        /// <summary>
        /// When null or empty the vertical fill pass scans every cell; otherwise each entry limits
        /// it to the rows within radius of that entry.
        /// </summary>
        private static List<int> dirtyColumns;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetStep()
        {
            return step;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetStep(int value)
        {
            step = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetRadius()
        {
            return radius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRadius(int value)
        {
            radius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color GetFilledColor()
        {
            return filledColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFilledColor(Color value)
        {
            filledColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color GetMarkColor()
        {
            return markColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetMarkColor(Color value)
        {
            markColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color GetFallbackColor()
        {
            return fallbackColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFallbackColor(Color value)
        {
            fallbackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetUseSolidColor()
        {
            return useSolidColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetUseSolidColor(bool value)
        {
            useSolidColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDirtyRows(List<int> value)
        {
            dirtyRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDirtyColumns(List<int> value)
        {
            dirtyColumns = value;
        }

        /// <summary>
        /// Reads the flag arrays allocated by FillRegion; before the first call they are null and
        /// the read throws. Indices are [row, column].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFilled(int row, int column)
        {
            return filled[row, column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsVisited(int row, int column)
        {
            return visited[row, column];
        }

        /// <summary>
        /// Paints into targetImage at x = column and y = row, so the bitmap must be at least as
        /// wide as the mask's second dimension and as high as its first; sourceImage must be as
        /// large when useSolidColor is clear. The mask is changed in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRegion(Bitmap targetImage, Bitmap sourceImage, bool[,] mask)
        {
            target = targetImage;
            source = sourceImage;
            region = mask;
            // Both flag arrays are sized to the mask and start all false, so no flag carries over
            // from an earlier call.
            filled = new bool[mask.GetUpperBound(0) + 1, mask.GetUpperBound(1) + 1];
            visited = new bool[mask.GetUpperBound(0) + 1, mask.GetUpperBound(1) + 1];

            DateTime start = DateTime.Now;
            int row, column, passRow, passColumn;
            for (row = 0; row <= mask.GetUpperBound(0); row++)
            {
                for (column = 0; column <= mask.GetUpperBound(1); column++)
                {
                    // Mark pass along rows: every unvisited false cell is a candidate start, and
                    // cells that a span has already marked are skipped later in the scan.
                    if (!visited[row, column] && !mask[row, column])
                    {
                        FillHorizontal(column, row, false);
                    }
                }
            }

            string message = w.ResourceStrings.Get(4366);
            TimeSpan elapsed = DateTime.Now - start;
            Console.WriteLine(message + elapsed.TotalMilliseconds + w.ResourceStrings.Get(1018));
            start = DateTime.Now;
            // The row fill pass looks for true cells, including those the mark pass just turned
            // true.
            if (dirtyRows == null || dirtyRows.Count == 0)
            {
                for (int fillRow = 0; fillRow <= mask.GetUpperBound(0); fillRow++)
                {
                    for (int fillColumn = 0; fillColumn <= mask.GetUpperBound(1); fillColumn++)
                    {
                        if (!filled[fillRow, fillColumn] && mask[fillRow, fillColumn])
                        {
                            FillHorizontal(fillColumn, fillRow, true);
                        }
                    }
                }
            }
            else
            {
                foreach (int index in dirtyRows)
                {
                    for (int fillRow = 0; fillRow <= mask.GetUpperBound(0); fillRow++)
                    {
                        // Each index bounds the columns to index ± radius, clamped to the mask,
                        // for every row; with radius 10 and index 3 that is columns 0 to 13.
                        // Overlapping entries rescan the same cells, but filled cells are skipped.
                        for (int fillColumn = Math.Max(0, index - radius); fillColumn <= Math.Min(mask.GetUpperBound(1), index + radius); fillColumn++)
                        {
                            if (!filled[fillRow, fillColumn] && mask[fillRow, fillColumn])
                            {
                                FillHorizontal(fillColumn, fillRow, true);
                            }
                        }
                    }
                }
            }

            message = w.ResourceStrings.Get(4446);
            elapsed = DateTime.Now - start;
            Console.WriteLine(message + elapsed.TotalMilliseconds + w.ResourceStrings.Get(1018));
            start = DateTime.Now;
            // Visited flags from the row mark pass still hold, so those cells are not starts
            // again; cells the row fill pass turned false become candidates unless they were
            // already visited.
            for (passRow = 0; passRow <= mask.GetUpperBound(0); passRow++)
            {
                for (passColumn = 0; passColumn <= mask.GetUpperBound(1); passColumn++)
                {
                    if (!visited[passRow, passColumn] && !mask[passRow, passColumn])
                    {
                        FillVertical(passColumn, passRow, false);
                    }
                }
            }

            message = w.ResourceStrings.Get(4506);
            elapsed = DateTime.Now - start;
            Console.WriteLine(message + elapsed.TotalMilliseconds + w.ResourceStrings.Get(1018));
            start = DateTime.Now;
            if (dirtyColumns == null || dirtyColumns.Count == 0)
            {
                for (int fillRow = 0; fillRow <= mask.GetUpperBound(0); fillRow++)
                {
                    for (int fillColumn = 0; fillColumn <= mask.GetUpperBound(1); fillColumn++)
                    {
                        if (!filled[fillRow, fillColumn] && mask[fillRow, fillColumn])
                        {
                            FillVertical(fillColumn, fillRow, true);
                        }
                    }
                }
            }
            else
            {
                foreach (int index in dirtyColumns)
                {
                    // Each index bounds the rows to index ± radius, clamped to the mask, for every
                    // column.
                    for (int fillRow = Math.Max(0, index - radius); fillRow <= Math.Min(mask.GetUpperBound(0), index + radius); fillRow++)
                    {
                        for (int fillColumn = 0; fillColumn <= mask.GetUpperBound(1); fillColumn++)
                        {
                            if (!filled[fillRow, fillColumn] && mask[fillRow, fillColumn])
                            {
                                FillVertical(fillColumn, fillRow, true);
                            }
                        }
                    }
                }
            }

            message = w.ResourceStrings.Get(4590);
            elapsed = DateTime.Now - start;
            Console.WriteLine(message + elapsed.TotalMilliseconds + w.ResourceStrings.Get(1018));
        }

        /// <summary>
        /// The limit is radius when marking and twice radius when filling, and the search reaches
        /// limit + 1 cells each way, so a longer run always measures wider than limit. A narrow run
        /// is checked again on rows row to row + 3 and then row - 1 to row - 3. Each search starts
        /// at the centre of the run found on the row before, so a slanted gap is followed. The
        /// original span on the original row is painted once per accepted row, and each direction
        /// stops at the first row whose run is too wide.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillHorizontal(int column, int row, bool fill)
        {
            int limit = fill ? radius * 2 : radius;
            int spanStart, spanEnd;
            FindHorizontalSpan(column, row, limit + 1, out spanStart, out spanEnd);
            // first and last sit on the differing cells just outside the run, so width is the run
            // length plus one: a run at columns 3 to 5 gives 2 and 6, width 4, centre 4.
            int width = spanEnd - spanStart;
            int center = (spanEnd + spanStart) / 2;
            if (width > 0 && width <= limit)
            {
                int nextStart, nextEnd;
                int current = center;
                // Offset 0 measures the starting row again from the centre, so the span is painted
                // at least once when that row still passes.
                for (int offset = 0; offset <= 3; offset++)
                {
                    FindHorizontalSpan(current, row + offset, limit + 1, out nextStart, out nextEnd);
                    int nextWidth = nextEnd - nextStart;
                    current = (nextEnd + nextStart) / 2;
                    // Stopping here leaves the remaining offsets in this direction untested; the
                    // other direction still starts from the original centre.
                    if (nextWidth > limit)
                        break;
                    // A repeat writes the same flags and colours, so painting again changes
                    // nothing further.
                    PaintRowSpan(spanStart, spanEnd, row, fill);
                }
                current = center;
                for (int offset = 1; offset <= 3; offset++)
                {
                    FindHorizontalSpan(current, row - offset, limit + 1, out nextStart, out nextEnd);
                    int nextWidth = nextEnd - nextStart;
                    current = (nextEnd + nextStart) / 2;
                    if (nextWidth > limit)
                        break;
                    PaintRowSpan(spanStart, spanEnd, row, fill);
                }
            }
        }

        /// <summary>
        /// Column counterpart of FillHorizontal: it measures the run down the column, then checks
        /// columns column to column + 3 and column - 1 to column - 3, following each run's centre
        /// row, and paints the original column span.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillVertical(int column, int row, bool fill)
        {
            int limit = fill ? radius * 2 : radius;
            int spanStart, spanEnd;
            FindVerticalSpan(column, row, limit + 1, out spanStart, out spanEnd);
            int height = spanEnd - spanStart;
            int center = (spanEnd + spanStart) / 2;
            if (height > 0 && height <= limit)
            {
                int nextStart, nextEnd;
                int current = center;
                for (int offset = 0; offset <= 3; offset++)
                {
                    FindVerticalSpan(column + offset, current, limit + 1, out nextStart, out nextEnd);
                    int nextHeight = nextEnd - nextStart;
                    current = (nextEnd + nextStart) / 2;
                    if (nextHeight > limit)
                        break;
                    PaintColumnSpan(spanStart, spanEnd, column, fill);
                }
                current = center;
                for (int offset = 1; offset <= 3; offset++)
                {
                    FindVerticalSpan(column - offset, current, limit + 1, out nextStart, out nextEnd);
                    int nextHeight = nextEnd - nextStart;
                    current = (nextEnd + nextStart) / 2;
                    if (nextHeight > limit)
                        break;
                    PaintColumnSpan(spanStart, spanEnd, column, fill);
                }
            }
        }

        /// <summary>
        /// Walks up and down column from row until a cell differs from the start cell, reaching at
        /// most maxDistance cells each way. first ends on the differing cell above, or one before
        /// the upper limit, which may be -1; last ends on the differing cell below or on the lower
        /// limit, which may equal the row count. An out-of-range start is first clamped to the
        /// nearest edge, for the search only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FindVerticalSpan(int column, int row, int maxDistance, out int first, out int last)
        {
            ClampToBounds(ref row, ref column);
            bool value = region[row, column];
            int rows = region.GetUpperBound(0) + 1;
            int columns = region.GetUpperBound(1) + 1;
            int bound = Math.Max(0, row - maxDistance);
            first = row;
            while (first >= bound)
            {
                if (column >= 0 && column < columns && first >= 0 && first < rows && region[first, column] != value)
                    break;
                first--;
            }
            bound = Math.Min(rows, row + maxDistance);
            last = row;
            while (last < bound)
            {
                if (column >= 0 && column < columns && last >= 0 && last < rows && region[last, column] != value)
                    break;
                last++;
            }
        }

        /// <summary>
        /// Row counterpart of FindVerticalSpan with the same limits. With maxDistance 11 and column
        /// 20 in a row of equal cells, first stops at 8 and last at 31, giving width 23, so that
        /// run fails a limit of 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FindHorizontalSpan(int column, int row, int maxDistance, out int first, out int last)
        {
            ClampToBounds(ref row, ref column);
            bool value = region[row, column];
            int rows = region.GetUpperBound(0) + 1;
            int columns = region.GetUpperBound(1) + 1;
            int bound = Math.Max(0, column - maxDistance);
            first = column;
            while (first >= bound)
            {
                if (row >= 0 && row < rows && first >= 0 && first < columns && region[row, first] != value)
                    break;
                first--;
            }
            bound = Math.Min(columns, column + maxDistance);
            last = column;
            while (last < bound)
            {
                if (row >= 0 && row < rows && last >= 0 && last <= columns && region[row, last] != value)
                    break;
                last++;
            }
        }

        /// <summary>
        /// Pulls the probe into the mask's index range, so a probe beyond any edge measures the
        /// nearest edge row or column instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ClampToBounds(ref int row, ref int column)
        {
            if (row < 0)
                row = 0;
            if (column < 0)
                column = 0;
            if (row > region.GetUpperBound(0))
                row = region.GetUpperBound(0);
            if (column > region.GetUpperBound(1))
                column = region.GetUpperBound(1);
        }

        /// <summary>
        /// Paints columns from through to on row, which includes the two boundary cells where the
        /// span search stopped; columns outside the mask, such as -1 at the left edge, are skipped.
        /// The row is always the caller's original row, which lies inside the mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PaintRowSpan(int from, int to, int row, bool fill)
        {
            for (int column = from; column <= to; column++)
            {
                if (column >= 0 && column <= filled.GetUpperBound(1))
                {
                    if (fill)
                    {
                        filled[row, column] = true;
                        // A filled cell becomes false in the mask, so the fill scans do not start
                        // from it again and later mark passes can take it.
                        region[row, column] = false;
                        if (useSolidColor)
                            target.SetPixel(column, row, filledColor);
                        else
                            target.SetPixel(column, row, fallbackColor);
                    }
                    else
                    {
                        visited[row, column] = true;
                        // A marked cell becomes true in the mask, so the fill pass that follows
                        // treats it as part of a true run.
                        region[row, column] = true;
                        if (useSolidColor)
                            target.SetPixel(column, row, markColor);
                        else
                            target.SetPixel(column, row, source.GetPixel(column, row));
                    }
                }
            }
        }

        /// <summary>
        /// Column counterpart of PaintRowSpan: rows from through to in column, skipping rows
        /// outside the mask, with the same flag, mask and colour rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PaintColumnSpan(int from, int to, int column, bool fill)
        {
            for (int row = from; row <= to; row++)
            {
                if (row >= 0 && row <= filled.GetUpperBound(0))
                {
                    if (fill)
                    {
                        filled[row, column] = true;
                        region[row, column] = false;
                        if (useSolidColor)
                            target.SetPixel(column, row, filledColor);
                        else
                            target.SetPixel(column, row, fallbackColor);
                    }
                    else
                    {
                        visited[row, column] = true;
                        region[row, column] = true;
                        if (useSolidColor)
                            target.SetPixel(column, row, markColor);
                        else
                            target.SetPixel(column, row, source.GetPixel(column, row));
                    }
                }
            }
        }
    }
}
