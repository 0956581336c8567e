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

        public int Height => _matrix.GetLength(0);

        public int Width => _matrix.GetLength(1);

        public bool this[int x, int y]
        {
            get => _matrix[x, y];
            set => _matrix[x, y] = value;
        }
    }
}
