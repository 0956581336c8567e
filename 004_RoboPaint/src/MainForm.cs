/*
 * Runs the main window of a painting-machine control application. The constructor loads language
 * files and an XML configuration, which sets up the editor, main, synoptic, diagnostic and
 * parameter panels. It also wires child-panel events and IPC events, then shows the last used home
 * page. The buttons on the left choose which of the stacked panels is visible, and that choice
 * decides which panel (mainCtrl or cameraCtrl) answers board requests through _execInterface.
 * Board commands enter through ProcessCommandFun, which updates the Start/Hold/End/SetPoint
 * buttons and forwards row, compile and frame requests to that panel, sending replies back through
 * IpcComm. Panels push device writes and axis commands out through IpcComm, and IpcComm pushes
 * device and axis status arrays back into every panel.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;
using RalneVo.Password.v2;
using TpaUBQ;

namespace RoboPaint
{
    /// <summary>
    /// The form owns all seven content panels. They sit at the same location inside panelEx2, and
    /// only one is visible at a time.
    /// </summary>
    public class MainForm : Office2007Form
    {
        #region Variables
        private MachineState _machineState;	// Stato della macchina
        /// <summary>
        /// Application messages, loaded from RoboPaint.xmlng in the system directory when that file
        /// exists. After the constructor, the same instance is shared by every panel.
        /// </summary>
        private TpaLanguage _lang = new TpaLanguage();
        /// <summary>
        /// Customer messages, loaded from Custom.xmlng in config directory 0 when present. They are
        /// handed to the synoptic, diagnostic and parameter panels while the configuration is read.
        /// </summary>
        private TpaLanguage _langCust = new TpaLanguage();
        /// <summary>
        /// Created late in the constructor, after the configuration has loaded. Every board command
        /// and status update passes through it.
        /// </summary>
        private IpcComm _ipcManager;
        private TpaPassword _pswManager = new TpaPassword();
        private GenericKeyBoard _keyboard = new GenericKeyBoard();
        private SelectLang _selectLang = new SelectLang();
        /// <summary>
        /// The panel currently shown. New/Open/Save/SaveAs/Delete act only when this is mainCtrl or
        /// editorCtrl.
        /// </summary>
        private Control _selectedCtrl;
        /// <summary>
        /// Time of the last press on btnMain. btnMain_MouseUp compares it with the release time to
        /// detect a long press.
        /// </summary>
        private DateTime _longPressTimer = new DateTime();

        /// <summary>
        /// The home panel that btnMain opens, either mainCtrl or cameraCtrl. A long press on
        /// btnMain switches it.
        /// </summary>
        private Control _ctrlToOpen = null;

        /// <summary>
        /// Set in MainForm_Load. Until then SetPasswordLevel drops level changes, because
        /// BeginInvoke needs the control's window handle to exist.
        /// </summary>
        private bool _loaded = false;

        private bool _debug = false;
        /// <summary>
        /// Path of the log file that ProcessCommandFun appends to when Debug is true. The file is
        /// in the temp directory from TpaIni.
        /// </summary>
        private string _debugFilename = RalneVo.ClassLibraries.TpaIni.GetDirTmp() + "debug_painter.txt";

        // Actual Program
        private bool _isActualProgramTrueShape = false;

        // Key
        private static HWKeysQueryClass TpaUBQKey;

        // laguage messages
        private string _lblMain = String.Empty;
        private string _lblEditor = String.Empty;
        private string _lblIO = String.Empty;
        private string _lblParameter = String.Empty;
        private string _lblFunction = String.Empty;

        /// <summary>
        /// The panel that serves board requests for rows, masks, frames and compiles, and that is
        /// locked during execution. It is mainCtrl or cameraCtrl. It is set in the constructor and
        /// changed only when SelectVisibleCTRL shows one of those two.
        /// </summary>
        private ExecutionCtrlInterface _execInterface;

        /// <summary>
        /// Assigned as the last step of the constructor, so it is null before then.
        /// </summary>
        internal ProcessCommandDel ProcessCommand;
        /// <summary>
        /// Created in the constructor after the first direct call to SetPasswordGUIMethod.
        /// SetPasswordLevel uses it to queue later GUI updates.
        /// </summary>
        private SetPasswordGUI SetPasswordGUIDelegate;

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters. Controls must exist before the configuration is read into them, and
        /// the panels must be configured before events, IPC and the home page are wired. The splash
        /// progress rises from 20 to 100 as each stage finishes.
        /// </summary>
        public MainForm()
        {
            TpaIni.SetClientName("RoboPaint");
            Debug = TpaIni.GetDebug();

            RalneVo.SplashAbout.v2.SplashScreen.Show();
            RalneVo.SplashAbout.v2.SplashScreen.Status = "";
            RalneVo.SplashAbout.v2.SplashScreen.Progress = 20;

            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // On failure the constructor stops here. No configuration, events, IPC or home
                // page are set up.
                MessageBox.Show(ex.Message);
                return;
            }

            RalneVo.SplashAbout.v2.SplashScreen.Status = "";
            RalneVo.SplashAbout.v2.SplashScreen.Progress = 40;

            // Both language files are optional. When one is missing, its TpaLanguage stays as
            // newly constructed.
            if (File.Exists(TpaIni.GetDirSystem() + "RoboPaint.xmlng"))
                _lang.OpenRead(TpaIni.GetDirSystem() + "RoboPaint.xmlng");

            if (File.Exists(TpaIni.GetDirConfig(0) + "Custom.xmlng"))
                _langCust.OpenRead(TpaIni.GetDirConfig(0) + "Custom.xmlng");

            // ReadConfigFile runs only when the file exists. A missing file, or a false result
            // from reading it, ends startup here.
            if (!File.Exists(TpaIni.GetDirSystem() + "RoboPaint.xml") || !ReadConfigFile(TpaIni.GetDirSystem() + "RoboPaint.xml"))
            {
                MessageBox.Show("" + TpaIni.GetDirSystem() + "", "");
                Thread.CurrentThread.Abort();
                Close();
                return;
            }

            RalneVo.SplashAbout.v2.SplashScreen.Status = "";
            RalneVo.SplashAbout.v2.SplashScreen.Progress = 60;

            // The designer gave each panel its own TpaLanguage. These lines replace them with the
            // shared _lang. cameraCtrl gets it only when the camera system is enabled.
            editorCtrl.Lang = _lang;
            mainCtrl.Lang = _lang;
            optionCtrl.Lang = _lang;
            parametersCtrl.Lang = _lang;
            ioCtrl.Lang = _lang;
            if (NonVolatileData.CameraSystemEnabled)
                cameraCtrl.Lang = _lang;

            // mainCtrl and cameraCtrl feed the same handlers. Opening a program in the editor, or
            // starting a single program, therefore behaves the same from either home page.
            mainCtrl.OpenProgramInEditorEv += new MainCtrl.OpenProgramInEditorDel(mainCtrl_OpenProgramInEditorEv);
            mainCtrl.StartSingleProgramEv += new MainCtrl.StartSingleProgramDel(mainCtrl_StartSingleProgramEv);
            cameraCtrl.OpenProgramInEditorEv += new CameraCtrl.OpenProgramInEditorDel(mainCtrl_OpenProgramInEditorEv);
            cameraCtrl.StartSingleProgramEv += new CameraCtrl.StartSingleProgramDel(mainCtrl_StartSingleProgramEv);
            mainCtrl.ViewCameraCtrl += new MainCtrl.btnCameraSystem_MouseDownDel(externalCtrl_ViewCameraCtrl);
            cameraCtrl.PotoAfterExecuted += new CameraCtrl.btnCameraSystem_PhotoAfterOk(externalCtrl_PhotoAfterExecuted);
            cameraCtrl.PotoNotExecuted += new CameraCtrl.btnCameraSystem_PhotoNotOk(externalCtrl_PhotoNotExecuted);

            // The navigation buttons become state buttons so they can show a pressed tab. Home
            // starts pressed.
            btnMain.IsStateButton = true;
            btnAxis.IsStateButton = true;
            btnIO.IsStateButton = true;
            btnEditor.IsStateButton = true;
            btnMain.IsPressed = true;

            if (File.Exists(TpaIni.GetDirSystem() + ""))
                picTpa.Image = Image.FromFile(TpaIni.GetDirSystem() + "");

            RalneVo.SplashAbout.v2.SplashScreen.Status = "";
            RalneVo.SplashAbout.v2.SplashScreen.Progress = 80;

            // IpcComm receives the form and mainCtrl's TrueShapeOptimizer. The status handlers are
            // registered before SendBoardStart is sent at the end of the constructor.
            _ipcManager = new IpcComm(this, mainCtrl.TrueShapeOptimizer);
            _ipcManager.UpdateDevicesEv += new IpcComm.UpdateDevicesDel(_ipcManager_UpdateDevicesEv);
            _ipcManager.UpdateAxisEv += new IpcComm.UpdateAxisDel(_ipcManager_UpdateAxisEv);

            // Both panels report their modified flag and row count into one handler. It enables
            // Save, SaveAs and Delete.
            mainCtrl.UpdateButtonsStateEv += new MainCtrl.UpdateButtonsStateDel(ctrl_UpdateButtonsStateEv);
            editorCtrl.UpdateButtonsStateEv += new MainCtrl.UpdateButtonsStateDel(ctrl_UpdateButtonsStateEv);

            RalneVo.SplashAbout.v2.SplashScreen.Status = "";
            RalneVo.SplashAbout.v2.SplashScreen.Progress = 90;

            // The initial level is applied directly, because this code already runs on the UI
            // thread. Later changes arrive through the SendPassword event.
            SetPasswordGUIMethod(_pswManager.CurrentPasswordLevel);
            _pswManager.SendPassword += new TpaPassword.SendPasswordEventHandler(_pswManager_SendPassword);

            // Restores the saved home page. "camera" is honoured only when the camera system is
            // enabled. Any other value, or a disabled camera, falls back to mainCtrl.
            if (NonVolatileData.LastHomePage == "main")
            {
                _ctrlToOpen = _selectedCtrl = mainCtrl;
                _execInterface = mainCtrl;
            }
            else if (NonVolatileData.LastHomePage == "camera" && NonVolatileData.CameraSystemEnabled)
            {
                _ctrlToOpen = _selectedCtrl = cameraCtrl;
                _execInterface = cameraCtrl;
            }
            else
            {
                _ctrlToOpen = _selectedCtrl = mainCtrl;
                _execInterface = mainCtrl;
            }

            // Shows the chosen panel and refreshes the file buttons. btnMain is marked as the tab
            // even when the camera page opens, because both home pages share that button.
            SelectVisibleCTRL(_ctrlToOpen);
            SetSelectedTab(btnMain);

            SetPasswordGUIDelegate = new SetPasswordGUI(SetPasswordGUIMethod);
            // Runs after InitializeComponent has placed the buttons, because the translated labels
            // are centred on button positions.
            ApplyMessages();

            RalneVo.SplashAbout.v2.SplashScreen.Status = "";
            RalneVo.SplashAbout.v2.SplashScreen.Progress = 100;

            // The image-processing event is hooked only with the camera system enabled. An
            // exception here is shown, and startup continues.
            if (NonVolatileData.CameraSystemEnabled)
            {
                try
                {
                    cameraCtrl.ProcessDataImage += new CameraCtrl.ProcessDataImageDel(Camera_ProcessDataImage);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Tells the board that the form is ready, once the splash screen has closed.
            RalneVo.SplashAbout.v2.SplashScreen.Close();
            _ipcManager.SendBoardStart();
            ProcessCommand = new ProcessCommandDel(ProcessCommandFun);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Read from TpaIni at startup. When true, every command handled by ProcessCommandFun is
        /// appended to DebugFilename.
        /// </summary>
        public bool Debug
        {
            get { return _debug; }
            set { _debug = value; }
        }

        public string DebugFilename
        {
            get { return _debugFilename; }
            set { _debugFilename = value; }
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Restituisce lo stato della chiave
        /// </summary>
        /// <remarks>
        /// Ritorn true se la chiave e' inserita
        /// </remarks>
        public static bool CheckHardwareKey()
        {
            int byteread;

            // A new query object is created on every call and kept in the static field.
            TpaUBQKey = new HWKeysQueryClass();

            byteread = 0;
            // A presence result of 0 means the key answered. The same number is then used as the
            // argument for the read, and any other result returns false immediately.
            if (TpaUBQKey.CheckHardwareKeyPresence(16034) == 0) 
                byteread = 16034;
            else
                return false;

            Array b = (Array)TpaUBQKey.ReadHardwareKey(byteread);

            // True only when the third byte has both of its lowest two bits set. For example, 0x07
            // & 3 = 3 gives true, while 0x05 & 3 = 1 gives false. A null read result gives false.
            if (b != null && (((byte[])(b))[2] & 3) == 3)
                return true;
            
            return false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Delegate used to marshal password-level GUI updates through BeginInvoke.
        /// </summary>
        private delegate void SetPasswordGUI(Int16 level);

        #region Init methods
        /// <summary>
        /// Levels below 2 hide the parameters tab label and button, so level 1 hides them and level
        /// 2 shows them. Whatever the level, it is then pushed to both diagnostic panels, the
        /// synoptic, the oven synoptic in mainCtrl and the options panel.
        /// </summary>
        private void SetPasswordGUIMethod(Int16 level)
        {
            if (level < 2)
            {
                lblParametersName.Visible = false;
                btnOffsets.Visible = false;
            }
            else
            {
                lblParametersName.Visible = true;
                btnOffsets.Visible = true;
            }

            // console password
            ioCtrl.DiagnosticCtrl.SendPassword(level);
            ioCtrl.DiagnosticCtrl2.SendPassword(level);
            synoptic.SendPassword(level);
            mainCtrl.SetPasswordToOvenSynoptic = level;

            optionCtrl.PswLvl = level;
        }

        /// <summary>
        /// Each label's current text is used as a lookup key for its translation, and the result is
        /// also kept in the matching _lbl field. Each label is then centred under its button: x =
        /// button.X + button.Width/2 - label.Width/2 and y = button.Y + button.Height - 20. For
        /// btnMain at (3,7), size 90x96, with a 47-pixel label, that gives x = 3 + 45 - 23 = 25 and
        /// y = 83.
        /// </summary>
        private void ApplyMessages()
        {
            // common languages
            if (_lang.GetMessage(1).StartsWith(((char)0).ToString(), StringComparison.Ordinal))
                return;

            lblMainName.Text = _lblMain = _lang.GetMessage(lblMainName.Text);
            lblEditorName.Text = _lblEditor = _lang.GetMessage(lblEditorName.Text);
            lblIOName.Text = _lblIO = _lang.GetMessage(lblIOName.Text);
            lblParametersName.Text = _lblParameter = _lang.GetMessage(lblParametersName.Text);
            lblFunctionName.Text = _lblFunction = _lang.GetMessage(lblFunctionName.Text);

            // The width is read after the new text has been assigned. With AutoSize labels, the
            // centring therefore follows the translated text length.
            lblMainName.Location = new Point(btnMain.Location.X - lblMainName.Width / 2 + btnMain.Width / 2, btnMain.Location.Y + btnMain.Height - 20);
            lblEditorName.Location = new Point(btnEditor.Location.X - lblEditorName.Width / 2 + btnEditor.Width / 2, btnEditor.Location.Y + btnEditor.Height - 20);
            lblIOName.Location = new Point(btnIO.Location.X - lblIOName.Width / 2 + btnIO.Width / 2, btnIO.Location.Y + btnIO.Height - 20);
            // The parameters label belongs to btnOffsets, and the function label (next line)
            // belongs to btnAxis.
            lblParametersName.Location = new Point(btnOffsets.Location.X - lblParametersName.Width / 2 + btnOffsets.Width / 2, btnOffsets.Location.Y + btnOffsets.Height - 20);
            lblFunctionName.Location = new Point(btnAxis.Location.X - lblFunctionName.Width / 2 + btnAxis.Width / 2, btnAxis.Location.Y + btnAxis.Height - 20);
        }

        /// <summary>
        /// Queues the update on btnOffsets' thread with BeginInvoke, so it runs asynchronously and
        /// in order with other UI messages. Changes raised before Load are dropped, not deferred.
        /// </summary>
        private void SetPasswordLevel(Int16 level)
        {
            if (_loaded)
                btnOffsets.BeginInvoke(SetPasswordGUIDelegate, new object[] { level });
        }

        /// <summary>
        /// Streams through the whole document. When an element name is recognised, the same reader
        /// is handed to that panel, which consumes its section; unknown elements are skipped. The
        /// sections are configured in the order they appear in the file. Any exception closes the
        /// reader, shows the message and returns false, so the constructor stops. If an element
        /// name appears twice, it is loaded again and its handlers are subscribed again.
        /// </summary>
        private bool ReadConfigFile(string pathfile)
        {
            XmlReaderSettings rdrSettings = new XmlReaderSettings();
            rdrSettings.IgnoreWhitespace = true;
            // Created outside the try block. The caller checks File.Exists first, so a missing
            // file never reaches this point.
            XmlReader reader = XmlReader.Create(pathfile, rdrSettings);
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Editor")
                        editorCtrl.ReadConfig(reader);
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "Main")
                        mainCtrl.ReadConfig(reader);
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "Synoptic")		// SYNOPTICCTRL
                    {
                        // Each panel is given its element name, then both language sets, then
                        // loads and compiles its section. Only after that is it subscribed to, so
                        // device writes go through SendDeviceWrite to IpcComm.
                        synoptic.NodeXMLName = "Synoptic";
                        synoptic.SetLanguageCustom(_langCust);
                        synoptic.SetLanguageApplication(_lang);
                        synoptic.LoadConfiguration(reader);
                        synoptic.Compile();
                        synoptic.SendDeviceWriteEv += new RalneVo.Synoptic.v2.SynopticCtrl.SendDeviceWriteDel(SendDeviceWrite);
                        synoptic.SendAxisAbsoluteEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisAbsoluteDel(synoptic_SendAxisAbsoluteEv);
                        synoptic.SendAxisFreeEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisCommandDel(synoptic_SendAxisFreeEv);
                        synoptic.SendAxisJogNegEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisSetValueDel(synoptic_SendAxisJogNegEv);
                        synoptic.SendAxisJogPosEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisSetValueDel(synoptic_SendAxisJogPosEv);
                        synoptic.SendAxisNormalEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisCommandDel(synoptic_SendAxisNormalEv);
                        synoptic.SendAxisSetValueEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisSetValueDel(synoptic_SendAxisSetValueEv);
                        synoptic.SendAxisStepEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisAbsoluteDel(synoptic_SendAxisStepEv);
                        synoptic.SendAxisStopEv += new RalneVo.Synoptic.v2.AxisControl.SendAxisCommandDel(synoptic_SendAxisStopEv);
                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "OvenSynoptic")
                    {
                        mainCtrl.SetXmlNodeNameToOvenSynoptic = "OvenSynoptic";
                        mainCtrl.SetMessagesToOvenSynoptic = _langCust;
                        mainCtrl.SetCustomMessagesToOvenSynoptic = _lang;
                        // The oven synoptic inside mainCtrl reads its section through the reader
                        // passed by reference.
                        mainCtrl.ReadConfigurationOvenSynoptic(ref reader);
                        mainCtrl.CompileOvenSynoptic();
                        mainCtrl.CreateEventForOvenSynoptic.SendDeviceWriteEv += new RalneVo.Synoptic.v2.SynopticCtrl.SendDeviceWriteDel(SendDeviceWrite);
                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "DiagnosticCtrl")	// DIAGNOSTIC FIRST
                    {
                        // Diagnostic and parameter panels follow the same sequence as the
                        // synoptic. All of them send device writes through one shared handler.
                        ioCtrl.DiagnosticCtrl.NodeXMLName = "DiagnosticCtrl";
                        ioCtrl.DiagnosticCtrl.SetLanguageCustom(_langCust);
                        ioCtrl.DiagnosticCtrl.SetLanguageApplication(_lang);
                        ioCtrl.DiagnosticCtrl.LoadConfiguration(reader);
                        ioCtrl.DiagnosticCtrl.Compile();
                        ioCtrl.DiagnosticCtrl.SendDeviceWriteEv += new RalneVo.Synoptic.v2.DiagnosticCtrl.SendDeviceWriteDel(SendDeviceWrite);
                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "DiagnosticCtrl2")	// DIAGNOSTIC SECOND
                    {
                        ioCtrl.DiagnosticCtrl2.NodeXMLName = "DiagnosticCtrl2";
                        ioCtrl.DiagnosticCtrl2.SetLanguageCustom(_langCust);
                        ioCtrl.DiagnosticCtrl2.SetLanguageApplication(_lang);
                        ioCtrl.DiagnosticCtrl2.LoadConfiguration(reader);
                        ioCtrl.DiagnosticCtrl2.Compile();
                        ioCtrl.DiagnosticCtrl2.SendDeviceWriteEv += new RalneVo.Synoptic.v2.DiagnosticCtrl.SendDeviceWriteDel(SendDeviceWrite);

                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "ParameterCtrl1")	// PARAMETERS FIRST
                    {
                        parametersCtrl.OffsetCtrl.NodeXMLName = "ParameterCtrl1";
                        parametersCtrl.OffsetCtrl.SetLanguageCustom(_langCust);
                        parametersCtrl.OffsetCtrl.SetLanguageApplication(_lang);
                        parametersCtrl.OffsetCtrl.LoadConfiguration(reader);
                        parametersCtrl.OffsetCtrl.Compile();
                        parametersCtrl.OffsetCtrl.SendDeviceWriteEv += new RalneVo.Synoptic.v2.DiagnosticCtrl.SendDeviceWriteDel(SendDeviceWrite);

                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "ParameterCtrl2")	// PARAMETERS SECOND
                    {
                        parametersCtrl.OffsetCtrl2.NodeXMLName = "ParameterCtrl2";
                        parametersCtrl.OffsetCtrl2.SetLanguageCustom(_langCust);
                        parametersCtrl.OffsetCtrl2.SetLanguageApplication(_lang);
                        parametersCtrl.OffsetCtrl2.LoadConfiguration(reader);
                        parametersCtrl.OffsetCtrl2.Compile();
                        parametersCtrl.OffsetCtrl2.SendDeviceWriteEv += new RalneVo.Synoptic.v2.DiagnosticCtrl.SendDeviceWriteDel(SendDeviceWrite);
                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "ParameterCtrl3")	// PARAMETERS THIRD
                    {
                        parametersCtrl.OffsetCtrl3.NodeXMLName = "ParameterCtrl3";
                        parametersCtrl.OffsetCtrl3.SetLanguageCustom(_langCust);
                        parametersCtrl.OffsetCtrl3.SetLanguageApplication(_lang);
                        parametersCtrl.OffsetCtrl3.LoadConfiguration(reader);
                        parametersCtrl.OffsetCtrl3.Compile();
                        parametersCtrl.OffsetCtrl3.SendDeviceWriteEv += new RalneVo.Synoptic.v2.DiagnosticCtrl.SendDeviceWriteDel(SendDeviceWrite);
                    }
                }
                // The reader is closed on success here and in the catch block on failure.
                reader.Close();
            }
            catch (Exception er)
            {
                reader.Close();
                MessageBox.Show("Error load XML file " + er.Message, "XML Configuration Error");
                return (false);
            }
            return (true);

        }
        #endregion
        /// <summary>
        /// Makes exactly one of the seven panels visible: the one passed in, or none if it is
        /// another control. It records the selection and then refreshes the file buttons.
        /// _execInterface changes only for mainCtrl and cameraCtrl, so showing the editor, I/O or
        /// synoptic keeps board requests going to the last home panel.
        /// </summary>
        private void SelectVisibleCTRL(Control ctrl)
        {
            editorCtrl.Visible = (ctrl == editorCtrl);
            ioCtrl.Visible = (ctrl == ioCtrl);
            synoptic.Visible = (ctrl == synoptic);
            mainCtrl.Visible = (ctrl == mainCtrl);
            parametersCtrl.Visible = (ctrl == parametersCtrl);
            optionCtrl.Visible = (ctrl == optionCtrl);
            cameraCtrl.Visible = (ctrl == cameraCtrl);

            _selectedCtrl = ctrl;

            if (ctrl == cameraCtrl)
            {
                _execInterface = cameraCtrl; 
            }
            if (ctrl == mainCtrl)
            {
                _execInterface = mainCtrl;
            }
            UpdateButtonState();
        }

        #region Camera

        /// <summary>
        /// The camera's photo results are forwarded to the board as OK or not-OK messages.
        /// </summary>
        private void externalCtrl_PhotoAfterExecuted()
        {
            _ipcManager.SendPhotoAfterOK();
        }

        private void externalCtrl_PhotoNotExecuted()
        {
            _ipcManager.SendPhotoNONOK();
        }

        /// <summary>
        /// mainCtrl's camera button switches between the camera page and the main page. It does not
        /// change the saved home page or the pressed tab.
        /// </summary>
        void externalCtrl_ViewCameraCtrl(Boolean view)
        {
            if (view)
                SelectVisibleCTRL(cameraCtrl);
            else
                SelectVisibleCTRL(mainCtrl);
        }


        #endregion

        /// <summary>
        /// I/O, parameters, synoptic and camera pages disable all five file buttons. The main and
        /// editor pages decide the enablement themselves. optionCtrl matches no branch, so the
        /// buttons keep their previous state.
        /// </summary>
        private void UpdateButtonState()
        {
            if (_selectedCtrl == ioCtrl || _selectedCtrl == parametersCtrl || _selectedCtrl == synoptic || _selectedCtrl == cameraCtrl)
            {
                btnNew.Enabled = false;
                btnSave.Enabled = false;
                btnSaveAs.Enabled = false;
                btnOpen.Enabled = false;
                BtnDelete.Enabled = false;
            }
            else if (_selectedCtrl == mainCtrl)
                mainCtrl.UpdateButtonState(btnNew, btnOpen, btnSave, btnSaveAs, BtnDelete);
            else if (_selectedCtrl == editorCtrl)
                editorCtrl.UpdateButtonState(btnNew, btnOpen, btnSave, btnSaveAs, BtnDelete);
        }
        #region Offsets

        /// <summary>
        /// Shared by every synoptic, diagnostic and parameter panel. It forwards the device index
        /// and value to the board with the third argument set to true.
        /// </summary>
        private void SendDeviceWrite(Int32 index, double value)
        {
            _ipcManager.SendDeviceWrite(index, value, true);
        }
        #endregion
        #endregion

        #region Private gui methods
        /// <summary>
        /// Leaves exactly one navigation button pressed. picTpa_MouseDown clears all of them
        /// instead, to show the options page.
        /// </summary>
        private void SetSelectedTab(ImageBtn btn)
        {
            btnOffsets.IsStateButton = true;
            btnMain.IsStateButton = true;
            btnAxis.IsStateButton = true;
            btnEditor.IsStateButton = true;
            btnIO.IsStateButton = true;

            btnMain.IsPressed = (btn == btnMain);
            btnAxis.IsPressed = (btn == btnAxis);
            btnIO.IsPressed = (btn == btnIO);
            btnEditor.IsPressed = (btn == btnEditor);
            btnOffsets.IsPressed = (btn == btnOffsets);

            btnOffsets.Refresh();
        }

        /// <summary>
        /// Locking and unlocking act on whichever panel is _execInterface at the moment of the
        /// call.
        /// </summary>
        private void LockForStart()
        {
            _execInterface.LockForStart();
        }

        private void UnLockFromStart()
        {
            _execInterface.UnockFromStart();
        }

        #endregion

        #region Synoptic event management
        void synoptic_SendAxisStopEv(Int32 nRow)
        {
            _ipcManager.SendAxisStop(nRow);
        }

        /// <summary>
        /// The velocity is narrowed to float for IpcComm, while the position stays double. The jog
        /// and absolute handlers below do the same.
        /// </summary>
        void synoptic_SendAxisStepEv(Int32 nRow, double vel, double pos)
        {
            _ipcManager.SendAxisStep(nRow, (float)vel, pos);
        }

        void synoptic_SendAxisSetValueEv(Int32 nRow, double value)
        {
            _ipcManager.SendAxisSetValue(nRow, value);
        }

        void synoptic_SendAxisNormalEv(Int32 nRow)
        {
            _ipcManager.SendAxisNormal(nRow);
        }

        void synoptic_SendAxisJogPosEv(Int32 nRow, double vel)
        {
            _ipcManager.SendAxisJogPos(nRow, (float)vel);
        }

        void synoptic_SendAxisJogNegEv(Int32 nRow, double vel)
        {
            _ipcManager.SendAxisJogNeg(nRow, (float)vel);
        }

        void synoptic_SendAxisFreeEv(Int32 nRow)
        {
            _ipcManager.SendAxisFree(nRow);
        }

        void synoptic_SendAxisAbsoluteEv(Int32 nRow, double vel, double pos)
        {
            _ipcManager.SendAxisAbsolute(nRow, (float)vel, pos);
        }
        #endregion

        #region Password event
        /// <summary>
        /// Raised by the password manager after Login. The level reaches the GUI only through
        /// SetPasswordLevel.
        /// </summary>
        void _pswManager_SendPassword(Int16 passwordLevel)
        {
            SetPasswordLevel(passwordLevel);
        }
        #endregion

        #region IPC Event management

        /// <summary>
        /// The synoptic always receives the axis array. cameraCtrl draws the plot only when its
        /// program was compiled from the camera system and the camera is enabled. It receives the
        /// axis limits on every update, whatever that setting.
        /// </summary>
        void _ipcManager_UpdateAxisEv(RalneVo.Synoptic.v2.SingleStateAx[] values)
        {
            synoptic.UpdateAxisStatus(ref values);

            if (cameraCtrl.CompiledFromCameraSystem && NonVolatileData.CameraSystemEnabled)
            {
                cameraCtrl.DrawPlot(values);
            }

            cameraCtrl.SetAxisLimits(values);
        }

        /// <summary>
        /// The same array goes to each panel in turn. Because it is passed by ref, each later panel
        /// gets whatever array reference the previous one left. cameraCtrl receives it last, by
        /// value.
        /// </summary>
        void _ipcManager_UpdateDevicesEv(Double[] values)
        {
            ioCtrl.DiagnosticCtrl.UpdateDeviceStatus(ref values);
            ioCtrl.DiagnosticCtrl2.UpdateDeviceStatus(ref values);
            synoptic.UpdateDeviceStatus(ref values);
            parametersCtrl.OffsetCtrl.UpdateDeviceStatus(ref values);
            parametersCtrl.OffsetCtrl2.UpdateDeviceStatus(ref values);
            parametersCtrl.OffsetCtrl3.UpdateDeviceStatus(ref values);
            mainCtrl.UpdateDeviceStatusOvenSynoptic(ref values);

            cameraCtrl.ManageIntrestingSignals(values);
        }

        #endregion

        #region Events handlers

        /// <summary>
        /// Records the press time for the long-press check in btnMain_MouseUp, then highlights only
        /// the Home label.
        /// </summary>
        private void btnMain_MouseDown(object sender, MouseEventArgs e)
        {
            _longPressTimer = DateTime.Now;

            lblEditorName.BackColor = Color.Transparent;
            lblFunctionName.BackColor = Color.Transparent;
            lblIOName.BackColor = Color.Transparent;
            lblParametersName.BackColor = Color.Transparent;
            _keyboard.Text = _lang.GetMessage("password");

            lblMainName.BackColor = Color.FromArgb(226, 238, 255);
            lblMainName.Refresh();
        }

        /// <summary>
        /// Same highlighting pattern as btnMain: clear the other labels, then colour this tab's
        /// label.
        /// </summary>
        private void btnEditor_MouseDown(object sender, MouseEventArgs e)
        {
            lblFunctionName.BackColor = Color.Transparent;
            lblIOName.BackColor = Color.Transparent;
            lblMainName.BackColor = Color.Transparent;
            lblParametersName.BackColor = Color.Transparent;

            lblEditorName.BackColor = Color.FromArgb(226, 238, 255);
            lblEditorName.Refresh();
        }

        private void btnAxis_MouseDown(object sender, MouseEventArgs e)
        {
            lblEditorName.BackColor = Color.Transparent;
            lblIOName.BackColor = Color.Transparent;
            lblMainName.BackColor = Color.Transparent;
            lblParametersName.BackColor = Color.Transparent;

            lblFunctionName.BackColor = Color.FromArgb(226, 238, 255);
            lblFunctionName.Refresh();
        }

        private void btnIO_MouseDown(object sender, MouseEventArgs e)
        {
            lblEditorName.BackColor = Color.Transparent;
            lblFunctionName.BackColor = Color.Transparent;
            lblMainName.BackColor = Color.Transparent;
            lblParametersName.BackColor = Color.Transparent;

            lblIOName.BackColor = Color.FromArgb(226, 238, 255);
            lblIOName.Refresh();
        }

        private void btnOffsets_MouseDown(object sender, MouseEventArgs e)
        {
            lblEditorName.BackColor = Color.Transparent;
            lblFunctionName.BackColor = Color.Transparent;
            lblIOName.BackColor = Color.Transparent;
            lblMainName.BackColor = Color.Transparent;

            lblParametersName.BackColor = Color.FromArgb(226, 238, 255);
            lblParametersName.Refresh();
        }

        /// <summary>
        /// A press held longer than 3 seconds, with the camera enabled, switches the home page and
        /// saves it. For example, pressing at 10:00:00 and releasing at 10:00:04 gives 4 &gt; 3, so
        /// it switches; exactly 3 seconds does not. A short press just opens the current home page.
        /// </summary>
        private void btnMain_MouseUp(object sender, MouseEventArgs e)
        {
            if ((DateTime.Now - _longPressTimer).TotalSeconds > 3 && NonVolatileData.CameraSystemEnabled)
            {
                if (_ctrlToOpen == mainCtrl)
                {
                    _ctrlToOpen = cameraCtrl;
                    NonVolatileData.LastHomePage = "camera";
                }
                else
                {
                    _ctrlToOpen = mainCtrl;
                    NonVolatileData.LastHomePage = "main";
                }
            }

            SelectVisibleCTRL(_ctrlToOpen);
            SetSelectedTab(btnMain);
        }

        private void btnAxis_MouseUp(object sender, MouseEventArgs e)
        {
            // Resets the synoptic background image each time its tab opens.
            synoptic.BackgroundImage = Properties.Resources.BG_Sinoptic;
            SelectVisibleCTRL(synoptic);
            SetSelectedTab(btnAxis);
        }

        private void btnIO_MouseUp(object sender, MouseEventArgs e)
        {
            SelectVisibleCTRL(ioCtrl);
            SetSelectedTab(btnIO);
        }

        private void btnEditor_MouseUp(object sender, MouseEventArgs e)
        {
            SelectVisibleCTRL(editorCtrl);
            SetSelectedTab(btnEditor);
        }

        private void btnOffsets_MouseUp(object sender, MouseEventArgs e)
        {
            SelectVisibleCTRL(parametersCtrl);
            SetSelectedTab(btnOffsets);
        }

        /// <summary>
        /// Shows the options page with no tab pressed and no label highlighted.
        /// </summary>
        private void picTpa_MouseDown(object sender, MouseEventArgs e)
        {
            lblEditorName.BackColor = Color.Transparent;
            lblIOName.BackColor = Color.Transparent;
            lblMainName.BackColor = Color.Transparent;
            lblParametersName.BackColor = Color.Transparent;
            lblFunctionName.BackColor = Color.Transparent;

            SelectVisibleCTRL(optionCtrl);
            btnMain.IsPressed = false;
            btnAxis.IsPressed = false;
            btnIO.IsPressed = false;
            btnEditor.IsPressed = false;
            btnOffsets.IsPressed = false;
            btnOffsets.Refresh();
        }

        /// <summary>
        /// Shows the pressed image, then opens the language dialog preset with the [File] Language
        /// entry ("com" when absent). OK writes the new choice back to the ini. Labels already
        /// shown are not re-translated here.
        /// </summary>
        private void btnLang_MouseDown(object sender, MouseEventArgs e)
        {
            PressedManagement(btnLang, 7);
            _selectLang.Language = TpaIni.GetIniStringInSection("File", "Language", "com");
            _selectLang.Text = _lang.GetMessage("browser_title");
            if (_selectLang.ShowDialog() == DialogResult.OK)
            {
                TpaIni.PutIniStringInSection("File", "Language", _selectLang.Language);
            }
        }

        /// <summary>
        /// Passes the typed value to the password manager. Any resulting level change comes back
        /// through _pswManager_SendPassword.
        /// </summary>
        private void btnPsw_MouseDown(object sender, MouseEventArgs e)
        {
            PressedManagement(btnPsw, 6);
            _keyboard.Text = _lang.GetMessage("password");
            if (_keyboard.ShowDialog() == DialogResult.OK)
            {
                _pswManager.Login(_keyboard.Valore);
            }
        }

        /// <summary>
        /// Save follows the modified flag, while SaveAs and Delete need at least one row. For
        /// example, modified = false with 3 rows leaves Save off and SaveAs and Delete on. New and
        /// Open are not changed.
        /// </summary>
        private void ctrl_UpdateButtonsStateEv(bool modified, int rowCount)
        {
            btnSave.Enabled = modified;
            btnSaveAs.Enabled = rowCount > 0;
            BtnDelete.Enabled = rowCount > 0;
        }

        #endregion

        #region NEW
        #region MAIN
        /// <summary>
        /// Shows the editor tab before asking it to open the file, so the loaded program appears on
        /// the visible panel.
        /// </summary>
        private void mainCtrl_OpenProgramInEditorEv(String pathfile)
        {
            lblFunctionName.BackColor = Color.Transparent;
            lblIOName.BackColor = Color.Transparent;
            lblMainName.BackColor = Color.Transparent;
            lblParametersName.BackColor = Color.Transparent;

            lblEditorName.BackColor = Color.FromArgb(226, 238, 255);
            lblEditorName.Refresh();

            SelectVisibleCTRL(editorCtrl);
            SetSelectedTab(btnEditor);
            editorCtrl.OpenManagement(pathfile);
        }

        /// <summary>
        /// Sends the single-program start to the board with the line the panel reports.
        /// </summary>
        private void mainCtrl_StartSingleProgramEv(int line)
        {
            _ipcManager.SendExeStart(line);
        }
        #endregion

        #region Common
        /// <summary>
        /// Each file button shows its pressed image, then acts only if mainCtrl or editorCtrl is
        /// the selected panel.
        /// </summary>
        private void btnNew_MouseDown(object sender, MouseEventArgs e)
        {
            PressedManagement(btnNew, 1);
            if (_selectedCtrl == mainCtrl)
                mainCtrl.NewManagement();
            else if (_selectedCtrl == editorCtrl)
                editorCtrl.NewManagement();
        }

        private void btnOpen_MouseDown(object sender, MouseEventArgs e)
        {
            PressedManagement(btnOpen, 2);
            if (_selectedCtrl == mainCtrl)
                mainCtrl.OpenManagement();
            else if (_selectedCtrl == editorCtrl)
                editorCtrl.OpenManagement();
        }

        private void btnSave_MouseDown(object sender, MouseEventArgs e)
        {
            PressedManagement(btnSave, 3);
            if (_selectedCtrl == mainCtrl)
                mainCtrl.SaveFileManagement();
            else if (_selectedCtrl == editorCtrl)
                editorCtrl.SaveFileManagement();
        }

        private void btnSaveAs_MouseDown(object sender, MouseEventArgs e)
        {
            PressedManagement(btnSaveAs, 4);
            if (_selectedCtrl == mainCtrl)
                mainCtrl.SaveFileAsManagement();
            else if (_selectedCtrl == editorCtrl)
                editorCtrl.SaveFileAsManagement();
        }

        private void BtnDelete_MouseDown(object sender, MouseEventArgs e)
        {
            PressedManagement(BtnDelete, 5);
            if (_selectedCtrl == mainCtrl)
                mainCtrl.DeleteManagement();
            else if (_selectedCtrl == editorCtrl)
                editorCtrl.DeleteManagement();
        }

        /// <summary>
        /// btnRef selects the image pair: 1 New, 2 Open, 3 Save, 4 SaveAs, 5 Cancel (used by
        /// Delete), 6 password, 7 browser. Any other value leaves the image unchanged. Every call
        /// creates its own Windows Forms timer, whose Tick runs on the UI thread. After 1500 ms the
        /// timer restores the normal image and stops, so two quick presses each restore after their
        /// own 1.5 seconds.
        /// </summary>
        private void PressedManagement(ImageBtn btn, int btnRef)
        {
            switch (btnRef)
            {
                case 1: btn.BackgroundImage = Properties.Resources.New_64x64_Pressed; break;
                case 2: btn.BackgroundImage = Properties.Resources.Open_64x64_Pressed; break;
                case 3: btn.BackgroundImage = Properties.Resources.Save_64x64_Pressed; break;
                case 4: btn.BackgroundImage = Properties.Resources.SaveAs_64x64_Pressed; break;
                case 6: btn.BackgroundImage = Properties.Resources.password_Pressed; break;
                case 5: btn.BackgroundImage = Properties.Resources.Cancel_64x64_Pressed; break;
                case 7: btn.BackgroundImage = Properties.Resources.browser_Pressed; break;
            }

            System.Windows.Forms.Timer btnPressed = new System.Windows.Forms.Timer();
            btnPressed.Interval = 1500;
            btnPressed.Start();
            btnPressed.Tick += delegate(System.Object o, EventArgs ea)
            {
                switch (btnRef)
                {
                    case 1: btn.BackgroundImage = Properties.Resources.New_64x64; break;
                    case 2: btn.BackgroundImage = Properties.Resources.Open_64x64; break;
                    case 3: btn.BackgroundImage = Properties.Resources.Save_64x64; break;
                    case 4: btn.BackgroundImage = Properties.Resources.SaveAs_64x64; break;
                    case 6: btn.BackgroundImage = Properties.Resources.password; break;
                    case 5: btn.BackgroundImage = Properties.Resources.Cancel_64x64; break;
                    case 7: btn.BackgroundImage = Properties.Resources.browser; break;
                }

                btnPressed.Stop();
            };
        }

        #endregion

        #region General buttons
        /// <summary>
        /// Sends the start request. With Shift and Ctrl both held, it also runs a
        /// TrueShapeOptimizer test built from SensorProtection.xml in the system directory.
        /// </summary>
        private void btnStart_MouseDown(object sender, MouseEventArgs e)
        {
            _ipcManager.SendExeStart();

            if ((Control.ModifierKeys & Keys.Shift) != 0 && ((Control.ModifierKeys & Keys.Control) != 0))
            {
                TrueShapeOptimizer tso = new TrueShapeOptimizer(TpaIni.GetDirSystem() + "SensorProtection.xml");
                tso.Test();
            }
        }

        private void btnHold_MouseDown(object sender, MouseEventArgs e)
        {
            _ipcManager.SendHold();
        }

        private void btnEnd_MouseDown(object sender, MouseEventArgs e)
        {
            _ipcManager.SendEnd();
        }

        private void btnSetP_MouseDown(object sender, MouseEventArgs e)
        {
            _ipcManager.SendSetpoint();
        }

        /// <summary>
        /// Tells the board that this client is closing.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _ipcManager.SendBoardClose();
        }
        #endregion
        #endregion

        #region IPC Commands management
        /// <summary>
        /// From here on, SetPasswordLevel applies level changes instead of dropping them.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Activate();
            _loaded = true;
        }

        private void btnAbout_MouseDown(object sender, MouseEventArgs e)
        {
            RalneVo.SplashAbout.v2.About.Show(this.Icon);
        }

        /// <summary>
        /// Raised by cameraCtrl when an image is ready. It sends the start request, then tests the
        /// camera's matrix and X/Y positions with a new TrueShapeOptimizer.
        /// </summary>
        void Camera_ProcessDataImage()
        {
            _ipcManager.SendExeStart();

            TrueShapeOptimizer tso = new TrueShapeOptimizer(TpaIni.GetDirSystem() + "SensorProtection.xml");
            tso.TestImage(cameraCtrl.Matrix, cameraCtrl.XPositions, cameraCtrl.YPositions);
        }

        internal delegate void ProcessCommandDel(Int32 command, string[] cmd1, string[] cmd2);

        /// <summary>
        /// In debug mode it first appends three lines. The first is the short date, short time, "]"
        /// and the command name; each parameter line ends every item with a comma, so cmd1
        /// {"a","b"} gives "&gt;&gt;param1&lt;&lt; a,b,". The switch then dispatches the command.
        /// Any command not listed, and BOARD_CHANGE, is ignored. Text that does not parse throws
        /// out of this method.
        /// </summary>
        internal void ProcessCommandFun(Int32 command, string[] cmd1, string[] cmd2)
        {
            if (Debug)
            {
                using (StreamWriter sw = new StreamWriter(_debugFilename, true))
                {
                    string log = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "]";
                    sw.WriteLine(log + " <<TS<<  " + IpcComm.GetNameCommand(command));
                    log = ">>param1<< ";
                    foreach (string p in cmd1)
                        log += (p + ",");
                    sw.WriteLine(log);

                    log = ">>param2<< ";
                    foreach (string p in cmd2)
                        log += (p + ",");
                    sw.WriteLine(log);
                    sw.Close();
                }
            }

            switch (command)
            {
                case IpcComm.BOARD_NOTHING:
                    SendMachineInNothing();
                    break;

                case IpcComm.BOARD_HOLD:
                    SendMachineInHold();
                    break;

                case IpcComm.BOARD_START:
                    SendMachineInStart();
                    break;

                case IpcComm.BOARD_SETPOINT:
                    SendMachineInSetPoint();
                    break;

                case IpcComm.BOARD_CHANGE:
                    break;

                case IpcComm.BOARD_END:
                case IpcComm.BOARD_END_100:
                    SendMachineInEndBegin();
                    break;

                case IpcComm.GET_LIST_ROW:
                    // The board's row numbers start at 1 and are made 0-based here, so row 1
                    // becomes index 0. The mask, execution and compile cases do the same, but
                    // GET_PROG_FRAME passes its numbers unchanged.
                    RequestListRowInfo(Int32.Parse(cmd2[0]) - 1);
                    break;

                case IpcComm.GET_MASK_INFO:
                    RequestMaskInternalPiece(Int32.Parse(cmd2[0]) - 1);
                    break;

                case IpcComm.GET_PROG_FRAME:
                    SendProgramFrame(Int32.Parse(cmd2[0]), Int32.Parse(cmd2[1]));
                    break;

                case IpcComm.GET_EXE:
                    UpdateExecuted(Int32.Parse(cmd2[0]) - 1, Int32.Parse(cmd2[1]));
                    break;

                case IpcComm.GET_EXE_ROW:
                    SetExecutionRow(Int32.Parse(cmd2[0]) - 1);
                    break;

                case IpcComm.GET_COMPILE:
                    // Only an exact third parameter "back" selects the back side. With two
                    // parameters, the front side is used.
                    bool backSide = (cmd2.Length > 2 && cmd2[2] == "back");
                    Compile(Int32.Parse(cmd2[0]) - 1, Int32.Parse(cmd2[1]), backSide);
                    break;

                case IpcComm.GET_LASER_READ:
                    mainCtrl.TrueShapeOptimizer.LaserRead = Int32.Parse(cmd2[0]);
                    break;

                case IpcComm.GET_SCAN_DIM:
                    SetScannerPieceDImension(Double.Parse(cmd2[0]), Double.Parse(cmd2[1]));
                    break;

                case IpcComm.GET_CS_TAKE_PH1:
                    cameraCtrl.TakeBeforePhoto();
                    break;

                case IpcComm.GET_CS_TAKE_PH2:
                    cameraCtrl.TakeAfterPhoto(Int32.Parse(cmd2[0]));
                    break;

                case IpcComm.GET_CS_SIM_FLIP:
                    cameraCtrl.FlipSimulationGrap();
                    break;

                case IpcComm.GET_AXIS_A_LIMITS:
                    // Each limit is negated and shifted by 270. For example, "30" becomes 240 and
                    // "-90" becomes 360. These are static members on the TrueShapeOptimizer type,
                    // so every instance sees the new values.
                    TrueShapeOptimizer.AxisA_MachinePosLim = (-Double.Parse(cmd2[0]) + 270);
                    TrueShapeOptimizer.AxisA_MachineNegLim = (-Double.Parse(cmd2[1]) + 270);
                    break;

                case IpcComm.GET_CS_X_ORIGIN:
                    cameraCtrl.MachineXOrigin = Double.Parse(cmd2[0]);
                    break;
            }
        }

        /// <summary>
        /// Marks Start pressed, disables SetPoint and releases Hold. Only SendMachineInNothing
        /// re-enables SetPoint.
        /// </summary>
        internal void SendMachineInStart()
        {
            _machineState = MachineState.Start;

            btnStart.IsPressed = true;
            btnStart.Refresh();

            btnSetP.Enabled = false;
            btnHold.IsPressed = false;
        }

        /// <summary>
        /// Marks SetPoint pressed and disables Start until SendMachineInNothing.
        /// </summary>
        internal void SendMachineInSetPoint()
        {
            _machineState = MachineState.SetPoint;
            btnSetP.IsPressed = true;
            btnStart.Enabled = false;
        }

        internal void SendMachineInHold()
        {
            _machineState = MachineState.Hold;
            btnHold.IsPressed = true;
        }

        /// <summary>
        /// Marks End pressed and clears the execution row. The panel stays locked until
        /// SendMachineInNothing.
        /// </summary>
        internal void SendMachineInEndBegin()
        {
            _machineState = MachineState.End;
            btnEnd.IsPressed = true;
            _execInterface.ResetExeRow();
        }

        /// <summary>
        /// Resets the machine to idle. All four execution buttons are released and re-enabled, the
        /// execution row is cleared, and the locked panel is unlocked.
        /// </summary>
        internal void SendMachineInNothing()
        {
            _machineState = MachineState.End;
            btnStart.IsPressed = false;
            btnHold.IsPressed = false;
            btnEnd.IsPressed = false;
            btnSetP.IsPressed = false;
            btnSetP.Enabled = true;
            btnStart.Enabled = true;
            _execInterface.ResetExeRow();
            UnLockFromStart();
        }

        /// <summary>
        /// _execInterface fills the ten out values for the row, and they are sent to the board in
        /// the same order.
        /// </summary>
        internal void RequestListRowInfo(Int32 nLine)
        {

            Int32 type;
            Int32 internalId;
            Int32 maxId;
            Int32 strips;
            Double len;
            Double depth;
            Double x;
            Double y;
            Double ang;
            Int32 patternId;
            _execInterface.RequestListRowInfo(nLine, out type, out internalId, out maxId, out strips, out len,
                                                out depth, out x, out y, out ang, out patternId);
            _ipcManager.SenListRowInfo(type, internalId, maxId, strips, len, depth, x, y, ang, patternId);
        }

        /// <summary>
        /// The true-shape path compiles the chosen side on _execInterface. On success it sends the
        /// maximum id and locks the panel; on failure it sends CommandFailed and stays unlocked.
        /// The other path always compiles on mainCtrl with idPiece, ignores backSide, then replies
        /// with maxId, length and depth, leaving the other fields 0, and locks the panel.
        /// </summary>
        internal void Compile(Int32 line, Int32 idPiece, Boolean backSide)
        {
            _isActualProgramTrueShape = _execInterface.IsTrueShape(line);

            if (_isActualProgramTrueShape)
            {
                Int32 maxId;
                if (_execInterface.CompileTrueShape(line, backSide, out maxId))
                {
                    _ipcManager.SendTSCompilationOK(maxId);
                    LockForStart();
                }
                else
                    _ipcManager.SendCommandFailed();
                return;
            }

            Int32 maxIdNoTS;
            Double machineLenghtNoTS;
            Double machineDepthNoTS;

            mainCtrl.Compile(line, idPiece, out maxIdNoTS, out machineLenghtNoTS, out machineDepthNoTS);
            _ipcManager.SenListRowInfo(0, 0, maxIdNoTS, 0, machineLenghtNoTS, machineDepthNoTS, 0, 0, 0, 0);
            LockForStart();
        }

        internal void RequestMaskInternalPiece(Int32 nLine)
        {

            Int32 nMask;
            Int32 nInternalMaskId;
            _execInterface.RequestMaskInternalPiece(nLine, out nMask, out nInternalMaskId);
            _ipcManager.SenListMaskInfo(nMask, nInternalMaskId);
        }

        /// <summary>
        /// For true-shape programs, the reply depends on which panel is _execInterface. cameraCtrl
        /// supplies its own optimizer. For other programs, side 1 asks for one side and any other
        /// value for the other, and the returned records are sent as a frame.
        /// </summary>
        internal void SendProgramFrame(Int32 side, Int32 frameId)
        {
            if (_isActualProgramTrueShape)
            {
                if (_execInterface == mainCtrl)
                {
                    _ipcManager.SendTrueShapeProgramFrame(frameId);
                }
                if (_execInterface == cameraCtrl)
                {
                    _ipcManager.SendTrueShapeProgramFrame(frameId, cameraCtrl.TrueShapeOptimizer);
                }
            }
            else
            {
                List<PaintRecord> pr = _execInterface.RequestProgramFrame(side == 1, frameId);

                _ipcManager.SendFrame(pr);
            }
        }

        internal void UpdateExecuted(Int32 index, Int32 newExe)
        {
            _execInterface.UpdateExecuted(index, newExe);
        }

        internal void SetExecutionRow(Int32 index)
        {
            _execInterface.SetExecutionRow(index);
        }

        /// <summary>
        /// The interface receives width first. For cmd2 {"400","250"}, height is 400 and width is
        /// 250, so it gets (250, 400).
        /// </summary>
        internal void SetScannerPieceDImension(double height, double width)
        {
            _execInterface.SetScannerPieceDImension(width, height);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container for components. It is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up all of the occupied resources.
        /// </summary>
        /// <param name="disposing">Set true if the managed resources must be release</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true and it was created.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is the result of the Form Designer. DO NOT modify and use the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            RalneVo.ClassLibraries.TpaLanguage tpaLanguage1 = new RalneVo.ClassLibraries.TpaLanguage();
            RalneVo.ClassLibraries.TpaLanguage tpaLanguage2 = new RalneVo.ClassLibraries.TpaLanguage();
            RalneVo.ClassLibraries.TpaLanguage tpaLanguage3 = new RalneVo.ClassLibraries.TpaLanguage();
            RalneVo.ClassLibraries.TpaLanguage tpaLanguage4 = new RalneVo.ClassLibraries.TpaLanguage();
            RalneVo.ClassLibraries.TpaLanguage tpaLanguage5 = new RalneVo.ClassLibraries.TpaLanguage();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnAbout = new RalneVo.ClassLibraries.ImageBtn();
            this.imageBtn1 = new RalneVo.ClassLibraries.ImageBtn();
            this.BtnDelete = new RalneVo.ClassLibraries.ImageBtn();
            this.btnSaveAs = new RalneVo.ClassLibraries.ImageBtn();
            this.btnSave = new RalneVo.ClassLibraries.ImageBtn();
            this.btnOpen = new RalneVo.ClassLibraries.ImageBtn();
            this.btnNew = new RalneVo.ClassLibraries.ImageBtn();
            this.btnLang = new RalneVo.ClassLibraries.ImageBtn();
            this.btnPsw = new RalneVo.ClassLibraries.ImageBtn();
            this.btnHold = new RalneVo.ClassLibraries.ImageBtn();
            this.btnSetP = new RalneVo.ClassLibraries.ImageBtn();
            this.btnEnd = new RalneVo.ClassLibraries.ImageBtn();
            this.btnStart = new RalneVo.ClassLibraries.ImageBtn();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.lblIOName = new System.Windows.Forms.Label();
            this.lblParametersName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblFunctionName = new System.Windows.Forms.Label();
            this.lblEditorName = new System.Windows.Forms.Label();
            this.lblMainName = new System.Windows.Forms.Label();
            this.btnOffsets = new RalneVo.ClassLibraries.ImageBtn();
            this.btnEditor = new RalneVo.ClassLibraries.ImageBtn();
            this.btnIO = new RalneVo.ClassLibraries.ImageBtn();
            this.btnAxis = new RalneVo.ClassLibraries.ImageBtn();
            this.btnMain = new RalneVo.ClassLibraries.ImageBtn();
            this.ioCtrl = new RoboPaint.IOCtrl();
            this.mainCtrl = new RoboPaint.MainCtrl();
            this.synoptic = new RalneVo.Synoptic.v2.SynopticCtrl();
            this.editorCtrl = new RoboPaint.EditorCtrl();
            this.optionCtrl = new RoboPaint.OptionCtrl();
            this.cameraCtrl = new RoboPaint.CameraCtrl();
            this.parametersCtrl = new RoboPaint.ParametersCtrl();
            this.messagesBar = new RalneVo.Synoptic.v2.MessagesBarCTRL();
            this.picTpa = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTpa)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.btnAbout);
            this.panelEx1.Controls.Add(this.imageBtn1);
            this.panelEx1.Controls.Add(this.BtnDelete);
            this.panelEx1.Controls.Add(this.btnSaveAs);
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.btnOpen);
            this.panelEx1.Controls.Add(this.btnNew);
            this.panelEx1.Controls.Add(this.btnLang);
            this.panelEx1.Controls.Add(this.btnPsw);
            this.panelEx1.Controls.Add(this.btnHold);
            this.panelEx1.Controls.Add(this.btnSetP);
            this.panelEx1.Controls.Add(this.btnEnd);
            this.panelEx1.Controls.Add(this.btnStart);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1024, 83);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // btnAbout
            // 
            this.btnAbout.AutoSize = true;
            this.btnAbout.ImageDisable = global::RoboPaint.Properties.Resources.LogoPrinefen_64x64;
            this.btnAbout.ImageNormal = global::RoboPaint.Properties.Resources.LogoPrinefen_64x64;
            this.btnAbout.ImagePressed = global::RoboPaint.Properties.Resources.LogoPrinefen_64x64;
            this.btnAbout.IsPressed = false;
            this.btnAbout.IsStateButton = false;
            this.btnAbout.Location = new System.Drawing.Point(954, 9);
            this.btnAbout.LockPressed = false;
            this.btnAbout.Margin = new System.Windows.Forms.Padding(6);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(64, 64);
            this.btnAbout.TabIndex = 13;
            this.btnAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAbout_MouseDown);
            // 
            // imageBtn1
            // 
            this.imageBtn1.ImageDisable = global::RoboPaint.Properties.Resources.password;
            this.imageBtn1.ImageNormal = global::RoboPaint.Properties.Resources.password;
            this.imageBtn1.ImagePressed = global::RoboPaint.Properties.Resources.password;
            this.imageBtn1.IsPressed = false;
            this.imageBtn1.IsStateButton = false;
            this.imageBtn1.Location = new System.Drawing.Point(948, 9);
            this.imageBtn1.LockPressed = false;
            this.imageBtn1.Margin = new System.Windows.Forms.Padding(6);
            this.imageBtn1.Name = "imageBtn1";
            this.imageBtn1.Size = new System.Drawing.Size(64, 64);
            this.imageBtn1.TabIndex = 13;
            // 
            // BtnDelete
            // 
            this.BtnDelete.ImageDisable = ((System.Drawing.Image)(resources.GetObject("BtnDelete.ImageDisable")));
            this.BtnDelete.ImageNormal = ((System.Drawing.Image)(resources.GetObject("BtnDelete.ImageNormal")));
            this.BtnDelete.ImagePressed = ((System.Drawing.Image)(resources.GetObject("BtnDelete.ImagePressed")));
            this.BtnDelete.IsPressed = false;
            this.BtnDelete.IsStateButton = false;
            this.BtnDelete.Location = new System.Drawing.Point(307, 9);
            this.BtnDelete.LockPressed = false;
            this.BtnDelete.Margin = new System.Windows.Forms.Padding(6);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(64, 64);
            this.BtnDelete.TabIndex = 12;
            this.BtnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnDelete_MouseDown);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.ImageDisable = global::RoboPaint.Properties.Resources.SaveAs_64x64_dis;
            this.btnSaveAs.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.ImageNormal")));
            this.btnSaveAs.ImagePressed = global::RoboPaint.Properties.Resources.SaveAs_64x64;
            this.btnSaveAs.IsPressed = false;
            this.btnSaveAs.IsStateButton = false;
            this.btnSaveAs.Location = new System.Drawing.Point(231, 9);
            this.btnSaveAs.LockPressed = false;
            this.btnSaveAs.Margin = new System.Windows.Forms.Padding(6);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(64, 64);
            this.btnSaveAs.TabIndex = 11;
            this.btnSaveAs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSaveAs_MouseDown);
            // 
            // btnSave
            // 
            this.btnSave.ImageDisable = global::RoboPaint.Properties.Resources.Save_64x64_dis;
            this.btnSave.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageNormal")));
            this.btnSave.ImagePressed = global::RoboPaint.Properties.Resources.Save_64x64;
            this.btnSave.IsPressed = false;
            this.btnSave.IsStateButton = false;
            this.btnSave.Location = new System.Drawing.Point(155, 9);
            this.btnSave.LockPressed = false;
            this.btnSave.Margin = new System.Windows.Forms.Padding(6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 64);
            this.btnSave.TabIndex = 10;
            this.btnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSave_MouseDown);
            // 
            // btnOpen
            // 
            this.btnOpen.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnOpen.ImageDisable")));
            this.btnOpen.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen.ImageNormal")));
            this.btnOpen.ImagePressed = global::RoboPaint.Properties.Resources.Open_64x64;
            this.btnOpen.IsPressed = false;
            this.btnOpen.IsStateButton = false;
            this.btnOpen.Location = new System.Drawing.Point(79, 9);
            this.btnOpen.LockPressed = false;
            this.btnOpen.Margin = new System.Windows.Forms.Padding(6);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(64, 64);
            this.btnOpen.TabIndex = 9;
            this.btnOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOpen_MouseDown);
            // 
            // btnNew
            // 
            this.btnNew.ImageDisable = global::RoboPaint.Properties.Resources.New_64x64_dis;
            this.btnNew.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNew.ImageNormal")));
            this.btnNew.ImagePressed = global::RoboPaint.Properties.Resources.New_64x64;
            this.btnNew.IsPressed = false;
            this.btnNew.IsStateButton = false;
            this.btnNew.Location = new System.Drawing.Point(3, 9);
            this.btnNew.LockPressed = false;
            this.btnNew.Margin = new System.Windows.Forms.Padding(6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(64, 64);
            this.btnNew.TabIndex = 8;
            this.btnNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNew_MouseDown);
            // 
            // btnLang
            // 
            this.btnLang.ImageDisable = global::RoboPaint.Properties.Resources.browser;
            this.btnLang.ImageNormal = global::RoboPaint.Properties.Resources.browser;
            this.btnLang.ImagePressed = global::RoboPaint.Properties.Resources.browser;
            this.btnLang.IsPressed = false;
            this.btnLang.IsStateButton = false;
            this.btnLang.Location = new System.Drawing.Point(785, 4);
            this.btnLang.LockPressed = false;
            this.btnLang.Margin = new System.Windows.Forms.Padding(6);
            this.btnLang.Name = "btnLang";
            this.btnLang.Size = new System.Drawing.Size(64, 64);
            this.btnLang.TabIndex = 7;
            this.btnLang.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLang_MouseDown);
            // 
            // btnPsw
            // 
            this.btnPsw.ImageDisable = global::RoboPaint.Properties.Resources.password;
            this.btnPsw.ImageNormal = global::RoboPaint.Properties.Resources.password;
            this.btnPsw.ImagePressed = global::RoboPaint.Properties.Resources.password;
            this.btnPsw.IsPressed = false;
            this.btnPsw.IsStateButton = false;
            this.btnPsw.Location = new System.Drawing.Point(858, 9);
            this.btnPsw.LockPressed = false;
            this.btnPsw.Margin = new System.Windows.Forms.Padding(6);
            this.btnPsw.Name = "btnPsw";
            this.btnPsw.Size = new System.Drawing.Size(64, 64);
            this.btnPsw.TabIndex = 6;
            this.btnPsw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPsw_MouseDown);
            // 
            // btnHold
            // 
            this.btnHold.ImageDisable = global::RoboPaint.Properties.Resources.PlayerPause_64x64_dis;
            this.btnHold.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnHold.ImageNormal")));
            this.btnHold.ImagePressed = global::RoboPaint.Properties.Resources.PlayerPause_64x64_on;
            this.btnHold.IsPressed = false;
            this.btnHold.IsStateButton = true;
            this.btnHold.Location = new System.Drawing.Point(507, 9);
            this.btnHold.LockPressed = false;
            this.btnHold.Margin = new System.Windows.Forms.Padding(6);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(64, 64);
            this.btnHold.TabIndex = 5;
            this.btnHold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHold_MouseDown);
            // 
            // btnSetP
            // 
            this.btnSetP.ImageDisable = global::RoboPaint.Properties.Resources.SetPoint_64x64_dis;
            this.btnSetP.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSetP.ImageNormal")));
            this.btnSetP.ImagePressed = global::RoboPaint.Properties.Resources.SetPoint_64x64_on;
            this.btnSetP.IsPressed = false;
            this.btnSetP.IsStateButton = true;
            this.btnSetP.Location = new System.Drawing.Point(667, 9);
            this.btnSetP.LockPressed = false;
            this.btnSetP.Margin = new System.Windows.Forms.Padding(6);
            this.btnSetP.Name = "btnSetP";
            this.btnSetP.Size = new System.Drawing.Size(64, 64);
            this.btnSetP.TabIndex = 2;
            this.btnSetP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSetP_MouseDown);
            // 
            // btnEnd
            // 
            this.btnEnd.ImageDisable = global::RoboPaint.Properties.Resources.PlayerStop_64x64_dis;
            this.btnEnd.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnEnd.ImageNormal")));
            this.btnEnd.ImagePressed = global::RoboPaint.Properties.Resources.PlayerStop_64x64_on;
            this.btnEnd.IsPressed = false;
            this.btnEnd.IsStateButton = true;
            this.btnEnd.Location = new System.Drawing.Point(587, 9);
            this.btnEnd.LockPressed = false;
            this.btnEnd.Margin = new System.Windows.Forms.Padding(6);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(64, 64);
            this.btnEnd.TabIndex = 1;
            this.btnEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnEnd_MouseDown);
            // 
            // btnStart
            // 
            this.btnStart.ImageDisable = global::RoboPaint.Properties.Resources.PlayerStart_64x64_dis;
            this.btnStart.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageNormal")));
            this.btnStart.ImagePressed = global::RoboPaint.Properties.Resources.PlayerStart_64x64_on;
            this.btnStart.IsPressed = false;
            this.btnStart.IsStateButton = true;
            this.btnStart.Location = new System.Drawing.Point(427, 9);
            this.btnStart.LockPressed = false;
            this.btnStart.Margin = new System.Windows.Forms.Padding(6);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(64, 64);
            this.btnStart.TabIndex = 0;
            this.btnStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnStart_MouseDown);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(140)))), ((int)(((byte)(152)))));
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.lblIOName);
            this.panelEx2.Controls.Add(this.lblParametersName);
            this.panelEx2.Controls.Add(this.label4);
            this.panelEx2.Controls.Add(this.lblFunctionName);
            this.panelEx2.Controls.Add(this.lblEditorName);
            this.panelEx2.Controls.Add(this.lblMainName);
            this.panelEx2.Controls.Add(this.btnOffsets);
            this.panelEx2.Controls.Add(this.btnEditor);
            this.panelEx2.Controls.Add(this.btnIO);
            this.panelEx2.Controls.Add(this.btnAxis);
            this.panelEx2.Controls.Add(this.btnMain);
            this.panelEx2.Controls.Add(this.synoptic);
            this.panelEx2.Controls.Add(this.editorCtrl);
            this.panelEx2.Controls.Add(this.optionCtrl);
            this.panelEx2.Controls.Add(this.cameraCtrl);
            this.panelEx2.Controls.Add(this.parametersCtrl);
            this.panelEx2.Controls.Add(this.ioCtrl);
            this.panelEx2.Controls.Add(this.mainCtrl);
            this.panelEx2.Location = new System.Drawing.Point(0, 82);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1024, 541);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(140)))), ((int)(((byte)(152)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(140)))), ((int)(((byte)(152)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 1;
            // 
            // lblIOName
            // 
            this.lblIOName.AutoSize = true;
            this.lblIOName.BackColor = System.Drawing.Color.Transparent;
            this.lblIOName.Location = new System.Drawing.Point(18, 378);
            this.lblIOName.Name = "lblIOName";
            this.lblIOName.Size = new System.Drawing.Size(42, 13);
            this.lblIOName.TabIndex = 53;
            this.lblIOName.Text = "I/O Lng";
            // 
            // lblParametersName
            // 
            this.lblParametersName.AutoSize = true;
            this.lblParametersName.BackColor = System.Drawing.Color.Transparent;
            this.lblParametersName.Location = new System.Drawing.Point(12, 476);
            this.lblParametersName.Name = "lblParametersName";
            this.lblParametersName.Size = new System.Drawing.Size(84, 13);
            this.lblParametersName.TabIndex = 52;
            this.lblParametersName.Text = "Parameters Lng";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(29, 378);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 51;
            // 
            // lblFunctionName
            // 
            this.lblFunctionName.AutoSize = true;
            this.lblFunctionName.BackColor = System.Drawing.Color.Transparent;
            this.lblFunctionName.Location = new System.Drawing.Point(18, 280);
            this.lblFunctionName.Name = "lblFunctionName";
            this.lblFunctionName.Size = new System.Drawing.Size(77, 13);
            this.lblFunctionName.TabIndex = 50;
            this.lblFunctionName.Text = "Function Label";
            // 
            // lblEditorName
            // 
            this.lblEditorName.AutoSize = true;
            this.lblEditorName.BackColor = System.Drawing.Color.Transparent;
            this.lblEditorName.Location = new System.Drawing.Point(29, 182);
            this.lblEditorName.Name = "lblEditorName";
            this.lblEditorName.Size = new System.Drawing.Size(58, 13);
            this.lblEditorName.TabIndex = 49;
            this.lblEditorName.Text = "Editor Lbl";
            // 
            // lblMainName
            // 
            this.lblMainName.AutoSize = true;
            this.lblMainName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.lblMainName.Location = new System.Drawing.Point(29, 84);
            this.lblMainName.Name = "lblMainName";
            this.lblMainName.Size = new System.Drawing.Size(47, 13);
            this.lblMainName.TabIndex = 48;
            this.lblMainName.Text = "Home Lbl";
            // 
            // btnOffsets
            // 
            this.btnOffsets.ImageDisable = global::RoboPaint.Properties.Resources.ConfigureBK_64x64;
            this.btnOffsets.ImageNormal = global::RoboPaint.Properties.Resources.ConfigureBK_64x64;
            this.btnOffsets.ImagePressed = global::RoboPaint.Properties.Resources.Configure_64x64;
            this.btnOffsets.IsPressed = false;
            this.btnOffsets.IsStateButton = false;
            this.btnOffsets.Location = new System.Drawing.Point(3, 399);
            this.btnOffsets.LockPressed = false;
            this.btnOffsets.Margin = new System.Windows.Forms.Padding(6);
            this.btnOffsets.Name = "btnOffsets";
            this.btnOffsets.Size = new System.Drawing.Size(90, 96);
            this.btnOffsets.TabIndex = 46;
            this.btnOffsets.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOffsets_MouseUp);
            this.btnOffsets.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOffsets_MouseDown);
            // 
            // btnEditor
            // 
            this.btnEditor.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnEditor.ImageDisable")));
            this.btnEditor.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnEditor.ImageNormal")));
            this.btnEditor.ImagePressed = ((System.Drawing.Image)(resources.GetObject("btnEditor.ImagePressed")));
            this.btnEditor.IsPressed = false;
            this.btnEditor.IsStateButton = false;
            this.btnEditor.Location = new System.Drawing.Point(3, 105);
            this.btnEditor.LockPressed = false;
            this.btnEditor.Margin = new System.Windows.Forms.Padding(6);
            this.btnEditor.Name = "btnEditor";
            this.btnEditor.Size = new System.Drawing.Size(90, 96);
            this.btnEditor.TabIndex = 4;
            this.btnEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnEditor_MouseUp);
            this.btnEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnEditor_MouseDown);
            // 
            // btnIO
            // 
            this.btnIO.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnIO.ImageDisable")));
            this.btnIO.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnIO.ImageNormal")));
            this.btnIO.ImagePressed = ((System.Drawing.Image)(resources.GetObject("btnIO.ImagePressed")));
            this.btnIO.IsPressed = false;
            this.btnIO.IsStateButton = false;
            this.btnIO.Location = new System.Drawing.Point(3, 301);
            this.btnIO.LockPressed = false;
            this.btnIO.Margin = new System.Windows.Forms.Padding(6);
            this.btnIO.Name = "btnIO";
            this.btnIO.Size = new System.Drawing.Size(90, 96);
            this.btnIO.TabIndex = 3;
            this.btnIO.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnIO_MouseUp);
            this.btnIO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnIO_MouseDown);
            // 
            // btnAxis
            // 
            this.btnAxis.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnAxis.ImageDisable")));
            this.btnAxis.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAxis.ImageNormal")));
            this.btnAxis.ImagePressed = ((System.Drawing.Image)(resources.GetObject("btnAxis.ImagePressed")));
            this.btnAxis.IsPressed = false;
            this.btnAxis.IsStateButton = false;
            this.btnAxis.Location = new System.Drawing.Point(3, 203);
            this.btnAxis.LockPressed = false;
            this.btnAxis.Margin = new System.Windows.Forms.Padding(6);
            this.btnAxis.Name = "btnAxis";
            this.btnAxis.Size = new System.Drawing.Size(90, 96);
            this.btnAxis.TabIndex = 2;
            this.btnAxis.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAxis_MouseUp);
            this.btnAxis.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxis_MouseDown);
            // 
            // btnMain
            // 
            this.btnMain.ImageDisable = global::RoboPaint.Properties.Resources.casaOff;
            this.btnMain.ImageNormal = global::RoboPaint.Properties.Resources.casaOff;
            this.btnMain.ImagePressed = ((System.Drawing.Image)(resources.GetObject("btnMain.ImagePressed")));
            this.btnMain.IsPressed = false;
            this.btnMain.IsStateButton = false;
            this.btnMain.Location = new System.Drawing.Point(3, 7);
            this.btnMain.LockPressed = false;
            this.btnMain.Margin = new System.Windows.Forms.Padding(6);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(90, 96);
            this.btnMain.TabIndex = 1;
            this.btnMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMain_MouseUp);
            this.btnMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMain_MouseDown);
            // 
            // ioCtrl
            // 
            tpaLanguage1.ModifyAllLanguage = true;
            this.ioCtrl.Lang = tpaLanguage1;
            this.ioCtrl.Location = new System.Drawing.Point(93, 3);
            this.ioCtrl.Name = "ioCtrl";
            this.ioCtrl.Size = new System.Drawing.Size(929, 536);
            this.ioCtrl.TabIndex = 56;
            // 
            // mainCtrl
            // 
            this.mainCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.mainCtrl.IsModified = false;
            tpaLanguage2.ModifyAllLanguage = true;
            this.mainCtrl.Lang = tpaLanguage2;
            this.mainCtrl.ListName = "ProcessList.xml";
            this.mainCtrl.Location = new System.Drawing.Point(93, 3);
            this.mainCtrl.Margin = new System.Windows.Forms.Padding(6);
            this.mainCtrl.Name = "mainCtrl";
            this.mainCtrl.Size = new System.Drawing.Size(929, 536);
            this.mainCtrl.TabIndex = 5;
            // 
            // synoptic
            // 
            this.synoptic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.synoptic.Location = new System.Drawing.Point(93, 3);
            this.synoptic.Margin = new System.Windows.Forms.Padding(6);
            this.synoptic.Name = "synoptic";
            this.synoptic.NodeXMLName = "Synoptic";
            this.synoptic.Size = new System.Drawing.Size(929, 536);
            this.synoptic.TabIndex = 45;
            // 
            // editorCtrl
            // 
            this.editorCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.editorCtrl.IsModified = false;
            tpaLanguage3.ModifyAllLanguage = true;
            this.editorCtrl.Lang = tpaLanguage3;
            this.editorCtrl.Location = new System.Drawing.Point(93, 3);
            this.editorCtrl.Margin = new System.Windows.Forms.Padding(6);
            this.editorCtrl.Name = "editorCtrl";
            this.editorCtrl.PrgDirectory = "\\MASTER\\PAINT\\PROGRAM\\";
            this.editorCtrl.ProgramName = "Table1.PSS";
            this.editorCtrl.Size = new System.Drawing.Size(929, 536);
            this.editorCtrl.TabIndex = 5;
            this.editorCtrl.Visible = false;
            // 
            // optionCtrl
            // 
            this.optionCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            tpaLanguage4.ModifyAllLanguage = true;
            this.optionCtrl.Lang = tpaLanguage4;
            this.optionCtrl.Location = new System.Drawing.Point(93, 3);
            this.optionCtrl.Name = "optionCtrl";
            this.optionCtrl.Size = new System.Drawing.Size(929, 536);
            this.optionCtrl.TabIndex = 47;
            // 
            // cameraCtrl
            // 
            this.cameraCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.cameraCtrl.CompiledFromCameraSystem = false;
            this.cameraCtrl.Location = new System.Drawing.Point(93, 3);
            this.cameraCtrl.MachineXOrigin = 0;
            this.cameraCtrl.Name = "cameraCtrl";
            this.cameraCtrl.Size = new System.Drawing.Size(929, 536);
            this.cameraCtrl.TabIndex = 54;
            // 
            // parametersCtrl
            // 
            tpaLanguage5.ModifyAllLanguage = true;
            this.parametersCtrl.Lang = tpaLanguage5;
            this.parametersCtrl.Location = new System.Drawing.Point(93, 3);
            this.parametersCtrl.Name = "parametersCtrl";
            this.parametersCtrl.Size = new System.Drawing.Size(929, 536);
            this.parametersCtrl.TabIndex = 55;
            // 
            // messagesBar
            // 
            this.messagesBar.Location = new System.Drawing.Point(156, 622);
            this.messagesBar.Margin = new System.Windows.Forms.Padding(6);
            this.messagesBar.Name = "messagesBar";
            this.messagesBar.Size = new System.Drawing.Size(868, 66);
            this.messagesBar.TabIndex = 2;
            // 
            // picTpa
            // 
            this.picTpa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.picTpa.Location = new System.Drawing.Point(0, 622);
            this.picTpa.Name = "picTpa";
            this.picTpa.Size = new System.Drawing.Size(156, 66);
            this.picTpa.TabIndex = 3;
            this.picTpa.TabStop = false;
            this.picTpa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTpa_MouseDown);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1024, 688);
            this.Controls.Add(this.picTpa);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.messagesBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.Text = "RoboPaint";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTpa)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private RalneVo.Synoptic.v2.MessagesBarCTRL messagesBar;
        /// <summary>
        /// Receives the axis commands and the device and axis status updates. Its events are wired
        /// in ReadConfigFile.
        /// </summary>
        private RalneVo.Synoptic.v2.SynopticCtrl synoptic;
        private RoboPaint.EditorCtrl editorCtrl;
        /// <summary>
        /// Default home panel and default _execInterface. It owns the TrueShapeOptimizer given to
        /// IpcComm and the oven synoptic.
        /// </summary>
        private RoboPaint.MainCtrl mainCtrl;
        private RalneVo.ClassLibraries.ImageBtn btnStart;
        private System.Windows.Forms.PictureBox picTpa;
        private RalneVo.ClassLibraries.ImageBtn btnSetP;
        private RalneVo.ClassLibraries.ImageBtn btnEnd;
        private RalneVo.ClassLibraries.ImageBtn btnEditor;
        private RalneVo.ClassLibraries.ImageBtn btnIO;
        private RalneVo.ClassLibraries.ImageBtn btnAxis;
        private RalneVo.ClassLibraries.ImageBtn btnMain;
        private RalneVo.ClassLibraries.ImageBtn btnHold;
        private RalneVo.ClassLibraries.ImageBtn btnLang;
        private RalneVo.ClassLibraries.ImageBtn btnPsw;
        private RalneVo.ClassLibraries.ImageBtn BtnDelete;
        private RalneVo.ClassLibraries.ImageBtn btnSaveAs;
        private RalneVo.ClassLibraries.ImageBtn btnSave;
        private RalneVo.ClassLibraries.ImageBtn btnOpen;
        private RalneVo.ClassLibraries.ImageBtn btnNew;
        private RalneVo.ClassLibraries.ImageBtn btnAbout;
        private RalneVo.ClassLibraries.ImageBtn imageBtn1;
        private RalneVo.ClassLibraries.ImageBtn btnOffsets;
        private RoboPaint.OptionCtrl optionCtrl;
        private System.Windows.Forms.Label lblMainName;
        private System.Windows.Forms.Label lblParametersName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblFunctionName;
        private System.Windows.Forms.Label lblEditorName;
        private System.Windows.Forms.Label lblIOName;
        /// <summary>
        /// Always created and always receives axis limits and device signals, even when the camera
        /// system is disabled.
        /// </summary>
        private RoboPaint.CameraCtrl cameraCtrl;
        private RoboPaint.ParametersCtrl parametersCtrl;
        private RoboPaint.IOCtrl ioCtrl;
        #endregion
    }
}
