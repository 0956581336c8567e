/*
 * Builds a grid of on/off cells from laser scanner reads, each read becoming one LaserRecord row
 * of cells with a position. AddNextFrame collects reads until the count given through LaserRead is
 * reached. It then writes a text log and re-bases every row position against Min. ReadFromFile
 * loads that same log layout back. The grid is edited in place by pixel reset, inversion, boundary
 * clearing and neighbour filling, while GetSubMatrix and Clone return new matrices. LaserRead must
 * be set before AddNextFrame, since it clears the rows and fixes the completion count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    public class LaserMatrix
    {
        /// <summary>
        /// Words per read; AddNextFrame rejects any other length, and CompileLine turns the 8 words
        /// into 8 × 32 = 256 cells.
        /// </summary>
        public const int NUM_INT_SINGLE_LASER_READ = 8;
        public const float MM_FOR_CELL = 10f;
        public const int REAL_SCANNER_BEAMS = 160;
        /// <summary>
        /// One row per read in arrival order; everywhere here the first index is the read and the
        /// second the cell within it.
        /// </summary>
        List<LaserRecord> info;
        /// <summary>
        /// Completion count: AddNextFrame stops adding and finalises once info reaches it, and
        /// ReadFromFile sets it to the loaded row count.
        /// </summary>
        private int _laserRead;

        public LaserMatrix()
        {
            info = new List<LaserRecord>();
        }

        public double OriginX
        {
            get
            {
                // Throws on an empty matrix, as there is no first row.
                return info[0].cells[0].CenterX;
            }
        }

        public int LaserRead
        {
            set
            {
                _laserRead = value;
                // Replacing the list drops rows already collected, so assigning this starts a new
                // acquisition.
                info = new List<LaserRecord>();
            }
        }

        public int RowsCount
        {
            get
            {
                return info.Count;
            }
        }

        public int ColumnsCount
        {
            get
            {
                // Taken from the first row only, so all rows are assumed to share its length.
                if (info.Count > 0)
                    return info[0].cells.Count;
                return 0;
            }
        }

        private double _min, _max;

        public double Min
        {
            get { return _min; }
        }

        public double Max
        {
            get { return _max; }
        }

         /// <summary>
         /// Overwrites laserReadLog.txt in the TpaIni temporary folder with a transposed dump that
         /// ReadFromFile can load. Values are prepended, so rows come out last-first: positions 1.5
         /// and 2.25 give the header "2.25;1.50;". Each following line is one cell index, from the
         /// highest down to 0, holding 1 or 0 for each row in that reversed order.
         /// </summary>
         public void CreateLaserLog()
        {            
            string line = string.Empty;
            using (StreamWriter laserFile = new StreamWriter(TpaIni.GetDirTmp() + @"\laserReadLog.txt", false))
            {
                foreach(LaserRecord lr in info)
                {
                    line = lr.Position.ToString(".00") + ";" + line;
                }                
                laserFile.WriteLine(line);
                line = string.Empty;                

                for (int j = info[0].cells.Count - 1; j >= 0; j--)
                {
                    foreach (LaserRecord lr in info)
                    {
                        line = Convert.ToInt32(lr.cells[j].Value) + ";" + line;
                    }
                    laserFile.WriteLine(line);
                    line = string.Empty;
                }
            }
        }

        #region Sub Matrix
        /// <summary>
        /// Returns a matrix of the same shape where only cells inside the inclusive ranges
        /// minRow..maxRow and minCol..maxCol keep their value and all others are false. Rows
        /// outside the range are blank but keep the source position. Min, Max and the completion
        /// count of the result stay at their defaults.
        /// </summary>
        public LaserMatrix GetSubMatrix(int minRow, int maxRow, int minCol, int maxCol)
        {   
            LaserRecord lr;            
            LaserMatrix result = new LaserMatrix();

            for (int i = 0; i < minRow; i++)
            {
                lr = new LaserRecord(info[0].cells.Count, i);
                lr.SetPosition(info[i].Position);
                result.info.Add(lr);
            }

            for (int i = minRow; i <= maxRow; i++)
            {
                // A failing row, for example with maxCol past its end, is only shown in a message
                // box and not added, so later rows take its index.
                try
                {
                    result.info.Add(info[i].SubRecord(minCol, maxCol, result.info.Count, info[0].cells.Count));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            for (int i = maxRow + 1; i < info.Count; i++)
            {
                lr = new LaserRecord(info[0].cells.Count, i);
                lr.SetPosition(info[i].Position);
                result.info.Add(lr);
            }
            return result;
        }
        #endregion Sub Matrix

        /// <summary>
        /// Appends reads paired by index with positions and returns true once the completion count
        /// is reached; extra reads are ignored. A read of the wrong length throws after earlier
        /// reads of the batch were already added. Min is lowered only in the first batch (no rows
        /// yet), Max in every batch.
        /// </summary>
        public bool AddNextFrame(List<int[]> laser, List<double> positions)
        {
            int counter = 0;
            bool isFirstLine = info.Count == 0;
            if (isFirstLine)
            {
                _min = double.PositiveInfinity;
                _max = double.NegativeInfinity;
            }

            double pos;
            foreach (int[] read in laser)
            {
                // The position is taken before the count check, so positions needs an entry for
                // every read visited.
                pos = positions[counter++];

                if (info.Count >= _laserRead)                
                    break;
                
                if (read.Length != NUM_INT_SINGLE_LASER_READ)
                {
                    throw new ArrayTypeMismatchException();
                }
                info.Add(CompileLine(read, pos));
                if (isFirstLine && pos < Min)
                    _min = pos;
                if (pos > _max)
                    _max = pos;
            }

            // Once complete, later calls return true again and repeat the log and re-basing
            // without adding rows.
            if (info.Count >= _laserRead)
            {
                // The log runs before re-basing, so it records the raw positions.
                CreateLaserLog();
                foreach (LaserRecord l in info)
                    l.SetPosition((l.cells[0].CenterX - Min) * -1);
                return true;
            }
            return false;
        }

        public SingleCell GetCell(int row, int col)
        {
            SingleCell sc;
            GetValue(row, col, out sc);
            return sc;
        }

        /// <summary>
        /// Returns the cell's value and the cell held in the grid; outside the grid the result is
        /// false with a new unset cell at (0, 0).
        /// </summary>
        public bool GetValue(int row, int col, out SingleCell sc)
        {
            sc = new SingleCell(0, 0, false);
            if (row >= 0 && row < info.Count && info.Count > 0
                && col >= 0 && col < info[0].cells.Count)
            {
                sc = info[row].cells[col];
                return info[row].cells[col].Value;
            }
            return false;
        }


        /// <summary>
        /// Replaces the grid with a file in the CreateLaserLog layout. Filling arrays from the end
        /// and inserting lines at the front undoes the last-first order, so laser[j][i] is cell j
        /// of row i, and any positive number counts as set. Exceptions are only shown in a message
        /// box.
        /// </summary>
        public void ReadFromFile(string csvFilename)
        {
            string[] line;
            double[] positions = null;
            List<LaserRecord> tmpLaser = new List<LaserRecord>();
            List<int[]> laser = new List<int[]>();
            try
            {
                using (StreamReader inputMatrix = new StreamReader(csvFilename))
                {
                    while (!inputMatrix.EndOfStream)
                    {
                        int counter = 0;
                        line = inputMatrix.ReadLine().Split(
                                    new char[] { ';' },
                                    StringSplitOptions.RemoveEmptyEntries);
                        if (positions == null)
                        {
                            positions = new double[line.Length];
                            foreach (string xPos in line)
                            {
                                // For a three-value header the first value lands at index 2, the
                                // last at index 0.
                                positions[(line.Length - (++counter))] = double.Parse(xPos);
                            }
                        }
                        else
                        {
                            int[] intLine = new int[line.Length];
                            foreach (string xPos in line)
                            {
                                intLine[(line.Length - (++counter))] = int.Parse(xPos);
                            }
                            laser.Insert(0, intLine);
                        }
                    }
                    for (int i = 0; i < positions.Length; i++)
                    {
                        tmpLaser.Add(new LaserRecord());
                        for (int j = 0; j < laser.Count; j++)
                        {
                            tmpLaser[i].cells.Add(new SingleCell(i, j,(laser[j][i] > 0)));
                        }
                        tmpLaser[i].SetPosition(positions[i]);
                    }
                    info = tmpLaser;
                    _min = positions.Min();
                    _max = positions.Max();
                    foreach (LaserRecord l in info)
                        l.SetPosition((l.cells[0].CenterX - Min) * -1);
                    inputMatrix.Close();
                    // Makes a following AddNextFrame treat the matrix as complete.
                    _laserRead = info.Count;
                    NonVolatileData.DebugEnabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Deep copies the rows plus Min and Max; the completion count stays zero in the copy.
        /// </summary>
        public LaserMatrix Clone()
        {
            LaserMatrix result = new LaserMatrix();
            result._min = this._min;
            result._max = this._max;
            result.info = new List<LaserRecord>();
            foreach (LaserRecord lr in info)
            {
                result.info.Add(lr.Clone());
            }
            return result;
        }

        /// <summary>
        /// Word k bit i becomes cell 32·k + i, so the second word's bit 3 is cell 35. Cells are
        /// numbered with the row index this record will get, and the position is set last so every
        /// cell receives it.
        /// </summary>
        private LaserRecord CompileLine(int[] read, double position)
        {
            int hCounter = 0;
            LaserRecord result = new LaserRecord();
            foreach (int reading in read)
            {
                for (int i = 0; i < 32; i++)
                {
                    result.cells.Add(
                        new SingleCell(info.Count,hCounter
                        , (BitUtils.IsBitSetInt32(reading, i))));
                        
                    hCounter++;
                }
            }
            result.SetPosition(position);
            return result;
        }

        /// <summary>
        /// Here colIndex picks the row (read) and rowIndex the cell, the reverse of GetValue;
        /// out-of-range indexes are ignored.
        /// </summary>
        internal void ResetPixel(int rowIndex, int colIndex)
        {
            if (colIndex < 0 || colIndex >= info.Count
             || rowIndex < 0 || rowIndex >= info[colIndex].cells.Count)
                return;
            info[colIndex].cells[rowIndex].Reset();
        }        

        internal void Invert()
        {
            foreach (LaserRecord l in info)
            {
                l.Invert();
            }
        }

        /// <summary>
        /// Clears every set cell joined to an edge of the grid by an unbroken run of set cells:
        /// each row is scanned from both ends, then each cell index across the rows from both ends,
        /// stopping at the first unset cell. For a row 1,1,0,1, cells 0, 1 and 3 are cleared. The
        /// collected cells are all set, so inverting clears them.
        /// </summary>
        internal void ResetBoundary()
        {
            List<SingleCell> scToFlip = new List<SingleCell>();
            foreach (LaserRecord l in info)
            {
                for (int i = 0; i < l.cells.Count; i++)
                {
                    if (!l.cells[i].Value)
                        break;
                    // A cell reached by two scans would otherwise be inverted twice and end up set
                    // again.
                    if (!scToFlip.Contains(l.cells[i]))
                        scToFlip.Add(l.cells[i]);
                }

                for (int i = l.cells.Count - 1; i >= 0; i--)
                {
                    if (!l.cells[i].Value)
                        break;
                    if (!scToFlip.Contains(l.cells[i]))
                        scToFlip.Add(l.cells[i]);
                }
            }

            for (int j = 0; j < info[0].cells.Count; j++)
            {
                for (int i = 0; i < info.Count; i++)
                {
                    if (!info[i].cells[j].Value)
                        break;
                    if (!scToFlip.Contains(info[i].cells[j]))
                        scToFlip.Add(info[i].cells[j]);
                }

                for (int i = info.Count - 1; i >= 0; i--)
                {
                    if (!info[i].cells[j].Value)
                        break;
                    if (!scToFlip.Contains(info[i].cells[j]))
                        scToFlip.Add(info[i].cells[j]);
                }
            }

            foreach (SingleCell sc in scToFlip)
            {
                sc.Invert();
            }
            
        }

        /// <summary>
        /// Sets an unset cell when at least two of its eight neighbours are set; neighbours outside
        /// the grid do not count. As in ResetPixel, columnIndex picks the row.
        /// </summary>
        internal void FillIfNear(int rowIndex, int columnIndex)
        {
            int count = 0;
            for (int i = 1; i >= -1; i--)
            {
                for (int j = 1; j >= -1; j--)
                {
                    if (!(i == 0 && j == 0))
                    {
                        if (columnIndex + i >= 0 && columnIndex + i < info.Count && 
                            rowIndex + j >= 0 && rowIndex + j < info[columnIndex+i].cells.Count 
                            && info[columnIndex+i].cells[rowIndex+j].Value)
                        {
                            count++;
                        }
                    }
                }
            }

            if (columnIndex >= 0 && columnIndex < info.Count
             && rowIndex >= 0 && rowIndex < info[columnIndex].cells.Count
             && count > 1 && !info[columnIndex].cells[rowIndex].Value)
            {
                info[columnIndex].cells[rowIndex].Invert();
            }
        }
    }

    /// <summary>
    /// One read: its cells in scan order and a position that SetPosition copies into each of them.
    /// </summary>
    public class LaserRecord
    {
        public List<SingleCell> cells;
        private double position;
        
        public LaserRecord()
	    {
            cells = new List<SingleCell>();
	    }

        public LaserRecord(int count, int nLine)
        {
            cells = new List<SingleCell>();
            for (int i = 0; i < count; i++)
            {
                cells.Add(new SingleCell(nLine, i, false));
            }
        }


        public double Position
        {
            get { return position; }
        }

        /// <summary>
        /// Only cells present at call time receive the position, so call it after adding cells.
        /// </summary>
        public void SetPosition(double pos)
        {
            position = pos;
            for (int i = 0; i < cells.Count; i++ )
            {
                cells[i].Position = pos;
            }
        }

        internal LaserRecord Clone()
        {
            LaserRecord result = new LaserRecord();
            result.cells = new List<SingleCell>();
            foreach (SingleCell sc in this.cells)
            {
                result.cells.Add(sc.Clone());
            }
            result.SetPosition(this.position);
            return result;
        }

        internal void Invert()
        {
            foreach (SingleCell sc in this.cells)
            {
                sc.Invert();
            }
        }

        /// <summary>
        /// Returns totalCol cells numbered with row recIndex, where only indexes minCol..maxCol
        /// keep this record's values: minCol 2, maxCol 3 and totalCol 5 give 0,0,v2,v3,0. A maxCol
        /// past this record's end throws.
        /// </summary>
        internal LaserRecord SubRecord(int minCol, int maxCol, int recIndex, int totalCol)
        {
            SingleCell sc;
            LaserRecord result = new LaserRecord();
            for (int i = 0; i < minCol; i++ )
            {
                sc = new SingleCell(recIndex, i,false);
                result.cells.Add(sc);
            }

            for(int i = minCol; i <= maxCol; i++)
            {
                sc = new SingleCell(recIndex, i,cells[i].Value);
                result.cells.Add(sc);
            }

            for (int i = maxCol + 1; i < totalCol; i++)
            {
                sc = new SingleCell(recIndex, i,false);
                result.cells.Add(sc);
            }
            result.SetPosition(this.position);

            return result;
        }
    }
}
