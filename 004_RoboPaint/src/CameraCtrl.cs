/*
 * Takes a before and an after photo through the native camera functions, has the image processor
 * compare them into a cell matrix with X and Y position matrices, and passes these to the
 * TrueShapeOptimizer, from which CompileTrueShape builds the PLC record list out of the loaded
 * program's edge and surface records. The main form calls the interface methods:
 * ManageIntrestingSignals sets the machine side, the Take methods shoot, RequestListRowInfo loads,
 * CompileTrueShape compiles, and LockForStart and UnockFromStart bracket production while DrawPlot
 * traces axis positions. Work-area, origin and jig coordinates sit in the shared static
 * CameraValues, and images pass between steps as fixed files in the CAMERADATA folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.ImageProcessing;
using RalneVo.Synoptic.v2;

namespace RoboPaint
{
    /// <summary>
    /// Control per la gestione del programma Camera.
    /// </summary>
    public class CameraCtrl : UserControl, ExecutionCtrlInterface
    {
        #region Import

        /// <summary>
        /// The constructor calls this first with the Camera32bit folder under the bin directory.
        /// P/Invoke resolves a native library only at the first call into it, so the camera library
        /// imported below is then searched for in that folder.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// The constructor treats a return of 0 as the only sign of a working camera and sets
        /// _connected from it. The argument is the stored camera setting number, which a long press
        /// on the before-shot button lets the operator change.
        /// </summary>
        [DllImport("RalneVo.PrinefenCamera.dll", SetLastError = true)]
        public static extern int InitCamera(int param);

        /// <summary>
        /// Both shot handlers call this in a polling loop with 20000 as the argument. They judge
        /// success not by the return value but by whether the shot file at _imgShotPath exists
        /// afterwards.
        /// </summary>
        [DllImport("RalneVo.PrinefenCamera.dll", SetLastError = true)]
        public static extern int ShotImage(int cameraTimeout);

        [DllImport("RalneVo.PrinefenCamera.dll", SetLastError = true)]
        public static extern int CloseCamera(int param);

        [DllImport("RalneVo.PrinefenCamera.dll", SetLastError = true)]
        public static extern int SetColorParameters(
             int Enable, int AdjustmentSaturationRaw, int Selector);

        /// <summary>
        /// The constructor passes 1 as Enable, then the six stored saturation values in the order
        /// red, yellow, green, cyan, blue, magenta.
        /// </summary>
        [DllImport("RalneVo.PrinefenCamera.dll", SetLastError = true)]
        public static extern int SetAllColorParameters(
          int Enable,
          int AdjustmentSaturationRaw_R, int AdjustmentSaturationRaw_Y, int AdjustmentSaturationRaw_G,
           int AdjustmentSaturationRaw_C, int AdjustmentSaturationRaw_B, int AdjustmentSaturationRaw_M);


        [DllImport("RalneVo.PrinefenCamera.dll", SetLastError = true)]
        public static extern int SetLightSourceSelector(int enumValue);

        #endregion Import

        #region Fields

        /// <summary>
        /// Translated captions of the view and shot buttons. ApplyMessages fills them at the same
        /// moment it sets the button texts.
        /// </summary>
        private string _lblPhotoBefore = String.Empty;
        private string _lblPhotoAfter = String.Empty;
        private string _lblPhotoCompared = String.Empty;
        private string _lblSimulation = String.Empty;
        private string _lblBefore = String.Empty;
        private string _lblAfter = String.Empty;
        /// <summary>
        /// _actualLoaded holds the program of the row being executed or compiled, and each
        /// LoadProgram(plr, ...) call replaces it. _loadedToSave holds row 0's program, reopened
        /// only so that SaveAssembledFiles can write it beside a photo program.
        /// </summary>
        private PaintPlan _actualLoaded;
        private PaintPlan _loadedToSave;
        /// <summary>
        /// The before-shot button stamps this on mouse down. Mouse up compares it with the current
        /// time to tell a press of more than 3 seconds (camera setting number) from a normal shot.
        /// </summary>
        private DateTime _longPressTimer;
        private PrinefenLanguage _lang;
        private PaintListRow _defaultRow = new PaintListRow();
        /// <summary>
        /// _actualRow is the row object that table edits and the file dialogs write into.
        /// _defaultRow is the template that GetTableRow uses for the grid cells and whose clone
        /// becomes each newly opened row.
        /// </summary>
        private PaintListRow _actualRow = new PaintListRow();
        /// <summary>
        /// OpenShape and OpenShapeLinkedToPhoto each recreate this list with one row while clearing
        /// listTable to one row. List and grid therefore share indices, and the delete handler
        /// removes the same index from both.
        /// </summary>
        internal PaintList _list;
        private NumericKeyBoard nkb = new RalneVo.ClassLibraries.NumericKeyBoard();
        private TrueShapeOptimizer _TSOpt;
        private SelectDoorWindow _selType = new SelectDoorWindow();
        private AnglesExecMethod _angleExecMethod = new AnglesExecMethod();
        private CameraCrtl_Settings _cameraCtrlSettings = new CameraCrtl_Settings();
        /// <summary>
        /// TofdCam is used as the open dialog and TsfdCam as the save dialog. Their filters and
        /// start folders are reassigned before each use.
        /// </summary>
        private TouchFileOpenSave TofdCam = new TouchFileOpenSave();
        private TouchFileOpenSave TsfdCam = new TouchFileOpenSave();

        // Percorsi
        private string _dirPath = RalneVo.ClassLibraries.PrinefenIni.GetDirSystem().ToUpperInvariant() + @"CAMERADATA\";
        /// <summary>
        /// Source images share the CAMERADATA folder under the system directory: one after shot,
        /// one before shot per machine side (B_A for side 0, B_B for side 1), and the comparison
        /// result C_CAMERA. Many methods test File.Exists on these paths to decide which views and
        /// steps are possible.
        /// </summary>
        private string _imgAfterPath = System.IO.Path.GetFullPath(RalneVo.ClassLibraries.PrinefenIni.GetDirSystem().ToUpperInvariant() + @"\CAMERADATA\A_CAMERA.BMP");
        private string _imgABeforePath = System.IO.Path.GetFullPath(RalneVo.ClassLibraries.PrinefenIni.GetDirSystem().ToUpperInvariant() + @"\CAMERADATA\B_A_CAMERA.BMP");
        private string _imgBBeforePath = System.IO.Path.GetFullPath(RalneVo.ClassLibraries.PrinefenIni.GetDirSystem().ToUpperInvariant() + @"\CAMERADATA\B_B_CAMERA.BMP");
        private string _imgResultPath = System.IO.Path.GetFullPath(RalneVo.ClassLibraries.PrinefenIni.GetDirSystem().ToUpperInvariant() + @"\CAMERADATA\C_CAMERA.BMP");
        /// <summary>
        /// After ShotImage, the appearance of this file marks a finished shot. CopyShotTo copies it
        /// to its destination and then deletes it, so the next polling loop waits for a new file
        /// instead of reusing an old one.
        /// </summary>
        private string _imgShotPath = RalneVo.ClassLibraries.PrinefenIni.GetDirSystem().ToUpperInvariant() + @"\CAMERADATA\SHOT.BMP";
        // Traduzioni
        private string _errShotMissing = "BTN_TEST1";
        private string _newSettingsValTitle= "BTN_TEST2";
        private string _cameraError = "BTN_TEST3";
        private string _cameraNC = "BTN_TEST4";
        private string _cameraInitErr = "BTN_TEST5";
        private string _cameraPhotoInProgress = "BTN_TEST6";
        private string _cameraPhotoProgramErr = "BTN_TEST7";
        private string _unexistingError = "BTN_TEST8";
        private string _profileNotProcessed = "BTN_TEST9";
        private string _profileNoShapeLinked = "BTN_TEST10";
        private string _profileAskToReplace = "BTN_TEST11";
        // Matrici
        private Pen _rectAreaPen = new Pen(new SolidBrush(Color.Red), 3);
        private Pen _crossPen = new Pen(new SolidBrush(Color.Blue), 0.5f);
        private Pen _originPen = new Pen(new SolidBrush(Color.Yellow), 2);
        private Pen _simulationGraph = new Pen(Color.Red, 0.5f);
        /// <summary>
        /// _imgSize is the size of the bitmap last shown from a source photo. Together with the
        /// picture box size it gives _scaleFactor and the centering offsets that
        /// FromImageToPictureBox applies.
        /// </summary>
        private Size _imgSize;
        private float _scaleFactorX;
        private float _scaleFactorY;
        private float _scaleFactor;
        private int _OffsetX;
        private int _OffsetY;

        /// <summary>
        /// btnShotAfter_Click sets this to RGB_3d before each comparison and copies it into the
        /// image processor.
        /// </summary>
        private ColorCompareType _CCtype;

        // punti traslati nella picturebox
        private Point _topLeftPixel_pic = new Point();
        /// <summary>
        /// Overlay points already mapped into picture-box coordinates by UpdateImagesData and drawn
        /// by the Paint handler. Only X matters for the two vertical jig points and only Y for the
        /// two horizontal ones.
        /// </summary>
        private Point _bottomRightPixel_pic = new Point();
        private Point _origin_pic = new Point();

        private Point _jigvrt1_pic = new Point();
        private Point _jigvrt2_pic = new Point();
        private Point _jighor1_pic = new Point();
        private Point _jighor2_pic = new Point();

        /// <summary>
        /// Shared image processor. Several methods set its DeltaPixel, Resolution, flood-fill grid,
        /// thresholds and jig lists before CompareTwoImagesUnSafe. DeltaPixel also scales the
        /// compare-view overlay and the simulation trace.
        /// </summary>
        private ImageProc _ip = new ImageProc();
        /// <summary>
        /// True only when InitCamera returned 0. Otherwise both shot handlers show the
        /// not-connected message and stop.
        /// </summary>
        private bool _connected = false;
        /// <summary>
        /// Outputs of the last image comparison or of a reopened photo program, handed to
        /// _TSOpt.ProcessImage. They stay null until one of those has run.
        /// </summary>
        private bool[,] _matrix = null;
        private double[,] _xPositions = null;
        private double[,] _yPositions = null;

        /// <summary>
        /// Set during production by LockForStart and exposed as CompiledFromCameraSystem. While it
        /// is true, the Paint handler draws no overlay.
        /// </summary>
        private bool _debugImgDuringExec = false;
        /// <summary>
        /// Tells CompileTrueShape that _TSOpt already holds the processed image for the current
        /// piece, so no new after shot is taken. New shots, program opens, a back-side compile and
        /// the end of a piece clear it.
        /// </summary>
        private bool _actualCompiled = false;
        /// <summary>
        /// Either 0 or 1, set from signals 19 and 18 in ManageIntrestingSignals. It selects the
        /// before image, the horizontal jig pair and the flood-fill grid of that side.
        /// </summary>
        private int _actualMachineSide = 0;
        /// <summary>
        /// Makes only the first ManageIntrestingSignals call restore the before view and load the
        /// stored images.
        /// </summary>
        private bool _IpcStarted = false;

        // Overload
        private string _colInd = string.Empty;
        private string _colType = string.Empty;
        private string _colName = string.Empty;
        private string _colWidth = string.Empty;
        private string _colHeight = string.Empty;
        private string _colExecuted = string.Empty;
        private string _colRepetitions = string.Empty;
        private string _colEdit = string.Empty;
        private string _colStart = string.Empty;

        // Debug
        private Image currentGraph;
        /// <summary>
        /// Previous simulation point in graph pixels, so that DrawPlot can join each new axis
        /// position to the last one.
        /// </summary>
        private float lastPointX;
        private float lastPointY;
        private double _machineXOrigin;
        /// <summary>
        /// Shift+Ctrl on the after-shot button toggles this flag. While it is set, the after
        /// handler compares the existing after image without shooting, and CompileTrueShape keeps
        /// the shot images instead of deleting them.
        /// </summary>
        private bool _debugMode = false;
        /// <summary>
        /// Stays false until DrawPlot receives its first position. UnockFromStart resets it, so a
        /// new run does not draw a line from the previous run's last point.
        /// </summary>
        private bool _simulStart = false;
        private float _simulOfsX;
        private float _simulOfsY;
        /// <summary>
        /// Temporary files for the matrix, X and Y sections split out of a photo program by
        /// ProgramCsvSplit. ClearTmpFiles deletes them once they have been read back.
        /// </summary>
        private string _tempMatrix = EditorCtrl.PrgDirectoryPhoto + @"\tempMatrix";
        private string _tempPosX = EditorCtrl.PrgDirectoryPhoto + @"\tempPosX";
        private string _tempPosY = EditorCtrl.PrgDirectoryPhoto + @"\tempPosY";

        // Assi
        private double[,] _axisLimits = new double[7, 2];
        /// <summary>
        /// Ratios between displayed and source sizes of the last source photo, set in
        /// ResizeAndDisplayImage. CameraValues coordinates are multiplied by them to reach the
        /// picture box and divided by them to reach the source image.
        /// </summary>
        private double _imgRatioWidth;
        private double _imgRatioHeight;
        /// <summary>
        /// _imgCutWidth and _imgCutHeight are the centering margins around the displayed photo, in
        /// source pixels. _pbImgCutWidth and _pbImgCutHeight are the same margins in picture-box
        /// pixels.
        /// </summary>
        private int _imgCutWidth;
        private int _imgCutHeight;
        private int _pbImgCutWidth;
        private int _pbImgCutHeight;

        #endregion Fields

        #region Property

        /// <summary>
        /// E' la larghezza del taglio effettuato sull'immagine.
        /// </summary>
        public int ImgCutWidth { get => _imgCutWidth; set => _imgCutWidth = value; }

        /// <summary>
        /// E' l'altezza del taglio effettuato sull'immagine.
        /// </summary>
        public int ImgCutHeight { get => _imgCutHeight; set => _imgCutHeight = value; }

        /// <summary>
        /// E' il rapporto effettuato sulla larghezza dell'immagine durante la compilazione.
        /// </summary>
        public double ImgRatioWidth { get => _imgRatioWidth; set => _imgRatioWidth = value; }

        /// <summary>
        /// E' il rapporto effettuato sull'altezza dell'immagine durante la compilazione.
        /// </summary>
        public double ImgRatioHeight { get => _imgRatioHeight; set => _imgRatioHeight = value; }

        /// <summary>
        /// Property utilizzata per dichiarare il valore dell'origine della macchina sull'asse X.
        /// </summary>
        public double MachineXOrigin { get => _machineXOrigin; set => _machineXOrigin = value; }

        /// <summary>
        /// E' il flag che indica se compilazione effettuata dalla camera di sistema.
        /// </summary>
        public bool CompiledFromCameraSystem { get => _debugImgDuringExec; set => _debugImgDuringExec = value; }

        public TrueShapeOptimizer TrueShapeOptimizer { get => _TSOpt; }




        /// <summary>
        /// Property per la gestione delle traduzioni.
        /// </summary>
        public PrinefenLanguage Lang
        {
            get
            {
                return _lang;
            }
            set
            {
                _lang = value;
                // Assigning a language runs ApplyMessages straight away, so captions and headers
                // change the moment Lang is set.
                ApplyMessages();
            }
        }

        /// <summary>
        /// Ritorna la matrice booleana delle posizioni fisiche dei punti da eseguire.
        /// </summary>
        public bool[,] Matrix { get => _matrix; }

        /// <summary>
        /// Ritorna la matrice delle coordinate sull'asse X delle posizioni da eseguire.
        /// </summary>
        public double[,] XPositions { get => _xPositions; }

        /// <summary>
        /// Ritorna la matrice delle coordinate sull'asse Y delle posizioni da eseguire.
        /// </summary>
        public double[,] YPositions { get => _yPositions; }

        #endregion Property

        #region Metodi

        /// <summary>
        /// Costruttore della Form.
        /// </summary>
        public CameraCtrl()
        {
            // The DLL folder is set before the enabled check, so it is in place even when the
            // camera system is off.
            SetDllDirectory(RalneVo.ClassLibraries.PrinefenIni.GetDirBin() + @"Camera32bit");

            // With the camera system disabled the constructor stops here, before
            // InitializeComponent. The child controls are not built, the camera is not opened, and
            // _TSOpt is not created.
            if (!NonVolatileData.CameraSystemEnabled)
                return;

            InitializeComponent();

            TofdCam.TypeOpen = true;
            TofdCam.Filter = "All Files (*.*)|*.*";
            TsfdCam.TypeOpen = false;
            TsfdCam.Filter = "All Files (*.*)|*.*";

            // Momentaneo perchè questi valori possono non essere injetati
            if (NonVolatileData.FF_GridX_B == 0)
            {
                // A grid count of 0 is replaced by 10. These counts become the processor's auto
                // flood-fill divisions in ManageIntrestingSignals and are used as
                // divisors-plus-one in the Paint handler.
                NonVolatileData.FF_GridX_B = 10;
            }
            if (NonVolatileData.FF_GridY_B == 0)
            {
                NonVolatileData.FF_GridY_B = 10;
            }

            if (NonVolatileData.FF_GridX_A == 0)
            {
                NonVolatileData.FF_GridX_A = 10;
            }
            if (NonVolatileData.FF_GridY_A == 0)
            {
                NonVolatileData.FF_GridY_A = 10;
            }

            if (NonVolatileData.FF_GridX_B == 0)
            {
                NonVolatileData.FF_GridX_B = 10;
            }
            if (NonVolatileData.FF_GridY_B == 0)
            {
                NonVolatileData.FF_GridY_B = 10;
            }

            if (NonVolatileData.FF_GridX_A == 0)
            {
                NonVolatileData.FF_GridX_A = 10;
            }
            if (NonVolatileData.FF_GridY_A == 0)
            {
                NonVolatileData.FF_GridY_A = 10;
            }

            // Removing an old exception.txt before InitCamera means that ShowError, called from
            // ApplyMessages, reports only a file present after this start.
            if (System.IO.File.Exists(_dirPath + "exception.txt"))
            {
                System.IO.File.Delete(_dirPath + "exception.txt");
            }

            // The folder must exist before any shot is copied into it or any comparison result is
            // written there.
            if (!System.IO.Directory.Exists(_dirPath))
            {
                System.IO.Directory.CreateDirectory(_dirPath);
            }

            _connected = false;

            // A nonzero result leaves _connected false. The control still builds, but both shot
            // handlers refuse to shoot.
            if (InitCamera(NonVolatileData.CameraSettingNumber) == 0)
            {
                _connected = true;
            }

            // The color parameters are sent whether or not InitCamera succeeded.
            SetAllColorParameters(
                1, 
                NonVolatileData.SatRed, NonVolatileData.SatYellow, NonVolatileData.SatGreen,
                NonVolatileData.SatCyan, NonVolatileData.SatBlue, NonVolatileData.SatMagenta);

            CameraValues.InitCameraSettings();

            _TSOpt = new TrueShapeOptimizer(RalneVo.ClassLibraries.PrinefenIni.GetDirSystem() + @"JMFGlobal.dll");
            // Lets the settings dialog request that the overlay be recomputed and redrawn when its
            // values change.
            _cameraCtrlSettings.UpdatePicRequestEv += CCSetting_PicUpdateRequest;


        }

        /// <summary>
        /// Questo metodo permette la lettura del programma e la creazione della
        /// lista di elaborazione dati.
        /// </summary>
        /// <param name="plr">La riga della tabella.</param>
        /// <param name="framesFront">Il numero di frames di programma del fronte.</param>
        /// <param name="framesBack">Il numero di frames di programma del retro.</param>
        /// <returns></returns>
        private bool LoadProgram(PaintListRow plr, ref int framesFront, ref int framesBack)
        {
            // Loads the row's program into _actualLoaded, takes the piece type from the row, and
            // returns the raw front and back record counts. Any exception, including one from
            // Open, turns into false. _actualLoaded has already been replaced by then.
            try
            {
                _actualLoaded = new PaintPlan();

                bool result = _actualLoaded.Open(plr.ProgramName);

                // The type comes from the table row, so a photo row stays TypePiece.Photo here.
                // CompileTrueShape and UnockFromStart branch on this value.
                _actualLoaded.Type = plr.Type;
                // These are record counts. RequestListRowInfo overwrites them with counts of
                // 20-record frames.
                framesBack = _actualLoaded.ProgramBack.Count;
                framesFront = _actualLoaded.ProgramFront.Count;

                _angleExecMethod.ValuesAssignment(_actualLoaded);

                return result;
            }
            catch
            {
                return false;
            }
        }

        private bool LoadProgram()
        {
            // Reopens row 0's program into _loadedToSave for SaveAssembledFiles. Returns false
            // with an empty table or when opening throws.
            if (listTable.RowCount <= 0)
                return false;

            PaintListRow plr = _list.GetLine(0);

            try
            {
                _loadedToSave = new PaintPlan();
                return _loadedToSave.Open(plr.ProgramName);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo di copia dell'immagine scattata.
        /// </summary>
        /// <param name="destinationFile"></param>
        private void CopyShotTo(string destinationFile)
        {
            try
            {
                // The old destination is removed first because File.Copy without overwrite throws
                // on an existing file. If no shot file exists, nothing is copied and the
                // destination is left deleted.
                if (System.IO.File.Exists(destinationFile))
                    System.IO.File.Delete(destinationFile);
                if (System.IO.File.Exists(_imgShotPath))
                {
                    System.IO.File.Copy(_imgShotPath, destinationFile);
                    // Deleting the shot makes the next polling loop in a shot handler wait for a
                    // newly written file.
                    System.IO.File.Delete(_imgShotPath);
                }
            }
            catch (Exception)
            {
                // A failing copy or delete is shown to the operator instead of propagating to the
                // caller.
                MessageBox.Show(_lang.GetMessage(_cameraPhotoInProgress), _lang.GetMessage(_cameraError), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Metodo per la gestione di apertura del file di eccezioni.
        /// </summary>
        /// <param name="title"></param>
        private void ShowError(string title)
        {
            // Shows the given title and only the first line of exception.txt. It does nothing when
            // the file is absent.
            if (System.IO.File.Exists(_dirPath + @"exception.txt"))
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(_dirPath + @"exception.txt"))
                {
                    string text = sr.ReadLine();
                    sr.Close();

                    MessageBox.Show(title + "\r\n" + text);
                }
            }
        }

        /// <summary>
        /// Metodo per la traslazione dei punti dall'immagine alla picturebox.
        /// </summary>
        /// <param name="pntX"></param>
        /// <param name="pntY"></param>
        /// <returns></returns>
        private Point FromImageToPictureBox(int pntX, int pntY) // verificata ok
        {
            // Divides by the common scale factor and adds the centering offsets. For example,
            // point (200, 100) with _scaleFactor 2 and offsets (10, 5) gives (110, 55). The int
            // casts truncate toward zero.
            return new Point((int)(pntX / _scaleFactor) + _OffsetX, (int)(pntY / _scaleFactor) + _OffsetY);

        }

        /// <summary>
        /// Metodo per la traslazione dei punti dall'immagine alla picturebox con scaling_factors e offsets passati.
        /// </summary>
        /// <param name="pnt"></param>
        /// <param name="ofsX"></param>
        /// <param name="ofsY"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        private Point FromImageToPictureBox(Point pnt, int ofsX, int ofsY, float scale) // verificata ok
        {
            // Same mapping as above, but with a caller-supplied scale and offsets. The Paint
            // handler passes scale times DeltaPixel so that points stored in image pixels land on
            // the cell-based grid.
            return new Point((int)(pnt.X / scale) + ofsX, (int)(pnt.Y / scale) + ofsY);

        }


        /// <summary>
        /// Metodo utilizzato per la visualizzazzione delle immagini nella picturebox in modalità di visualizzazione scatto after o scatto before.
        /// </summary>
        private void LoadImages()
        {
            // Shows the after image if that view is checked, then the before image of the current
            // side if that view is checked. Each ShowPhotoImage call also refreshes scaling and
            // overlay.
            if (System.IO.File.Exists(_imgAfterPath) && btnShowAfter.Checked)
            {
                using (Image after = Image.FromFile(_imgAfterPath))
                {
                    ShowPhotoImage(_imgAfterPath);
                }
            }
            if (System.IO.File.Exists(_imgABeforePath) || System.IO.File.Exists(_imgBBeforePath))
            {
                if (btnShowBefore.Checked)
                {
                    if (_actualMachineSide == 0)
                    {
                        using (Image after = Image.FromFile(_imgABeforePath))
                        {
                            ShowPhotoImage(_imgABeforePath);
                        }
                    }
                    else if (_actualMachineSide == 1)
                    {
                        using (Image after = Image.FromFile(_imgBBeforePath))
                        {
                            ShowPhotoImage(_imgBBeforePath);
                        }
                    }


                }
            }
            // The stale comparison result is deleted, so the compare view has nothing to show
            // until the next after shot or photo program open recreates it.
            if (System.IO.File.Exists(_imgResultPath))
            {
                System.IO.File.Delete(_imgResultPath);
            }
        }

        /// <summary>
        /// Questo metodo calcola, le posizioni (X,Y) fisiche dei punti della pictureboc e li ingloba nelle classi dei poiunti raspberry.
        /// </summary>
        private void CalcPicToReality()
        {
            // The larger of the two ratios makes the image fit both dimensions, and the offsets
            // center it. Because ShowPhotoImage takes _imgSize from a bitmap built at the box's
            // own size, the result is 1 with zero offsets unless the box was resized meanwhile.
            // For example, image 801x401 in a box 1602x401 gives scale max(0.5, 1) = 1 and offsetX
            // (1602-801)/2 = 400.
            _scaleFactorX = (float)_imgSize.Width / (float)pbCameraPreview.Width;
            _scaleFactorY = (float)_imgSize.Height / (float)pbCameraPreview.Height;
            _scaleFactor = Math.Max(_scaleFactorX, _scaleFactorY);
            _OffsetX = (int)((pbCameraPreview.Width - _imgSize.Width / _scaleFactor) / 2);
            _OffsetY = (int)((pbCameraPreview.Height - _imgSize.Height / _scaleFactor) / 2);

            // The settings dialog gets the same factor and offsets so that its click handling maps
            // points the way this control draws them.
            _cameraCtrlSettings.Scaling_Factor = _scaleFactor;
            _cameraCtrlSettings.Scaling_OffsetX = _OffsetX;
            _cameraCtrlSettings.Scaling_OffsetY = _OffsetY;
        }

        /// <summary>
        /// Metodo utilizzato per il disegno di una croce.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        private void DrawCross(Graphics graphics, int posX, int posY)
        {
            // Draws a small 3x3-pixel X centered on the point.
            graphics.DrawLine(_crossPen, posX - 1, posY - 1, posX + 1, posY + 1);
            graphics.DrawLine(_crossPen, posX - 1, posY + 1, posX + 1, posY - 1);
        }

        /// <summary>
        /// Metodo utilizzato per il disegno dell'origine.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="pen"></param>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        private void DrawOrigin(Graphics graphics, Pen pen, int posX, int posY)
        {
            // Draws a plus sign with arms 10 pixels long each way, 21 pixels across.
            graphics.DrawLine(pen, posX, posY - 10, posX, posY + 10);
            graphics.DrawLine(pen, posX - 10, posY, posX + 10, posY);
        }

        /// <summary>
        /// Metodo utilizzato per l'aggiornamento delle variabili a ogni aggiornamento dell'immagine.
        /// </summary>
        private void UpdateImagesData()
        {
            // This one-shot conversion maps stored coordinates from source-image pixels to
            // picture-box pixels: multiply by the display ratio, then add the box margin. The flag
            // is cleared first, so a later refresh cannot scale the same values twice. For
            // example, X = 350 with ratio 0.4 and margin 0 becomes 140.
            if (NonVolatileData.ExecutePointsConversion)
            {
                NonVolatileData.ExecutePointsConversion = false;

                CameraValues.OriginX = (int)(CameraValues.OriginX * ImgRatioWidth) + _pbImgCutWidth;
                CameraValues.OriginY = (int)(CameraValues.OriginY * ImgRatioHeight) + _pbImgCutHeight;

                CameraValues.TLPixelX = (int)(CameraValues.TLPixelX * ImgRatioWidth) + _pbImgCutWidth;
                CameraValues.TLPixelY = (int)(CameraValues.TLPixelY * ImgRatioHeight) + _pbImgCutHeight;
                CameraValues.BRPixelX = (int)(CameraValues.BRPixelX * ImgRatioWidth) + _pbImgCutWidth;
                CameraValues.BRPixelY = (int)(CameraValues.BRPixelY * ImgRatioHeight) + _pbImgCutHeight;
            }

            // Aggiustamenti
            if (CameraValues.TLPixelX < 0)
                CameraValues.TLPixelX = 0;

            if (CameraValues.TLPixelY < 0)
                CameraValues.TLPixelY = 0;

            if (CameraValues.BRPixelX < 0)
                CameraValues.BRPixelX = 0;

            if (CameraValues.BRPixelY < 0)
                CameraValues.BRPixelY = 0;

            if (CameraValues.OriginX < 0)
                CameraValues.OriginX = 0;

            if (CameraValues.OriginY < 0)
                CameraValues.OriginY = 0;

            if (CameraValues.JigXPosVrt[0] < 0)
                CameraValues.JigXPosVrt[0] = 0;

            if (CameraValues.JigXPosVrt[1] < 0)
                CameraValues.JigXPosVrt[1] = 0;

            if (CameraValues.JigYPosHor[0] < 0)
                CameraValues.JigYPosHor[0] = 0;

            if (CameraValues.JigYPosHor[1] < 0)
                CameraValues.JigYPosHor[1] = 0;

            if (CameraValues.JigYPosHor[2] < 0)
                CameraValues.JigYPosHor[2] = 0;

            if (CameraValues.JigYPosHor[3] < 0)
                CameraValues.JigYPosHor[3] = 0;

            // The rectangle and the jig pairs are forced into order after clamping. A top-left
            // past bottom-right collapses to an empty rectangle, which the Paint handler then
            // skips, and the second jig line of each pair never lies before the first.
            if (CameraValues.TLPixelX > CameraValues.BRPixelX)
                CameraValues.TLPixelX = CameraValues.BRPixelX;

            if (CameraValues.TLPixelY > CameraValues.BRPixelY)
                CameraValues.TLPixelY = CameraValues.BRPixelY;

            if (CameraValues.JigXPosVrt[1] < CameraValues.JigXPosVrt[0])
                CameraValues.JigXPosVrt[1] = CameraValues.JigXPosVrt[0];

            if (CameraValues.JigYPosHor[1] < CameraValues.JigYPosHor[0])
                CameraValues.JigYPosHor[1] = CameraValues.JigYPosHor[0];

            if (CameraValues.JigYPosHor[3] < CameraValues.JigYPosHor[2])
                CameraValues.JigYPosHor[3] = CameraValues.JigYPosHor[2];


            // Vertical jig lines use only X and horizontal ones only Y, so the other coordinate is
            // passed as 0.
            _topLeftPixel_pic = FromImageToPictureBox(CameraValues.TLPixelX, CameraValues.TLPixelY);
            _bottomRightPixel_pic = FromImageToPictureBox(CameraValues.BRPixelX, CameraValues.BRPixelY);
            _origin_pic = FromImageToPictureBox(CameraValues.OriginX, CameraValues.OriginY);
            _jigvrt1_pic = FromImageToPictureBox(CameraValues.JigXPosVrt[0], 0);
            _jigvrt2_pic = FromImageToPictureBox(CameraValues.JigXPosVrt[1], 0);

            // Horizontal jig values 0 and 1 belong to side 0, values 2 and 3 to side 1. Only the
            // current side's pair is drawn.
            if (_actualMachineSide == 0)
            {
                _jighor1_pic = FromImageToPictureBox(0, CameraValues.JigYPosHor[0]);
                _jighor2_pic = FromImageToPictureBox(0, CameraValues.JigYPosHor[1]);
            }
            else if (_actualMachineSide == 1)
            {
                _jighor1_pic = FromImageToPictureBox(0, CameraValues.JigYPosHor[2]);
                _jighor2_pic = FromImageToPictureBox(0, CameraValues.JigYPosHor[3]);
            }

            // Refresh repaints synchronously, so the Paint handler draws the new overlay
            // immediately.
            pbCameraPreview.Refresh();

        }

        /// <summary>
        /// Metodo di visualizzazione delle immagini passate.
        /// </summary>
        /// <param name="fileToDisplay"></param>
        private void ShowPhotoImage(string fileToDisplay) // verificata ok
        {
            // The image is built from a read-only stream, and the stream is closed only after
            // ResizeAndDisplayImage has drawn it into a new bitmap. The box therefore never keeps
            // a reference to the file-backed image.
            System.IO.FileStream fs = new System.IO.FileStream(fileToDisplay, System.IO.FileMode.Open, System.IO.FileAccess.Read);

            // Normal size mode is used because the bitmap is already built at the box's size and
            // needs no further scaling.
            pbCameraPreview.SizeMode = PictureBoxSizeMode.Normal;

            ResizeAndDisplayImage(Image.FromStream(fs), fileToDisplay);

            // Only the three source photos update _imgSize and the scaling. The result image
            // reuses the values of the last source photo, so overlay coordinates stay in one frame
            // of reference.
            if (fileToDisplay == _imgAfterPath || fileToDisplay == _imgABeforePath || fileToDisplay == _imgBBeforePath)
            {
                _imgSize = pbCameraPreview.Image.Size;
                CalcPicToReality();
            }
            UpdateImagesData();

            fs.Close();
        }

        /// <summary>
        /// Metodo utilizzato per la visualizzazzione delle immagini.
        /// </summary>
        /// <param name="imgToEnlarge"></param>
        /// <param name="fileToDisplay"></param>
        private void ResizeAndDisplayImage(Image imgToEnlarge, string fileToDisplay) // verificata ok
        {
            // Fits the image into the picture box keeping its aspect ratio, centers it on a cyan
            // background, and for source photos records the ratios and margins. For example, a
            // 2000x800 image in an 801x401 box gives xDim 801, yDim (801/2000)*800 = 320, a
            // vertical margin of (401-320)/2 = 40 and a horizontal margin of 0.
            int actualImgWidth = imgToEnlarge.Width;
            int actualImgHeight = imgToEnlarge.Height;

            pbCameraPreview.BackColor = Color.FromArgb(0, 255, 255);

            int xDim;
            int yDim;

            // The fit is chosen by the image's own orientation only. A landscape image always
            // takes the full box width, a portrait image the full box height, and a square image
            // is stretched to the whole box.
            if (actualImgWidth > actualImgHeight)
            {
                xDim = pbCameraPreview.Width;
                yDim = (int)(((double)xDim / (double)actualImgWidth) * actualImgHeight);
            }
            else if (actualImgWidth < actualImgHeight)
            {
                yDim = pbCameraPreview.Height;
                xDim = (int)(((double)yDim / (double)actualImgHeight) * actualImgWidth);
            }
            else
            {
                yDim = pbCameraPreview.Height;
                xDim = pbCameraPreview.Width;
            }

            // By value, leftPos is the vertical margin and topPos the horizontal one. DrawImage
            // below uses topPos as x and leftPos as y, and the _pbImgCut fields receive them by
            // the same pairing.
            int leftPos = (pbCameraPreview.Height - yDim) / 2;
            int topPos = (pbCameraPreview.Width - xDim) / 2;

            _pbImgCutHeight = leftPos;
            _pbImgCutWidth = topPos;

            // A 24-bit bitmap the exact size of the box. The resolution is copied so the drawn
            // image is not rescaled by DPI.
            Bitmap newImg = new Bitmap(pbCameraPreview.Width, pbCameraPreview.Height,
                                          System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            newImg.SetResolution(
                imgToEnlarge.HorizontalResolution, imgToEnlarge.VerticalResolution);

            Graphics grfx = Graphics.FromImage(newImg);
            grfx.Clear(Color.FromArgb(0, 255, 255));
            grfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grfx.DrawImage(imgToEnlarge
                           , new Rectangle(topPos, leftPos, xDim, yDim)
                           , new Rectangle(0, 0, actualImgWidth, actualImgHeight)
                           , GraphicsUnit.Pixel);
            grfx.Dispose();

            pbCameraPreview.Image = newImg;

            // Continuing the 2000x800 example: ImgRatioWidth = 801/2000 = 0.4005, ImgRatioHeight =
            // 320/800 = 0.4, ImgCutWidth = 0 and ImgCutHeight = (int)(40/0.4) = 100 source pixels.
            // btnShotAfter_Click divides by these ratios and subtracts these cuts to get back to
            // source pixels.
            if (fileToDisplay == _imgAfterPath || fileToDisplay == _imgABeforePath || fileToDisplay == _imgBBeforePath)
            {
                ImgRatioWidth = (double)xDim / (double)imgToEnlarge.Width;
                ImgRatioHeight = (double)yDim / (double)imgToEnlarge.Height;
                ImgCutWidth = (int)(topPos / ImgRatioWidth);
                ImgCutHeight = (int)(leftPos / ImgRatioHeight);
            }
        }

        /// <summary>
        /// La variabile passata nel metodo è utilizzata per gestire i parametri della funzione di floodfill.
        /// </summary>
        /// <param name="_ip"></param>
        private void InitFFParameters(ImageProc _ip)
        {
            // Copies the flood-fill mode to the processor and rebuilds its manual seed list from
            // CameraValues. Clearing first keeps points from an earlier comparison out of the
            // list.
            _ip.FloodFillEnable = CameraValues.FloodFillMode;

            _ip.ManualFloodfill.Clear();
            if (CameraValues.ManualFloodPoints.Count != 0)
            {
                for (int i = 0; i < CameraValues.ManualFloodPoints.Count; i++)
                {
                    AggiungiPuntoManuale(CameraValues.ManualFloodPoints[i]);
                }
            }
        }

        /// <summary>
        /// Metodo per l'aggiunta punti manuali utilizzato per la funzione di floodfill.
        /// </summary>
        /// <param name="point"></param>
        private void AggiungiPuntoManuale(Point point)
        {
            // Manual points are stored in image pixels and converted here to cells by integer
            // division by DeltaPixel. A point whose cell X or Y comes out as 0 is not added; for
            // example, with DeltaPixel 4, point (3, 50) becomes (0, 12) and is dropped.
            point = new Point(point.X / _ip.DeltaPixel, point.Y / _ip.DeltaPixel);
            if (point.X != 0 && point.Y != 0)
            {
                _ip.ManualFloodfill.Add(point);
            }
        }

        /// <summary>
        /// Metodo utilizzato per l'applicazione delle traduzioni.
        /// </summary>
        private void ApplyMessages()
        {
            // When message 1 of the language object begins with this prefix, the method returns
            // without changing any text.
            if (_lang.GetMessage(1).StartsWith(@"StrMsg."))
                return;

            _selType.SetMessages(_lang);
            _cameraCtrlSettings.SetMessages(_lang);

            // The current header text is used as the lookup key, and the translation both replaces
            // it and is cached in the matching field.
            ColIndex.HeaderText = _colInd = _lang.GetMessage(ColIndex.HeaderText);
            ColType.HeaderText = _colType = _lang.GetMessage(ColType.HeaderText);
            ColName.HeaderText = _colName = _lang.GetMessage(ColName.HeaderText);
            colWidth.HeaderText = _colWidth = _lang.GetMessage(colWidth.HeaderText);
            colHeight.HeaderText = _colHeight = _lang.GetMessage(colHeight.HeaderText);
            ColExecuted.HeaderText = _colExecuted = _lang.GetMessage(ColExecuted.HeaderText);
            ColRepetitions.HeaderText = _colRepetitions = _lang.GetMessage(ColRepetitions.HeaderText);
            ColEdit.HeaderText = _colEdit = _lang.GetMessage(ColEdit.HeaderText);
            ColSingleStart.HeaderText = _colStart = _lang.GetMessage(ColSingleStart.HeaderText);


            
            _errShotMissing = _lang.GetMessage(_errShotMissing);

            btnShowBefore.Text = _lblPhotoBefore = _lang.GetMessage(btnShowBefore.Text);
            btnShowAfter.Text = _lblPhotoAfter = _lang.GetMessage(btnShowAfter.Text);
            btnShowCompare.Text = _lblPhotoCompared = _lang.GetMessage(btnShowCompare.Text);
            btnShowSimulation.Text = _lblSimulation = _lang.GetMessage(btnShowSimulation.Text);
            btnShotBefore.Text = _lblBefore = _lang.GetMessage(btnShotBefore.Text);
            btnShotAfter.Text = _lblAfter = _lang.GetMessage(btnShotAfter.Text);
            lblPieceColor.Text = _lang.GetMessage(lblPieceColor.Text);

            // Any camera start-up error left in exception.txt is shown once a language is
            // available to translate its title.
            ShowError(_lang.GetMessage(_cameraInitErr));

            // For Russian the header height is fixed at 22 pixels instead of being auto-sized.
            if (_lang.GetLanguageISO() == "RU")
            {
                listTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                listTable.ColumnHeadersHeight = 22;
            }
        }

        /// <summary>
        /// Metodo per l'aggiornamento della riga della tabella a seguito del salvataggio del programma.
        /// </summary>
        /// <param name="plr"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private void UpdateDoorWin(PaintListRow plr, int rowIndex, int colIndex)
        {
            // Reopens a file for an existing row. A photo file goes through
            // ManagePhotoProgramOpen, which rebuilds the list and the table. Any other file
            // replaces the row's program name in place, and the row becomes _actualRow.
            if (_selType.Type == TypePiece.Shape)
            {
                TofdCam.Filter = "All Files (*.*)|*.*";
                TofdCam.InitialDirectory = EditorCtrl.PrgDirectoryShape;
            }
            else if (_selType.Type == TypePiece.Photo)
            {
                TsfdCam.Filter = "Photo programs (*.PH_PRG)|*.PH_PRG";
                TofdCam.InitialDirectory = EditorCtrl.PrgDirectoryPhoto;
            }

            if (TofdCam.ShowDialog() == DialogResult.OK)
            {
                if (!System.IO.File.Exists(TofdCam.FileName))
                {
                    MessageBox.Show(_lang.GetMessage(_unexistingError));
                    return;
                }

                // A photo program needs its matrices, linked shape and result image loaded, so
                // ManagePhotoProgramOpen does all of it and the in-place update below is skipped.
                if(_selType.Type == TypePiece.Photo)
                {
                    ManagePhotoProgramOpen(TofdCam.FileName, plr);
                    return;
                }

                System.IO.FileInfo fname = new System.IO.FileInfo(TofdCam.FileName);
                plr.ProgramName = TofdCam.FileName;

                _list.ModifyAt(plr, rowIndex);

                listTable[colIndex, rowIndex].Value = fname.Name;

                if (_selType.Type == TypePiece.Shape)
                    listTable[1, rowIndex].Value = Properties.Resources.Shape48;
                else if (_selType.Type == TypePiece.Photo)
                {
                    listTable[1, rowIndex].Value = Properties.Resources.Photo_48x48;
                    plr.Type = TypePiece.Photo;
                }

                // The width and height cells of the last row show "1". The real sizes are in the
                // PaintListRow, and SetScannerPieceDImension writes measured values into these
                // cells later.
                listTable.Rows[listTable.Rows.Count - 1].Cells[3].Value = "1";
                listTable.Rows[listTable.Rows.Count - 1].Cells[4].Value = "1";

                _actualRow = plr;

            }
        }

        /// <summary>
        /// E' il Metodo utilizzato per la creazione di riga nella tabella del programma.
        /// </summary>
        /// <param name="plr"></param>
        /// <returns></returns>
        private DataGridViewRow GetTableRow(PaintListRow plr)
        {
            // Builds the nine cells in the grid's column order: index, type icon, name, width,
            // height, executed, repetitions, edit icon, start icon. The row needs at least one
            // ProgramSizes entry. The type icon defaults to the shape image.
            DataGridViewRow row = new DataGridViewRow()
            {
                Cells = 
                    {
                        new DataGridViewTextBoxCell()
                    }
            };
            
            row.Cells[0].Value = plr.LineIndex;
            row.Cells.Add(new DataGridViewImageCell());
            row.Cells[1].Value = Properties.Resources.Shape48;
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[2].Value = plr.ProgramName;
            row.Cells.Add(new DataGridViewTextBoxCell());
            ((DataGridViewTextBoxCell)row.Cells[3]).Style.WrapMode = DataGridViewTriState.True;
            row.Cells[3].Value = plr.ProgramSizes[0].Width.ToString();
            row.Cells.Add(new DataGridViewTextBoxCell());
            ((DataGridViewTextBoxCell)row.Cells[4]).Style.WrapMode = DataGridViewTriState.True;
            row.Cells[4].Value = plr.ProgramSizes[0].Height.ToString();
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[5].Value = (int)plr.Executed;
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells[6].Value = (int)plr.Repetitions;
            row.Cells.Add(new DataGridViewImageCell());
            row.Cells[7].Value = Properties.Resources.Edit48;
            row.Cells.Add(new DataGridViewImageCell());
            row.Cells[8].Value = Properties.Resources.Start48;

            return row;
        }


        /// <summary>
        /// Metodo per gestire aggiornamento immagini a seguito di modifica parametri di visualizzazione dalla camera settings.
        /// </summary>
        private void CCSetting_PicUpdateRequest() {
            UpdateImagesData();
        }

        #endregion Metodi

        #region Metodi Interface 

        /// <summary>
        /// Metodo per l'aggiornamento delle dimensioni del pezzo dalla macchina.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetScannerPieceDImension(double width, double height)
        {
            // Writes into row 0 only, so at least one row must exist. Column 4 is height and
            // column 3 is width.
            listTable[4, 0].Value = height.ToString();
            listTable[3, 0].Value = width.ToString();
        }

        /// <summary>
        /// Rebuilds the simulation background mirrored along X, using the flip offsets.
        /// </summary>
        public void FlipSimulationGrap()
        {
            InitGraphRotated();
        }

        /// <summary>
        /// Metodo utilizzato per la gestione automatica della foto after.
        /// </summary>
        /// <param name="CheckIfAlreadyCompiled"></param>
        public void TakeAfterPhoto(int CheckIfAlreadyCompiled)
        {
            // 0 with an enabled button means shoot and report. 1 means the program is being
            // compiled: if the piece is not yet compiled and not a photo program, it shoots first;
            // in either case it reports and switches to the simulation view. Any other
            // combination, or an exception, reports that no photo was taken.
            try
            {
                if (CheckIfAlreadyCompiled == 0 && btnShotAfter.Enabled)
                {
                    // Scatto della foto after
                    btnShotAfter_Click(this, null);

                    // Notifica al mainform dell'avvenuto scatto
                    PotoAfterExecuted();
                }
                else if (_actualCompiled == false && _actualLoaded.Type != TypePiece.Photo && CheckIfAlreadyCompiled == 1)
                {
                    // Scatto della foto after
                    btnShotAfter_Click(this, null);

                    // Notifica al mainform dell'avvenuto scatto
                    PotoAfterExecuted();

                    // Simulazione
                    btnShowSimulation_Click(this, null);
                }
                else if (CheckIfAlreadyCompiled == 1)
                {
                    // Notifica al mainform dell'avvenuto scatto
                    PotoAfterExecuted();

                    // Simulazione
                    btnShowSimulation_Click(this, null);
                }
                else
                {
                    // Notifica che la foto non è stata scattata
                    PotoNotExecuted();
                }
            }
            catch (Exception ex)
            {
                // Notifica che la foto non è stata scattata per errore interno
                PotoNotExecuted();
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Metodo per la gestione automatica della foto before.
        /// </summary>
        public void TakeBeforePhoto()
        {
            try
            {
                // A before shot is only possible while the button is enabled. The handlers are
                // called directly in press-then-release order, so the elapsed time stays under the
                // 3-second long-press threshold and a normal shot is taken. Success is reported
                // through the same PotoAfterExecuted event used for after shots.
                if (btnShotBefore.Enabled)
                {
                    // Scatto della foto before
                    btnShotBefore_MouseDown(this, null);
                    btnShotBefore_MouseUp(this, null);

                    // Notifica al mainform dell'avvenuto scatto
                    PotoAfterExecuted();
                }
                else
                {
                    // Notifica che la foto non è stata scattata
                    PotoNotExecuted();
                }
            }
            catch (Exception ex)
            {
                // Notifica che la foto non è stata scattata per errore interno
                PotoNotExecuted();
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Metodo richiesto dalla form di gestione di esecuzione singola per la colorazione dell'elemento.
        /// </summary>
        /// <param name="index"></param>
        public void SetExecutionRow(int index)
        {
            // The table holds at most one row, because both opening paths clear it and add a
            // single row. Row 0 is colored and index is not read.
            ResetExeRow();
            listTable.Rows[0].DefaultCellStyle.BackColor = Color.Red;
            listTable.Refresh();
        }

        /// <summary>
        /// Metodo richiesto dalla form di gestione di esecuzione singola per la de-colorazione dell'elemento.
        /// </summary>
        public void ResetExeRow()
        {
            foreach (DataGridViewRow row in listTable.Rows)
            {
                row.DefaultCellStyle.BackColor = Color.White;
            }
            listTable.Refresh();
        }

        /// <summary>
        /// Metodo richiesto dalla form di gestione di esecuzione singola per aggiornare gli eseguiti sul fronte.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="newExe"></param>
        public void UpdateExecuted(int index, int newExe)
        {
            // Updates the list row and the executed cell at the same index, keeping list and grid
            // aligned.
            PaintListRow plr = _list.GetLine(index);
            plr.Executed = (uint)newExe;

            _list.ModifyAt(plr, index);
            listTable[5, index].Value = newExe;
        }

        /// <summary>
        /// Metodo richiesto dalla form di gestione di esecuzione singola per aggiornare le informazioni sul programma da eseguire singolarmente.
        /// </summary>
        /// <param name="front"></param>
        /// <param name="frameId"></param>
        /// <returns></returns>
        public List<PaintRecord> RequestProgramFrame(bool front, int frameId)
        {
            List<PaintRecord> res = new List<PaintRecord>();
            List<PaintRecord> program = front ? _actualLoaded.ProgramFront : _actualLoaded.ProgramBack;

            // Frames are 1-based blocks of 20 records. For example, frameId 2 covers indices 20 to
            // 39. Positions past the end of the program are padded with empty records, so the
            // result always holds 20 entries.
            for (int i = (frameId - 1) * 20; i < frameId * 20; i++)
            {
                if (i < program.Count) res.Add(program[i]);
                else res.Add(new PaintRecord());
            }

            return res;

        }

        /// <summary>
        /// Metodo richiesto dalla form di gestione di esecuzione singola per evidenziare l'elemento durante l'esecuzione singola.
        /// </summary>
        /// <param name="nLine"></param>
        /// <param name="mask"></param>
        /// <param name="cabinet"></param>
        public void RequestMaskInternalPiece(int nLine, out int mask, out int cabinet)
        {
            // mask becomes 1 when the row's program file exists and stays 0 otherwise. cabinet is
            // always 0.
            mask = cabinet = 0;

            if (System.IO.File.Exists(_list.GetLine(nLine).ProgramName))
                mask++;
        }

        /// <summary>
        /// Questo metodo permette il blocco dell'editing di programma all'avvio della produzione.
        /// </summary>
        public void LockForStart()
        {
            // Setting this flag also stops the Paint handler from drawing overlays during
            // production.
            _debugImgDuringExec = true;
            btnAddCameraProgram.Enabled = false;

            // Bloccare la modifica delle righe dalla tabella.
            listTable.Enabled = false;
        }

        /// <summary>
        /// Questo metodo permette lo sblocco dell'editing di programma all fine della produzione.
        /// </summary>
        public void UnockFromStart()
        {
            _debugImgDuringExec = false;
            _simulStart = false;

            // The simulation graph is rebuilt from the current result image, and the view that is
            // still checked is reloaded. For the before view, the side A file is tried before the
            // side B file.
            InitGraph();

            if (System.IO.File.Exists(_imgAfterPath) && btnShowAfter.Checked)
            {
                using (Image after = Image.FromFile(_imgAfterPath))
                {
                    ShowPhotoImage(_imgAfterPath);
                }
            }
            if (System.IO.File.Exists(_imgABeforePath) && btnShowBefore.Checked)
            {
                using (Image before = Image.FromFile(_imgABeforePath))
                {
                    ShowPhotoImage(_imgABeforePath);
                }
            }
            else if (System.IO.File.Exists(_imgBBeforePath) && btnShowBefore.Checked)
            {
                using (Image before = Image.FromFile(_imgBBeforePath))
                {
                    ShowPhotoImage(_imgBBeforePath);
                }
            }
            if (System.IO.File.Exists(_imgResultPath) && btnShowCompare.Checked)
            {

                using (Image result = Image.FromFile(_imgResultPath))
                {
                    ShowPhotoImage(_imgResultPath);
                }
            }

            // Shot and photo-view buttons are re-enabled only for non-photo programs, since
            // OpenPhoto disables them for a photo program. Clearing _actualCompiled makes the next
            // piece be shot and processed again.
            if(_actualLoaded.Type != TypePiece.Photo)
            {
                btnShowAfter.Enabled = btnShowBefore.Enabled = btnShotBefore.Enabled = btnShotAfter.Enabled = true;

                _actualCompiled = false;
            }

            btnAddCameraProgram.Enabled = true;

            btnShowCompare.Enabled = true;
            
            // Sbloccare la modifica delle righe dalla tabella.
            listTable.Enabled = true;
        }


        /// <summary>
        /// Utilizzato per richiedere se un programma è un true shape.
        /// </summary>
        /// <param name="line"></param> 
        /// <returns></returns>
        public bool IsTrueShape(int line)
        {
            // Returns true for every line.
            return true;
        }

        /// <summary>
        /// Questo metodo viene utilizzato per richiedere al True Shape il numero di cicli lavorativi.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="backSide"></param>
        /// <param name="worksCount"></param>
        /// <returns></returns>
        public bool CompileTrueShape(int line, bool backSide, out int worksCount)
        {
            // A fresh record list is created on every call, and worksCount is 0 on each failure
            // path.
            _TSOpt.ProgramPLC = new List<ProgramRecord>();
            worksCount = 0;

            List<PaintRecord> plr;
            PaintRecord plrTuple;

            double left, rigth;
            double dbl_start = 0;

            MainCtrl.Log("Pincipale: Actual compiled" + _actualCompiled);
            // Controllo parametri
            if (_actualLoaded.Type == TypePiece.Photo)
            {
                try
                {
                    // A photo program already holds its matrices from the saved file. It is
                    // processed once, and the flag keeps later calls, such as the back side, from
                    // processing it again.
                    if (_actualCompiled == false)
                    {
                        InitValuesForCompile();
                        _TSOpt.ProcessImage(_matrix, _xPositions, _yPositions);
                        _actualCompiled = true;
                    }
                    
                }
                catch(Exception ex)
                {
                    _actualCompiled = false;
                    MessageBox.Show(_lang.GetMessage(_cameraPhotoProgramErr) + ex.Message);
                    return false;
                }
            }
            else
            {
                // Without a before image for the current side, the operator is asked to shoot one.
                // Answering No aborts the compile. Answering Yes takes the shot and continues.
                if (!System.IO.File.Exists(_imgABeforePath) && _actualMachineSide == 0)
                {
                    DialogResult result = MessageBox.Show(_lang.GetMessage("BTN_CAMERA_ASK_PHOTO1"), string.Empty , MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        btnShotBefore_MouseDown(this, null);
                        btnShotBefore_MouseUp(this, null);
                    }
                    else if (result == DialogResult.No)
                    {
                        return false;
                    }
                }
                if (!System.IO.File.Exists(_imgBBeforePath) && _actualMachineSide == 1)
                {
                    DialogResult result = MessageBox.Show(_lang.GetMessage("BTN_CAMERA_ASK_PHOTO1"), string.Empty, MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        btnShotBefore_MouseDown(this, null);
                        btnShotBefore_MouseUp(this, null);
                    }
                    else if (result == DialogResult.No)
                    {
                        return false;
                    }
                }
                // A missing after image is shot on request, and the after handler also runs the
                // comparison and ProcessImage. If the image exists but the piece is not compiled,
                // a new after shot is taken anyway, so every new piece is photographed.
                if (!System.IO.File.Exists(_imgAfterPath))
                {
                    DialogResult result = MessageBox.Show(_lang.GetMessage("BTN_CAMERA_ASK_PHOTO2"), string.Empty, MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        btnShotAfter_Click(this, null);
                    }
                    else if (result == DialogResult.No)
                    {
                        return false;
                    }
                }
                else if (_actualCompiled == false)
                {
                    btnShotAfter_Click(this, null);
                }
            }
            MainCtrl.Log("CompilePRogram: Actual compiled" + _actualCompiled);

            ImageDebugCreator.ScannerData = false;
            // The back program is used on the back side and the front program otherwise. Surfaces
            // and the record list are cleared so nothing from the previous side carries over.
            plr = backSide ? _actualLoaded.ProgramBack : _actualLoaded.ProgramFront;

            _TSOpt.ClearSurfaces();
            _TSOpt.ProgramPLC.Clear();

            // Profiles are flipped in Y for the back side, and the compiled flag is cleared so the
            // next piece starts from a new shot.
            if (backSide)
            {
                _TSOpt.FlipYProfiles();
                _actualCompiled = false;
            }

            MainCtrl.Log("Programma retro (" + backSide.ToString() +
                                ") di elaborazione per la riga: " + line.ToString());

            try
            {
                // Every record of the side is compiled against each pixel profile in turn,
                // appending to one shared record list. Any record that fails on edge work aborts
                // the whole compile with false.
                foreach (PixelShapeProfile pixelProfile in _TSOpt.PixelProfiles)
                {
                    for (int i = 0; i < plr.Count; i++)
                    {
                        plrTuple = plr[i];
                        switch (plrTuple.EdgeSurface)
                        {
                            case FaceSide.E1:
                                // For fragmented shapes the left and right margins are passed as
                                // 0, and the records are created by splitting instead of as a
                                // single edge record.
                                left = NonVolatileData.E1_FragmentedShapes ? 0 : plrTuple.Left;
                                rigth = NonVolatileData.E1_FragmentedShapes ? 0 : plrTuple.Right;

                                // Richiamare il metodo di elaborazione per la colorazione dell'edge
                                if (!_TSOpt.CalcEdgeWork(
                                    FaceSide.E1, dbl_start, left, rigth, 0, pixelProfile))
                                    return false;

                                if (NonVolatileData.E1_FragmentedShapes)
                                {
                                    _TSOpt.ProgramPLC.AddRange(MainCtrl.CreateEdgeRecordBySplit(plrTuple, pixelProfile));
                                }
                                else
                                    _TSOpt.ProgramPLC.AddRange(MainCtrl.CreateEdgeRecord(plrTuple, pixelProfile));

                                // With a positive minimum line length, ReduceProgram runs over the
                                // whole accumulated list after each edge record, not only over the
                                // records just added.
                                if (NonVolatileData.MinLineToPaint > 0)
                                    MainCtrl.ReduceProgram(ref _TSOpt.ProgramPLC, NonVolatileData.MinLineToPaint);
                                break;
                            case FaceSide.E2:
                                left = NonVolatileData.E2_FragmentedShapes ? 0 : plrTuple.Left;
                                rigth = NonVolatileData.E2_FragmentedShapes ? 0 : plrTuple.Right;

                                // Richiamare il metodo di elaborazione per la colorazione dell'edge
                                if (!_TSOpt.CalcEdgeWork(
                                    FaceSide.E2, dbl_start, left, rigth, 0, pixelProfile))
                                    return false;

                                if (NonVolatileData.E2_FragmentedShapes)
                                {
                                    _TSOpt.ProgramPLC.AddRange(MainCtrl.CreateEdgeRecordBySplit(plrTuple, pixelProfile));
                                }
                                else
                                    _TSOpt.ProgramPLC.AddRange(MainCtrl.CreateEdgeRecord(plrTuple, pixelProfile));

                                if (NonVolatileData.MinLineToPaint > 0)
                                    MainCtrl.ReduceProgram(ref _TSOpt.ProgramPLC, NonVolatileData.MinLineToPaint);
                                break;
                            case FaceSide.S9:
                            case FaceSide.S10:
                            case FaceSide.S11:
                            case FaceSide.S12:
                                // The four surface faces share one branch, using step, offset,
                                // left and right from the record. Faces other than E1, E2 and S9
                                // to S12 add nothing.
                                _TSOpt.CalcSurfacesWorks(plrTuple.EdgeSurface, plrTuple.Step, plrTuple.Offset, plrTuple.Left, plrTuple.Right, pixelProfile);
                                _TSOpt.ProgramPLC.AddRange(MainCtrl.CreateSurfaceRecord(plrTuple, pixelProfile));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainCtrl.Log("Eccezione nel metodo CompileTrueShape: " + ex.Message);

                MessageBox.Show(ex.Message);
                
                // La photo non può avere nessun programma subordinato.
                if (_actualLoaded.Type != TypePiece.Photo)
                    _actualCompiled = false;
                return false;
            }

            // An empty record list counts as failure even when every record compiled without
            // error.
            worksCount = _TSOpt.ProgramPLC.Count;
            if (worksCount <= 0)
            {
                MainCtrl.Log("Eccezione nel metodo CompileTrueShape. Work count <= 0: " + worksCount.ToString());
                return false;
            }

            // The CSV and the debug image must both be written for the compile to succeed. On
            // failure, a non-photo program loses its compiled state so that the next attempt
            // reshoots.
            if (!ImageDebugCreator.WriteProgramCSV(_TSOpt.ProgramPLC))
            {
                // La photo non può avere nessun programma subordinato.
                if (_actualLoaded.Type != TypePiece.Photo)
                    _actualCompiled = false;
                return false;
            }

            if (!ImageDebugCreator.CreateDebugProgramImage(_TSOpt))
            {
                // La photo non può avere nessun programma subordinato.
                if (_actualLoaded.Type != TypePiece.Photo)
                    _actualCompiled = false;
                return false;
            }

            // La photo non può avere nessun programma subordinato
            if (_actualLoaded.ProgramBack.Count == 0 | backSide && _actualLoaded.Type != TypePiece.Photo)
            {
                // Because | binds tighter than &&, this reads (no back program or this is the back
                // side) and not a photo program. After the last side of a piece the flag is
                // cleared, so the next piece needs a new shot.
                _actualCompiled = false;
            }
            // Outside debug mode, the after and both before images are deleted at the same point,
            // which forces fresh photos for the next piece.
            if (_debugMode == false && _actualLoaded.ProgramBack.Count == 0 | backSide)
            {
                System.IO.File.Delete(_imgAfterPath);
                System.IO.File.Delete(_imgABeforePath);
                System.IO.File.Delete(_imgBBeforePath);
            }

            MainCtrl.Log("Programma retro (" + backSide.ToString() +
                                ") di elaborazione per la riga: " + line.ToString());

            return true;
        }

        /// <summary>
        /// Ritorna le informazioni della lista.
        /// </summary>
        /// <param name="nLine"></param>
        /// <param name="repetition"></param>
        /// <param name="executed"></param>
        /// <param name="framesFront"></param>
        /// <param name="framesBack"></param>
        /// <param name="widthPiece"></param>
        /// <param name="heightPiece"></param>
        /// <param name="innerWidthPiece"></param>
        /// <param name="innerHeightPiece"></param>
        /// <param name="edgesHeightPiece"></param>
        /// <param name="programType"></param>
        public void RequestListRowInfo(int nLine, out int repetition, out int executed, 
            out int framesFront, out int framesBack, 
            out double widthPiece, out double heightPiece, 
            out double innerWidthPiece, out double innerHeightPiece, out double edgesHeightPiece,
            out int programType)
        {
            // Every output starts at zero, so an out-of-range line or a failed load returns all
            // zeros.
            repetition = executed = framesFront = framesBack = programType = 0;
            widthPiece = heightPiece = innerWidthPiece = innerHeightPiece = edgesHeightPiece = 0f;

            if (nLine < 0 || nLine >= _list.ProgramCount)
                return;

            PaintListRow plr = _list.GetLine(nLine);
            if (!LoadProgram(plr, ref framesFront, ref framesBack))
                return;

            repetition = (int)plr.Repetitions;
            executed = (int)plr.Executed;
            widthPiece = plr.ProgramSizes[0].Width;
            heightPiece = plr.ProgramSizes[0].Height;
            innerWidthPiece = _actualLoaded.InnerWidth;
            innerHeightPiece = _actualLoaded.InnerHeight;
            edgesHeightPiece = _actualLoaded.EdgesHeight;
            programType = (int)plr.Type;
            // Frame counts are rounded up to whole blocks of 20. For example, 45 records give
            // 45/20 = 2, and since 2*20 < 45 the count becomes 3.
            framesFront = _actualLoaded.ProgramFront.Count / 20;
            if (framesFront * 20 < _actualLoaded.ProgramFront.Count)
                framesFront++;
            framesBack = _actualLoaded.ProgramBack.Count / 20;
            if (framesBack * 20 < _actualLoaded.ProgramBack.Count)
                framesBack++;
        }

        /// <summary>
        /// Metodo utilizzato per salvare i valori estremi.
        /// </summary>
        /// <param name="values"></param>
        public void SetAxisLimits(SingleStateAx[] values)
        {
            // Entries 10 to 16 of the axis array become rows 0 to 6, each storing PositionT then
            // PositionR. The array must hold at least 17 entries.
            _axisLimits[0, 0] = values[10].PositionT; _axisLimits[0, 1] = values[10].PositionR;
            _axisLimits[1, 0] = values[11].PositionT; _axisLimits[1, 1] = values[11].PositionR;
            _axisLimits[2, 0] = values[12].PositionT; _axisLimits[2, 1] = values[12].PositionR;
            _axisLimits[3, 0] = values[13].PositionT; _axisLimits[3, 1] = values[13].PositionR;
            _axisLimits[4, 0] = values[14].PositionT; _axisLimits[4, 1] = values[14].PositionR;
            _axisLimits[5, 0] = values[15].PositionT; _axisLimits[5, 1] = values[15].PositionR;
            _axisLimits[6, 0] = values[16].PositionT; _axisLimits[6, 1] = values[16].PositionR;
        }

        #endregion Metodi Interface

        #region Handle Def ed Event
        /// <summary>
        /// PotoAfterExecuted is raised after automatic before and after shots alike.
        /// PotoNotExecuted is raised when an automatic shot was not taken or threw.
        /// </summary>
        internal delegate void btnCameraSystem_PhotoAfterOk();

        internal event btnCameraSystem_PhotoAfterOk PotoAfterExecuted;
        internal delegate void btnCameraSystem_PhotoNotOk();
        internal event btnCameraSystem_PhotoNotOk PotoNotExecuted;


        /// <summary>
        /// Delegate utilizzato per aprire il programma nell'editor.
        /// </summary>
        /// <param name="pathfile"></param>
        internal delegate void OpenProgramInEditorDel(string pathfile);
        internal event OpenProgramInEditorDel OpenProgramInEditorEv;

        /// <summary>
        /// Delegate utilizzato per lanciare una esecuzione singola dalla tabella del camera system.
        /// </summary>
        /// <param name="line"></param>
        internal delegate void StartSingleProgramDel(int line);
        internal event StartSingleProgramDel StartSingleProgramEv;

        /// <summary>
        /// Raised by Shift+Ctrl on the compare button, after DeltaPixel and Resolution have been
        /// refreshed by InitValuesForCompile.
        /// </summary>
        public delegate void ProcessDataImageDel();
        public event ProcessDataImageDel ProcessDataImage;

        #endregion Handle Def ed Event

        #region Click Handler

        private void btnShowBefore_Click(object sender, EventArgs e)
        {
            // && binds tighter than ||, so this returns when side 0 lacks its A image or side 1
            // lacks its B image.
            if(_actualMachineSide == 0 && !System.IO.File.Exists(_imgABeforePath) || _actualMachineSide == 1 && !System.IO.File.Exists(_imgBBeforePath))
                return;

            btnShowBefore.Checked = true;
            btnShowAfter.Checked = btnShowCompare.Checked = btnShowSimulation.Checked = false;
            if (_actualMachineSide == 0)
            {
                ShowPhotoImage(_imgABeforePath);
            }
            else if (_actualMachineSide == 1)
            {
                ShowPhotoImage(_imgBBeforePath);
            }

        }
        private void btnShowAfter_Click(object sender, EventArgs e)
        {
            // The four view buttons act as a radio group: the chosen one is checked, the others
            // unchecked, then its image is shown.
            if (!System.IO.File.Exists(_imgAfterPath))
                return;

            btnShowAfter.Checked = true;
            btnShowBefore.Checked = btnShowCompare.Checked = btnShowSimulation.Checked = false;
            ShowPhotoImage(_imgAfterPath);
        }
        private void btnShowCompare_Click(object sender, EventArgs e)
        {
            // Shift+Ctrl together skip the view change and ask the owner to process the image data
            // instead.
            if ((ModifierKeys & Keys.Shift) != 0 &&
                (ModifierKeys & Keys.Control) != 0)
            {
                InitValuesForCompile();
                if(ProcessDataImage != null)
                    ProcessDataImage();
                return;
            }

            if (!System.IO.File.Exists(_imgResultPath))
                return;

            btnShowCompare.Checked = true;
            btnShowBefore.Checked = btnShowAfter.Checked = btnShowSimulation.Checked = false;
            ShowPhotoImage(_imgResultPath);
        }

        private void btnShowSimulation_Click(object sender, EventArgs e)
        {
            // Clearing the image first keeps the last photo from showing until InitGraph has a
            // graph ready. NewGraphReady shows the trace as DrawPlot draws it.
            pbCameraPreview.Image = null;
            btnShowSimulation.Checked = true;
            btnShowBefore.Checked = btnShowAfter.Checked = btnShowCompare.Checked = false;
            InitGraph();
        }

        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            // The settings dialog decides whether the click changed a value. Only then is the
            // overlay recomputed and the settings button flashed.
            if (_cameraCtrlSettings.ManagePictureClick(e))
            {
                UpdateImagesData();
                ChangeColor(Color.DarkRed, btnOpenCameraSettings);
            }
        }


        private async Task ChangeColor(Color newColor, DevComponents.DotNetBar.ButtonX btnToChange)
        {
            // The button turns dark red for 0.3 s and then returns to its previous color. If it is
            // already that color, nothing happens, so a click during a flash cannot store dark red
            // as the color to restore.
            if (btnToChange.ForeColor != newColor)
            {
                Color actualColor = btnToChange.ForeColor;
                btnToChange.ForeColor = newColor;
                await Task.Delay(TimeSpan.FromSeconds(0.3));
                btnToChange.ForeColor = actualColor;
            }
        }

        private void pbCameraPreview_Paint(object sender, PaintEventArgs e)
        {
            // No overlay is drawn without an image, during production, or in simulation view.
            if (pbCameraPreview.Image == null || _debugImgDuringExec || btnShowSimulation.Checked)
                return;

            // Scale and offsets are computed in DeltaPixel cells. For example, a 801x401 image in
            // a 801x401 box with DeltaPixel 4 gives scale 801/4/801 = 0.25, and offsetX = (801 -
            // (801/4 = 200)/0.25)/2 = (801-800)/2 = 0, since int division truncates. Scale times
            // DeltaPixel is then 1.
            float scaleX = (float)_imgSize.Width / (float)_ip.DeltaPixel / pbCameraPreview.Width;
            float scaleY = (float)_imgSize.Height / (float)_ip.DeltaPixel / pbCameraPreview.Height;
            float scale = Math.Max(scaleX, scaleY);
            int offsetX = (int)((pbCameraPreview.Width - _imgSize.Width / _ip.DeltaPixel / scale) / 2);
            int offsetY = (int)((pbCameraPreview.Height - _imgSize.Height / _ip.DeltaPixel / scale) / 2);

            if (!btnShowCompare.Checked)
            {
                // In the photo views the rectangle uses the points mapped by UpdateImagesData. It
                // is drawn only when strictly wider and taller than zero.
                if (_topLeftPixel_pic.X < _bottomRightPixel_pic.X && _topLeftPixel_pic.Y < _bottomRightPixel_pic.Y)
                    e.Graphics.DrawRectangle(_rectAreaPen, _topLeftPixel_pic.X, _topLeftPixel_pic.Y,
                        _bottomRightPixel_pic.X - _topLeftPixel_pic.X, _bottomRightPixel_pic.Y - _topLeftPixel_pic.Y);

                DrawOrigin(e.Graphics, _originPen, _origin_pic.X, _origin_pic.Y);

                // Manual flood points are marked only in the after view.
                if (CameraValues.FloodFillMode == FloodApplication.Manual && btnShowAfter.Checked)
                    for (int i = 0; i < CameraValues.ManualFloodPoints.Count; i++)
                    {
                        Point pnt;
                        pnt = CameraValues.ManualFloodPoints[i];
                        Point pauxP = FromImageToPictureBox(pnt, offsetX, offsetY, scale * _ip.DeltaPixel);
                        DrawCross(e.Graphics, pauxP.X, pauxP.Y);
                    }
            }
            else
            {
                // In the compare view the rectangle is mapped again from the raw CameraValues with
                // the cell-based scale.
                Point actualTopLeft = FromImageToPictureBox(new Point(CameraValues.TLPixelX,
                                                                        CameraValues.TLPixelY),
                                                                        offsetX, offsetY, scale * _ip.DeltaPixel);

                Point actualBottomRight = FromImageToPictureBox(new Point(CameraValues.BRPixelX,
                                                                            CameraValues.BRPixelY),
                                                                            offsetX, offsetY, scale * _ip.DeltaPixel);

                if (actualTopLeft.X < actualBottomRight.X && actualTopLeft.Y < actualBottomRight.Y)
                    e.Graphics.DrawRectangle(_rectAreaPen, actualTopLeft.X, actualTopLeft.Y,
                        actualBottomRight.X - actualTopLeft.X, actualBottomRight.Y - actualTopLeft.Y);

                if (CameraValues.FloodFillMode == FloodApplication.Auto)
                {
                    // The auto flood-fill grid divides the rectangle into count+1 parts and marks
                    // the inner points. For example, a width of 110 with 10 divisions gives dX =
                    // 10 and crosses at +10 to +100.
                    int dX = (actualBottomRight.X - actualTopLeft.X) / (_ip.AutoFLoodDeltaX + 1);
                    int dY = (actualBottomRight.Y - actualTopLeft.Y) / (_ip.AutoFLoodDeltaY + 1);
                    for (int indexX = 1; indexX <= _ip.AutoFLoodDeltaX; indexX++)
                    {
                        for (int indexY = 1; indexY <= _ip.AutoFLoodDeltaY; indexY++)
                        {
                            DrawCross(e.Graphics, actualTopLeft.X + indexX * dX, actualTopLeft.Y + indexY * dY);
                        }
                    }
                }
                else if (CameraValues.FloodFillMode == FloodApplication.Manual)
                    for (int i = 0; i < CameraValues.ManualFloodPoints.Count; i++)
                    {
                        Point pauxP = FromImageToPictureBox(CameraValues.ManualFloodPoints[i], offsetX, offsetY, scale * _ip.DeltaPixel);
                        DrawCross(e.Graphics, pauxP.X, pauxP.Y);
                    }

            }

            // A jig line is drawn only when its mapped coordinate is positive, so a jig set at 0
            // has no line. Lines span the stored image size.
            if (CameraValues.EnableJigView)
            {
                if (_jigvrt1_pic.X > 0)
                    e.Graphics.DrawLine(_originPen, _jigvrt1_pic.X, 0, _jigvrt1_pic.X, _imgSize.Height);
                if (_jigvrt2_pic.X > 0)
                    e.Graphics.DrawLine(_originPen, _jigvrt2_pic.X, 0, _jigvrt2_pic.X, _imgSize.Height);
                if (_jighor1_pic.Y > 0)
                    e.Graphics.DrawLine(_originPen, 0, _jighor1_pic.Y, _imgSize.Width, _jighor1_pic.Y);
                if (_jighor2_pic.Y > 0)
                    e.Graphics.DrawLine(_originPen, 0, _jighor2_pic.Y, _imgSize.Width, _jighor2_pic.Y);
            }
        }

        private void btnShotBefore_MouseDown(object sender, MouseEventArgs e)
        {
            // The press time is stored so that mouse up can detect a long press.
            _longPressTimer = DateTime.Now;
        }

        private void btnShotBefore_MouseUp(object sender, MouseEventArgs e)
        {
            int index = 0;

            // A press longer than 3 seconds opens the numeric keyboard to change the camera
            // setting number and takes no photo. The new number is stored, but InitCamera is not
            // called again here.
            if ((DateTime.Now - _longPressTimer).TotalSeconds > 3)//per init camera
            {
                nkb.TitleText = _newSettingsValTitle;
                nkb.IsInteger = true;
                nkb.ValoreIntero = NonVolatileData.CameraSettingNumber;
                if (nkb.ShowDialog() == DialogResult.OK)
                {
                    NonVolatileData.CameraSettingNumber = nkb.ValoreIntero;
                }
                return;
            }

            // Any new before shot invalidates the compiled state of the piece.
            _actualCompiled = false;

            // The button is disabled while shooting so the shot cannot be started twice, and every
            // exit path re-enables it.
            btnShotBefore.Enabled = false;

            if (_connected)
            {
                // ShotImage is retried until the shot file appears. With index going 0 to 10 that
                // is at most 11 calls, after which the missing-shot message is shown.
                while (!System.IO.File.Exists(_imgShotPath))
                {
                    if (index > 10)
                    {
                        MessageBox.Show(_errShotMissing,
                                        _lang.GetMessage(_cameraError), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnShotBefore.Enabled = true;
                        return;
                    }

                    ShotImage(20000);
                    index++;
                }
            }
            else
            {
                MessageBox.Show(_lang.GetMessage(_cameraNC),
                                _lang.GetMessage(_cameraError), MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnShotBefore.Enabled = true;
                return;
            }

            // The shot is stored as the before image of the current side, and the before view is
            // then shown.
            if (_actualMachineSide == 0)
            {
                CopyShotTo(_imgABeforePath);
            }
            else if (_actualMachineSide == 1)
            {
                CopyShotTo(_imgBBeforePath);
            }

            btnShowBefore_Click(this, null);
            btnShotBefore.Enabled = true;
        }

        private void btnShotAfter_Click(object sender, EventArgs e)
        {
            // Shoots the after image and compares it with the current side's before image. The
            // processor writes the result image and, for a non-empty table, the matrices that
            // ProcessImage turns into the compiled state.
            DateTime startDateTime = DateTime.Now;

            bool isEmptyProgram = false;

            _actualCompiled = false;

            int index = 0;

            bool photoBeforeTaken = false;

            _ip.DebugEnable = NonVolatileData.JigRemovalColors;

            // se premo shift + control
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                // Shift+Ctrl only toggles debug mode, shown by red button text, and returns. While
                // debug mode is on, the existing after image is compared without a new shot.
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    _debugMode = !_debugMode;
                    if (_debugMode)
                    {
                        btnShotAfter.ForeColor = Color.Red;
                    }
                    else
                    {
                        btnShotAfter.ForeColor = SystemColors.ControlText;
                    }
                    return;
                }
                else if ((ModifierKeys & Keys.Alt) != 0)
                {
                    // Shift+Alt saves the current simulation graph as a PNG with white made
                    // transparent, then goes on with a normal after shot. currentGraph must
                    // already exist.
                    Bitmap b2 = new Bitmap(currentGraph);
                    b2.MakeTransparent(Color.White);
                    b2.Save(RalneVo.ClassLibraries.PrinefenIni.GetDirTmp() + @"CameraHelp\RoboPaintSimulazioneLaser.png");
                }
            }

            // disabilito il tasto after per evitare il doppio scatto
            btnShotAfter.Enabled = false;

            // With no program row, the comparison below writes only the result image and produces
            // no matrices.
            if (listTable.RowCount == 0)
                isEmptyProgram = true;
            // controllo se la prima foto è stata fatta.
            // se non fatta chiede all'utente se vuole farla, se accetta 
            // invia il comando relativo allo scatto.
            if (!System.IO.File.Exists(_imgABeforePath) && _actualMachineSide == 0)
            {
                // A missing before image for the current side is shot on request. No cancels the
                // whole after shot.
                DialogResult result = MessageBox.Show(_lang.GetMessage("BTN_CAMERA_ASK_PHOTO1"), string.Empty, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    btnShotBefore_MouseDown(this, null);
                    btnShotBefore_MouseUp(this, null);
                    photoBeforeTaken = true;
                }
                else if (result == DialogResult.No)
                {
                    btnShotAfter.Enabled = true;
                    return;
                }
            }

            if (!System.IO.File.Exists(_imgBBeforePath) && _actualMachineSide == 1)
            {
                DialogResult result = MessageBox.Show(_lang.GetMessage("BTN_CAMERA_ASK_PHOTO1"), string.Empty, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    btnShotBefore_MouseDown(this, null);
                    btnShotBefore_MouseUp(this, null);
                    photoBeforeTaken = true;
                }
                else if (result == DialogResult.No)
                {
                    btnShotAfter.Enabled = true;
                    return;
                }
            }

            // If the before image was just taken, the operator confirms again before the after
            // shot, so the piece can be changed between the two photos.
            if (photoBeforeTaken)
            {
                if (MessageBox.Show(_lang.GetMessage("BTN_CAMERA_ASK_PHOTO2"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    btnShotAfter.Enabled = true;
                    return;
                }
            }

            // In debug mode the shot and the copy are skipped, and the existing after file is
            // reused.
            if (!_debugMode)
            {
                if (_connected)
                {
                    while (!System.IO.File.Exists(_imgShotPath))
                    {
                        if (index > 10)
                        {
                            MessageBox.Show(_errShotMissing,
                                            _lang.GetMessage(_cameraError), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            btnShotAfter.Enabled = true;
                            return;
                        }

                        ShotImage(20000);
                        index++;
                    }
                }
                else
                {
                    MessageBox.Show(_lang.GetMessage(_cameraNC),
                                    _lang.GetMessage(_cameraError), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnShotAfter.Enabled = true;
                    return;
                }
                // The after image is always replaced, and the old result file is deleted below
                // before the processor writes a new one.
                CopyShotTo(_imgAfterPath);
            }

            if (btnShowAfter.Checked)
            {
                ShowPhotoImage(_imgAfterPath);
            }

            try
            {
                if (btnShowCompare.Checked)
                {
                    pbCameraPreview.Image = null;
                }
                if (System.IO.File.Exists(_imgResultPath))
                {
                    System.IO.File.Delete(_imgResultPath);
                }

                // Shadow handling is set before LoadImages, so it applies to the images loaded for
                // this comparison.
                _ip.EnableShadowRemoving = NonVolatileData.FF_ShadowManagement;
                _ip.BrightnessReduction = (float)NonVolatileData.FF_ShadowBrightness;

                // The before image of the current side is paired with the after image, and the
                // result path is where the comparison output goes.
                if (_actualMachineSide == 0)
                    _ip.LoadImages(_imgABeforePath, _imgAfterPath, _imgResultPath);
                else if (_actualMachineSide == 1)
                    _ip.LoadImages(_imgBBeforePath, _imgAfterPath, _imgResultPath);



                // DeltaPixel and Resolution must be current before the cell-based jig positions
                // below are divided by DeltaPixel.
                InitValuesForCompile();

                _ip.RedThreashold = (byte)CameraValues.CompareRed;
                _ip.GreenThreashold = (byte)CameraValues.CompareGreen;
                _ip.BlueThreashold = (byte)CameraValues.CompareBlue;
                _ip.RedThreasholdFF = (byte)CameraValues.FloodFillRed;
                _ip.GreenThreasholdFF = (byte)CameraValues.FloodFillGreen;
                _ip.BlueThreasholdFF = (byte)CameraValues.FloodFillBlue;

                // Picture-box coordinates are turned back into source pixels by dividing by the
                // ratio and subtracting the cut. With ratio 0.4 and cuts 0 and 100, a box point
                // (140, 80) becomes (350, 200-100 = 100), which is the inverse of the conversion
                // in UpdateImagesData.
                _ip.PntTopLeft = new Point((int)(CameraValues.TLPixelX / ImgRatioWidth) - ImgCutWidth, (int)(CameraValues.TLPixelY / ImgRatioHeight) - ImgCutHeight);
                _ip.PntBottomRight = new Point((int)(CameraValues.BRPixelX / ImgRatioWidth) - ImgCutWidth, (int)(CameraValues.BRPixelY / ImgRatioHeight) - ImgCutHeight);
                _ip.OriginPoint = new Point((int)(CameraValues.OriginX / ImgRatioWidth) - ImgCutWidth, (int)(CameraValues.OriginY / ImgRatioHeight) - ImgCutHeight);
                List<int> vertical = new List<int>();
                List<int> horizontal = new List<int>();
                if (CameraValues.JigXPosVrt[0] > 0)
                {
                    // Jig lines are passed as cell indices: source pixels divided by DeltaPixel. A
                    // jig at 0 is treated as absent and not passed.
                    vertical.Add((int)((CameraValues.JigXPosVrt[0] / ImgRatioWidth) - ImgCutWidth) / _ip.DeltaPixel);
                }
                if (CameraValues.JigXPosVrt[1] > 0)
                {
                    vertical.Add((int)((CameraValues.JigXPosVrt[1] / ImgRatioWidth) - ImgCutWidth) / _ip.DeltaPixel);
                }


                if (_actualMachineSide == 0)
                {
                    if (CameraValues.JigYPosHor[0] > 0)
                    {
                        horizontal.Add((int)((CameraValues.JigYPosHor[0] / ImgRatioHeight) - ImgCutHeight) / _ip.DeltaPixel);
                    }
                    if (CameraValues.JigYPosHor[1] > 0)
                    {
                        horizontal.Add((int)((CameraValues.JigYPosHor[1] / ImgRatioHeight) - ImgCutHeight) / _ip.DeltaPixel);
                    }

                }
                else if (_actualMachineSide == 1)
                {
                    if (CameraValues.JigYPosHor[2] > 0)
                    {
                        horizontal.Add((int)((CameraValues.JigYPosHor[2] / ImgRatioHeight) - ImgCutHeight) / _ip.DeltaPixel);
                    }
                    if (CameraValues.JigYPosHor[3] > 0)
                    {
                        horizontal.Add((int)((CameraValues.JigYPosHor[3] / ImgRatioHeight) - ImgCutHeight) / _ip.DeltaPixel);
                    }
                }

                _ip.VerticalJig = vertical;
                _ip.HorizontalJig = horizontal;

                // Same-color mode makes the processor treat the piece as one color, whose color is
                // shown in the swatch after the comparison.
                if (CameraValues.EnableSameColorFF)
                {
                    _ip.MultiColorPieces = false;
                    lblPieceColor.Visible = true;
                }
                else
                {
                    _ip.MultiColorPieces = true;
                    lblPieceColor.Visible = false;
                }


                // The X inversion and the RGB_3d comparison are fixed here on every after shot.
                // With a single threshold, the red values stand for all channels.
                _ip.InvertX = true;
                InitFFParameters(_ip);

                // questi parametri sono statici e cambiano solo usando la attuale camera di sistema

                _CCtype = ColorCompareType.RGB_3d;
                _ip.SingleThreshold = _ip.RedThreashold;
                _ip.SingleThreshold_FF = _ip.RedThreasholdFF;
                _ip.ColorComparisonType = _CCtype;

                _ip.JigRemovalEnable = NonVolatileData.JigRemoval;
                _ip.JigThickness = NonVolatileData.JigRemovalTickness;

                // The timer restarts here, so the console time covers only the comparison and
                // processing.
                startDateTime = DateTime.Now;

                // Only the overload with matrix outputs feeds ProcessImage. The piece counts as
                // compiled only when that overload returns true.
                if (isEmptyProgram)
                {
                    _ip.CompareTwoImagesUnSafe(_imgResultPath);
                }
                else if (_ip.CompareTwoImagesUnSafe(_imgResultPath, ref _matrix, ref _xPositions, ref _yPositions))
                {
                    _TSOpt.ProcessImage(_matrix, _xPositions, _yPositions);
                    _actualCompiled = true;
                }
                // The swatch shows the detected piece color only in same-color mode and is
                // otherwise blanked to the control's background.
                if(!_ip.MultiColorPieces)
                    pbPieceColor.BackColor = _ip.ColorPiece;
                else
                    pbPieceColor.BackColor = this.BackColor;


                Console.WriteLine("Operazione terminata gruppi " + _ip.DimX + "x" + _ip.DimY + " fine " +
                                    (int)(DateTime.Now - startDateTime).TotalSeconds + "." +
                                    (DateTime.Now - startDateTime).Milliseconds + "sec");
                // Visualizzazione dell'immagine
                btnShowCompare_Click(this, null);
            }
            catch (Exception ex)
            {
                btnShotAfter.Enabled = true;
                MessageBox.Show(ex.Message);
                return;
            }
            btnShotAfter.Enabled = true;
        }

        private void btnDeleteCameraProgram_MouseDown(object sender, MouseEventArgs e)
        {
            // The selected cell's row is removed from the grid and from the list at the same
            // index.
            if (listTable.SelectedCells.Count <= 0)
                return;

            int cell = listTable.SelectedCells[0].RowIndex;
            listTable.Rows.RemoveAt(cell);
            _list.DeleteAt(cell);
        }

        private void btnAddCameraProgram_MouseDown(object sender, MouseEventArgs e)
        {
            // Shape-camera rows and any other type except Photo open as a shape program, and Photo
            // opens a saved photo program. ProgramsPositioning is called on the dialog afterwards
            // whatever the result.
            _selType.ProgramsForCameraPage();
            if (_selType.ShowDialog() == DialogResult.OK)
            {
                _defaultRow.Type = _selType.Type;

                if(_defaultRow.Type == TypePiece.ShapeCamera)
                OpenShape();
                else if (_defaultRow.Type == TypePiece.Photo)
                    OpenPhoto();
                else
                    OpenShape();
            }
            _selType.ProgramsPositioning();
        }

        private void btnSavePhoto_MouseDown(object sender, MouseEventArgs e)
        {
            // Saving needs a comparison result and a loaded row. Otherwise the not-processed
            // message is shown.
            if (!System.IO.File.Exists(_imgResultPath) || listTable.RowCount <= 0)
            {
                MessageBox.Show(_lang.GetMessage(_profileNotProcessed));
                return;
            }

            TsfdCam.Filter = "Photo programs (*.PH_PRG)|*.PH_PRG";
            TsfdCam.InitialDirectory = EditorCtrl.PrgDirectoryPhoto;

           if(TsfdCam.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(TsfdCam.FileName))
                    System.IO.File.Delete(TsfdCam.FileName);

                // The result image is stored as a JPG with the same base name as the photo
                // program. Replace is case-sensitive, so the extension must be the upper-case
                // .PH_PRG given by the filter.
                if (System.IO.File.Exists(TsfdCam.FileName.Replace(".PH_PRG",".JPG")))
                    System.IO.File.Delete(TsfdCam.FileName.Replace(".PH_PRG", ".JPG"));

                System.IO.File.Copy(_imgResultPath, TsfdCam.FileName.Replace(".PH_PRG",".JPG")); 

                // Row 0's program is reopened so SaveAssembledFiles can write it as the linked
                // shape program.
                LoadProgram();
                SaveAssembledFiles(TsfdCam.FileName);
            }

            MessageBox.Show("Procedura di salvataggio completata.");
        }

        private void listTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // Edits are applied to _actualRow, not looked up from e.RowIndex, and it is stored
            // back at the end. Columns 5 and 6 edit executed and repetitions, 2 reopens the file,
            // 7 opens the program in the editor and 8 starts it singly with a 1-based line number.
            PaintListRow plrT = _actualRow;
            switch (e.ColumnIndex)
            {
                case 5:
                case 6:
                    nkb.IsInteger = true;
                    // The cast needs an int in the cell. GetTableRow and the code that writes
                    // these cells store ints there.
                    nkb.ValoreIntero = (int)listTable[e.ColumnIndex, e.RowIndex].Value;
                    if (nkb.ShowDialog() == DialogResult.OK)
                    {
                        listTable[e.ColumnIndex, e.RowIndex].Value = nkb.ValoreIntero;
                        if (e.ColumnIndex == 5)
                        {
                            plrT.Executed = (uint)nkb.ValoreIntero;
                        }
                        else
                            plrT.Repetitions = (uint)nkb.ValoreIntero;
                    }
                    break;
                case 2:
                    UpdateDoorWin(plrT, e.RowIndex, e.ColumnIndex);
                    break;
                case 8:
                    if (StartSingleProgramEv != null)
                        StartSingleProgramEv(e.RowIndex + 1);
                    break;
                case 7:
                    string testo = plrT.ProgramName;
                    if (OpenProgramInEditorEv != null)
                        OpenProgramInEditorEv(testo);
                    break;
            }

            _actualRow = plrT;
        }

        private void btnOpenCameraSettings_Click(object sender, EventArgs e)
        {
            _cameraCtrlSettings.DataAssigment();
            _cameraCtrlSettings.ShowDialog();
        }

        #endregion Click Handler

        #region Metodi Privati

        /// <summary>
        /// Utilizzato per la gestione dell'apertura di un programma profilo.
        /// </summary>
        private void OpenShape()
        {
            // Replaces the list and the grid with a single row for the chosen shape program. The
            // plan is opened only to read its outer and inner sizes into the new row.
            _list = new PaintList();

            TofdCam.Filter = "All Files (*.*)|*.*";
            TofdCam.InitialDirectory = EditorCtrl.PrgDirectoryShape;

            // Open
            if (TofdCam.ShowDialog() == DialogResult.OK)
            {
                if (!System.IO.File.Exists(TofdCam.FileName))
                {
                    MessageBox.Show(_lang.GetMessage(_unexistingError));
                    return;
                }

                System.IO.FileInfo fname = new System.IO.FileInfo(TofdCam.FileName);

                PaintPlan pp = new PaintPlan();
                pp.Open(TofdCam.FileName);

                // The grid row is built from the template and then patched. Index becomes the row
                // count, and name, 99 repetitions and "1" for width and height overwrite the
                // template values.
                listTable.Rows.Clear();
                listTable.Rows.Add(GetTableRow(_defaultRow));

                PaintListRow newRow = _defaultRow.Clone();
                newRow.ProgramName = TofdCam.FileName;
                newRow.Repetitions = 99;
                newRow.ProgramSizes[0].Width = (float)pp.Width;
                newRow.ProgramSizes[0].Height = (float)pp.Height;
                newRow.InnerSize.Width = (float)pp.InnerWidth;
                newRow.InnerSize.Height = (float)pp.InnerHeight;
                newRow.Type = TypePiece.ShapeCamera;
                _list.Add(newRow);

                listTable.Rows[listTable.Rows.Count - 1].Height = 60;

                listTable.Rows[listTable.Rows.Count - 1].Cells[0].Value = listTable.Rows.Count.ToString();
                listTable.Rows[listTable.Rows.Count - 1].Cells[2].Value = fname.Name;
                listTable.Rows[listTable.Rows.Count - 1].Cells[6].Value = 99;
                listTable.Rows[listTable.Rows.Count - 1].Cells[3].Value = "1";
                listTable.Rows[listTable.Rows.Count - 1].Cells[4].Value = "1";

                _actualRow = newRow;
            }

            // Shot and view buttons are re-enabled and compilation is reset even when the dialog
            // was cancelled.
            btnShowAfter.Enabled = btnShowBefore.Enabled = btnShotBefore.Enabled = btnShotAfter.Enabled = true;

            _actualCompiled = false;
        }

        private void OpenPhoto()
        {
            // A photo program needs three files with the same base name: the .PH_PRG, a .JPG
            // beside it, and a .PR_PRG in the shape directory. For example, DOOR1.PH_PRG needs
            // DOOR1.JPG and DOOR1.PR_PRG.
            TofdCam.Filter = "Photo programs (*.PH_PRG)|*.PH_PRG";
            TofdCam.InitialDirectory = EditorCtrl.PrgDirectoryPhoto;

            // Open
            if (TofdCam.ShowDialog() == DialogResult.OK)
            {
                if (!System.IO.File.Exists(TofdCam.FileName) || !System.IO.File.Exists(TofdCam.FileName.Replace(".PH_PRG", ".JPG")))
                {
                    MessageBox.Show(_lang.GetMessage(_unexistingError));
                    return;
                }

                if(!System.IO.File.Exists(EditorCtrl.PrgDirectoryShape + @"\" + System.IO.Path.GetFileName(TofdCam.FileName.Replace(".PH_PRG", ".PR_PRG"))))
                {
                    MessageBox.Show(_lang.GetMessage(_profileNoShapeLinked));
                    return;
                }

                ManagePhotoProgramOpen(TofdCam.FileName, _defaultRow.Clone());

                // A photo program reuses its saved result, so shooting and the before/after views
                // are disabled and the compare view is shown instead.
                btnShowAfter.Enabled = btnShowBefore.Enabled = btnShotBefore.Enabled = btnShotAfter.Enabled = false;

                btnShowCompare_Click(this, null);

                _actualCompiled = false;
            }
        }

        /// <summary>
        /// Utilizzato per la gestione automatica dell'apertura e verifica del programma foto.
        /// </summary>
        private void ManagePhotoProgramOpen(string path, PaintListRow plr)
        {
            // The three sections are split into temporary files, read back as matrices into the
            // fields that CompileTrueShape passes to ProcessImage, and then deleted.
            ProgramCsvSplit(path);

            _TSOpt.ReadBackupProgram(_tempMatrix, _tempPosX, _tempPosY, out bool[,] matrix, out double[,] xPos, out double[,] yPos);

            _matrix = matrix;
            _xPositions = xPos;
            _yPositions = yPos;

            ClearTmpFiles();

            // The linked shape program is opened without a dialog and becomes the only row, typed
            // as Photo.
            OpenShapeLinkedToPhoto(EditorCtrl.PrgDirectoryShape + @"\" + System.IO.Path.GetFileName(path.Replace(".PH_PRG", ".PR_PRG")), plr);

            if (System.IO.File.Exists(_imgResultPath))
                System.IO.File.Delete(_imgResultPath);
            // The saved JPG replaces the comparison result, so the compare view and the simulation
            // background show the stored image.
            System.IO.File.Copy(path.Replace(".PH_PRG", ".JPG"), _imgResultPath);
        } 
        /// <summary>
        /// Questo metodo viene utilizzato in automatico nel caso di un programma foto. Il programma di tipo
        /// shape linkato viene aperto automaricamente senza richiedere interazione utilizzatore.
        /// </summary>
        /// <param name="fileToOpen"></param>
        /// <param name="plr"></param>
        private void OpenShapeLinkedToPhoto(string fileToOpen, PaintListRow plr)
        {
            // Same row setup as OpenShape, but for a known file and the caller's row object. The
            // row type is Photo and the type cell shows the photo icon.
            _list = new PaintList();

            System.IO.FileInfo fname = new System.IO.FileInfo(fileToOpen);

            PaintPlan pp = new PaintPlan();
            pp.Open(fileToOpen);

            listTable.Rows.Clear();
            listTable.Rows.Add(GetTableRow(_defaultRow));
            plr.ProgramName = fileToOpen;
            plr.Repetitions = 99;
            plr.ProgramSizes[0].Width = (float)pp.Width;
            plr.ProgramSizes[0].Height = (float)pp.Height;
            plr.InnerSize.Width = (float)pp.InnerWidth;
            plr.InnerSize.Height = (float)pp.InnerHeight;
            plr.Type = TypePiece.Photo;
            _list.Add(plr);

            listTable.Rows[listTable.Rows.Count - 1].Height = 60;

            listTable.Rows[listTable.Rows.Count - 1].Cells[0].Value = listTable.Rows.Count.ToString();
            listTable.Rows[listTable.Rows.Count - 1].Cells[2].Value = fname.Name;
            listTable.Rows[listTable.Rows.Count - 1].Cells[6].Value = 99;
            listTable[1, listTable.Rows.Count - 1].Value = Properties.Resources.Photo_48x48;
            listTable.Rows[listTable.Rows.Count - 1].Cells[3].Value = "1";
            listTable.Rows[listTable.Rows.Count - 1].Cells[4].Value = "1";

            _actualRow = plr;
        }

        /// <summary>
        /// Utilizzato per la gestione dell'apertura del file di programma Photo.
        /// </summary>
        /// <param name="sourceFile"></param>
        private void ProgramCsvSplit(string sourceFile)
        {
            // The first pass records, as 1-based numbers, the line after each of the three marker
            // lines. A marker that is absent leaves its value at 0.
            int lineIndex = 0;
            int startMatrixIndex = 0;
            int endMatrixIndex = 0;
            int endPositionX = 0;

            // Acquisizione dimensione matrice
            using (System.IO.StreamReader sr = new System.IO.StreamReader(sourceFile))
            {
                while (!sr.EndOfStream)
                {
                    lineIndex++;
                    string workingString = sr.ReadLine();

                    if(workingString == "Starting matrix calculation:")
                    {
                        startMatrixIndex = lineIndex + 1; // La matrice inizia la riga successiva al tag.
                        continue;
                    }
                    if (workingString == "Ending matrix calculation:")
                    {
                        endMatrixIndex = lineIndex + 1;
                        continue;
                    }
                    if (workingString == "Ending calcPositionX calculation:")
                    {
                        endPositionX = lineIndex + 1;
                        continue;
                    }
                }
                sr.Close();
            }


            // Each writer is created here and closed by ReadTheCorrectPortion. The sections are
            // matrix, X positions, then Y positions to the end of the file.
            ReadTheCorrectPortion(new System.IO.StreamWriter(_tempMatrix), startMatrixIndex, endMatrixIndex, sourceFile);
            ReadTheCorrectPortion(new System.IO.StreamWriter(_tempPosX), endMatrixIndex, endPositionX, sourceFile);
            ReadTheCorrectPortion(new System.IO.StreamWriter(_tempPosY), endPositionX, -1, sourceFile);
        }

        /// <summary>
        /// Utilizzato per leggere la parte corretta di file scomponendo il file di programma Foto a seconda di se
        /// leggo righe di matrice, positioX o positionY.
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="startPos"></param>
        /// <param name="endPos"></param>
        /// <param name="sourceFile"></param>
        private void ReadTheCorrectPortion(System.IO.StreamWriter sw, int startPos, int endPos, string sourceFile)
        {
            int lineIndex = 0;
            bool isStarted = false;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(sourceFile))
            {
                lineIndex = 0;
                isStarted = false;
                while (!sr.EndOfStream)
                {
                    lineIndex++;
                    // The end test comes before the read, so the line at endPos-1, the marker
                    // itself, is never written.
                    if (lineIndex == endPos-1 && endPos != -1)
                    {
                        break;
                    }
                    else if (lineIndex != startPos && !isStarted)
                    {
                        sr.ReadLine();
                        continue;
                    }
                    isStarted = true;
                    sw.WriteLine(sr.ReadLine());
                }
                sr.Close();
                sw.Close();
            }
        }


        /// <summary>
        /// Dopo l'apertura di un programma profilo, questo metodo permette di salvare il profilo fotografico.
        /// </summary>
        /// <param name="filename"></param>
        private void SaveAssembledFiles(string filename)
        {
            // The linked shape program is written into the shape directory under the photo
            // program's base name. An existing one is overwritten only after the operator
            // confirms.
            if (System.IO.File.Exists(EditorCtrl.PrgDirectoryShape + @"\" + System.IO.Path.GetFileName(filename).Replace(".PH_PRG", ".PR_PRG")))
            {
 
                if (MessageBox.Show(_lang.GetMessage(_profileAskToReplace), "MessageBox message", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _loadedToSave.Save(EditorCtrl.PrgDirectoryShape + @"\" + System.IO.Path.GetFileName(filename).Replace(".PH_PRG", ".PR_PRG"));
                }
            }
            else
            {
                _loadedToSave.Save(EditorCtrl.PrgDirectoryShape + @"\" + System.IO.Path.GetFileName(filename).Replace(".PH_PRG", ".PR_PRG"));
            }

            // The photo program is rebuilt by concatenating the three temporary section files in
            // matrix, X, Y order, the same order ProgramCsvSplit expects when splitting it again.
            using (System.IO.FileStream fs = System.IO.File.Create(filename))
            {
                string[] arrPath = {RalneVo.ClassLibraries.PrinefenIni.GetDirTmp() + @"\tempMatrix",
                    RalneVo.ClassLibraries.PrinefenIni.GetDirTmp() + @"\tempPosX",
                    RalneVo.ClassLibraries.PrinefenIni.GetDirTmp() + @"\tempPosY"};

                foreach (string nomeArq in arrPath)
                {
                    using (System.IO.FileStream fsSource = System.IO.File.OpenRead(nomeArq))
                    {
                        fsSource.CopyTo(fs);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo utilizzato per la pulizia dei file temporanei.
        /// </summary>
        private void ClearTmpFiles()
        {
            // Elimina file temporanei 
            if (System.IO.File.Exists(_tempMatrix))
                System.IO.File.Delete(_tempMatrix);
            if (System.IO.File.Exists(_tempPosX))
                System.IO.File.Delete(_tempPosX);
            if (System.IO.File.Exists(_tempPosY))
                System.IO.File.Delete(_tempPosY);
        }

        /// <summary>
        /// Questo metodo viene utilizzato per inizializzare i parametri per la compilazione.
        /// </summary>
        private void InitValuesForCompile()
        {
            // One cell measures Resolution times DeltaPixel. For example, 0.5 with 4 gives 2. This
            // static value is shared by every PixelShapeProfile, so it must be set before any
            // comparison or ProcessImage call.
            _ip.DeltaPixel = CameraValues.ImgDeltaPixel;
            _ip.Resolution = CameraValues.ImgResolution;
            PixelShapeProfile.ResolutionCells = _ip.Resolution * _ip.DeltaPixel;
        }

        /// <summary>
        /// Metodo utilizzato per la creazione del grafico della simulazione.
        /// </summary>
        /// <param name="values"></param>
        public void DrawPlot(SingleStateAx[] values)
        {

            // Draws one segment per call, from the previous point to the current axis position,
            // onto the graph built from the result image.
            if (currentGraph == null)
                InitGraph();

            Graphics g = Graphics.FromImage(currentGraph);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(currentGraph, currentGraph.Width, currentGraph.Height);


            if (!_simulStart)
            {
                // Machine X relative to the origin and machine Y are turned into graph pixels by
                // dividing by Resolution and DeltaPixel, with Y counted up from the bottom edge.
                // For example, X 1200 with origin 200, Resolution 0.5 and DeltaPixel 4 gives
                // 1000/0.5/4 = 500 plus the X offset. The first point is used as both ends, so the
                // first segment has zero length.
                lastPointX = ((float)values[0].PositionR - (float)_machineXOrigin) / (float)_ip.Resolution / _ip.DeltaPixel + _simulOfsX;
                lastPointY = currentGraph.Height - (float)values[1].PositionR / (float)_ip.Resolution / _ip.DeltaPixel - _simulOfsY;
                _simulStart = true;
            }
            PointF startPoint = new PointF(lastPointX, lastPointY);
            float pointX = ((float)values[0].PositionR - (float)_machineXOrigin) / (float)_ip.Resolution / _ip.DeltaPixel + _simulOfsX;
            float pointY = currentGraph.Height - (float)values[1].PositionR / (float)_ip.Resolution / _ip.DeltaPixel - _simulOfsY;
            PointF endPoint = new PointF(pointX, pointY);

            g.DrawLine(_simulationGraph, startPoint, endPoint);

            lastPointX = pointX;
            lastPointY = pointY;
            // Invoke runs NewGraphReady on the control's UI thread and waits for it to finish.
            Invoke(new EventHandler(NewGraphReady), this, null);

        }

        /// <summary>
        /// Metodo utilizzato per l'inizializzazione del grafico.
        /// </summary>
        public void InitGraph()
        {
            // The offsets for the normal orientation are loaded, and the result image, turned by
            // 180 degrees, is placed on a box-sized surface as the simulation background.
            _simulOfsX = NonVolatileData.SimulationXOfs;
            _simulOfsY = NonVolatileData.SimulationYOfs;

            pbCameraPreview.SizeMode = PictureBoxSizeMode.Zoom;
            if (System.IO.File.Exists(_imgResultPath))
            {
                // The stream is closed only after MakeSurfaceBigger has drawn the photo into a new
                // bitmap, so the graph does not depend on the file.
                System.IO.FileStream fs = new System.IO.FileStream(_imgResultPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Image photo = Image.FromStream(fs);
                photo.RotateFlip(RotateFlipType.Rotate180FlipNone);    // before it is drawn on: libgdiplus fails to turn a bitmap once drawn on
                currentGraph = MakeSurfaceBigger(photo);
                fs.Close();

            }
        }

        /// <summary>
        /// Metodo utilizzato per l'inizializzazione del grafico se la simulazione è ruotata.
        /// </summary>
        public void InitGraphRotated()
        {
            // Same as InitGraph, but the photo is mirrored along X and the flip offsets are used.
            _simulOfsX = NonVolatileData.SimulationXOfsFlip;
            _simulOfsY = NonVolatileData.SimulationYOfsFlip;

            pbCameraPreview.SizeMode = PictureBoxSizeMode.Zoom;
            if (System.IO.File.Exists(_imgResultPath))
            {
                System.IO.FileStream fs = new System.IO.FileStream(_imgResultPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Image photo = Image.FromStream(fs);
                photo.RotateFlip(RotateFlipType.RotateNoneFlipX);    // before it is drawn on: libgdiplus fails to turn a bitmap once drawn on
                currentGraph = MakeSurfaceBigger(photo);
                fs.Close();

            }
        }

        /// <summary>
        /// Metodo utilizzato per il rimpicciolimento dell'immagine.
        /// </summary>
        /// <param name="ImgToBeWorked"></param>
        /// <returns></returns>
        private Image MakeSurfaceBigger(Image ImgToBeWorked)
        {
            // The image is drawn at its own size, centered on a box-sized cyan bitmap, without
            // scaling. For example, a 200x100 image in a 801x401 box is drawn at (400-100, 200-50)
            // = (300, 150).
            Bitmap b2 = new Bitmap(pbCameraPreview.Width, pbCameraPreview.Height,
                                          System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            b2.SetResolution(
                ImgToBeWorked.HorizontalResolution, ImgToBeWorked.VerticalResolution);
            Graphics grfx = Graphics.FromImage(b2);
            grfx.Clear(Color.FromArgb(0, 255, 255));
            grfx.DrawImage(ImgToBeWorked, pbCameraPreview.Width/2 - ImgToBeWorked.Width/2, pbCameraPreview.Height / 2 - ImgToBeWorked.Height/2);
            grfx.Dispose();
            return b2;
        }

        /// <summary>
        /// Metodo chiamato quando il grafico è pronto al disegno.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewGraphReady(object sender, EventArgs e)
        {
            // The trace appears only while the simulation view is checked, and the graph keeps
            // being drawn otherwise.
            if (btnShowSimulation.Checked)
            {
                pbCameraPreview.Image = currentGraph;
            }
        }

        /// <summary>
        /// Gestione segnali interessanti (da non disturbare in fase di esecuzione programma)
        /// </summary>
        /// <param name="values"></param>
        public void ManageIntrestingSignals(double[] values)
        {
            // Signal 18 selects side 1 and its B grid counts. Otherwise signal 19 selects side 0
            // and its A counts. If neither is 1, the side stays as it was. The array must hold at
            // least 20 values.
            if (values[18] == 1)
            {
                _actualMachineSide = 1;


                if (_ip.AutoFLoodDeltaX != NonVolatileData.FF_GridX_B)
                {
                    _ip.AutoFLoodDeltaX = NonVolatileData.FF_GridX_B;
                }
                if (_ip.AutoFLoodDeltaY != NonVolatileData.FF_GridY_B)
                {
                    _ip.AutoFLoodDeltaY = NonVolatileData.FF_GridY_B;
                }

            }
            else if (values[19] == 1)
            {
                _actualMachineSide = 0;


                if (_ip.AutoFLoodDeltaX != NonVolatileData.FF_GridX_A)
                {
                    _ip.AutoFLoodDeltaX = NonVolatileData.FF_GridX_A;
                }
                if (_ip.AutoFLoodDeltaY != NonVolatileData.FF_GridY_A)
                {
                    _ip.AutoFLoodDeltaY = NonVolatileData.FF_GridY_A;
                }
            }

            // On the first call only, the before view is checked if the current side has an image,
            // and the stored images are loaded.
            if (!_IpcStarted)
            {
                _IpcStarted = true;
                if ((System.IO.File.Exists(_imgABeforePath) && _actualMachineSide == 0) || (System.IO.File.Exists(_imgBBeforePath) && _actualMachineSide == 1))
                    btnShowBefore.Checked = true;

                LoadImages();
            }
        }


        #endregion Metodi privati

        #region Metodi GUI

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnShotBefore;
        private DevComponents.DotNetBar.ButtonX btnShotAfter;
        private PictureBox pbCameraPreview;
        private DevComponents.DotNetBar.ButtonX btnShowBefore;
        private DevComponents.DotNetBar.ButtonX btnShowAfter;
        private DevComponents.DotNetBar.ButtonX btnShowCompare;
        /// <summary>
        /// Columns are added as index, type, name, width, height, executed, repetitions, edit,
        /// start. The numeric cell indices 0 to 8 used throughout the code follow this order.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX listTable;
        private RalneVo.ClassLibraries.ImageBtn btnAddCameraProgram;
        private RalneVo.ClassLibraries.ImageBtn btnDeleteCameraProgram;
        private DevComponents.DotNetBar.ButtonX btnShowSimulation;
        private DevComponents.DotNetBar.ButtonX btnSavePhoto;
        private DataGridViewTextBoxColumn ColIndex;
        private DataGridViewImageColumn ColType;
        private DataGridViewTextBoxColumn ColName;
        private DataGridViewTextBoxColumn colWidth;
        private DataGridViewTextBoxColumn colHeight;
        private DataGridViewTextBoxColumn ColExecuted;
        private DataGridViewTextBoxColumn ColRepetitions;
        private DataGridViewImageColumn ColEdit;
        private DataGridViewImageColumn ColSingleStart;
        private DevComponents.DotNetBar.ButtonX btnOpenCameraSettings;
        private PictureBox pbPieceColor;
        private DevComponents.DotNetBar.LabelX lblPieceColor;

        /// <summary>
        /// Clean Up
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo automatico di inizializzazione
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            btnShotBefore = new DevComponents.DotNetBar.ButtonX();
            btnShotAfter = new DevComponents.DotNetBar.ButtonX();
            btnShowBefore = new DevComponents.DotNetBar.ButtonX();
            btnShowAfter = new DevComponents.DotNetBar.ButtonX();
            btnShowCompare = new DevComponents.DotNetBar.ButtonX();
            listTable = new DevComponents.DotNetBar.Controls.DataGridViewX();
            ColIndex = new DataGridViewTextBoxColumn();
            ColType = new DataGridViewImageColumn();
            ColName = new DataGridViewTextBoxColumn();
            colWidth = new DataGridViewTextBoxColumn();
            colHeight = new DataGridViewTextBoxColumn();
            ColExecuted = new DataGridViewTextBoxColumn();
            ColRepetitions = new DataGridViewTextBoxColumn();
            ColEdit = new DataGridViewImageColumn();
            ColSingleStart = new DataGridViewImageColumn();
            btnShowSimulation = new DevComponents.DotNetBar.ButtonX();
            btnOpenCameraSettings = new DevComponents.DotNetBar.ButtonX();
            btnSavePhoto = new DevComponents.DotNetBar.ButtonX();
            btnDeleteCameraProgram = new RalneVo.ClassLibraries.ImageBtn();
            btnAddCameraProgram = new RalneVo.ClassLibraries.ImageBtn();
            pbCameraPreview = new PictureBox();
            pbPieceColor = new PictureBox();
            lblPieceColor = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)listTable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbCameraPreview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbPieceColor).BeginInit();
            SuspendLayout();
            // 
            // btnShotBefore
            // 
            btnShotBefore.AccessibleRole = AccessibleRole.PushButton;
            btnShotBefore.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnShotBefore.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnShotBefore.ForeColor = SystemColors.Desktop;
            btnShotBefore.Location = new Point(820, 105);
            btnShotBefore.Name = "btnShotBefore";
            btnShotBefore.Size = new Size(98, 95);
            btnShotBefore.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnShotBefore.TabIndex = 23;
            btnShotBefore.Text = "BTN_TEST26";
            btnShotBefore.MouseDown += btnShotBefore_MouseDown;
            btnShotBefore.MouseUp += btnShotBefore_MouseUp;
            // 
            // btnShotAfter
            // 
            btnShotAfter.AccessibleRole = AccessibleRole.PushButton;
            btnShotAfter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnShotAfter.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnShotAfter.Location = new Point(820, 252);
            btnShotAfter.Name = "btnShotAfter";
            btnShotAfter.Size = new Size(98, 95);
            btnShotAfter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnShotAfter.TabIndex = 24;
            btnShotAfter.Text = "BTN_TEST27";
            btnShotAfter.Click += btnShotAfter_Click;
            // 
            // btnShowBefore
            // 
            btnShowBefore.AccessibleRole = AccessibleRole.PushButton;
            btnShowBefore.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnShowBefore.Location = new Point(12, 5);
            btnShowBefore.Name = "btnShowBefore";
            btnShowBefore.Size = new Size(97, 28);
            btnShowBefore.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnShowBefore.TabIndex = 59;
            btnShowBefore.Text = "BTN_TEST28";
            btnShowBefore.Click += btnShowBefore_Click;
            // 
            // btnShowAfter
            // 
            btnShowAfter.AccessibleRole = AccessibleRole.PushButton;
            btnShowAfter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnShowAfter.Location = new Point(122, 5);
            btnShowAfter.Name = "btnShowAfter";
            btnShowAfter.Size = new Size(97, 28);
            btnShowAfter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnShowAfter.TabIndex = 58;
            btnShowAfter.Text = "BTN_TEST29";
            btnShowAfter.Click += btnShowAfter_Click;
            // 
            // btnShowCompare
            // 
            btnShowCompare.AccessibleRole = AccessibleRole.PushButton;
            btnShowCompare.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnShowCompare.Location = new Point(232, 5);
            btnShowCompare.Name = "btnShowCompare";
            btnShowCompare.Size = new Size(97, 28);
            btnShowCompare.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnShowCompare.TabIndex = 57;
            btnShowCompare.Text = "BTN_TEST30";
            btnShowCompare.Click += btnShowCompare_Click;
            // 
            // listTable
            // 
            listTable.AllowUserToAddRows = false;
            listTable.AllowUserToDeleteRows = false;
            listTable.AllowUserToResizeColumns = false;
            listTable.AllowUserToResizeRows = false;
            listTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            listTable.Columns.AddRange(new DataGridViewColumn[] { ColIndex, ColType, ColName, colWidth, colHeight, ColExecuted, ColRepetitions, ColEdit, ColSingleStart });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            listTable.DefaultCellStyle = dataGridViewCellStyle1;
            listTable.GridColor = Color.FromArgb(208, 215, 229);
            listTable.Location = new Point(7, 448);
            listTable.MultiSelect = false;
            listTable.Name = "listTable";
            listTable.RowHeadersVisible = false;
            listTable.RowHeadersWidth = 80;
            listTable.SelectionMode = DataGridViewSelectionMode.CellSelect;
            listTable.Size = new Size(806, 81);
            listTable.TabIndex = 60;
            listTable.CellMouseDown += listTable_CellMouseDown;
            // 
            // ColIndex
            // 
            dataGridViewCellStyle2.BackColor = Color.FromArgb(224, 224, 224);
            ColIndex.DefaultCellStyle = dataGridViewCellStyle2;
            ColIndex.FillWeight = 40F;
            ColIndex.HeaderText = "BTN_TEST31";
            ColIndex.Name = "ColIndex";
            ColIndex.ReadOnly = true;
            ColIndex.Width = 40;
            // 
            // ColType
            // 
            ColType.FillWeight = 90F;
            ColType.HeaderText = "BTN_TEST32";
            ColType.Name = "ColType";
            ColType.Width = 90;
            // 
            // ColName
            // 
            ColName.FillWeight = 250F;
            ColName.HeaderText = "BTN_TEST33";
            ColName.Name = "ColName";
            ColName.ReadOnly = true;
            ColName.Width = 250;
            // 
            // colWidth
            // 
            colWidth.FillWeight = 70F;
            colWidth.HeaderText = "BTN_TEST34";
            colWidth.Name = "colWidth";
            colWidth.ReadOnly = true;
            colWidth.Width = 70;
            // 
            // colHeight
            // 
            colHeight.FillWeight = 70F;
            colHeight.HeaderText = "BTN_TEST35";
            colHeight.Name = "colHeight";
            colHeight.ReadOnly = true;
            colHeight.Width = 70;
            // 
            // ColExecuted
            // 
            ColExecuted.FillWeight = 70F;
            ColExecuted.HeaderText = "BTN_TEST36";
            ColExecuted.Name = "ColExecuted";
            ColExecuted.Width = 70;
            // 
            // ColRepetitions
            // 
            ColRepetitions.FillWeight = 70F;
            ColRepetitions.HeaderText = "BTN_TEST37";
            ColRepetitions.Name = "ColRepetitions";
            ColRepetitions.ReadOnly = true;
            ColRepetitions.Width = 70;
            // 
            // ColEdit
            // 
            ColEdit.FillWeight = 70F;
            ColEdit.HeaderText = "BTN_TEST42";
            ColEdit.Name = "ColEdit";
            ColEdit.ReadOnly = true;
            ColEdit.Resizable = DataGridViewTriState.True;
            ColEdit.SortMode = DataGridViewColumnSortMode.Automatic;
            ColEdit.Width = 70;
            // 
            // ColSingleStart
            // 
            ColSingleStart.FillWeight = 70F;
            ColSingleStart.HeaderText = "BTN_TEST43";
            ColSingleStart.Name = "ColSingleStart";
            ColSingleStart.ReadOnly = true;
            ColSingleStart.Resizable = DataGridViewTriState.True;
            ColSingleStart.SortMode = DataGridViewColumnSortMode.Automatic;
            ColSingleStart.Width = 70;
            // 
            // btnShowSimulation
            // 
            btnShowSimulation.AccessibleRole = AccessibleRole.PushButton;
            btnShowSimulation.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnShowSimulation.Location = new Point(342, 5);
            btnShowSimulation.Name = "btnShowSimulation";
            btnShowSimulation.Size = new Size(97, 28);
            btnShowSimulation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnShowSimulation.TabIndex = 77;
            btnShowSimulation.Text = "BTN_TEST44";
            btnShowSimulation.Click += btnShowSimulation_Click;
            // 
            // btnOpenCameraSettings
            // 
            btnOpenCameraSettings.AccessibleRole = AccessibleRole.PushButton;
            btnOpenCameraSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnOpenCameraSettings.Image = Properties.Resources.CameraSettings40x40;
            btnOpenCameraSettings.Location = new Point(819, 3);
            btnOpenCameraSettings.Name = "btnOpenCameraSettings";
            btnOpenCameraSettings.Size = new Size(45, 59);
            btnOpenCameraSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnOpenCameraSettings.TabIndex = 85;
            btnOpenCameraSettings.Click += btnOpenCameraSettings_Click;
            // 
            // btnSavePhoto
            // 
            btnSavePhoto.AccessibleRole = AccessibleRole.PushButton;
            btnSavePhoto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnSavePhoto.Image = Properties.Resources.SavePhoto_40x40;
            btnSavePhoto.Location = new Point(873, 3);
            btnSavePhoto.Name = "btnSavePhoto";
            btnSavePhoto.Size = new Size(45, 59);
            btnSavePhoto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnSavePhoto.TabIndex = 84;
            btnSavePhoto.MouseDown += btnSavePhoto_MouseDown;
            // 
            // btnDeleteCameraProgram
            // 
            btnDeleteCameraProgram.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDeleteCameraProgram.ImageDisable = Properties.Resources.ExeListRemoteRowBK_45x45;
            btnDeleteCameraProgram.ImageNormal = Properties.Resources.ExeListRemoteRow_45x45;
            btnDeleteCameraProgram.ImagePressed = Properties.Resources.ExeListRemoteRow_45x45;
            btnDeleteCameraProgram.IsPressed = false;
            btnDeleteCameraProgram.IsStateButton = false;
            btnDeleteCameraProgram.Location = new Point(873, 469);
            btnDeleteCameraProgram.LockPressed = false;
            btnDeleteCameraProgram.Name = "btnDeleteCameraProgram";
            btnDeleteCameraProgram.Size = new Size(45, 45);
            btnDeleteCameraProgram.TabIndex = 76;
            btnDeleteCameraProgram.MouseDown += btnDeleteCameraProgram_MouseDown;
            // 
            // btnAddCameraProgram
            // 
            btnAddCameraProgram.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAddCameraProgram.ImageDisable = Properties.Resources.ExeListAddRowBK_45x45;
            btnAddCameraProgram.ImageNormal = Properties.Resources.ExeListAddRow_45x45;
            btnAddCameraProgram.ImagePressed = Properties.Resources.ExeListAddRow_45x45;
            btnAddCameraProgram.IsPressed = false;
            btnAddCameraProgram.IsStateButton = false;
            btnAddCameraProgram.Location = new Point(820, 469);
            btnAddCameraProgram.LockPressed = false;
            btnAddCameraProgram.Name = "btnAddCameraProgram";
            btnAddCameraProgram.Size = new Size(45, 45);
            btnAddCameraProgram.TabIndex = 61;
            btnAddCameraProgram.MouseDown += btnAddCameraProgram_MouseDown;
            // 
            // pbCameraPreview
            // 
            pbCameraPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pbCameraPreview.BackColor = Color.FromArgb(226, 238, 255);
            pbCameraPreview.BorderStyle = BorderStyle.Fixed3D;
            pbCameraPreview.Location = new Point(12, 39);
            pbCameraPreview.Name = "pbCameraPreview";
            pbCameraPreview.Size = new Size(801, 401);
            pbCameraPreview.TabIndex = 56;
            pbCameraPreview.TabStop = false;
            pbCameraPreview.Paint += pbCameraPreview_Paint;
            pbCameraPreview.MouseDown += pic_MouseDown;
            // 
            // pbPieceColor
            // 
            pbPieceColor.Location = new Point(819, 400);
            pbPieceColor.Name = "pbPieceColor";
            pbPieceColor.Size = new Size(98, 40);
            pbPieceColor.TabIndex = 86;
            pbPieceColor.TabStop = false;
            // 
            // lblPieceColor
            // 
            lblPieceColor.BackColor = Color.Transparent;
            // 
            // 
            // 
            lblPieceColor.BackgroundStyle.Class = "";
            lblPieceColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPieceColor.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPieceColor.Location = new Point(820, 372);
            lblPieceColor.Name = "lblPieceColor";
            lblPieceColor.Size = new Size(98, 22);
            lblPieceColor.TabIndex = 87;
            lblPieceColor.Text = "BTN_PIECECOLOR";
            lblPieceColor.Visible = false;
            // 
            // CameraCtrl
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(226, 238, 255);
            Controls.Add(lblPieceColor);
            Controls.Add(pbPieceColor);
            Controls.Add(btnOpenCameraSettings);
            Controls.Add(btnSavePhoto);
            Controls.Add(btnShowSimulation);
            Controls.Add(btnDeleteCameraProgram);
            Controls.Add(btnAddCameraProgram);
            Controls.Add(listTable);
            Controls.Add(btnShowBefore);
            Controls.Add(btnShowAfter);
            Controls.Add(btnShowCompare);
            Controls.Add(pbCameraPreview);
            Controls.Add(btnShotAfter);
            Controls.Add(btnShotBefore);
            Name = "CameraCtrl";
            Size = new Size(929, 536);
            ((System.ComponentModel.ISupportInitialize)listTable).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbCameraPreview).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbPieceColor).EndInit();
            ResumeLayout(false);

        }

        #endregion Metodi GUI
    }
}
