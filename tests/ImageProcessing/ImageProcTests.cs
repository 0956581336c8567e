using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using RalneVo.ImageProcessing;
using Xunit;

namespace RoboPaint.Tests.ImageProcessing
{
    /// <summary>
    /// Two images made here (cells of 10 x 10 pixels) compared by ImageProc as the camera page does.
    /// The jig removal settings are static, so every test that runs a comparison is in this class.
    /// </summary>
    public class ImageProcTests : IDisposable
    {
        static readonly Color Gray = Color.FromArgb(128, 128, 128);
        static readonly Color Red = Color.FromArgb(200, 30, 30);
        // the cells of a 10 x 10 picture that only the 4 x 4 red square at (3, 3) tells apart
        static readonly string[] RedSquare =
        {
            "..........",
            "..........",
            "..........",
            "...####...",
            "...####...",
            "...####...",
            "...####...",
            "..........",
            "..........",
            "..........",
        };
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ImageProcTests-" + Guid.NewGuid().ToString("N"));

        public ImageProcTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        string Output => Path.Combine(_dir, "result.bmp");

        /// <summary>An image in one colour with rectangles given in cells (x, y, width, height).</summary>
        string MakeImage(string name, int cellsX, int cellsY, Color back, params (Rectangle cells, Color color)[] parts)
        {
            string path = Path.Combine(_dir, name);
            using (Bitmap bitmap = new Bitmap(cellsX * 10, cellsY * 10, PixelFormat.Format32bppArgb))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(back);
                foreach (var part in parts)
                    using (SolidBrush brush = new SolidBrush(part.color))
                        graphics.FillRectangle(brush, part.cells.X * 10, part.cells.Y * 10, part.cells.Width * 10, part.cells.Height * 10);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>The comparison of the camera page: ROI over the whole image, no flood fill, no jig removal.</summary>
        ImageProc Processor(string before, string after)
        {
            ImageProc processor = new ImageProc();
            processor.LoadImages(before, after, Output);
            processor.PntTopLeft = new Point(0, 0);
            processor.PntBottomRight = new Point(processor.DimX, processor.DimY);
            processor.JigRemovalEnable = false;
            processor.DebugEnable = false;
            processor.VerticalJig = new List<int>();
            processor.HorizontalJig = new List<int>();
            return processor;
        }

        bool[,] Compare(ImageProc processor)
        {
            bool[,] cells = null;
            double[,] x = null, y = null;
            Assert.True(processor.CompareTwoImagesUnSafe(Output, ref cells, ref x, ref y));
            return cells;
        }

        /// <summary>The cells that are set, row by row, as '#'.</summary>
        static string[] Map(bool[,] cells, int rows, int columns)
        {
            string[] map = new string[rows];
            for (int row = 0; row < rows; row++)
            {
                char[] line = new char[columns];
                for (int column = 0; column < columns; column++)
                    line[column] = cells[row, column] ? '#' : '.';
                map[row] = new string(line);
            }
            return map;
        }

        static Color Pixel(string path, int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(path))
                return bitmap.GetPixel(x, y);
        }

        [Fact]
        public void CompareTwoImages_SetsTheCellsThatDiffer_WritesTheResultImages_AndGivesEachCellsPositionInMm()
        {
            string before = MakeImage("before.png", 10, 10, Gray);
            string after = MakeImage("after.png", 10, 10, Gray, (new Rectangle(3, 3, 4, 4), Red));
            ImageProc processor = Processor(before, after);
            processor.Resolution = 0.5;
            processor.OriginPoint = new Point(50, 50);
            processor.InvertX = true;

            bool[,] cells = null;
            double[,] x = null, y = null;
            Assert.True(processor.CompareTwoImagesUnSafe(Output, ref cells, ref x, ref y));

            Assert.Equal(RedSquare, Map(cells, 10, 10));
            Assert.Equal(Red.ToArgb(), Pixel(Output, 4, 4).ToArgb());
            Assert.Equal(Color.Aqua.ToArgb(), Pixel(Output, 1, 1).ToArgb());
            string floodFillImage = Path.Combine(_dir, "result_ff.png");
            Assert.Equal(Gray.ToArgb(), Pixel(floodFillImage, 1, 1).ToArgb());
            Assert.Equal(Red.ToArgb(), Pixel(floodFillImage, 4, 4).ToArgb());
            // X grows towards smaller pixel columns (InvertX), Y with the pixel rows; 0.5 mm a pixel.
            Assert.Equal(-15.0, x[2, 8]);
            Assert.Equal(-15.0, y[2, 8]);
            Assert.Equal(15.0, x[6, 2]);
            Assert.Equal(5.0, y[6, 2]);
        }

        [Fact]
        public void CompareTwoImages_WithAWidthThatIsNoMultipleOfTheCell_ClearsTheLastColumnAsBorder()
        {
            // 205 pixels: 21 cells, the last 5 pixels wide; the piece reaches the right edge
            string before = Path.Combine(_dir, "before.png"), after = Path.Combine(_dir, "after.png");
            foreach (string path in new[] { before, after })
                using (Bitmap bitmap = new Bitmap(205, 100, PixelFormat.Format32bppArgb))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (SolidBrush brush = new SolidBrush(Red))
                {
                    graphics.Clear(Gray);
                    if (path == after)
                        graphics.FillRectangle(brush, 150, 30, 55, 40);
                    bitmap.Save(path, ImageFormat.Png);
                }

            string[] piece = new string[10];
            for (int row = 0; row < 10; row++)
                piece[row] = row >= 3 && row <= 6 ? "...............#####." : ".....................";
            Assert.Equal(piece, Map(Compare(Processor(before, after)), 10, 21));
        }

        [Fact]
        public void DeltaE94_OnABlackBackground_FindsOnlyThePiece()
        {
            string before = MakeImage("before.png", 10, 10, Color.Black);
            string after = MakeImage("after.png", 10, 10, Color.Black, (new Rectangle(3, 3, 4, 4), Red));
            ImageProc processor = Processor(before, after);
            processor.ColorComparisonType = ColorCompareType.DE_CIE94;
            processor.SingleThreshold = 3.2;

            Assert.Equal(RedSquare, Map(Compare(processor), 10, 10));
        }

        [Fact]
        public void ShadowRemoval_ClearsTheCellsThatMatchTheDarkenedReference()
        {
            Color back = Color.FromArgb(200, 150, 100);
            string before = MakeImage("before.png", 15, 10, back);
            string after = MakeImage("after.png", 15, 10, back,
                (new Rectangle(1, 2, 4, 6), Color.FromArgb(100, 75, 50)),    // the reference at 50 %
                (new Rectangle(9, 2, 4, 6), Color.FromArgb(20, 200, 20)));
            string[] both =
            {
                "...............",
                "...............",
                ".####....####..",
                ".####....####..",
                ".####....####..",
                ".####....####..",
                ".####....####..",
                ".####....####..",
                "...............",
                "...............",
            };
            Assert.Equal(both, Map(Compare(Processor(before, after)), 10, 15));

            ImageProc processor = Processor(before, after);
            processor.EnableShadowRemoving = true;
            processor.BrightnessReduction = 50;
            bool[,] cells = Compare(processor);

            Assert.Equal(Array.ConvertAll(both, line => "....." + line.Substring(5)), Map(cells, 10, 15));
            Assert.Equal(Color.Aqua.ToArgb(), Pixel(Output, 2, 4).ToArgb());
        }

        [Fact]
        public void CleanCells_RemovesLinesUpToThreeCellsThick_AndFillsGaps()
        {
            string before = MakeImage("before.png", 22, 18, Gray);
            string after = MakeImage("after.png", 22, 18, Gray,
                (new Rectangle(2, 2, 1, 12), Red),
                (new Rectangle(5, 15, 11, 2), Red),
                (new Rectangle(18, 2, 3, 11), Red),
                (new Rectangle(5, 2, 11, 11), Red),
                (new Rectangle(10, 7, 1, 1), Gray));

            bool[,] cells = Compare(Processor(before, after));

            string[] block = new string[18];
            for (int row = 0; row < 18; row++)
                block[row] = row >= 2 && row <= 12 ? ".....###########......" : "......................";
            Assert.Equal(block, Map(cells, 18, 22));
            Assert.Equal(Color.Aqua.ToArgb(), Pixel(Output, 2, 7).ToArgb());
            Assert.Equal(Color.Aqua.ToArgb(), Pixel(Output, 19, 7).ToArgb());
        }

        /// <summary>
        /// The piece differs from the background by 20 (under the compare threshold of 30), its
        /// middle by 40: only the middle is found by the comparison, the flood fill adds the rest.
        /// </summary>
        string[] FloodImages(out string before, out string after)
        {
            before = MakeImage("before.png", 12, 11, Color.FromArgb(100, 100, 100));
            after = MakeImage("after.png", 12, 11, Color.FromArgb(100, 100, 100),
                (new Rectangle(2, 2, 8, 7), Color.FromArgb(120, 120, 120)),
                (new Rectangle(4, 3, 4, 4), Color.FromArgb(140, 140, 140)));
            return new[]
            {
                "............",
                "............",
                "..########..",
                "..########..",
                "..########..",
                "..########..",
                "..########..",
                "..########..",
                "..########..",
                "............",
                "............",
            };
        }

        [Fact]
        public void AutoFloodFill_FromTheSeedGrid_FillsThePieceOfTheFoundColour()
        {
            string before, after;
            string[] piece = FloodImages(out before, out after);
            ImageProc processor = Processor(before, after);
            processor.FloodFillEnable = FloodApplication.Auto;
            processor.AutoFLoodDeltaX = 1;
            processor.AutoFLoodDeltaY = 1;

            bool[,] cells = Compare(processor);

            Assert.Equal(piece, Map(cells, 11, 12));
            Assert.Equal(Color.FromArgb(140, 140, 140).ToArgb(), processor.ColorPiece.ToArgb());
            Assert.Equal(Color.FromArgb(120, 120, 120).ToArgb(), Pixel(Output, 2, 8).ToArgb());
        }

        [Fact]
        public void ManualFloodFill_FromASeedCell_FillsThePiece()
        {
            string before, after;
            string[] piece = FloodImages(out before, out after);
            ImageProc processor = Processor(before, after);
            processor.FloodFillEnable = FloodApplication.Manual;
            processor.ManualFloodfill.Add(new Point(3, 7));

            Assert.Equal(piece, Map(Compare(processor), 11, 12));
        }

        [Fact]
        public void NegativeAutoFloodFill_ClearsWhatHasAnotherColourThanThePiece()
        {
            Color back = Color.FromArgb(100, 100, 100);
            string before = MakeImage("before.png", 20, 10, back);
            string after = MakeImage("after.png", 20, 10, back,
                (new Rectangle(1, 1, 10, 7), Red),
                (new Rectangle(15, 1, 4, 7), Color.FromArgb(30, 30, 200)));
            ImageProc processor = Processor(before, after);
            processor.FloodFillEnable = FloodApplication.Auto;
            processor.AutoFLoodDeltaX = 3;
            processor.AutoFLoodDeltaY = 3;
            processor.EnableNegativeFF = true;

            bool[,] cells = Compare(processor);

            Assert.Equal(Red.ToArgb(), processor.ColorPiece.ToArgb());
            Assert.Equal(new[]
            {
                "....................",
                ".##########.........",
                ".##########.........",
                ".##########.........",
                ".##########.........",
                ".##########.........",
                ".##########.........",
                ".##########.........",
                "....................",
                "....................",
            }, Map(cells, 10, 20));
        }

        /// <summary>
        /// A vertical jig (columns 1-4), a horizontal jig (rows 19-22) and the piece (12 x 12 cells)
        /// on a grid of 25 x 25 cells.
        /// </summary>
        ImageProc JigProcessor()
        {
            Color jig = Color.FromArgb(40, 40, 40);
            string before = MakeImage("before.png", 25, 25, Gray);
            string after = MakeImage("after.png", 25, 25, Gray,
                (new Rectangle(1, 2, 4, 11), jig),
                (new Rectangle(8, 19, 15, 4), jig),
                (new Rectangle(9, 3, 12, 12), Red));
            ImageProc processor = Processor(before, after);
            processor.JigRemovalEnable = true;
            processor.JigThickness = 3;
            return processor;
        }

        static void AssertPiece(bool[,] cells)
        {
            for (int row = 0; row < 25; row++)
                for (int column = 0; column < 25; column++)
                    if (row >= 3 && row <= 14 && column >= 9 && column <= 20)
                        Assert.True(cells[row, column], row + "," + column);
        }

        [Fact]
        public void JigRemoval_ClearsJigsNoThickerThanTwiceTheJigThickness_AndKeepsThePiece()
        {
            ImageProc processor = JigProcessor();
            processor.VerticalJig = new List<int> { 2 };
            processor.HorizontalJig = new List<int> { 20 };

            bool[,] cells = Compare(processor);

            AssertPiece(cells);
            int set = 0;
            foreach (bool cell in cells)
                if (cell) set++;
            Assert.Equal(12 * 12, set);
            Assert.Equal(Color.Aqua.ToArgb(), Pixel(Output, 2, 7).ToArgb());
            Assert.Equal(Color.Aqua.ToArgb(), Pixel(Output, 15, 20).ToArgb());
        }

        [Fact]
        public void JigRemoval_WithJigPositionsElsewhere_LeavesTheJigs()
        {
            ImageProc processor = JigProcessor();
            processor.VerticalJig = new List<int> { 15 };
            processor.HorizontalJig = new List<int> { 8 };

            bool[,] cells = Compare(processor);

            AssertPiece(cells);
            Assert.True(cells[7, 2]);
            Assert.True(cells[20, 15]);
        }

        /// <summary>
        /// On a grey of 100: red + 12, blue + 12, green + 12 and grey + 10 (RGB distances 12, 12, 12
        /// and 17.3; CIE76 5.2, 7.2, 9.4 and 4.1; the CIE94 form 2.7, 3.6, 4.7 and 2.0).
        /// </summary>
        [Theory]
        [InlineData(ColorCompareType.RGB, 0, "FTFT")]
        [InlineData(ColorCompareType.Euclidean, 13, "FFFT")]
        [InlineData(ColorCompareType.DE_CIE76, 6, "FTTF")]
        [InlineData(ColorCompareType.DE_CIE94, 3.2, "FTTF")]
        public void EachColourComparisonMode_FindsTheCellsOverItsThreshold(ColorCompareType type, double threshold, string found)
        {
            Color back = Color.FromArgb(100, 100, 100);
            string before = MakeImage("before.png", 23, 10, back);
            string after = MakeImage("after.png", 23, 10, back,
                (new Rectangle(2, 3, 4, 4), Color.FromArgb(112, 100, 100)),
                (new Rectangle(7, 3, 4, 4), Color.FromArgb(100, 100, 112)),
                (new Rectangle(12, 3, 4, 4), Color.FromArgb(100, 112, 100)),
                (new Rectangle(17, 3, 4, 4), Color.FromArgb(110, 110, 110)));
            ImageProc processor = Processor(before, after);
            processor.ColorComparisonType = type;
            processor.SingleThreshold = threshold;
            processor.RedThreashold = 15;
            processor.GreenThreashold = 15;
            processor.BlueThreashold = 5;

            bool[,] cells = Compare(processor);

            string result = "";
            foreach (int column in new[] { 3, 8, 13, 18 })
                result += cells[4, column] ? "T" : "F";
            Assert.Equal(found, result);
        }

        [Fact]
        public void LoadImages_RefusesAMissingImage_AndImagesOfAnotherSize()
        {
            string before = MakeImage("before.png", 10, 10, Gray);
            string wider = MakeImage("wider.png", 11, 10, Gray);
            string higher = MakeImage("higher.png", 10, 11, Gray);
            ImageProc processor = new ImageProc();

            Assert.Throws<Exception>(() => processor.LoadImages(before, Path.Combine(_dir, "none.png"), Output));
            Assert.Throws<Exception>(() => processor.LoadImages(Path.Combine(_dir, "none.png"), before, Output));
            Assert.Throws<Exception>(() => processor.LoadImages(before, wider, Output));
            Assert.Throws<Exception>(() => processor.LoadImages(before, higher, Output));
        }
    }
}
