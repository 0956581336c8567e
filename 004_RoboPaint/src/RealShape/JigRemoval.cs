using System;

namespace RoboPaint.RealShape
{
	internal static class JigRemoval
	{
		public static int DeltaCellsThreashold
		{
			get
			{
				return JigRemoval._deltaCellsThreashold;
			}
			set
			{
				JigRemoval._deltaCellsThreashold = value;
			}
		}

		public static int JigThickness
		{
			get
			{
				return JigRemoval._jigThickness;
			}
			set
			{
				JigRemoval._jigThickness = value;
			}
		}

		public static bool isJig(int nCol, int nRow)
		{
			return JigRemoval._jigCells[nCol, nRow];
		}

		public static bool isPiece(int nCol, int nRow)
		{
			return JigRemoval._pieceCells[nCol, nRow];
		}

		internal static void IdentifyJigs(LaserMatrixUnsafe laserMatrix)
		{
			JigRemoval._laserMatrix = laserMatrix;
			JigRemoval._jigCells = new bool[laserMatrix.ColumnsCount, laserMatrix.RowsCount];
			JigRemoval._pieceCells = new bool[laserMatrix.ColumnsCount, laserMatrix.RowsCount];
			SingleCell singleCell;
			DateTime now = DateTime.Now;
			for (int col = 0; col < laserMatrix.ColumnsCount; col++)
			{
				for (int row = 0; row < laserMatrix.RowsCount; row++)
				{
					if (!JigRemoval._pieceCells[col, row] && !laserMatrix.GetValue(row, col, out singleCell))
					{
						JigRemoval.IdentifyJigFrom(row, col, false);
					}
				}
			}
			Console.WriteLine(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30942) + (DateTime.Now - now).TotalMilliseconds + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(5826));
			now = DateTime.Now;
			for (int col2 = 0; col2 < laserMatrix.ColumnsCount; col2++)
			{
				for (int row2 = 0; row2 < laserMatrix.RowsCount; row2++)
				{
					if (!JigRemoval._jigCells[col2, row2] && laserMatrix.GetValue(row2, col2, out singleCell))
					{
						JigRemoval.IdentifyJigFrom(row2, col2, true);
					}
				}
			}
			Console.WriteLine(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(31002) + (DateTime.Now - now).TotalMilliseconds + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(5826));
		}

		private static void IdentifyJigFrom(int nRow, int nCol, bool stateJig)
		{
			JigRemoval.IdentifyVerticalJigFrom(nRow, nCol, stateJig);
			JigRemoval.IdentifyHorizontalJigFrom(nRow, nCol, stateJig);
		}

		private static void IdentifyHorizontalJigFrom(int nRow, int nCol, bool stateJig)
		{
			int first;
			int last;
			JigRemoval._laserMatrix.GetVerticalContinousCells(nRow, nCol, JigRemoval._jigThickness + 1, out first, out last);
			int span = last - first;
			int center = (last + first) / 2;
			if (span > 0 && span <= JigRemoval._jigThickness)
			{
				int nextFirst;
				int nextLast;
				int centerRow = center;
				for (int i = 0; i <= 3; i++)
				{
					JigRemoval._laserMatrix.GetVerticalContinousCells(centerRow, nCol + i, JigRemoval._jigThickness + 1, out nextFirst, out nextLast);
					int nextSpan = nextLast - nextFirst;
					centerRow = (nextLast + nextFirst) / 2;
					if (nextSpan > JigRemoval._jigThickness)
					{
						break;
					}
					JigRemoval.ManageHorizJig(first, last, nCol, stateJig);
				}
				centerRow = center;
				for (int j = 1; j <= 3; j++)
				{
					JigRemoval._laserMatrix.GetVerticalContinousCells(centerRow, nCol - j, JigRemoval._jigThickness + 1, out nextFirst, out nextLast);
					int prevSpan = nextLast - nextFirst;
					centerRow = (nextLast + nextFirst) / 2;
					if (prevSpan > JigRemoval._jigThickness)
					{
						break;
					}
					JigRemoval.ManageHorizJig(first, last, nCol, stateJig);
				}
			}
		}

		private static void IdentifyVerticalJigFrom(int nRow, int nCol, bool stateJig)
		{
			int first;
			int last;
			JigRemoval._laserMatrix.GetHorizontalContinousCells(nRow, nCol, JigRemoval._jigThickness + 1, out first, out last);
			int span = last - first;
			int center = (last + first) / 2;
			if (span > 0 && span <= JigRemoval._jigThickness)
			{
				int nextFirst;
				int nextLast;
				int centerCol = center;
				for (int i = 0; i <= 3; i++)
				{
					JigRemoval._laserMatrix.GetHorizontalContinousCells(nRow + i, centerCol, JigRemoval._jigThickness + 1, out nextFirst, out nextLast);
					int nextSpan = nextLast - nextFirst;
					centerCol = (nextLast + nextFirst) / 2;
					if (nextSpan > JigRemoval._jigThickness)
					{
						break;
					}
					JigRemoval.ManageVerticalJig(first, last, nRow, stateJig);
				}
				centerCol = center;
				for (int j = 1; j <= 3; j++)
				{
					JigRemoval._laserMatrix.GetHorizontalContinousCells(nRow - j, centerCol, JigRemoval._jigThickness + 1, out nextFirst, out nextLast);
					int prevSpan = nextLast - nextFirst;
					centerCol = (nextLast + nextFirst) / 2;
					if (prevSpan > JigRemoval._jigThickness)
					{
						break;
					}
					JigRemoval.ManageVerticalJig(first, last, nRow, stateJig);
				}
			}
		}

		private static void ManageHorizJig(int minY, int maxY, int nCol, bool stateJig)
		{
			for (int row = minY; row <= maxY; row++)
			{
				if (row >= 0 && row <= JigRemoval._jigCells.GetUpperBound(1))
				{
					if (stateJig)
					{
						JigRemoval._jigCells[nCol, row] = true;
						JigRemoval._laserMatrix.ResetPixel(row, nCol);
					}
					else
					{
						JigRemoval._pieceCells[nCol, row] = true;
						JigRemoval._laserMatrix.SetPixel(row, nCol);
					}
				}
			}
		}

		private static void ManageVerticalJig(int minX, int maxX, int nRow, bool stateJig)
		{
			for (int col = minX; col <= maxX; col++)
			{
				if (col >= 0 && col <= JigRemoval._jigCells.GetUpperBound(0))
				{
					if (stateJig)
					{
						JigRemoval._jigCells[col, nRow] = true;
						JigRemoval._laserMatrix.ResetPixel(nRow, col);
					}
					else
					{
						JigRemoval._pieceCells[col, nRow] = true;
						JigRemoval._laserMatrix.SetPixel(nRow, col);
					}
				}
			}
		}

		private static int _deltaCellsThreashold = 3;

		private static int _jigThickness = 10;

		private static bool[,] _jigCells;

		private static bool[,] _pieceCells;

		private static LaserMatrixUnsafe _laserMatrix;
	}
}
