using System;
using System.Collections.Generic;
using System.IO;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    public partial class LaserMatrixUnsafe
    {
        public LaserMatrixUnsafe Clone()
        {
            LaserMatrixUnsafe result = new LaserMatrixUnsafe();
            result.info = new BinaryMatrix(info.Height, info.Width);
            for (int row = 0; row < info.Height; row++)
                for (int col = 0; col < info.Width; col++)
                    result.info[row, col] = info[row, col];
            result.positions = positions == null ? null : (double[])positions.Clone();
            result.positionsMxX = positionsMxX == null ? null : (double[,])positionsMxX.Clone();
            result.positionsMxY = positionsMxY == null ? null : (double[,])positionsMxY.Clone();
            result._laserRead = _laserRead;
            result._min = _min;
            result._max = _max;
            result._minY = _minY;
            result._maxY = _maxY;
            return result;
        }

        /// <summary>
        /// A copy of the same size in which the cells outside rows minRow..maxRow and columns
        /// minCol..maxCol are cleared.
        /// </summary>
        public LaserMatrixUnsafe GetSubMatrix(int minRow, int maxRow, int minCol, int maxCol)
        {
            LaserMatrixUnsafe result = Clone();
            for (int row = 0; row < info.Height; row++)
                for (int col = 0; col < info.Width; col++)
                    if (row < minRow || row > maxRow || col < minCol || col > maxCol)
                        result.info.Reset(row, col);
            return result;
        }

        /// <summary>
        /// Writes the scanner's reads as ReadFromFile(csv) reads them back: the positions on the
        /// first line, then one line a beam from the last, each line from the last read.
        /// </summary>
        public void CreateLaserLog()
        {
            using (StreamWriter laserFile = new StreamWriter(TpaIni.GetDirTmp() + @"\laserReadLog.txt", false))
            {
                string line = string.Empty;
                for (int col = 0; col < info.Width; col++)
                    line = positions[col].ToString(".00") + ";" + line;
                laserFile.WriteLine(line);

                for (int row = info.Height - 1; row >= 0; row--)
                    laserFile.WriteLine(RowToLine(row));
            }
        }

        /// <summary>
        /// Writes the image matrix and the X and Y positions of its cells as ReadFromFile(pathImg,
        /// pathX, pathY) reads them back, into tempMatrix, tempPosX and tempPosY of the temporary
        /// folder, closed by the lines with which a photo program file is split again.
        /// </summary>
        public void MatricesToLogFiles()
        {
            using (StreamWriter sw = new StreamWriter(TpaIni.GetDirTmp() + @"\tempMatrix", false))
            {
                sw.WriteLine("Starting matrix calculation:");
                for (int row = info.Height - 1; row >= 0; row--)
                    sw.WriteLine(RowToLine(row));
                sw.WriteLine("Ending matrix calculation:");
            }
            using (StreamWriter sw = new StreamWriter(TpaIni.GetDirTmp() + @"\tempPosX", false))
            {
                WritePositions(sw, positionsMxX);
                sw.WriteLine("Ending calcPositionX calculation:");
            }
            using (StreamWriter sw = new StreamWriter(TpaIni.GetDirTmp() + @"\tempPosY", false))
            {
                WritePositions(sw, positionsMxY);
            }
        }

        private string RowToLine(int row)
        {
            string line = string.Empty;
            for (int col = 0; col < info.Width; col++)
                line = Convert.ToInt32(info[row, col]) + ";" + line;
            return line;
        }

        private static void WritePositions(StreamWriter sw, double[,] pos)
        {
            for (int row = 0; row <= pos.GetUpperBound(0); row++)
            {
                string line = string.Empty;
                for (int col = 0; col <= pos.GetUpperBound(1); col++)
                    line = pos[row, col] + ";" + line;
                sw.WriteLine(line);
            }
        }

        private static void CopyToMx<T>(List<List<T>> list, out T[,] mx)
        {
            mx = new T[list.Count, list.Count > 0 ? list[0].Count : 0];
            for (int row = 0; row < list.Count; row++)
                for (int col = 0; col < list[row].Count && col <= mx.GetUpperBound(1); col++)
                    mx[row, col] = list[row][col];
        }

        private void SetMinMaxPositionImage()
        {
            _min = _minY = double.PositiveInfinity;
            _max = _maxY = double.NegativeInfinity;
            foreach (double x in positionsMxX)
            {
                _min = Math.Min(_min, x);
                _max = Math.Max(_max, x);
            }
            foreach (double y in positionsMxY)
            {
                _minY = Math.Min(_minY, y);
                _maxY = Math.Max(_maxY, y);
            }
        }
    }
}
