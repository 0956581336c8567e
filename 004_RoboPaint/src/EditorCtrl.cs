/*
 * Hosts a touch-oriented editor for paint programs. A grid shows the front or back list of the
 * current PaintPlan, one row per PaintRecord. Every cell edit goes through a modal picker (numeric
 * keypad, gun selector or edge/surface selector), and its result is written both to the grid cell
 * and, through ModifyValueInProgram, to the same index of the active list. Because the grid row
 * index is used as the list index, row order and list order must stay in step, so moving, adding,
 * duplicating and deleting always change both. The IsModified setter is the common exit of every
 * edit: it refreshes buttons and the '*' mark and renumbers lines. File commands are internal
 * methods driven by the host, and each guards unsaved changes with a Yes/No/Cancel prompt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using RalneVo.ClassLibraries;
using RalneVo.ClassLibraries.Cmn;
using RalneVo.Synoptic.v2;
using RoboPaint.Properties;

namespace RoboPaint
{
    public partial class EditorCtrl : UserControl
    {
        /// <summary>
        /// Subfolder names for each piece type. The static paths below spell the same names as
        /// literals, so changing a constant does not move any folder.
        /// </summary>
        public const string DOOR_DIR = "Door";
        public const string WIN_DIR = "Window";
        public const string CAB_DIR = "Cabinet";
        public const string BOX_DIR = "Box";
        public const string SHAPE_DIR = "Shape";
        public const string PHOTO_DIR = "Photo";
        #region Fields
        /// <summary>
        /// Template for new lines. ReadConfig replaces it, and btnAddLine_MouseDown stores a clone
        /// of it in the program, so later edits never reach the template itself.
        /// </summary>
        private PaintRecord _defaultRow = new PaintRecord();
        /// <summary>
        /// Backing flag for IsModified. Write it through the property, so the buttons, the '*' mark
        /// and the line numbers follow.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Root folder: the upper-cased product directory plus SpotProgram. Only the PrgDirectory
        /// setter writes it.
        /// </summary>
        private string _prgDirectoryRoot = TpaIni.GetDirProduct().ToUpperInvariant() + "SpotProgram\\";

        /// <summary>
        /// Per-type program folders, built once when the type initializes. Only the product part is
        /// upper-cased: a product directory 'C:\TPA\' gives 'C:\TPA\SpotProgram\Door'.
        /// </summary>
        internal static string PrgDirectoryDoor = TpaIni.GetDirProduct().ToUpperInvariant() + "SpotProgram\\Door";
        internal static string PrgDirectoryWin = TpaIni.GetDirProduct().ToUpperInvariant() + "SpotProgram\\Window";
        internal static string PrgDirectoryCab = TpaIni.GetDirProduct().ToUpperInvariant() + "SpotProgram\\Cabinet";
        internal static string PrgDirectoryBox = TpaIni.GetDirProduct().ToUpperInvariant() + "SpotProgram\\Box";
        internal static string PrgDirectoryShape = TpaIni.GetDirProduct().ToUpperInvariant() + "SpotProgram\\Shape";
        internal static string PrgDirectoryPhoto = TpaIni.GetDirProduct().ToUpperInvariant() + "SpotProgram\\Photo";

        private TpaLanguage _lang = new TpaLanguage();
        /// <summary>
        /// The program being edited. It is null until NewProgram runs from the Load handler, and
        /// every handler that dereferences it assumes that has already happened.
        /// </summary>
        private PaintPlan _program;
        /// <summary>
        /// Supplies the width and height of each new program. ReadConfig fills it from
        /// configuration.
        /// </summary>
        private PaintPlan _programDefault = new PaintPlan();
        /// <summary>
        /// Translated label prefixes set by ApplyMessages. SetWidth and its siblings put them in
        /// front of the formatted number.
        /// </summary>
        private string _widthDefLbl = string.Empty;
        private string _heightDefLbl = string.Empty;
        private string _widthDefInnLbl = string.Empty;
        private string _heightDefInnLbl = string.Empty;
        private string _edgesHeightDefLbl = string.Empty;
        /// <summary>
        /// Translated column headers, stored by ApplyMessages alongside the grid headers.
        /// </summary>
        private string _colIndex = string.Empty;
        private string _colES = string.Empty;
        private string _colZ = string.Empty;
        private string _colA = string.Empty;
        private string _colB = string.Empty;
        private string _colStep = string.Empty;
        private string _colRight = string.Empty;
        private string _colLeft = string.Empty;
        private string _colOffset = string.Empty;
        private string _colEdge = string.Empty;
        private string _colRep = string.Empty;
        private string _colGuns = string.Empty;
        private string _colOpen = string.Empty;
        private string _colClose = string.Empty;
        private string _colSpeed = string.Empty;
        private string _colDelay = string.Empty;
        private string _btnAngle = string.Empty;
        private string _fileNamePath = string.Empty;
        /// <summary>
        /// Touch file dialogs: TofdProgram opens and TsfdProgram saves. The constructor sets their
        /// mode and the XML filter.
        /// </summary>
        private TouchFileOpenSave TofdProgram = new TouchFileOpenSave();
        private TouchFileOpenSave TsfdProgram = new TouchFileOpenSave();
        /// <summary>
        /// Modal pickers created once and reused for every edit. numKey keeps its integer mode
        /// between calls, so each caller sets IsInteger before showing it.
        /// </summary>
        private NumericKeyBoard numKey = new NumericKeyBoard();
        private SelectGuns selGuns = new SelectGuns();
        private SelectEdgeSurface selES = new SelectEdgeSurface();
        private SelectDoorWindow selType = new SelectDoorWindow();
        private ViewHelpImage showHelpImage = new ViewHelpImage();
        private AnglesExecMethod angleExecMethod = new AnglesExecMethod();
        #endregion

        #region Enents
        /// <summary>
        /// Raised by UpdateButtonsState with the modified flag and the grid row count.
        /// </summary>
        internal event MainCtrl.UpdateButtonsStateDel UpdateButtonsStateEv;
        #endregion

        #region Properties
        /// <summary>
        /// Folder the file dialogs start in, chosen from the current program type.
        /// </summary>
        public string PrgDirectory { 
            get
            {
                // Before any program exists, the camera-system flag decides: the Shape folder if
                // it is enabled, otherwise Door.
                if (_program == null)
                {
                    // initial value
                    return NonVolatileData.CameraSystemEnabled ? PrgDirectoryShape : PrgDirectoryDoor;
                }
                // Shape and ShapeCamera share one folder. Cabinet, and any type not listed, falls
                // to the Cabinet folder.
                switch (_program.Type)
                {
                    case TypePiece.Door:
                        return PrgDirectoryDoor;
                    case TypePiece.Windows:
                        return PrgDirectoryWin;
                    case TypePiece.Box:
                        return PrgDirectoryBox;
                    case TypePiece.Shape:
                        return PrgDirectoryShape;
                    case TypePiece.ShapeCamera:
                        return PrgDirectoryShape;
                    default:
                        return PrgDirectoryCab;
                }
            }
            set { _prgDirectoryRoot = value; }
        }
        /// <summary>
        /// Full path of the current program file. The label shows only the file name, so
        /// 'D:\P\ABC.XML' shows 'ABC.XML'. Setting this drops any '*', so IsModified must be set
        /// afterwards to restore the mark.
        /// </summary>
        public string ProgramName
        {
            get { return _fileNamePath; }
            set
            {
                // Null is ignored, and the old name and label stay.
                if (value == null) return;
                _fileNamePath = value;
                lblProgramName.Text = System.IO.Path.GetFileName(_fileNamePath);
            }
        }
        /// <summary>
        /// Assigning a language translates the UI, then hands the language to the angle dialog.
        /// Null is ignored.
        /// </summary>
        public TpaLanguage Lang
        {
            get { return _lang; }
            set
            {
                if (value == null) return;
                _lang = value;
                ApplyMessages();
                angleExecMethod.Lang = _lang;
            }
        }
        /// <summary>
        /// Every edit ends by setting this to true. That notifies listeners, updates the '*' mark
        /// and renumbers all lines. Setting it to false skips the renumbering.
        /// </summary>
        public bool IsModified
        {
            get { return _bModified; }
            set
            {
                _bModified = value;
                UpdateButtonsState();
                UpdateFileName();
                // Renumbering needs _program, which is present once NewProgram has run.
                if (value) AdjustIndexes();
            }
        }
        #endregion

        #region ctor
        public EditorCtrl()
        {
            InitializeComponent();
            TofdProgram.TypeOpen = true;
            TofdProgram.Filter = "XML files (*.XML)|*.XML";
            TsfdProgram.TypeOpen = false;
            TsfdProgram.Filter = "XML files (*.XML)|*.XML";
            // A folder is created only if it is missing and its piece type is enabled. With
            // windows disabled, for example, no Window folder appears.
            if (!System.IO.Directory.Exists(PrgDirectoryDoor)&&NonVolatileData.DoorsEnabled) System.IO.Directory.CreateDirectory(PrgDirectoryDoor);
            if (!System.IO.Directory.Exists(PrgDirectoryWin)&&NonVolatileData.WindowsEnabled) System.IO.Directory.CreateDirectory(PrgDirectoryWin);
            if (!System.IO.Directory.Exists(PrgDirectoryCab)&&NonVolatileData.SpareEnabled) System.IO.Directory.CreateDirectory(PrgDirectoryCab);
            if (!System.IO.Directory.Exists(PrgDirectoryBox)&&NonVolatileData.BoxEnabled) System.IO.Directory.CreateDirectory(PrgDirectoryBox);
            if (!System.IO.Directory.Exists(PrgDirectoryShape)&&NonVolatileData.ShapeEnabled) System.IO.Directory.CreateDirectory(PrgDirectoryShape);
            if (!System.IO.Directory.Exists(PrgDirectoryPhoto)&&NonVolatileData.CameraSystemEnabled) System.IO.Directory.CreateDirectory(PrgDirectoryPhoto);

            // Must follow InitializeComponent, since it walks the columns the designer created.
            InitTable();
        }

        /// <summary>
        /// Hooks cell clicks and turns off sorting. A sorted grid would no longer match the list
        /// order that GetLine indexes by row.
        /// </summary>
        private void InitTable()
        {
            programTable.CellMouseDown += new DataGridViewCellMouseEventHandler(programTable_CellMouseDown);
            foreach(DataGridViewColumn iter in programTable.Columns)
            {
                iter.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        #endregion

        #region Message
        /// <summary>
        /// Translates captions using each control's current text as the lookup key. Labels use the
        /// text plus ':', so 'DOOR' is looked up as 'DOOR:'. The translated label prefixes and
        /// headers are also kept in fields for later formatting.
        /// </summary>
        private void ApplyMessages()
        {
            // When message 1 starts with '##', no lookup is done and every caption keeps its
            // designer text.
            if (_lang.GetMessage(1).StartsWith("##")) return;
            TofdProgram.Title = _lang.GetMessage(907);
            TsfdProgram.Title = _lang.GetMessage(908);
            btnFront.Text = _lang.GetMessage(btnFront.Text);
            btnBack.Text = _lang.GetMessage(btnBack.Text);
            lblProgramWidth.Text = _widthDefLbl = _lang.GetMessage(lblProgramWidth.Text+":");
            lblProgramHeight.Text = _heightDefLbl = _lang.GetMessage(lblProgramHeight.Text + ":");
            lblInnerWidth.Text = _widthDefInnLbl = _lang.GetMessage(lblInnerWidth.Text + ":");
            lblInnerHeight.Text = _heightDefInnLbl = _lang.GetMessage(lblInnerHeight.Text + ":");
            lblEdgesHeight.Text = _edgesHeightDefLbl = _lang.GetMessage(lblEdgesHeight.Text + ":");
            selGuns.Text = _lang.GetMessage(selGuns.Text);
            selES.Text = _lang.GetMessage(selES.Text);
            selType.Text = _lang.GetMessage(selType.Text);
            // The type selector translates its own inner controls.
            selType.SetMessages(_lang);
            ColIndex.HeaderText = _colIndex = _lang.GetMessage(ColIndex.HeaderText);
            ColEdgeSurface.HeaderText = _colES = _lang.GetMessage(ColEdgeSurface.HeaderText);
            ColZValue.HeaderText = _colZ = _lang.GetMessage(ColZValue.HeaderText);
            ColAValue.HeaderText = _colA = _lang.GetMessage(ColAValue.HeaderText);
            ColBValue.HeaderText = _colB = _lang.GetMessage(ColBValue.HeaderText);
            ColStep.HeaderText = _colStep = _lang.GetMessage(ColStep.HeaderText);
            ColRight.HeaderText = _colRight = _lang.GetMessage(ColRight.HeaderText);
            ColLeft.HeaderText = _colLeft = _lang.GetMessage(ColLeft.HeaderText);
            ColOffset.HeaderText = _colOffset = _lang.GetMessage(ColOffset.HeaderText);
            ColEdgeValue.HeaderText = _colEdge = _lang.GetMessage(ColEdgeValue.HeaderText);
            ColRepeat.HeaderText = _colRep = _lang.GetMessage(ColRepeat.HeaderText);
            ColGuns.HeaderText = _colGuns = _lang.GetMessage(ColGuns.HeaderText);
            ColOpen.HeaderText = _colOpen = _lang.GetMessage(ColOpen.HeaderText);
            ColClose.HeaderText = _colClose = _lang.GetMessage(ColClose.HeaderText);
            ColSpeed.HeaderText = _colSpeed = _lang.GetMessage(ColSpeed.HeaderText);
            ColDelay.HeaderText = _colDelay = _lang.GetMessage(ColDelay.HeaderText);
            btnAngles.Text = _btnAngle = _lang.GetMessage(btnAngles.Text);
        }
        #endregion

        #region UpdateState
        /// <summary>
        /// Pushes state to the host through the event. It then enables the row commands only while
        /// a cell is selected, since each of them acts on the selected row.
        /// </summary>
        private void UpdateButtonsState()
        {
            if(UpdateButtonsStateEv != null)
            {
                UpdateButtonsStateEv(_bModified, programTable.RowCount);
            }
            btnDuplicate.Enabled = programTable.SelectedCells.Count > 0;
            btnUp.Enabled = programTable.SelectedCells.Count > 0;
            btnDown.Enabled = programTable.SelectedCells.Count > 0;
            btnDeleteLine.Enabled = programTable.SelectedCells.Count > 0;
        }

        /// <summary>
        /// Keeps exactly one trailing '*' while modified and strips it once clean. For example,
        /// 'ABC.XML' becomes 'ABC.XML*' and back.
        /// </summary>
        private void UpdateFileName()
        {
            if (_bModified&&!lblProgramName.Text.EndsWith("*"))
            {
                lblProgramName.Text += "*";
            }
            else if (!_bModified && lblProgramName.Text.EndsWith("*"))
            {
                lblProgramName.Text = lblProgramName.Text.Substring(0, lblProgramName.Text.Length - "*".Length);
            }
        }

        /// <summary>
        /// Rewrites column 0 as 1..n in grid order and asks the program to renumber its records.
        /// After a move or duplicate, both show 1, 2, 3 and so on again.
        /// </summary>
        private void AdjustIndexes()
        {
            for (int ii = 0; ii < programTable.Rows.Count; ++ii)
            {
                programTable[0, ii].Value = ii + 1;
            }
            _program.AdjustIndexes();
        }
        #endregion

        #region Program Management
        /// <summary>
        /// Resets the editor to an empty program of the type last picked in selType, with the
        /// default width and height from _programDefault. It then shows the labels, buttons and
        /// help image that fit that type.
        /// </summary>
        private void NewProgram()
        {
            if (_programDefault == null) _programDefault = new PaintPlan();
            // Rows are cleared here because btnFront_Click below reloads the grid only when Front
            // was not already selected.
            programTable.Rows.Clear();
            lblProgramHeight.Visible = lblProgramWidth.Visible = true;
            btnAngles.Visible = false;
            _program = new PaintPlan();
            _program.Type = selType.Type;
            _program.Height = _programDefault.Height;
            _program.Width = _programDefault.Width;
            // Shapes have no width or height labels but get the angles button. On conveyor
            // loading, non-door pieces hide only the height label.
            if(_program.Type == TypePiece.Shape||_program.Type==TypePiece.ShapeCamera)
            {
                lblProgramHeight.Visible = lblProgramWidth.Visible = false;
                btnAngles.Visible = true;
            }
            else if(_program.Type!=TypePiece.Door&&NonVolatileData.ConveyorLoading)
            {
                lblProgramHeight.Hide();
            }
            // The name is a translated message rather than a saved path. A later Save finds no
            // file under it and goes through Save As, unless that text happens to name an existing
            // file.
            ProgramName = _lang.GetMessage("60000");
            if(_program.Type == TypePiece.Shape||_program.Type==TypePiece.ShapeCamera)
            {
                picHelp.Image = Resources.shapes_266x144;
            }
            else
            {
                picHelp.Image = _program.Type == TypePiece.Windows || _program.Type == TypePiece.Box ? Resources.window_266x144 : Resources.door_266x144;
            }
            // Inner width and height apply to Windows and Box; the edges height applies only to
            // Box.
            lblInnerWidth.Visible = _program.Type == TypePiece.Windows||_program.Type == TypePiece.Box;
            lblInnerHeight.Visible = _program.Type == TypePiece.Windows || _program.Type == TypePiece.Box;
            lblEdgesHeight.Visible = _program.Type == TypePiece.Box;
            // Front/back switching is hidden for plain Shape. Under conveyor loading neither
            // branch runs, so the buttons keep the state the Load handler gave them.
            if (_program.Type== TypePiece.Shape && !NonVolatileData.ConveyorLoading)
            {
                btnFront.Visible = false;
                btnBack.Visible = false;
            }
            else if(!NonVolatileData.ConveyorLoading)
            {
                btnFront.Visible = true;
                btnBack.Visible = true;
            }
            SetWidth(_program.Width);
            SetHeight(_program.Height);
            SetInnerWidth(_program.InnerWidth);
            SetInnerHeight(_program.InnerHeight);
            SetEdgesHeight(_program.EdgesHeight);
            // Selects the front list and loads the grid. When Front is already checked it returns
            // at once, and the grid cleared above already matches the empty program.
            btnFront_Click(null, null);
            // Clears the '*' and refreshes the buttons without renumbering.
            IsModified = false;
        }

        /// <summary>
        /// Formats the value with one decimal after the translated prefix: prefix 'H:' and 1250
        /// give 'H: 1250.0'. The decimal separator follows the current culture, and the four
        /// setters below work the same way.
        /// </summary>
        private void SetHeight(double val)
        {
            lblProgramHeight.Text = _heightDefLbl + " " + val.ToString("F1");
        }

        private void SetWidth(double val)
        {
            lblProgramWidth.Text = _widthDefLbl + " " + val.ToString("F1");
        }

        private void SetInnerHeight(double val)
        {
            lblInnerHeight.Text = _heightDefInnLbl + " " + val.ToString("F1");
        }

        private void SetInnerWidth(double val)
        {
            lblInnerWidth.Text = _widthDefInnLbl + " " + val.ToString("F1");
        }

        private void SetEdgesHeight(double val)
        {
            lblEdgesHeight.Text = _edgesHeightDefLbl + " " + val.ToString("F1");
        }
        /// <summary>
        /// Lets the user pick a piece type first, so the open dialog starts in that type's folder.
        /// The type is applied to _program before the dialog because PrgDirectory reads it.
        /// </summary>
        private void OpenFile()
        {
            TypePiece previousType = _program.Type;
            selType.Type = _program.Type;
            if (selType.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _program.Type = selType.Type;
            }
            TofdProgram.InitialDirectory = PrgDirectory;
            if (TofdProgram.ShowDialog() == DialogResult.OK)
            {
                // Hands the chosen file to OpenManagement, which runs its own unsaved-changes
                // check before loading.
                OpenManagement(TofdProgram.FileName);
                return;
            }
            // Cancelling the file dialog restores the previous type, so the current program is
            // unchanged.
            _program.Type = previousType;
        }
        /// <summary>
        /// Rebuilds the whole view from _program. It picks the side's list, sets label visibility
        /// and values for the type, then adds one 40-pixel row per record, each locked by
        /// CheckEdiLine.
        /// </summary>
        private void LoadProgramInGUI()
        {
            // Callers set btnFront/btnBack Checked before calling, since this choice decides which
            // list is shown.
            List<PaintRecord> prg = btnFront.Checked ? _program.ProgramFront : _program.ProgramBack;
            lblProgramHeight.Visible = lblProgramWidth.Visible = true;
            btnAngles.Visible = false;
            if (_program.Type == TypePiece.Shape || _program.Type == TypePiece.ShapeCamera)
            {
                lblProgramHeight.Visible = lblProgramWidth.Visible = false;
                btnAngles.Visible = true;
            }
            else if (_program.Type != TypePiece.Door && NonVolatileData.ConveyorLoading)
            {
                lblProgramHeight.Hide();
            }
            SetHeight(_program.Height);
            SetWidth(_program.Width);
            SetInnerHeight(_program.InnerHeight);
            SetInnerWidth(_program.InnerWidth);
            SetEdgesHeight(_program.EdgesHeight);
            if (_program.Type == TypePiece.Shape || _program.Type == TypePiece.ShapeCamera)
            {
                picHelp.Image = Resources.shapes_266x144;
            }
            else
            {
                picHelp.Image = _program.Type == TypePiece.Windows || _program.Type == TypePiece.Box ? Resources.window_266x144 : Resources.door_266x144;
            }
            lblInnerHeight.Visible = _program.Type == TypePiece.Windows || _program.Type == TypePiece.Box;
            lblInnerWidth.Visible = _program.Type == TypePiece.Windows || _program.Type == TypePiece.Box;
            lblEdgesHeight.Visible = _program.Type == TypePiece.Box;
            if (_program.Type == TypePiece.Shape && !NonVolatileData.ConveyorLoading)
            {
                btnFront.Visible = false;
                btnBack.Visible = false;
            }
            else if (!NonVolatileData.ConveyorLoading)
            {
                btnFront.Visible = true;
                btnBack.Visible = true;
            }
            programTable.Rows.Clear();
            programTable.ClearSelection();
            // Index cells are written from the running row count, so records show 1..n whatever
            // their stored LineIndex.
            foreach (PaintRecord pr in prg)
            {
                programTable.Rows.Add(GetTableRow(pr));
                programTable.Rows[programTable.Rows.Count - 1].Height = 40;
                programTable.Rows[programTable.Rows.Count - 1].Cells[0].Value = programTable.Rows.Count.ToString();
                // CheckEdiLine reads the record at the same index, so the row must be added before
                // it runs.
                CheckEdiLine(programTable.Rows.Count - 1);
            }
            // Loads the program's angle settings into the angle dialog, so it opens with them.
            angleExecMethod.ValuesAssignment(_program);
            // Highlights the face of the selected row if the rebuild left a selection, otherwise
            // shows the type's plain image. For Box neither call changes the image, so the window
            // picture set above stays.
            if (programTable.SelectedCells.Count > 0)
            {
                ChoseTheHighlitedImage((FaceSide)programTable[1, programTable.SelectedCells[0].RowIndex].Value, _program.Type, false);
            }
            else
            {
                ChoseTheHighlitedImage(FaceSide.E1, _program.Type, true);
            }
        }

        /// <summary>
        /// Builds a detached row of 16 text cells in designer column order: 0 index, 1
        /// edge/surface, 2 Z, 3 A, 4 B, 5 STEP, 6 RIGHT, 7 LEFT, 8 OFF, 9 EDGE, 10 REP, 11 GUNS, 12
        /// OPEN, 13 CLOSE, 14 SPEED, 15 DELAY. Every column index used in this class follows this
        /// map.
        /// </summary>
        private DataGridViewRow GetTableRow(PaintRecord pr)
        {
            DataGridViewRow dgvr = new DataGridViewRow
            {
                Cells = { new DataGridViewTextBoxCell() }
            };
            dgvr.Cells[0].Value = pr.LineIndex;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[1].Value = pr.EdgeSurface;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[2].Value = pr.Zvalue;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[3].Value = pr.Avalue;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[4].Value = pr.Bvalue;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[5].Value = pr.Step;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[6].Value = pr.Right;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[7].Value = pr.Left;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[8].Value = pr.Offset;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[9].Value = pr.Edge;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[10].Value = pr.Repeat;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            // Guns are shown as letters, not as the raw mask.
            dgvr.Cells[11].Value = GetStringGuns(pr.MaskGuns);
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[12].Value = pr.Open;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[13].Value = pr.Close;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[14].Value = pr.Speed;
            dgvr.Cells.Add(new DataGridViewTextBoxCell());
            dgvr.Cells[15].Value = pr.Delay;

            return dgvr;
        }

        /// <summary>
        /// Turns bits 0–3 into 'T', 'R', '1', '2' in that order. Mask 5 (bits 0 and 2) gives 'T1',
        /// mask 0 gives an empty string, and higher bits are ignored.
        /// </summary>
        private string GetStringGuns(uint mask)
        {
            string outStr = string.Empty;
            outStr += (mask.IsBitSetUInt32(0) ? "T" : string.Empty) ;
            outStr += (mask.IsBitSetUInt32(1) ? "R" : string.Empty);
            outStr += (mask.IsBitSetUInt32(2) ? "1" : string.Empty);
            outStr += (mask.IsBitSetUInt32(3) ? "2" : string.Empty);
            return outStr;
        }

        /// <summary>
        /// Inverse of GetStringGuns: each letter found anywhere sets its bit, so 'T1' and '1T' both
        /// give 5. Other characters and the empty string add nothing.
        /// </summary>
        private uint SetStringGuns(string message)
        {
            uint outMask = 0;
            if (message.Contains("T"))
            {
                outMask = outMask.SetBitUInt32(0);
            }
            if (message.Contains("R"))
            {
                outMask = outMask.SetBitUInt32(1);
            }
            if (message.Contains("1"))
            {
                outMask = outMask.SetBitUInt32(2);
            }
            if (message.Contains("2"))
            {
                outMask = outMask.SetBitUInt32(3);
            }
            return outMask;
        }

        /// <summary>
        /// Writes one edited cell back into the record at the same index of the active list,
        /// casting by column. It then stores the record with ModifyAt and marks the program
        /// modified.
        /// </summary>
        private void ModifyValueInProgram(int rowIndex, int columnIndex, object value)
        {
            PaintRecord element = GetLine(rowIndex);
            switch (columnIndex)
            {
                case 1:
                    element.EdgeSurface = (FaceSide)(value);
                    break;
                case 2:
                    // Unboxing with (double) needs a boxed double. The keypad's ValoreFP and
                    // GetDefaultValues both supply one.
                    element.Zvalue = (double)(value);
                    break;
                case 3:
                    element.Avalue = (double)((double)value);
                    break;
                case 4:
                    element.Bvalue = (double)(value);
                    break;
                case 5:
                    element.Step = (double)(value);
                    break;
                case 6:
                    element.Right = (double)(value);
                    break;
                case 7:
                    element.Left = (double)(value);
                    break;
                case 8:
                    element.Offset = (double)(value);
                    break;
                case 9:
                    element.Edge = (double)(value);
                    break;
                case 12:
                    element.Open = (double)(value);
                    break;
                case 13:
                    element.Close = (double)(value);
                    break;
                // Speed and delay are stored as absolute values, so -2.5 becomes 2.5; the grid
                // cell keeps the value as typed.
                case 14:
                    element.Speed = Math.Abs((double)(value));
                    break;
                case 15:
                    element.Delay = Math.Abs((double)(value));
                    break;
                // Convert accepts the int from the keypad. Values outside 0–65535 make it throw
                // OverflowException.
                case 10:
                    element.Repeat = Convert.ToUInt16(value);
                    break;
                case 11:
                    // Column 11 receives the raw mask, not the letters shown in the grid.
                    element.MaskGuns = (uint)value;
                    break;
                default:
                    break;
            }
            // ModifyAt stores the record at the same row index of the side chosen by
            // btnFront.Checked.
            _program.ModifyAt(btnFront.Checked, element, rowIndex);
            IsModified = true;
        }
        /// <summary>
        /// The grid row index and the list index are the same; the active side comes from
        /// btnFront.Checked.
        /// </summary>
        private PaintRecord GetLine(int rowIndex)
        {
            return btnFront.Checked ? _program.ProgramFront[rowIndex] : _program.ProgramBack[rowIndex];
        }
        /// <summary>
        /// Locks cells that do not apply to the row's face by painting them dark gray and zeroing
        /// them in the grid. programTable_CellMouseDown refuses to edit dark gray cells, so the
        /// color itself is the lock. The zeroes are written to the grid only; the record is not
        /// changed here.
        /// </summary>
        private void CheckEdiLine(int line)
        {
            switch ((btnFront.Checked ? _program.ProgramFront[line] : _program.ProgramBack[line]).EdgeSurface)
            {
                default:
                    break;
                case FaceSide.E1:
                case FaceSide.E2:
                case FaceSide.E3:
                case FaceSide.E4:
                case FaceSide.E5:
                case FaceSide.E6:
                case FaceSide.E7:
                case FaceSide.E8:
                    // Edges E1–E8: STEP is locked except for Box, A is locked for shapes, OFF is
                    // always locked, and EDGE and REP are unlocked.
                    if(_program.Type!= TypePiece.Box)
                    {
                        programTable[5, line].Style.BackColor = Color.DarkGray;
                        programTable[5, line].Value = 0.0;
                    }
                    if (_program.Type == TypePiece.Shape || _program.Type == TypePiece.ShapeCamera)
                    {
                        programTable[3, line].Style.BackColor = Color.DarkGray;
                        programTable[3, line].Value = 0.0;
                    }
                    programTable[8, line].Style.BackColor = Color.DarkGray;
                    programTable[8, line].Value = 0.0;
                    programTable[10, line].Style.BackColor = Color.White;
                    programTable[9, line].Style.BackColor = Color.White;
                    break;
                // Surfaces S9–S12: A, STEP and OFF are unlocked, and EDGE and REP are locked.
                // Running this again after a face change flips the locks.
                case FaceSide.S9:
                case FaceSide.S10:
                case FaceSide.S11:
                case FaceSide.S12:
                    programTable[3, line].Style.BackColor = Color.White;
                    programTable[5, line].Style.BackColor = Color.White;
                    programTable[8, line].Style.BackColor = Color.White;
                    programTable[10, line].Style.BackColor = Color.DarkGray;
                    programTable[10, line].Value = 0;
                    programTable[9, line].Style.BackColor = Color.DarkGray;
                    programTable[9, line].Value = 0.0;
                    break;
            }
        }

        /// <summary>
        /// Returns the configured default for a face and grid column as defaults[column - 2].
        /// Column 3 reads index 1 and column 15 reads index 13; columns below 2 or above 15 give
        /// 0.0.
        /// </summary>
        private double GetDefaultValues(FaceSide faceSide, int Value)
        {
            // A face not listed below keeps this fresh array, so every lookup for it returns 0.0.
            double[] defaults = new double[15];
            switch (faceSide)
            {
                case FaceSide.E1:
                    defaults = NonVolatileData.E1_Default;
                    break;
                case FaceSide.E2:
                    defaults = NonVolatileData.E2_Default;
                    break;
                case FaceSide.E3:
                    defaults = NonVolatileData.E3_Default;
                    break;
                case FaceSide.E4:
                    defaults = NonVolatileData.E4_Default;
                    break;
                case FaceSide.E5:
                    defaults = NonVolatileData.E5_Default;
                    break;
                case FaceSide.E6:
                    defaults = NonVolatileData.E6_Default;
                    break;
                case FaceSide.E7:
                    defaults = NonVolatileData.E7_Default;
                    break;
                case FaceSide.E8:
                    defaults = NonVolatileData.E8_Default;
                    break;
                case FaceSide.S9:
                    defaults = NonVolatileData.S9_Default;
                    break;
                case FaceSide.S10:
                    defaults = NonVolatileData.S10_Default;
                    break;
                case FaceSide.S11:
                    defaults = NonVolatileData.S11_Default;
                    break;
                case FaceSide.S12:
                    defaults = NonVolatileData.S12_Default;
                    break;
            }
            switch (Value)
            {
                case 2:
                    return defaults[0];
                case 3:
                    return defaults[1];
                case 4:
                    return defaults[2];
                case 5:
                    return defaults[3];
                case 6:
                    return defaults[4];
                case 7:
                    return defaults[5];
                case 8:
                    return defaults[6];
                case 9:
                    return defaults[7];
                case 10:
                    return defaults[8];
                case 11:
                    return defaults[9];
                case 12:
                    return defaults[10];
                case 13:
                    return defaults[11];
                case 14:
                    return defaults[12];
                case 15:
                    return defaults[13];
                default:
                    return 0.0;
            }
        }
        #endregion

        #region events

        /// <summary>
        /// Copies the angle dialog's values into the program only on OK, then calls
        /// NonVolatileDataAssigment on the dialog and marks the program modified.
        /// </summary>
        private void btnAngles_Click(object sender, EventArgs e)
        {
            if(angleExecMethod.ShowDialog()== DialogResult.OK)
            {
                _program.ShapeOverlap = angleExecMethod.ShapeOverlap;
                _program.AngleTriggerSpace = angleExecMethod.AngleTriggerSpace;
                _program.AngleTriggerAngle = angleExecMethod.AngleTriggerAngle;
                _program.PulseDelay = angleExecMethod.PulseDelay;
                _program.BStep = angleExecMethod.BStep;
                _program.SurfMinEmpty = angleExecMethod.SurfMinEmpty;
                _program.SurfMinLine = angleExecMethod.SurfMinLine;
                _program.SelectedMethod = angleExecMethod.SelectedMethod;
                angleExecMethod.NonVolatileDataAssigment();
                IsModified = true;
            }
        }
        /// <summary>
        /// Appends a row built from the template, and a clone of the template to the active list;
        /// the clone keeps later edits of this line off _defaultRow. IsModified then renumbers the
        /// new line.
        /// </summary>
        private void btnAddLine_MouseDown(object sender, MouseEventArgs e)
        {
            programTable.Rows.Add(GetTableRow(_defaultRow));
            _program.Add(btnFront.Checked, _defaultRow.Clone());
            programTable.Rows[programTable.Rows.Count - 1].Height = 40;
            programTable.Rows[programTable.Rows.Count - 1].Cells[0].Value = programTable.Rows.Count.ToString();
            CheckEdiLine(programTable.Rows.Count - 1);
            ChoseTheHighlitedImage((FaceSide)programTable[1, programTable.Rows.Count - 1].Value, _program.Type, false);
            IsModified = true;
        }
        /// <summary>
        /// Routes a tap to the editor for its column. Header taps show help and locked (dark gray)
        /// cells are ignored. Other cells open a picker whose OK result goes to both the grid and
        /// the program.
        /// </summary>
        private void programTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row -1 is the header row.
            if (e.RowIndex == -1)
            {
                ManageHelpImage(e.ColumnIndex);
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (programTable[e.ColumnIndex, e.RowIndex].Style.BackColor == Color.DarkGray) return;
            switch (e.ColumnIndex)
            {
                default:
                    break;
                case 1:
                    {
                        // Kept before the dialog opens, so the code can tell whether the face
                        // moved between the edge group (values up to 8) and the surface group
                        // (above 8).
                        Int16 previousValue = Convert.ToInt16(programTable[e.ColumnIndex, e.RowIndex].Value);
                        selES.SurfaceEdge = (FaceSide)(programTable[e.ColumnIndex, e.RowIndex].Value);
                        selES.IsShape = _program.Type == TypePiece.Shape || _program.Type == TypePiece.ShapeCamera;
                        // IsDoor is set only for non-shape pieces; for shapes it keeps whatever
                        // the dialog held before.
                        if (_program.Type != TypePiece.Shape && _program.Type != TypePiece.ShapeCamera) selES.IsDoor = !(_program.Type == TypePiece.Windows || _program.Type == TypePiece.Box || _program.Type == TypePiece.Shape);
                        if (selES.ShowDialog() == DialogResult.OK)
                        {
                            programTable[e.ColumnIndex, e.RowIndex].Value = selES.SurfaceEdge;
                            ModifyValueInProgram(e.RowIndex, e.ColumnIndex, selES.SurfaceEdge);

                            // A always gets the new face's default.
                            programTable[3, e.RowIndex].Value = GetDefaultValues(selES.SurfaceEdge, 3);
                            ModifyValueInProgram(e.RowIndex, 3, GetDefaultValues(selES.SurfaceEdge, 3));

                            // Edge to surface: STEP and OFF, which were locked on an edge, get
                            // defaults, so E2 to S10 loads S10's indices 3 and 6. Surface to edge
                            // loads EDGE and REP instead.
                            if (previousValue <= 8 && (Int16)selES.SurfaceEdge > 8)
                            {
                                programTable[5, e.RowIndex].Value = GetDefaultValues(selES.SurfaceEdge, 5);
                                ModifyValueInProgram(e.RowIndex, 5, GetDefaultValues(selES.SurfaceEdge, 5));

                                programTable[8, e.RowIndex].Value = GetDefaultValues(selES.SurfaceEdge, 8);
                                ModifyValueInProgram(e.RowIndex, 8, GetDefaultValues(selES.SurfaceEdge, 8));
                            }
                            if (previousValue > 8 && (Int16)selES.SurfaceEdge <= 8)
                            {
                                programTable[9, e.RowIndex].Value = GetDefaultValues(selES.SurfaceEdge, 9);
                                ModifyValueInProgram(e.RowIndex, 9, GetDefaultValues(selES.SurfaceEdge, 9));

                                programTable[10, e.RowIndex].Value = GetDefaultValues(selES.SurfaceEdge, 10);
                                ModifyValueInProgram(e.RowIndex, 10, GetDefaultValues(selES.SurfaceEdge, 10));
                            }
                        }
                        // Runs even on cancel, reapplying the locks for the row's current face.
                        CheckEdiLine(e.RowIndex);
                    }
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 12:
                case 13:
                case 14:
                    // Decimal columns prefill the keypad with the cell value. The (double) cast
                    // needs the cell to hold a boxed double.
                    numKey.IsInteger = false;
                    numKey.ValoreFP = (double)programTable[e.ColumnIndex, e.RowIndex].Value;
                    if (numKey.ShowDialog() == DialogResult.OK)
                    {
                        programTable[e.ColumnIndex, e.RowIndex].Value = numKey.ValoreFP;
                        ModifyValueInProgram(e.RowIndex, e.ColumnIndex, numKey.ValoreFP);
                    }
                    break;
                // Delay follows the same keypad path as the decimal columns above.
                case 15:
                    numKey.IsInteger = false;
                    numKey.ValoreFP = (double)programTable[e.ColumnIndex, e.RowIndex].Value;
                    if (numKey.ShowDialog() == DialogResult.OK)
                    {
                        programTable[e.ColumnIndex, e.RowIndex].Value = numKey.ValoreFP;
                        ModifyValueInProgram(e.RowIndex, e.ColumnIndex, numKey.ValoreFP);
                    }
                    break;
                // Repeat uses integer mode. The cell may hold another numeric type, so it goes
                // through Convert.ToUInt16.
                case 10:
                    numKey.IsInteger = true;
                    numKey.ValoreIntero = (int)Convert.ToUInt16(programTable[e.ColumnIndex, e.RowIndex].Value);
                    if (numKey.ShowDialog() == DialogResult.OK)
                    {
                        programTable[e.ColumnIndex, e.RowIndex].Value = (uint)numKey.ValoreIntero;
                        ModifyValueInProgram(e.RowIndex, e.ColumnIndex, numKey.ValoreIntero);
                    }
                    break;
                // The cell's letters are turned back into a mask to preselect the gun dialog, and
                // the result is shown as letters again.
                case 11:
                    selGuns.maskGuns = SetStringGuns((string)programTable[e.ColumnIndex, e.RowIndex].Value);
                    if (selGuns.ShowDialog() == DialogResult.OK)
                    {
                        programTable[e.ColumnIndex, e.RowIndex].Value = GetStringGuns(selGuns.maskGuns);
                        ModifyValueInProgram(e.RowIndex, e.ColumnIndex, selGuns.maskGuns);
                    }
                    break;
            }
            // Refreshes the help image for the tapped row whether or not anything changed.
            ChoseTheHighlitedImage((FaceSide)programTable[1, e.RowIndex].Value, _program.Type, false);
            return;
        }

        /// <summary>
        /// Shows a help picture for header taps. Columns 0, 1, 10 and 15 have none and do nothing.
        /// </summary>
        private void ManageHelpImage(int columnIndex)
        {
            switch (columnIndex)
            {
                case 2:
                    showHelpImage.ShowDesiredImage(Resources.HelpZ_512);
                    showHelpImage.ShowDialog();
                    break;
                case 3:
                    showHelpImage.ShowDesiredImage(Resources.HelpA_512);
                    showHelpImage.ShowDialog();
                    break;
                case 4:
                    showHelpImage.ShowDesiredImage(Resources.HelpB_512);
                    showHelpImage.ShowDialog();
                    break;
                case 5:
                    showHelpImage.ShowDesiredImage(Resources.HelpStep_512);
                    showHelpImage.ShowDialog();
                    break;
                case 6:
                    showHelpImage.ShowDesiredImage(Resources.HelpRight_512);
                    showHelpImage.ShowDialog();
                    break;
                case 7:
                    showHelpImage.ShowDesiredImage(Resources.HelpLeft_512);
                    showHelpImage.ShowDialog();
                    break;
                case 8:
                    showHelpImage.ShowDesiredImage(Resources.HelpOffset_512);
                    showHelpImage.ShowDialog();
                    break;
                case 9:
                    showHelpImage.ShowDesiredImage(Resources.HelpEdge_512);
                    showHelpImage.ShowDialog();
                    break;
                case 11:
                    showHelpImage.ShowDesiredImage(Resources.HelpGuns_512);
                    showHelpImage.ShowDialog();
                    break;
                case 12:
                    showHelpImage.ShowDesiredImage(Resources.HelpOpen_512);
                    showHelpImage.ShowDialog();
                    break;
                case 13:
                    showHelpImage.ShowDesiredImage(Resources.HelpClose_512);
                    showHelpImage.ShowDialog();
                    break;
                case 14:
                    showHelpImage.ShowDesiredImage(Resources.HelpSpeed_512);
                    showHelpImage.ShowDialog();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the help picture for the piece type, highlighting the face when def is false. Box
        /// has no branch, so its picture stays as is. Door and cabinet have face images for E1–E4
        /// and S9–S12, windows for every face, and shapes for E1, E2 and S9–S12; other faces show
        /// the plain picture.
        /// </summary>
        private void ChoseTheHighlitedImage(FaceSide value, TypePiece type, bool def)
        {
            if (def)
            {
                if (type == TypePiece.Door || type == TypePiece.Cabinet)
                {
                    picHelp.Image = Resources.door_266x144;
                    return;
                }
                if (type == TypePiece.Windows)
                {
                    picHelp.Image = Resources.window_266x144;
                    return;
                }
                if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                {
                    picHelp.Image = Resources.shapes_266x144;
                    return;
                }
                return;
            }
            switch (value)
            {
                default:
                    break;
                case FaceSide.E1:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_E1;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E1;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144_E1;
                        return;
                    }
                    break;
                case FaceSide.E2:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_E2;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E2;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144_E2;
                        return;
                    }
                    break;
                case FaceSide.E3:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_E3;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E3;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144;
                        return;
                    }
                    break;
                case FaceSide.E4:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_E4;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E4;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144;
                        return;
                    }
                    break;
                case FaceSide.E5:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E5;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144;
                        return;
                    }
                    break;
                case FaceSide.E6:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E6;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144;
                        return;
                    }
                    break;
                case FaceSide.E7:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E7;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144;
                        return;
                    }
                    break;
                case FaceSide.E8:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_E8;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144;
                        return;
                    }
                    break;
                case FaceSide.S9:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_S9;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_S9;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144_S9;
                        return;
                    }
                    break;
                case FaceSide.S10:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_S10;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_S10;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144_S10;
                        return;
                    }
                    break;
                case FaceSide.S11:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_S11;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_S11;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144_S11;
                        return;
                    }
                    break;
                case FaceSide.S12:
                    if (type == TypePiece.Door || type == TypePiece.Cabinet)
                    {
                        picHelp.Image = Resources.door_266x144_S12;
                        return;
                    }
                    if (type == TypePiece.Windows)
                    {
                        picHelp.Image = Resources.window_266x144_S12;
                        return;
                    }
                    if (type == TypePiece.Shape || type == TypePiece.ShapeCamera)
                    {
                        picHelp.Image = Resources.shapes_266x144_S12;
                        return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes the selected row from the grid and the list at the same index. The grid then
        /// picks the next selection, whose face decides the help image, and IsModified renumbers
        /// what remains.
        /// </summary>
        private void btnDeleteLine_MouseDown(object sender, MouseEventArgs e)
        {
            if (programTable.SelectedCells.Count > 0)
            {
                int rowIndex = programTable.SelectedCells[0].RowIndex;
                programTable.Rows.RemoveAt(rowIndex);
                _program.DeleteAt(btnFront.Checked, rowIndex);
                if (programTable.SelectedCells.Count > 0)
                {
                    ChoseTheHighlitedImage((FaceSide)programTable[1, programTable.SelectedCells[0].RowIndex].Value, _program.Type, false);
                }
                else
                {
                    ChoseTheHighlitedImage(FaceSide.E1, _program.Type, true);
                }
                IsModified = true;
            }
        }

        /// <summary>
        /// Inserts a clone of the selected line just below it in the grid. The cloned index cell is
        /// corrected by the renumbering in IsModified.
        /// </summary>
        private void btnDuplicate_MouseDown(object sender, MouseEventArgs e)
        {
            if (programTable.SelectedCells.Count > 0)
            {
                int selectedIndex = programTable.SelectedCells[0].RowIndex;
                PaintRecord element = GetLine(selectedIndex).Clone();
                programTable.Rows.Insert(selectedIndex + 1, GetTableRow(element));
                programTable.Rows[selectedIndex + 1].Height = 40;
                _program.InsertAt(btnFront.Checked, element, selectedIndex);
                CheckEdiLine(selectedIndex + 1);
                IsModified = true;
            }
        }

        /// <summary>
        /// Moves the selected line up one place; the first row does not move. The same row object
        /// is reinserted and reselected at column 0, so repeated taps keep moving it, for example
        /// from row 3 to 2, then to 1.
        /// </summary>
        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (programTable.SelectedCells.Count <= 0) return;
            int rowIndex = programTable.SelectedCells[0].RowIndex;
            if (rowIndex <= 0) return;
            DataGridViewRow tmpRow = programTable.Rows[rowIndex];
            programTable.Rows.RemoveAt(rowIndex);
            programTable.Rows.Insert(rowIndex - 1, tmpRow);
            if (programTable.SelectedCells.Count > 0) programTable.SelectedCells[0].Selected = false;
            programTable.Rows[rowIndex - 1].Cells[0].Selected = true;
            // The list is moved using the pre-move index, matching the grid step above.
            _program.MoveUp(btnFront.Checked, rowIndex);
            IsModified = true;
        }

        /// <summary>
        /// Mirror of btnUp_MouseDown; the last row does not move.
        /// </summary>
        private void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (programTable.SelectedCells.Count <= 0) return;
            int rowIndex = programTable.SelectedCells[0].RowIndex;
            if (rowIndex >= programTable.Rows.Count - 1) return;
            DataGridViewRow tmpRow = programTable.Rows[rowIndex];
            programTable.Rows.RemoveAt(rowIndex);
            programTable.Rows.Insert(rowIndex + 1, tmpRow);
            if (programTable.SelectedCells.Count > 0) programTable.SelectedCells[0].Selected = false;
            programTable.Rows[rowIndex + 1].Cells[0].Selected = true;
            _program.MoveDown(btnFront.Checked, rowIndex);
            IsModified = true;
        }

        /// <summary>
        /// Checked must be set before LoadProgramInGUI, which picks the list from btnFront.Checked.
        /// Tapping the side already shown does nothing.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (btnBack.Checked) return;
            btnBack.Checked = true;
            btnFront.Checked = false;
            LoadProgramInGUI();
            UpdateButtonsState();
        }

        private void btnFront_Click(object sender, EventArgs e)
        {
            if (btnFront.Checked) return;
            btnFront.Checked = true;
            btnBack.Checked = false;
            LoadProgramInGUI();
            UpdateButtonsState();
        }
        /// <summary>
        /// Edits the program width with the keypad prefilled. On OK the value is stored as entered,
        /// shown and marked modified. The three label handlers below work the same way for height,
        /// inner width and inner height.
        /// </summary>
        private void lblProgramWidth_MouseDown(object sender, MouseEventArgs e)
        {
            numKey.IsInteger = false;
            numKey.ValoreFP = _program.Width;
            if (numKey.ShowDialog() == DialogResult.OK)
            {
                _program.Width = numKey.ValoreFP;
                SetWidth(_program.Width);
                IsModified = true;
            }
        }

        private void lblProgramHeight_MouseDown(object sender, MouseEventArgs e)
        {
            numKey.IsInteger = false;
            numKey.ValoreFP = _program.Height;
            if (numKey.ShowDialog() == DialogResult.OK)
            {
                _program.Height = numKey.ValoreFP;
                SetHeight(_program.Height);
                IsModified = true;
            }
        }

        private void lblInnerWidth_MouseDown(object sender, MouseEventArgs e)
        {
            numKey.IsInteger = false;
            numKey.ValoreFP = _program.InnerWidth;
            if (numKey.ShowDialog() == DialogResult.OK)
            {
                _program.InnerWidth = numKey.ValoreFP;
                SetInnerWidth(_program.InnerWidth);
                IsModified = true;
            }
        }

        private void lblInnerHeight_MouseDown(object sender, MouseEventArgs e)
        {
            numKey.IsInteger = false;
            numKey.ValoreFP = _program.InnerHeight;
            if (numKey.ShowDialog() == DialogResult.OK)
            {
                _program.InnerHeight = numKey.ValoreFP;
                SetInnerHeight(_program.InnerHeight);
                IsModified = true;
            }
        }

        /// <summary>
        /// Under conveyor loading, front/back are hidden before NewProgram, which leaves them alone
        /// in that mode. The first program is created here, so _program exists from this point on.
        /// </summary>
        private void EditorCtrl_Load(object sender, EventArgs e)
        {
            if(NonVolatileData.ConveyorLoading)
            {
                lblProgramWidth.Hide();
                btnFront.Hide();
                btnBack.Hide();
            }
            NewProgram();
        }
        #endregion

        #region File Management
        /// <summary>
        /// Reads the line template and the default width and height from the current element's
        /// attributes. A width or height that fails to parse leaves the PaintPlan default, and any
        /// exception leaves the fields assigned so far in place.
        /// </summary>
        internal void ReadConfig(XmlReader reader)
        {
            try
            {
                // If this throws, _programDefault is not replaced.
                _defaultRow = new PaintRecord(reader.GetAttribute(XmlSetting.attLineValue));

                _programDefault = new PaintPlan();
                double val;
                if (double.TryParse(reader.GetAttribute(XmlSetting.attDefaultWidth), out val)) _programDefault.Width = val;
                if (double.TryParse(reader.GetAttribute(XmlSetting.attDefaultHeight), out val)) _programDefault.Height = val;
            }
            catch
            {
                //try to make the macchine work also if some initiaization file are not present
            }
        }

        /// <summary>
        /// Asks for a target in the type's folder, replaces any existing file, saves, then adopts
        /// the new path. IsModified is set after ProgramName, so the label ends without '*'.
        /// </summary>
        internal void SaveFileAsManagement()
        {
            TsfdProgram.InitialDirectory = PrgDirectory;
            if (TsfdProgram.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(TsfdProgram.FileName)) System.IO.File.Delete(TsfdProgram.FileName);
                _program.Save(TsfdProgram.FileName);
                ProgramName = TsfdProgram.FileName;
                IsModified = false;
            }
        }

        /// <summary>
        /// Overwrites the current file when it exists; otherwise falls back to Save As, which also
        /// covers a fresh program whose name is not a path.
        /// </summary>
        internal void SaveFileManagement()
        {
            if (System.IO.File.Exists(ProgramName))
            {
                System.IO.File.Delete(ProgramName);
                _program.Save(ProgramName);
                IsModified = false;
            }
            else
            {
                SaveFileAsManagement();
            }
        }
        /// <summary>
        /// Offers to save unsaved work: Yes saves, No discards, Cancel aborts. It then asks for a
        /// piece type and starts a new program. NewProgram reads selType.Type, which was preset to
        /// the current type, so cancelling the type dialog keeps that type.
        /// </summary>
        internal void NewManagement()
        {
            if (IsModified)
            {
                DialogResult d = MessageBox.Show(_lang.GetMessage("60098"), string.Empty, MessageBoxButtons.YesNoCancel);
                if (d == DialogResult.Yes)
                {
                    SaveFileManagement();
                }
                else if (d == DialogResult.Cancel)
                {
                    return;
                }
            }
            selType.Type = _program.Type;
            if (selType.ShowDialog() == DialogResult.OK)
            {
                _program.Type = selType.Type;
            }
            NewProgram();
        }
        /// <summary>
        /// After confirmation, deletes the current file if there is one and resets to an empty
        /// program either way.
        /// </summary>
        internal void DeleteManagement()
        {
            if (MessageBox.Show(_lang.GetMessage("60099"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (System.IO.File.Exists(ProgramName))
                {
                    System.IO.File.Delete(ProgramName);
                }
                NewProgram();
            }
        }

        /// <summary>
        /// Public entry for opening a given path after the unsaved-changes prompt; a missing file
        /// leaves everything unchanged. Open replaces the program's contents, then the grid is
        /// rebuilt and the state marked clean.
        /// </summary>
        public void OpenManagement(string pathfile)
        {
            if (IsModified)
            {
                DialogResult d = MessageBox.Show(_lang.GetMessage("60098"), string.Empty, MessageBoxButtons.YesNoCancel);
                if (d == DialogResult.Yes)
                {
                    SaveFileManagement();
                }
                else if (d == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (System.IO.File.Exists(pathfile))
            {
                _program.Open(pathfile);
                ProgramName = pathfile;
                LoadProgramInGUI();
                IsModified = false;
                if (programTable.SelectedCells.Count > 0)
                {
                    ChoseTheHighlitedImage((FaceSide)programTable[1, programTable.SelectedCells[0].RowIndex].Value, _program.Type, false);
                }
                else
                {
                    ChoseTheHighlitedImage(FaceSide.E1, _program.Type, true);
                }
            }
        }

        /// <summary>
        /// Menu entry: runs the unsaved-changes prompt, then the type and file dialogs in OpenFile.
        /// </summary>
        internal void OpenManagement()
        {
            if (IsModified)
            {
                DialogResult d = MessageBox.Show(_lang.GetMessage("60098"), string.Empty, MessageBoxButtons.YesNoCancel);
                if (d == DialogResult.Yes)
                {
                    SaveFileManagement();
                }
                else if (d == DialogResult.Cancel)
                {
                    return;
                }
            }
            OpenFile();
        }
        /// <summary>
        /// Sets the host's file buttons: New and Open are always on, Save only with unsaved
        /// changes, and Save As and Delete when the shown side has at least one row.
        /// </summary>
        internal void UpdateButtonState(ImageBtn btnNew, ImageBtn btnOpen, ImageBtn btnSave, ImageBtn btnSaveAs, ImageBtn btnDelete)
        {
            btnNew.Enabled = btnOpen.Enabled = true;
            btnSave.Enabled = _bModified;
            btnSaveAs.Enabled =
            btnDelete.Enabled = programTable.Rows.Count > 0;
        }
        #endregion
    }
}
