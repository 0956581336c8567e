/*
 * Holds a binary scan grid either built from laser reads, with one position per read, or loaded as
 * an image with X and Y positions for every cell. Reads are collected as LaserRecord rows in
 * infoReceived. Once the count set through LaserRead is reached, or a CSV file is loaded,
 * CreateUnsafeData copies them into the BinaryMatrix info, whose second index is the read, and
 * into the positions array. AddImageMatrix instead stores an image and clears positions, so
 * ScannerData turns false and lookups use positionsMxX and positionsMxY. Editing calls all pass
 * through to info, so one of these paths must run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    public partial class LaserMatrixUnsafe
    {
        /// <summary>
        /// 8 words × 32 bits give 256 cells per read, matching MAX_SCANNER_BEAMS.
        /// </summary>
        public const int NUM_INT_SINGLE_LASER_READ = 8;
        public const float MM_FOR_CELL = 10f;
        public const int REAL_SCANNER_BEAMS = 160;
        public const int MAX_SCANNER_BEAMS = 256;
        public const int MAX_SCANNER_READS = 4096;

        /// <summary>
        /// C runtime block copy and fill, declared Cdecl as that library uses.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        static unsafe extern IntPtr
               memcpy(IntPtr dest, IntPtr src, Int32 count);

        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static unsafe extern IntPtr
                       memset(IntPtr dest, Int32 c, Int32 count);
        /// <summary>
        /// Reads collected as rows; info is rebuilt from them only by CreateUnsafeData.
        /// </summary>
        private List<LaserRecord> infoReceived;
        private BinaryMatrix info;
        /// <summary>
        /// Per-read positions in scanner mode; null marks image mode, where the two matrices give a
        /// position per cell.
        /// </summary>
        private double[] positions;
        private double[,] positionsMxX;
        private double[,] positionsMxY;
        private int _laserRead;

        public LaserMatrixUnsafe()
        {
            infoReceived = new List<LaserRecord>();
        }

        /// <summary>
        /// infoReceived stays null here until LaserRead is assigned.
        /// </summary>
        public LaserMatrixUnsafe(int nCol)
        {
            positions = new double[nCol];
            positionsMxX = positionsMxY = null;
        }

        public LaserMatrixUnsafe(int nRow, int nCol)
        {
            positionsMxX = new double[nRow, nCol];
            positionsMxY = new double[nRow, nCol];
            positions = null;
            infoReceived = new List<LaserRecord>();
        }

        public double OriginX
        {
            get
            {
                // Image mode is detected by positions being null; with neither array set this
                // throws.
                if (positions == null)
                    return positionsMxX[0, 0];
                
                return positions[0];
            }
        }

        public bool ScannerData
        {
            get { return positions != null; }
        }

        public int LaserRead
        {
            set
            {
                _laserRead = value;
                infoReceived = new List<LaserRecord>();
            }
        }

        public int ColumnsCount
        {
            // Columns are the reads, so this returns the completion count.
            get { return _laserRead; }
        }

        public int RowsCount
        {
            get
            {
                return info.Height;
            }
        }

        private double _min, _max, _minY, _maxY;


        public double Min
        {
            get { return _min; }
        }

        public double Max
        {
            get { return _max; }
        }

        public double MinY
        {
            get { return _minY; }
        }

        public double MaxY
        {
            get { return _maxY; }
        }

        /// <summary>
        /// Collects reads like LaserMatrix.AddNextFrame and returns true once the completion count
        /// is reached; the positions parameter hides the field of that name. On completion rows are
        /// re-based to Min minus their first cell's CenterX (Min 100, CenterX 130 gives -30) before
        /// CreateUnsafeData, so info and the positions field hold re-based values.
        /// </summary>
        public bool AddNextFrame(List<int[]> laser, List<double> positions)
        {
            int counter = 0;
            bool isFirstLine = infoReceived.Count == 0;
            if (isFirstLine)
            {
                _min = Double.PositiveInfinity;
                _max = Double.NegativeInfinity;
            }

            double pos;
            foreach (int[] read in laser)
            {
                // Taken before the count check, so positions needs an entry for every read
                // visited, including the one that breaks.
                pos = positions[counter++];

                if (infoReceived.Count >= _laserRead)
                    break;
                
                if (read.Length != NUM_INT_SINGLE_LASER_READ)
                {
                    throw new ArrayTypeMismatchException();
                }
                infoReceived.Add(CompileLine(read, pos));
                // Min is lowered only in the first batch, Max in every batch.
                if (isFirstLine && pos < Min)
                    _min = pos;
                if (pos > _max)
                    _max = pos;
            }

            if (infoReceived.Count >= _laserRead)
            {   
                foreach (LaserRecord l in infoReceived)
                    l.SetPosition((l.cells[0].CenterX - Min) * -1);

                CreateUnsafeData();
                CreateLaserLog();                
                return true;
            }
            return false;
        }

        public void AddImageMatrix(bool[,] mx,double[,] posX, double[,] posY)
        {
            this.info = new BinaryMatrix(mx);
            // The second dimension gives the read count: a bool[480, 640] yields 640.
            this._laserRead = mx.GetUpperBound(1) + 1;
            this.positionsMxX = posX;
            this.positionsMxY = posY;
            // Clearing positions switches lookups and OriginX to the per-cell matrices.
            this.positions = null;
            // Runs after the new matrices are stored, so it sees them.
            SetMinMaxPositionImage();
        }

        public SingleCell GetCell(int row, int col)
        {
            SingleCell sc;
            GetValue(row, col, out sc);
            return sc;
        }

       /// <summary>
       /// Row is the cell and col the read. The returned cell is built new each call, so changing
       /// it leaves the matrix untouched. Scanner mode gives it the read's position, image mode X
       /// and Y from the matrices at the same indexes. Outside the grid the result is false with an
       /// unset cell at (0, 0).
       /// </summary>
       public bool GetValue(int row, int col, out SingleCell sc)
        {
            sc = new SingleCell(0, 0, false);
            if (col >= 0 && col < info.Width && info.Width > 0 && row >= 0 && row < info.Height)
            {
                sc = new SingleCell(row,col, info[row, col]);
                if (positions != null)
                    sc.Position = positions[col];
                else
                {
                    sc.Position = positionsMxX[row, col];
                    sc.PositionY = positionsMxY[row, col];
                }
                return info[row, col];
            }
            return false;
        }

        /// <summary>
        /// Loads a CreateLaserLog-style file: header and lines are stored last-first and are
        /// reversed back, so laser[j][i] is cell j of read i, and any positive number counts as
        /// set. Positions are re-based against Min and written into the positions field before
        /// CreateUnsafeData. Any exception shows a message box and returns false.
        /// </summary>
        public bool ReadFromFile(string csvFilename)
        {
            string[] line;
            List<LaserRecord> tmpLaser = new List<LaserRecord>();
            bool isHeader = true;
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
                        if (isHeader)
                        {
                            isHeader = false;
                            positions = new double[line.Length];
                            foreach (string xPos in line)
                            {
                                positions[(line.Length - (++counter))] = double.Parse(xPos);
                            }
                        }
                        else
                        {
                            int[] stick = new int[line.Length];
                            foreach (string xBit in line)
                            {
                                stick[(line.Length - (++counter))] = int.Parse(xBit);
                            }
                            laser.Insert(0, stick);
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
                    infoReceived = tmpLaser;
                    _min = positions.Min();
                    _max = positions.Max();
                    int counter2 = 0;
                    foreach (LaserRecord l in infoReceived)
                    {
                        double pos = (l.cells[0].CenterX - Min) * -1;
                        l.SetPosition(pos);
                        positions[counter2++] = pos;
                    }
                    inputMatrix.Close();
                    
                    // Marks the matrix complete at the loaded read count.
                    _laserRead = infoReceived.Count;
                    CreateUnsafeData();
                    NonVolatileData.DebugEnabled = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a cell image and its X and Y position grids from three ';'-separated files,
        /// skipping lines with no separator. Every line is reversed, but image lines are also
        /// inserted at the front while X and Y lines are appended, so only the image's line order
        /// flips. Only the exact text "1" counts as set. An image-file failure shows a message box
        /// and rethrows; X and Y file failures propagate without one.
        /// </summary>
        public void ReadFromFile(string pathImg, string pathX, string pathY, out bool[,] mx,out double[,] posX, out double[,] posY)
        {            
            string line;
            string[] data;
            char[] splitChar = new char[] { ';' };

            List<List<bool>> bList = new List<List<bool>>();
            List<List<double>> xList = new List<List<double>>();
            List<List<double>> yList = new List<List<double>>();

            try
            {
                using (StreamReader inputMatrix = new StreamReader(pathImg))
                {
                    while (!inputMatrix.EndOfStream)
                    {
                        List<bool> bData = new List<bool>();
                        line = inputMatrix.ReadLine();                        
                        if(line.Contains(splitChar[0]))
                        {
                            data = line.Split(
                                       splitChar,
                                       StringSplitOptions.RemoveEmptyEntries);
                            for (int i = data.Length - 1; i >= 0; i--)
                            {
                                bData.Add(data[i] == "1");
                            }
                            bList.Insert(0, bData);                                                    
                        }
                    }
                    inputMatrix.Close();                    
                }
            }
            catch { MessageBox.Show("File non trovato"); throw; }
            CopyToMx(bList, out mx);

            using (StreamReader inputMatrix = new StreamReader(pathX))
            {
                while (!inputMatrix.EndOfStream)
                {
                    List<double> xData = new List<double>();
                    line = inputMatrix.ReadLine();                    
                    if (line.Contains(splitChar[0]))
                    {
                        data = line.Split(
                                   splitChar,
                                   StringSplitOptions.RemoveEmptyEntries);
                        for (int i = data.Length - 1; i >= 0; i--)
                        {
                            xData.Add(double.Parse(data[i]));
                        }
                        xList.Add(xData);
                    }
                }
                inputMatrix.Close();              
            }
            CopyToMx(xList, out posX);

            using (StreamReader inputMatrix = new StreamReader(pathY))
            {
                while (!inputMatrix.EndOfStream)
                {
                    List<double> yData = new List<double>();
                    line = inputMatrix.ReadLine();
                    if (line.Contains(splitChar[0]))
                    {
                        data = line.Split(
                                   splitChar,
                                   StringSplitOptions.RemoveEmptyEntries);
                        for (int i = data.Length - 1; i >= 0; i--)
                        {
                            yData.Add(double.Parse(data[i]));
                        }
                        yList.Add(yData);
                    }
                }
                inputMatrix.Close();
            }
            CopyToMx(yList, out posY);
        }

        /// <summary>
        /// Transposes the rows into info, cell index first and read index second, and copies each
        /// read's position into a new positions array. Sizes come from the first record, so all
        /// records must be that long. With no records it returns, leaving info and positions as
        /// they were.
        /// </summary>
        private void CreateUnsafeData()
        {
            if (infoReceived.Count == 0)
                return;
            int hCells = 0, nLaser = 0;

            info = new BinaryMatrix(infoReceived[0].cells.Count, infoReceived.Count);
            positions = new double[infoReceived.Count];

            foreach (LaserRecord l in infoReceived)
            {
                hCells = 0;                
                positions[nLaser] = l.Position;
                foreach (SingleCell sc in l.cells)
                {
                    info[hCells++, nLaser] = sc.Value;
                }
                nLaser++;
            }
        }

        /// <summary>
        /// Word k bit i becomes cell 32·k + i (second word's bit 3 is cell 35). Cells are numbered
        /// with the row index this record will take, and the position is set after all cells exist
        /// so each receives it.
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
                        new SingleCell(infoReceived.Count,hCounter
                        , (BitUtils.IsBitSetInt32(reading, i))));
                        
                    hCounter++;
                }
            }
            result.SetPosition(position);
            return result;
        }

        /// <summary>
        /// These calls pass straight to info, which must first be built by a completed
        /// AddNextFrame, the CSV ReadFromFile or AddImageMatrix.
        /// </summary>
        internal void ResetPixel(int rowIndex, int colIndex)
        {
            info.Reset(rowIndex, colIndex);
        }

        internal void SetPixel(int rowIndex, int colIndex)
        {
            info.Set(rowIndex, colIndex);
        }

        internal void Invert()
        {
            info.Invert();
        }

        internal void ResetBoundary()
        {
            info.ResetBoundary();         
        }

        internal void FillIfNear(int rowIndex, int columnIndex)
        {
            info.FillIfNear(rowIndex, columnIndex);
        }

        internal void GetVerticalContinousCells(int nRow, int nCol, int maxContinuos, out int min, out int max)
        {
            info.GetVerticalContinousCells(nRow, nCol, maxContinuos, out min, out max);
        }

        internal void GetHorizontalContinousCells(int nRow, int nCol, int maxContinuos, out int min, out int max)
        {
            info.GetHorizontalContinousCells(nRow, nCol, maxContinuos, out min, out max);
        }
    }
}
