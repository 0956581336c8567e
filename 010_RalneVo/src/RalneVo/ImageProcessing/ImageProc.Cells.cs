/*
 * The rest of ImageProc: the cell grid before a comparison, and each cell's machine position after
 * it. Cell (row, column) stands for the pixel (column * DeltaPixel, row * DeltaPixel); its X and Y
 * in mm are that pixel's distance from the origin point times the resolution (mm a pixel), X
 * counted towards smaller pixel columns when InvertX is set, Y towards smaller pixel rows when
 * InvertY is set.
 */
using System.Runtime.CompilerServices;

namespace RalneVo.ImageProcessing
{
  public unsafe partial class ImageProc
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeCells()
    {
      for (int row = 0; row <= this.cells.GetUpperBound(0); ++row)
      {
        for (int column = 0; column <= this.cells.GetUpperBound(1); ++column)
        {
          this.cells[row, column] = false;
          this.firstCellValues[row, column] = 0.0;
          this.secondCellValues[row, column] = 0.0;
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ComputeCellResults()
    {
      for (int row = 0; row <= this.cells.GetUpperBound(0); ++row)
      {
        int y = row * this.deltaPixel;
        for (int column = 0; column <= this.cells.GetUpperBound(1); ++column)
        {
          int x = column * this.deltaPixel;
          this.firstCellValues[row, column] = (this.invertX ? this.originPoint.X - x : x - this.originPoint.X) * this.resolution;
          this.secondCellValues[row, column] = (this.invertY ? this.originPoint.Y - y : y - this.originPoint.Y) * this.resolution;
        }
      }
    }
  }
}
