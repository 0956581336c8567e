/*
 * Jig removal settings and run for ImageProc: the same service as Imaging.ScanlineFill, under the
 * names ImageProc calls, handing each call on to it. The jig thickness is ScanlineFill's radius,
 * the delta threshold its step; a vertical jig (column indices) limits the pass along rows, a
 * horizontal jig (row indices) the pass along columns; the debug switch paints removed and filled
 * cells in the line and mark colours instead of the background and the original pixels.
 */
using System.Collections.Generic;
using System.Drawing;
using Imaging;

namespace RalneVo.ImageProcessing
{
  internal static class ClassManagement
  {
    public static int GetDeltaCellsThreshold() { return ScanlineFill.GetStep(); }

    public static void SetDeltaCellsThreshold(int value) { ScanlineFill.SetStep(value); }

    public static int GetJigThickness() { return ScanlineFill.GetRadius(); }

    public static void SetJigThickness(int value) { ScanlineFill.SetRadius(value); }

    public static void SetDebugEnable(bool value) { ScanlineFill.SetUseSolidColor(value); }

    public static void SetVerticalJig(List<int> columns) { ScanlineFill.SetDirtyRows(columns); }

    public static void SetHorizontalJig(List<int> rows) { ScanlineFill.SetDirtyColumns(rows); }

    public static void SetBackgroundColor(Color color) { ScanlineFill.SetFallbackColor(color); }

    public static void SetLineColor(Color color) { ScanlineFill.SetFilledColor(color); }

    public static void SetMarkColor(Color color) { ScanlineFill.SetMarkColor(color); }

    public static void RemoveJig(Bitmap result, Bitmap original, bool[,] cells) { ScanlineFill.FillRegion(result, original, cells); }
  }
}
