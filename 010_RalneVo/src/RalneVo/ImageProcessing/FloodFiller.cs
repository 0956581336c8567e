/*
 * Flood-fills the region around a start pixel of a 32-bit bitmap, taking every 8-connected pixel
 * whose color matches the seed within _tolerance. FloodFill locks both bitmaps, copies the seed
 * color and allocates a fresh visited grid. It then hands raw pointers to one of three strategies
 * chosen by FillStyle, unlocks the bitmaps and stores the elapsed milliseconds. The queue and
 * recursive strategies also skip pixels where the two buffers registered through SetImageInfo
 * agree. For those strategies SetImageInfo must run first, its buffers must stay locked
 * throughout, and the fill writes into the second bitmap and the caller's mask.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RalneVo.ImageProcessing
{
    public class FloodFiller
    {
        private Color _fillColor = Color.FromArgb(255, 0, 0);

        /// <summary>
        /// Per-channel tolerance against the seed color; the border comparison uses the tighter
        /// _tolerance_border.
        /// </summary>
        private byte[] _tolerance = new byte[3]
        {
            32,
            32,
            32
        };

        private byte[] _tolerance_border = new byte[3]
        {
            3,
            3,
            3
        };

        private ColorComparison _comparer_fill = new ColorComparison();

        private ColorComparison _comparer_border = new ColorComparison();

        private int _timeBenchmark;

        private FloodFillStyle _fillStyle;

        private Bitmap _bmpOriginal;

        private Bitmap _bmpFinal;

        private Point _startPt = default(Point);

        /// <summary>
        /// Caller's mask, indexed [y, x], so it must be at least height by width.
        /// </summary>
        private bool[,] _occupiedPixels;

        /// <summary>
        /// Visited grid for the current fill, indexed [x, y]; it alone stops a pixel from being
        /// processed twice.
        /// </summary>
        private bool[,] _pos_occupied;

        private Queue _QFF_queue = new Queue();

        /// <summary>
        /// Fill color packed so its bytes land in memory as blue, green, red, alpha, matching
        /// Format32bppArgb pixels.
        /// </summary>
        private int _fillARGB = 65280;

        private BitmapData _data;

        private BitmapData _Border;

        private IntPtr _border_ptr;

        private IntPtr _source;

        private int _border_res;

        private bool _grabcut;

        public Color FillColor
        {
            get
            {
                return _fillColor;
            }
            set
            {
                _fillColor = value;
            }
        }

        public byte[] Tolerance
        {
            get
            {
                return _tolerance;
            }
            set
            {
                _tolerance = value;
            }
        }

        public int TimeBenchmark => _timeBenchmark;

        public FloodFillStyle FillStyle
        {
            get
            {
                return _fillStyle;
            }
            set
            {
                _fillStyle = value;
            }
        }

        public Bitmap BmpOriginal
        {
            get
            {
                return _bmpOriginal;
            }
            set
            {
                _bmpOriginal = value;
            }
        }

        public Bitmap BmpFinal
        {
            get
            {
                return _bmpFinal;
            }
            set
            {
                _bmpFinal = value;
            }
        }

        public Point StartPoint
        {
            get
            {
                return _startPt;
            }
            set
            {
                _startPt = value;
            }
        }

        /// <summary>
        /// Millisecond system clock, used only for TimeBenchmark.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int timeGetTime();

        /// <summary>
        /// d1 supplies the stride used to address both border buffers, and s and S are their base
        /// pointers. r scales fill coordinates into those buffers: with r = 2, pixel (10, 5) is
        /// looked up at (20, 10).
        /// </summary>
        public void SetImageInfo(BitmapData d1, BitmapData d2, IntPtr s, IntPtr S, int r)
        {
            _data = d1;
            _Border = d2;
            _source = s;
            _border_ptr = S;
            _border_res = r;
        }

        public void FloodFill(Bitmap bmpFinal, Bitmap bmpOriginal, Point pixel, bool grabcut, ref bool[,] occupied)
        {
            FloodFill(bmpFinal, bmpOriginal, pixel, grabcut, ref occupied, positive: true);
        }

        /// <summary>
        /// Same fill in negative mode: accepted pixels get FillColor in bmpFinal and false in the
        /// mask.
        /// </summary>
        public void FloodFillNegative(Bitmap bmpFinal, Bitmap bmpOriginal, Point pixel, bool grabcut, ref bool[,] occupied)
        {
            FloodFill(bmpFinal, bmpOriginal, pixel, grabcut, ref occupied, positive: false);
        }

        public unsafe void FloodFill(Bitmap bmpFinal, Bitmap bmpOriginal, Point pixel, bool grabcut, ref bool[,] occupied, bool positive)
        {
            int startTime = timeGetTime();

            BmpOriginal = bmpOriginal;
            BmpFinal = bmpFinal;
            StartPoint = pixel;
            _occupiedPixels = occupied;
            // Positive mode copies each accepted original pixel into bmpFinal and sets its mask
            // entry; negative mode paints FillColor and clears the entry.
            _grabcut = positive;
            // ToWin32 gives a 0x00BBGGRR value with alpha dropped, so the repack takes alpha from
            // the fill color. Pure red becomes 0x000000FF, then 0xFFFF0000.
            _fillARGB = ColorTranslator.ToWin32(_fillColor);
            _fillARGB = BGRA(GetB(_fillARGB), GetG(_fillARGB), GetR(_fillARGB), _fillColor.A);
            BitmapData bitmapData = bmpOriginal.LockBits(new Rectangle(0, 0, bmpOriginal.Width, bmpOriginal.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            IntPtr scan = bitmapData.Scan0;
            BitmapData finalData = bmpFinal.LockBits(new Rectangle(0, 0, bmpFinal.Width, bmpFinal.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            IntPtr scanFinal = finalData.Scan0;
            byte* ptr = (byte*)(void*)scan;
            byte* ptrFinal = (byte*)(void*)scanFinal;
            int pixelOffset = PixelPtr(pixel.X, pixel.Y, bitmapData.Stride);
            // The seed color is copied to a local so later writes into the image cannot change the
            // reference the strategies compare against.
            int srcColor = *(int*)(ptr + pixelOffset);
            // Recreated on every call so pixels visited by an earlier fill are not skipped.
            _pos_occupied = new bool[bitmapData.Width + 1, bitmapData.Height + 1];
            switch (_fillStyle)
            {
                case FloodFillStyle.Linear:
                    LinearFloodFill(ptr, ptrFinal, pixel.X, pixel.Y, new Size(bitmapData.Width, bitmapData.Height), bitmapData.Stride, (byte*)(&srcColor));
                    break;
                case FloodFillStyle.Queue:
                    QueueFloodFill(ptr, ptrFinal, pixel.X, pixel.Y, new Size(bitmapData.Width, bitmapData.Height), bitmapData.Stride, (byte*)(&srcColor));
                    break;
                case FloodFillStyle.Recursive:
                    RecursiveFloodFill(ptr, ptrFinal, pixel.X, pixel.Y, new Size(bitmapData.Width, bitmapData.Height), bitmapData.Stride, (byte*)(&srcColor));
                    break;
            }
            bmpOriginal.UnlockBits(bitmapData);
            bmpFinal.UnlockBits(finalData);
            _timeBenchmark = timeGetTime() - startTime;
        }

        /// <summary>
        /// Scanline strategy: paints a horizontal run of matching unvisited pixels through the seed
        /// directly in the image buffer. For each column of the run it probes the three pixels
        /// above and the three below, and recurses into each one that matches and is unvisited. It
        /// records visits only in _pos_occupied and consults neither the border buffers nor the
        /// mask.
        /// </summary>
        private unsafe void LinearFloodFill(byte* image, byte* Final, int x, int y, Size dim, int strid, byte* SrcClr)
        {
            int* startPtr = (int*)(image + PixelPtr(x, y, strid));
            int left = x;
            int* cur = startPtr;
            do
            {
                *cur = _fillARGB;
                _pos_occupied[left, y] = true;
                left--;
                cur--;
            }
            while (left >= 0 && TestPixel((byte*)cur, SrcClr) && !_pos_occupied[left, y]);
            // The loop exits one column past the last painted pixel, so step back; the same
            // applies to right below.
            left++;

            int right = x;
            cur = startPtr;
            do
            {
                *cur = _fillARGB;
                _pos_occupied[right, y] = true;
                right++;
                cur++;
            }
            while (right < dim.Width && TestPixel((byte*)cur, SrcClr) && !_pos_occupied[right, y]);
            right--;
            cur = (int*)(image + PixelPtr(left, y, strid));

            for (int i = left; i <= right; i++)
            {
                if (y > 0)
                {
                    if (TestPixel(image + PixelPtr(i, y - 1, strid), SrcClr) && !_pos_occupied[i, y - 1])
                    {
                        LinearFloodFill(image, Final, i, y - 1, dim, strid, SrcClr);
                    }

                    if (i > 0 && TestPixel(image + PixelPtr(i - 1, y - 1, strid), SrcClr) && !_pos_occupied[i - 1, y - 1])
                    {
                        LinearFloodFill(image, Final, i - 1, y - 1, dim, strid, SrcClr);
                    }

                    if (i < dim.Width - 1 && TestPixel(image + PixelPtr(i + 1, y - 1, strid), SrcClr) && !_pos_occupied[i + 1, y - 1])
                    {
                        LinearFloodFill(image, Final, i + 1, y - 1, dim, strid, SrcClr);
                    }
                }

                if (y < dim.Height - 1)
                {
                    if (TestPixel(image + PixelPtr(i, y + 1, strid), SrcClr) && !_pos_occupied[i, y + 1])
                    {
                        LinearFloodFill(image, Final, i, y + 1, dim, strid, SrcClr);
                    }

                    if (i > 0 && TestPixel(image + PixelPtr(i - 1, y + 1, strid), SrcClr) && !_pos_occupied[i - 1, y + 1])
                    {
                        LinearFloodFill(image, Final, i - 1, y + 1, dim, strid, SrcClr);
                    }

                    if (i < dim.Width - 1 && TestPixel(image + PixelPtr(i + 1, y + 1, strid), SrcClr) && !_pos_occupied[i + 1, y + 1])
                    {
                        LinearFloodFill(image, Final, i + 1, y + 1, dim, strid, SrcClr);
                    }
                }

                cur++;
            }
        }

        /// <summary>
        /// Depth-first fill: a pixel is accepted when it lies inside the image, is unvisited,
        /// matches the seed and differs from the border buffers. It is marked visited before its
        /// eight neighbours are tried, which stops the recursion from revisiting it.
        /// </summary>
        public unsafe void RecursiveFloodFill(byte* image, byte* final, int x, int y, Size dim, int strid, byte* SrcClr)
        {
            if (x >= 0 && x < dim.Width && y >= 0 && y < dim.Height)
            {
                int* src = (int*)(image + PixelPtr(x, y, strid));
                int* dst = (int*)(final + PixelPtr(x, y, strid));
                if (!_pos_occupied[x, y] && TestPixel((byte*)src, SrcClr) && !TestBorderPixel(x, y))
                {
                    *dst = _grabcut ? (*src) : _fillColor.ToArgb();
                    _pos_occupied[x, y] = true;
                    _occupiedPixels[y, x] = _grabcut;

                    RecursiveFloodFill(image, final, x + 1, y, dim, strid, SrcClr);
                    RecursiveFloodFill(image, final, x, y + 1, dim, strid, SrcClr);
                    RecursiveFloodFill(image, final, x - 1, y, dim, strid, SrcClr);
                    RecursiveFloodFill(image, final, x, y - 1, dim, strid, SrcClr);
                    RecursiveFloodFill(image, final, x + 1, y + 1, dim, strid, SrcClr);
                    RecursiveFloodFill(image, final, x - 1, y + 1, dim, strid, SrcClr);
                    RecursiveFloodFill(image, final, x - 1, y - 1, dim, strid, SrcClr);
                    RecursiveFloodFill(image, final, x + 1, y - 1, dim, strid, SrcClr);
                }
            }
        }

        /// <summary>
        /// Breadth-first variant with the same acceptance rule; a new queue per call discards
        /// anything left from a previous fill.
        /// </summary>
        public unsafe void QueueFloodFill(byte* image, byte* final, int x, int y, Size dim, int strid, byte* SrcClr)
        {
            _QFF_queue = new Queue();
            QueueFloodFill8(image, final, x, y, dim, strid, SrcClr);
            while (_QFF_queue.Count > 0)
            {
                Point point = (Point)_QFF_queue.Dequeue();
                QueueFloodFill8(image, final, point.X, point.Y, dim, strid, SrcClr);
            }
        }

        /// <summary>
        /// Neighbours are enqueued without any test, so one pixel may be queued several times. When
        /// each point is dequeued, the bounds and _pos_occupied checks reject repeats and
        /// out-of-range points.
        /// </summary>
        public unsafe void QueueFloodFill8(byte* image, byte* final, int x, int y, Size dim, int strid, byte* SrcClr)
        {
            if (x >= 0 && x < dim.Width && y >= 0 && y < dim.Height)
            {
                int* src = (int*)(image + PixelPtr(x, y, strid));
                int* dst = (int*)(final + PixelPtr(x, y, strid));
                if (!_pos_occupied[x, y] && TestPixel((byte*)src, SrcClr) && !TestBorderPixel(x, y))
                {
                    *dst = _grabcut ? (*src) : _fillColor.ToArgb();
                    _pos_occupied[x, y] = true;
                    _occupiedPixels[y, x] = _grabcut;
                    _QFF_queue.Enqueue(new Point(x + 1, y));
                    _QFF_queue.Enqueue(new Point(x, y + 1));
                    _QFF_queue.Enqueue(new Point(x - 1, y));
                    _QFF_queue.Enqueue(new Point(x, y - 1));
                    _QFF_queue.Enqueue(new Point(x + 1, y + 1));
                    _QFF_queue.Enqueue(new Point(x - 1, y - 1));
                    _QFF_queue.Enqueue(new Point(x - 1, y + 1));
                    _QFF_queue.Enqueue(new Point(x + 1, y - 1));
                }
            }
        }

        /// <summary>
        /// Returns true when the two registered buffers match at the scaled position under
        /// _comparer_border with _tolerance_border, and the strategies treat that as a stop. Both
        /// buffers are addressed with _data.Stride, so they must share that layout.
        /// </summary>
        private unsafe bool TestBorderPixel(int x, int y)
        {
            byte* ptr = (byte*)(void*)_source;
            byte* ptr2 = (byte*)(void*)_border_ptr;
            int pixel = PixelPtr(x * _border_res, y * _border_res, _data.Stride);
            return TestOrgPixel(ptr + pixel, ptr2 + pixel);
        }

        private unsafe bool TestOrgPixel(byte* Border, byte* Ogn)
        {
            // The tolerance is reassigned on every call, so a new Tolerance array takes effect on
            // the next test.
            _comparer_border.Tolerance_RGB = _tolerance_border;
            return _comparer_border.CompareColor(Border, Ogn);
        }

        private unsafe bool TestPixel(byte* Clr, byte* SrcClr)
        {
            _comparer_fill.Tolerance_RGB = _tolerance;
            return _comparer_fill.CompareColor(Clr, SrcClr);
        }

        /// <summary>
        /// Byte offset of a 4-byte pixel. Stride may include row padding, so with stride 400, pixel
        /// (3, 2) is at 812.
        /// </summary>
        private int PixelPtr(int x, int Y, int Stride)
        {
            return Stride * Y + x * 4;
        }

        /// <summary>
        /// With 0x11223344, GetR gives 0x44, GetG 0x33, GetB 0x22 and GetA 0x11. The masks keep
        /// sign extension of negative values out of the result.
        /// </summary>
        public static byte GetR(int ARGB)
        {
            return LoByte((short)LoWord(ARGB));
        }

        public static byte GetG(int ARGB)
        {
            return HiByte(LoWord(ARGB));
        }

        public static byte GetB(int ARGB)
        {
            return LoByte((short)HiWord(ARGB));
        }

        public static byte GetA(int ARGB)
        {
            return HiByte((short)HiWord(ARGB));
        }

        /// <summary>
        /// The fields occupy disjoint bits, so addition acts as bitwise OR; an alpha of 128 or more
        /// makes the result negative.
        /// </summary>
        public static int RGBA(byte r, byte g, byte b, byte a)
        {
            return r + (g << 8) + (b << 16) + (a << 24);
        }

        public static int RGB(byte R, byte G, byte B)
        {
            return R + (G << 8) + (B << 16);
        }

        public static int BGRA(byte b, byte g, byte r, byte a)
        {
            return b + (g << 8) + (r << 16) + (a << 24);
        }

        public static short LoWord(int dwValue)
        {
            return (short)(dwValue & 0xFFFF);
        }

        public static short HiWord(int dwValue)
        {
            return (short)((dwValue >> 16) & 0xFFFF);
        }

        public static byte LoByte(short wValue)
        {
            return (byte)(wValue & 0xFF);
        }

        public static byte HiByte(short wValue)
        {
            return (byte)((wValue >> 8) & 0xFF);
        }
    }
}
