using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RalneVo.Share.v2;
using Graphics = System.Drawing.Graphics;

namespace RoboPaint
{
    internal class BinaryMatrix
    {
        private readonly bool[,] _matrix;

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr memset(IntPtr dest, int c, int count);

        public BinaryMatrix(int dim1, int dim2)
        {
            _matrix = new bool[dim1, dim2];
        }

        public BinaryMatrix(bool[,] mx)
        {
            _matrix = (bool[,])mx.Clone();
        }

        public int Height => _matrix.GetLength(0);

        public int Width => _matrix.GetLength(1);

        public bool this[int x, int y]
        {
            get => _matrix[x, y];
            set => _matrix[x, y] = value;
        }

        public void Reset(int row, int col)
        {
            if (row >= 0 && row < Height && col >= 0 && col < Width)
                _matrix[row, col] = false;
        }

        public void Set(int row, int col)
        {
            if (row >= 0 && row < Height && col >= 0 && col < Width)
                _matrix[row, col] = true;
        }

        public void Invert()
        {
            for (int row = 0; row < Height; row++)
                for (int col = 0; col < Width; col++)
                    _matrix[row, col] = !_matrix[row, col];
        }

        /// <summary>
        /// Clears every run of set cells that touches an edge: along each column from both ends and
        /// along each row from both ends, up to the first clear cell. After Invert only the holes
        /// of a piece stay set.
        /// </summary>
        public void ResetBoundary()
        {
            bool[,] boundary = new bool[Height, Width];
            for (int col = 0; col < Width; col++)
            {
                for (int row = 0; row < Height && _matrix[row, col]; row++)
                    boundary[row, col] = true;
                for (int row = Height - 1; row >= 0 && _matrix[row, col]; row--)
                    boundary[row, col] = true;
            }
            for (int row = 0; row < Height; row++)
            {
                for (int col = 0; col < Width && _matrix[row, col]; col++)
                    boundary[row, col] = true;
                for (int col = Width - 1; col >= 0 && _matrix[row, col]; col--)
                    boundary[row, col] = true;
            }
            for (int row = 0; row < Height; row++)
                for (int col = 0; col < Width; col++)
                    if (boundary[row, col])
                        _matrix[row, col] = false;
        }

        /// <summary>
        /// Sets a clear cell that has more than one set cell among its eight neighbours.
        /// </summary>
        public void FillIfNear(int row, int col)
        {
            if (row < 0 || row >= Height || col < 0 || col >= Width || _matrix[row, col])
                return;
            int count = 0;
            for (int i = -1; i <= 1; i++)
                for (int j = -1; j <= 1; j++)
                    if ((i != 0 || j != 0) && row + i >= 0 && row + i < Height && col + j >= 0 && col + j < Width
                        && _matrix[row + i, col + j])
                        count++;
            if (count > 1)
                _matrix[row, col] = true;
        }

        /// <summary>
        /// The run of cells equal to the start cell along its column, at most maxContinuous cells
        /// each way: min ends on the differing cell above (or one before the limit, maybe -1), max
        /// on the differing cell below (or on the limit, maybe Height). A start outside the matrix
        /// is moved to the nearest edge first.
        /// </summary>
        public void GetVerticalContinousCells(int row, int col, int maxContinuous, out int min, out int max)
        {
            row = Math.Max(0, Math.Min(Height - 1, row));
            col = Math.Max(0, Math.Min(Width - 1, col));
            bool value = _matrix[row, col];
            int bound = Math.Max(0, row - maxContinuous);
            for (min = row; min >= bound && _matrix[min, col] == value; min--)
                ;
            bound = Math.Min(Height, row + maxContinuous);
            for (max = row; max < bound && _matrix[max, col] == value; max++)
                ;
        }

        /// <summary>
        /// Row counterpart of GetVerticalContinousCells, with the same limits.
        /// </summary>
        public void GetHorizontalContinousCells(int row, int col, int maxContinuous, out int min, out int max)
        {
            row = Math.Max(0, Math.Min(Height - 1, row));
            col = Math.Max(0, Math.Min(Width - 1, col));
            bool value = _matrix[row, col];
            int bound = Math.Max(0, col - maxContinuous);
            for (min = col; min >= bound && _matrix[row, min] == value; min--)
                ;
            bound = Math.Min(Width, col + maxContinuous);
            for (max = col; max < bound && _matrix[row, max] == value; max++)
                ;
        }
    }
}
