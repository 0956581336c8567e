/*
 * Edits camera-control settings in a touch dialog and keeps them in the shared CameraValues store.
 * Data flows both ways: DataAssigment copies CameraValues into the input controls, and
 * DataValidated copies the controls back and marks the set modified, which adds an asterisk to the
 * shown file name. Each pick button arms one mode and closes the form. A later ManagePictureClick
 * call then maps a picture click through the offset and scale given by the Scaling_ properties and
 * stores the point in CameraValues. Settings can be saved to or loaded from .set files, and
 * UpdatePicRequestEv is raised after a successful load, or on OK when a coordinate was typed on
 * the keypad.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using RoboPaint.Properties;
using RalneVo.ClassLibraries;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using RalneVo.ImageProcessing;
using DevComponents.DotNetBar.Controls;


namespace RoboPaint
{
    /// <summary>
    /// Touch dialog over CameraValues: it holds no copy of the settings beyond what its controls
    /// show and the pending flood mode in _flood.
    /// </summary>
    public class CameraCrtl_Settings : Office2007Form
    {
        #region Variabili


        /// <summary>
        /// Backing flag for IsModified; set it through the property so the asterisk on
        /// lblSettingName stays in step with it.
        /// </summary>
        private bool _bModified = false;
        /// <summary>
        /// Flood mode chosen with the three flood buttons; it reaches CameraValues.FloodFillMode
        /// only when DataValidated runs.
        /// </summary>
        private FloodApplication _flood = FloodApplication.Auto;
        /// <summary>
        /// Time of the last press on btnManualPositions, compared on release to tell a long press
        /// from a short tap.
        /// </summary>
        private DateTime _longPressTimer;
        private System.ComponentModel.IContainer components = null;
        private ButtonX btnOK;
        private ButtonX btnCanc;
        private ButtonX btnOrigin;
        private ButtonX btnBottomRight;
        private ButtonX btnTopLeft;
        private ButtonX btnManualPositions;
        private IntegerInput iiBlueFF;
        private IntegerInput iiGreenFF;
        private IntegerInput iiRedFF;
        private DevComponents.DotNetBar.ButtonX btnFloodManual;
        private DevComponents.DotNetBar.ButtonX btnFloodDisabled;
        private DevComponents.DotNetBar.ButtonX btnFloodAuto;
        private IntegerInput iiBlue;
        private IntegerInput iiGreen;
        private IntegerInput iiRed;
        private DoubleInput diResolution;
        private DevComponents.DotNetBar.LabelX lblDeltaPixel;
        private DevComponents.DotNetBar.LabelX lblResolution;
        private IntegerInput iiDeltaPixel;
        private IntegerInput iiOriginY;
        private IntegerInput iiOriginX;
        private DevComponents.DotNetBar.LabelX lblY;
        private DevComponents.DotNetBar.LabelX lblX;
        private ButtonX btnVrtJig2;
        private ButtonX btnVrtJig1;
        private IntegerInput iiXJig1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private IntegerInput iiXJig2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private IntegerInput iiYJig2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private IntegerInput iiYJig1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private ButtonX btnHorJig2;
        private ButtonX btnHorJig1;
        private GroupPanel gpJigHor;
        private DevComponents.DotNetBar.LabelX lblSettingName;
        /// <summary>
        /// One keypad dialog shared by every numeric field; each handler sets IsInteger and the
        /// start value again before showing it.
        /// </summary>
        private NumericKeyBoard nkb = new NumericKeyBoard();
        private GroupPanel gpFloodFill;
        private ButtonX btnSaveParam;
        private ButtonX btnLoadParam;
        /// <summary>
        /// Dialog used for opening .set files (TypeOpen true in the constructor), while TsfdCamSet
        /// below is used for saving.
        /// </summary>
        private RalneVo.Synoptic.v2.TouchFileOpenSave TofdCamSet = new RalneVo.Synoptic.v2.TouchFileOpenSave();
        private RalneVo.Synoptic.v2.TouchFileOpenSave TsfdCamSet = new RalneVo.Synoptic.v2.TouchFileOpenSave();
        private GroupPanel gpCompare;
        private ButtonX btnSideA;
        private ButtonX btnSideB;
        private ButtonX btnEnView;
        
        /// <summary>
        /// Folder offered as the start location by both file dialogs; the constructor creates it if
        /// it is absent.
        /// </summary>
        private string _dirSavedParams =RalneVo.ClassLibraries.PrinefenIni.GetDirSystem()+"\\Data ROBOPAINT 1.0\\Saved Parameters Camera Ctrl";
        /// <summary>
        /// Ratio from picture-box pixels to image pixels, supplied by the caller through
        /// Scaling_Factor. While it stays 0, FromPictureBoxToImage maps every click to (0,0).
        /// </summary>
        private float _scaleFactor = 0f;
        /// <summary>
        /// Left offset of the drawn image inside the picture box, subtracted from click X before
        /// scaling.
        /// </summary>
        private int _imgOffsetX = 0;
        /// <summary>
        /// Top offset of the drawn image inside the picture box, subtracted from click Y before
        /// scaling.
        /// </summary>
        private int _imgOffsetY = 0;
        /// <summary>
        /// Indica che i parametri origine, tl, br sono stati individuate direttamente suòl immggine
        /// e devono essere ritrasferiti in cameraCtrl alla chisura
        /// </summary>
        private bool _updateImageInCameraCtrl = false;
        /// <summary>
        /// Toggle mirrored straight into CameraValues.EnableSameColorFF; the constructor starts it
        /// on.
        /// </summary>
        private ButtonX btnFFOnlyInSameColor;

        #endregion
        #region Eventi
        /// <summary>
        /// Parameterless callback type for asking the owner to refresh its picture.
        /// </summary>
        internal delegate void UpdatePicDel();
        /// <summary>
        /// Raised from btnOK_Click and btnLoadParam_Click; there is no null check before invoking,
        /// so a handler must be attached before either button can be used.
        /// </summary>
        internal event UpdatePicDel UpdatePicRequestEv;

        #endregion
        /// <summary>
        /// Builds the controls, prepares the save folder and file dialogs, and sets the starting
        /// flood mode, side and same-color state.
        /// </summary>
        public CameraCrtl_Settings()
        {
            // Must run first: every control field is null until InitializeComponent creates it.
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;

            // Directory.CreateDirectory also creates missing parent folders, so one call covers
            // the whole path.
            if (!Directory.Exists(_dirSavedParams))
                Directory.CreateDirectory(_dirSavedParams);
            

            // Matches the _flood default and the designer's checked Auto button, so the store, the
            // field and the UI agree before any file is loaded.
            CameraValues.FloodFillMode = FloodApplication.Auto;
            // Side A starts selected, so the Y jig fields map to JigYPosHor slots 0 and 1 until
            // Side B is chosen.
            btnSideA.Checked = true;
            // Chained assignment: the store flag is set to true and that same value checks the
            // button.
            btnFFOnlyInSameColor.Checked = CameraValues.EnableSameColorFF = true;

            TofdCamSet.TypeOpen = true;
            TofdCamSet.Filter = "SET Files (*.set)|*.set";
            TsfdCamSet.TypeOpen = false;
            TsfdCamSet.Filter = "SET Files (*.set)|*.set";
            // Shows only the bare file name of the last used set; if that file no longer exists,
            // the label keeps its designer text.
            if (System.IO.File.Exists(NonVolatileData.LastCameraSettings))
                lblSettingName.Text = System.IO.Path.GetFileName(NonVolatileData.LastCameraSettings);
        }

        /// <summary>
        /// Proprietà che identifica se le varibili sono state modificate
        /// in questo caso al nome del file viene aggiunto un asterisco
        /// </summary>
        public bool IsModified
        {
            // Every assignment, including false to false, refreshes the label, so callers never
            // have to fix the asterisk themselves.
            set
            {
                _bModified = value;
                UpdateFileName();
            }
            get
            {
                return _bModified;
            }
        }

        /// <summary>
        /// Horizontal offset of the image within the picture box, used by FromPictureBoxToImage.
        /// </summary>
        public int Scaling_OffsetX
        {
            set { _imgOffsetX = value; }
            get { return _imgOffsetX; }
        }
        /// <summary>
        /// Vertical offset of the image within the picture box, used by FromPictureBoxToImage.
        /// </summary>
        public int Scaling_OffsetY
        {
            set { _imgOffsetY = value; }
            get { return _imgOffsetY; }
        }
        /// <summary>
        /// Scale from box pixels to image pixels; it multiplies the offset-corrected click
        /// coordinates.
        /// </summary>
        public float Scaling_Factor
        {
            set { _scaleFactor = value; }
            get { return _scaleFactor; }
        }
        /// <summary>
        /// Translates the captions in place: each control's current text is the lookup key and is
        /// replaced by the message returned for it.
        /// </summary>
        internal void SetMessages(PrinefenLanguage _lang)
        {
            btnSaveParam.Text = _lang.GetMessage(btnSaveParam.Text);
            btnLoadParam.Text = _lang.GetMessage(btnLoadParam.Text);
            btnFloodDisabled.Text = _lang.GetMessage(btnFloodDisabled.Text);
            btnFloodAuto.Text = _lang.GetMessage(btnFloodAuto.Text);
            btnFloodManual.Text = _lang.GetMessage(btnFloodManual.Text);
            btnManualPositions.Text = _lang.GetMessage(btnManualPositions.Text);
            lblResolution.Text = _lang.GetMessage(lblResolution.Text);
            lblDeltaPixel.Text = _lang.GetMessage(lblDeltaPixel.Text);
            gpCompare.Text = _lang.GetMessage(gpCompare.Text);
            gpFloodFill.Text = _lang.GetMessage(gpFloodFill.Text);
            btnOrigin.Text = _lang.GetMessage(btnOrigin.Text);
            btnTopLeft.Text = _lang.GetMessage(btnTopLeft.Text);
            btnBottomRight.Text = _lang.GetMessage(btnBottomRight.Text);
            btnVrtJig1.Text = _lang.GetMessage(btnVrtJig1.Text);
            btnVrtJig2.Text = _lang.GetMessage(btnVrtJig2.Text);
            btnHorJig1.Text = _lang.GetMessage(btnHorJig1.Text);
            btnHorJig2.Text = _lang.GetMessage(btnHorJig2.Text);
            btnSideA.Text = _lang.GetMessage(btnSideA.Text);
            btnSideB.Text = _lang.GetMessage(btnSideB.Text);
            btnEnView.Text = _lang.GetMessage(btnEnView.Text);
            btnFFOnlyInSameColor.Text = _lang.GetMessage(btnFFOnlyInSameColor.Text);

        }
        /// <summary>
        /// Permette di salvare il SET corrente
        /// </summary>
        private void SaveFileAsManagement()
        {
            // The filter and start folder are set again on every call, so the dialog always opens
            // in the saved-parameters folder showing only .set files.
            TsfdCamSet.Filter = "SET Files (*.set)|*.set";
            TsfdCamSet.InitialDirectory = _dirSavedParams;
            if (TsfdCamSet.ShowDialog() == DialogResult.OK)
            {
                // An existing file with the chosen name is deleted first, so CameraValues.Save
                // writes a new file instead of working on the old one.
                if (System.IO.File.Exists(TsfdCamSet.FileName))
                    System.IO.File.Delete(TsfdCamSet.FileName);
                CameraValues.Save(TsfdCamSet.FileName);
                // Recording the path makes the next constructor run show this name in the label.
                NonVolatileData.LastCameraSettings = TsfdCamSet.FileName;
                lblSettingName.Text = Path.GetFileName(TsfdCamSet.FileName);
                // Clearing the flag removes the trailing asterisk from the name just written.
                IsModified = false;

            }
        }
        /// <summary>
        /// Permette di aprire parametri di SET da file
        /// </summary>
        /// <returns>prima della chiamat si verifica se è necessario caricare i dati nella form</returns>
        private bool OpenManagement()
        {
            // The filter and start folder are set again on every call, as in the save path.
            TofdCamSet.Filter = "SET Files (*.set)|*.set";
            TofdCamSet.InitialDirectory = _dirSavedParams;
            if (TofdCamSet.ShowDialog() == DialogResult.OK)
            {
                // Returns true only when the dialog is confirmed and the chosen file exists;
                // btnLoadParam_Click uses that result to decide whether to raise
                // UpdatePicRequestEv.
                if (System.IO.File.Exists(TofdCamSet.FileName))
                {
                    CameraValues.Open(TofdCamSet.FileName);
                    NonVolatileData.LastCameraSettings = TofdCamSet.FileName;
                    // Refreshes every control from the values just read, so the form shows the
                    // loaded set and not the old one.
                    DataAssigment();
                    lblSettingName.Text = Path.GetFileName(TofdCamSet.FileName);
                    // Must follow the label update: the setter strips " *" from the newly written
                    // name, which has none, so the label shows the clean file name.
                    IsModified = false;
                    return true;
                }
                else
                    return false;
            }
            return false;
        }
        /// <summary>
        /// Raccoglie i dati nel classe camera
        /// </summary>
        public void DataValidated()
        {
            // Pushes the pending flood mode chosen with the flood buttons.
            CameraValues.FloodFillMode = _flood;
            CameraValues.CompareGreen = iiGreen.Value;
            CameraValues.CompareBlue = iiBlue.Value;
            CameraValues.CompareRed = iiRed.Value;
            CameraValues.FloodFillGreen = iiGreenFF.Value;
            CameraValues.FloodFillBlue = iiBlueFF.Value;
            CameraValues.FloodFillRed = iiRedFF.Value;
            CameraValues.ImgDeltaPixel = iiDeltaPixel.Value;
            CameraValues.ImgResolution = diResolution.Value;
            CameraValues.OriginX = iiOriginX.Value;
            CameraValues.OriginY = iiOriginY.Value;
            CameraValues.JigXPosVrt[0] = iiXJig1.Value;
            CameraValues.JigXPosVrt[1] = iiXJig2.Value;
            // Y jig fields go to slots 0–1 or 2–3 depending on which side is checked; with neither
            // side checked they are not stored.
            StoreSideJigValues();

            // Marks the set as changed even if no value differs, so the label gains " *" after
            // every call.
            IsModified = true;
        }
        /// <summary>
        /// Copica i dati dalla classe camera
        /// </summary>
        public void DataAssigment()
        {
            // Loads the store back into the form; the flood mode lands in _flood so a later
            // DataValidated writes back the same mode.
            _flood = CameraValues.FloodFillMode;
            iiGreen.Value = CameraValues.CompareGreen;
            iiBlue.Value = CameraValues.CompareBlue;
            iiRed.Value = CameraValues.CompareRed;
            iiGreenFF.Value = CameraValues.FloodFillGreen;
            iiBlueFF.Value = CameraValues.FloodFillBlue;
            iiRedFF.Value = CameraValues.FloodFillRed;
            iiDeltaPixel.Value = CameraValues.ImgDeltaPixel;
            diResolution.Value = CameraValues.ImgResolution;
            iiOriginX.Value = CameraValues.OriginX;
            iiOriginY.Value = CameraValues.OriginY;
            iiXJig1.Value = CameraValues.JigXPosVrt[0];
            iiXJig2.Value = CameraValues.JigXPosVrt[1];
            // Only the checked side's pair of Y values is shown. If neither side is checked, the Y
            // fields keep their previous values.
            if (btnSideA.Checked)
            {
                iiYJig1.Value = CameraValues.JigYPosHor[0];
                iiYJig2.Value = CameraValues.JigYPosHor[1];
            }
            else if (btnSideB.Checked)
            {
                iiYJig1.Value = CameraValues.JigYPosHor[2];
                iiYJig2.Value = CameraValues.JigYPosHor[3];
            }
            // The flood buttons act as a radio group: exactly one is checked for each known mode.
            // For any other value the buttons are left as they were.
            if (_flood == FloodApplication.Disabled)
            {
                btnFloodDisabled.Checked = true;
                btnFloodManual.Checked = btnFloodAuto.Checked = false;
            }
            else if (_flood == FloodApplication.Auto)
            {
                btnFloodAuto.Checked = true;
                btnFloodManual.Checked = btnFloodDisabled.Checked = false;
            }
            else if (_flood == FloodApplication.Manual)
            {
                btnFloodManual.Checked = true;
                btnFloodDisabled.Checked = btnFloodAuto.Checked = false;
            }
        }
        /// <summary>
        /// per gesitre il click sulla posizione del pezzo
        /// </summary>
        /// <param name="e"></param>
        /// <returns>ture se è stato premuto un pulsante di settaggio</returns>
        public bool ManagePictureClick(MouseEventArgs e)
        {
            // The armed modes are tested in a fixed order and only the first checked one is
            // served. Each branch stores the mapped point, disarms its button, calls DataValidated
            // and returns true. Returns false when nothing is armed, so the caller can treat the
            // click as ordinary.
            if (btnTopLeft.Checked)
            {
                // The corner pixels have no input field, and DataValidated does not touch TL/BR,
                // so they are written only here.
                CameraValues.TLPixelX = FromPictureBoxToImage(e.X, e.Y).X;
                CameraValues.TLPixelY = FromPictureBoxToImage(e.X, e.Y).Y;
                btnTopLeft.Checked = false;
                DataValidated();
                return true;
            }
            if (btnBottomRight.Checked)
            {
                CameraValues.BRPixelX = FromPictureBoxToImage(e.X, e.Y).X;
                CameraValues.BRPixelY = FromPictureBoxToImage(e.X, e.Y).Y;
                btnBottomRight.Checked = false;
                DataValidated();
                return true;
            }
            if (btnOrigin.Checked)
            {
                CameraValues.OriginX = FromPictureBoxToImage(e.X, e.Y).X;
                CameraValues.OriginY = FromPictureBoxToImage(e.X, e.Y).Y;

                // The field must be updated before DataValidated, because DataValidated copies
                // iiOriginX/iiOriginY into CameraValues and would otherwise overwrite the clicked
                // origin with the old field values.
                iiOriginX.Value = CameraValues.OriginX;
                iiOriginY.Value = CameraValues.OriginY;

                btnOrigin.Checked = false;
                DataValidated();
                return true;
            }
            if (btnVrtJig1.Checked)
            {
                CameraValues.JigXPosVrt[0] = FromPictureBoxToImage(e.X, e.Y).X;
                // Same rule as for the origin: DataValidated writes iiXJig1 back to JigXPosVrt[0],
                // so the field must already hold the new X.
                iiXJig1.Value = CameraValues.JigXPosVrt[0];
                btnVrtJig1.Checked = false;
                DataValidated();
                return true;
            }
            if (btnVrtJig2.Checked)
            {
                CameraValues.JigXPosVrt[1] = FromPictureBoxToImage(e.X, e.Y).X;
                iiXJig2.Value = CameraValues.JigXPosVrt[1];
                btnVrtJig2.Checked = false;
                DataValidated();
                return true;
            }
            if (btnHorJig1.Checked)
            {
                // The clicked Y goes to slot 0 for side A or slot 2 for side B. The field is
                // updated first, because StoreSideJigValues inside DataValidated copies it back
                // into the same slot.
                if (btnSideA.Checked)
                {
                    CameraValues.JigYPosHor[0] = FromPictureBoxToImage(e.X, e.Y).Y;
                    iiYJig1.Value = CameraValues.JigYPosHor[0];
                }
                else if (btnSideB.Checked)
                {
                    CameraValues.JigYPosHor[2] = FromPictureBoxToImage(e.X, e.Y).Y;
                    iiYJig1.Value = CameraValues.JigYPosHor[2];
                }
                btnHorJig1.Checked = false;
                DataValidated();
                return true;
            }
            if (btnHorJig2.Checked)
            {
                // The second horizontal jig uses slot 1 for side A and slot 3 for side B, with the
                // same field-first order.
                if (btnSideA.Checked)
                {
                    CameraValues.JigYPosHor[1] = FromPictureBoxToImage(e.X, e.Y).Y;
                    iiYJig2.Value = CameraValues.JigYPosHor[1];
                }
                else if (btnSideB.Checked)
                {
                    CameraValues.JigYPosHor[3] = FromPictureBoxToImage(e.X, e.Y).Y;
                    iiYJig2.Value = CameraValues.JigYPosHor[3];
                }
                btnHorJig2.Checked = false;
                DataValidated();
                return true;
            }
            // Checked last, so an armed pick mode wins over point collection. This button is not
            // cleared here, so every further click adds another point until a short tap on the
            // button turns the mode off.
            if (btnManualPositions.Checked)
            {
                Font oldFont = btnManualPositions.Font;
                // Bold marks that points are being collected; the replaced font is disposed once
                // the button holds the new one.
                btnManualPositions.Font = new Font(oldFont, FontStyle.Bold);
                oldFont.Dispose();
                CameraValues.ManualFloodPoints.Add(FromPictureBoxToImage(e.X, e.Y));
                DataValidated();
                return true;
            }

            return false;
        }

        #region Private Methods
        /// <summary>
        /// Dal punto di click nell'immagine alle posiZIONE REALE dell'immagine
        /// </summary>
        /// <param name="pntX"></param>
        /// <param name="pntY"></param>
        /// <returns></returns>
        private Point FromPictureBoxToImage(int pntX, int pntY)
        {
            // Subtracts the offset, multiplies by the scale and truncates toward zero. Example:
            // offset (10,20), scale 2.0, click (110,70) gives ((110-10)*2, (70-20)*2) = (200,100).
            // A click left of or above the image gives negative coordinates.
            return new Point((int)((pntX - _imgOffsetX) * (_scaleFactor)), (int)((pntY - _imgOffsetY) * (_scaleFactor)));
        }
        /// <summary>
        /// Copies the two Y fields into the slots of the currently checked side: 0 and 1 for side
        /// A, 2 and 3 for side B. With neither side checked, nothing is stored.
        /// </summary>
        private void StoreSideJigValues()
        {
            if (btnSideA.Checked)
            {
                CameraValues.JigYPosHor[0] = iiYJig1.Value;
                CameraValues.JigYPosHor[1] = iiYJig2.Value;
            }
            else if (btnSideB.Checked)
            {
                CameraValues.JigYPosHor[2] = iiYJig1.Value;
                CameraValues.JigYPosHor[3] = iiYJig2.Value;
            }
        }
        /// <summary>
        /// Visualizza un asterisco in corrispondenza del nome del SET se i settaggi sono stati modificati-
        /// </summary>
        private void UpdateFileName()
        {
            // Appends or removes exactly one " *". Example: "cam.set" becomes "cam.set *" when
            // modified and goes back to "cam.set" when cleared; the EndsWith checks keep repeated
            // calls from stacking or over-trimming.
            if (_bModified && !lblSettingName.Text.EndsWith(" *"))
                lblSettingName.Text = lblSettingName.Text + " *";
            else if (!_bModified && lblSettingName.Text.EndsWith(" *"))
                lblSettingName.Text = lblSettingName.Text.Substring(0, lblSettingName.Text.Length - " *".Length);
        }
        #endregion
        #region pulsanti
        /// <summary>
        /// Keeps the three flood buttons mutually exclusive and records the mode in _flood; the
        /// store is updated only by DataValidated.
        /// </summary>
        private void btnFloodDisabled_Click(object sender, EventArgs e)
        {
            btnFloodDisabled.Checked = true;
            btnFloodManual.Checked = btnFloodAuto.Checked = false;
            _flood = FloodApplication.Disabled;
            IsModified = true;
        }

        /// <summary>
        /// Selects Auto flood mode, unchecks the other two buttons and marks the set modified.
        /// </summary>
        private void btnFloodAuto_Click(object sender, EventArgs e)
        {
            btnFloodAuto.Checked = true;
            btnFloodManual.Checked = btnFloodDisabled.Checked = false;
            _flood = FloodApplication.Auto;
            IsModified = true;
        }

        /// <summary>
        /// Selects Manual flood mode, unchecks the other two buttons and marks the set modified.
        /// </summary>
        private void btnFloodManual_Click(object sender, EventArgs e)
        {
            btnFloodManual.Checked = true;
            btnFloodDisabled.Checked = btnFloodAuto.Checked = false;
            _flood = FloodApplication.Manual;
            IsModified = true;
        }

        /// <summary>
        /// Stamps the press time so MouseUp can measure how long the button was held.
        /// </summary>
        private void btnManualPositions_MouseDown(object sender, MouseEventArgs e)
        {
            _longPressTimer = DateTime.Now;
        }
        private void btnManualPositions_MouseUp(object sender, MouseEventArgs e)
        {
            // A hold longer than 3 seconds clears all collected manual flood points and leaves the
            // mode as it was. A shorter tap toggles the mode.
            if ((DateTime.Now - _longPressTimer).TotalSeconds > 3)
            {
                CameraValues.ManualFloodPoints.Clear();
                return;
            }
            // Turning the mode off restores the regular font and disposes the bold one set in
            // ManagePictureClick.
            if (btnManualPositions.Checked)
            {
                btnManualPositions.Checked = false;
                Font oldFont = btnManualPositions.Font;
                btnManualPositions.Font = new Font(oldFont, FontStyle.Regular);
                oldFont.Dispose();
            }
            else
            {
                // Turning the mode on closes the form, so later picture clicks reach
                // ManagePictureClick and are added as points.
                btnManualPositions.Checked = true;
                this.Close();
            }
        }

        #region numerinputs
        /// <summary>
        /// The resolution is a double, so the keypad runs in non-integer mode and ValoreFP is read
        /// back. Cancelling leaves the value and the modified flag unchanged.
        /// </summary>
        private void diResolution_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = false;
            nkb.ValoreFP = diResolution.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                diResolution.Value = nkb.ValoreFP;
                IsModified = true;
            }
        }
        /// <summary>
        /// Integer keypad: the current value is passed in as a double and ValoreIntero is read back
        /// on OK.
        /// </summary>
        private void iiDeltaPixel_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiDeltaPixel.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                iiDeltaPixel.Value = nkb.ValoreIntero;
                IsModified = true;
            }
        }
        private void iiRed_MouseDown(object sender, MouseEventArgs e)
        {
            // Only presses within the left 75 pixels of this 99-pixel-wide field open the keypad;
            // presses farther right return at once and are left to the control.
            if (e.X>75) return;
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiRed.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                IsModified = true;
                iiRed.Value = nkb.ValoreIntero;
            }
        }
        private void iiGreen_MouseDown(object sender, MouseEventArgs e)
        {
            // Same 75-pixel rule as iiRed_MouseDown, applied to the green comparison value.
            if (e.X > 75) return;
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiGreen.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                IsModified = true;
                iiGreen.Value = nkb.ValoreIntero;
            }
        }
        private void iiBlue_MouseDown(object sender, MouseEventArgs e)
        {
            // Same 75-pixel rule as iiRed_MouseDown, applied to the blue comparison value.
            if (e.X > 75) return;
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiBlue.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                IsModified = true;
                iiBlue.Value = nkb.ValoreIntero;
            }
        }
        private void iiRedFF_MouseDown(object sender, MouseEventArgs e)
        {
            // Same 75-pixel rule as iiRed_MouseDown, applied to the red flood-fill value.
            if (e.X > 75) return;
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiRedFF.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                IsModified = true;
                iiRedFF.Value = nkb.ValoreIntero;
            }
        }
        private void iiGreenFF_MouseDown(object sender, MouseEventArgs e)
        {
            // Same 75-pixel rule as iiRed_MouseDown, applied to the green flood-fill value.
            if (e.X > 75) return;
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiGreenFF.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                IsModified = true;
                iiGreenFF.Value = nkb.ValoreIntero;
            }
        }
        private void iiBlueFF_MouseDown(object sender, MouseEventArgs e)
        {
            // Same 75-pixel rule as iiRed_MouseDown, applied to the blue flood-fill value.
            if (e.X > 75) return;
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiBlueFF.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                IsModified = true;
                iiBlueFF.Value = nkb.ValoreIntero;
            }
        }

        #region Selezione
        /// <summary>
        /// Arms top-left picking and clears the other six pick buttons, so only this mode is served
        /// by ManagePictureClick. The form then closes to free the picture for the click.
        /// btnManualPositions is left as it is.
        /// </summary>
        private void btnTopLeft_Click(object sender, EventArgs e)
        {
            btnTopLeft.Checked = true;
            btnOrigin.Checked =
            btnBottomRight.Checked = btnVrtJig1.Checked =
            btnVrtJig2.Checked = btnHorJig1.Checked = btnHorJig2.Checked = false;
            this.Close();
        }

        /// <summary>
        /// Arms bottom-right picking with the same exclusive pattern, then closes the form.
        /// </summary>
        private void btnBottomRight_Click(object sender, EventArgs e)
        {
            btnBottomRight.Checked = true;
            btnOrigin.Checked =
            btnTopLeft.Checked = btnVrtJig1.Checked =
            btnVrtJig2.Checked = btnHorJig1.Checked = btnHorJig2.Checked = false;
            this.Close();
        }

        /// <summary>
        /// Arms origin picking with the same exclusive pattern, then closes the form.
        /// </summary>
        private void btnOrigin_Click(object sender, EventArgs e)
        {
            btnOrigin.Checked = true;
            btnTopLeft.Checked =
            btnBottomRight.Checked = btnVrtJig1.Checked =
            btnVrtJig2.Checked = btnHorJig1.Checked = btnHorJig2.Checked = false;
            this.Close();
        }

        /// <summary>
        /// Arms picking of the first vertical jig X with the same exclusive pattern, then closes
        /// the form.
        /// </summary>
        private void btnVrtJig1_Click(object sender, EventArgs e)
        {
            btnVrtJig1.Checked = true;
            btnOrigin.Checked =
            btnTopLeft.Checked = btnBottomRight.Checked =
            btnVrtJig2.Checked = btnHorJig1.Checked = btnHorJig2.Checked = false;
            this.Close();
        }

        /// <summary>
        /// Arms picking of the second vertical jig X with the same exclusive pattern, then closes
        /// the form.
        /// </summary>
        private void btnVrtJig2_Click(object sender, EventArgs e)
        {
            btnVrtJig2.Checked = true;
            btnOrigin.Checked =
            btnTopLeft.Checked = btnBottomRight.Checked =
            btnVrtJig1.Checked = btnHorJig1.Checked = btnHorJig2.Checked = false;
            this.Close();
        }

        /// <summary>
        /// Arms picking of the first horizontal jig Y for the checked side, then closes the form.
        /// </summary>
        private void btnHorJig1_Click(object sender, EventArgs e)
        {
            btnHorJig1.Checked = true;
            btnOrigin.Checked =
            btnTopLeft.Checked = btnBottomRight.Checked =
            btnVrtJig2.Checked = btnVrtJig1.Checked = btnHorJig2.Checked = false;
            this.Close();
        }

        /// <summary>
        /// Arms picking of the second horizontal jig Y for the checked side, then closes the form.
        /// </summary>
        private void btnHorJig2_Click(object sender, EventArgs e)
        {
            btnHorJig2.Checked = true;
            btnOrigin.Checked =
            btnTopLeft.Checked = btnBottomRight.Checked =
            btnVrtJig2.Checked = btnVrtJig1.Checked = btnHorJig1.Checked = false;
            this.Close();
        }
        #endregion
        private void btnSideA_Click(object sender, EventArgs e)
        {
            // Must run before the checked flags change: it saves the fields into the side still
            // selected, slots 2–3 when coming from B. The fields then load side A's slots 0–1.
            StoreSideJigValues();
            btnSideB.Checked = false;
            btnSideA.Checked = true;
            iiYJig1.Value = CameraValues.JigYPosHor[0];
            iiYJig2.Value = CameraValues.JigYPosHor[1];
        }

        private void btnSideB_Click(object sender, EventArgs e)
        {
            // Saves the fields into the side still selected before switching, then loads side B's
            // slots 2 and 3.
            StoreSideJigValues();
            btnSideA.Checked = false;
            btnSideB.Checked = true;
            iiYJig1.Value = CameraValues.JigYPosHor[2];
            iiYJig2.Value = CameraValues.JigYPosHor[3];
        }

        private void iiOriginX_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiOriginX.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                iiOriginX.Value = nkb.ValoreIntero;
                // A typed coordinate sets this flag, so btnOK_Click asks the owner to refresh the
                // picture.
                _updateImageInCameraCtrl = true;
                IsModified = true;
            }
        }

        private void iiOriginY_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiOriginY.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                iiOriginY.Value = nkb.ValoreIntero;
                // Same as the X origin field: a typed Y origin requests a picture refresh on OK.
                _updateImageInCameraCtrl = true;
                IsModified = true;
            }
        }
        private void iiXJig1_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiXJig1.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                iiXJig1.Value = nkb.ValoreIntero;
                // A typed first vertical jig X also requests a picture refresh on OK.
                _updateImageInCameraCtrl = true;
                IsModified = true;
            }
        }
        private void iiXJig2_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiXJig2.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                iiXJig2.Value = nkb.ValoreIntero;
                // A typed second vertical jig X also requests a picture refresh on OK.
                _updateImageInCameraCtrl = true;
                IsModified = true;
            }
        }
        private void iiYJig1_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiYJig1.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                iiYJig1.Value = nkb.ValoreIntero;
                // The value lands in slot 0 or 2 only when StoreSideJigValues runs, on a side
                // switch or in DataValidated.
                _updateImageInCameraCtrl = true;
                IsModified = true;
            }
        }
        private void iiYJig2_MouseDown(object sender, MouseEventArgs e)
        {
            nkb.IsInteger = true;
            nkb.ValoreFP = (double)iiYJig2.Value;
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                iiYJig2.Value = nkb.ValoreIntero;
                // The value lands in slot 1 or 3 only when StoreSideJigValues runs, on a side
                // switch or in DataValidated.
                _updateImageInCameraCtrl = true;
                IsModified = true;
            }
        }

        #endregion
        #endregion
        private void btnEnView_Click(object sender, EventArgs e)
        {
            // Toggles the button and writes the flag straight into CameraValues; unlike the other
            // edits, it does not set IsModified.
            btnEnView.Checked = !btnEnView.Checked;
            CameraValues.EnableJigView = btnEnView.Checked;
        }
        private void btnFFOnlyInSameColor_Click(object sender, EventArgs e)
        {
            // Toggles same-color flood fill directly in the store, without marking the set
            // modified.
            btnFFOnlyInSameColor.Checked = !btnFFOnlyInSameColor.Checked;
            CameraValues.EnableSameColorFF = btnFFOnlyInSameColor.Checked;
        }

        private void btnSaveParam_Click(object sender, EventArgs e)
        {
            SaveFileAsManagement();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DataValidated runs first so the store holds every field value before any refresh is
            // requested.
            IsModified = true;
            DataValidated();
            if (_updateImageInCameraCtrl)
            {
                // The flag is reset before raising the event, so the next OK raises it only if
                // another coordinate is typed.
                _updateImageInCameraCtrl = false;
                UpdatePicRequestEv();
                IsModified = true;
            }
            this.Close();
        }

        private void btnLoadParam_Click(object sender, EventArgs e)
        {
            // The refresh is requested only when a file was actually opened and loaded.
            if (OpenManagement())
                UpdatePicRequestEv();
        }

        /// <summary>
        /// Standard form disposal: the designer container is disposed only when disposing
        /// explicitly, then the base form cleans up its controls.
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
        /// Creates and lays out every control and wires its handlers. The input editors are wrapped
        /// in BeginInit/EndInit and the panels in Suspend/ResumeLayout, so properties are applied
        /// together. The colour inputs are limited to 0–255, and the OK and Cancel buttons carry
        /// their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.FontFamily baseFamily = this.Font.FontFamily;
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCanc = new DevComponents.DotNetBar.ButtonX();
            this.iiDeltaPixel = new DevComponents.Editors.IntegerInput();
            this.btnLoadParam = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveParam = new DevComponents.DotNetBar.ButtonX();
            this.gpCompare = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.iiBlue = new DevComponents.Editors.IntegerInput();
            this.iiGreen = new DevComponents.Editors.IntegerInput();
            this.iiRed = new DevComponents.Editors.IntegerInput();
            this.gpFloodFill = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnManualPositions = new DevComponents.DotNetBar.ButtonX();
            this.iiBlueFF = new DevComponents.Editors.IntegerInput();
            this.btnFloodManual = new DevComponents.DotNetBar.ButtonX();
            this.iiGreenFF = new DevComponents.Editors.IntegerInput();
            this.btnFloodAuto = new DevComponents.DotNetBar.ButtonX();
            this.iiRedFF = new DevComponents.Editors.IntegerInput();
            this.btnFloodDisabled = new DevComponents.DotNetBar.ButtonX();
            this.diResolution = new DevComponents.Editors.DoubleInput();
            this.lblDeltaPixel = new DevComponents.DotNetBar.LabelX();
            this.lblResolution = new DevComponents.DotNetBar.LabelX();
            this.iiOriginY = new DevComponents.Editors.IntegerInput();
            this.iiOriginX = new DevComponents.Editors.IntegerInput();
            this.lblY = new DevComponents.DotNetBar.LabelX();
            this.lblX = new DevComponents.DotNetBar.LabelX();
            this.btnOrigin = new DevComponents.DotNetBar.ButtonX();
            this.btnBottomRight = new DevComponents.DotNetBar.ButtonX();
            this.btnTopLeft = new DevComponents.DotNetBar.ButtonX();
            this.lblSettingName = new DevComponents.DotNetBar.LabelX();
            this.btnVrtJig2 = new DevComponents.DotNetBar.ButtonX();
            this.btnVrtJig1 = new DevComponents.DotNetBar.ButtonX();
            this.iiXJig1 = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.iiXJig2 = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.iiYJig2 = new DevComponents.Editors.IntegerInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.iiYJig1 = new DevComponents.Editors.IntegerInput();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.btnHorJig2 = new DevComponents.DotNetBar.ButtonX();
            this.btnHorJig1 = new DevComponents.DotNetBar.ButtonX();
            this.gpJigHor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnEnView = new DevComponents.DotNetBar.ButtonX();
            this.btnSideB = new DevComponents.DotNetBar.ButtonX();
            this.btnSideA = new DevComponents.DotNetBar.ButtonX();
            this.btnFFOnlyInSameColor = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.iiDeltaPixel)).BeginInit();
            this.gpCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iiBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiRed)).BeginInit();
            this.gpFloodFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iiBlueFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiGreenFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiRedFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiOriginY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiOriginX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiXJig1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiXJig2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiYJig2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiYJig1)).BeginInit();
            this.gpJigHor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font(baseFamily, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::RoboPaint.Properties.Resources.Confirm_64x64;
            this.btnOK.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnOK.Location = new System.Drawing.Point(166, 447);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 75;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCanc
            // 
            this.btnCanc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCanc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCanc.Font = new System.Drawing.Font(baseFamily, 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCanc.Image = global::RoboPaint.Properties.Resources.Cancel_64x64;
            this.btnCanc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCanc.Location = new System.Drawing.Point(275, 447);
            this.btnCanc.Name = "btnCanc";
            this.btnCanc.Size = new System.Drawing.Size(80, 80);
            this.btnCanc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCanc.TabIndex = 74;
            // 
            // iiDeltaPixel
            // 
            this.iiDeltaPixel.BackgroundStyle.BorderBottomWidth = 3;
            this.iiDeltaPixel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiDeltaPixel.BackgroundStyle.BorderLeftWidth = 3;
            this.iiDeltaPixel.BackgroundStyle.BorderRightWidth = 3;
            this.iiDeltaPixel.BackgroundStyle.BorderTopWidth = 3;
            this.iiDeltaPixel.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiDeltaPixel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiDeltaPixel.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiDeltaPixel.Font = new System.Drawing.Font(baseFamily, 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiDeltaPixel.Location = new System.Drawing.Point(598, 49);
            this.iiDeltaPixel.Name = "iiDeltaPixel";
            this.iiDeltaPixel.Size = new System.Drawing.Size(68, 30);
            this.iiDeltaPixel.TabIndex = 83;
            this.iiDeltaPixel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiDeltaPixel_MouseDown);
            // 
            // btnLoadParam
            // 
            this.btnLoadParam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLoadParam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLoadParam.Location = new System.Drawing.Point(612, 467);
            this.btnLoadParam.Name = "btnLoadParam";
            this.btnLoadParam.Size = new System.Drawing.Size(50, 50);
            this.btnLoadParam.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLoadParam.TabIndex = 82;
            this.btnLoadParam.Click += new System.EventHandler(this.btnLoadParam_Click);
            // 
            // btnSaveParam
            // 
            this.btnSaveParam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveParam.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSaveParam.Location = new System.Drawing.Point(555, 467);
            this.btnSaveParam.Name = "btnSaveParam";
            this.btnSaveParam.Size = new System.Drawing.Size(50, 50);
            this.btnSaveParam.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveParam.TabIndex = 81;
            this.btnSaveParam.Click += new System.EventHandler(this.btnSaveParam_Click);
            // 
            // gpCompare
            // 
            this.gpCompare.BackColor = System.Drawing.Color.Transparent;
            this.gpCompare.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpCompare.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpCompare.Controls.Add(this.iiBlue);
            this.gpCompare.Controls.Add(this.iiGreen);
            this.gpCompare.Controls.Add(this.iiRed);
            this.gpCompare.Location = new System.Drawing.Point(9, 47);
            this.gpCompare.Name = "gpCompare";
            this.gpCompare.Size = new System.Drawing.Size(217, 159);
            this.gpCompare.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpCompare.Style.BackColorGradientAngle = 90;
            this.gpCompare.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpCompare.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpCompare.Style.BorderBottomWidth = 1;
            this.gpCompare.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpCompare.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpCompare.Style.BorderLeftWidth = 1;
            this.gpCompare.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpCompare.Style.BorderRightWidth = 1;
            this.gpCompare.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpCompare.Style.BorderTopWidth = 1;
            this.gpCompare.Style.Class = "";
            this.gpCompare.Style.CornerDiameter = 4;
            this.gpCompare.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpCompare.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpCompare.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpCompare.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpCompare.StyleMouseDown.Class = "";
            this.gpCompare.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpCompare.StyleMouseOver.Class = "";
            this.gpCompare.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpCompare.TabIndex = 80;
            // 
            // iiBlue
            // 
            this.iiBlue.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(198)))));
            this.iiBlue.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlue.BackgroundStyle.BorderBottomWidth = 2;
            this.iiBlue.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiBlue.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlue.BackgroundStyle.BorderLeftWidth = 2;
            this.iiBlue.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlue.BackgroundStyle.BorderRightWidth = 2;
            this.iiBlue.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlue.BackgroundStyle.BorderTopWidth = 2;
            this.iiBlue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiBlue.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiBlue.FocusHighlightColor = System.Drawing.Color.Transparent;
            this.iiBlue.Font = new System.Drawing.Font(baseFamily, 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiBlue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.iiBlue.Location = new System.Drawing.Point(55, 72);
            this.iiBlue.MaxValue = 255;
            this.iiBlue.MinValue = 0;
            this.iiBlue.Name = "iiBlue";
            this.iiBlue.ShowUpDown = true;
            this.iiBlue.Size = new System.Drawing.Size(99, 56);
            this.iiBlue.TabIndex = 78;
            this.iiBlue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiBlue_MouseDown);
            // 
            // iiGreen
            // 
            this.iiGreen.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.iiGreen.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreen.BackgroundStyle.BorderBottomWidth = 2;
            this.iiGreen.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiGreen.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreen.BackgroundStyle.BorderLeftWidth = 2;
            this.iiGreen.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreen.BackgroundStyle.BorderRightWidth = 2;
            this.iiGreen.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreen.BackgroundStyle.BorderTopWidth = 2;
            this.iiGreen.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiGreen.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiGreen.FocusHighlightColor = System.Drawing.Color.Transparent;
            this.iiGreen.Font = new System.Drawing.Font(baseFamily, 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiGreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.iiGreen.Location = new System.Drawing.Point(108, 6);
            this.iiGreen.MaxValue = 255;
            this.iiGreen.MinValue = 0;
            this.iiGreen.Name = "iiGreen";
            this.iiGreen.ShowUpDown = true;
            this.iiGreen.Size = new System.Drawing.Size(99, 56);
            this.iiGreen.TabIndex = 77;
            this.iiGreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiGreen_MouseDown);
            // 
            // iiRed
            // 
            this.iiRed.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.iiRed.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRed.BackgroundStyle.BorderBottomWidth = 2;
            this.iiRed.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiRed.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRed.BackgroundStyle.BorderLeftWidth = 2;
            this.iiRed.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRed.BackgroundStyle.BorderRightWidth = 2;
            this.iiRed.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRed.BackgroundStyle.BorderTopWidth = 2;
            this.iiRed.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiRed.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiRed.FocusHighlightColor = System.Drawing.Color.Transparent;
            this.iiRed.Font = new System.Drawing.Font(baseFamily, 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiRed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.iiRed.Location = new System.Drawing.Point(3, 6);
            this.iiRed.MaxValue = 255;
            this.iiRed.MinValue = 0;
            this.iiRed.Name = "iiRed";
            this.iiRed.ShowUpDown = true;
            this.iiRed.Size = new System.Drawing.Size(99, 56);
            this.iiRed.TabIndex = 72;
            this.iiRed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiRed_MouseDown);
            // 
            // gpFloodFill
            // 
            this.gpFloodFill.BackColor = System.Drawing.Color.Transparent;
            this.gpFloodFill.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpFloodFill.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpFloodFill.Controls.Add(this.btnFFOnlyInSameColor);
            this.gpFloodFill.Controls.Add(this.btnManualPositions);
            this.gpFloodFill.Controls.Add(this.iiBlueFF);
            this.gpFloodFill.Controls.Add(this.btnFloodManual);
            this.gpFloodFill.Controls.Add(this.iiGreenFF);
            this.gpFloodFill.Controls.Add(this.btnFloodAuto);
            this.gpFloodFill.Controls.Add(this.iiRedFF);
            this.gpFloodFill.Controls.Add(this.btnFloodDisabled);
            this.gpFloodFill.Location = new System.Drawing.Point(9, 212);
            this.gpFloodFill.Name = "gpFloodFill";
            this.gpFloodFill.Size = new System.Drawing.Size(351, 229);
            this.gpFloodFill.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpFloodFill.Style.BackColorGradientAngle = 90;
            this.gpFloodFill.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpFloodFill.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFloodFill.Style.BorderBottomWidth = 1;
            this.gpFloodFill.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpFloodFill.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFloodFill.Style.BorderLeftWidth = 1;
            this.gpFloodFill.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFloodFill.Style.BorderRightWidth = 1;
            this.gpFloodFill.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFloodFill.Style.BorderTopWidth = 1;
            this.gpFloodFill.Style.Class = "";
            this.gpFloodFill.Style.CornerDiameter = 4;
            this.gpFloodFill.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpFloodFill.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpFloodFill.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpFloodFill.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpFloodFill.StyleMouseDown.Class = "";
            this.gpFloodFill.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFloodFill.StyleMouseOver.Class = "";
            this.gpFloodFill.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpFloodFill.TabIndex = 79;
            // 
            // btnManualPositions
            // 
            this.btnManualPositions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnManualPositions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnManualPositions.Font = new System.Drawing.Font(baseFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManualPositions.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnManualPositions.Location = new System.Drawing.Point(75, 103);
            this.btnManualPositions.Name = "btnManualPositions";
            this.btnManualPositions.Size = new System.Drawing.Size(62, 44);
            this.btnManualPositions.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnManualPositions.TabIndex = 82;
            this.btnManualPositions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnManualPositions_MouseDown);
            this.btnManualPositions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnManualPositions_MouseUp);
            // 
            // iiBlueFF
            // 
            this.iiBlueFF.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(198)))));
            this.iiBlueFF.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlueFF.BackgroundStyle.BorderBottomWidth = 2;
            this.iiBlueFF.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiBlueFF.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlueFF.BackgroundStyle.BorderLeftWidth = 2;
            this.iiBlueFF.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlueFF.BackgroundStyle.BorderRightWidth = 2;
            this.iiBlueFF.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiBlueFF.BackgroundStyle.BorderTopWidth = 2;
            this.iiBlueFF.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiBlueFF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiBlueFF.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiBlueFF.FocusHighlightColor = System.Drawing.Color.Transparent;
            this.iiBlueFF.Font = new System.Drawing.Font(baseFamily, 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiBlueFF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.iiBlueFF.Location = new System.Drawing.Point(187, 82);
            this.iiBlueFF.MaxValue = 255;
            this.iiBlueFF.MinValue = 0;
            this.iiBlueFF.Name = "iiBlueFF";
            this.iiBlueFF.ShowUpDown = true;
            this.iiBlueFF.Size = new System.Drawing.Size(99, 56);
            this.iiBlueFF.TabIndex = 81;
            this.iiBlueFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiBlueFF_MouseDown);
            // 
            // btnFloodManual
            // 
            this.btnFloodManual.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFloodManual.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFloodManual.Location = new System.Drawing.Point(8, 103);
            this.btnFloodManual.Name = "btnFloodManual";
            this.btnFloodManual.Size = new System.Drawing.Size(61, 44);
            this.btnFloodManual.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFloodManual.TabIndex = 70;
            this.btnFloodManual.Click += new System.EventHandler(this.btnFloodManual_Click);
            // 
            // iiGreenFF
            // 
            this.iiGreenFF.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.iiGreenFF.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreenFF.BackgroundStyle.BorderBottomWidth = 2;
            this.iiGreenFF.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiGreenFF.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreenFF.BackgroundStyle.BorderLeftWidth = 2;
            this.iiGreenFF.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreenFF.BackgroundStyle.BorderRightWidth = 2;
            this.iiGreenFF.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiGreenFF.BackgroundStyle.BorderTopWidth = 2;
            this.iiGreenFF.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiGreenFF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiGreenFF.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiGreenFF.FocusHighlightColor = System.Drawing.Color.Transparent;
            this.iiGreenFF.Font = new System.Drawing.Font(baseFamily, 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiGreenFF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.iiGreenFF.Location = new System.Drawing.Point(240, 16);
            this.iiGreenFF.MaxValue = 255;
            this.iiGreenFF.MinValue = 0;
            this.iiGreenFF.Name = "iiGreenFF";
            this.iiGreenFF.ShowUpDown = true;
            this.iiGreenFF.Size = new System.Drawing.Size(99, 56);
            this.iiGreenFF.TabIndex = 80;
            this.iiGreenFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiGreenFF_MouseDown);
            // 
            // btnFloodAuto
            // 
            this.btnFloodAuto.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFloodAuto.Checked = true;
            this.btnFloodAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFloodAuto.Location = new System.Drawing.Point(8, 53);
            this.btnFloodAuto.Name = "btnFloodAuto";
            this.btnFloodAuto.Size = new System.Drawing.Size(61, 44);
            this.btnFloodAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFloodAuto.TabIndex = 70;
            this.btnFloodAuto.Click += new System.EventHandler(this.btnFloodAuto_Click);
            // 
            // iiRedFF
            // 
            this.iiRedFF.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.iiRedFF.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRedFF.BackgroundStyle.BorderBottomWidth = 2;
            this.iiRedFF.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiRedFF.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRedFF.BackgroundStyle.BorderLeftWidth = 2;
            this.iiRedFF.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRedFF.BackgroundStyle.BorderRightWidth = 2;
            this.iiRedFF.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.iiRedFF.BackgroundStyle.BorderTopWidth = 2;
            this.iiRedFF.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiRedFF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiRedFF.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiRedFF.FocusHighlightColor = System.Drawing.Color.Transparent;
            this.iiRedFF.Font = new System.Drawing.Font(baseFamily, 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiRedFF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.iiRedFF.Location = new System.Drawing.Point(135, 16);
            this.iiRedFF.MaxValue = 255;
            this.iiRedFF.MinValue = 0;
            this.iiRedFF.Name = "iiRedFF";
            this.iiRedFF.ShowUpDown = true;
            this.iiRedFF.Size = new System.Drawing.Size(99, 56);
            this.iiRedFF.TabIndex = 79;
            this.iiRedFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiRedFF_MouseDown);
            // 
            // btnFloodDisabled
            // 
            this.btnFloodDisabled.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFloodDisabled.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFloodDisabled.Location = new System.Drawing.Point(8, 3);
            this.btnFloodDisabled.Name = "btnFloodDisabled";
            this.btnFloodDisabled.Size = new System.Drawing.Size(61, 44);
            this.btnFloodDisabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFloodDisabled.TabIndex = 25;
            this.btnFloodDisabled.Click += new System.EventHandler(this.btnFloodDisabled_Click);
            // 
            // diResolution
            // 
            this.diResolution.BackgroundStyle.BorderBottomWidth = 3;
            this.diResolution.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.diResolution.BackgroundStyle.BorderLeftWidth = 3;
            this.diResolution.BackgroundStyle.BorderRightWidth = 3;
            this.diResolution.BackgroundStyle.BorderTopWidth = 3;
            this.diResolution.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diResolution.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diResolution.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diResolution.Font = new System.Drawing.Font(baseFamily, 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diResolution.Increment = 1D;
            this.diResolution.Location = new System.Drawing.Point(598, 11);
            this.diResolution.Name = "diResolution";
            this.diResolution.Size = new System.Drawing.Size(68, 30);
            this.diResolution.TabIndex = 76;
            this.diResolution.MouseDown += new System.Windows.Forms.MouseEventHandler(this.diResolution_MouseDown);
            // 
            // lblDeltaPixel
            // 
            this.lblDeltaPixel.BackColor = System.Drawing.Color.Transparent;
            this.lblDeltaPixel.BackgroundStyle.Class = "";
            this.lblDeltaPixel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeltaPixel.Font = new System.Drawing.Font(baseFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaPixel.Location = new System.Drawing.Point(487, 53);
            this.lblDeltaPixel.Name = "lblDeltaPixel";
            this.lblDeltaPixel.Size = new System.Drawing.Size(146, 22);
            this.lblDeltaPixel.TabIndex = 78;
            // 
            // lblResolution
            // 
            this.lblResolution.BackColor = System.Drawing.Color.Transparent;
            this.lblResolution.BackgroundStyle.Class = "";
            this.lblResolution.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblResolution.Font = new System.Drawing.Font(baseFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResolution.Location = new System.Drawing.Point(487, 15);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(146, 22);
            this.lblResolution.TabIndex = 77;
            // 
            // iiOriginY
            // 
            this.iiOriginY.BackgroundStyle.BorderBottomWidth = 3;
            this.iiOriginY.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiOriginY.BackgroundStyle.BorderLeftWidth = 3;
            this.iiOriginY.BackgroundStyle.BorderRightWidth = 3;
            this.iiOriginY.BackgroundStyle.BorderTopWidth = 3;
            this.iiOriginY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiOriginY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiOriginY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiOriginY.Font = new System.Drawing.Font(baseFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiOriginY.Location = new System.Drawing.Point(620, 398);
            this.iiOriginY.Name = "iiOriginY";
            this.iiOriginY.Size = new System.Drawing.Size(50, 23);
            this.iiOriginY.TabIndex = 90;
            this.iiOriginY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiOriginY_MouseDown);
            // 
            // iiOriginX
            // 
            this.iiOriginX.BackgroundStyle.BorderBottomWidth = 3;
            this.iiOriginX.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiOriginX.BackgroundStyle.BorderLeftWidth = 3;
            this.iiOriginX.BackgroundStyle.BorderRightWidth = 3;
            this.iiOriginX.BackgroundStyle.BorderTopWidth = 3;
            this.iiOriginX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiOriginX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiOriginX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiOriginX.Font = new System.Drawing.Font(baseFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiOriginX.Location = new System.Drawing.Point(620, 370);
            this.iiOriginX.Name = "iiOriginX";
            this.iiOriginX.Size = new System.Drawing.Size(50, 23);
            this.iiOriginX.TabIndex = 89;
            this.iiOriginX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiOriginX_MouseDown);
            // 
            // lblY
            // 
            this.lblY.BackColor = System.Drawing.Color.Transparent;
            this.lblY.BackgroundStyle.Class = "";
            this.lblY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblY.Font = new System.Drawing.Font(baseFamily, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblY.Location = new System.Drawing.Point(605, 398);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(16, 22);
            this.lblY.TabIndex = 88;
            // 
            // lblX
            // 
            this.lblX.BackColor = System.Drawing.Color.Transparent;
            this.lblX.BackgroundStyle.Class = "";
            this.lblX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblX.Font = new System.Drawing.Font(baseFamily, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblX.Location = new System.Drawing.Point(605, 370);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(16, 22);
            this.lblX.TabIndex = 87;
            // 
            // btnOrigin
            // 
            this.btnOrigin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOrigin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOrigin.Location = new System.Drawing.Point(536, 371);
            this.btnOrigin.Name = "btnOrigin";
            this.btnOrigin.Size = new System.Drawing.Size(60, 50);
            this.btnOrigin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOrigin.TabIndex = 86;
            this.btnOrigin.Click += new System.EventHandler(this.btnOrigin_Click);
            // 
            // btnBottomRight
            // 
            this.btnBottomRight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBottomRight.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBottomRight.Location = new System.Drawing.Point(537, 99);
            this.btnBottomRight.Name = "btnBottomRight";
            this.btnBottomRight.Size = new System.Drawing.Size(60, 50);
            this.btnBottomRight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBottomRight.TabIndex = 85;
            this.btnBottomRight.Click += new System.EventHandler(this.btnBottomRight_Click);
            // 
            // btnTopLeft
            // 
            this.btnTopLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTopLeft.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTopLeft.Location = new System.Drawing.Point(468, 99);
            this.btnTopLeft.Name = "btnTopLeft";
            this.btnTopLeft.Size = new System.Drawing.Size(60, 50);
            this.btnTopLeft.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTopLeft.TabIndex = 84;
            this.btnTopLeft.Click += new System.EventHandler(this.btnTopLeft_Click);
            // 
            // lblSettingName
            // 
            this.lblSettingName.BackgroundStyle.Class = "";
            this.lblSettingName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettingName.Font = new System.Drawing.Font(baseFamily, 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingName.Location = new System.Drawing.Point(9, 12);
            this.lblSettingName.Name = "lblSettingName";
            this.lblSettingName.Size = new System.Drawing.Size(324, 23);
            this.lblSettingName.TabIndex = 91;
            this.lblSettingName.Text = "lblSettingName";
            // 
            // btnVrtJig2
            // 
            this.btnVrtJig2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVrtJig2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnVrtJig2.Location = new System.Drawing.Point(128, 13);
            this.btnVrtJig2.Name = "btnVrtJig2";
            this.btnVrtJig2.Size = new System.Drawing.Size(60, 50);
            this.btnVrtJig2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnVrtJig2.TabIndex = 93;
            this.btnVrtJig2.Click += new System.EventHandler(this.btnVrtJig2_Click);
            // 
            // btnVrtJig1
            // 
            this.btnVrtJig1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVrtJig1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnVrtJig1.Location = new System.Drawing.Point(59, 12);
            this.btnVrtJig1.Name = "btnVrtJig1";
            this.btnVrtJig1.Size = new System.Drawing.Size(60, 50);
            this.btnVrtJig1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnVrtJig1.TabIndex = 92;
            this.btnVrtJig1.Click += new System.EventHandler(this.btnVrtJig1_Click);
            // 
            // iiXJig1
            // 
            this.iiXJig1.BackgroundStyle.BorderBottomWidth = 3;
            this.iiXJig1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiXJig1.BackgroundStyle.BorderLeftWidth = 3;
            this.iiXJig1.BackgroundStyle.BorderRightWidth = 3;
            this.iiXJig1.BackgroundStyle.BorderTopWidth = 3;
            this.iiXJig1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiXJig1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiXJig1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiXJig1.Font = new System.Drawing.Font(baseFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiXJig1.Location = new System.Drawing.Point(211, 13);
            this.iiXJig1.Name = "iiXJig1";
            this.iiXJig1.Size = new System.Drawing.Size(50, 23);
            this.iiXJig1.TabIndex = 95;
            this.iiXJig1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiXJig1_MouseDown);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font(baseFamily, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(196, 13);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(16, 22);
            this.labelX1.TabIndex = 94;
            // 
            // iiXJig2
            // 
            this.iiXJig2.BackgroundStyle.BorderBottomWidth = 3;
            this.iiXJig2.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiXJig2.BackgroundStyle.BorderLeftWidth = 3;
            this.iiXJig2.BackgroundStyle.BorderRightWidth = 3;
            this.iiXJig2.BackgroundStyle.BorderTopWidth = 3;
            this.iiXJig2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiXJig2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiXJig2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiXJig2.Font = new System.Drawing.Font(baseFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiXJig2.Location = new System.Drawing.Point(211, 39);
            this.iiXJig2.Name = "iiXJig2";
            this.iiXJig2.Size = new System.Drawing.Size(50, 23);
            this.iiXJig2.TabIndex = 97;
            this.iiXJig2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiXJig2_MouseDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font(baseFamily, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(196, 39);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(16, 22);
            this.labelX2.TabIndex = 96;
            // 
            // iiYJig2
            // 
            this.iiYJig2.BackgroundStyle.BorderBottomWidth = 3;
            this.iiYJig2.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiYJig2.BackgroundStyle.BorderLeftWidth = 3;
            this.iiYJig2.BackgroundStyle.BorderRightWidth = 3;
            this.iiYJig2.BackgroundStyle.BorderTopWidth = 3;
            this.iiYJig2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiYJig2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiYJig2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiYJig2.Font = new System.Drawing.Font(baseFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiYJig2.Location = new System.Drawing.Point(210, 155);
            this.iiYJig2.Name = "iiYJig2";
            this.iiYJig2.Size = new System.Drawing.Size(50, 23);
            this.iiYJig2.TabIndex = 103;
            this.iiYJig2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiYJig2_MouseDown);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font(baseFamily, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(195, 155);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(16, 22);
            this.labelX3.TabIndex = 102;
            // 
            // iiYJig1
            // 
            this.iiYJig1.BackgroundStyle.BorderBottomWidth = 3;
            this.iiYJig1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.iiYJig1.BackgroundStyle.BorderLeftWidth = 3;
            this.iiYJig1.BackgroundStyle.BorderRightWidth = 3;
            this.iiYJig1.BackgroundStyle.BorderTopWidth = 3;
            this.iiYJig1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiYJig1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiYJig1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiYJig1.Font = new System.Drawing.Font(baseFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iiYJig1.Location = new System.Drawing.Point(210, 129);
            this.iiYJig1.Name = "iiYJig1";
            this.iiYJig1.Size = new System.Drawing.Size(50, 23);
            this.iiYJig1.TabIndex = 101;
            this.iiYJig1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iiYJig1_MouseDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font(baseFamily, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.Location = new System.Drawing.Point(195, 129);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(16, 22);
            this.labelX4.TabIndex = 100;
            // 
            // btnHorJig2
            // 
            this.btnHorJig2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHorJig2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHorJig2.Location = new System.Drawing.Point(127, 129);
            this.btnHorJig2.Name = "btnHorJig2";
            this.btnHorJig2.Size = new System.Drawing.Size(60, 50);
            this.btnHorJig2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHorJig2.TabIndex = 99;
            this.btnHorJig2.Click += new System.EventHandler(this.btnHorJig2_Click);
            // 
            // btnHorJig1
            // 
            this.btnHorJig1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHorJig1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHorJig1.Location = new System.Drawing.Point(58, 129);
            this.btnHorJig1.Name = "btnHorJig1";
            this.btnHorJig1.Size = new System.Drawing.Size(60, 50);
            this.btnHorJig1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHorJig1.TabIndex = 98;
            this.btnHorJig1.Click += new System.EventHandler(this.btnHorJig1_Click);
            // 
            // gpJigHor
            // 
            this.gpJigHor.BackColor = System.Drawing.Color.Transparent;
            this.gpJigHor.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpJigHor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpJigHor.Controls.Add(this.btnEnView);
            this.gpJigHor.Controls.Add(this.btnSideB);
            this.gpJigHor.Controls.Add(this.iiXJig2);
            this.gpJigHor.Controls.Add(this.btnSideA);
            this.gpJigHor.Controls.Add(this.labelX2);
            this.gpJigHor.Controls.Add(this.btnHorJig1);
            this.gpJigHor.Controls.Add(this.iiXJig1);
            this.gpJigHor.Controls.Add(this.iiYJig2);
            this.gpJigHor.Controls.Add(this.labelX1);
            this.gpJigHor.Controls.Add(this.btnHorJig2);
            this.gpJigHor.Controls.Add(this.btnVrtJig2);
            this.gpJigHor.Controls.Add(this.labelX3);
            this.gpJigHor.Controls.Add(this.btnVrtJig1);
            this.gpJigHor.Controls.Add(this.labelX4);
            this.gpJigHor.Controls.Add(this.iiYJig1);
            this.gpJigHor.Location = new System.Drawing.Point(406, 155);
            this.gpJigHor.Name = "gpJigHor";
            this.gpJigHor.Size = new System.Drawing.Size(276, 204);
            this.gpJigHor.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpJigHor.Style.BackColorGradientAngle = 90;
            this.gpJigHor.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpJigHor.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpJigHor.Style.BorderBottomWidth = 1;
            this.gpJigHor.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpJigHor.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpJigHor.Style.BorderLeftWidth = 1;
            this.gpJigHor.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpJigHor.Style.BorderRightWidth = 1;
            this.gpJigHor.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpJigHor.Style.BorderTopWidth = 1;
            this.gpJigHor.Style.Class = "";
            this.gpJigHor.Style.CornerDiameter = 4;
            this.gpJigHor.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpJigHor.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpJigHor.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpJigHor.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpJigHor.StyleMouseDown.Class = "";
            this.gpJigHor.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpJigHor.StyleMouseOver.Class = "";
            this.gpJigHor.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpJigHor.TabIndex = 104;
            // 
            // btnEnView
            // 
            this.btnEnView.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEnView.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEnView.Location = new System.Drawing.Point(4, 0);
            this.btnEnView.Name = "btnEnView";
            this.btnEnView.Size = new System.Drawing.Size(45, 38);
            this.btnEnView.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEnView.TabIndex = 105;
            this.btnEnView.Click += new System.EventHandler(this.btnEnView_Click);
            // 
            // btnSideB
            // 
            this.btnSideB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSideB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSideB.Location = new System.Drawing.Point(127, 87);
            this.btnSideB.Name = "btnSideB";
            this.btnSideB.Size = new System.Drawing.Size(59, 35);
            this.btnSideB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSideB.TabIndex = 106;
            this.btnSideB.Click += new System.EventHandler(this.btnSideB_Click);
            // 
            // btnSideA
            // 
            this.btnSideA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSideA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSideA.Location = new System.Drawing.Point(59, 87);
            this.btnSideA.Name = "btnSideA";
            this.btnSideA.Size = new System.Drawing.Size(59, 35);
            this.btnSideA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSideA.TabIndex = 105;
            this.btnSideA.Click += new System.EventHandler(this.btnSideA_Click);
            // 
            // btnFFOnlyInSameColor
            // 
            this.btnFFOnlyInSameColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFFOnlyInSameColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFFOnlyInSameColor.Location = new System.Drawing.Point(8, 153);
            this.btnFFOnlyInSameColor.Name = "btnFFOnlyInSameColor";
            this.btnFFOnlyInSameColor.Size = new System.Drawing.Size(61, 44);
            this.btnFFOnlyInSameColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFFOnlyInSameColor.TabIndex = 83;
            this.btnFFOnlyInSameColor.Click += new System.EventHandler(this.btnFFOnlyInSameColor_Click);
            // 
            // CameraCrtl_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(215)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(711, 530);
            this.Controls.Add(this.gpJigHor);
            this.Controls.Add(this.lblSettingName);
            this.Controls.Add(this.iiOriginY);
            this.Controls.Add(this.iiOriginX);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.btnOrigin);
            this.Controls.Add(this.btnBottomRight);
            this.Controls.Add(this.btnTopLeft);
            this.Controls.Add(this.iiDeltaPixel);
            this.Controls.Add(this.btnLoadParam);
            this.Controls.Add(this.btnSaveParam);
            this.Controls.Add(this.gpCompare);
            this.Controls.Add(this.gpFloodFill);
            this.Controls.Add(this.diResolution);
            this.Controls.Add(this.lblDeltaPixel);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCanc);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CameraCrtl_Settings";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.iiDeltaPixel)).EndInit();
            this.gpCompare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iiBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiRed)).EndInit();
            this.gpFloodFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iiBlueFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiGreenFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiRedFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiOriginY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiOriginX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiXJig1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiXJig2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiYJig2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiYJig1)).EndInit();
            this.gpJigHor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
