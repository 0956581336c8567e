/*
 * A user control that keeps a list of SynObj elements and drives their display, editing and axis
 * jogging. LoadConfiguration must run first to build the list, then Compile creates each element's
 * control and applies visibility; painting does nothing until Compile has run. The
 * UpdateDeviceStatus and UpdateAxisStatus overloads push value arrays to every element, and
 * UpdateAxisStatus also refreshes the open jog dialog. The password level from SetPswManagement or
 * SendPassword decides what is shown and what may be edited. Edits leave as SendDeviceWriteEv or
 * SendStringWriteEv, and jog dialog commands are re-raised as this control's axis events.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using Dundas.Gauges.WinControl;
using RalneVo.Password.v2;

namespace RalneVo.Synoptic.v2
{
    public class SynopticCtrl : System.Windows.Forms.UserControl
    {
		public delegate void JogWindowsClosed(); 
		public event JogWindowsClosed JogWindowsClosedEv;

		/// <summary>
		/// Raised with the axis MatrixLine just before the modal jog dialog opens.
		/// JogWindowsClosedEv follows once the dialog returns.
		/// </summary>
		public delegate void JogWindowsOpened(int axID); 
		public event JogWindowsOpened JogWindowsOpenedEv;

		System.Drawing.Font _fontMsg = new System.Drawing.Font("Tahoma", 14, FontStyle.Bold);
        System.Drawing.SolidBrush _brushMsg = new SolidBrush(Color.LightGray);
        private PrinefenLanguage _langCust;
		private PrinefenLanguage _langApp;
		/// <summary>
		/// Both keyboard dialogs are created once and reused for every edit. ChangeObjStatus seeds
		/// them before each ShowDialog.
		/// </summary>
		private NumericKeyBoard _insert;
        private GenericKeyBoard _insertStr;
        private ArrayList _synObjects;
        /// <summary>
        /// Set only by Compile. Paint returns early while it is false.
        /// </summary>
        private bool _compiled;
        /// <summary>
        /// True from password level 2 upwards and checked against VisibleOnHigh and ModifyOnHigh.
        /// _pswLevel is compared with each element's VisibleLevel and ModifyLevel.
        /// </summary>
        private bool _highPsw;
		private int   _pswLevel;
        private string _nodeName = "SynopticCtrl";
		/// <summary>
		/// Not null only while the modal jog dialog is showing. _axCtrlLock stops a new dialog from
		/// opening.
		/// </summary>
		private AxisControl _axCtrl;
		private bool _axCtrlLock;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Element name whose end tag stops LoadConfiguration's read loop. It must match the
        /// closing tag of this control's section in the configuration.
        /// </summary>
        public string NodeXMLName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }


        #region public methods
        public SynopticCtrl()
        {
            InitializeComponent();
            _insert = new NumericKeyBoard();
            _insert.StartPosition = FormStartPosition.CenterParent;
            _insertStr = new GenericKeyBoard();
            _insertStr.StartPosition = FormStartPosition.CenterParent;
			_synObjects = new ArrayList();
		}
 

        public delegate void SendDeviceWriteDel(int index, double value);
        public event SendDeviceWriteDel SendDeviceWriteEv;

        public delegate void SendStringWriteDel(int index, string value);
        public event SendStringWriteDel SendStringWriteEv;

        public event AxisControl.SendAxisSetValueDel SendAxisSetValueEv;
		public event AxisControl.SendAxisCommandDel SendAxisFreeEv;
		public event AxisControl.SendAxisCommandDel SendAxisNormalEv;
		public event AxisControl.SendAxisCommandDel SendAxisStopEv;
		public event AxisControl.SendAxisAbsoluteDel SendAxisAbsoluteEv;
		public event AxisControl.SendAxisAbsoluteDel SendAxisStepEv;
		public event AxisControl.SendAxisSetValueDel SendAxisJogPosEv;
		public event AxisControl.SendAxisSetValueDel SendAxisJogNegEv;

        /// <summary>
        /// Takes the current level and subscribes to later changes. It does not call SetVisibility,
        /// so after Compile new rules apply only on the next SendPassword.
        /// </summary>
        public void SetPswManagement(PrinefenPassword pass)
        {
			pass.SendPassword += new PrinefenPassword.SendPasswordEventHandler(SendPassword);
			_highPsw  = (pass.CurrentPasswordLevel >= 2);
			_pswLevel = pass.CurrentPasswordLevel;
        }


        /// <summary>
        /// metodo publico per richiedere alla control la lingua d'uso dell'applicazione
        /// nella lingua del costruttore
        /// </summary>
        /// <param name="lang"></param>
        public void SetLanguageApplication(PrinefenLanguage lang)
        {
            _langApp = lang;
        }


        public void SetLanguageCustom(PrinefenLanguage lang)
        {
            _langCust = lang;
        }


        public void SetSize(int width, int height)
        {
            this.Size = new Size(width, height);
        }


        public void SetLocation(int x, int y)
        {
            this.Location = new Point(x, y);
        }


        /// <summary>
        /// Every element receives the whole array and picks its own entries.
        /// </summary>
        public void UpdateDeviceStatus(ref double[] devicesValue)
        {
            if (_synObjects.Count > 0)
            {
                foreach (SynObj obj in _synObjects)
                    obj.UpdateValue(ref devicesValue);
            }
        }


        public void UpdateDeviceStatus(ref string[] values)
        {
            if (_synObjects.Count > 0)
            {
                foreach (SynObj obj in _synObjects)
                    obj.UpdateStringValue(ref values);
            }
        }


        
        /// <summary>
        /// Positions are copied into a plain array of PositionR values so elements get the same
        /// shape as a device update. The jog dialog is refreshed even when no elements are loaded.
        /// </summary>
        public void UpdateAxisStatus(ref SingleStateAx[] devicesValue)
        {
            if (_synObjects.Count > 0)
            {
				double[] dVal = new double[devicesValue.Length];
				for (int i = 0; i < devicesValue.Length; i++) 
					dVal[i] = devicesValue[i].PositionR;

                foreach (SynObj obj in _synObjects)
                    obj.UpdateAxis(ref dVal);
            }

            // verifico se ho il controllo manuale asse (jog) aperto
            if (_axCtrl != null)
            {
                SingleStateAx newData = devicesValue[_axCtrl.AxisData.axis.MatrixLine - 1];

                // ho trovato l'asse devo aggiornare tutti i parametri...
                // ...in caso di variazioni metto a disposizione di AxisControl
                // le stesse...
                _axCtrl.AxisData.ea = newData.EA;
                _axCtrl.AxisData.enabled = (newData.Enable > 0);
                _axCtrl.AxisData.stato = (int)newData.Stato;
                _axCtrl.AxisData.quotaR = newData.PositionR;
                _axCtrl.AxisData.quotaT = newData.PositionT;
                _axCtrl.AxisData.vel = newData.Speed;
                _axCtrl.AxisData.modo = newData.IsNormal;
                _axCtrl.updateFields(_axCtrl.AxisData);
            }
        }


        /// <summary>
        /// The reader must be on this control's element. Its attributes are read first, with img
        /// setting the background. Then every element whose name GetTypeObj knows becomes a SynObj
        /// that loads itself from the reader. Unknown elements are skipped, and reading stops at
        /// the NodeXMLName end tag or at the end of input. A second call appends to the existing
        /// list rather than replacing it.
        /// </summary>
        public void LoadConfiguration(System.Xml.XmlReader reader)
        {
			while (reader.MoveToNextAttribute())
			{
				switch (reader.Name) 
				{
					case "img":
						ApplyBackground(reader.Value);
						break;
				}
			}

           SynObj obj;
           TypeSynObj tObj;
			
			while (reader.Read())
			{
                tObj = GetTypeObj(reader.Name);
            
                if (reader.NodeType == XmlNodeType.Element && tObj != TypeSynObj.UnKnown)
                {
                    obj = new SynObj(tObj);
                    obj.Load(reader, _langCust);

					// Every loaded element can ask for the jog dialog. The handler ignores the
					// request while movements are locked.
					obj.OpenJogEv += new SynObj.OpenJogDel(obj_OpenJogEv);

					_synObjects.Add(obj);
                }

                else if (reader.NodeType == XmlNodeType.EndElement &&
                        reader.Name == _nodeName)
                    break;
            }
        }

		/// <summary>
		/// AxisControl is shown modally, so this method returns only after the dialog closes. Until
		/// then _axCtrl lets UpdateAxisStatus refresh the dialog, and its commands are relayed by
		/// the handlers below. Clearing _axCtrl afterwards stops those refreshes.
		/// </summary>
		private void obj_OpenJogEv(AxisData ax)
		{
			if (_axCtrlLock)
				return;

			// informo chi osserva che sto aprendo la pagina di controllo manuale assi (jog)...
			if (JogWindowsOpenedEv != null)
				JogWindowsOpenedEv(ax.axis.MatrixLine);


			_axCtrl = new AxisControl(_langApp, ax, null);
			_axCtrl.StartPosition = FormStartPosition.CenterScreen;

			_axCtrl.SendAxisAbsoluteEv += new AxisControl.SendAxisAbsoluteDel(_axCtrl_SendAxisAbsoluteEv);
			_axCtrl.SendAxisFreeEv += new AxisControl.SendAxisCommandDel(_axCtrl_SendAxisFreeEv);
			_axCtrl.SendAxisJogNegEv += new AxisControl.SendAxisSetValueDel(_axCtrl_SendAxisJogNegEv);
			_axCtrl.SendAxisJogPosEv += new AxisControl.SendAxisSetValueDel(_axCtrl_SendAxisJogPosEv);
			_axCtrl.SendAxisNormalEv += new AxisControl.SendAxisCommandDel(_axCtrl_SendAxisNormalEv);
			_axCtrl.SendAxisSetValueEv += new AxisControl.SendAxisSetValueDel(_axCtrl_SendAxisSetValueEv);
			_axCtrl.SendAxisStepEv += new AxisControl.SendAxisAbsoluteDel(_axCtrl_SendAxisStepEv);
			_axCtrl.SendAxisStopEv += new AxisControl.SendAxisCommandDel(_axCtrl_SendAxisStopEv);
			_axCtrl.ShowDialog();
			_axCtrl.Dispose();
			_axCtrl = null;

			if (JogWindowsClosedEv != null)
				JogWindowsClosedEv();
		}

		/// <summary>
		/// This and the following handlers re-raise the dialog's event unchanged through the
		/// matching public event and do nothing when nobody subscribes.
		/// </summary>
		private void _axCtrl_SendAxisStopEv(int nRow)
		{
			if (SendAxisStopEv != null)
				SendAxisStopEv(nRow);
		}

		private void _axCtrl_SendAxisStepEv(int nRow, double vel, double pos)
		{
			if (SendAxisStepEv != null)
				SendAxisStepEv(nRow, vel, pos);
		}

		private void _axCtrl_SendAxisSetValueEv(int nRow, double value)
		{
			if (SendAxisSetValueEv != null)
				SendAxisSetValueEv(nRow, value);
		}

		private void _axCtrl_SendAxisNormalEv(int nRow)
		{
			if (SendAxisNormalEv != null)
				SendAxisNormalEv(nRow);
		}

		private void _axCtrl_SendAxisJogPosEv(int nRow, double value)
		{
			if (SendAxisJogPosEv != null)
				SendAxisJogPosEv(nRow, value);
		}

		private void _axCtrl_SendAxisJogNegEv(int nRow, double value)
		{
			if (SendAxisJogNegEv != null)
				SendAxisJogNegEv(nRow, value);
		}

		
		private void _axCtrl_SendAxisFreeEv(int nRow)
		{
			if (SendAxisFreeEv != null)
				SendAxisFreeEv(nRow);
		}

		private void _axCtrl_SendAxisAbsoluteEv(int nRow, double vel, double pos)
		{
			if (SendAxisAbsoluteEv != null)
				SendAxisAbsoluteEv(nRow, vel, pos);
		}


		/// <summary>
		/// Call only after LoadConfiguration, because Init creates each element's control on this
		/// control. Layout is suspended while the controls are added, and _compiled is set before the
		/// final refresh to enable painting.
		/// </summary>
		public void Compile()
		{

            this.SuspendLayout();
			
			// ---- Per prima cosa creo la parte grafica di ogni controllo
			foreach (SynObj obj in _synObjects)
				obj.Init(this);

            SetVisibility();

            this.ResumeLayout();
            this._compiled = true;
			this.Refresh();
        }
        #endregion

        public void UpdateNonVolatileObj(int id, int type, double newValue)
        {

        }

		/// <summary>
		/// Closing the dialog ends the ShowDialog in obj_OpenJogEv, which then clears _axCtrl and
		/// raises JogWindowsClosedEv. The lock stays in force until UnLockAxMovements.
		/// </summary>
		public void LockAxMovements() 
		{
			// se c'e' una finestra di jog aperta la devo chiudere, 
			// se no rimarrebbe la situazione aggiornata in caso di cambio tab!!
			if (_axCtrl != null && _axCtrl.Visible)
				_axCtrl.Close();

			_axCtrlLock = true;
		}
		public void UnLockAxMovements() { _axCtrlLock = false; }

        #region private methods


        /// <summary>
        /// A missing file leaves the current background unchanged.
        /// </summary>
        private void ApplyBackground(string imgFileName)
        {
			if (System.IO.File.Exists(imgFileName)) 
			{
				BackgroundImage = new System.Drawing.Bitmap(imgFileName);
			}
         }
        

        /// <summary>
        /// Matching is case-sensitive. Any other name, such as a wrapper element, gives UnKnown, so
        /// LoadConfiguration skips it.
        /// </summary>
        private TypeSynObj GetTypeObj(string label)
        {
            switch (label)
            {
                case "YellowLed":
                    return TypeSynObj.YellowLed;
                case "RedLed":
                    return TypeSynObj.RedLed;
                case "GreenLed":
                    return TypeSynObj.GreenLed;
                case "Double":
                    return TypeSynObj.Double;
                case "Integer":
                    return TypeSynObj.Integer;
                case "Message":
                    return TypeSynObj.Message;
                case "Line":
                    return TypeSynObj.Line;
                case "Rectangle":
                    return TypeSynObj.Rectangle;
                case "Image":
                    return TypeSynObj.Image;
				case "Axis":
					return TypeSynObj.Axis;
                case "String":
                    return TypeSynObj.String;
				case "Timer":
					return TypeSynObj.Timer;
            }

            return TypeSynObj.UnKnown;
        }


        /// <summary>
        /// An element is shown when its VisibleLevel is at most the current level and, if it is
        /// VisibleOnHigh, the level is 2 or more. For example, at level 1 an element with
        /// VisibleLevel 1 is shown, but hidden if it is VisibleOnHigh. Hiding only touches controls
        /// already added to this control.
        /// </summary>
        private void SetVisibility()
        {
            /// ---- visibility management
            foreach (SynObj syn in _synObjects)
            {
                if ((!syn.VisibleOnHigh || _highPsw) && syn.VisibleLevel <= _pswLevel)
                {
                    if(syn.Image != null)
                        syn.Image.Visible = true;
                }
                else
                {
					if (syn.Image != null && Controls.Contains(syn.Image))
						syn.Image.Visible = false;
                }
            }
        }
        #endregion


        #region event Management

        /// <summary>
        /// When either side of the control is under 50 px, the visibility pass is skipped, but the
        /// stored level still changes. The next Paint applies it only by showing elements, not by
        /// hiding them.
        /// </summary>
        public void SendPassword(short passwordLevel)
        {
            _highPsw = (passwordLevel >= 2);
            _pswLevel = passwordLevel;
            // metto invisibili o visibili gli oggetti in base al livello di password utente
            if (this.Height >= 50 && this.Width >= 50)
            {
                SetVisibility();
            }
        }


        /// <summary>
        /// Paint only ever makes permitted elements visible and draws them. Hiding is left to
        /// SetVisibility.
        /// </summary>
        private void SynopticCtrl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            if (!_compiled || _synObjects.Count == 0) return;

            // Sistema scrauso ?? evitare future eccezzioni
            if (this.Height < 50 || this.Width < 50) return;

            foreach (SynObj syn in _synObjects)
            {
                if ((!syn.VisibleOnHigh || _highPsw) && syn.VisibleLevel <= _pswLevel)
                {
                    if (syn.Image != null)
                        syn.Image.Visible = true;

                    syn.Paint(e);
                }
            }
        }
        

        /// <summary>
        /// Unlike the public UpdateDeviceStatus, this skips the update when either dimension is 50
        /// px or less.
        /// </summary>
        private void ipcManager_UpdateDevice(ref double[] devicesValue)
        {
            if (_synObjects.Count > 0 && this.Height > 50 && this.Width > 50)
            {
                foreach (SynObj obj in _synObjects)
                    obj.UpdateValue(ref devicesValue);
            }
        }


        /// <summary>
        /// The sender must be a Control whose Tag holds its SynObj. Any other Tag makes the cast or
        /// the checks in ChangeObjStatus throw.
        /// </summary>
        public void ChangeStatus(object sender, MouseEventArgs e)
        {
            SynObj obj = (SynObj)((Control)sender).Tag;
            ChangeObjStatus(obj);
        }

        /// <summary>
        /// Edits are refused for read-only elements, for ModifyOnHigh elements below level 2, and
        /// whenever ModifyLevel is above the current level.
        /// </summary>
        private void ChangeObjStatus(SynObj obj)
        {
            if ((obj.ModifyOnHigh && !_highPsw) || obj.ReadOnly)
                return;

            if (obj.ModifyLevel > _pswLevel)
                return;

            switch (obj.TypeSyn)
            {
                case TypeSynObj.Double:
                    // mostro insertDialogBox double
                    _insert.IsInteger = false;
                    // The dialog is seeded with the gauge's first numeric indicator. Cancelling
                    // sends nothing.
                    _insert.ValoreFP = ((GaugeContainer)obj.Image).NumericIndicators[0].Value;
                    
                    if (_insert.ShowDialog() != DialogResult.OK)
                        return;

                    SendDeviceWrite(obj.Index, _insert.ValoreFP);
                    break;

                case TypeSynObj.Integer:
                    // mostro insertDialogBox integer
                    _insert.IsInteger = true;
                    // The seed is truncated toward zero, so 7.9 becomes 7.
                    _insert.ValoreIntero = (int)(((GaugeContainer)obj.Image).NumericIndicators[0].Value);
                    
                    if (_insert.ShowDialog() != DialogResult.OK)
                        return;

                    SendDeviceWrite(obj.Index, _insert.ValoreIntero);
                    break;


                case TypeSynObj.YellowLed:
                case TypeSynObj.RedLed:
                case TypeSynObj.GreenLed:
                case TypeSynObj.Image:
                    // Toggle: a pressed button sends 0 and an unpressed one sends 1. No dialog is
                    // shown.
                    int value = ((ImageBtn)obj.Image).IsPressed ? 0 : 1;
                    SendDeviceWrite(obj.Index, value);
                    break;

                case TypeSynObj.String:
                    // mostro insertDialogBox string
                    _insertStr.Valore = ((DevComponents.DotNetBar.LabelX)obj.Image).Text;
                    if (_insertStr.ShowDialog() == DialogResult.OK)
                        SendStringWrite(obj.Index, _insertStr.Valore);
                    break;
            }
        }


        /// <summary>
        /// Device writes leave only through this event, so with no subscribers the entered value is
        /// dropped.
        /// </summary>
        private void SendDeviceWrite(int index, double value)
        {
            if(SendDeviceWriteEv != null)
                SendDeviceWriteEv(index, value);
        }

        private void SendStringWrite(int index, string value)
        {
            if (SendStringWriteEv != null)
                SendStringWriteEv(index, value);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SynopticCtrl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SynopticCtrl_Paint);
            this.ResumeLayout(false);
        }

    }
}
