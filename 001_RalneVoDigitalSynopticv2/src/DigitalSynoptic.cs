/*
 * Builds a tabbed panel of machine items and keeps their on/off state and values on screen.
 * ShowMachine stores the Machine, and LoadDevices turns each visible item into a DeviceStruct and
 * routes it by its SynTab number (0 to 9) into one of ten lists. InsertDevices then puts each
 * list's controls into the matching tab panel, and layoutDevices places them in columns, hiding
 * those above the current PasswordLevel. Init must run before ShowMachine: it moves the language
 * files into place, loads translations, sets tab labels or images, and hides the strip until a
 * machine is shown. While Configuring is true, a drag over an item records a drop target, and the
 * drop renumbers TabOrder values and rebuilds every tab.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using WinMgr = Infragistics.Win;
using RalneVo.DBConf.v2;
using RalneVo.ClassLibraries;

namespace RalneVo.DigitalSynoptic.v2
{
	/// <summary>
	/// Keeps ten list/panel/tab-item triples as parallel fields: list k, panel k and SynTab value k
	/// belong together, and nearly every routine repeats the same block for all ten. A change to
	/// one tab's handling must therefore be copied to the other nine blocks, or that tab will
	/// behave differently.
	/// </summary>
	public class DigitalSynoptic : UserControl
	{
		/// <summary>
		/// Paths relative to the wsc directory given by TpaIni.GetDirWsc(). Images 1 to 5 are for
		/// the five fixed tabs and 6 to 10 for the five custom tabs. ApplyImageTab creates 6 to 10
		/// by copying 1 to 5 when they are absent.
		/// </summary>
		private const String SYN_IMG_TAB1 = "\\IMG\\synImg1.png";
		private const String SYN_IMG_TAB2 = "\\IMG\\synImg2.png";
		private const String SYN_IMG_TAB3 = "\\IMG\\synImg3.png";
		private const String SYN_IMG_TAB4 = "\\IMG\\synImg4.png";
		private const String SYN_IMG_TAB5 = "\\IMG\\synImg5.png";
		private const String SYN_IMG_TAB6 = "\\IMG\\synImg6.png";
		private const String SYN_IMG_TAB7 = "\\IMG\\synImg7.png";
		private const String SYN_IMG_TAB8 = "\\IMG\\synImg8.png";
		private const String SYN_IMG_TAB9 = "\\IMG\\synImg9.png";
		private const String SYN_IMG_TAB10 = "\\IMG\\synImg10.png";

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Strip whose Tabs collection is built in the designer in SynTab order (device, diagn,
		/// synoptic, banco, arm, custom 1 to 5). While all ten items are present, SelectedTabIndex
		/// equals the SynTab number used by LoadDevices and MoveDevice.
		/// </summary>
		private DevComponents.DotNetBar.SuperTabControl tab;
		private DevComponents.DotNetBar.SuperTabControlPanel diagnTab;
		private DevComponents.DotNetBar.SuperTabItem diagnTabItem;
		private DevComponents.DotNetBar.SuperTabControlPanel synopticTab;
		private DevComponents.DotNetBar.SuperTabItem synopticTabItem;
		private DevComponents.DotNetBar.SuperTabControlPanel deviceTab;
		private DevComponents.DotNetBar.SuperTabItem deviceTabItem;
		private DevComponents.DotNetBar.SuperTabControlPanel armTab;
		private DevComponents.DotNetBar.SuperTabItem armTabItem;
		private DevComponents.DotNetBar.SuperTabControlPanel bancoTab;
		private DevComponents.DotNetBar.SuperTabItem bancoTabItem;
		/// <summary>
		/// Filled from the resources. Indices 0 to 12 are the defaults that the Reset methods
		/// assign, so reordering its entries changes every default icon.
		/// </summary>
		private ImageList icons;

		private ToolTip toolTip;
		private DevComponents.DotNetBar.SuperTabControlPanel CustomTab1;
		private DevComponents.DotNetBar.SuperTabItem CustomTab1Item;
		private DevComponents.DotNetBar.SuperTabControlPanel CustomTab4;
		private DevComponents.DotNetBar.SuperTabItem CustomTab4Item;
		private DevComponents.DotNetBar.SuperTabControlPanel CustomTab3;
		private DevComponents.DotNetBar.SuperTabItem CustomTab3Item;
		private DevComponents.DotNetBar.SuperTabControlPanel CustomTab2;
		private DevComponents.DotNetBar.SuperTabItem CustomTab2Item;
		private DevComponents.DotNetBar.SuperTabControlPanel CustomTab5;
		private DevComponents.DotNetBar.SuperTabItem CustomTab5Item;
		/// <summary>
		/// The user's access level. layoutDevices hides any item whose ViewPassLevel is above it,
		/// except while configuring.
		/// </summary>
		private int _pswLevel;

		/// <summary>
		/// Per-kind icons handed to each DeviceStruct when LoadDevices builds it. Changing one of
		/// them affects only items built afterwards.
		/// </summary>
		private Image input, output, flagBit, flagSwitch, flagOn, flagOff, inputOn, inputOff, outputOn, outputOff;
		private Image selector, gplUpDown, gplVariable, gplTrack, gplCheckBox;

		/// <summary>
		/// Passed to every DeviceStruct constructor in LoadDevices. It is separate from the
		/// control's own Font property.
		/// </summary>
		private Font font;

		/// <summary>
		/// Set by ShowMachine. While it is still null, the PasswordLevel setter only stores the
		/// level and skips the relayout.
		/// </summary>
		private Machine machine;
		/// <summary>
		/// Created in Init. ApplyImageTab reads it, so ApplyImageTab must not be called before
		/// Init.
		/// </summary>
		private TpaLanguage _lang;
		/// <summary>
		/// Read when items are built in LoadDevices and on every layoutDevices pass. Items already
		/// built keep the flag they were created with until the next rebuild.
		/// </summary>
		private bool _configuring;
		/// <summary>
		/// Read only by ApplyImageTab. Changing it through UseTabImage has no visible effect until
		/// ApplyImageTab runs again.
		/// </summary>
		private bool _useTabImg;

		/// <summary>
		/// One DeviceStruct list per tab, indexed by SynTab: devices is 0, diagnDevices 1,
		/// synoptDevices 2, bancoDevices 3, armDevices 4, customDevices1 to customDevices5 are 5 to
		/// 9. LoadDevices clears and refills each one, then sorts it by TabOrder.
		/// </summary>
		public ArrayList devices = new ArrayList();
		public ArrayList diagnDevices = new ArrayList();
		public ArrayList synoptDevices = new ArrayList();
		public ArrayList bancoDevices = new ArrayList();
		public ArrayList armDevices = new ArrayList();
		public ArrayList customDevices1 = new ArrayList();
		public ArrayList customDevices2 = new ArrayList();
		public ArrayList customDevices3 = new ArrayList();
		public ArrayList customDevices4 = new ArrayList();
		public ArrayList customDevices5 = new ArrayList();

		/// <summary>
		/// Shared comparer that sorts each list by ascending Device.TabOrder after loading.
		/// </summary>
		private TabOrdComparer tabOrdComparer = new TabOrdComparer();

		/// <summary>
		/// Disposes the container that owns the image list and tooltip, then lets the base class
		/// release the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region initComponent
		/// <summary>
		/// Designer-built layout. The panels and tab items are paired here through TabItem and
		/// AttachedControl. Each panel's Resize handler triggers a relayout of its list. The fixed
		/// tabs' Tooltip values are lookup keys that Init replaces with translated text, and the
		/// icons keys fix which image each index holds.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalSynoptic));
			this.tab = new DevComponents.DotNetBar.SuperTabControl();
			this.deviceTab = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.deviceTabItem = new DevComponents.DotNetBar.SuperTabItem();
			this.diagnTab = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.diagnTabItem = new DevComponents.DotNetBar.SuperTabItem();
			this.synopticTab = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.synopticTabItem = new DevComponents.DotNetBar.SuperTabItem();
			this.armTab = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.armTabItem = new DevComponents.DotNetBar.SuperTabItem();
			this.bancoTab = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.bancoTabItem = new DevComponents.DotNetBar.SuperTabItem();
			this.icons = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.CustomTab1Item = new DevComponents.DotNetBar.SuperTabItem();
			this.CustomTab1 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.CustomTab2Item = new DevComponents.DotNetBar.SuperTabItem();
			this.CustomTab2 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.CustomTab3Item = new DevComponents.DotNetBar.SuperTabItem();
			this.CustomTab3 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.CustomTab4Item = new DevComponents.DotNetBar.SuperTabItem();
			this.CustomTab4 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.CustomTab5Item = new DevComponents.DotNetBar.SuperTabItem();
			this.CustomTab5 = new DevComponents.DotNetBar.SuperTabControlPanel();
			((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
			this.tab.SuspendLayout();
			this.SuspendLayout();
			// 
			// tab
			// 
			this.tab.BackColor = System.Drawing.Color.Transparent;
			// 
			// tab.ControlBox
			// 
			this.tab.ControlBox.CloseBox.Name = "";
			this.tab.ControlBox.MenuBox.Name = "";
			this.tab.ControlBox.Name = "";
			this.tab.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tab.ControlBox.MenuBox,
            this.tab.ControlBox.CloseBox});
			this.tab.Controls.Add(this.CustomTab5);
			this.tab.Controls.Add(this.deviceTab);
			this.tab.Controls.Add(this.CustomTab4);
			this.tab.Controls.Add(this.CustomTab3);
			this.tab.Controls.Add(this.CustomTab2);
			this.tab.Controls.Add(this.CustomTab1);
			this.tab.Controls.Add(this.bancoTab);
			this.tab.Controls.Add(this.armTab);
			this.tab.Controls.Add(this.diagnTab);
			this.tab.Controls.Add(this.synopticTab);
			this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab.Location = new System.Drawing.Point(0, 0);
			this.tab.Name = "tab";
			this.tab.ReorderTabsEnabled = false;
			this.tab.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tab.SelectedTabIndex = 1;
			this.tab.Size = new System.Drawing.Size(482, 150);
			this.tab.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tab.TabIndex = 0;
			this.tab.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.deviceTabItem,
            this.diagnTabItem,
            this.synopticTabItem,
            this.bancoTabItem,
            this.armTabItem,
            this.CustomTab1Item,
            this.CustomTab2Item,
            this.CustomTab3Item,
            this.CustomTab4Item,
            this.CustomTab5Item});
			this.tab.TabStripTabStop = false;
			this.tab.TabVerticalSpacing = 5;
			this.tab.Text = "superTabControl1";
			// 
			// deviceTab
			// 
			this.deviceTab.CanvasColor = System.Drawing.Color.Transparent;
			this.deviceTab.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.deviceTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.deviceTab.Location = new System.Drawing.Point(0, 27);
			this.deviceTab.Name = "deviceTab";
			this.deviceTab.Size = new System.Drawing.Size(482, 123);
			this.deviceTab.TabIndex = 1;
			this.deviceTab.TabItem = this.deviceTabItem;
			this.deviceTab.Resize += new System.EventHandler(this.deviceTab_Resize);
			// 
			// deviceTabItem
			// 
			this.deviceTabItem.AttachedControl = this.deviceTab;
			this.deviceTabItem.CanCustomize = false;
			this.deviceTabItem.GlobalItem = false;
			this.deviceTabItem.Name = "deviceTabItem";
			this.deviceTabItem.Stretch = true;
			this.deviceTabItem.Tooltip = "!1";
			// 
			// diagnTab
			// 
			this.diagnTab.CanvasColor = System.Drawing.Color.Transparent;
			this.diagnTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.diagnTab.Location = new System.Drawing.Point(0, 0);
			this.diagnTab.Name = "diagnTab";
			this.diagnTab.Size = new System.Drawing.Size(482, 150);
			this.diagnTab.TabIndex = 0;
			this.diagnTab.TabItem = this.diagnTabItem;
			this.diagnTab.Resize += new System.EventHandler(this.diagnTab_Resize);
			// 
			// diagnTabItem
			// 
			this.diagnTabItem.AttachedControl = this.diagnTab;
			this.diagnTabItem.CanCustomize = false;
			this.diagnTabItem.GlobalItem = false;
			this.diagnTabItem.Name = "diagnTabItem";
			this.diagnTabItem.Tooltip = "!2";
			// 
			// synopticTab
			// 
			this.synopticTab.CanvasColor = System.Drawing.Color.Transparent;
			this.synopticTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.synopticTab.Location = new System.Drawing.Point(0, 0);
			this.synopticTab.Name = "synopticTab";
			this.synopticTab.Size = new System.Drawing.Size(482, 150);
			this.synopticTab.TabIndex = 0;
			this.synopticTab.TabItem = this.synopticTabItem;
			this.synopticTab.Resize += new System.EventHandler(this.synopticTab_Resize);
			// 
			// synopticTabItem
			// 
			this.synopticTabItem.AttachedControl = this.synopticTab;
			this.synopticTabItem.CanCustomize = false;
			this.synopticTabItem.GlobalItem = false;
			this.synopticTabItem.Name = "synopticTabItem";
			this.synopticTabItem.Tooltip = "!3";
			// 
			// armTab
			// 
			this.armTab.CanvasColor = System.Drawing.Color.Transparent;
			this.armTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.armTab.Location = new System.Drawing.Point(0, 27);
			this.armTab.Name = "armTab";
			this.armTab.Size = new System.Drawing.Size(482, 123);
			this.armTab.TabIndex = 0;
			this.armTab.TabItem = this.armTabItem;
			this.armTab.Resize += new System.EventHandler(this.armTab_Resize);
			// 
			// armTabItem
			// 
			this.armTabItem.AttachedControl = this.armTab;
			this.armTabItem.CanCustomize = false;
			this.armTabItem.GlobalItem = false;
			this.armTabItem.Name = "armTabItem";
			this.armTabItem.Tooltip = "!5";
			// 
			// bancoTab
			// 
			this.bancoTab.AutoSize = true;
			this.bancoTab.CanvasColor = System.Drawing.Color.Transparent;
			this.bancoTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bancoTab.Location = new System.Drawing.Point(0, 27);
			this.bancoTab.Name = "bancoTab";
			this.bancoTab.Size = new System.Drawing.Size(482, 123);
			this.bancoTab.TabIndex = 0;
			this.bancoTab.TabItem = this.bancoTabItem;
			this.bancoTab.Resize += new System.EventHandler(this.bancoTab_Resize);
			// 
			// bancoTabItem
			// 
			this.bancoTabItem.AttachedControl = this.bancoTab;
			this.bancoTabItem.CanCustomize = false;
			this.bancoTabItem.GlobalItem = false;
			this.bancoTabItem.Name = "bancoTabItem";
			this.bancoTabItem.Tooltip = "!4";
			// 
			// icons
			// 
			this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("icons.ImageStream")));
			this.icons.TransparentColor = System.Drawing.Color.Transparent;
			this.icons.Images.SetKeyName(0, "CheckON 16x16.png");
			this.icons.Images.SetKeyName(1, "CheckGreen 16x16.png");
			this.icons.Images.SetKeyName(2, "CheckOff 16x16.png");
			this.icons.Images.SetKeyName(3, "Check Red 16x16.png");
			this.icons.Images.SetKeyName(4, "Input 16x16.png");
			this.icons.Images.SetKeyName(5, "Output 16x16.png");
			this.icons.Images.SetKeyName(6, "Flag 16x16.png");
			this.icons.Images.SetKeyName(7, "StateMachine 16x16.png");
			this.icons.Images.SetKeyName(8, "Selettore 16x16.png");
			this.icons.Images.SetKeyName(9, "NumericScroll 16x16.png");
			this.icons.Images.SetKeyName(10, "NumericEdit 16x16.png");
			this.icons.Images.SetKeyName(11, "Slider 16x16.png");
			this.icons.Images.SetKeyName(12, "Confirm 16x16.png");
			// 
			// CustomTab1Item
			// 
			this.CustomTab1Item.AttachedControl = this.CustomTab1;
			this.CustomTab1Item.GlobalItem = false;
			this.CustomTab1Item.Name = "CustomTab1";
			// 
			// CustomTab1
			// 
			this.CustomTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CustomTab1.Location = new System.Drawing.Point(0, 27);
			this.CustomTab1.Name = "superTabControlPanel1";
			this.CustomTab1.Size = new System.Drawing.Size(482, 123);
			this.CustomTab1.TabIndex = 0;
			this.CustomTab1.TabItem = this.CustomTab1Item;
			this.CustomTab1.Resize += new System.EventHandler(this.CustomTab1_Resize);
			// 
			// CustomTab2Item
			// 
			this.CustomTab2Item.AttachedControl = this.CustomTab2;
			this.CustomTab2Item.GlobalItem = false;
			this.CustomTab2Item.Name = "CustomTab2";
			// 
			// CustomTab2
			// 
			this.CustomTab2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CustomTab2.Location = new System.Drawing.Point(0, 27);
			this.CustomTab2.Name = "superTabControlPanel2";
			this.CustomTab2.Size = new System.Drawing.Size(482, 123);
			this.CustomTab2.TabIndex = 0;
			this.CustomTab2.TabItem = this.CustomTab2Item;
			this.CustomTab2.Resize += new System.EventHandler(this.CustomTab2_Resize);
			// 
			// CustomTab3Item
			// 
			this.CustomTab3Item.AttachedControl = this.CustomTab3;
			this.CustomTab3Item.GlobalItem = false;
			this.CustomTab3Item.Name = "CustomTab3";
			// 
			// CustomTab3
			// 
			this.CustomTab3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CustomTab3.Location = new System.Drawing.Point(0, 27);
			this.CustomTab3.Name = "superTabControlPanel3";
			this.CustomTab3.Size = new System.Drawing.Size(482, 123);
			this.CustomTab3.TabIndex = 0;
			this.CustomTab3.TabItem = this.CustomTab3Item;
			this.CustomTab3.Resize += new System.EventHandler(this.CustomTab3_Resize);
			// 
			// CustomTab4Item
			// 
			this.CustomTab4Item.AttachedControl = this.CustomTab4;
			this.CustomTab4Item.GlobalItem = false;
			this.CustomTab4Item.Name = "CustomTab4";
			// 
			// CustomTab4
			// 
			this.CustomTab4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CustomTab4.Location = new System.Drawing.Point(0, 27);
			this.CustomTab4.Name = "superTabControlPanel4";
			this.CustomTab4.Size = new System.Drawing.Size(482, 123);
			this.CustomTab4.TabIndex = 0;
			this.CustomTab4.TabItem = this.CustomTab4Item;
			this.CustomTab4.Resize += new System.EventHandler(this.CustomTab4_Resize);
			// 
			// CustomTab5Item
			// 
			this.CustomTab5Item.AttachedControl = this.CustomTab5;
			this.CustomTab5Item.GlobalItem = false;
			this.CustomTab5Item.Name = "CustomTab5";
			// 
			// CustomTab5
			// 
			this.CustomTab5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CustomTab5.Location = new System.Drawing.Point(0, 27);
			this.CustomTab5.Name = "superTabControlPanel5";
			this.CustomTab5.Size = new System.Drawing.Size(482, 123);
			this.CustomTab5.TabIndex = 0;
			this.CustomTab5.TabItem = this.CustomTab5Item;
			this.CustomTab5.Resize += new System.EventHandler(this.CustomTab5_Resize);
			// 
			// DigitalSynoptic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tab);
			this.Name = "DigitalSynoptic";
			this.Size = new System.Drawing.Size(482, 150);
			((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
			this.tab.ResumeLayout(false);
			this.tab.PerformLayout();
			this.ResumeLayout(false);

		} 
		#endregion

		/// <summary>
		/// The designer setup must run first, because the panels and the image list it creates are
		/// used by the handlers hooked below and by resetProp.
		/// </summary>
		public DigitalSynoptic()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Every panel shares one DragEnter handler. Drops are only possible once Configuring
			// turns on AllowDrop.
			deviceTab.DragEnter += new DragEventHandler(tab_DragEnter);
			diagnTab.DragEnter += new DragEventHandler(tab_DragEnter);
			synopticTab.DragEnter += new DragEventHandler(tab_DragEnter);
			bancoTab.DragEnter += new DragEventHandler(tab_DragEnter);
			armTab.DragEnter += new DragEventHandler(tab_DragEnter);
			CustomTab1.DragEnter += new DragEventHandler(tab_DragEnter);
			CustomTab2.DragEnter += new DragEventHandler(tab_DragEnter);
			CustomTab3.DragEnter += new DragEventHandler(tab_DragEnter);
			CustomTab4.DragEnter += new DragEventHandler(tab_DragEnter);
			CustomTab5.DragEnter += new DragEventHandler(tab_DragEnter);

			// Assigns the default icons from the image list, which exists only after
			// InitializeComponent.
			resetProp();
		}
		
		/// <summary>
		/// Must be called once before ShowMachine. It prepares the translation file, translates the
		/// tab tooltips, applies labels or images, and hides the strip.
		/// </summary>
		public void Init()
		{
			// Moves the language files into the wsc directory first, so that OpenRead below finds
			// DigSyn.xmlng there.
			ChangePathConfigFile();

			_lang = new TpaLanguage();
			// Opens the translation file from the wsc directory. If it was never found in either
			// directory, the path passed here does not exist.
			_lang.OpenRead( TpaIni.GetDirWsc() + @"\DigSyn.xmlng");

			// Each tooltip holds a key from the designer and is replaced by the translated
			// message. ApplyImageTab later passes these tooltips to GetMessage again to build the
			// text labels.
			deviceTabItem.Tooltip = _lang.GetMessage(deviceTabItem.Tooltip);
			diagnTabItem.Tooltip = _lang.GetMessage(diagnTabItem.Tooltip);
			synopticTabItem.Tooltip = _lang.GetMessage(synopticTabItem.Tooltip);
			bancoTabItem.Tooltip = _lang.GetMessage(bancoTabItem.Tooltip);
			armTabItem.Tooltip = _lang.GetMessage(armTabItem.Tooltip);
			CustomTab1Item.Tooltip = _lang.GetMessage(CustomTab1Item.Tooltip);
			CustomTab2Item.Tooltip = _lang.GetMessage(CustomTab2Item.Tooltip);
			CustomTab3Item.Tooltip = _lang.GetMessage(CustomTab3Item.Tooltip);
			CustomTab4Item.Tooltip = _lang.GetMessage(CustomTab4Item.Tooltip);
			CustomTab5Item.Tooltip = _lang.GetMessage(CustomTab5Item.Tooltip);

			// Uses the value of UseTabImage at this moment, so UseTabImage has to be set before
			// Init for images to appear.
			ApplyImageTab();
			// Hidden until ShowMachine has filled and laid out the tabs.
			tab.Visible = false;
		}

		/// <summary>
		/// Changing the level re-runs the layout of all ten tabs, so items appear or disappear at
		/// once.
		/// </summary>
		public int PasswordLevel
		{
			get
			{
				return _pswLevel;
			}
			set
			{
				// Relayout happens only when the value really changes and a machine is loaded.
				// Otherwise the level is just stored and applied at the next ShowMachine.
				if (_pswLevel!=value && machine!=null)
				{
					_pswLevel = value;
					layoutDevices(devices, deviceTab);
					layoutDevices(diagnDevices, diagnTab);
					layoutDevices(synoptDevices, synopticTab);
					layoutDevices(bancoDevices, bancoTab);
					layoutDevices(armDevices, armTab);
					layoutDevices(customDevices1, CustomTab1);
					layoutDevices(customDevices2, CustomTab2);
					layoutDevices(customDevices3, CustomTab3);
					layoutDevices(customDevices4, CustomTab4);
					layoutDevices(customDevices5, CustomTab5);
				}
				else
					_pswLevel = value;
			}
		}

		/// <summary>
		/// True means the strip is on top. The getter also returns true for any alignment other
		/// than Bottom, while the setter only ever chooses Top or Bottom.
		/// </summary>
		public bool TabVerticalPosition
		{
			get
			{
				return (!tab.TabAlignment.Equals(DevComponents.DotNetBar.eTabStripAlignment.Bottom));
			}
			set
			{
				// Maps true to Top and false to Bottom.
				tab.TabAlignment = (value) ? DevComponents.DotNetBar.eTabStripAlignment.Top : DevComponents.DotNetBar.eTabStripAlignment.Bottom;
			}
		}

        /// <summary>
        /// Applica ai tab le immagini personalizzate oppure i testi tradotti.
        /// </summary>
        public void ApplyImageTab()
		{
			// With images on, each fixed tab shows its PNG with no text. If the PNG is absent, the
			// tab falls back to its translated label and the user gets a message box naming the
			// expected path.
			if (_useTabImg)
			{
				// Checks the image file under the wsc directory before loading it, so a missing
				// file gives a message instead of a Bitmap load failure.
				if (File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB1))
				{
					deviceTabItem.Text = "";
                    deviceTabItem.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB1);
				}
                else
                {
                    // Falls back to a text label built from the tooltip, so the tab stays
                    // identifiable without its image.
                    deviceTabItem.Text = _lang.GetMessage(deviceTabItem.Tooltip);
                    MessageBox.Show("Synoptic tab image \"" + TpaIni.GetDirWsc() + "\\IMG\\synImg1.png\" not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

				if (File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB2))
				{
					diagnTabItem.Text = "";
                    diagnTabItem.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB2);

				}
                else
                {
                    diagnTabItem.Text = _lang.GetMessage(diagnTabItem.Tooltip);
                    MessageBox.Show("Synoptic tab image \"" + TpaIni.GetDirWsc() + "\\IMG\\synImg2.png\" not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

				if (File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB3))
				{
					synopticTabItem.Text = "";
                    synopticTabItem.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB3);
				}
                else
                {
                    synopticTabItem.Text = _lang.GetMessage(synopticTabItem.Tooltip);
                    MessageBox.Show("Synoptic tab image \"" + TpaIni.GetDirWsc() + "\\IMG\\synImg3.png\" not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

				if (File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB4))
				{
					bancoTabItem.Text = "";
                    bancoTabItem.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB4);
				}
                else
                {
                    bancoTabItem.Text = _lang.GetMessage(bancoTabItem.Tooltip);
                    MessageBox.Show("Synoptic tab image \"" + TpaIni.GetDirWsc() + "\\IMG\\synImg4.png\" not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

				if (File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB5))
				{
					armTabItem.Text = "";
                    armTabItem.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB5);
				}
                else
                {
                    armTabItem.Text = _lang.GetMessage(armTabItem.Tooltip);
                    MessageBox.Show("Synoptic tab image \"" + TpaIni.GetDirWsc() + "\\IMG\\synImg5.png\" not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

				// Custom tab images are created when absent by copying the fixed tab image with
				// the same position: 6 from 1, 7 from 2, and so on up to 10 from 5. After that,
				// the custom image is loaded; only the first one is checked to exist.
				if ( File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB6) == false && File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB1))
				{
					// Copio le immagini dalla principale per le custom
					File.Copy(TpaIni.GetDirWsc() + SYN_IMG_TAB1, TpaIni.GetDirWsc() + SYN_IMG_TAB6);
				}
				// The first custom tab falls back to its text label when no image is available.
				if (File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB6))
				{
					CustomTab1Item.Text = "";
					CustomTab1Item.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB6);
				}
				else
					CustomTab1Item.Text = _lang.GetMessage(CustomTab1Item.Tooltip);

				if ( File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB7) == false)
				{
					File.Copy(TpaIni.GetDirWsc() + SYN_IMG_TAB2, TpaIni.GetDirWsc() + SYN_IMG_TAB7);
				}
				CustomTab2Item.Text = "";
                CustomTab2Item.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB7);
			
				if ( File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB8) == false)
				{
					File.Copy(TpaIni.GetDirWsc() + SYN_IMG_TAB3, TpaIni.GetDirWsc() + SYN_IMG_TAB8);
				}
				CustomTab3Item.Text = "";
                CustomTab3Item.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB8);
			
				if ( File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB9) == false)
				{
					File.Copy(TpaIni.GetDirWsc() + SYN_IMG_TAB4, TpaIni.GetDirWsc() + SYN_IMG_TAB9);
				}
				CustomTab4Item.Text = "";
                CustomTab4Item.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB9);
			
				if ( File.Exists(TpaIni.GetDirWsc() + SYN_IMG_TAB10) == false)
				{
					File.Copy(TpaIni.GetDirWsc() + SYN_IMG_TAB5, TpaIni.GetDirWsc() + SYN_IMG_TAB10);
				}
				CustomTab5Item.Text = "";
                CustomTab5Item.Image = new Bitmap(TpaIni.GetDirWsc() + SYN_IMG_TAB10);

			}	
			else
			{
				// Text mode: every tab gets a label from GetMessage on its tooltip, and any image
				// set earlier is removed, so switching UseTabImage off and calling this again
				// restores plain labels.
				deviceTabItem.Text = _lang.GetMessage(deviceTabItem.Tooltip);
				deviceTabItem.Image = null;
				
				diagnTabItem.Text = _lang.GetMessage(diagnTabItem.Tooltip);
				diagnTabItem.Image = null;
				
				synopticTabItem.Text = _lang.GetMessage(synopticTabItem.Tooltip);
				synopticTabItem.Image = null;
				
				bancoTabItem.Text = _lang.GetMessage(bancoTabItem.Tooltip);
				bancoTabItem.Image = null;
				
				armTabItem.Text = _lang.GetMessage(armTabItem.Tooltip);
				armTabItem.Image = null;
				
				CustomTab1Item.Text = _lang.GetMessage(CustomTab1Item.Tooltip);
				CustomTab1Item.Image = null;
				
				CustomTab2Item.Text = _lang.GetMessage(CustomTab2Item.Tooltip);
				CustomTab2Item.Image = null;
				
				CustomTab3Item.Text = _lang.GetMessage(CustomTab3Item.Tooltip);
				CustomTab3Item.Image = null;
				
				CustomTab4Item.Text = _lang.GetMessage(CustomTab4Item.Tooltip);
				CustomTab4Item.Image = null;
				
				CustomTab5Item.Text = _lang.GetMessage(CustomTab5Item.Tooltip);
				CustomTab5Item.Image = null;
			}
		}

		/// <summary>
		/// The index counts only tabs currently in the strip. After ShowMachine removes empty tabs,
		/// index 2 no longer has to mean SynTab 2.
		/// </summary>
		public int SelectedTab
		{
			get
			{
				return tab.SelectedTabIndex;
			}
			set
			{
				tab.SelectedTabIndex = value;
			}
		}

		/// <summary>
		/// Only stores the flag. ApplyImageTab has to be called for the tabs to change.
		/// </summary>
		public bool UseTabImage
		{
			get
			{
				return _useTabImg;
			}
			set
			{
				_useTabImg = value;
			}
		}

		/// <summary>
		/// Switches drag-and-drop editing of item order. Turning it on also brings back any tabs
		/// that ShowMachine removed for being empty.
		/// </summary>
		[DefaultValue(false)]
		public bool Configuring
		{
			get
			{
				return _configuring;
			}
			set
			{
				_configuring = value;

				// AllowDrop on the strip and on every panel follows the flag, so drops are refused
				// outside configuration mode.
				tab.AllowDrop = _configuring;
				deviceTab.AllowDrop = _configuring;
				diagnTab.AllowDrop = _configuring;
				synopticTab.AllowDrop = _configuring;
				bancoTab.AllowDrop = _configuring;
				armTab.AllowDrop = _configuring;
				CustomTab1.AllowDrop = _configuring;
				CustomTab2.AllowDrop = _configuring;
				CustomTab3.AllowDrop = _configuring;
				CustomTab4.AllowDrop = _configuring;
				CustomTab5.AllowDrop = _configuring;

				// Turning it off does not remove tabs again; only a later ShowMachine drops the
				// empty ones.
				if (_configuring)
					ShowAllTabs();
			}
		}
		
        /// <summary>
        /// Mostra tutti i TAB
        /// </summary>
		private void ShowAllTabs()
		{
			// Checks run from 0 to 9, and each missing item is inserted at its designer index.
			// Once the earlier ones are back, each insert lands in the right slot. Example: strip
			// [0,2,4..9] gets diagn at 1, giving [0,1,2,4..9], then banco at 3, giving
			// [0,1,2,3,4..9], so indices again match SynTab.
			if (!tab.Tabs.Contains(deviceTabItem))
				tab.Tabs.Insert(0, deviceTabItem);
			if (!tab.Tabs.Contains(diagnTabItem))
				tab.Tabs.Insert(1, diagnTabItem);
			if (!tab.Tabs.Contains(synopticTabItem))
				tab.Tabs.Insert(2, synopticTabItem);
			if (!tab.Tabs.Contains(bancoTabItem))
				tab.Tabs.Insert(3, bancoTabItem);
			if (!tab.Tabs.Contains(armTabItem))
				tab.Tabs.Insert(4, armTabItem);
			if (!tab.Tabs.Contains(CustomTab1Item))
				tab.Tabs.Insert(5, CustomTab1Item);
			if (!tab.Tabs.Contains(CustomTab2Item))
				tab.Tabs.Insert(6, CustomTab2Item);
			if (!tab.Tabs.Contains(CustomTab3Item))
				tab.Tabs.Insert(7, CustomTab3Item);
			if (!tab.Tabs.Contains(CustomTab4Item))
				tab.Tabs.Insert(8, CustomTab4Item);
			if (!tab.Tabs.Contains(CustomTab5Item))
				tab.Tabs.Insert(9, CustomTab5Item);
		}
		
        /// <summary>
        /// Icon shown beside input items. The Reset and ShouldSerialize methods below follow the
        /// naming pattern that the Windows Forms designer looks for.
        /// </summary>
        public Image Input
		{
			get
			{
				return input;
			}
			set
			{
				input = value;
			}
		}

        /// <summary>
        /// Prende le immagine di input dal file icons.ImageStream.
        /// </summary>
		public void ResetInput()
		{
			// Index 4 is the entry keyed "Input 16x16.png" in the image list.
			Input = icons.Images[4];
		}

		/// <summary>
		/// Tells the designer to persist the property only when it differs from the image-list
		/// default at the same index.
		/// </summary>
		public bool ShouldSerializeInput()
		{
			return (Input!=icons.Images[4]);
		}

		public Image Output
		{
			get
			{
				return output;
			}
			set
			{
				output = value;
			}
		}
		
		/// <summary>
		/// Index 5 holds the output icon in the image list.
		/// </summary>
		public void ResetOutput()
		{
			Output = icons.Images[5];
		}

		public bool ShouldSerializeOutput()
		{
			return (Output!=icons.Images[5]);
		}

		public Image FlagBit
		{
			get
			{
				return flagBit;
			}
			set
			{
				flagBit = value;
			}
		}
		
		/// <summary>
		/// Index 6 is the flag icon, used for flag bits.
		/// </summary>
		public void ResetFlagBit()
		{
			FlagBit = icons.Images[6];
		}

		public bool ShouldSerializeFlagBit()
		{
			return (FlagBit!=icons.Images[6]);
		}

		public Image FlagSwitch
		{
			get
			{
				return flagSwitch;
			}
			set
			{
				flagSwitch = value;
			}
		}
		
		/// <summary>
		/// Index 7 is used as the type icon for flag switches.
		/// </summary>
		public void ResetFlagSwitch()
		{
			FlagSwitch = icons.Images[7];
		}

		public bool ShouldSerializeFlagSwitch()
		{
			return (FlagSwitch!=icons.Images[7]);
		}

		public Image FlagOn
		{
			get
			{
				return flagOn;
			}
			set
			{
				flagOn = value;
			}
		}
		
		/// <summary>
		/// Index 0 is the "on" status image for flags.
		/// </summary>
		public void ResetFlagOn()
		{
			FlagOn = icons.Images[0];
		}

		public bool ShouldSerializeFlagOn()
		{
			return (FlagOn!=icons.Images[0]);
		}

		public Image FlagOff
		{
			get
			{
				return flagOff;
			}
			set
			{
				flagOff = value;
			}
		}
		
		/// <summary>
		/// Index 2 is shared by FlagOff, InputOff and OutputOff, so all three kinds look the same
		/// when off.
		/// </summary>
		public void ResetFlagOff()
		{
			FlagOff = icons.Images[2];
		}

		public bool ShouldSerializeFlagOff()
		{
			return (FlagOff!=icons.Images[2]);
		}

		public Image InputOn
		{
			get
			{
				return inputOn;
			}
			set
			{
				inputOn = value;
			}
		}
		
		/// <summary>
		/// Index 1 is the "on" status image for inputs and selectors.
		/// </summary>
		public void ResetInputOn()
		{
			InputOn = icons.Images[1];
		}

		public bool ShouldSerializeInputOn()
		{
			return (InputOn!=icons.Images[1]);
		}

		public Image InputOff
		{
			get
			{
				return inputOff;
			}
			set
			{
				inputOff = value;
			}
		}
		
		/// <summary>
		/// Inputs and selectors both use this "off" image.
		/// </summary>
		public void ResetInputOff()
		{
			InputOff = icons.Images[2];
		}

		public bool ShouldSerializeInputOff()
		{
			return (InputOff!=icons.Images[2]);
		}

		public Image OutputOn
		{
			get
			{
				return outputOn;
			}
			set
			{
				outputOn = value;
			}
		}
		
		/// <summary>
		/// Index 3 is the "on" status image for outputs.
		/// </summary>
		public void ResetOutputOn()
		{
			OutputOn = icons.Images[3];
		}

		public bool ShouldSerializeOutputOn()
		{
			return (OutputOn!=icons.Images[3]);
		}

		public Image OutputOff
		{
			get
			{
				return outputOff;
			}
			set
			{
				outputOff = value;
			}
		}
		
		/// <summary>
		/// Same image-list entry as the other "off" icons.
		/// </summary>
		public void ResetOutputOff()
		{
			OutputOff = icons.Images[2];
		}

		public bool ShouldSerializeOutputOff()
		{
			return (OutputOff!=icons.Images[2]);
		}

		public Image Selector
		{
			get
			{
				return selector;
			}
			set
			{
				selector = value;
			}
		}
		
		/// <summary>
		/// Index 8 is the selector type icon.
		/// </summary>
		public void ResetSelector()
		{
			Selector = icons.Images[8];
		}

		public bool ShouldSerializeSelector()
		{
			return (Selector!=icons.Images[8]);
		}

		public Image GplUpDown
		{
			get
			{
				return gplUpDown;
			}
			set
			{
				gplUpDown = value;
			}
		}
		
		/// <summary>
		/// Indices 9 to 12 are the type icons for the four numeric/check control kinds, in the
		/// order UpDown, Variable, Track, CheckBox.
		/// </summary>
		public void ResetGplUpDown()
		{
			GplUpDown = icons.Images[9];
		}

		public bool ShouldSerializeGplUpDown()
		{
			return (GplUpDown!=icons.Images[9]);
		}

		public Image GplVariable
		{
			get
			{
				return gplVariable;
			}
			set
			{
				gplVariable = value;
			}
		}
		
		public void ResetGplVariable()
		{
			GplVariable = icons.Images[10];
		}

		public bool ShouldSerializeGplVariable()
		{
			return (GplVariable!=icons.Images[10]);
		}

		public Image GplTrack
		{
			get
			{
				return gplTrack;
			}
			set
			{
				gplTrack = value;
			}
		}
		
		public void ResetGplTrack()
		{
			GplTrack = icons.Images[11];
		}

		public bool ShouldSerializeGplTrack()
		{
			return (GplTrack!=icons.Images[11]);
		}

		public Image GplCheckBox
		{
			get
			{
				return gplCheckBox;
			}
			set
			{
				gplCheckBox = value;
			}
		}
		
		/// <summary>
		/// Index 12 is the last entry of the image list.
		/// </summary>
		public void ResetGplCheckBox()
		{
			GplCheckBox = icons.Images[12];
		}

		public bool ShouldSerializeGplCheckBox()
		{
			return (GplCheckBox!=icons.Images[12]);
		}

        /// <summary>
        /// Reinizializza le immagini.
        /// </summary>
        private void resetProp()
		{
			// Restores every icon property to its image-list default. It also calls
			// Control.ResetFont, which affects the control's own Font and not the private font
			// field passed to items.
			ResetInput();
			ResetOutput();
			ResetFlagBit();
			ResetFlagSwitch();
			ResetFlagOn();
			ResetFlagOff();
			ResetInputOn();
			ResetInputOff();
			ResetOutputOn();
			ResetOutputOff();
			this.ResetFont();
			ResetSelector();
			ResetGplUpDown();
			ResetGplVariable();
			ResetGplTrack();
			ResetGplCheckBox();
		}
		
        /// <summary>
        /// Riordina i devices nella scheda in cui stanno.
        /// </summary>
        /// <param name="devices">ArrayList che conterra' i device riordinati</param>
        /// <param name="tabPage">Il tab in cui posizionare i device</param>
        private void layoutDevices(ArrayList devices, DevComponents.DotNetBar.SuperTabControlPanel tabPage)
		{
			// Flow layout in columns: items stack downward from (4,4) with a 2-pixel gap, and a
			// new column starts when the next item would pass the panel height. Example: panel
			// height 123 and items 20 high give y = 4, 26, 48, 70, 92; the sixth would reach
			// 114+20 = 134 > 123, so it moves to y = 4 in a column at x = 4 + widest width + 2.
			int x = 4, y = 4, curWidth=0;
			DeviceStruct devStr;

			// Layout is suspended while all locations change, so the panel lays out once at
			// ResumeLayout rather than once per item.
			tabPage.SuspendLayout();
			
			for(int i=0; i<devices.Count; i++)
			{
				devStr = (DeviceStruct)devices[i];
				
				// While configuring, every item is placed regardless of access level. Items that
				// are hidden take no space, so the remaining ones close up.
				if (_configuring || PasswordLevel>= devStr.Device.ViewPassLevel)
				{
					// Only wraps if the item does not fit below the last one. An item taller than
					// the panel still gets its own column, starting at y = 4.
					if (y + devStr.DeviceHeight > tabPage.Height)
					{
						y = 4;
						x += curWidth + 2;
						curWidth = 0;
					}

					// curWidth tracks the widest item of the current column. The next column
					// starts just past it.
					if (curWidth < devStr.DeviceWidth)
						curWidth = devStr.DeviceWidth;
					
					devStr.Location = new Point(x, y);
					y += devStr.DeviceHeight + 2;
					
					// Makes an item visible again if an earlier pass with a lower level had hidden
					// it.
					if (!devStr.Visible)
						devStr.Visible = true;
				}
				else
					devStr.Visible = false;
			}

			// An empty panel while configuring still accepts drops, so items can be moved into a
			// tab that has none.
			if (_configuring && tabPage.Controls.Count==0)
				tabPage.AllowDrop = true;

			tabPage.ResumeLayout();

        }

        /// <summary>
        /// Crea un'immagine disabilitata
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private Image CreateDisabledImage(Image image)
		{
			// Asks the Infragistics DrawUtility for a greyed version of the image on the system
			// Control colour. LoadDevices uses it as the "off" image of image items that have no
			// disabled image of their own.
			return WinMgr.DrawUtility.CreateDisabledImage(image, System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control));
		}

		/// <summary>
		/// Raised when a standard or image item is double-clicked, with the Device and the boolean
		/// value that came with the item's event.
		/// </summary>
		public event DeviceDoubleClickManager DeviceDoubleClick;

		/// <summary>
		/// Raised when a numeric, check or image item reports a new value, with the Device and the
		/// double value.
		/// </summary>
		public event DeviceChangeManager DeviceChange;

		/// <summary>
		/// Carico i deivice all'interno ArrayList corrispondenti all'interno della macchina.
		/// </summary>
		private void LoadDevices()
		{
			// Rebuilds from scratch: old DeviceStructs are dropped and new ones created, so their
			// On states and values restart at false and zero.
			devices.Clear();
			diagnDevices.Clear();
			synoptDevices.Clear();
			bancoDevices.Clear();
			armDevices.Clear();
			customDevices1.Clear();
			customDevices2.Clear();
			customDevices3.Clear();
			customDevices4.Clear();
			customDevices5.Clear();
			DeviceStruct devStr;


			foreach(Device dev in machine.Inputs)
			{
				if (dev.Visible)
				{
					// Each visible input becomes a standard item built with the current
					// configuring flag and font. All three drag events are hooked so it can act as
					// a drag source and as a drop target.
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.standardDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.iconStatusOn = InputOn;
					devStr.iconStatusOff = InputOff;
					// Items start off. SetDevice later applies the real state.
					devStr.On = false;
					devStr.iconType.Image = Input;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					// The tooltip is given the device path in all three slots.
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					// SynTab picks the tab list. A value outside 0 to 9 matches no case, so that
					// item is built but never added, and it is never shown.
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;

					}
					// Standard items report double-clicks, which are forwarded as the public
					// DeviceDoubleClick event.
					devStr.DeviceDoubleClick += new DeviceDoubleClickManager(Device_DoubleClick);
				}
			}
			
			// Outputs follow the same pattern as inputs, with the output icons.
			foreach(Device dev in machine.Outputs)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.standardDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.iconStatusOn = OutputOn;
					devStr.iconStatusOff = OutputOff;
					devStr.On = false;
					devStr.iconType.Image = Output;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceDoubleClick += new DeviceDoubleClickManager(Device_DoubleClick);
				}
			}
			
			// Flag bits use the flag on/off images and the flag-bit type icon.
			foreach(Device dev in machine.FlagBits)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.standardDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.iconStatusOn = FlagOn;
					devStr.iconStatusOff = FlagOff;
					devStr.On = false;
					devStr.iconType.Image = FlagBit;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceDoubleClick += new DeviceDoubleClickManager(Device_DoubleClick);
				}
			}
			
			// Flag switches share the flag on/off images but show the FlagSwitch type icon.
			foreach(Device dev in machine.FlagSwitches)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.standardDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.iconStatusOn = FlagOn;
					devStr.iconStatusOff = FlagOff;
					devStr.On = false;
					devStr.iconType.Image = FlagSwitch;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceDoubleClick += new DeviceDoubleClickManager(Device_DoubleClick);
				}
			}
			
			// Selectors reuse the input on/off images, with the Selector type icon.
			foreach(Device dev in machine.Selectors)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.standardDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.iconStatusOn = InputOn;
					devStr.iconStatusOff = InputOff;
					devStr.On = false;
					devStr.iconType.Image = Selector;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceDoubleClick += new DeviceDoubleClickManager(Device_DoubleClick);
				}
			}
			
			// Numeric items start with Value 0 instead of an On state. They are hooked to
			// DeviceChange rather than DeviceDoubleClick.
			foreach(Device dev in machine.GplUpDown)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.gplUpDownDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.Value = 0;
					devStr.iconType.Image = GplUpDown;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceChange += new DeviceChangeManager(Device_DeviceChange);
				}
			}
			
			// Same handling as the up/down items, with the variable item type and icon.
			foreach(Device dev in machine.GplVariable)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.gplVariableDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.Value = 0;
					devStr.iconType.Image = GplVariable;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceChange += new DeviceChangeManager(Device_DeviceChange);
				}
			}
	
			// Track items start at 0 like the other numeric kinds.
			foreach(Device dev in machine.GplTrack)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.gplTrackDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.Value = 0;
					devStr.iconType.Image = GplTrack;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					// Unlike most kinds, the tooltip gets "0" in its second slot instead of the
					// device path.
					devStr.SetToolTip(toolTip, dev.DevicePath, "0", dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceChange += new DeviceChangeManager(Device_DeviceChange);
				}
			}
			
			// Check-box items are numeric-style too, with Value 0 and DeviceChange.
			foreach(Device dev in machine.GplCheckBox)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.gplCheckBoxDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.Value = 0;
					devStr.iconType.Image = GplCheckBox;
					devStr.deviceText.Text = dev.Message;
					devStr.deviceText.BackColor = this.BackColor;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					devStr.DeviceChange += new DeviceChangeManager(Device_DeviceChange);
				}
			}
			
			// Image items draw their own pictures: the item's image file is the "on" image, and
			// the "off" image is the item's own disabled image or a greyed copy of the "on" one.
			foreach(Device dev in machine.ImageDevice)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.imageDevice);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.deviceText.BackColor = this.BackColor;
					Bitmap bitmap=new Bitmap(dev.ImageDevice);
					// Pixels of exactly this ARGB colour in the loaded image become transparent.
					bitmap.MakeTransparent(Color.FromArgb(255, 255,0, 255));//transparent imagen
					devStr.iconStatusOn = bitmap;
					// A disabled image supplied by the device takes priority. Only without one is
					// a greyed copy generated.
					if (dev.DisableImageDevice!=null)
						devStr.iconStatusOff = dev.DisableImageDevice;
					else
						devStr.iconStatusOff = CreateDisabledImage(devStr.iconStatusOn);
					devStr.On = false;
					devStr.Value = 0;
					devStr.deviceText.Text = dev.Message;
					devStr.SetToolTip(toolTip, dev.DevicePath, dev.DevicePath, dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
					// Image items forward both double-clicks and value changes.
					devStr.DeviceDoubleClick += new DeviceDoubleClickManager(Device_DoubleClick);
					devStr.DeviceChange += new DeviceChangeManager(Device_DeviceChange);
				}
			}
			
			// Progress bars get no type icon, no background colour setting and no click or change
			// handler; they only display a value.
			foreach(Device dev in machine.GplProgressBar)
			{
				if (dev.Visible)
				{
					devStr = new DeviceStruct(_configuring, font, DeviceStruct.DeviceType.gplProgressBar);
					devStr.DeviceDragStart += new DeviceStruct.DeviceDragStartEventHandler(Device_DeviceDragStart);
					devStr.DeviceDragOver += new DeviceStruct.DeviceDragOverEventHandler(Device_DeviceDragOver);
					devStr.DeviceDragDrop += new DeviceStruct.DeviceDragDropEventHandler(Device_DeviceDragDrop);
					devStr.Device = dev;
					devStr.Value = 0;
					devStr.deviceText.Text = dev.Message;
					devStr.SetToolTip(toolTip, dev.DevicePath, "0", dev.DevicePath);
					switch (dev.SynTab)
					{
						case 0:
							devices.Add(devStr);
							break;
						case 1:
							diagnDevices.Add(devStr);
							break;
						case 2:
							synoptDevices.Add(devStr);
							break;
						case 3:
							bancoDevices.Add(devStr);
							break;
						case 4:
							armDevices.Add(devStr);
							break;
						case 5:
							customDevices1.Add(devStr);
							break;
						case 6:
							customDevices2.Add(devStr);
							break;
						case 7:
							customDevices3.Add(devStr);
							break;
						case 8:
							customDevices4.Add(devStr);
							break;
						case 9:
							customDevices5.Add(devStr);
							break;
					}
				}
			}
			
			// Each list is sorted by TabOrder, which sets both the add order in InsertDevices and
			// the stacking order in layoutDevices. ArrayList.Sort is not stable, so items with
			// equal TabOrder may come out in any order.
			devices.Sort(tabOrdComparer);
			diagnDevices.Sort(tabOrdComparer);
			synoptDevices.Sort(tabOrdComparer);
			bancoDevices.Sort(tabOrdComparer);
			armDevices.Sort(tabOrdComparer);
			customDevices1.Sort(tabOrdComparer);
			customDevices2.Sort(tabOrdComparer);
			customDevices3.Sort(tabOrdComparer);
			customDevices4.Sort(tabOrdComparer);
			customDevices5.Sort(tabOrdComparer);
		}

        /// <summary>
        /// Muovi il device in un'altra posiione
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="tabIdx"></param>
        /// <param name="refDevStr"></param>
        /// <param name="before"></param>
        private void MoveDevice(Device dev, int tabIdx, DeviceStruct refDevStr, bool before)
		{
			// Dropping an item onto itself changes nothing, so it returns before any TabOrder is
			// touched.
			if (refDevStr!=null && dev == refDevStr.Device)
				return;

			// Prima aggiorno l'ordine devices per togliere il vuoto lasciato dal device spostato.
			foreach(DeviceStruct devTmp in devices)
			{
				// Closes the gap left in the source tab: every other item with the same SynTab and
				// a higher TabOrder moves up by one. All ten lists are scanned because the source
				// tab is identified by SynTab, not by list. Example: A0 B1 C2 D3 with A moving
				// gives B0 C1 D2.
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in diagnDevices)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in synoptDevices)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in bancoDevices)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in armDevices)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in customDevices1)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in customDevices2)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in customDevices3)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in customDevices4)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}
			foreach(DeviceStruct devTmp in customDevices5)
			{
				if (devTmp.Device != dev && devTmp.Device.SynTab == dev.SynTab && devTmp.Device.TabOrder > dev.TabOrder)
					devTmp.Device.TabOrder--;
			}

			// Poi faccio posto al device in nuova posizione.
			int newDevOrder = (refDevStr==null) ? 0 : (before) ? refDevStr.Device.TabOrder : refDevStr.Device.TabOrder+1;
			
			// newDevOrder above is read from the target item after the gap was closed, which is
			// why the gap step must come first. Example: A dropped after C gives C.TabOrder 1 + 1
			// = 2, and the target position is counted in the renumbered order.
			ArrayList tmpDevices;
			// Maps the drop tab index to its list. An index outside 0 to 9 makes room in the first
			// list, while the item's SynTab is still set to that index below.
			switch (tabIdx)
			{
				case 0:
					tmpDevices = devices;
					break;
				case 1:
					tmpDevices = diagnDevices;
					break;
				case 2:
					tmpDevices = synoptDevices;
					break;
				case 3:
					tmpDevices = bancoDevices;
					break;
				case 4:
					tmpDevices = armDevices;
					break;
				case 5:
					tmpDevices = customDevices1;
					break;
				case 6:
					tmpDevices = customDevices2;
					break;
				case 7:
					tmpDevices = customDevices3;
					break;
				case 8:
					tmpDevices = customDevices4;
					break;
				case 9:
					tmpDevices = customDevices5;
					break;
				default:
					tmpDevices = devices;
					break;
			}
			// Makes room in the target tab: items at or after the new position shift down by one.
			// Continuing the example, D moves from 2 to 3, leaving B0 C1 A2 D3.
			foreach(DeviceStruct devTmp in tmpDevices)
			{
				if (devTmp.Device != dev && devTmp.Device.TabOrder >= newDevOrder)
					devTmp.Device.TabOrder++;
			}
			
			// Ed alla fine mi occupo di questo device specifico posizionandolo psicisamente a video
			dev.SynTab = tabIdx;
			// The moved item takes its new tab and position last, after every neighbour was
			// renumbered.
			dev.TabOrder = newDevOrder;
			
			// Full rebuild from the updated SynTab and TabOrder values. New DeviceStructs start
			// off, so the caller has to reapply live states with SetDevice.
			LoadDevices();
			InsertDevices();
			layoutDevices(devices, deviceTab);
			layoutDevices(diagnDevices, diagnTab);
			layoutDevices(synoptDevices, synopticTab);
			layoutDevices(bancoDevices, bancoTab);
			layoutDevices(armDevices, armTab);
			layoutDevices(customDevices1, CustomTab1);
			layoutDevices(customDevices2, CustomTab2);
			layoutDevices(customDevices3, CustomTab3);
			layoutDevices(customDevices4, CustomTab4);
			layoutDevices(customDevices5, CustomTab5);

			// Notifies listeners with the moved device, whose SynTab and TabOrder now hold the new
			// values.
			OnDeviceOrderChanged(dev);
		}

		/// <summary>
		/// Disposes and removes every control in the collection.
		/// </summary>
		private static void DisposeControls(Control.ControlCollection controls)
		{
			for (int i = controls.Count - 1; i >= 0; i--)
				controls[i].Dispose();
			controls.Clear();
		}

        /// <summary>
        /// Inserisce i device all'interno dei tab.
        /// </summary>
        private void InsertDevices()
		{
			// Each panel's controls are replaced by those of its list, in list order. The list
			// must already be sorted and rebuilt by LoadDevices before this runs.
			DisposeControls(deviceTab.Controls);
			foreach (DeviceStruct devStr in devices)
				devStr.AddToControls(deviceTab.Controls);
			deviceTab.Invalidate();

			DisposeControls(diagnTab.Controls);
			foreach (DeviceStruct devStr in diagnDevices)
				devStr.AddToControls(diagnTab.Controls);
			diagnTab.Invalidate();

			DisposeControls(synopticTab.Controls);
			foreach (DeviceStruct devStr in synoptDevices)
				devStr.AddToControls(synopticTab.Controls);
			synopticTab.Invalidate();

			DisposeControls(bancoTab.Controls);
			foreach (DeviceStruct devStr in bancoDevices)
				devStr.AddToControls(bancoTab.Controls);
			bancoTab.Invalidate();

			DisposeControls(armTab.Controls);
			foreach (DeviceStruct devStr in armDevices)
				devStr.AddToControls(armTab.Controls);
			armTab.Invalidate();

			DisposeControls(CustomTab1.Controls);
			foreach (DeviceStruct devStr in customDevices1)
				devStr.AddToControls(CustomTab1.Controls);
			CustomTab1.Invalidate();

			DisposeControls(CustomTab2.Controls);
			foreach (DeviceStruct devStr in customDevices2)
				devStr.AddToControls(CustomTab2.Controls);
			CustomTab2.Invalidate();

			DisposeControls(CustomTab3.Controls);
			foreach (DeviceStruct devStr in customDevices3)
				devStr.AddToControls(CustomTab3.Controls);
			CustomTab3.Invalidate();

			DisposeControls(CustomTab4.Controls);
			foreach (DeviceStruct devStr in customDevices4)
				devStr.AddToControls(CustomTab4.Controls);
			CustomTab4.Invalidate();

			DisposeControls(CustomTab5.Controls);
			foreach (DeviceStruct devStr in customDevices5)
				devStr.AddToControls(CustomTab5.Controls);
			CustomTab5.Invalidate();
		}
		
		/// <summary>
		/// Orders DeviceStructs by ascending Device.TabOrder. Equal values compare as 0.
		/// </summary>
		private class TabOrdComparer : IComparer
		{
			#region IComparer Members
            /// <summary>
            /// Compara l'ordine dei tab
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
			public int Compare(object x, object y)
			{
				DeviceStruct ds1, ds2;
				ds1 = (DeviceStruct)x;
				ds2 = (DeviceStruct)y;
				// Casts both items to DeviceStruct, so the lists must hold nothing else.
				if (ds1.Device.TabOrder > ds2.Device.TabOrder)
					return 1;
				else if (ds1.Device.TabOrder < ds2.Device.TabOrder)
					return -1;
				else
					return 0;
			}
			#endregion
		}

        /// <summary>
        /// Accetta lo spostamento di un device trascinato sul tab.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts only data in the "RalneVo.DBConf.Device" format, shown as a move. Any other
			// drag is not given an effect here.
			if (e.Data.GetDataPresent("RalneVo.DBConf.Device"))
				e.Effect = DragDropEffects.Move;
		}

        /// <summary>
        /// Riposiziona i device del tab arm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void armTab_Resize(object sender, EventArgs e)
		{
			// Column breaks depend on panel height, so every resize re-runs the layout for that
			// panel's list. The other nine Resize handlers below do the same for their own panel.
			layoutDevices(armDevices, armTab);
		}

        /// <summary>
        /// Riposiziona i device del tab banco.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bancoTab_Resize(object sender, EventArgs e)
		{
			layoutDevices(bancoDevices, bancoTab);
		}

        /// <summary>
        /// Riposiziona i device del tab sinottico
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void synopticTab_Resize(object sender, EventArgs e)
		{
			layoutDevices(synoptDevices, synopticTab);
		}

        /// <summary>
        /// Riposiziona i device del tab diagnostica
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void diagnTab_Resize(object sender, EventArgs e)
		{
			layoutDevices(diagnDevices, diagnTab);
		}

        /// <summary>
        /// Riposiziona i device del tab device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceTab_Resize(object sender, EventArgs e)
		{
			layoutDevices(devices, deviceTab);
		}

        /// <summary>
        /// Riposiziona i device del tab custom 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTab1_Resize(object sender, EventArgs e)
		{
			layoutDevices(customDevices1, CustomTab1);
		}

        /// <summary>
        /// Riposiziona i device del tab custom 2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTab2_Resize(object sender, EventArgs e)
		{
			layoutDevices(customDevices2, CustomTab2);
		}

        /// <summary>
        /// Riposiziona i device del tab custom 3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTab3_Resize(object sender, EventArgs e)
		{
			layoutDevices(customDevices3, CustomTab3);
		}

        /// <summary>
        /// Riposiziona i device del tab custom 4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTab4_Resize(object sender, EventArgs e)
		{
			layoutDevices(customDevices4, CustomTab4);
		}

        /// <summary>
        /// Riposiziona i device del tab custom 5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTab5_Resize(object sender, EventArgs e)
		{
			layoutDevices(customDevices5, CustomTab5);
		}

		/// <summary>
		/// Drop target state. DragStart sets it to the dragged item, then each DragOver replaces it
		/// with the item under the cursor, the tab index and the above/below choice that DragDrop
		/// uses.
		/// </summary>
		private DeviceStruct dropDevStr;
		private int dropTabIdx;
		private bool dropPosUp;
		
		/// <summary>
		/// If no DragOver follows, the stored target is the dragged item itself, and MoveDevice
		/// then leaves the order unchanged.
		/// </summary>
		private void Device_DeviceDragStart(DeviceStruct  devStruct)
		{
			// Indica il device che viene afferrato e trascinato
			dropDevStr = devStruct;
		}

		private void Device_DeviceDragOver(DeviceStruct  devStruct, bool up)
		{
			// Ridisegna la linea di posizionamento
			using (Graphics g = tab.SelectedPanel.CreateGraphics())
			using (Pen pen = new Pen(SystemColors.ControlDark, 2))
			{
			// Wipes the panel surface with the Control colour to erase the previous marker line.
			// This drawing is outside the paint cycle, so the next repaint of the panel draws over
			// it.
			g.Clear(SystemColors.Control);

			if (up)
			{
				// A 2-pixel line just above the target's text, from the left edge of its type icon
				// to the right edge of its text, marks an insert before it. The branch below draws
				// it just under the text for an insert after it.
				g.DrawLine(pen, devStruct.iconType.Location.X, devStruct.deviceText.Location.Y-1, devStruct.deviceText.Location.X+devStruct.deviceText.Width, devStruct.deviceText.Location.Y-1);
			}
			else
			{
				g.DrawLine(pen, devStruct.iconType.Location.X, devStruct.deviceText.Location.Y+devStruct.deviceText.Height+1, devStruct.deviceText.Location.X+devStruct.deviceText.Width, devStruct.deviceText.Location.Y+devStruct.deviceText.Height+1);
			}
			}
			
			dropPosUp = up;
			// The drop tab is the tab being shown, which lines up with SynTab only while all ten
			// tabs are present, as they are when configuring.
			dropTabIdx = tab.SelectedTabIndex;
			dropDevStr = devStruct;
		}
		
		/// <summary>
		/// Moves the dropped device using the last recorded target, before the target when the
		/// cursor was in the upper part, then erases the marker line.
		/// </summary>
		private void Device_DeviceDragDrop(Device dev)
		{
			MoveDevice(dev, dropTabIdx, dropDevStr, dropPosUp);
			using (Graphics g = tab.SelectedPanel.CreateGraphics())
				g.Clear(SystemColors.Control);
		}
		
        /// <summary>
        /// Il device ha avuto un doppio click, rilancia l'evento DeviceDoubleClick.
        /// </summary> 
        /// <param name="dev"></param>
        /// <param name="val"></param>
        private void Device_DoubleClick(Device dev, bool val)
		{
			// Forwards the item event only when someone has subscribed.
			if (DeviceDoubleClick != null)
				DeviceDoubleClick(dev, val);
		}
		/// <summary>
		/// Forwards value changes from numeric, check and image items.
		/// </summary>
		private void Device_DeviceChange(Device dev, double val)
		{
			if (DeviceChange != null)
				DeviceChange(dev, val);
		}
		
		/// <summary>
		/// Evento che il trascinamento da luogo a un'altro
		/// </summary>
		public delegate void DeviceOrderChangedEventHandler(Device dev);
		/// <summary>
		/// Raised by MoveDevice after every completed move, so the new SynTab and TabOrder can be
		/// saved.
		/// </summary>
		public event DeviceOrderChangedEventHandler DeviceOrderChanged;

        /// <summary>
        /// Il device viene cambiato di posizione.
        /// </summary>
        /// <param name="dev"></param>
        private void OnDeviceOrderChanged(Device dev)
		{
			if (DeviceOrderChanged != null)
				DeviceOrderChanged(dev);
		}
		/// <summary>
		/// Searches the lists in SynTab order for the DeviceStruct wrapping this exact Device, sets
		/// its On state and stops at the first match. A device that is hidden by Visible or has no
		/// matching tab is not found, and nothing happens.
		/// </summary>
		public void SetDevice(Device dev, bool val)
		{
			foreach(DeviceStruct devStr in devices)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}

			foreach(DeviceStruct devStr in diagnDevices)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}

			foreach(DeviceStruct devStr in synoptDevices)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}

			foreach(DeviceStruct devStr in bancoDevices)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}

			foreach(DeviceStruct devStr in armDevices)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}

			foreach(DeviceStruct devStr in customDevices1)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices2)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices3)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices4)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices5)
			{
				if (devStr.Device == dev)
				{
					devStr.On = val;
					return;
				}
			}
		}
		
		/// <summary>
		/// Same search, but matching on MatrixLine. Returns true when a match was updated. If two
		/// items share the line, only the first in tab order is changed.
		/// </summary>
		public bool SetDevice(int mtrxRow, bool val)
		{
			foreach(DeviceStruct devStr in devices)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}

			foreach(DeviceStruct devStr in diagnDevices)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}

			foreach(DeviceStruct devStr in synoptDevices)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}

			foreach(DeviceStruct devStr in bancoDevices)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}

			foreach(DeviceStruct devStr in armDevices)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}

			foreach(DeviceStruct devStr in customDevices1)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices2)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices3)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices4)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}
			
			foreach(DeviceStruct devStr in customDevices5)
			{
				if (devStr.Device.MatrixLine == mtrxRow)
				{
					devStr.On = val;
					return true;
				}
			}

			// No item in any tab uses that matrix line.
			return false;
		}
		
		/// <summary>
		/// Switches every item in all ten tabs to off without rebuilding anything.
		/// </summary>
		public void ResetDevices()
		{
			foreach(DeviceStruct devStr in devices)
			{
				devStr.On = false;
			}

			foreach(DeviceStruct devStr in diagnDevices)
			{
				devStr.On = false;
			}

			foreach(DeviceStruct devStr in synoptDevices)
			{
				devStr.On = false;
			}

			foreach(DeviceStruct devStr in bancoDevices)
			{
				devStr.On = false;
			}

			foreach(DeviceStruct devStr in armDevices)
			{
				devStr.On = false;
			}
  
			foreach(DeviceStruct devStr in customDevices1)
			{
				devStr.On = false;
			}
			
			foreach(DeviceStruct devStr in customDevices2)
			{
				devStr.On = false;
			}
			
			foreach(DeviceStruct devStr in customDevices3)
			{
				devStr.On = false;
			}
			
			foreach(DeviceStruct devStr in customDevices4)
			{
				devStr.On = false;
			}
			
			foreach(DeviceStruct devStr in customDevices5)
			{
				devStr.On = false;
			}
		}

		/// <summary>
		/// Same effect as the SelectedTab setter. The index counts only the tabs currently shown.
		/// </summary>
		public void ChangeTab(int tabId)
		{
			tab.SelectedTabIndex = tabId;
		}
		
		/// <summary>
		/// Copies each device's current Message into its label, for use after the device texts have
		/// changed. Tab labels and tooltips are not updated here.
		/// </summary>
		public void UpdateLanguage()
		{
			foreach(DeviceStruct devStr in devices)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}

			foreach(DeviceStruct devStr in diagnDevices)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}

			foreach(DeviceStruct devStr in synoptDevices)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}

			foreach(DeviceStruct devStr in bancoDevices)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}

			foreach(DeviceStruct devStr in armDevices)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}
  
			foreach(DeviceStruct devStr in customDevices1)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}
			
			foreach(DeviceStruct devStr in customDevices2)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}
			
			foreach(DeviceStruct devStr in customDevices3)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}
			
			foreach(DeviceStruct devStr in customDevices4)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}
			
			foreach(DeviceStruct devStr in customDevices5)
			{
				devStr.deviceText.Text = devStr.Device.Message;
			}
		}

        /// <summary>
        /// Sposta i file di lingua dalla cartella di sistema alla cartella wsc se non li trova.
        /// </summary>
        private void ChangePathConfigFile()
		{
			// For each language file: if it is missing in the wsc directory, the directory is
			// created if needed, and a copy in the system directory is moved there. If the file is
			// in neither place, nothing happens.
			if (!File.Exists(TpaIni.GetDirWsc() + @"\DigSyn.xmlng"))
			{
				if (!Directory.Exists(TpaIni.GetDirWsc()))
					Directory.CreateDirectory(TpaIni.GetDirWsc());

				if (File.Exists(TpaIni.GetDirSystem() + @"\DigSyn.xmlng"))
				{
					// Copies with overwrite and then deletes the original, which amounts to a
					// move. A failing copy throws before the delete, so the source file is kept.
					File.Copy(TpaIni.GetDirSystem() + @"\DigSyn.xmlng", TpaIni.GetDirWsc() + @"\DigSyn.xmlng", true);
					File.Delete(TpaIni.GetDirSystem() + @"\DigSyn.xmlng");
				}
			}

			// The second file is handled the same way as the first.
			if (!File.Exists(TpaIni.GetDirWsc() + @"\DigSyn.xmlna"))
			{
				if (!Directory.Exists(TpaIni.GetDirWsc()))
					Directory.CreateDirectory(TpaIni.GetDirWsc());

				if (File.Exists(TpaIni.GetDirSystem() + @"\DigSyn.xmlna"))
				{
					File.Copy(TpaIni.GetDirSystem() + @"\DigSyn.xmlna", TpaIni.GetDirWsc() + @"\DigSyn.xmlna", true);
					File.Delete(TpaIni.GetDirSystem() + @"\DigSyn.xmlna");
				}
			}
		}
		
		/// <summary>
		/// Loads a machine and shows it. The order matters: build the lists, fill the panels, lay
		/// them out, then make the strip visible.
		/// </summary>
		public void ShowMachine(Machine m)
		{
			machine = m;
			// Any previous items are replaced, so live states start off until SetDevice is called.
			LoadDevices();
			InsertDevices();
			layoutDevices(devices, deviceTab);
			layoutDevices(diagnDevices, diagnTab);
			layoutDevices(synoptDevices, synopticTab);
			layoutDevices(bancoDevices, bancoTab);
			layoutDevices(armDevices, armTab);
			layoutDevices(customDevices1, CustomTab1);
			layoutDevices(customDevices2, CustomTab2);
			layoutDevices(customDevices3, CustomTab3);
			layoutDevices(customDevices4, CustomTab4);
			layoutDevices(customDevices5, CustomTab5);
			// Makes visible the strip that Init hid.
			tab.Visible = true;
			// Outside configuration, tabs with no items are removed from the strip. The remaining
			// tabs shift left, so SelectedTab indices no longer equal SynTab values. Removed tabs
			// return only through Configuring = true.
			if (!_configuring)
			{
				// Rimuovo i tab vuoti che non servono.
				if (devices.Count == 0 && tab.Tabs.Contains(deviceTabItem))
					tab.Tabs.Remove(deviceTabItem);
				// Each tab item is removed only if it is still present, so calling ShowMachine
				// again does nothing to tabs already gone.
				if (diagnDevices.Count == 0 && tab.Tabs.Contains(diagnTabItem))
					tab.Tabs.Remove(diagnTabItem);
				if (synoptDevices.Count == 0 && tab.Tabs.Contains(synopticTabItem))
					tab.Tabs.Remove(synopticTabItem);
				if (bancoDevices.Count == 0 && tab.Tabs.Contains(bancoTabItem))
					tab.Tabs.Remove(bancoTabItem);
				if (armDevices.Count == 0 && tab.Tabs.Contains(armTabItem))
					tab.Tabs.Remove(armTabItem);
				if (customDevices1.Count == 0 && tab.Tabs.Contains(CustomTab1Item))
					tab.Tabs.Remove(CustomTab1Item);
				if (customDevices2.Count == 0 && tab.Tabs.Contains(CustomTab2Item))
					tab.Tabs.Remove(CustomTab2Item);
				if (customDevices3.Count == 0 && tab.Tabs.Contains(CustomTab3Item))
					tab.Tabs.Remove(CustomTab3Item);
				if (customDevices4.Count == 0 && tab.Tabs.Contains(CustomTab4Item))
					tab.Tabs.Remove(CustomTab4Item);
				if (customDevices5.Count == 0 && tab.Tabs.Contains(CustomTab5Item))
					tab.Tabs.Remove(CustomTab5Item);
			}
		}
    }
}
