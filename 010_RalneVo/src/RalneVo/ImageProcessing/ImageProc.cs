/*
 * Compares two equal-sized images on a coarse grid: it samples one pixel every DeltaPixel pixels
 * inside the PntTopLeft–PntBottomRight rectangle and marks each grid cell where the second image's
 * color differs from the first beyond the set tolerances. LoadImages must run first.
 * CompareTwoImagesUnSafe then locks both bitmaps, and CompareImages runs a fixed pipeline that
 * shares the cells grid, the cell-bounds points and the locked scan pointers: optional shadow
 * suppression against a darkened copy of image one, cell comparison, noise cleanup, optional flood
 * fill and optional jig removal. The marked result and a grid-sized copy of image two are saved
 * next to each other, and the cell arrays are handed back. CompareSlow is a GetPixel-based
 * alternative that covers the whole image with plain per-channel thresholds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalneVo.ImageProcessing
{
  public unsafe partial class ImageProc
  {
    /// <summary>
    /// Per-channel R, G, B tolerance used to decide whether two sampled cell colors count as the
    /// same piece color, in FindPieceColor and in the auto flood-fill seed test.
    /// </summary>
    private int[] pieceColorTolerance;
    /// <summary>
    /// Per-channel tolerance for the cell comparison, indexed 0 = red, 1 = green, 2 = blue;
    /// ColorsMatch and CompareSlow read it.
    /// </summary>
    private byte[] rgbThreshold;
    /// <summary>
    /// Same channel layout as rgbThreshold, but handed to the flood filler as its tolerance in
    /// ApplyFloodFill.
    /// </summary>
    private byte[] rgbThresholdFloodFill;
    private ColorComparison colorComparison;
    private int deltaPixel;
    /// <summary>
    /// Fill color for cells judged unchanged or cleared; it marks "no difference" in the result
    /// bitmap, and the constructor also passes it to ClassManagement.
    /// </summary>
    private Color backgroundColor;
    private Bitmap image1;
    private Bitmap image2;
    private Bitmap imageCopy;
    private int dimX;
    private int dimY;
    private double resolution;
    private double singleThreshold;
    private double singleThresholdFloodFill;
    /// <summary>
    /// Pixel-space rectangle that is compared; the grid walks start at topLeft and stop before
    /// bottomRight on each axis.
    /// </summary>
    private Point topLeft;
    private Point bottomRight;
    /// <summary>
    /// Grid-space bounds of the compared area, written by the grid walks (bottom-right only by
    /// CompareCells); CleanCells and ApplyFloodFill depend on them, so CompareCells must run before
    /// either.
    /// </summary>
    private Point cellTopLeft;
    private Point cellBottomRight;
    private Point originPoint;
    /// <summary>
    /// Locked pixel data of the two images, valid only between LockBits and UnlockBits in
    /// CompareTwoImagesUnSafe.
    /// </summary>
    private BitmapData data1;
    private BitmapData data2;
    private IntPtr scan1;
    private IntPtr scan2;
    private FloodFiller floodFiller;
    private FloodApplication floodApplication;
    private List<Point> manualFloodPoints;
    private Color pieceColor;
    private int autoFloodDeltaX;
    private int autoFloodDeltaY;
    private bool negativeFloodFill;
    private bool multiColorPieces;
    private bool shadowRemoving;
    private bool jigRemoval;
    private bool debug;
    private float brightnessReduction;
    /// <summary>
    /// Difference grid indexed [row, column]; true means the cell differs and is drawn in the
    /// second image's color.
    /// </summary>
    private bool[,] cells;
    private double[,] firstCellValues;
    private double[,] secondCellValues;
    private bool invertX;
    private bool invertY;
    private bool invertXCells;
    private bool invertYCells;

    [DllImport("msvcrt.dll", EntryPoint = "memcpy")]
    private static extern IntPtr CopyMemory(IntPtr destination, IntPtr source, int count);

    /// <summary>
    /// Forwards straight to ClassManagement with no local copy, as JigThickness does below.
    /// </summary>
    public int DeltaCellsThreashold
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return ClassManagement.GetDeltaCellsThreshold();
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        ClassManagement.SetDeltaCellsThreshold(value);
      }
    }

    public int JigThickness
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return ClassManagement.GetJigThickness();
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        ClassManagement.SetJigThickness(value);
      }
    }

    public ColorCompareType ColorComparisonType
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.colorComparison.CompareType;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.colorComparison.CompareType = value;
      }
    }

    /// <summary>
    /// This and the next five properties expose single channels of the two threshold arrays (index
    /// 0, 1, 2 for red, green, blue), so setting one changes the array the comparers read.
    /// </summary>
    public byte RedThreashold
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.rgbThreshold[0];
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.rgbThreshold[0] = value;
      }
    }

    public byte GreenThreashold
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.rgbThreshold[1];
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.rgbThreshold[1] = value;
      }
    }

    public byte BlueThreashold
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.rgbThreshold[2];
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.rgbThreshold[2] = value;
      }
    }

    public byte RedThreasholdFF
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.rgbThresholdFloodFill[0];
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.rgbThresholdFloodFill[0] = value;
      }
    }

    public byte GreenThreasholdFF
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.rgbThresholdFloodFill[1];
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.rgbThresholdFloodFill[1] = value;
      }
    }

    public byte BlueThreasholdFF
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.rgbThresholdFloodFill[2];
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.rgbThresholdFloodFill[2] = value;
      }
    }

    public int DimX
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.dimX;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.dimX = value;
      }
    }

    public int DimY
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.dimY;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.dimY = value;
      }
    }

    public int DeltaPixel
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.deltaPixel;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.deltaPixel = value;
      }
    }

    public Point PntTopLeft
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.topLeft;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.topLeft = value;
      }
    }

    public Point PntBottomRight
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.bottomRight;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.bottomRight = value;
      }
    }

    public double Resolution
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.resolution;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.resolution = value;
      }
    }

    public bool InvertX
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.invertX;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.invertX = value;
      }
    }

    public bool InvertY
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.invertY;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.invertY = value;
      }
    }

    public Point OriginPoint
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.originPoint;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.originPoint = value;
      }
    }

    public bool InvertXcells
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.invertXCells;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.invertXCells = value;
      }
    }

    public bool InvertYcells
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.invertYCells;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.invertYCells = value;
      }
    }

    public FloodApplication FloodFillEnable
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.floodApplication;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.floodApplication = value;
      }
    }

    public List<Point> ManualFloodfill
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.manualFloodPoints;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.manualFloodPoints = value;
      }
    }

    public double SingleThreshold
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.singleThreshold;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.singleThreshold = value;
      }
    }

    public double SingleThreshold_FF
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.singleThresholdFloodFill;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.singleThresholdFloodFill = value;
      }
    }

    public Color ColorPiece
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.pieceColor;
      }
    }

    public int AutoFLoodDeltaX
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.autoFloodDeltaX;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.autoFloodDeltaX = value;
      }
    }

    public int AutoFLoodDeltaY
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.autoFloodDeltaY;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.autoFloodDeltaY = value;
      }
    }

    public bool EnableShadowRemoving
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.shadowRemoving;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.shadowRemoving = value;
      }
    }

    public float BrightnessReduction
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.brightnessReduction;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
          // Clamps to the 10..90 range: 5 becomes 10, 95 becomes 90, 70 is kept. BuildShadowImage
          // later divides the value by 100.
          if (value < 10.0)
            this.brightnessReduction = 10f;
          else if (value > 90.0)
            this.brightnessReduction = 90f;
          else
            this.brightnessReduction = value;
      }
    }

    public bool JigRemovalEnable
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.jigRemoval;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.jigRemoval = value;
      }
    }

    public bool EnableNegativeFF
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.negativeFloodFill;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.negativeFloodFill = value;
      }
    }

    public bool DebugEnable
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.debug;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        // Kept locally, where RemoveShadows reads it to paint removed shadow cells yellow, and
        // also forwarded to ClassManagement.
        this.debug = value;
        ClassManagement.SetDebugEnable(value);
      }
    }

    public List<int> VerticalJig
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        ClassManagement.SetVerticalJig(value);
      }
    }

    public List<int> HorizontalJig
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        ClassManagement.SetHorizontalJig(value);
      }
    }

    public bool MultiColorPieces
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.multiColorPieces;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.multiColorPieces = value;
      }
    }

    /// <summary>
    /// Sets the defaults: 10-pixel grid spacing, 20x20 auto flood seeds, tolerances of 30 and 20,
    /// 70 percent brightness reduction, jig removal on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ImageProc()
    {
      this.pieceColorTolerance = new int[3] { 20, 20, 20 };
      this.rgbThreshold = new byte[3];
      this.rgbThresholdFloodFill = new byte[3];
      this.colorComparison = new ColorComparison();
      this.deltaPixel = 10;
      this.backgroundColor = Color.Aqua;
      this.floodFiller = new FloodFiller();
      this.manualFloodPoints = new List<Point>();
      this.pieceColor = Color.Gray;
      this.autoFloodDeltaX = 20;
      this.autoFloodDeltaY = 20;
      this.jigRemoval = true;
      this.brightnessReduction = 70f;
      this.rgbThreshold[0] = (byte) 30;
      this.rgbThreshold[1] = (byte) 30;
      this.rgbThreshold[2] = (byte) 30;
      this.rgbThresholdFloodFill[0] = (byte) 30;
      this.rgbThresholdFloodFill[1] = (byte) 30;
      this.rgbThresholdFloodFill[2] = (byte) 30;
      this.singleThreshold = 30.0;
      this.singleThresholdFloodFill = 30.0;
      // Pushes the background, line and mark colors to ClassManagement so that both sides start
      // from the same colors.
      ClassManagement.SetBackgroundColor(this.backgroundColor);
      ClassManagement.SetLineColor(Color.Black);
      ClassManagement.SetMarkColor(Color.Red);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CompareTwoImages(string outputPath)
    {
      // Runs the GetPixel-based comparison and always reports true; failures surface as
      // exceptions.
      this.CompareSlow(outputPath);
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CompareTwoImagesUnSafe(string outputPath)
    {
      // Convenience overload for callers that don't need the grid arrays; the nulls are
      // overwritten and then discarded.
      bool[,] resultCells = null;
      double[,] values1 = null;
      double[,] values2 = null;
      return this.CompareTwoImagesUnSafe(outputPath, ref resultCells, ref values1, ref values2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CompareTwoImagesUnSafe(string outputPath, ref bool[,] resultCells, ref double[,] values1, ref double[,] values2)
    {
      // Both images are locked as 32-bit ARGB, so every sample is 4 bytes and GetOffset's x * 4
      // holds whatever the file's own format was.
      this.data1 = this.image1.LockBits(new Rectangle(0, 0, this.image1.Width, this.image1.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
      this.data2 = this.image2.LockBits(new Rectangle(0, 0, this.image2.Width, this.image2.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
      try
      {
        this.CompareImages(outputPath);
      }
      finally
      {
        // Unlocking in finally keeps the bitmaps usable even when the comparison throws.
        this.image1.UnlockBits(this.data1);
        this.image2.UnlockBits(this.data2);
      }
      // Hands out the arrays built by this run; each run allocates new arrays, so a later run does
      // not overwrite ones already returned.
      resultCells = this.cells;
      values1 = this.firstCellValues;
      values2 = this.secondCellValues;
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LoadImages(string imagePath1, string imagePath2, string outputPath)
    {
      // A stale result is removed before any checks, so a failed load leaves no old output behind.
      if (File.Exists(outputPath))
        File.Delete(outputPath);
      if (!File.Exists(imagePath1))
        throw new Exception("File \"" + imagePath1 + "\" not found! Place this files in current dir.");
      if (!File.Exists(imagePath2))
        throw new Exception("File \"" + imagePath2 + "\" not found! Place this files in current dir.");
      // Copying into new Bitmap objects lets the using blocks dispose the file-backed images;
      // imageCopy keeps a second copy of image one.
      using (System.Drawing.Image source1 = System.Drawing.Image.FromFile(imagePath1))
      {
        this.image1 = new Bitmap(source1);
        this.imageCopy = new Bitmap(source1);
      }
      using (System.Drawing.Image source2 = System.Drawing.Image.FromFile(imagePath2))
        this.image2 = new Bitmap(source2);
      // The pixel-offset math applies one stride and one grid to both images, so the sizes must
      // match exactly; dimX and dimY are taken only after these checks pass.
      if (this.image1.Height != this.image2.Height)
        throw new Exception("Image no. 1 and image no. 2 have different HEIGHT!");
      if (this.image1.Width != this.image2.Width)
        throw new Exception("Image no. 1 and image no. 2 have different WIDTH!");
      this.dimX = this.image1.Width;
      this.dimY = this.image1.Height;
    }

    /// <summary>
    /// Cleans the difference grid in place. It first clears the outer ring of the cell rectangle,
    /// then runs up to `iterations` passes that drop thin or isolated marks, then up to
    /// `iterations` passes that fill one- or two-cell gaps. Each phase stops early after a pass
    /// with no change. Because cells change during a pass, later cells in the same pass already see
    /// earlier edits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CleanCells(Bitmap result, int iterations)
    {
      this.scan1 = this.data1.Scan0;
      this.scan2 = this.data2.Scan0;
      byte* pointer2 = (byte*) this.scan2.ToPointer();
      // Clears the top and bottom rows and the left and right columns of the cell rectangle, in
      // both the grid and the result image.
      for (int column = cellTopLeft.X; column <= cellBottomRight.X; ++column)
      {
        this.cells[cellTopLeft.Y, column] = false;
        this.cells[cellBottomRight.Y, column] = false;
        result.SetPixel(column, cellTopLeft.Y, this.backgroundColor);
        result.SetPixel(column, cellBottomRight.Y, this.backgroundColor);
      }
      for (int row = cellTopLeft.Y; row <= cellBottomRight.Y; ++row)
      {
        this.cells[row, cellTopLeft.X] = false;
        this.cells[row, cellBottomRight.X] = false;
        result.SetPixel(cellTopLeft.X, row, this.backgroundColor);
        result.SetPixel(cellBottomRight.X, row, this.backgroundColor);
      }
      // Removal phase. A set cell is cleared when both of its neighbours are clear on one axis, at
      // distance 1 or distance 2. Example: if (5,4) and (5,6) are clear, a set (5,5) is cleared,
      // whatever its vertical neighbours are.
      for (int iteration = 0; iteration < iterations; ++iteration)
      {
        bool changed = false;
        for (int row = cellTopLeft.Y + 1; row < cellBottomRight.Y; ++row)
        {
          for (int column = cellTopLeft.X + 1; column < cellBottomRight.X; ++column)
          {
            // The bounds checks keep the distance-2 lookups inside the array even for cells next
            // to the grid edge.
            if (this.cells[row, column] && column - 2 >= 0 && (row - 2 >= 0 && column + 2 <= this.cells.GetUpperBound(1)) && row + 2 <= this.cells.GetUpperBound(0) && (!this.cells[row - 1, column] && !this.cells[row + 1, column] || !this.cells[row, column - 1] && !this.cells[row, column + 1] || (!this.cells[row - 2, column] && !this.cells[row + 2, column] || !this.cells[row, column - 2] && !this.cells[row, column + 2])))
            {
              this.cells[row, column] = false;
              result.SetPixel(column, row, this.backgroundColor);
              changed = true;
            }
          }
        }
        if (!changed)
          break;
      }
      // Fill phase, the mirror of removal: a clear cell becomes set when both of its neighbours on
      // one axis are set, at distance 1 or 2, which closes small holes and breaks in marked
      // regions.
      for (int iteration = 0; iteration < iterations; ++iteration)
      {
        bool changed = false;
        // Starts two cells in from the rectangle edge so the distance-2 lookups stay inside the
        // already-cleared border.
        for (int row = cellTopLeft.Y + 2; row < cellBottomRight.Y - 1; ++row)
        {
          for (int column = cellTopLeft.X + 2; column < cellBottomRight.X - 1; ++column)
          {
            if (!this.cells[row, column] && column - 2 >= 0 && (row - 2 >= 0 && column + 2 <= this.cells.GetUpperBound(1)) && row + 2 <= this.cells.GetUpperBound(0) && (this.cells[row - 1, column] && this.cells[row + 1, column] || this.cells[row, column - 1] && this.cells[row, column + 1] || (this.cells[row - 2, column] && this.cells[row + 2, column] || this.cells[row, column - 2] && this.cells[row, column + 2])))
            {
              // A filled cell takes the second image's color at pixel (column * deltaPixel, row *
              // deltaPixel), using the same 4-byte ARGB read as CompareCells.
              int offset = this.GetOffset(column * this.deltaPixel, row * this.deltaPixel, this.data1.Stride);
              int pixel = *(int*) (pointer2 + offset);
              this.cells[row, column] = true;
              result.SetPixel(column, row, Color.FromArgb(pixel));
              changed = true;
            }
          }
        }
        if (!changed)
          break;
      }
    }

    /// <summary>
    /// Runs the whole pipeline on the locked images, with a fixed order: BuildShadowImage and
    /// CompareCells set the cell bounds that the later steps use, and each cleanup step relies on
    /// the grid state the step before it leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CompareImages(string outputPath)
    {
      // One grid cell per deltaPixel pixels plus one for the remainder; for example, 1000 / 10 + 1
      // = 101 columns.
      int width = this.dimX / this.deltaPixel + 1;
      int height = this.dimY / this.deltaPixel + 1;
      // Drops the last four characters of the output path (an extension such as ".png") and
      // appends "_ff.png", so "out.png" becomes "out_ff.png".
      string floodFillPath = outputPath.Substring(0, outputPath.Length - 4) + "_ff.png";
      this.scan1 = this.data1.Scan0;
      this.scan2 = this.data2.Scan0;
      // The flood filler gets the same locked data and scan pointers, so it must only be used
      // while the bits stay locked.
      this.floodFiller.SetImageInfo(this.data1, this.data2, this.scan1, this.scan2, this.deltaPixel);
      this.cells = new bool[height, width];
      this.firstCellValues = new double[height, width];
      this.secondCellValues = new double[height, width];
      this.InitializeCells();
      using (Bitmap result = new Bitmap(width, height))
      {
        using (Bitmap original = new Bitmap(width, height))
        {
          using (Bitmap shadow = new Bitmap(width, height))
          {
            // The shadow grid is built from image one before comparing, and a copy is saved to the
            // temporary directory for inspection.
            if (this.shadowRemoving)
            {
              this.BuildShadowImage(shadow);
              shadow.Save(RalneVo.ClassLibraries.PrinefenIni.GetDirTmp() + "shadow_removing.png");
            }
            // Fills cells, the result image and the grid-sized copy of image two, and sets
            // cellTopLeft and cellBottomRight.
            this.CompareCells(result, original);
            if (this.shadowRemoving)
            {
              // Runs after CompareCells because it can only clear cells that the comparison has
              // marked.
              this.RemoveShadows(result, shadow);
            }
            // Three cleanup passes before flood fill, so isolated noise does not become a flood
            // seed; a second cleanup follows the fill.
            this.CleanCells(result, 3);
            if (this.floodApplication != FloodApplication.Disable)
            {
              this.ApplyFloodFill(result, original);
              this.CleanCells(result, 3);
            }
            if (this.jigRemoval)
            {
              ClassManagement.RemoveJig(result, original, this.cells);
            }
            result.Save(outputPath);
            original.Save(floodFillPath);
            // Runs after all grid edits, so the returned value arrays reflect the final cell
            // state.
            this.ComputeCellResults();
          }
        }
      }
    }

    /// <summary>
    /// Builds a grid-sized image of image one's sampled pixels with the brightness reduced by
    /// brightnessReduction percent (70 gives a factor of 0.7). RemoveShadows uses it to recognise
    /// darker copies of unchanged background. It walks the same grid as CompareCells and sets
    /// cellTopLeft the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void BuildShadowImage(Bitmap shadow)
    {
      byte* pointer1 = (byte*) this.scan1.ToPointer();
      int row = this.topLeft.Y / this.deltaPixel;
      this.cellTopLeft.Y = row;
      for (int y = this.topLeft.Y; y < this.bottomRight.Y; y += this.deltaPixel)
      {
        int column = this.topLeft.X / this.deltaPixel;
        this.cellTopLeft.X = column;
        int x = this.topLeft.X;
        while (x < this.bottomRight.X)
        {
          int offset = this.GetOffset(x, y, this.data1.Stride);
          Color color = ColorComparison.AdjustBrightness(Color.FromArgb(*(int*) (pointer1 + offset)), (float) (this.brightnessReduction / 100.0));
          shadow.SetPixel(column, row, color);
          x += this.deltaPixel;
          ++column;
        }
        ++row;
      }
    }

    /// <summary>
    /// Grows marked regions with the flood filler, which receives the grid by ref. Auto mode seeds
    /// from an autoFloodDeltaX by autoFloodDeltaY lattice of cells, Manual mode seeds from the
    /// supplied grid points, and any other mode does nothing here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplyFloodFill(Bitmap result, Bitmap original)
    {
      // Lattice spacing: cell columns 0..100 with autoFloodDeltaX 20 give 101 / 21 = 4, so seeds
      // fall on columns 4, 8, ... 80. The Y step leaves out the +1, so rows 0..100 give 100 / 21 =
      // 4. A region narrower than the seed count gives a step of 0, and every seed then falls on
      // the top-left cell.
      int stepX = (this.cellBottomRight.X + 1 - this.cellTopLeft.X) / (this.autoFloodDeltaX + 1);
      int stepY = (this.cellBottomRight.Y - this.cellTopLeft.Y) / (this.autoFloodDeltaY + 1);
      this.floodFiller.Tolerance = this.rgbThresholdFloodFill;
      this.floodFiller.FillStyle = FloodFillStyle.Queue;
      if (this.floodApplication == FloodApplication.Auto)
      {
        // Finds the dominant color on the same lattice first, so each seed can be judged against
        // it.
        Color colorPiece = this.FindPieceColor(result, stepX, stepY);
        for (int stepIndexX = 1; stepIndexX <= this.autoFloodDeltaX; ++stepIndexX)
        {
          for (int stepIndexY = 1; stepIndexY <= this.autoFloodDeltaY; ++stepIndexY)
          {
            int column = this.cellTopLeft.X + stepIndexX * stepX;
            int row = this.cellTopLeft.Y + stepIndexY * stepY;
            if (this.cells[row, column])
            {
              // Without negative fill, a set seed is filled when multiColorPieces is on or its
              // color is within pieceColorTolerance of the piece color. With negative fill,
              // matching seeds are filled normally and all other set seeds get FloodFillNegative.
              if (!this.negativeFloodFill || ColorComparison.CompareColorRGB(result.GetPixel(column, row), colorPiece, this.pieceColorTolerance))
              {
                if (this.multiColorPieces || ColorComparison.CompareColorRGB(result.GetPixel(column, row), colorPiece, this.pieceColorTolerance))
                  this.floodFiller.FloodFill(result, original, new Point(column, row), true, ref this.cells);
              }
              else
                this.floodFiller.FloodFillNegative(result, original, new Point(column, row), true, ref this.cells);
            }
          }
        }
      }
      else
      {
        if (this.floodApplication != FloodApplication.Manual)
          return;
        foreach (Point point in this.manualFloodPoints)
        {
          // Manual points are in grid coordinates; points outside the compared cell rectangle are
          // skipped.
          if (point.X >= this.cellTopLeft.X && point.Y >= this.cellTopLeft.Y && (point.X <= this.cellBottomRight.X && point.Y <= this.cellBottomRight.Y))
          {
            this.floodFiller.FloodFill(result, original, new Point(point.X, point.Y), true, ref this.cells);
          }
        }
      }
    }

    /// <summary>
    /// Picks the most common color among set cells on the auto flood lattice. Each candidate counts
    /// how many samples (itself included) lie within pieceColorTolerance, and the first candidate
    /// with the highest count wins. This is quadratic in the sample count, up to 400 x 400 with the
    /// 20x20 defaults. With no set samples, the previous pieceColor (Gray at first) is returned
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Color FindPieceColor(Bitmap result, int stepX, int stepY)
    {
      List<Color> source = new List<Color>();
      for (int stepIndexX = 1; stepIndexX <= this.autoFloodDeltaX; ++stepIndexX)
      {
        for (int stepIndexY = 1; stepIndexY <= this.autoFloodDeltaY; ++stepIndexY)
        {
          int column = this.cellTopLeft.X + stepIndexX * stepX;
          int row = this.cellTopLeft.Y + stepIndexY * stepY;
          if (this.cells[row, column])
            source.Add(result.GetPixel(column, row));
        }
      }
      int bestCount = 0;
      foreach (Color c1 in source)
      {
        int count = 0;
        foreach (Color c2 in source)
        {
          if (ColorComparison.CompareColorRGB(c1, c2, this.pieceColorTolerance))
            ++count;
        }
        // A strict greater-than means that on a tie the earlier lattice sample wins.
        if (count > bestCount)
        {
          bestCount = count;
          this.pieceColor = c1;
        }
      }
      return this.pieceColor;
    }

    /// <summary>
    /// Clears difference cells where image two's pixel matches the darkened image-one pixel within
    /// the comparison tolerances, which treats a shadow as no change. Cleared cells are painted
    /// yellow in debug mode so they can be seen apart from ordinary matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RemoveShadows(Bitmap result, Bitmap shadow)
    {
      BitmapData bitmapData = shadow.LockBits(new Rectangle(0, 0, shadow.Width, shadow.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
      byte* shadowPointer = (byte*) bitmapData.Scan0.ToPointer();
      byte* pointer2 = (byte*) this.scan2.ToPointer();
      int row = this.topLeft.Y / this.deltaPixel;
      this.cellTopLeft.Y = row;
      for (int y = this.topLeft.Y; y < this.bottomRight.Y; y += this.deltaPixel)
      {
        int column = this.topLeft.X / this.deltaPixel;
        this.cellTopLeft.X = column;
        int x = this.topLeft.X;
        while (x < this.bottomRight.X)
        {
          // The shadow bitmap is grid-sized, so it is addressed by (column, row), while image two
          // is addressed by full pixel coordinates.
          int shadowOffset = this.GetOffset(column, row, bitmapData.Stride);
          int offset = this.GetOffset(x, y, this.data2.Stride);
          int shadowPixel = *(int*) (shadowPointer + shadowOffset);
          int pixel = *(int*) (pointer2 + offset);
          // The cell check means only cells already marked as different can be cleared; matches on
          // cells that are already clear change nothing.
          if (this.ColorsMatch((byte*) &shadowPixel, (byte*) &pixel) && this.cells[row, column])
          {
            this.cells[row, column] = false;
            result.SetPixel(column, row, this.debug ? Color.Yellow : this.backgroundColor);
          }
          x += this.deltaPixel;
          ++column;
        }
        ++row;
      }
    }

    /// <summary>
    /// Samples both images at every deltaPixel step inside the pixel rectangle and records each
    /// sample as one grid cell. A match gives background and false; a difference gives image two's
    /// color and true. It also writes image two's sample to `original` for every cell, and it
    /// defines cellTopLeft and cellBottomRight for the later steps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CompareCells(Bitmap result, Bitmap original)
    {
      byte* pointer1 = (byte*) this.scan1.ToPointer();
      byte* pointer2 = (byte*) this.scan2.ToPointer();
      int row = this.topLeft.Y / this.deltaPixel;
      this.cellTopLeft.Y = row;
      for (int y = this.topLeft.Y; y < this.bottomRight.Y; y += this.deltaPixel)
      {
        int column = this.topLeft.X / this.deltaPixel;
        this.cellTopLeft.X = column;
        int x = this.topLeft.X;
        while (x < this.bottomRight.X)
        {
          int offset = this.GetOffset(x, y, this.data1.Stride);
          int pixel1 = *(int*) (pointer1 + offset);
          // One offset serves both images because LoadImages made sure they have the same size and
          // both are locked in the same format. The 4 bytes are read as an int, which
          // Color.FromArgb takes as ARGB.
          int pixel2 = *(int*) (pointer2 + offset);
          Color color;
          if (this.ColorsMatch((byte*) &pixel1, (byte*) &pixel2))
          {
            color = this.backgroundColor;
            this.cells[row, column] = false;
          }
          else
          {
            color = Color.FromArgb(pixel2);
            this.cells[row, column] = true;
          }
          result.SetPixel(column, row, color);
          original.SetPixel(column, row, Color.FromArgb(pixel2));
          x += this.deltaPixel;
          ++column;
        }
        // After each row, bottom-right becomes the last column written and the current row, so
        // after the loop it holds the last cell of the grid walk.
        this.cellBottomRight.X = column - 1;
        this.cellBottomRight.Y = row;
        ++row;
      }
    }

    /// <summary>
    /// Copies the current threshold settings into the comparer on every call, so property changes
    /// made between runs take effect without rebuilding it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ColorsMatch(byte* color1, byte* color2)
    {
      this.colorComparison.Tolerance_RGB = this.rgbThreshold;
      this.colorComparison.SingleTolerance = this.singleThreshold;
      return this.colorComparison.CompareColor(color1, color2);
    }

    /// <summary>
    /// Byte offset of pixel (x, y) in a 4-byte-per-pixel buffer; with stride 4000, (10, 20) gives
    /// 4000 * 20 + 40 = 80040.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetOffset(int x, int y, int stride)
    {
      return stride * y + x * 4;
    }

    /// <summary>
    /// Compares the whole image on the grid through GetPixel, without pointers, locking, the pixel
    /// rectangle, shadows, cleanup or flood fill, and saves the grid-sized result to outputPath.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CompareSlow(string outputPath)
    {
      int column = 0;
      Bitmap bitmap = new Bitmap(this.dimX / this.deltaPixel + 1, this.dimY / this.deltaPixel + 1);
      try
      {
        // Loops column-first, unlike the pointer walks; the grid position is rebuilt from the row
        // and column counters.
        for (int x = 0; x < this.dimX; x += this.deltaPixel)
        {
          int row = 0;
          for (int y = 0; y < this.dimY; y += this.deltaPixel)
          {
            Color pixel1 = this.image1.GetPixel(x, y);
            Color pixel2 = this.image2.GetPixel(x, y);
            int deltaRed = Math.Abs(pixel1.R - pixel2.R);
            int deltaGreen = Math.Abs(pixel1.G - pixel2.G);
            int deltaBlue = Math.Abs(pixel1.B - pixel2.B);
            Color color = pixel2;
            // A sample is unchanged only when all three channel differences are strictly below
            // their thresholds: with a threshold of 30, a red difference of 29 passes and 30
            // counts as a change.
            if (deltaRed < (int) this.rgbThreshold[0] && deltaGreen < (int) this.rgbThreshold[1] && deltaBlue < (int) this.rgbThreshold[2])
              color = this.backgroundColor;
            bitmap.SetPixel(column, row, color);
            ++row;
          }
          ++column;
        }
        bitmap.Save(outputPath);
      }
      finally
      {
        // Disposing in finally releases the GDI+ bitmap even when GetPixel or Save throws.
        if (bitmap != null)
          ((IDisposable) bitmap).Dispose();
      }
    }
  }
}
