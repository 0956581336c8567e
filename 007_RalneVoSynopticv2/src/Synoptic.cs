/*
 * Builds a tabbed view with one page per enabled machine of a configured line, and routes system
 * errors, cycle errors and messages to lists kept per module and per page. Init stores the line,
 * languages and password level and then calls loadMachines. loadMachines creates one Module per
 * distinct module number and gives each an IpcSyn channel. It then builds a SynopticPage per
 * machine, registers the page's devices in its module's device lists, and finally calls
 * InitMessForm to build the matching message pages. System errors live in each module's errorList
 * and are totalled by updateErrNo, while cycle errors and messages go to every page of the
 * matching module. All lists are newest-first and capped at MAX_MESSAGES_INLIST entries.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RalneVo.DigitalSynoptic.v2;
using RalneVo.ClassLibraries;

namespace RalneVo.Synoptic.v2
{
	/// <summary>
	/// Summary description for Synoptic.
	/// </summary>
	public class Synoptic : System.Windows.Forms.UserControl
	{
		public const int NUM_DEVICE_MODULE = 128;
		public const int NUM_AXIS_MODULE = 128;
        /// <summary>
        /// Cap for every error and message list: when a list already holds 100 entries, its last
        /// (oldest) entry is removed before the new one is inserted at index 0, so the count stays
        /// at 100.
        /// </summary>
        public const int MAX_MESSAGES_INLIST = 100;

		/// <summary>
		/// Set by updateErrNo to the description of the latest system error, and set to empty when
		/// system errors are cleared.
		/// </summary>
		public string LastErrorText = "";
		/// <summary>
		/// Total number of system errors across all modules, recomputed by updateErrNo.
		/// </summary>
		public int ErrorNumber;		
		private System.ComponentModel.Container components = null;
        private RalneVo.DBConf.v2.Line line;
		private int passlev;
        private System.Drawing.Font _axisFont;
        private bool _digitalAxisFont = false;
        private Color _quoteForeColor = Color.GreenYellow;
        /// <summary>
        /// Set by Init. When true, every machine handled gets module 1, and loadMachines stops
        /// after the first machine in the collection. If that first machine is disabled, no module
        /// or page is created.
        /// </summary>
        private bool _forceModuleOne = false;

		public MessageForm messForm = new MessageForm();
		public PrinefenLanguage lang;
		public PrinefenLanguage msgLang;
		public bool debug = true;
		/// <summary>
		/// Pages in creation order; AddCycleError, AddMessage, InitMessForm and the first-page
		/// properties all rely on this order.
		/// </summary>
		public ArrayList synPageList = new ArrayList();
		/// <summary>
		/// Same pages keyed by the machine ID as a string.
		/// </summary>
		public SynPageHash synPageHash = new SynPageHash();
		public ModuleHash modHash = new ModuleHash();
		public PrinefenLanguage synLang = new PrinefenLanguage();
        ArrayList synoptics = new ArrayList();
		public TabControl tab;

		public event updateErrorsNo_eventHandler updateErrorsNo;
		public event ClearAllMessage_eventHandler EventClearAllMessage;
        public event ClearAllErrCycle_eventHandler EventClearAllErrCycle;
        public event ClearAllError_eventHandler EventClearAllError;
	
		public Synoptic()
		{
			InitializeComponent();
            // The language file is read at construction; synLang is later handed to every
            // MessageControl.
            synLang.OpenRead(@PrinefenIni.GetDirLanguage() + "\\Synoptic.xmlng");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// messForm is created with the control and holds the message pages, so it is disposed
			// here together with the designer components.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (messForm != null)
				{
					messForm.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tab = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tab
            // 
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(424, 320);
            this.tab.TabIndex = 0;
            // 
            // Synoptic
            // 
            this.Controls.Add(this.tab);
            this.Name = "Synoptic";
            this.Size = new System.Drawing.Size(424, 320);
            this.ResumeLayout(false);

		}
		#endregion

		public int PasswordLevel
		{
			get
			{
				return passlev;
			}
			// The setter pushes the new level to every page already created; pages created later
			// receive passlev directly in loadMachines.
			set
            {
                passlev = value;
                foreach (SynopticPage sp in synPageList)
                    sp.PasswordLevel = passlev;
			}
		}

        public Font AxisFont
        {
            // Lazily creates a default 8.25-point Microsoft Sans Serif font the first time it is
            // read without having been set.
            get
            {
                if (_axisFont == null)
                    _axisFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                return _axisFont;
            }
            set { _axisFont = value; }

        }
        /// <summary>
        /// Copied to a static SynopticPage setting in loadMachines, so it has to be set before Init
        /// to take effect; the same holds for AxisFont and DigitalAxisFont.
        /// </summary>
        public Color QuoteForeColor { set { _quoteForeColor = value; } get { return _quoteForeColor; } }
        public bool DigitalAxisFont { set { _digitalAxisFont = value; } get { return _digitalAxisFont; } }

        /// <summary>
        /// Reads and writes only the first page. Reading returns false while no page exists, and
        /// writing with no pages does nothing.
        /// </summary>
        public bool SaveDevicesInList
        {
            set
            {
                if (synPageList.Count > 0)
                {
                    SynopticPage sp = (SynopticPage)synPageList[0];
                    sp.SaveDevicesInList = value;
                }
            }
            get
            {
                if (synPageList.Count > 0)
                {
                    SynopticPage sp = (SynopticPage)synPageList[0];
                    return sp.SaveDevicesInList;
                }
                return false;
            }
        }

		/// <summary>
		/// Counts the devices marked Visible across the machine's eleven device collections. For
		/// example, 3 visible inputs and 2 visible outputs with the rest empty or hidden give 5.
		/// loadMachines disables a page's device view when the count is 0.
		/// </summary>
		private int GetNumDivices(RalneVo.DBConf.v2.Machine tmac)
		{
			int count = 0;
			foreach (DBConf.v2.Device d in tmac.Inputs)
			{
                if (d.Visible)
				    count++;
			}
            foreach (DBConf.v2.Device d in tmac.Outputs)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.FlagBits)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.FlagSwitches)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.Selectors)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.ImageDevice)
            {
                if (d.Visible)
                    count++;
            }

            //Aggiunti per gestire qualsiasi device GPL
            foreach (DBConf.v2.Device d in tmac.GplUpDown)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.GplVariable)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.GplTrack)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.GplCheckBox)
            {
                if (d.Visible)
                    count++;
            }
            foreach (DBConf.v2.Device d in tmac.GplProgressBar)
            {
                if (d.Visible)
                    count++;
            }
            return count;
		}

		private void loadMachines()
		{
            Module tmod;
            // First pass: one Module per distinct module number among enabled machines, so
            // machines that share a number share a Module.
            foreach (DBConf.v2.Machine mac in line.Machines.Values)
			{
                if (mac.Enabled && !modHash.ContainsKey(mac.Module))
				{
                    if (_forceModuleOne)
                        mac.Module = 1;
					tmod = new Module(mac.Module);
                    modHash.Add(mac.Module, tmod);
				}
                if (_forceModuleOne)
                    break;
			}

            // Inizializzazione del canale Ipc di comunicazione
			foreach (Module mod in modHash.Values)
				mod.ipc = new IpcSyn(this, mod);

            // Static page settings, copied once here so they apply to every page built below.
            SynopticPage.AxisFont = AxisFont;
            SynopticPage.DigitalAxisFont = DigitalAxisFont;
            SynopticPage.QuoteForeColor = QuoteForeColor;
			SynopticPage tsyn = null;
			TabPage tp;
			// Page index handed to each SynopticPage; it counts only enabled machines, so it runs
			// 0, 1, 2 with no gaps.
			int pnum = 0;

           //carica pagine
            foreach (RalneVo.DBConf.v2.Machine tmac in line.Machines.Values)
            {
                if (tmac.Enabled)
                {
                    if (_forceModuleOne)
                        tmac.Module = 1;
                    int numDevices = GetNumDivices(tmac);
                    tsyn = new SynopticPage(this, pnum);
                    tsyn.PasswordLevel = passlev;
                    pnum++;
                    // The page is put in both collections before Init, and its device lists are
                    // read right after Init returns.
                    synPageHash.Add(tmac.ID.ToString(), tsyn);
                    synPageList.Add(tsyn);
                    tsyn.Init(tmac, lang, modHash[tmac.Module], numDevices);
                    tsyn.digitalSynoptic1.TabVerticalPosition = line.DigSynVerticalTab;
                    tsyn.digitalSynoptic1.UseTabImage = line.UseTabImage;
                    tsyn.digitalSynoptic1.ApplyImageTab();
                    synoptics.Add(tsyn);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.devices)
                            modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.diagnDevices)
                            modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.synoptDevices)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.armDevices)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.bancoDevices)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.customDevices1)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.customDevices2)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.customDevices3)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.customDevices4)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    foreach (DeviceStruct structDevice in tsyn.digitalSynoptic1.customDevices5)
                        modHash[tmac.Module].devList[structDevice.Device.MatrixLine - 1].Add(structDevice);
                    // The tab caption is the machine's Message text.
                    tp = new TabPage(tmac.Message);
                    tab.TabPages.Add(tp);
                    tp.Controls.Add(tsyn);
                    tsyn.Dock = DockStyle.Fill;
                    // A machine with no visible devices still gets its page, but with the devices
                    // view disabled.
                    if (numDevices == 0)
                    {
                            tsyn.DisableDevicesView();
                    }
                }
                if (_forceModuleOne)
                    break;
            }

            // With exactly one page, the tab strip is dropped and that page, the last one built,
            // is placed directly on this control. Adding it here moves it out of its TabPage.
            if (tab.TabPages.Count == 1 && tsyn != null)
            {
                Controls.Remove(tab);
                Controls.Add(tsyn);
            }

			// Runs last because it walks synPageList, which is only complete at this point.
			InitMessForm();
		}

		/// <summary>
		/// Handler attached to every MessageControl's clearErrors event. Messages and cycle errors
		/// are cleared through each page. System errors are cleared in every module's errorList,
		/// and updateErrNo("") then resets ErrorNumber to 0 and LastErrorText to empty before the
		/// matching event is raised.
		/// </summary>
		private void ClearErrors(Message.MessTypeEnum type)
		{
			switch(type)
			{
			case Message.MessTypeEnum.Message:
				foreach (SynopticPage sp in synPageList)
                {
                    sp.ClearAllErrors(type);
                }
                if (EventClearAllMessage != null)
                    EventClearAllMessage();
				break;
			case Message.MessTypeEnum.CycleError:
				foreach (SynopticPage sp in synPageList)
                {
                    sp.ClearAllErrors(type);
                }
                if (EventClearAllErrCycle != null)
                    EventClearAllErrCycle();
				break;
			case Message.MessTypeEnum.SystemError:
				foreach (Module mod in modHash.Values)
                    mod.errorList.Clear();
                updateErrNo("");
                if (EventClearAllError != null)
                    EventClearAllError();
				break;
			}

		}

		/// <summary>
		/// Sums errorList counts over all modules before raising updateErrorsNo. For example, 3
		/// errors on module 1 and 2 on module 2 give ErrorNumber 5.
		/// </summary>
		private void updateErrNo(string errorDescription)
		{
			int errorCount = 0;

			foreach (Module mod in modHash.Values)
				errorCount += mod.errorList.Count;

			ErrorNumber = errorCount;
            LastErrorText = errorDescription;
			if(updateErrorsNo != null)
				updateErrorsNo();
		}

		/// <summary>
		/// Builds one MessageControl per page, bound to the page's message and cycle lists and to
		/// its module's error list. Pages on the same module therefore display the same system
		/// error list.
		/// </summary>
		public void InitMessForm()
		{
			MessageControl mc = null;

			foreach(SynopticPage tsyn in synPageList)
			{
				mc = new MessageControl(tsyn.messList, tsyn.cycleList, modHash[tsyn.machine.Module].errorList, synLang);
				mc.clearErrors +=new clearErrors_EventHandler(ClearErrors);
				tsyn.MessPage = mc;
				TabPage tp = new TabPage(tsyn.machine.Message);
				this.messForm.tab.TabPages.Add(tp);
				tp.Controls.Add(mc);
				mc.Dock = DockStyle.Fill;
			}
			// Same collapse as for the pages: with a single tab, the control is placed directly on
			// the form in place of the tab strip.
			if(this.messForm.tab.TabPages.Count == 1 && mc != null)
			{
				this.messForm.Controls.Remove(this.messForm.tab);
				this.messForm.Controls.Add(mc);
			}
		}

		/// <summary>
		/// Same as the five-argument overload with module forcing turned off.
		/// </summary>
		public void Init(RalneVo.DBConf.v2.Line line, PrinefenLanguage lang, PrinefenLanguage msgLang, int pswLevel)
		{
            Init(line, lang, msgLang, pswLevel, false);
        }

        /// <summary>
        /// Fields are set before loadMachines because it reads line, lang, passlev and
        /// _forceModuleOne. msgLang is only stored here.
        /// </summary>
        public void Init(RalneVo.DBConf.v2.Line line, PrinefenLanguage lang, PrinefenLanguage msgLang, int pswLevel, bool ForceModuleOne)
        {
            _forceModuleOne = ForceModuleOne;
            this.line = line;
			this.lang = lang;
			this.msgLang = msgLang;
			this.passlev = pswLevel;
			loadMachines();
		}

		/// <summary>
		/// The error goes only into the given module's list, newest first. For example, a list
		/// holding 100 entries loses index 99, receives the new entry at index 0, and keeps a count
		/// of 100. The total count and last text are then refreshed.
		/// </summary>
		public void AddSystemError(int module, int nErrorId, string description, string task)
		{
            if (modHash[module].errorList.Count >= MAX_MESSAGES_INLIST)
                modHash[module].errorList.RemoveAt(modHash[module].errorList.Count - 1);

			Message am = new Message();
			am.message = description;
			am.messNum = nErrorId;
			am.task = task;
			am.module = module;
			modHash[module].errorList.Insert(0, am);
			updateErrNo(description);
		}

		/// <summary>
		/// The same Message object is inserted into the cycle list of every page whose module
		/// number matches. Each such page is then asked to refresh for the given position.
		/// </summary>
		public void AddCycleError(int module, int nErrorId, string description, string task, int pos, string device)
		{
			Message am = new Message();
			am.message = description;
			am.messNum = nErrorId;
			am.task = task;
			am.module = module;
			am.device = device;
			
			// A position of 0 is stored and passed on as 1.
			if (pos == 0)
				pos = 1;
			am.pos = pos;

			foreach(SynopticPage tsyn in synPageList)
            {
				if (tsyn.mod.modNum == module)
                {
                    if (tsyn.cycleList.Count >= MAX_MESSAGES_INLIST)
                        tsyn.cycleList.RemoveAt(tsyn.cycleList.Count - 1);
					tsyn.cycleList.Insert(0, am);
					tsyn.UpdateCycleErrors(pos);
				}
			}
		}

        /// <summary>
        /// Works like AddCycleError, but fills each matching page's message list and calls
        /// UpdateMessages instead.
        /// </summary>
        public void AddMessage(int module, int nErrorId, string description, string task, int pos, string device)
		{
			Message am = new Message();
			am.message = description;
			am.messNum = nErrorId;
			am.task = task;
			am.module = module;
			am.device = device;
			
			if (pos == 0)
				pos = 1;
			am.pos = pos;

			foreach(SynopticPage tsyn in synPageList)
            {
				if (tsyn.mod.modNum == module)
                {
                    if (tsyn.messList.Count >= MAX_MESSAGES_INLIST)
                        tsyn.messList.RemoveAt(tsyn.messList.Count - 1);
					tsyn.messList.Insert(0, am);
					tsyn.UpdateMessages(pos);
				}
			}
		}

        public System.Collections.Generic.List<string> CompileListDevicesToSave()
        {
            if (RalneVo.ClassLibraries.PrinefenIni.GetIniStringInSection("PRINEFEN", "OffLine", "0").Equals("1") || synPageList.Count == 0)
                return new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> listReturn = new System.Collections.Generic.List<string>();
            // Prendo la prima pagina della sinottica e prendo i devices che devono essere messi in lista di salvataggio
            SynopticPage sp = (SynopticPage)synPageList[0];
            for (int i = 0; i < sp.digitalSynoptic1.devices.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.devices[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.diagnDevices.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.diagnDevices[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.armDevices.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.armDevices[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.bancoDevices.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.bancoDevices[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.synoptDevices.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.synoptDevices[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.customDevices1.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.customDevices1[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.customDevices2.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.customDevices2[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.customDevices3.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.customDevices3[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.customDevices4.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.customDevices4[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            for (int i = 0; i < sp.digitalSynoptic1.customDevices5.Count; i++)
            {
                DeviceStruct device = (DeviceStruct)sp.digitalSynoptic1.customDevices5[i];
                if (device.Device.SaveInList)
                    listReturn.Add(device.Device.MatrixLine.ToString() + ";" + device.Value.ToString() + ";");
            }
            return listReturn;
        }
	}
}
