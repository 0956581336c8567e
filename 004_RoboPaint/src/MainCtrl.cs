/*
 * Backs an editable list of paint programs, keeping each grid row in listTable and the PaintList
 * entry at the same index in step; every add, remove, move or edit changes both. It also answers
 * an execution controller. It loads a row's program file into _actualLoaded, hands that plan's
 * records out in frames of 20, and turns true-shape edge and surface works into PLC ProgramRecord
 * lists through TrueShapeOptimizer. Some calls must come in order: Lang must be set before Load,
 * because Load builds a new list with a translated name. A program must be loaded through Compile
 * or RequestListRowInfo before RequestProgramFrame or CompileTrueShape reads _actualLoaded.
 * SetExecutionRow must run before SetScannerPieceDImension writes into that row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DevComponents.DotNetBar;
using RalneVo.Synoptic.v2;
using RalneVo.ClassLibraries;
using RalneVo.CadGeos.v2;
using RoboPaint.Properties;

namespace RoboPaint
{
    public partial class MainCtrl : UserControl, ExecutionCtrlInterface
    {
        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, then lets
        /// UserControl release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Total grid height in pixels. With the oven synoptic shown it is split by integer
        /// division, so 481 / 2 gives 240 pixels each for the table and the synoptic.
        /// </summary>
        protected int MAX_TABLE_SIZE = 481;

        /// <summary>
        /// The plan opened by the most recent LoadProgram call. RequestProgramFrame,
        /// RequestListRowInfo and CompileTrueShape all read it, so it always reflects whichever
        /// line was loaded last.
        /// </summary>
        private PaintPlan _actualLoaded = null;
        protected TpaLanguage _lang = null;
        protected bool _bModified = false;
        /// <summary>
        /// Holds one entry per grid row, at the same index. It is null until MainCtrl_Load calls
        /// NewExeList.
        /// </summary>
        private PaintList _list;
        /// <summary>
        /// Template for new rows. The add button sets its Type before OpenCabinet or OpenDoorWin
        /// clones it, so the clone carries the chosen piece type.
        /// </summary>
        private PaintListRow _defaultRow = new PaintListRow();

        protected string _settingDir;
        protected string _lsxDirectoryRoot;

        protected SelectDoorWindow _selType = new SelectDoorWindow();
        protected SelectCabinetParts _selCabinetParts = new SelectCabinetParts();
        protected TouchFileOpenSave tofd = new TouchFileOpenSave();
        protected TouchFileOpenSave tsfd = new TouchFileOpenSave();
        protected NumericKeyBoard nkb = new NumericKeyBoard();
        protected ModifyWinDimensions mwd = new ModifyWinDimensions();
        /// <summary>
        /// Three height limits, filled by ReadConfig with a default of 500 each and passed on to
        /// the cabinet parts dialog.
        /// </summary>
        protected double[] _fieldMaxHeight = new double[] {0,0,0};

        protected TrueShapeOptimizer _TSOpt;

        /// <summary>
        /// Row index stored by SetExecutionRow; SetScannerPieceDImension writes scanned sizes into
        /// this row.
        /// </summary>
        private int _actualRow;
        /// <summary>
        /// Translated column header texts, filled by ApplyMessages at the same time as the visible
        /// headers.
        /// </summary>
        private string _colInd = string.Empty;
        private string _colType = string.Empty;
        private string _colName = string.Empty;
        private string _colWidth = string.Empty;
        private string _colHeight = string.Empty;
        private string _colExecuted = string.Empty;
        private string _colRepetitions = string.Empty;
        private string _colEdit = string.Empty;
        private string _colStart = string.Empty;

        public TrueShapeOptimizer TrueShapeOptimizer
        {
            get { return _TSOpt; }
        }

        public MainCtrl()
        {
            InitializeComponent();

            // Both folders are upper-cased, so the ListName setter only strips the programs prefix
            // from a path spelled the same way, because string.Replace is case-sensitive.
            _settingDir = string.Format("{0}Setting\\", TpaIni.GetDirSystem().ToUpperInvariant());
            _lsxDirectoryRoot = string.Format("{0}Programs\\", TpaIni.GetDirProduct().ToUpperInvariant());

            // With the oven shown, the table and the synoptic each get 839 x 240 and the synoptic
            // sits 4 pixels below the table's bottom edge; without it the table takes the full 481
            // height.
            if(NonVolatileData.OvenPresence)
            {
                this.ovenSynoptic.Visible = true;
                listTable.Size = new Size(839, this.MAX_TABLE_SIZE / 2);
                ovenSynoptic.Size = new Size(839, this.MAX_TABLE_SIZE / 2);
                ovenSynoptic.Location = new Point(listTable.Left, listTable.Bottom + 4);
                listTable.Refresh();
                ovenSynoptic.Refresh();
            }
            else
            {
                this.ovenSynoptic.Visible = false;
                listTable.Size = new Size(839, 481);
                listTable.Refresh();
            }

            if(NonVolatileData.CameraSystemEnabled)
                btnCameraSystem.Visible = true;
            else
                btnCameraSystem.Visible = false;

            // The same filter serves both dialogs; TypeOpen chooses between the open and the save
            // behaviour of the touch file dialog.
            tofd.TypeOpen = true;
            tofd.Filter = "Robopaint programs (*.lxp)|*.lxp";

            tsfd.TypeOpen = false;
            tsfd.Filter = "Robopaint programs (*.lxp)|*.lxp";

            // The settings and programs folders are created up front, so the file dialogs that
            // start in them and the saves into them find the folders in place.
            if (!Directory.Exists(_settingDir))
                Directory.CreateDirectory(_settingDir);

            if (!Directory.Exists(_lsxDirectoryRoot))
                Directory.CreateDirectory(_lsxDirectoryRoot);

            nkb.IsInteger = true;

            // The optimizer is built once from a fixed XML file in the system folder and reused by
            // every CompileTrueShape call.
            _TSOpt = new TrueShapeOptimizer(TpaIni.GetDirSystem() + "TpaPainter_DefaultConfig.xml");
        }

        #region Propietà
        public TpaLanguage Lang
        {
            get
            {
                return _lang;
            }

            set
            {
                // Pushes the language to both selection dialogs and the dimension dialog before
                // retranslating this control's headers and dialog titles.
                _lang = value;
                _selType.SetMessages(_lang);
                _selCabinetParts.SetMessages(_lang);
                mwd.Lang = _lang;
                ApplyMessages();
            }
        }

        public bool IsModified
        {
            get
            {
                return _bModified;
            }

            set
            {
                // The order matters: button states and the trailing asterisk on the name label are
                // refreshed first, and only a true value renumbers the index column in the grid
                // and in the list.
                _bModified = value;
                UpdateButtonsState();
                UpdateFileName();
                if (value)
                    AdjustIndexes();
            }
        }

        public string ListName
        {
            get
            {
                string name = lblListName.Text;

                // The label carries a trailing "*" while the list is modified; it is removed so
                // the path is usable. For example, "Doors\A.lxp*" becomes _lsxDirectoryRoot +
                // "Doors\A.lxp".
                if (name.EndsWith("*"))
                    name = name.Substring(0, name.Length - "*".Length);

                return _lsxDirectoryRoot + name;
            }

            set
            {
                // The label shows the path relative to the programs root. A null value leaves the
                // label unchanged.
                if(value != null)
                    lblListName.Text = value.Replace(_lsxDirectoryRoot, string.Empty);
            }
        }

        /// <summary>
        /// Simple pass-throughs to the oven synoptic control for password, messages and XML node
        /// name; the last property exposes the control itself so callers can attach to its events.
        /// </summary>
        public short SetPasswordToOvenSynoptic
        {
            set { ovenSynoptic.SendPassword(value); }
        }

        public TpaLanguage SetMessagesToOvenSynoptic
        {
            set { ovenSynoptic.SetLanguageCustom(value); }
        }

        public TpaLanguage SetCustomMessagesToOvenSynoptic
        {
            set { ovenSynoptic.SetLanguageApplication(value); }
        }

        public string SetXmlNodeNameToOvenSynoptic
        {
            set { this.ovenSynoptic.NodeXMLName = value; }
        }

        public SynopticCtrl CreateEventForOvenSynoptic
        {
            get { return this.ovenSynoptic; }
        }
        #endregion

        #region metodi dell'ìinterfaccia execution-ctrl        
        /// <summary>
        /// Disables every editing button for the run. In rotary loading without the camera system
        /// the grid stays usable, but only columns 3 and 4 (width and height) remain editable;
        /// otherwise the whole grid is disabled.
        /// </summary>
        public void LockForStart()
        {
            btnCameraSystem.Enabled = false;
            btnAddLine.Enabled = false;
            btnDeleteLine.Enabled = false;
            btnResetExe.Enabled = false;
            btnDown.Enabled = false;
            btnDuplicate.Enabled = false;
            btnUp.Enabled = false;

            // listTable_CellMouseDown ignores clicks on read-only columns, so marking the columns
            // is enough to block editing in this mode.
            if (NonVolatileData.RotaryLoading && !NonVolatileData.CameraSystemEnabled)
            {
                foreach (DataGridViewColumn col in listTable.Columns)
                {
                    if (col.Index == 3 || col.Index == 4)
                        col.ReadOnly = false;
                    else
                        col.ReadOnly = true;
                }
            }
            else
            {
                listTable.Enabled = false;
            }
        }

        /// <summary>
        /// Only the camera and add buttons are re-enabled directly; the selection-dependent buttons
        /// are recomputed by UpdateButtonsState at the end.
        /// </summary>
        public void UnockFromStart()
        {
            btnCameraSystem.Enabled = true;
            btnAddLine.Enabled = true;

            // Mirrors LockForStart: in rotary loading without the camera all columns become
            // editable again, otherwise the grid is re-enabled as a whole.
            if (NonVolatileData.RotaryLoading && !NonVolatileData.CameraSystemEnabled)
            {
                foreach (DataGridViewColumn col in listTable.Columns)
                {
                    col.ReadOnly = false;
                }
            }
            else
            {
                listTable.Enabled = true;
            }

            UpdateButtonsState();
        }

        /// <summary>
        /// Sets the state of the file buttons owned by the host: New and Open are always on, Save
        /// only with unsaved changes, and Save As and Delete only when the list has rows.
        /// </summary>
        internal void UpdateButtonState(ImageBtn btnNew, ImageBtn btnOpen, ImageBtn btnSave, ImageBtn btnSaveAs, ImageBtn btnDelete)
        {
            btnNew.Enabled = btnOpen.Enabled = true;
            btnSave.Enabled = _bModified;
            btnSaveAs.Enabled = btnDelete.Enabled = listTable.Rows.Count > 0;
        }

        /// <summary>
        /// With unsaved changes the user is asked through message 761. Yes saves first, No
        /// discards, and Cancel leaves the current list untouched.
        /// </summary>
        internal void NewManagement()
        {
            if (IsModified)
            {
                DialogResult r = MessageBox.Show(_lang.GetMessage("761"), string.Empty, MessageBoxButtons.YesNoCancel);
                if (r == DialogResult.Yes)
                {
                    SaveFileManagement();
                }
                else if (r == DialogResult.Cancel)
                    return;
            }

            NewExeList();
        }

        /// <summary>
        /// Same save prompt as NewManagement, then shows the open dialog; cancelling the prompt
        /// skips the open entirely.
        /// </summary>
        internal void OpenManagement()
        {
            if (IsModified)
            {
                DialogResult r = MessageBox.Show(_lang.GetMessage("761"), string.Empty, MessageBoxButtons.YesNoCancel);
                if (r == DialogResult.Yes)
                {
                    SaveFileManagement();
                }
                else if (r == DialogResult.Cancel)
                    return;
            }

            OpenFile();

        }

        /// <summary>
        /// Overwrites the file named by ListName when it exists. A fresh list's name is the
        /// programs root plus the text of message 764, so it normally falls through to Save As.
        /// </summary>
        internal void SaveFileManagement()
        {
            if (File.Exists(this.ListName))
            {
                File.Delete(this.ListName);
                _list.Save(ListName);
                IsModified = false;
            }
            else
            {
                this.SaveFileAsManagement();
            }
        }

        /// <summary>
        /// The dialog starts in the programs root. An existing target is deleted before PaintList
        /// writes the new one, then the label takes the new relative name and the asterisk is
        /// cleared through IsModified.
        /// </summary>
        internal void SaveFileAsManagement()
        {
            tsfd.InitialDirectory = _lsxDirectoryRoot;
            if (tsfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(tsfd.FileName))
                {
                    File.Delete(tsfd.FileName);
                }

                _list.Save(tsfd.FileName);
                this.ListName = tsfd.FileName;
                IsModified = false;
            }
        }

        /// <summary>
        /// After confirmation through message 762, removes the file behind ListName if present and
        /// replaces the list with an empty one.
        /// </summary>
        internal void DeleteManagement()
        {
            if (MessageBox.Show(_lang.GetMessage("762"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (File.Exists(this.ListName))
                    File.Delete(this.ListName);

                NewExeList();
            }
        }

        /// <summary>
        /// Builds a bit mask of which of the row's three program files exist: 1 for ProgramName, 2
        /// for ProgramName2, 4 for ProgramName3. For example, only the first and third present
        /// gives 1 + 4 = 5. cabinet is 1 only for Cabinet rows.
        /// </summary>
        public void RequestMaskInternalPiece(int nLine, out int mask, out int cabinet)
        {

            mask = 0;
            PaintListRow row = this._list.GetLine(nLine);

            if (File.Exists(row.ProgramName))
                mask += 1;
            if (File.Exists(row.ProgramName2))
                mask += 2;
            if (File.Exists(row.ProgramName3))
                mask += 4;

            cabinet = row.Type == TypePiece.Cabinet ? 1 : 0; 
        }

        /// <summary>
        /// idPiece is 1-based on entry and decremented to select ProgramName, ProgramName2 or
        /// ProgramName3 in LoadProgram and the matching ProgramSizes slot. On an out-of-range line
        /// or a failed load, all outputs stay zero.
        /// </summary>
        internal void Compile(int nLine, int idPiece, out int framesFront, out double widthPiece, out double heightPiece)
        {
            int framesBack;
            idPiece--;
            framesFront = 0;
            widthPiece = heightPiece = 0;

            if (nLine < 0 || nLine >= this._list.ProgramCount)
                return;

            PaintListRow row = this._list.GetLine(nLine);            

            // Compilo il file lxp
            if (!LoadProgram(row, idPiece, out framesFront, out framesBack))
                return;
            // framesFront arrives as the front record count and is rounded up to frames of 20: 45
            // records give (45 + 19) / 20 = 3 frames, 40 give 2.
            framesFront = (framesFront + 19) / 20;

            widthPiece = row.ProgramSizes[idPiece].Width;
            heightPiece = row.ProgramSizes[idPiece].Height;
        }

        /// <summary>
        /// Loads the first of the row's three programs that opens and fills every output from it.
        /// When the line is out of range or none opens, all outputs stay zero.
        /// </summary>
        public void RequestListRowInfo(int nLine, out int repetition, out int executed, out int framesFront, out int framesBack,
                                       out double widthPiece, out double heightPiece, 
                                       out double innerWidthPiece, out double innerHeightPiece,out double edgesHeightPiece,
                                       out int programType)
        {
            repetition = executed = framesFront = framesBack = programType = 0;
            widthPiece = heightPiece = innerWidthPiece = innerHeightPiece = edgesHeightPiece = 0;

            if (nLine < 0 || nLine >= this._list.ProgramCount)
                return;

            PaintListRow row = this._list.GetLine(nLine);            

            // Carico il primo dei tre programmi che si riesce ad aprire.
            bool loaded = false;
            // LoadProgram replaces _actualLoaded on each attempt, so after the loop it holds the
            // plan that opened, which later frame requests read.
            for (int dx = 0; dx < 3; dx++)
            {
                if (LoadProgram(row, dx, out framesFront, out framesBack))
                {
                    loaded = true;
                    break;
                }
            }

            if (!loaded)
                return;

            repetition = (int)row.Repetitions;
            executed = (int)row.Executed;
            // Outer sizes always come from slot 0 of the row, whichever program opened, while
            // inner sizes and edge height come from the loaded plan.
            widthPiece = row.ProgramSizes[0].Width;
            heightPiece = row.ProgramSizes[0].Height;
            innerWidthPiece = _actualLoaded.InnerWidth;
            innerHeightPiece = _actualLoaded.InnerHeight;
            edgesHeightPiece = _actualLoaded.EdgesHeight;
            programType = (short)row.Type;

            // fronte
            framesFront = (int)(_actualLoaded.ProgramFront.Count / 20);
            // Ceiling division by 20 done in two steps: 41 front records give 41 / 20 = 2, and
            // since 2 * 20 < 41 the result becomes 3.
            if (framesFront * 20 < _actualLoaded.ProgramFront.Count)
                framesFront = framesFront + 1;
            // retro
            framesBack = (int)(_actualLoaded.ProgramBack.Count / 20);
            if (framesBack * 20 < _actualLoaded.ProgramBack.Count)
                framesBack = framesBack + 1;
        }

        /// <summary>
        /// Writes the new executed count into the list entry and into grid column 5 so both stay in
        /// step.
        /// </summary>
        public void UpdateExecuted(int index, int newExe)
        {
            PaintListRow pr = _list.GetLine(index);
            pr.Executed = (uint)newExe;
            _list.ModifyAt(pr, index);
            //aggiorno la list
            this.listTable[5, index].Value = newExe;
        }

        /// <summary>
        /// Clears every row's highlight first, so only the row being executed is red; the index is
        /// kept for scanner results.
        /// </summary>
        public void SetExecutionRow(int index)
        {
            this.ResetExeRow();
            _actualRow = index;
            this.listTable.Rows[index].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
            this.listTable.Refresh();
        }

        /// <summary>
        /// Paints every row's background white, clearing any execution highlight.
        /// </summary>
        public void ResetExeRow()
        {
            foreach (DataGridViewRow dgr in this.listTable.Rows)
            {
                dgr.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }

            this.listTable.Refresh();
        }
        /// <summary>
        /// frameId is 1-based and reads from the plan loaded last, front or back as requested.
        /// Frame 2 covers records 20 to 39; with 25 front records it returns records 20 to 24
        /// followed by 15 empty PaintRecords, so every frame has exactly 20 entries.
        /// </summary>
        public List<PaintRecord> RequestProgramFrame(bool front, int frameId)
        {
            List<PaintRecord> recs = new List<PaintRecord>();
            List<PaintRecord> progs = (front) ? _actualLoaded.ProgramFront : _actualLoaded.ProgramBack;

            for (int dx = (frameId - 1) * 20; dx < frameId * 20; dx++)
            {
                // il numero di record puo essere anche minore di 20,
                // in quel caso si completa il frame con record vuoti.
                if (dx >= progs.Count)
                {
                    recs.Add(new PaintRecord());
                }
                else
                    recs.Add(progs[dx]);
            }

            return recs;
        }
       
        /// <summary>
        /// Each height limit defaults to 500 and is replaced only when its attribute parses as a
        /// double; a missing or malformed attribute keeps 500.
        /// </summary>
        internal void ReadConfig(XmlReader reader)
        {
            double val;
            _fieldMaxHeight[0] = 500;
            if (double.TryParse(reader.GetAttribute("FieldMaxHeightH1"), out val)) _fieldMaxHeight[0] = val;
            _fieldMaxHeight[1] = 500;
            if (double.TryParse(reader.GetAttribute("FieldMaxHeightH2"), out val)) _fieldMaxHeight[1] = val;
            _fieldMaxHeight[2] = 500;
            if (double.TryParse(reader.GetAttribute("FieldMaxHeightH3"), out val)) _fieldMaxHeight[2] = val;

            _selCabinetParts.FieldMaxHeight = _fieldMaxHeight;
        }

        /// <summary>
        /// Which piece type counts as true shape depends on the camera setting: ShapeCamera when
        /// the camera system is enabled, Shape otherwise.
        /// </summary>
        public bool IsTrueShape(int line)
        {
            PaintListRow row = _list.GetLine(line);
            if (NonVolatileData.CameraSystemEnabled)
                return row.Type == TypePiece.ShapeCamera;
            else
                return row.Type == TypePiece.Shape;
        }

        /// <summary>
        /// Values are rounded to three decimals and written as text into the execution row: a
        /// height of 1234.56789 shows as "H 1234.568 mm". The number is formatted with the current
        /// culture by string concatenation.
        /// </summary>
        public void SetScannerPieceDImension(double width, double height)
        {
            double w = Math.Round(width, 3);
            double h = Math.Round(height, 3);
            // Height
            listTable[4, _actualRow].Value = "H " + h + " mm";
            // Width
            listTable[3, _actualRow].Value = "W " + w + " mm";
        }

        /// <summary>
        /// Rebuilds _TSOpt.ProgramPLC from scratch for one side of the plan loaded last. Every work
        /// record is applied to every pixel profile: E1 and E2 works become edge records, S9 to S12
        /// works become surface records, and other faces are skipped. It returns false when an edge
        /// calculation fails or an exception is caught, and in both cases worksCount stays 0.
        /// </summary>
        public bool CompileTrueShape(int line, bool backSide, out int worksCount)
        {
            // A fresh list is assigned, so records from a previous compile never carry into this
            // one; the optimizer's surfaces are cleared for the same reason.
            _TSOpt.ProgramPLC = new List<ProgramRecord>();
            worksCount = 0;
            PaintRecord pr;
            List<PaintRecord> workProgram = backSide ? this._actualLoaded.ProgramBack : this._actualLoaded.ProgramFront;

            // Tells the debug image creator that scanner data is being produced before the debug
            // image is built at the end.
            ImageDebugCreator.ScannerData = true;
            _TSOpt.ClearSurfaces();

            Log("Inizio compilazione TRUESHAPE prospetto: " + backSide.ToString() + " riga: " + line.ToString());

            try
            {
                foreach (PixelShapeProfile psp in _TSOpt.PixelProfiles)
                {
                    for (int dx = 0; dx < workProgram.Count; dx++)
                    {
                        pr = workProgram[dx];
                        //dal profilo alla lista di work dei vari edge/surface
                        switch (pr.EdgeSurface)
                        {
                            // Profili Bordo
                            case FaceSide.E1:
                                {
                                    // In fragmented mode the optimizer receives zero extensions,
                                    // because CreateEdgeRecordBySplit later applies pr.Left and
                                    // pr.Right itself while building the split records.
                                    double initial = NonVolatileData.E1_FragmentedShapes == true ? 0 : pr.Left;
                                    double final = NonVolatileData.E1_FragmentedShapes == true ? 0 : pr.Right;

                                    // A failed edge calculation ends the whole compile at once;
                                    // records already gathered stay in ProgramPLC, but worksCount
                                    // is still 0.
                                    if (!_TSOpt.CalcEdgeWork(FaceSide.E1, pr.Edge, initial, final, 0, psp))
                                        return false;

                                    if (NonVolatileData.E1_FragmentedShapes == true)
                                        _TSOpt.ProgramPLC.AddRange(CreateEdgeRecordBySplit(pr, psp));
                                    else
                                        _TSOpt.ProgramPLC.AddRange(CreateEdgeRecord(pr, psp));

                                    // The reduction runs over the whole accumulated ProgramPLC
                                    // after each edge work, not only over the records just added.
                                    if (NonVolatileData.MinLineToPaint > 0)
                                        ReduceProgram(ref _TSOpt.ProgramPLC, NonVolatileData.MinLineToPaint);
                                    break;
                                }
                            // Profili Bordo
                            case FaceSide.E2:
                                {
                                    double initial = NonVolatileData.E2_FragmentedShapes == true ? 0 : pr.Left;
                                    double final = NonVolatileData.E2_FragmentedShapes == true ? 0 : pr.Right;

                                    if (!_TSOpt.CalcEdgeWork(FaceSide.E2, pr.Edge, initial, final, 0, psp))
                                        return false;

                                    if (NonVolatileData.E2_FragmentedShapes)
                                        _TSOpt.ProgramPLC.AddRange(CreateEdgeRecordBySplit(pr, psp));
                                    else
                                        _TSOpt.ProgramPLC.AddRange(CreateEdgeRecord(pr, psp));

                                    if (NonVolatileData.MinLineToPaint > 0)
                                        ReduceProgram(ref _TSOpt.ProgramPLC, NonVolatileData.MinLineToPaint);
                                    break;
                                }
                            // Profili Superfici (curve di bezier)
                            case FaceSide.S9:
                            case FaceSide.S10:
                            case FaceSide.S11:
                            case FaceSide.S12:
                                {
                                    // Surface works are computed into the profile's SurfaceWorks,
                                    // which CreateSurfaceRecord then empties; no length reduction
                                    // is applied to surfaces.
                                    _TSOpt.CalcSurfacesWorks(pr.EdgeSurface, pr.Step, pr.Offset, pr.Left, pr.Right, psp);
                                    _TSOpt.ProgramPLC.AddRange(CreateSurfaceRecord(pr, psp));
                                    break;
                                }
                        }//switch
                    }//for work
                }
            }
            catch(Exception ex)
            {
                // Any exception from the optimizer or record builders is logged, shown to the
                // operator and reported as failure, without creating the debug image.
                Log("Errore in compilazione scansione: " + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }

            // The count covers every record produced for all profiles and works after the
            // reductions.
            worksCount = _TSOpt.ProgramPLC.Count;

            // creazione immagine di debug
            ImageDebugCreator.CreateDebugImageScanner(_TSOpt);

            Log("Fine compilazione TRUESHAPE prospetto: " + backSide.ToString() + " riga: " + line.ToString());

            return true;
        }

        /// <summary>
        /// Emits one PLC record per computed surface line. The line's end point goes into PX/PY and
        /// its start point into IniX/IniY, while the gun, speed and delay settings come from the
        /// work record.
        /// </summary>
        internal static IEnumerable<ProgramRecord> CreateSurfaceRecord(PaintRecord work, PixelShapeProfile psp)
        {
            List<ProgramRecord> records = new List<ProgramRecord>();

            ProgramRecord record;

            Log("Inizio compilazione da Work Internal a PLCPROG");

            // 100							// CODOP
            // 0							// REP
            // 255							// MASK
            // 0							// PX
            // 0							// PY
            // 0							// PZ
            // 0							// PA
            // 0							// PB
            // 521,25						// INIX
            // 443,25						// INING
            // 0							// OPEN
            // 0							// CLOSE
            // 2000							// SPEED
            // 0							// INT1
            // 0							// INT2
            // 0							// INT3
            // 500							// FP1
            // 4000							// FP2
            // 0							// FP3
            // 0							// FP4
            foreach (CAD_LINE2D line in psp.SurfaceWorks)
            {
                record = new ProgramRecord();
                record.CodOp = (short)work.EdgeSurface;
                record.Rep = (int)work.Repeat;    // repeat maschera
                record.Guns = (int)work.MaskGuns;    // mascherature
                // PX and PY take the end point p2; IniX and IniY below take the start point p1.
                record.PX = line.p2.x;       // Y_FINALE      
                record.PY = line.p2.y;       // X_FINALE       
                record.PZ = work.Zvalue;    // QUOTA PISTOLA  
                record.PA = work.Avalue;    // ANGOLO PISTOLA 
                record.PB = work.Bvalue;    // ANGOLO PISTOLA
                record.IniX = line.p1.x;
                record.IniY = line.p1.y;
                record.Open = work.Open;    // OPEN PISTOLA   
                record.Close = work.Close;   // CLOSE PISTOLA  
                record.Speed = work.Speed;   // VELOCITA
                record.Fp3 = work.Delay;   // Temporizzatore di fine profilo.
                records.Add(record);

                // Each emitted line is kept in SurfaceWorks4Debug for the debug image.
                psp.SurfaceWorks4Debug.Add(line);
            }

            // Emptying SurfaceWorks keeps the next surface work from emitting these lines again.
            psp.SurfaceWorks.Clear();
            Log("Fine compilazione da Work Internal a PLCPROG");

            return records;
        }


        #region Funzionalità di split per Movimenti Linea
        /// <summary>
        /// Turns an edge profile into PLC records fragment by fragment, where runs of open points
        /// are split by points flagged Close. Each fragment start is pulled back by initial against
        /// its first direction and carries the face code. Each fragment end is pushed forward by
        /// final along its last direction as code 101. For E1 in fragmented mode, extra
        /// back-and-forth records are inserted where one fragment ends and the next begins in a
        /// nearly reversed direction, and again between the last end and the first start.
        /// </summary>
        private static void AddEdgeWorkRecordsBySplit(PaintRecord work, PixelShapeProfile psp, double initial, double final, ref List<ProgramRecord> records)
        {
            PointEdge pe1;
            PointEdge pe2;
            PointEdge firstPe = null;
            PointEdge firstAddedPe = null;
            PointEdge lastAddedPe = null;
            PointEdge lastPe = null;
            bool NotFirst = true;
            bool WasClosed = false;

            double angle = 0;
            double prevAngle = 0;
            double firstAngle = 0;
            double lastAngle = 0;
            double firstAavalue = 0;
            double lastAvalue = 0;
            double prevAvalue = 0;


            ProgramRecord r = null;
            bool IsInversion = false;


            // La correzione funziona se ho dei comandi linea, altrimenti so realizzando un semi cerchio completo.
            // il primo o l'ultimo punto viene azzerato perchè passo allo shape seguente, quindi esco dal profilo e 
            // non so l'angolo.
            if (psp.EdgeProfile.Count > 0)
            {
                // Point positions are trimmed or extended per fragment first, but only when an
                // extension longer than 1 is requested and the profile has points.
                if (initial > 1 || final > 1)
                {
                    CorrectDirectionOnInitialAndFinal(psp, initial, final);
                }
            }

            for (int i = 0; i < psp.EdgeProfile.Count; i++)
            {
                r = new ProgramRecord();
                pe1 = psp.EdgeProfile[i];

                IsInversion = false;

                // A profile that begins with a Close point starts in the closed state, so the
                // first open point is treated as a fragment start.
                if (i == 0 && pe1.Close)
                    WasClosed = true;


                // A Close point reached while a fragment is open, or an open last point, ends the
                // fragment. The direction used is from the point two back to the previous point,
                // and that previous point's A value is the one written.
                if ((pe1.Close && !WasClosed) || (i == psp.EdgeProfile.Count - 1 && !pe1.Close))
                {
                    pe1 = psp.EdgeProfile[i - 1]; //precedente
                    pe2 = psp.EdgeProfile[i - 2]; //precedente al pr

                    // angle and lastAvalue keep the ending direction and A value, which the next
                    // fragment start uses to detect and centre an inversion.
                    lastAngle = angle = Math.Atan2(pe1.PointXY.Y - pe2.PointXY.Y, pe1.PointXY.X - pe2.PointXY.X);
                    lastAvalue = pe1.Avalue;

                    r.CodOp = 101;
                    // Extends past the current point by final along the ending direction: with
                    // final 10 and angle 0, a point at (200, 50) gives (210, 50).
                    r.PX = psp.EdgeProfile[i].PointXY.X + final * Math.Cos(angle);  // aggiungo
                    r.PY = psp.EdgeProfile[i].PointXY.Y + final * Math.Sin(angle);  // aggiungo
                    lastAddedPe = lastPe = new PointEdge(r.PX, r.PY);
                    WasClosed = true;
                }
                else if ((!pe1.Close && WasClosed) || (i == 0 && !pe1.Close))
                {
                    // A fragment start: either the first open point after a close, or an open
                    // point at index 0. The direction runs from this point to the next one.
                    pe2 = psp.EdgeProfile[i + 1];

                    prevAngle = Math.Atan2(pe2.PointXY.Y - pe1.PointXY.Y, pe2.PointXY.X - pe1.PointXY.X);

                    r.CodOp = (short)work.EdgeSurface;
                    // Moves the start back by initial against that direction: with initial 10 and
                    // angle 0, (100, 50) becomes (90, 50).
                    r.PX = pe1.PointXY.X - initial * Math.Cos(prevAngle);  // aggiungo
                    r.PY = pe1.PointXY.Y - initial * Math.Sin(prevAngle);  // aggiungo
                    firstAddedPe = new PointEdge(r.PX, r.PY);

                    prevAvalue = pe1.Avalue;

                    // The very first fragment start and its angle and A value are kept for the
                    // closing check after the loop.
                    if (firstPe == null)
                    {
                        firstPe = firstAddedPe;
                        firstAngle = prevAngle;
                        firstAavalue = pe1.Avalue;
                    }

                    // A start that follows an earlier fragment end is an inversion candidate.
                    IsInversion = lastAddedPe != null;


                    // Stepping i back makes the next pass handle the same point again as an
                    // ordinary profile point, so it is emitted both as the extended start and at
                    // its own position. At index 0 no step back is taken.
                    if (i > 0)
                    {
                        WasClosed = false;
                        i--;
                    }

                }
                else
                {
                    // Consecutive Close points while already closed produce no record.
                    if (pe1.Close && WasClosed)
                        continue;

                    // NotFirst is true only until the first record is added, so only an ordinary
                    // point that opens the whole record list carries the face code; later ordinary
                    // points carry code 101.
                    r.CodOp = NotFirst ? (short)work.EdgeSurface : (short)101;
                    r.PX = pe1.PointXY.X;
                    r.PY = pe1.PointXY.Y;
                }

                r.Rep = (int)work.Repeat;
                r.Guns = (int)work.MaskGuns;
                r.PZ = work.Zvalue;
                // pe1 is the previous point in the end-of-fragment branch, so end records take the
                // A value of the last real point.
                r.PA = pe1.Avalue;
                r.PB = work.Bvalue;
                r.Open = work.Open;
                r.Close = work.Close;
                r.Speed = work.Speed;
                r.Int1 = GetTheAnglesMethod(work.EdgeSurface);
                r.Fp1 = work.Edge;

                // In fragmented E1 mode, records for a possible inversion are inserted before this
                // start record, between the last end and this start. They use the mean of the two
                // A values.
                if (IsInversion && work.EdgeSurface == FaceSide.E1 && NonVolatileData.E1_FragmentedShapes == true)
                {
                    // The start A value is raised by 360 when it is below the end value, so the
                    // mean follows the upward wrap: 350 and 10 become 350 and 370, giving 360
                    // rather than 180.
                    if (prevAvalue < lastAvalue)
                        prevAvalue += 360;
                    // aggiungere un movimento all'indietro per ricentrare l'inversione
                    // tra l'ultimo e questo
                    records.AddRange(CheckForAddLineInversion(psp, work, r.Clone(), lastAddedPe, firstAddedPe, angle, prevAngle, (lastAvalue + prevAvalue) / 2, initial, final));
                }

                records.Add(r);
                NotFirst = false;
            }

            //Case rettangle dove il primo punto è l'ultimo
            if (work.EdgeSurface == FaceSide.E1 && NonVolatileData.E1_FragmentedShapes == true)
            {
                // The same wrap is applied to the first fragment's A value; the closing check then
                // runs from the last end point to the first start point, with the last record as
                // the template.
                if (firstAavalue < lastAvalue)
                    firstAavalue += 360;
                // aggiungere un movimento all'indietro per ricentrare l'inversione
                // tra l'ultimo e questo
                records.AddRange(CheckForAddLineInversion(psp, work, records[records.Count - 1].Clone(), lastPe, firstPe, lastAngle, firstAngle, (lastAvalue + firstAavalue) / 2, initial, final));
            }

        }

        /// <summary>
        /// Returns two added records when the turn between the end direction p1Angle and the next
        /// start direction p2Angle is between 2.8 and 3.6 radians, otherwise an empty list. The
        /// added stretch is the gap between the two points minus twice the work's Edge value.
        /// </summary>
        private static List<ProgramRecord> CheckForAddLineInversion(PixelShapeProfile psp, PaintRecord work, ProgramRecord defRecord,
            PointEdge p1, PointEdge p2, double p1Angle, double p2Angle, double axisApos, double initial, double final)
        {
            double addedDistance = p1.DistanceFrom(p2) - 2 * work.Edge;

            List<ProgramRecord> recs = new List<ProgramRecord>();

            // Adding 2π keeps the difference positive: p1Angle 3.0 and p2Angle -0.1 become 3.0 and
            // 6.18, a difference of 3.18, which is inside the window.
            if (p2Angle < p1Angle)
                p2Angle += 2 * Math.PI;

            // Both points, their midpoint and the mean angle define where the added records are
            // placed.
            if (Math.Abs(p2Angle - p1Angle) > 2.8 && Math.Abs(p2Angle - p1Angle) < 3.6)
                AddPaintingLineOnInversion(ref recs, psp, work, defRecord, (p1.PointXY.X + p2.PointXY.X) / 2, (p1.PointXY.Y + p2.PointXY.Y) / 2, (p1Angle + p2Angle) / 2, axisApos, addedDistance, initial, final);

            return recs;
        }

        /// <summary>
        /// Adds a pair of records centred on the profile point closest to (px, py): a painting
        /// record before the point and a code 101 record after it, both along angle. Both use
        /// axisApos as their A value and have Close set to 0.
        /// </summary>
        private static void AddPaintingLineOnInversion(ref List<ProgramRecord> recs, PixelShapeProfile psp,
            PaintRecord work, ProgramRecord defRec, double px, double py, double angle, double axisApos, double distance, double initial, double final)
        {
            // Snapping to the closest profile point keeps the centre on the shape rather than on
            // the straight midpoint between the two ends.
            PointEdge pe = psp.GetClosestPoint(px, py);

            ProgramRecord before = defRec.Clone();
            ProgramRecord after = defRec.Clone();

            before.PX = after.PX = pe.PointXY.X;
            before.PY = after.PY = pe.PointXY.Y;
            before.PA = after.PA = axisApos;
            // Both records start as clones of the template, so the remaining fields such as speed
            // and guns are inherited from it.
            before.Close = after.Close = 0;

            after.CodOp = 101;                  // gita liscia
            before.CodOp = (short)work.EdgeSurface;   // funzionerà solo con il primo gruppo!

            // The before record moves back by half the distance plus initial, and the after record
            // moves forward by half plus final. With centre (100, 50), distance 40, initial 10,
            // final 10 and angle 0, they land at (70, 50) and (130, 50).
            before.PX = before.PX - (distance / 2 + initial) * Math.Cos(angle);
            before.PY = before.PY - (distance / 2 + initial) * Math.Sin(angle);

            after.PX = after.PX + (distance / 2 + final) * Math.Cos(angle);
            after.PY = after.PY + (distance / 2 + final) * Math.Sin(angle);

            recs.Add(before);
            recs.Add(after);
        }

        /// <summary>
        /// Splits EdgeProfile into fragments, each a run starting at an open point and ending at
        /// the next Close point or the last index. The length of each fragment is summed and handed
        /// to CorrectFragment, which trims or extends it in place and may remove points.
        /// </summary>
        private static void CorrectDirectionOnInitialAndFinal(PixelShapeProfile psp, double initial, double final)
        {
            double dx;
            double dy;
            double lenghtSum = 0;
            int s = -1;
            int e = -1;

            var items = psp.EdgeProfile;

            // Separo gruppi di punti, ognuno sarà un profilo da sistemare girato del 
            // valore di initial e final
            for (int i = 0; i < items.Count; i++)
            {
                PointEdge pe = items[i];

                // The first open point opens a group; no length is added, because it has no
                // previous point inside the group.
                if (pe.Close == false && s < 0)
                {
                    s = i;
                    lenghtSum = 0;
                    continue;
                }
                else if (pe.Close == true || (i == items.Count - 1))
                {
                    // A Close point or the last index ends an open group; its closing segment is
                    // added before the fragment is corrected.
                    if (s >= 0)
                    {
                        e = i;
                        dx = items[i].PointXY.X - items[i - 1].PointXY.X;
                        dy = items[i].PointXY.Y - items[i - 1].PointXY.Y;
                        lenghtSum += Math.Sqrt(dx * dx + dy * dy);

                        // CorrectFragment may remove points and returns the shifted end index in
                        // e, so the scan can resume right after the corrected fragment.
                        CorrectFragment(psp, s, ref e, initial, final, lenghtSum);

                        // setto il nuovo i e azzero il gruppo
                        i = e > 0 ? e : 0;
                        // After the group is reset, the loop's increment moves the scan to the
                        // point after the corrected end.
                        s = e = -1;
                        continue;
                    }
                }

                if (s >= 0)
                {
                    dx = items[i].PointXY.X - items[i - 1].PointXY.X;
                    dy = items[i].PointXY.Y - items[i - 1].PointXY.Y;
                    lenghtSum += Math.Sqrt(dx * dx + dy * dy);
                }
            }
        }

        /// <summary>
        /// Reshapes one fragment between profStart and profEnd. The point reached once the walked
        /// length passes the start extension is moved along its segment, and the points before it
        /// are removed; the same is done from the end for the final extension. profEnd is then
        /// reduced by the number of removed points.
        /// </summary>
        private static void CorrectFragment(PixelShapeProfile psp, int profStart, ref int profEnd, double initial, double final, double segmentLength)
        {
            double angle;
            double dx = 0;
            double dy = 0;
            double lenghtSum = 0;
            int firstStart = 0;
            int lastEnd = 0;
            double fixedInitial;
            double fixedFinal;

            // Both extensions together may not exceed the fragment: with length 30, initial 20 and
            // final 15, both become 15.
            if (initial + final > segmentLength)
                fixedInitial = fixedFinal = segmentLength / 2;
            else
            {
                fixedInitial = Math.Min(initial,segmentLength);
                fixedFinal = Math.Min(final, segmentLength);
            }

            // Walking forward, the first segment that brings the summed length to fixedInitial
            // decides the cut: point i-1 is placed fixedInitial before point i along that segment.
            for (int i = profStart + 1; i <= profEnd; i++)
            {
                dx = psp.EdgeProfile[i].PointXY.X - psp.EdgeProfile[i - 1].PointXY.X;
                dy = psp.EdgeProfile[i].PointXY.Y - psp.EdgeProfile[i - 1].PointXY.Y;
                lenghtSum += Math.Sqrt(dx * dx + dy * dy);

                // inserisco le lunghezze di initi e final.
                if (lenghtSum >= fixedInitial)
                {
                    // firstStart marks the last point to drop before the moved one: a cut found at
                    // i = 3 with profStart 0 moves point 2 and drops points 0 and 1.
                    angle = Math.Atan2(dy, dx);
                    psp.EdgeProfile[i - 1].PointXY.X = psp.EdgeProfile[i].PointXY.X - fixedInitial * Math.Cos(angle);
                    psp.EdgeProfile[i - 1].PointXY.Y = psp.EdgeProfile[i].PointXY.Y - fixedInitial * Math.Sin(angle);
                    firstStart = i - 2;
                    break;
                }
            }

            // The backward walk starts from profEnd - 1 and measures segments ending at i, placing
            // point i+1 fixedFinal beyond point i.
            lenghtSum = 0;
            for (int i = profEnd - 1; i > profStart; i--)
            {
                dx = psp.EdgeProfile[i].PointXY.X - psp.EdgeProfile[i - 1].PointXY.X;
                dy = psp.EdgeProfile[i].PointXY.Y - psp.EdgeProfile[i - 1].PointXY.Y;
                lenghtSum += Math.Sqrt(dx * dx + dy * dy);

                // inserisco le lunghezze di initi e final.
                if (lenghtSum >= fixedFinal)
                {
                    angle = Math.Atan2(dy, dx);
                    psp.EdgeProfile[i + 1].PointXY.X = psp.EdgeProfile[i].PointXY.X + fixedFinal * Math.Cos(angle);
                    psp.EdgeProfile[i + 1].PointXY.Y = psp.EdgeProfile[i].PointXY.Y + fixedFinal * Math.Sin(angle);
                    lastEnd = i + 2;
                    break;
                }
            }

            // The tail is removed before the head, so the indices profStart to firstStart still
            // point at the right points when the head range is removed.
            int eraseCont2 = profEnd - lastEnd + 1;
            if (eraseCont2 > 0)
                psp.EdgeProfile.RemoveRange(lastEnd, eraseCont2);
            else
            {
                eraseCont2 = 0;
            }
            int eraseCont1 = firstStart - profStart + 1;
            if (eraseCont1 > 0)
                psp.EdgeProfile.RemoveRange(profStart, eraseCont1);
            else
            {
                eraseCont1 = 0;
            }

            // The caller relies on this reduced end index to continue scanning after the fragment.
            profEnd = profEnd - (eraseCont1 + eraseCont2);
        }      
        #endregion

        /// <summary>
        /// Emits one record per profile point without splitting or extension. Close points are
        /// marked in Int2, and the pulse delay for the face goes into Fp2.
        /// </summary>
        private static void AddEdgeWorkRecords(PaintRecord work, PixelShapeProfile psp, ref List<ProgramRecord> records)
        {
            ProgramRecord ric;
            bool NotFirst = true;
            foreach (PointEdge pe in psp.EdgeProfile)
            {
                ric = new ProgramRecord();
                // NotFirst is true only for the first point, so the first record carries the face
                // code and every later record carries code 101.
                ric.CodOp = NotFirst ? (short)work.EdgeSurface : (short)101;     // GITA COMPLESSA                        
                ric.Rep = (int)work.Repeat;    // repeat maschera
                ric.Guns = (int)work.MaskGuns;    // mascherature
                ric.PX = pe.PointXY.X;       // Y_FINALE              
                ric.PY = pe.PointXY.Y;       // X_FINALE                    
                ric.PZ = work.Zvalue;    // QUOTA PISTOLA
                ric.PA = pe.Avalue;    // ANGOLO PISTOLA
                ric.PB = work.Bvalue;    // ANGOLO PISTOLA
                ric.Open = work.Open;    // OPEN PISTOLA                         
                ric.Close = work.Close;   // CLOSE PISTOLA
                ric.Speed = work.Speed;   // VELOCITA
                ric.Int1 = GetTheAnglesMethod(work.EdgeSurface);
                ric.Int2 = pe.Close ? 1 : 0;  // DATA0 chiusura forzata
                ric.Fp1 = work.Edge;    // SHIFTANG
                ric.Fp2 = GetAnglesDelay(work.EdgeSurface);   // DATAO_E1
                ric.Fp3 = work.Delay;    // Attesa fine programmazione
                NotFirst = false;

                records.Add(ric);
            }
        }

        /// <summary>
        /// Chooses the angle method code for an edge face from the settings in a fixed priority:
        /// fragmented 1, pulse 3, B angle 2, speed-up 4, otherwise 0. For example, with pulse and
        /// speed-up both on, E1 gets 3. Surface faces always get 0.
        /// </summary>
        private static int GetTheAnglesMethod(FaceSide edgeSurface)
        {
            switch (edgeSurface)
            {
                case FaceSide.E1:
                    if (NonVolatileData.E1_FragmentedShapes)
                        return 1;

                    if (NonVolatileData.E1_PulseShapes)
                        return 3;
                    
                    if (NonVolatileData.E1_BAngleShapes)
                        return 2;

                    if (NonVolatileData.E1_SpeedUp)
                        return 4;

                    return 0;

                case FaceSide.E2:
                    if (NonVolatileData.E2_FragmentedShapes)
                        return 1;

                    if (NonVolatileData.E2_PulseShapes)
                        return 3;
                    
                    if (NonVolatileData.E2_BAngleShapes)
                        return 2;
                    
                    if (NonVolatileData.E2_SpeedUp)
                        return 4;

                    return 0;
            }

            return 0;
        }

        /// <summary>
        /// Returns the pulse delay setting for E1 or E2; any other face gets 0.
        /// </summary>
        private static double GetAnglesDelay(FaceSide edgeSurface)
        {
            switch (edgeSurface)
            {
                case FaceSide.E1:
                    return NonVolatileData.E1_PulseDelay;

                case FaceSide.E2:
                    return NonVolatileData.E2_PulseDelay;
            }

            return 0;
        }
        /// <summary>
        /// E1 works split the outer profile; E2 works split each inner profile in turn, appending
        /// to one list. The work's Left and Right are used as start and end extensions. Other faces
        /// return an empty list.
        /// </summary>
        internal static IEnumerable<ProgramRecord> CreateEdgeRecordBySplit(PaintRecord work, PixelShapeProfile psp)
        {
            List<ProgramRecord> records = new List<ProgramRecord>();
            Log("Inizio compilazione da Profilo Esterno da Profilo Work Internal a PLCPROG: " + work.EdgeSurface.ToString() + " - Left: " + work.Left.ToString() + " - Right: " + work.Right.ToString());

            if (work.EdgeSurface == FaceSide.E1)
            {
                AddEdgeWorkRecordsBySplit(work, psp, work.Left, work.Right, ref records);
            }

            if (work.EdgeSurface == FaceSide.E2)
            {
                // Every inner profile goes through the same split, so E2 records for several holes
                // follow one another in the order of InnerShapeProfile.
                foreach (PixelShapeProfile pspInner in psp.InnerShapeProfile)
                {
                    AddEdgeWorkRecordsBySplit(work, pspInner, work.Left, work.Right, ref records);
                }
            }

            Log("Fine compilazione da Profilo Work Internal a PLCPROG");
            return records;
        }

        /// <summary>
        /// Unsplit counterpart of CreateEdgeRecordBySplit: E1 uses the outer profile, E2 each inner
        /// profile, and other faces produce nothing.
        /// </summary>
        internal static List<ProgramRecord> CreateEdgeRecord(PaintRecord work, PixelShapeProfile psp)
        {
            List<ProgramRecord> records = new List<ProgramRecord>();
            Log("Inizio compilazione da Profilo Esterno da Profilo Work Internal a PLCPROG: " + work.EdgeSurface.ToString());

            if (work.EdgeSurface == FaceSide.E1)
            {
                AddEdgeWorkRecords(work, psp, ref records);
            }

            if (work.EdgeSurface == FaceSide.E2)
            {
                foreach (PixelShapeProfile pspInner in psp.InnerShapeProfile)
                {
                    AddEdgeWorkRecords(work, pspInner, ref records);
                }
            }

            Log("Fine compilazione da Profilo Work Internal a PLCPROG");
            return records;
        }

        #region opeazioni sul forno
        /// <summary>
        /// Thin forwards to the oven synoptic control for configuration, device status and
        /// compilation.
        /// </summary>
        public void ReadConfigurationOvenSynoptic(ref XmlReader reader)
        {
            this.ovenSynoptic.LoadConfiguration(reader);
        }

        public void UpdateDeviceStatusOvenSynoptic(ref double[] values)
        {
            this.ovenSynoptic.UpdateDeviceStatus(ref values);
        }

        public void CompileOvenSynoptic()
        {
            this.ovenSynoptic.Compile();
        }
        #endregion

        /// <summary>
        /// Removes whole edge profiles whose travel is too short. Records with code below 9 open a
        /// profile; code 101 records add their distance from the previous record. When the next
        /// record below 101 arrives and the summed travel is under NonVolatileData.MinLineToPaint,
        /// the profile's records are removed. A profile is checked only when another record with
        /// code below 101 follows it.
        /// </summary>
        public static void ReduceProgram(ref List<ProgramRecord> programPLC, double minLineToPaint)
        {
            int firstIndex = -1;
            double dx;
            double dy;
            double deltaL;
            double deltaLsumm = 0;

            Log("Inizio riduzione programmazione, parametro: " + NonVolatileData.MinLineToPaint.ToString());
            for (int doControlCnt = 0; doControlCnt < programPLC.Count; doControlCnt++)
            {
                // eventuale somma degli spostamenti
                if (programPLC[doControlCnt].CodOp == 101)
                {
                    // The distance is measured from the previous record, whatever its code.
                    dx = (programPLC[doControlCnt].PX - programPLC[doControlCnt - 1].PX);
                    dy = (programPLC[doControlCnt].PY - programPLC[doControlCnt - 1].PY);
                    deltaL = Math.Sqrt(dx * dx + dy * dy);
                    deltaLsumm += deltaL;
                }

                // controllo se devo eliminare l'intero profilo con la tolleranza impostata
                if (programPLC[doControlCnt].CodOp < 101 && firstIndex > 0)
                {
                    // The comparison uses NonVolatileData.MinLineToPaint as the threshold.
                    if (deltaLsumm < NonVolatileData.MinLineToPaint)
                    {
                        // calcolo il numero di elementi del profilo
                        int total = doControlCnt - firstIndex;
                        // Example: a profile opens at 5 and records 6 and 7 travel 3 and 4, giving
                        // 7 in total; record 8 has code 1 and the threshold is 10. Records 5 to 7
                        // are removed and the index goes back to 5, where the former record 8 now
                        // sits.
                        programPLC.RemoveRange(firstIndex, total);
                        doControlCnt = doControlCnt - total;
                    }
                    //ripristino l'indice di ultimo ingresso di profilo
                    firstIndex = -1;
                }

                // start primo ingresso del profilo in programmazione				
                if (programPLC[doControlCnt].CodOp < 9)
                {
                    // Marking the profile start after the removal step lets the record that closed
                    // the previous profile open the next one.
                    firstIndex = doControlCnt;
                    deltaLsumm = 0;
                }
            }

            Log("Fine riduzione programmazione");
        }

        /// <summary>
        /// Static so the static record builders can use it. It writes only when debugging is
        /// enabled, appending a timestamped line to the DebugCompileShape file and creating the
        /// file first if needed.
        /// </summary>
        public static void Log(string logMessage)
        {
            if (!NonVolatileData.DebugEnabled)
                return;

            if (!System.IO.File.Exists(NonVolatileData.DebugCompileShape))
                System.IO.File.Create(NonVolatileData.DebugCompileShape).Dispose();

            try
            {
                using (System.IO.StreamWriter w = new System.IO.StreamWriter(NonVolatileData.DebugCompileShape, true))
                {
                    w.WriteLine(DateTime.Now.ToLongTimeString() + " - " + logMessage);
                    w.Close();
                }
            }
            catch (Exception ex)
            {
                // A write failure is shown to the operator instead of being rethrown, so
                // compilation continues.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Metodi privati
        /// <summary>
        /// Translates dialog titles and column headers. Each header's current text is used as the
        /// lookup key, and the translation is also cached in the _col fields.
        /// </summary>
        private void ApplyMessages()
        {
            // When message 1 comes back starting with "??", nothing is changed and the designer
            // texts stay.
            if (_lang.GetMessage(1).StartsWith("??"))
                return;

            tofd.Title = _lang.GetMessage(905);
            tsfd.Title = _lang.GetMessage(906);

            this.ColIndex.HeaderText = this._colInd = this._lang.GetMessage(ColIndex.HeaderText);
            this.ColType.HeaderText = this._colType = this._lang.GetMessage(ColType.HeaderText);
            this.ColName.HeaderText = this._colName = this._lang.GetMessage(ColName.HeaderText);
            this.colWidth.HeaderText = this._colWidth = this._lang.GetMessage(colWidth.HeaderText);
            this.colHeight.HeaderText = this._colHeight = this._lang.GetMessage(colHeight.HeaderText);
            this.ColExecuted.HeaderText = this._colExecuted = this._lang.GetMessage(ColExecuted.HeaderText);
            this.ColRepetitions.HeaderText = this._colRepetitions = this._lang.GetMessage(ColRepetitions.HeaderText);
            this.ColEdit.HeaderText = this._colEdit = this._lang.GetMessage(ColEdit.HeaderText);
            this.ColSingleStart.HeaderText = this._colStart = this._lang.GetMessage(ColSingleStart.HeaderText);
        }

        /// <summary>
        /// Replaces a row's three cabinet programs from the parts dialog. Each program is opened to
        /// read its size into the matching ProgramSizes slot, then the list entry and grid cells 2
        /// to 4 are updated. Nothing changes if the dialog is cancelled.
        /// </summary>
        private void UpdateCabinet(PaintListRow plr, int rowIndex)
        {
            PaintPlan pInt = new PaintPlan();
            PaintPlan pIntE = new PaintPlan();
            PaintPlan pedIni = new PaintPlan();

            _selCabinetParts.AddingView = true;
            _selCabinetParts.ModifyMode = false;

            if (_selCabinetParts.ShowDialog() == DialogResult.OK)
            {
                // The type comes from the last type selection, which the name-cell handler has
                // just shown.
                plr.Type = _selType.Type;
                plr.ProgramName = _selCabinetParts.ProgramNames[0];
                plr.ProgramName2 = _selCabinetParts.ProgramNames[1];
                plr.ProgramName3 = _selCabinetParts.ProgramNames[2];
                pInt.Open(plr.ProgramName);
                pIntE.Open(plr.ProgramName2);
                pedIni.Open(plr.ProgramName3);
                plr.ProgramSizes[0].Width = (float)pInt.Width;
                plr.ProgramSizes[0].Height = (float)pInt.Height;
                plr.ProgramSizes[1].Width = (float)pIntE.Width;
                plr.ProgramSizes[1].Height = (float)pIntE.Height;
                plr.ProgramSizes[2].Width = (float)pedIni.Width;
                plr.ProgramSizes[2].Height = (float)pedIni.Height;
                _list.ModifyAt(plr, rowIndex);
                this.listTable.Rows[rowIndex].Cells[2].Value = this.GetShowedName(_selCabinetParts.ProgramNames);
                this.listTable.Rows[rowIndex].Cells[3].Value = this.GetWidthStr(plr);
                this.listTable.Rows[rowIndex].Cells[4].Value = this.GetHeightStr(plr);
                IsModified = true;
            }
        }

        /// <summary>
        /// Replaces a row's single program with a file picked in the folder of the selected type.
        /// The size and inner size are read from the opened plan, and the row's icon and size cells
        /// are refreshed.
        /// </summary>
        private void UpdateDoorWin(PaintListRow plr, int rowIndex, int colIndex)
        {
            tofd.InitialDirectory = this.GetPrgDirectory(this._selType.Type);
            if (tofd.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(tofd.FileName))
                {
                    MessageBox.Show("File not found.");
                    return;
                }
                FileInfo fi = new FileInfo(tofd.FileName);
                plr.Type = this._selType.Type;
                plr.ProgramName = tofd.FileName;
                PaintPlan pInt = new PaintPlan();
                pInt.Open(tofd.FileName);
                plr.ProgramSizes[0].Width = (float)pInt.Width;
                plr.ProgramSizes[0].Height = (float)pInt.Height;
                plr.InnerSize.Width = (float)pInt.InnerWidth;
                plr.InnerSize.Height = (float)pInt.InnerHeight;
                _list.ModifyAt(plr, rowIndex);
                // colIndex is the name column here, which shows only the file name while the list
                // keeps the full path.
                this.listTable[colIndex, rowIndex].Value = fi.Name;
                switch (plr.Type)
                {
                    case TypePiece.Door:
                        this.listTable[1, rowIndex].Value = RoboPaint.Properties.Resources.Porta48;
                        break;
                    case TypePiece.Windows:
                        this.listTable[1, rowIndex].Value = RoboPaint.Properties.Resources.Window48;
                        break;
                    case TypePiece.Cabinet:
                        this.listTable[1, rowIndex].Value = RoboPaint.Properties.Resources.Cabinet48;
                        break;
                    case TypePiece.Box:
                        this.listTable[1, rowIndex].Value = RoboPaint.Properties.Resources.Box48;
                        break;
                    case TypePiece.Shape:
                        this.listTable[1, rowIndex].Value = RoboPaint.Properties.Resources.Shape48;
                        break;
                    case TypePiece.ShapeCamera:
                        this.listTable[1, rowIndex].Value = RoboPaint.Properties.Resources.Shape48;
                        break;
                }

                // With conveyor loading the width shows "LIBERO", and the height shows its value
                // unless it is 0, in which case it also shows "LIBERO".
                if (NonVolatileData.ConveyorLoading)
                {
                    this.listTable.Rows[rowIndex].Cells[3].Value = "LIBERO";

                    // next if added as a workaround (should be removed when LIBERO works fine)
                    if (Convert.ToDouble(GetHeightStr(plr)) != 0)
                        this.listTable.Rows[rowIndex].Cells[4].Value = GetHeightStr(plr);
                    else
                        this.listTable.Rows[rowIndex].Cells[4].Value = "LIBERO";
                }
                else
                {
                    this.listTable.Rows[rowIndex].Cells[3].Value = this.GetWidthStr(plr);
                    this.listTable.Rows[rowIndex].Cells[4].Value = this.GetHeightStr(plr);
                }

                IsModified = true;
            }
        }

        /// <summary>
        /// Appends a cabinet row built from the three parts picked in the dialog, with repetitions
        /// set to 1.
        /// </summary>
        private void OpenCabinet()
        {
            _selCabinetParts.AddingView = true;
            _selCabinetParts.ModifyMode = false;
            if (_selCabinetParts.ShowDialog() == DialogResult.OK)
            {
                // The grid row and the list entry are appended together so index n in the grid
                // stays index n in the list.
                this.listTable.Rows.Add(this.GetTableRow(this._defaultRow));
                PaintListRow plr = this._defaultRow.Clone();
                plr.ProgramName = _selCabinetParts.ProgramNames[0];
                plr.ProgramName2 = _selCabinetParts.ProgramNames[1];
                plr.ProgramName3 = _selCabinetParts.ProgramNames[2];
                PaintPlan pInt = new PaintPlan();
                PaintPlan pIntE = new PaintPlan();
                PaintPlan pedIni = new PaintPlan();
                pInt.Open(plr.ProgramName);
                pIntE.Open(plr.ProgramName2);
                pedIni.Open(plr.ProgramName3);
                plr.ProgramSizes[0].Width = (float)pInt.Width;
                plr.ProgramSizes[0].Height = (float)pInt.Height;
                plr.ProgramSizes[1].Width = (float)pIntE.Width;
                plr.ProgramSizes[1].Height = (float)pIntE.Height;
                plr.ProgramSizes[2].Width = (float)pedIni.Width;
                plr.ProgramSizes[2].Height = (float)pedIni.Height;
                plr.Repetitions = 1; // 1 ripetizione di default
                _list.Add(plr);
                this.listTable.Rows[this.listTable.Rows.Count - 1].Height = 60;
                // The index cell is the new row count, so indexes are 1-based: the third row shows
                // 3.
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[0].Value = this.listTable.Rows.Count.ToString();
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[2].Value = this.GetShowedName(_selCabinetParts.ProgramNames);
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[6].Value = 1;
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[3].Value = this.GetWidthStr(plr);
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[4].Value = this.GetHeightStr(plr);
                IsModified = true;
            }
        }

        /// <summary>
        /// Appends a row for a single program picked in the selected type's folder, reading its
        /// outer and inner sizes, with repetitions 1. A missing file shows a message and adds
        /// nothing.
        /// </summary>
        private void OpenDoorWin()
        {
            tofd.InitialDirectory = this.GetPrgDirectory(_selType.Type);
            if (tofd.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(tofd.FileName))
                {
                    MessageBox.Show("File not found.");
                    return;
                }
                FileInfo fi = new FileInfo(tofd.FileName);

                PaintPlan pInt = new PaintPlan();
                pInt.Open(tofd.FileName);

                // The plan is opened before the row is added, so a plan that fails to open leaves
                // both the grid and the list unchanged.
                this.listTable.Rows.Add(this.GetTableRow(this._defaultRow));
                PaintListRow plr = this._defaultRow.Clone();
                plr.ProgramName = tofd.FileName;
                plr.Repetitions = 1;

                plr.ProgramSizes[0].Width = (float)pInt.Width;
                plr.ProgramSizes[0].Height = (float)pInt.Height;
                plr.InnerSize.Width = (float)pInt.InnerWidth;
                plr.InnerSize.Height = (float)pInt.InnerHeight;
                _list.Add(plr);
                this.listTable.Rows[this.listTable.Rows.Count - 1].Height = 60;
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[0].Value = this.listTable.Rows.Count.ToString();
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[2].Value = fi.Name;
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[6].Value = 1;

                if (NonVolatileData.ConveyorLoading)
                {
                    this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[3].Value = "LIBERO";
                    // next if added as a workaround (should be removed when LIBERO works fine)
                    if (Convert.ToDouble(GetHeightStr(plr)) != 0)
                        this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[4].Value = GetHeightStr(plr);
                    else
                        this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[4].Value = "LIBERO";
                }
                else
                {
                    this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[3].Value = this.GetWidthStr(plr);
                    this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[4].Value = this.GetHeightStr(plr);
                }

                IsModified = true;
            }
        }

        /// <summary>
        /// Joins the file names of the existing programs with " - ", leaving a blank slot for each
        /// missing one.
        /// </summary>
        private string GetShowedName(string[] list)
        {
            FileInfo fi;
            string des = string.Empty;
            for (int dx = 0; dx < list.Length; dx++)
            {
                if (File.Exists(list[dx]))
                {
                    fi = new FileInfo(list[dx]);
                    des += fi.Name + " - ";
                }
                else
                    des += " - ";
            }
            // Dropping the last two characters removes the trailing "- ": names "a.lxp", missing,
            // "c.lxp" give "a.lxp -  - c.lxp ".
            return des.Substring(0, des.Length - 2);
        }

        /// <summary>
        /// Routes a size edit to the editor for the row's piece type; Door, Box and both shape
        /// types share the door editor.
        /// </summary>
        private void ModifyDimension(int nRow, int nCol, PaintListRow plr)
        {
            switch (plr.Type)
            {
                case TypePiece.Windows:
                    this.ModifyDimensionWin(nRow, plr);
                    break;
                case TypePiece.Door:
                case TypePiece.Box:
                case TypePiece.Shape:
                case TypePiece.ShapeCamera:
                    this.ModifyDimensionDoor(nRow, nCol, plr);
                    break;
                case TypePiece.Cabinet:
                    this.ModifyDimensionCabinet(nRow, plr);
                    break;
            }
        }

        /// <summary>
        /// Opens the parts dialog in modify mode with the row's three names and sizes preloaded,
        /// and on OK copies the edited sizes back into the row, the grid and the list.
        /// </summary>
        private void ModifyDimensionCabinet(int nRow, PaintListRow plr)
        {
            _selCabinetParts.AddingView = true;
            _selCabinetParts.ModifyMode = true;
            _selCabinetParts.ProgramNames = new string[] { plr.ProgramName, plr.ProgramName2, plr.ProgramName3 };
            _selCabinetParts.ProgramHeight = new double[] { plr.ProgramSizes[0].Height, plr.ProgramSizes[1].Height, plr.ProgramSizes[2].Height };
            _selCabinetParts.ProgramWidth = new double[] { plr.ProgramSizes[0].Width, plr.ProgramSizes[1].Width, plr.ProgramSizes[2].Width };
            if (_selCabinetParts.ShowDialog() == DialogResult.OK)
            {
                plr.ProgramSizes[0].Height = (float)_selCabinetParts.ProgramHeight[0];
                plr.ProgramSizes[1].Height = (float)_selCabinetParts.ProgramHeight[1];
                plr.ProgramSizes[2].Height = (float)_selCabinetParts.ProgramHeight[2];
                plr.ProgramSizes[0].Width = (float)_selCabinetParts.ProgramWidth[0];
                plr.ProgramSizes[1].Width = (float)_selCabinetParts.ProgramWidth[1];
                plr.ProgramSizes[2].Width = (float)_selCabinetParts.ProgramWidth[2];

                if (NonVolatileData.ConveyorLoading)
                {
                    this.listTable.Rows[nRow].Cells[3].Value = "LIBERO";

                    // next if added as a workaround (should be removed when LIBERO works fine)
                    if (plr.ProgramSizes[0].Height != 0)
                        this.listTable.Rows[nRow].Cells[4].Value = GetHeightStr(plr);
                    else
                        this.listTable.Rows[nRow].Cells[4].Value = "LIBERO";
                }
                else
                {
                    this.listTable.Rows[nRow].Cells[3].Value = this.GetWidthStr(plr);
                    this.listTable.Rows[nRow].Cells[4].Value = this.GetHeightStr(plr);
                }

                _list.ModifyAt(plr, nRow);
                IsModified = true;
            }
        }

        /// <summary>
        /// The window dimension dialog edits the row object it is given; the grid cells are
        /// refreshed only without conveyor loading, but the list is always updated.
        /// </summary>
        private void ModifyDimensionWin(int nRow, PaintListRow plr)
        {
            mwd.Plr = plr;
            if (mwd.ShowDialog() == DialogResult.OK)
            {
                plr = mwd.Plr;

                if (!NonVolatileData.ConveyorLoading)
                {
                    this.listTable[3, nRow].Value = this.GetWidthStr(plr);
                    this.listTable[4, nRow].Value = this.GetHeightStr(plr);
                }
                _list.ModifyAt(plr, nRow);
                IsModified = true;
            }
        }

        /// <summary>
        /// Edits one width or height with the numeric keyboard in decimal mode. Shape rows are left
        /// unchanged, since their size comes from the scanner.
        /// </summary>
        private void ModifyDimensionDoor(int nRow, int nCol, PaintListRow plr)
        {
            if (plr.Type == TypePiece.Shape || plr.Type == TypePiece.ShapeCamera)
                return;

            nkb.IsInteger = false;
            // Controllo se ho premuto altezza e che non ho nessun tipo di dimensioni.
            if (nCol == 4)
            {
                // A height cell showing "LIBERO" or containing "IMMAGINE" starts the keyboard at 0
                // instead of being parsed.
                if (this.listTable[nCol, nRow].Value.ToString() != "LIBERO" && 
                    this.listTable[nCol, nRow].Value.ToString().Contains("IMMAGINE") == false)
                    nkb.ValoreFP = float.Parse((string)this.listTable[nCol, nRow].Value);
                else
                    nkb.ValoreFP = 0.0D;
            }
            else
                nkb.ValoreFP = float.Parse((string)this.listTable[nCol, nRow].Value);

            if (nkb.ShowDialog() == DialogResult.OK)
            {
                if (nCol == 3)
                {
                    plr.ProgramSizes[0].Width = (float)nkb.ValoreFP;
                    this.listTable[nCol, nRow].Value = GetWidthStr(plr);
                }
                else if ((float)nkb.ValoreFP == 0)
                // serve per nascondere le altezze a 0
                {
                    // Entering 0 for the height stores 0 and shows "LIBERO" instead of a number.
                    plr.ProgramSizes[0].Height = 0;
                    this.listTable[nCol, nRow].Value = "LIBERO";
                }
                else
                {
                    plr.ProgramSizes[0].Height = (float)nkb.ValoreFP;
                    this.listTable[nCol, nRow].Value = GetHeightStr(plr);
                }
                _list.ModifyAt(plr, nRow);
                IsModified = true;
            }
        }

        /// <summary>
        /// idPiece 1 opens ProgramName2, 2 opens ProgramName3, and any other value opens
        /// ProgramName. The frame outputs receive raw record counts, not frame counts.
        /// </summary>
        private bool LoadProgram(PaintListRow plr, int idPiece, out int framesFront, out int framesBack)
        {
            framesFront = framesBack = 0;

            try
            {
                // A new plan replaces _actualLoaded on every call, so even a failed load changes
                // what later frame requests read.
                _actualLoaded = new PaintPlan();
                bool ret = false;

                if (idPiece == 1)
                    ret = _actualLoaded.Open(plr.ProgramName2);
                else if (idPiece == 2)
                    ret = _actualLoaded.Open(plr.ProgramName3);
                else
                    ret = _actualLoaded.Open(plr.ProgramName);

                framesBack = _actualLoaded.ProgramBack.Count;
                framesFront = _actualLoaded.ProgramFront.Count;
                return ret;
            }
            catch
            {
                // Any exception while opening counts as a failed load, with both counts left at 0.
                return false;
            }
        }

        /// <summary>
        /// Opens a list file from the programs root, rebuilds the grid from it and clears the
        /// modified flag; a cancelled dialog or missing file changes nothing.
        /// </summary>
        private void OpenFile()
        {
            tofd.InitialDirectory = _lsxDirectoryRoot;
            if (tofd.ShowDialog() != DialogResult.OK)
                return;

            if (File.Exists(tofd.FileName))
            {
                this._list.Open(tofd.FileName);
                this.ListName = tofd.FileName;
                LoadListInGUI();
                this.IsModified = false;
            }
        }

        /// <summary>
        /// Rebuilds every grid row from the list. The name cell is cut down to the file name and
        /// the index cell renumbered 1-based in load order.
        /// </summary>
        private void LoadListInGUI()
        {
            this.listTable.Rows.Clear();
            this.listTable.ClearSelection();
            for (int dx = 0; dx < this._list.ProgramCount; dx++)
            {
                PaintListRow plr = this._list.GetLine(dx);
                this.listTable.Rows.Add(this.GetTableRow(plr));
                FileInfo fi = new FileInfo(plr.ProgramName);
                this.listTable.Rows[this.listTable.Rows.Count - 1].Height = 60;
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[0].Value = this.listTable.Rows.Count.ToString();
                this.listTable.Rows[this.listTable.Rows.Count - 1].Cells[2].Value = fi.Name;
            }
        }

        /// <summary>
        /// Cabinet and any other type not listed use the cabinet program folder; both shape types
        /// share one folder.
        /// </summary>
        public string GetPrgDirectory(TypePiece type)
        {
            switch (type)
            {
                case TypePiece.Door:
                    return EditorCtrl.PrgDirectoryDoor;
                case TypePiece.Windows:
                    return EditorCtrl.PrgDirectoryWin;
                case TypePiece.Box:
                    return EditorCtrl.PrgDirectoryBox;
                case TypePiece.Shape:
                    return EditorCtrl.PrgDirectoryShape;
                case TypePiece.ShapeCamera:
                    return EditorCtrl.PrgDirectoryShape;
                default:
                    return EditorCtrl.PrgDirectoryCab;
            }
        }

        /// <summary>
        /// Builds a grid row whose nine cells follow the designer's column order, which the numeric
        /// column indexes used elsewhere rely on: 3 width, 4 height, 5 executed, 6 repetitions, 7
        /// edit, 8 start.
        /// </summary>
        private DataGridViewRow GetTableRow(PaintListRow plr)
        {
            DataGridViewRow dgr = new DataGridViewRow();
            dgr.Cells.Add(new DataGridViewTextBoxCell());
            // The index cell starts from the stored LineIndex; callers overwrite it with the
            // 1-based row position.
            dgr.Cells[0].Value = plr.LineIndex;
            dgr.Cells.Add(new DataGridViewImageCell());
            switch (plr.Type)
            {
                case TypePiece.Door:
                    dgr.Cells[1].Value = RoboPaint.Properties.Resources.Porta48;
                    break;
                case TypePiece.Windows:
                    dgr.Cells[1].Value = RoboPaint.Properties.Resources.Window48;
                    break;
                case TypePiece.Cabinet:
                    dgr.Cells[1].Value = RoboPaint.Properties.Resources.Cabinet48;
                    break;
                case TypePiece.Box:
                    dgr.Cells[1].Value = RoboPaint.Properties.Resources.Box48;
                    break;
                case TypePiece.Shape:
                    dgr.Cells[1].Value = RoboPaint.Properties.Resources.Shape48;
                    break;
                case TypePiece.ShapeCamera:
                    dgr.Cells[1].Value = RoboPaint.Properties.Resources.Shape48;
                    break;
            }
            dgr.Cells.Add(new DataGridViewTextBoxCell());
            // The full program path is stored here; callers replace it with the file name.
            dgr.Cells[2].Value = plr.ProgramName;
            dgr.Cells.Add(new DataGridViewTextBoxCell());
            ((DataGridViewTextBoxCell)dgr.Cells[3]).Style.WrapMode = DataGridViewTriState.True;
            // Wrapping is enabled on the size cells so the multi-line cabinet size text shows all
            // three values.
            dgr.Cells[3].Value = GetWidthStr(plr);
            dgr.Cells.Add(new DataGridViewTextBoxCell());
            ((DataGridViewTextBoxCell)dgr.Cells[4]).Style.WrapMode = DataGridViewTriState.True;
            dgr.Cells[4].Value = GetHeightStr(plr);
            dgr.Cells.Add(new DataGridViewTextBoxCell());
            dgr.Cells[5].Value = (int)plr.Executed;
            dgr.Cells.Add(new DataGridViewTextBoxCell());
            dgr.Cells[6].Value = (int)plr.Repetitions;
            dgr.Cells.Add(new DataGridViewImageCell());
            dgr.Cells[7].Value = RoboPaint.Properties.Resources.Edit48;
            dgr.Cells.Add(new DataGridViewImageCell());
            dgr.Cells[8].Value = RoboPaint.Properties.Resources.Start48;
            return dgr;
        }

        /// <summary>
        /// Formats the width for the grid. Windows add the inner width in brackets unless conveyor
        /// loading is on: 1200 and 1100 give "1200 (1100)". Cabinets list all three part widths.
        /// </summary>
        private object GetWidthStr(PaintListRow plr)
        {
            string des;
            switch (plr.Type)
            {
                case TypePiece.Windows:
                    if (NonVolatileData.ConveyorLoading)
                        return plr.ProgramSizes[0].Width.ToString();
                    des = plr.ProgramSizes[0].Width.ToString();
                    des = des + " (" + plr.InnerSize.Width + ")";
                    return des;
                case TypePiece.Box:
                    return plr.ProgramSizes[0].Width.ToString();
                case TypePiece.Cabinet:
                    // Three widths 600, 400 and 300 give "600\n / 400\n / 300\n", one value per
                    // line.
                    des = plr.ProgramSizes[0].Width.ToString() + "\n";
                    des = des + " / " + plr.ProgramSizes[1].Width.ToString() + "\n";
                    des = des + " / " + plr.ProgramSizes[2].Width.ToString() + "\n";
                    return des;
                default:
                    return plr.ProgramSizes[0].Width.ToString();
            }
        }

        /// <summary>
        /// Height counterpart of GetWidthStr, with the same rules for windows, boxes and cabinets.
        /// </summary>
        private object GetHeightStr(PaintListRow plr)
        {
            string des;
            switch (plr.Type)
            {
                case TypePiece.Windows:
                    if (NonVolatileData.ConveyorLoading)
                        return plr.ProgramSizes[0].Height.ToString();
                    des = plr.ProgramSizes[0].Height.ToString();
                    des = des + " (" + plr.InnerSize.Height + ")";
                    return des;
                case TypePiece.Box:
                    return plr.ProgramSizes[0].Height.ToString();
                case TypePiece.Cabinet:
                    des = plr.ProgramSizes[0].Height.ToString() + "\n";
                    des = des + " / " + plr.ProgramSizes[1].Height.ToString() + "\n";
                    des = des + " / " + plr.ProgramSizes[2].Height.ToString() + "\n";
                    return des;
                default:
                    return plr.ProgramSizes[0].Height.ToString();
            }
        }

        /// <summary>
        /// Notifies the host first so it can update its file buttons, then enables the row buttons
        /// only while a cell is selected and the reset button only while rows exist.
        /// </summary>
        private void UpdateButtonsState()
        {
            if (UpdateButtonsStateEv != null)
                UpdateButtonsStateEv(_bModified, this.listTable.RowCount);
            bool enable = this.listTable.SelectedCells.Count > 0;
            this.btnDuplicate.Enabled = enable;
            this.btnUp.Enabled = enable;
            this.btnDown.Enabled = enable;
            this.btnDeleteLine.Enabled = enable;
            enable = this.listTable.RowCount > 0;
            this.btnResetExe.Enabled = enable;
        }

        /// <summary>
        /// Renumbers the grid's index column from 1 and asks the list to renumber its entries the
        /// same way.
        /// </summary>
        private void AdjustIndexes()
        {
            for (int dx = 0; dx < this.listTable.Rows.Count; dx++)
                this.listTable[0, dx].Value = dx + 1;

            _list.AdjustIndexes();
        }

        /// <summary>
        /// Keeps exactly one trailing "*" on the name label while modified and removes it once
        /// saved; ListName strips it before building the path.
        /// </summary>
        private void UpdateFileName()
        {
            if (this._bModified && !lblListName.Text.EndsWith("*"))
            {
                lblListName.Text += "*";
                return;
            }
            if (!this._bModified && lblListName.Text.EndsWith("*"))
            {
                lblListName.Text = lblListName.Text.Substring(0, lblListName.Text.Length - 1);
            }
        }

        /// <summary>
        /// Starts an empty list. The label shows the text of message 764, so _lang must already be
        /// set.
        /// </summary>
        private void NewExeList()
        {
            listTable.Rows.Clear();
            this._list = new PaintList();
            this.ListName = _lang.GetMessage("764");
            this.IsModified = false;
        }
        #endregion

        #region Event Management
        /// <summary>
        /// Raised toward the host: button state changes, requests to open a program in the editor,
        /// to start a single line, and to show the camera view.
        /// </summary>
        internal event UpdateButtonsStateDel UpdateButtonsStateEv;
        internal event OpenProgramInEditorDel OpenProgramInEditorEv;
        internal event StartSingleProgramDel StartSingleProgramEv;
        internal event btnCameraSystem_MouseDownDel ViewCameraCtrl;

        #region Delegati
        internal delegate void UpdateButtonsStateDel(bool modified, int rowCount);

        internal delegate void OpenProgramInEditorDel(string pathfile);

        internal delegate void StartSingleProgramDel(int line);

        internal delegate void btnCameraSystem_MouseDownDel(bool show);
        #endregion

        #region Runtime
        public void btnCameraSystem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ViewCameraCtrl(true);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Creates the first empty list when the control loads, so _list exists before any button
        /// or interface call uses it.
        /// </summary>
        private void MainCtrl_Load(object sender, EventArgs e)
        {
            NewExeList();
        }

        /// <summary>
        /// After the type is chosen, the control is unlocked and the row is added; cabinets go
        /// through the parts dialog and every other type through the single-file picker.
        /// </summary>
        private void btnAddLine_MouseDown(object sender, MouseEventArgs e)
        {
            if (this._selType.ShowDialog() == DialogResult.OK)
            {
                UnockFromStart();
                this._defaultRow.Type = _selType.Type;
                if (_defaultRow.Type == TypePiece.Cabinet)
                    this.OpenCabinet();
                else if (this._defaultRow.Type == TypePiece.Box)
                    this.OpenDoorWin();
                else if (this._defaultRow.Type == TypePiece.Shape)
                    this.OpenDoorWin();
                else
                    this.OpenDoorWin();
            }
        }

        /// <summary>
        /// Inserts a copy of the selected row's list entry directly after it. Sizes are shown
        /// following the conveyor rules, and IsModified renumbers the index column.
        /// </summary>
        private void btnDuplicate_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.listTable.SelectedCells.Count <= 0)
                return;

            int nRiga = this.listTable.SelectedCells[0].RowIndex;
            PaintListRow plr = this._list.GetLine(nRiga).Clone();
            this.listTable.Rows.Insert(nRiga + 1, this.GetTableRow(plr));
            this.listTable.Rows[nRiga + 1].Height = 60;
            this.listTable.Rows[nRiga + 1].Cells[2].Value = this.listTable.Rows[nRiga].Cells[2].Value;

            if (NonVolatileData.ConveyorLoading)
            {
                this.listTable.Rows[nRiga + 1].Cells[3].Value = "LIBERO";
                // next if added as a workaround (should be removed when LIBERO works fine)
                if (plr.ProgramSizes[0].Height != 0)
                    this.listTable.Rows[nRiga + 1].Cells[4].Value = GetHeightStr(plr);
                else
                    this.listTable.Rows[nRiga + 1].Cells[4].Value = "LIBERO";
            }
            else
            {
                this.listTable.Rows[nRiga + 1].Cells[3].Value = this.GetWidthStr(plr);
                this.listTable.Rows[nRiga + 1].Cells[4].Value = this.GetHeightStr(plr);
            }

            // The copy has the same content as its source, so inserting it at nRiga in the list
            // gives the same sequence as the grid insert at nRiga + 1.
            _list.InsertAt(plr, nRiga);
            IsModified = true;
        }

        /// <summary>
        /// Removes the selected row from the grid and from the list at the same index, then
        /// renumbers through IsModified.
        /// </summary>
        private void btnDeleteLine_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.listTable.SelectedCells.Count <= 0)
                return;

            int nRiga = this.listTable.SelectedCells[0].RowIndex;
            this.listTable.Rows.RemoveAt(nRiga);
            this._list.DeleteAt(nRiga);
            IsModified = true;
        }

        /// <summary>
        /// Moves the selected row up one place in both the grid and the list, and moves the
        /// selection onto the moved row's index cell; the first row does not move.
        /// </summary>
        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.listTable.SelectedCells.Count <= 0)
                return;

            int nRiga = this.listTable.SelectedCells[0].RowIndex;
            if (nRiga <= 0)
                return;

            DataGridViewRow dgr = this.listTable.Rows[nRiga];
            this.listTable.Rows.RemoveAt(nRiga);
            this.listTable.Rows.Insert(nRiga - 1, dgr);
            // The old selection is cleared first, so only the moved row's index cell stays
            // selected.
            if (this.listTable.SelectedCells.Count > 0)
                this.listTable.SelectedCells[0].Selected = false;
            this.listTable.Rows[nRiga - 1].Cells[0].Selected = true;
            _list.MoveUp(nRiga);
            IsModified = true;
        }

        /// <summary>
        /// Moves the selected row down one place in both the grid and the list; the last row does
        /// not move.
        /// </summary>
        private void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.listTable.SelectedCells.Count <= 0)
                return;

            int nRiga = this.listTable.SelectedCells[0].RowIndex;
            if (nRiga >= this.listTable.Rows.Count - 1)
                return;

            DataGridViewRow dgr = this.listTable.Rows[nRiga];
            this.listTable.Rows.RemoveAt(nRiga);
            this.listTable.Rows.Insert(nRiga + 1, dgr);
            if (this.listTable.SelectedCells.Count > 0)
                this.listTable.SelectedCells[0].Selected = false;
            this.listTable.Rows[nRiga + 1].Cells[0].Selected = true;

            _list.MoveDown(nRiga);
            IsModified = true;
        }

        /// <summary>
        /// Sets the executed count of every row to 0 in both the grid and the list.
        /// </summary>
        private void btnResetExe_MouseDown(object sender, MouseEventArgs e)
        {
            for (int dx = 0; dx < this.listTable.Rows.Count; dx++)
            {
                listTable.Rows[dx].Cells[5].Value = 0;
                PaintListRow plr = _list.GetLine(dx);
                plr.Executed = 0;
                _list.ModifyAt(plr, dx);
            }
        }

        /// <summary>
        /// Handles a click on a cell according to its column: executed and repetitions by integer
        /// keyboard, width and height through the size editors, name by choosing a new program,
        /// edit by opening the program in the editor, start by running that line alone.
        /// </summary>
        private void listTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks and columns made read-only by LockForStart are ignored.
            if (e.RowIndex < 0 || this.listTable.Columns[e.ColumnIndex].ReadOnly)
                return;

            PaintListRow plr = this._list.GetLine(e.RowIndex);
            switch (e.ColumnIndex)
            {
                case 5:
                case 6:
                    this.nkb.IsInteger = true;
                    // The cell holds the int put there by GetTableRow or by an earlier edit, so it
                    // can be unboxed directly.
                    this.nkb.ValoreIntero = (int)this.listTable[e.ColumnIndex, e.RowIndex].Value;
                    if (this.nkb.ShowDialog() == DialogResult.OK)
                    {
                        this.listTable[e.ColumnIndex, e.RowIndex].Value = this.nkb.ValoreIntero;
                        if (e.ColumnIndex == 5)
                            plr.Executed = (uint)this.nkb.ValoreIntero;
                        else
                            plr.Repetitions = (uint)this.nkb.ValoreIntero;
                        _list.ModifyAt(plr, e.RowIndex);
                        IsModified = true;
                    }
                    break;
                // The width can only be edited without conveyor loading, where it is shown as
                // "LIBERO"; the height stays editable in both modes.
                case 3:
                    if (!NonVolatileData.ConveyorLoading)
                        this.ModifyDimension(e.RowIndex, e.ColumnIndex, plr);
                    break;
                case 4:
                    this.ModifyDimension(e.RowIndex, e.ColumnIndex, plr);
                    break;
                // A new type is chosen first; cabinets replace all three parts, and every other
                // type replaces the single program.
                case 2:
                    if (this._selType.ShowDialog() == DialogResult.OK)
                    {
                        this._defaultRow.Type = this._selType.Type;
                        if (this._defaultRow.Type == TypePiece.Cabinet)
                            this.UpdateCabinet(plr, e.RowIndex);
                        else
                            this.UpdateDoorWin(plr, e.RowIndex, e.ColumnIndex);
                    }
                    break;
                // For cabinets the parts dialog, opened in non-adding mode, picks which of the
                // three programs to open; cancelling it opens nothing.
                case 7:
                    {
                        string fName = plr.ProgramName;
                        if (plr.Type == TypePiece.Cabinet)
                        {
                            this._selCabinetParts.ProgramNames = new string[] { plr.ProgramName, plr.ProgramName2, plr.ProgramName3 };
                            this._selCabinetParts.ProgramHeight = new double[] { plr.ProgramSizes[0].Height, plr.ProgramSizes[1].Height, plr.ProgramSizes[2].Height };
                            this._selCabinetParts.ProgramWidth = new double[] {plr.ProgramSizes[0].Width, plr.ProgramSizes[1].Width, plr.ProgramSizes[2].Width };
                            this._selCabinetParts.ModifyMode = false;
                            this._selCabinetParts.AddingView = false;
                            if (this._selCabinetParts.ShowDialog() != DialogResult.OK)
                                break;
                            fName = this._selCabinetParts.Selected;
                        }

                        if (this.OpenProgramInEditorEv != null)
                            OpenProgramInEditorEv(fName);
                    }
                    break;
                case 8:
                    if (this.StartSingleProgramEv != null)
                        this.StartSingleProgramEv(e.RowIndex + 1);
                    break;
            }
        }
        #endregion
        #endregion
    }
}
