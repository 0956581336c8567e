/*
 * An options panel whose toggle buttons and numeric fields read and write the shared settings in
 * NonVolatileData. ChangePage_Refresh runs whenever the control's visibility changes: it decides
 * which tabs are shown from the password level and the hardware key, then reloads most controls
 * from the stored settings. Each numeric text box opens a shared keypad on mouse-down and, on OK,
 * stores the entered value in NonVolatileData. Setting Lang translates the captions. The
 * lens-calibration button copies a chosen JPG into the system folder and then calls a native
 * routine with the chessboard square counts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using RalneVo.ClassLibraries;
using System.Runtime.InteropServices;

namespace RoboPaint
{
	public partial class OptionCtrl : UserControl
	{
        /// <summary>
        /// btnCessCalibration_Click treats a return of -1 as "chessboard not detected" and any
        /// other value as success.
        /// </summary>
        [DllImport("RalneVo.PrinefenCamera.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int CalibrateCameraByChessBoard(int dimX, int dimY);

        public const int SHAPE_FRAG		= 1;
		public const int SHAPE_BAXIS	= 2;
		public const int SHAPE_PULSE	= 3;


		PrinefenLanguage _lang = new PrinefenLanguage();
		/// <summary>
		/// One keypad instance serves every numeric field. Each handler sets IsInteger itself,
		/// because the brightness handler leaves it false.
		/// </summary>
		NumericKeyBoard numKey = new NumericKeyBoard();
		/// <summary>
		/// These hold the translated captions last assigned by ApplyMessages.
		/// </summary>
		string _machineTypeDefLbl = string.Empty;
		string _permittedWorksLbl = string.Empty;
		string _debugModesLbl = string.Empty;
		string _wdimage = string.Empty;
		string _drimage = string.Empty;
		string _dimage = string.Empty;
		string _optionPag1 = string.Empty;
		string _optionPag2 = string.Empty;
		string _optionPag3 = string.Empty;
		string _fFParam = string.Empty;
		string _stationA = string.Empty;
		string _stationB = string.Empty;
		string _sutoFFGrid = string.Empty;
		string _enShadow = string.Empty;
		string _brightness = string.Empty;
		string _cameraTab = string.Empty;
		string _gpSimul = string.Empty;
		string _gpSimulNormal = string.Empty;
		string _gpSimulFlipped = string.Empty;
		string _gpLensCalib = string.Empty;
		string _lblSquaresX = string.Empty;
		string _lblSquaresY = string.Empty;
		string _lblJigRemoval = string.Empty;
		string _enColorJig = string.Empty;
		string _lblJigRemovalTickness = string.Empty;
        string _lblconvert = string.Empty;
        /// <summary>
        /// Written through PswLvl. Below 2, ChangePage_Refresh hides the Generals, Camera and Oven
        /// tabs, so with the default of 0 they stay hidden until a higher level is set.
        /// </summary>
        short _Pswlvl = 0;
		public		bool _5AxCodefound = false;
		/// <summary>
		/// This is the fixed destination for the calibration image. It is built once, when the
		/// control is constructed.
		/// </summary>
		string filenameCB = PrinefenIni.GetDirSystem() + @"\chessboard.JPG";


       
        public OptionCtrl()
        {
            InitializeComponent();
        }

		private void btnOptRotary_Click( object sender, EventArgs e )
		{
			// The chained assignment sets Visible, RotaryLoading and Checked all to true. Rotary
			// and conveyor exclude each other, and the camera-system button is shown only while
			// rotary loading is selected.
			btnOptRotary.Checked = NonVolatileData.RotaryLoading = btnOptCameraSystem.Visible = true;
			btnOptConveyor.Checked = NonVolatileData.ConveyorLoading = false;
		}

		private void btnOptConveyor_Click( object sender, EventArgs e )
		{
			btnOptConveyor.Checked = NonVolatileData.ConveyorLoading = true;
			btnOptRotary.Checked = NonVolatileData.RotaryLoading = btnOptCameraSystem.Visible = false;
		}

		private void btnOptOven_Click( object sender, EventArgs e)
		{
			// This toggles oven presence. The Oven tab's visibility follows only on the next
			// ChangePage_Refresh.
			if (btnOptOven.Checked)
				btnOptOven.Checked = NonVolatileData.OvenPresence = false;
			else btnOptOven.Checked = NonVolatileData.OvenPresence = true;
		}

		private void btnOptCameraSystem_Click( object sender, EventArgs e )
		{
			// The camera system can be switched on only while Rotary is checked. In any other
			// state a click forces it off.
			if (btnOptRotary.Checked)
			{
				if (btnOptCameraSystem.Checked)
					btnOptCameraSystem.Checked = NonVolatileData.CameraSystemEnabled = false;
				else btnOptCameraSystem.Checked = NonVolatileData.CameraSystemEnabled = true;
			}
			else btnOptCameraSystem.Checked = NonVolatileData.CameraSystemEnabled = false;
		}

		private void btnOptDoor_Click( object sender, EventArgs e )
		{
			// The door, window, spare, box and shape handlers share one pattern: flip the button,
			// then store the new state in the matching setting.
			btnOptDoor.Checked = !btnOptDoor.Checked;

			// Mi ricordo (memorizzo) la preferenza
			NonVolatileData.DoorsEnabled = btnOptDoor.Checked;
		}

		private void btnOptWindow_Click( object sender, EventArgs e )
		{
			btnOptWindow.Checked = !btnOptWindow.Checked;

			// Mi ricordo (memorizzo) la preferenza
			NonVolatileData.WindowsEnabled = btnOptWindow.Checked;
		}

		private void btnOptSpare_Click( object sender, EventArgs e )
		{
			btnOptSpare.Checked = !btnOptSpare.Checked;

			// Mi ricordo (memorizzo) la preferenza
			NonVolatileData.SpareEnabled = btnOptSpare.Checked;
		}

		private void btnOptBox_Click( object sender, EventArgs e )
		{
			btnOptBox.Checked = !btnOptBox.Checked;

			// Mi ricordo (memorizzo) la preferenza
			NonVolatileData.BoxEnabled = btnOptBox.Checked;
		}

		private void btnOptShape_Click( object sender, EventArgs e )
		{
			btnOptShape.Checked = !btnOptShape.Checked;

			// Mi ricordo (memorizzo) la preferenza
			NonVolatileData.ShapeEnabled = btnOptShape.Checked;
		}

		private void btnEnableShadow_Click(object sender, EventArgs e)
		{
			btnEnableShadow.Checked = !btnEnableShadow.Checked;

			// Mi ricordo (memorizzo) la preferenza
			NonVolatileData.FF_ShadowManagement = btnEnableShadow.Checked;
		}

		private void btnEnColorJigRemoval_Click(object sender, EventArgs e)
		{
			btnEnColorJigRemoval.Checked = !btnEnColorJigRemoval.Checked;

			// Mi ricordo (memorizzo) la preferenza
			NonVolatileData.JigRemovalColors = btnEnColorJigRemoval.Checked;
		}

        private void bntJigRemoval_Click(object sender, EventArgs e)
		{
            // The caption mirrors the state as ON/OFF, the same way ChangePage_Refresh sets it.
            bntJigRemoval.Checked = !bntJigRemoval.Checked;
            if (bntJigRemoval.Checked)
                bntJigRemoval.Text = "ON";
            else
                bntJigRemoval.Text = "OFF";
            NonVolatileData.JigRemoval = bntJigRemoval.Checked;
		}

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // The conversion flag is set only when the user confirms with OK. Cancel leaves both
            // the flag and the button unchanged, and nothing here clears it.
            if (MessageBox.Show(_lang.GetMessage("Do you want to convert the old points file?"), String.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                NonVolatileData.ExecutePointsConversion = true;
                btnConvert.Checked = true;
            }
        }

        private void btnDebug_Click( object sender, EventArgs e )
		{
			btnDebug.Checked = !btnDebug.Checked;
			if (btnDebug.Checked)
			{
				btnDebug.Text = "ON";
				// Debug mode is stored in two places: the INI profile entry written here and
				// NonVolatileData.DebugEnabled below.
				PrinefenIni.PutIniStringInSection("PRINEFEN", "APPCONFIG_PROFILE", "DEBUG~PERMANENT_ON");
			}
			else 
			{
				btnDebug.Text = "OFF";
				PrinefenIni.PutIniStringInSection("PRINEFEN", "APPCONFIG_PROFILE", "DEBUG~PERMANENT_OFF");
			}
			NonVolatileData.DebugEnabled = btnDebug.Checked;
		}

		private void btnWorkingsDebugImage_MouseDown( object sender, EventArgs e )
		{
			string fileToDisplay = PrinefenIni.GetDirTmp() + @"\RoboPaintDebugImage.JPG";
			// If the file is missing, the handler returns before the displayed image or any button
			// state changes.
			if (!File.Exists( fileToDisplay )) return;

			// Ora visualizzo l'immagine
			ShowDebugImage(fileToDisplay);

			// Ora imposto la pagine attive
			btnWorkingsDebugImage.Checked = true;
			// The three image buttons act as a radio group: the one clicked is checked and the
			// other two are cleared.
			btnDebugRoughImage.Checked = btnDebugImage.Checked = false;
		}

		private void btnDebugRoughImage_MouseDown( object sender, EventArgs e )
		{
			string fileToDisplay = PrinefenIni.GetDirTmp() + @"\RoboPaintDebugRough.JPG";
			if (!File.Exists( fileToDisplay )) return;

			// Ora visualizzo l'immagine
			ShowDebugImage(fileToDisplay);

			// Ora imposto la pagine attive
			btnDebugRoughImage.Checked = true;
			btnWorkingsDebugImage.Checked = btnDebugImage.Checked = false;
		}

		private void btnDebugImage_MouseDown( object sender, EventArgs e )
		{
			string fileToDisplay = PrinefenIni.GetDirTmp() + @"\RoboPaintDebugFinal.JPG";
			if (!File.Exists( fileToDisplay )) return;

			// Ora visualizzo l'immagine
			ShowDebugImage(fileToDisplay);

			// Ora imposto la pagine attive
			btnDebugImage.Checked = true;
			btnWorkingsDebugImage.Checked = btnDebugRoughImage.Checked = false;
		}

		private void ChangePage_Refresh( object sender, EventArgs e )
		{
			// Without the hardware key, the shapes option and tab are removed before the settings
			// are reloaded. As a result, btnOptShape.Checked below reads the ShapeEnabled value
			// that RemoveShapes has already forced to false.
			if (!MainForm.CheckHardwareKey()) RemoveShapes();
			if (_Pswlvl < 2)
				tbTabGenerals.Visible = tbTabCamea.Visible = tbTabOven.Visible = false;
			else
			{
				tbTabGenerals.Visible = true;
				// Above the password threshold, the Camera and Oven tabs follow their settings
				// instead of being shown unconditionally.
				tbTabCamea.Visible = NonVolatileData.CameraSystemEnabled;
				tbTabOven.Visible = NonVolatileData.OvenPresence;
			}

			// Ora determino le condizioni di checked in base alle impostazioni.
			this.btnOptRotary.Checked = NonVolatileData.RotaryLoading;
			this.btnOptConveyor.Checked = NonVolatileData.ConveyorLoading;
			this.btnOptDoor.Checked = NonVolatileData.DoorsEnabled;
			this.btnOptWindow.Checked = NonVolatileData.WindowsEnabled;
			this.btnOptSpare.Checked = NonVolatileData.SpareEnabled;
			this.btnOptBox.Checked = NonVolatileData.BoxEnabled;
			this.btnOptShape.Checked = NonVolatileData.ShapeEnabled;
			this.btnOptOven.Checked = NonVolatileData.OvenPresence;

			this.btnEnableShadow.Checked = NonVolatileData.FF_ShadowManagement;
			this.btnEnColorJigRemoval.Checked = NonVolatileData.JigRemovalColors;
			this.tbA_autoFFDeltaX.Text = NonVolatileData.FF_GridX_A.ToString();
			this.tbA_autoFFDeltaY.Text = NonVolatileData.FF_GridY_A.ToString();
			this.tbB_autoFFDeltaX.Text = NonVolatileData.FF_GridX_B.ToString();
			this.tbB_autoFFDeltaY.Text = NonVolatileData.FF_GridY_B.ToString();
			this.tbBrightness.Text = NonVolatileData.FF_ShadowBrightness.ToString();
			this.tbJigRemovalTickness.Text = NonVolatileData.JigRemovalTickness.ToString();

			this.btnDebug.Checked = NonVolatileData.DebugEnabled;

			btnOptCameraSystem.Checked = NonVolatileData.CameraSystemEnabled;
			// The camera button is visible only for rotary loading, as the Rotary and Conveyor
			// handlers also enforce.
			btnOptCameraSystem.Visible = NonVolatileData.RotaryLoading;

			this.tbSimNormX.Text = NonVolatileData.SimulationXOfs.ToString();
			this.tbSimNormY.Text = NonVolatileData.SimulationYOfs.ToString();
			this.tbSimFlipX.Text = NonVolatileData.SimulationXOfsFlip.ToString();
			this.tbSimFlipY.Text = NonVolatileData.SimulationYOfsFlip.ToString();

            this.btnConvert.Checked = NonVolatileData.ExecutePointsConversion;

			// The image is detached from the PictureBox before it is disposed, so the box never
			// holds a disposed image. The view is cleared each time visibility changes, and all
			// three selector buttons are unchecked.
			Image oldDebugImage = this.pbDebugImages.Image;
			this.pbDebugImages.Image = null;
			if (oldDebugImage != null) oldDebugImage.Dispose();
			btnWorkingsDebugImage.Checked = btnDebugRoughImage.Checked = btnDebugImage.Checked = false;

            this.bntJigRemoval.Checked = NonVolatileData.JigRemoval;
            if (bntJigRemoval.Checked)
                bntJigRemoval.Text = "ON";
            else
                bntJigRemoval.Text = "OFF";


            // This syncs the debug caption with the stored state, as btnDebug_Click does.
            this.btnDebug.Checked = NonVolatileData.DebugEnabled;
            if (btnDebug.Checked)
            {
                btnDebug.Text = "ON";
            }
            else
            {
                btnDebug.Text = "OFF";
            }
        }
		/// <summary>
		/// Each integer field follows this pattern. The keypad is seeded with the current text
		/// (non-numeric text seeds 0). On OK, both the setting and the box are updated; on Cancel,
		/// neither changes.
		/// </summary>
		private void tbA_autoFFDeltaX_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbA_autoFFDeltaX.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.FF_GridX_A = numKey.ValoreIntero;
				tbA_autoFFDeltaX.Text = numKey.ValoreIntero.ToString();
			}
		}

		/// <summary>
		/// Per the label's "(mm x10)", the entered integer is in tenths of a millimetre, so 15
		/// stands for 1.5 mm.
		/// </summary>
		private void tbJigRemovalTickness_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbJigRemovalTickness.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.JigRemovalTickness = numKey.ValoreIntero;
				tbJigRemovalTickness.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbA_autoFFDeltaY_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbA_autoFFDeltaY.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.FF_GridY_A = numKey.ValoreIntero;
				tbA_autoFFDeltaY.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbB_autoFFDeltaX_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbB_autoFFDeltaX.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.FF_GridX_B = numKey.ValoreIntero;
				tbB_autoFFDeltaX.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbB_autoFFDeltaY_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbB_autoFFDeltaY.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.FF_GridY_B = numKey.ValoreIntero;
				tbB_autoFFDeltaY.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbSimNormX_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbSimNormX.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.SimulationXOfs = numKey.ValoreIntero;
				tbSimNormX.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbSimNormY_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbSimNormY.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.SimulationYOfs = numKey.ValoreIntero;
				tbSimNormY.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbSimFlipX_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbSimFlipX.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.SimulationXOfsFlip = numKey.ValoreIntero;
				tbSimFlipX.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbSimFlipY_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbSimFlipY.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.SimulationYOfsFlip = numKey.ValoreIntero;
				tbSimFlipY.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbBrightness_MouseDown(object sender, MouseEventArgs e)
		{
			// This is the only floating-point field. That is why every integer handler resets
			// IsInteger to true.
			numKey.IsInteger = false;
			numKey.ValoreFP = AnglesExecMethod.ParseText(tbBrightness.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				NonVolatileData.FF_ShadowBrightness = numKey.ValoreFP;
				tbBrightness.Text = numKey.ValoreFP.ToString();
			}
		}
		/// <summary>
		/// The square counts live only in these text boxes. They are not written to NonVolatileData
		/// and are not reloaded by ChangePage_Refresh.
		/// </summary>
		private void tbSqInX_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbSqInX.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				tbSqInX.Text = numKey.ValoreIntero.ToString();
			}
		}

		private void tbSqInY_MouseDown(object sender, MouseEventArgs e)
		{
			numKey.IsInteger = true;
			numKey.ValoreIntero = ParseInt(tbSqInY.Text);
			if (numKey.ShowDialog() == DialogResult.OK)
			{
				tbSqInY.Text = numKey.ValoreIntero.ToString();
			}
		}

		/// <summary>
		/// Any text that int.TryParse rejects yields 0: for example "", "abc" or "2147483648",
		/// which overflows int.
		/// </summary>
		private static int ParseInt(string text)
		{
			int value;
			return int.TryParse(text, out value) ? value : 0;
		}

		private void btnCessCalibration_Click(object sender, EventArgs e)
		{
			OpenFileDialog toLoadFileKit = new OpenFileDialog();
			toLoadFileKit.Filter = "JPG files (*.JPG)|*.JPG";
			toLoadFileKit.Title = _lang.GetMessage("Load a CHECKBOARD image");
			toLoadFileKit.InitialDirectory = PrinefenIni.GetDirSystem() + @"\";

			if (toLoadFileKit.ShowDialog() == DialogResult.OK)
			{
				// The paths are compared case-insensitively. If the user picked the destination
				// file itself, the copy is skipped; otherwise the delete below would remove the
				// source before copying it.
				if (!toLoadFileKit.FileName.ToUpperInvariant().Equals(filenameCB.ToUpperInvariant()))
				{
					if (File.Exists(filenameCB))
					{
						// File.Copy without the overwrite flag throws if the target exists, so any
						// previous image is deleted first.
						File.Delete(filenameCB);
					}
					File.Copy(toLoadFileKit.FileName, filenameCB);
				}

				int X;
				int Y;
				// The image is already in place at this point. Only the native calibration call
				// depends on both square counts parsing as integers.
				if (Int32.TryParse(tbSqInX.Text, out X) && Int32.TryParse(tbSqInY.Text, out Y))
				{
                    if (CalibrateCameraByChessBoard(X, Y) != -1)
                        MessageBox.Show("Chessboard detected, recorded the new calibration situation");
                    else MessageBox.Show("chessboard not detected, calibration not changed");
				}
				else
				{
					MessageBox.Show(_lang.GetMessage("Set squares number in X and Y"));
				}
			}
		}

		private void OptionCtrl_Load(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// This property is write-only. The new level takes effect on the next ChangePage_Refresh.
        /// </summary>
        public short PswLvl
        { set { _Pswlvl = value; } }

        public bool Code5Ax
        { set { _5AxCodefound = value; } }
        
        public PrinefenLanguage Lang
		{
			get { return _lang; }
			set 
			{ 
				// A null value is ignored and the previous language object is kept. A non-null
				// value triggers retranslation of the captions.
				if (value != null)
				{
					_lang = value;
					ApplyMessages();
				}
			}
		}

		// Metodo privato per la visualizzazione dell'immagine di debug
		private void ShowDebugImage(string fileToDisplay)
		{
			using (FileStream fs = new FileStream( fileToDisplay, FileMode.Open, FileAccess.Read ))
			{
				pbDebugImages.SizeMode = PictureBoxSizeMode.Zoom;
				Image oldImage = pbDebugImages.Image;
				// The image is copied into a new Bitmap so it no longer depends on the stream. The
				// file can then be closed and left unlocked.
				using (Image img = Image.FromStream( fs ))
					pbDebugImages.Image = new Bitmap( img );
				// The old image is disposed only after the new one is assigned, so the box never
				// shows a disposed image.
				if (oldImage != null) oldImage.Dispose();
				fs.Close();
			}
		}

		//Aggiorno i messaggi della pagina in base alla lingua
		private void ApplyMessages()
		{
			// If looking up message 1 returns text starting with "Missing", every caption is left
			// as it is.
			if (_lang.GetMessage(1).StartsWith("Missing"))
				return;

			// Each caption's current text is the lookup key. The captions must therefore still
			// hold their designer text when this runs; after a translation, the keys become the
			// translated strings.
			lblMachineType.Text = _machineTypeDefLbl = _lang.GetMessage(lblMachineType.Text);
			lblPermittedWork.Text = _permittedWorksLbl = _lang.GetMessage(lblPermittedWork.Text);
			lblDebugMode.Text = _debugModesLbl = _lang.GetMessage(lblDebugMode.Text);

			btnWorkingsDebugImage.Text = _wdimage = _lang.GetMessage(btnWorkingsDebugImage.Text);
			btnDebugRoughImage.Text = _drimage = _lang.GetMessage(btnDebugRoughImage.Text);
			btnDebugImage.Text = _dimage = _lang.GetMessage(btnDebugImage.Text);

			tbTabGenerals.Text = _optionPag1 = _lang.GetMessage(tbTabGenerals.Text);
			tbTabShapes.Text = _optionPag2 = _lang.GetMessage(tbTabShapes.Text);
			tbTabOven.Text = _optionPag3 = _lang.GetMessage(tbTabOven.Text);
			gpFloodFill.Text = _fFParam = _lang.GetMessage(gpFloodFill.Text);
			gpFFStationA.Text = _stationA = _lang.GetMessage(gpFFStationA.Text);
			gpFFStationB.Text = _stationB = _lang.GetMessage(gpFFStationB.Text);
			this.lblAutoFF.Text = _sutoFFGrid = _lang.GetMessage(lblAutoFF.Text);
			this.lblAutoFFB.Text = _sutoFFGrid = _lang.GetMessage(lblAutoFFB.Text);
			this.btnEnableShadow.Text = _enShadow = _lang.GetMessage(btnEnableShadow.Text);
			this.btnEnColorJigRemoval.Text = _enColorJig = _lang.GetMessage(btnEnColorJigRemoval.Text);
			this.lblBrightness.Text = _brightness = _lang.GetMessage(lblBrightness.Text);
			tbTabCamea.Text = _cameraTab = _lang.GetMessage(tbTabCamea.Text);

			gpSimulationOffsets.Text = _gpSimul = _lang.GetMessage(gpSimulationOffsets.Text);
			gpSimNormal.Text = _gpSimulNormal = _lang.GetMessage(gpSimNormal.Text);
			gpSimFlipped.Text = _gpSimulFlipped = _lang.GetMessage(gpSimFlipped.Text);

			gpLensDistorsion.Text = _gpLensCalib = _lang.GetMessage(gpLensDistorsion.Text);
			lblSqInX.Text = _lblSquaresX = _lang.GetMessage(lblSqInX.Text);
			lblSqInY.Text = _lblSquaresY = _lang.GetMessage(lblSqInY.Text);
			lblJigRemoval.Text = _lblJigRemoval = _lang.GetMessage(lblJigRemoval.Text);
			lblJigRemovalTickness.Text = _lblJigRemovalTickness = _lang.GetMessage(lblJigRemovalTickness.Text);
            btnConvert.Text = _lblconvert = _lang.GetMessage(btnConvert.Text);
        }

		// Metodo per nascondere la pagina delle geometrie e disabilitare le relative funzioni
		private void RemoveShapes()
		{
			// The shape button and the Shapes tab are hidden, and ShapeEnabled is stored as false,
			// so the feature stays off in the settings as well as in the UI.
			btnOptShape.Hide();
			btnOptShape.Checked = false;
			NonVolatileData.ShapeEnabled = false;
			tbTabShapes.Visible = false;
		}
	}
}
