using System.Windows.Forms;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
	partial class OptionCtrl
	{
		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.LabelX lblMachineType;
		private DevComponents.DotNetBar.LabelX lblPermittedWork;
		private DevComponents.DotNetBar.ButtonX btnOptDoor;
		private DevComponents.DotNetBar.ButtonX btnOptWindow;
		private DevComponents.DotNetBar.ButtonX btnOptSpare;
		private DevComponents.DotNetBar.ButtonX btnOptBox;
		private DevComponents.DotNetBar.ButtonX btnOptShape;
		private DevComponents.DotNetBar.ButtonX btnOptRotary;
		private DevComponents.DotNetBar.ButtonX btnOptConveyor;
		private DevComponents.DotNetBar.LabelX lblDebugMode;
		private DevComponents.DotNetBar.ButtonX btnDebug;
		private DevComponents.DotNetBar.TabControl tbOptions;
		private DevComponents.DotNetBar.TabControlPanel tbGenerals;
		private DevComponents.DotNetBar.TabItem tbTabGenerals;
		private DevComponents.DotNetBar.TabControlPanel tbShapes;
		private DevComponents.DotNetBar.TabItem tbTabShapes;
		private System.Windows.Forms.PictureBox pbDebugImages;
		private DevComponents.DotNetBar.ButtonX btnWorkingsDebugImage;
		private DevComponents.DotNetBar.ButtonX btnDebugRoughImage;
		private DevComponents.DotNetBar.ButtonX btnDebugImage;
		private DevComponents.DotNetBar.ButtonX btnOptOven;
		private DevComponents.DotNetBar.TabControlPanel tbOven;
		private DevComponents.DotNetBar.TabItem tbTabOven;
		private DevComponents.DotNetBar.ButtonX btnOptCameraSystem;
		private DevComponents.DotNetBar.TabControlPanel tbCamera;
		private DevComponents.DotNetBar.Controls.GroupPanel gpFloodFill;
		private DevComponents.DotNetBar.Controls.GroupPanel gpFFStationA;
		private DevComponents.DotNetBar.TabItem tbTabCamea;
		private TextBox tbA_autoFFDeltaY;
		private TextBox tbA_autoFFDeltaX;
		private DevComponents.DotNetBar.LabelX lblAutoFF;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.GroupPanel gpFFStationB;
		private DevComponents.DotNetBar.LabelX lblAutoFFB;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX6;
		private TextBox tbB_autoFFDeltaY;
		private TextBox tbB_autoFFDeltaX;
		private TextBox tbBrightness;
		private DevComponents.DotNetBar.LabelX lblBrightness;
		private DevComponents.DotNetBar.ButtonX btnEnableShadow;
		private DevComponents.DotNetBar.Controls.GroupPanel gpSimulationOffsets;
		private DevComponents.DotNetBar.Controls.GroupPanel gpSimFlipped;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX8;
		private TextBox tbSimFlipY;
		private TextBox tbSimFlipX;
		private DevComponents.DotNetBar.Controls.GroupPanel gpSimNormal;
		private DevComponents.DotNetBar.LabelX labelX10;
		private DevComponents.DotNetBar.LabelX labelX11;
		private TextBox tbSimNormY;
		private TextBox tbSimNormX;
		private DevComponents.DotNetBar.ButtonX btnCessCalibration;
		private DevComponents.DotNetBar.Controls.GroupPanel gpLensDistorsion;
		private DevComponents.DotNetBar.LabelX lblSqInY;
		private DevComponents.DotNetBar.LabelX lblSqInX;
		private TextBox tbSqInX;
		private TextBox tbSqInY;
		private DevComponents.DotNetBar.ButtonX bntJigRemoval;
		private DevComponents.DotNetBar.LabelX lblJigRemoval;
		private DevComponents.DotNetBar.ButtonX btnEnColorJigRemoval;
		private TextBox tbJigRemovalTickness;
		private DevComponents.DotNetBar.LabelX lblJigRemovalTickness;
        private DevComponents.DotNetBar.ButtonX btnConvert;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componenti

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMachineType = new DevComponents.DotNetBar.LabelX();
			this.lblPermittedWork = new DevComponents.DotNetBar.LabelX();
			this.btnOptRotary = new DevComponents.DotNetBar.ButtonX();
			this.btnOptConveyor = new DevComponents.DotNetBar.ButtonX();
			this.lblDebugMode = new DevComponents.DotNetBar.LabelX();
			this.btnDebug = new DevComponents.DotNetBar.ButtonX();
			this.tbOptions = new DevComponents.DotNetBar.TabControl();
			this.tbCamera = new DevComponents.DotNetBar.TabControlPanel();
			this.tbJigRemovalTickness = new System.Windows.Forms.TextBox();
			this.lblJigRemovalTickness = new DevComponents.DotNetBar.LabelX();
			this.btnEnColorJigRemoval = new DevComponents.DotNetBar.ButtonX();
			this.gpLensDistorsion = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.btnCessCalibration = new DevComponents.DotNetBar.ButtonX();
			this.lblSqInY = new DevComponents.DotNetBar.LabelX();
			this.lblSqInX = new DevComponents.DotNetBar.LabelX();
			this.tbSqInX = new System.Windows.Forms.TextBox();
			this.tbSqInY = new System.Windows.Forms.TextBox();
			this.gpSimulationOffsets = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.gpSimFlipped = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.tbSimFlipY = new System.Windows.Forms.TextBox();
			this.tbSimFlipX = new System.Windows.Forms.TextBox();
			this.gpSimNormal = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.tbSimNormY = new System.Windows.Forms.TextBox();
			this.tbSimNormX = new System.Windows.Forms.TextBox();
			this.gpFloodFill = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.tbBrightness = new System.Windows.Forms.TextBox();
			this.lblBrightness = new DevComponents.DotNetBar.LabelX();
			this.btnEnableShadow = new DevComponents.DotNetBar.ButtonX();
			this.gpFFStationB = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblAutoFFB = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.tbB_autoFFDeltaY = new System.Windows.Forms.TextBox();
			this.tbB_autoFFDeltaX = new System.Windows.Forms.TextBox();
			this.gpFFStationA = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblAutoFF = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.tbA_autoFFDeltaY = new System.Windows.Forms.TextBox();
			this.tbA_autoFFDeltaX = new System.Windows.Forms.TextBox();
			this.tbTabCamea = new DevComponents.DotNetBar.TabItem(this.components);
			this.tbGenerals = new DevComponents.DotNetBar.TabControlPanel();
			this.bntJigRemoval = new DevComponents.DotNetBar.ButtonX();
			this.lblJigRemoval = new DevComponents.DotNetBar.LabelX();
			this.btnOptCameraSystem = new DevComponents.DotNetBar.ButtonX();
			this.btnOptOven = new DevComponents.DotNetBar.ButtonX();
			this.btnOptDoor = new DevComponents.DotNetBar.ButtonX();
			this.btnOptWindow = new DevComponents.DotNetBar.ButtonX();
			this.btnOptSpare = new DevComponents.DotNetBar.ButtonX();
			this.btnOptBox = new DevComponents.DotNetBar.ButtonX();
			this.btnOptShape = new DevComponents.DotNetBar.ButtonX();
			this.tbTabGenerals = new DevComponents.DotNetBar.TabItem(this.components);
			this.tbShapes = new DevComponents.DotNetBar.TabControlPanel();
			this.btnWorkingsDebugImage = new DevComponents.DotNetBar.ButtonX();
			this.btnDebugRoughImage = new DevComponents.DotNetBar.ButtonX();
			this.btnDebugImage = new DevComponents.DotNetBar.ButtonX();
			this.pbDebugImages = new System.Windows.Forms.PictureBox();
			this.tbTabShapes = new DevComponents.DotNetBar.TabItem(this.components);
			this.tbOven = new DevComponents.DotNetBar.TabControlPanel();
			this.tbTabOven = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnConvert = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.tbOptions)).BeginInit();
			this.tbOptions.SuspendLayout();
			this.tbCamera.SuspendLayout();
			this.gpLensDistorsion.SuspendLayout();
			this.gpSimulationOffsets.SuspendLayout();
			this.gpSimFlipped.SuspendLayout();
			this.gpSimNormal.SuspendLayout();
			this.gpFloodFill.SuspendLayout();
			this.gpFFStationB.SuspendLayout();
			this.gpFFStationA.SuspendLayout();
			this.tbGenerals.SuspendLayout();
			this.tbShapes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbDebugImages)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMachineType
			// 
			this.lblMachineType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			// 
			// 
			// 
			this.lblMachineType.BackgroundStyle.Class = "";
			this.lblMachineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMachineType.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.lblMachineType.Location = new System.Drawing.Point(24, 33);
			this.lblMachineType.Name = "lblMachineType";
			this.lblMachineType.Size = new System.Drawing.Size(165, 32);
			this.lblMachineType.TabIndex = 15;
			this.lblMachineType.Text = "Machine type";
			// 
			// lblPermittedWork
			// 
			this.lblPermittedWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			// 
			// 
			// 
			this.lblPermittedWork.BackgroundStyle.Class = "";
			this.lblPermittedWork.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPermittedWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.lblPermittedWork.Location = new System.Drawing.Point(24, 106);
			this.lblPermittedWork.Name = "lblPermittedWork";
			this.lblPermittedWork.Size = new System.Drawing.Size(165, 32);
			this.lblPermittedWork.TabIndex = 16;
			this.lblPermittedWork.Text = "Permitted works:";
			// 
			// btnOptRotary
			// 
			this.btnOptRotary.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptRotary.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptRotary.Location = new System.Drawing.Point(192, 17);
			this.btnOptRotary.Name = "btnOptRotary";
			this.btnOptRotary.Size = new System.Drawing.Size(64, 64);
			this.btnOptRotary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptRotary.TabIndex = 22;
			this.btnOptRotary.Text = "Rotary";
			this.btnOptRotary.Click += new System.EventHandler(this.btnOptRotary_Click);
			// 
			// btnOptConveyor
			// 
			this.btnOptConveyor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptConveyor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptConveyor.Location = new System.Drawing.Point(262, 17);
			this.btnOptConveyor.Name = "btnOptConveyor";
			this.btnOptConveyor.Size = new System.Drawing.Size(64, 64);
			this.btnOptConveyor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptConveyor.TabIndex = 23;
			this.btnOptConveyor.Text = "Conveyor";
			this.btnOptConveyor.Click += new System.EventHandler(this.btnOptConveyor_Click);
			// 
			// lblDebugMode
			// 
			this.lblDebugMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			// 
			// 
			// 
			this.lblDebugMode.BackgroundStyle.Class = "";
			this.lblDebugMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDebugMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.lblDebugMode.Location = new System.Drawing.Point(23, 179);
			this.lblDebugMode.Name = "lblDebugMode";
			this.lblDebugMode.Size = new System.Drawing.Size(166, 32);
			this.lblDebugMode.TabIndex = 24;
			this.lblDebugMode.Text = "Debug mode ON:";
			// 
			// btnDebug
			// 
			this.btnDebug.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDebug.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnDebug.Location = new System.Drawing.Point(192, 163);
			this.btnDebug.Name = "btnDebug";
			this.btnDebug.Size = new System.Drawing.Size(64, 64);
			this.btnDebug.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDebug.TabIndex = 25;
			this.btnDebug.Text = "OFF";
			this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
			// 
			// tbOptions
			// 
			this.tbOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.CanReorderTabs = true;
			this.tbOptions.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.tbOptions.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabBackgroundGradientAngle = 140;
			this.tbOptions.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tbOptions.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemHotText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.tbOptions.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabItemSelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.tbOptions.ColorScheme.TabItemText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.tbOptions.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOptions.Controls.Add(this.tbCamera);
			this.tbOptions.Controls.Add(this.tbGenerals);
			this.tbOptions.Controls.Add(this.tbShapes);
			this.tbOptions.Controls.Add(this.tbOven);
			this.tbOptions.FixedTabSize = new System.Drawing.Size(100, 30);
			this.tbOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.tbOptions.Location = new System.Drawing.Point(0, 0);
			this.tbOptions.Name = "tbOptions";
			this.tbOptions.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tbOptions.SelectedTabIndex = 0;
			this.tbOptions.Size = new System.Drawing.Size(929, 536);
			this.tbOptions.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
			this.tbOptions.TabIndex = 40;
			this.tbOptions.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tbOptions.Tabs.Add(this.tbTabGenerals);
			this.tbOptions.Tabs.Add(this.tbTabShapes);
			this.tbOptions.Tabs.Add(this.tbTabOven);
			this.tbOptions.Tabs.Add(this.tbTabCamea);
			this.tbOptions.Text = "tabControl1";
			// 
			// tbCamera
			// 
			this.tbCamera.Controls.Add(this.btnConvert);
            this.tbCamera.Controls.Add(this.tbJigRemovalTickness);
			this.tbCamera.Controls.Add(this.lblJigRemovalTickness);
			this.tbCamera.Controls.Add(this.btnEnColorJigRemoval);
			this.tbCamera.Controls.Add(this.gpLensDistorsion);
			this.tbCamera.Controls.Add(this.gpSimulationOffsets);
			this.tbCamera.Controls.Add(this.gpFloodFill);
			this.tbCamera.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbCamera.Location = new System.Drawing.Point(0, 0);
			this.tbCamera.Name = "tbCamera";
			this.tbCamera.Padding = new System.Windows.Forms.Padding(1);
			this.tbCamera.Size = new System.Drawing.Size(929, 500);
			// 
			// 
			// 
			this.tbCamera.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbCamera.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbCamera.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tbCamera.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tbCamera.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			// 
			// 
			// 
			this.tbCamera.Style.GradientAngle = -90;
			this.tbCamera.TabIndex = 5;
			this.tbCamera.TabItem = this.tbTabCamea;
			// 
			// tbJigRemovalTickness
			// 
			this.tbJigRemovalTickness.Location = new System.Drawing.Point(738, 194);
			this.tbJigRemovalTickness.Name = "tbJigRemovalTickness";
			this.tbJigRemovalTickness.Size = new System.Drawing.Size(77, 20);
			this.tbJigRemovalTickness.TabIndex = 63;
			this.tbJigRemovalTickness.Text = "1";
			this.tbJigRemovalTickness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbJigRemovalTickness_MouseDown);
			// 
			// lblJigRemovalTickness
			// 
			this.lblJigRemovalTickness.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblJigRemovalTickness.BackgroundStyle.Class = "";
			this.lblJigRemovalTickness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblJigRemovalTickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lblJigRemovalTickness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lblJigRemovalTickness.Location = new System.Drawing.Point(728, 166);
			this.lblJigRemovalTickness.Name = "lblJigRemovalTickness";
			this.lblJigRemovalTickness.Size = new System.Drawing.Size(183, 22);
			this.lblJigRemovalTickness.TabIndex = 62;
			this.lblJigRemovalTickness.Text = "Jig removal tickness(mm x10):";
			// 
			// btnEnColorJigRemoval
			// 
			this.btnEnColorJigRemoval.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEnColorJigRemoval.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnEnColorJigRemoval.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.btnEnColorJigRemoval.Location = new System.Drawing.Point(542, 166);
			this.btnEnColorJigRemoval.Name = "btnEnColorJigRemoval";
			this.btnEnColorJigRemoval.Size = new System.Drawing.Size(160, 49);
			this.btnEnColorJigRemoval.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnEnColorJigRemoval.TabIndex = 61;
			this.btnEnColorJigRemoval.Text = "Enable Colors Detection";
			this.btnEnColorJigRemoval.Click += new System.EventHandler(this.btnEnColorJigRemoval_Click);
			// 
			// gpLensDistorsion
			// 
			this.gpLensDistorsion.BackColor = System.Drawing.Color.Transparent;
			this.gpLensDistorsion.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpLensDistorsion.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpLensDistorsion.Controls.Add(this.btnCessCalibration);
			this.gpLensDistorsion.Controls.Add(this.lblSqInY);
			this.gpLensDistorsion.Controls.Add(this.lblSqInX);
			this.gpLensDistorsion.Controls.Add(this.tbSqInX);
			this.gpLensDistorsion.Controls.Add(this.tbSqInY);
			this.gpLensDistorsion.Location = new System.Drawing.Point(542, 20);
			this.gpLensDistorsion.Name = "gpLensDistorsion";
			this.gpLensDistorsion.Size = new System.Drawing.Size(327, 121);
			// 
			// 
			// 
			this.gpLensDistorsion.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.gpLensDistorsion.Style.BackColorGradientAngle = 90;
			this.gpLensDistorsion.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.gpLensDistorsion.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpLensDistorsion.Style.BorderBottomWidth = 1;
			this.gpLensDistorsion.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.gpLensDistorsion.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpLensDistorsion.Style.BorderLeftWidth = 1;
			this.gpLensDistorsion.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpLensDistorsion.Style.BorderRightWidth = 1;
			this.gpLensDistorsion.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpLensDistorsion.Style.BorderTopWidth = 1;
			this.gpLensDistorsion.Style.Class = "";
			this.gpLensDistorsion.Style.CornerDiameter = 4;
			this.gpLensDistorsion.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.gpLensDistorsion.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.gpLensDistorsion.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.gpLensDistorsion.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.gpLensDistorsion.StyleMouseDown.Class = "";
			this.gpLensDistorsion.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gpLensDistorsion.StyleMouseOver.Class = "";
			this.gpLensDistorsion.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpLensDistorsion.TabIndex = 59;
			this.gpLensDistorsion.Text = "Lens Calibration";
			// 
			// btnCessCalibration
			// 
			this.btnCessCalibration.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCessCalibration.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnCessCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.btnCessCalibration.Image = global::RoboPaint.Properties.Resources.ChessBoard;
			this.btnCessCalibration.Location = new System.Drawing.Point(15, 14);
			this.btnCessCalibration.Name = "btnCessCalibration";
			this.btnCessCalibration.Size = new System.Drawing.Size(68, 64);
			this.btnCessCalibration.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCessCalibration.TabIndex = 61;
			this.btnCessCalibration.Click += new System.EventHandler(this.btnCessCalibration_Click);
			// 
			// lblSqInY
			// 
			this.lblSqInY.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblSqInY.BackgroundStyle.Class = "";
			this.lblSqInY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSqInY.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lblSqInY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lblSqInY.Location = new System.Drawing.Point(103, 48);
			this.lblSqInY.Name = "lblSqInY";
			this.lblSqInY.Size = new System.Drawing.Size(118, 22);
			this.lblSqInY.TabIndex = 49;
			this.lblSqInY.Text = "Squares in Y:";
			// 
			// lblSqInX
			// 
			this.lblSqInX.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblSqInX.BackgroundStyle.Class = "";
			this.lblSqInX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSqInX.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lblSqInX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lblSqInX.Location = new System.Drawing.Point(103, 20);
			this.lblSqInX.Name = "lblSqInX";
			this.lblSqInX.Size = new System.Drawing.Size(118, 22);
			this.lblSqInX.TabIndex = 48;
			this.lblSqInX.Text = "Squares in X:";
			// 
			// tbSqInX
			// 
			this.tbSqInX.Location = new System.Drawing.Point(225, 22);
			this.tbSqInX.Name = "tbSqInX";
			this.tbSqInX.Size = new System.Drawing.Size(77, 20);
			this.tbSqInX.TabIndex = 46;
			this.tbSqInX.Text = "1";
			this.tbSqInX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSqInX_MouseDown);
			// 
			// tbSqInY
			// 
			this.tbSqInY.Location = new System.Drawing.Point(225, 50);
			this.tbSqInY.Name = "tbSqInY";
			this.tbSqInY.Size = new System.Drawing.Size(77, 20);
			this.tbSqInY.TabIndex = 47;
			this.tbSqInY.Text = "1";
			this.tbSqInY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSqInY_MouseDown);
			// 
			// gpSimulationOffsets
			// 
			this.gpSimulationOffsets.BackColor = System.Drawing.Color.Transparent;
			this.gpSimulationOffsets.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpSimulationOffsets.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpSimulationOffsets.Controls.Add(this.gpSimFlipped);
			this.gpSimulationOffsets.Controls.Add(this.gpSimNormal);
			this.gpSimulationOffsets.Location = new System.Drawing.Point(23, 246);
			this.gpSimulationOffsets.Name = "gpSimulationOffsets";
			this.gpSimulationOffsets.Size = new System.Drawing.Size(315, 154);
			// 
			// 
			// 
			this.gpSimulationOffsets.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.gpSimulationOffsets.Style.BackColorGradientAngle = 90;
			this.gpSimulationOffsets.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.gpSimulationOffsets.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimulationOffsets.Style.BorderBottomWidth = 1;
			this.gpSimulationOffsets.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.gpSimulationOffsets.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimulationOffsets.Style.BorderLeftWidth = 1;
			this.gpSimulationOffsets.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimulationOffsets.Style.BorderRightWidth = 1;
			this.gpSimulationOffsets.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimulationOffsets.Style.BorderTopWidth = 1;
			this.gpSimulationOffsets.Style.Class = "";
			this.gpSimulationOffsets.Style.CornerDiameter = 4;
			this.gpSimulationOffsets.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.gpSimulationOffsets.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.gpSimulationOffsets.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.gpSimulationOffsets.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.gpSimulationOffsets.StyleMouseDown.Class = "";
			this.gpSimulationOffsets.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gpSimulationOffsets.StyleMouseOver.Class = "";
			this.gpSimulationOffsets.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpSimulationOffsets.TabIndex = 58;
			this.gpSimulationOffsets.Text = "Simulation Offsets";
			// 
			// gpSimFlipped
			// 
			this.gpSimFlipped.BackColor = System.Drawing.Color.Transparent;
			this.gpSimFlipped.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpSimFlipped.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpSimFlipped.Controls.Add(this.labelX7);
			this.gpSimFlipped.Controls.Add(this.labelX8);
			this.gpSimFlipped.Controls.Add(this.tbSimFlipY);
			this.gpSimFlipped.Controls.Add(this.tbSimFlipX);
			this.gpSimFlipped.Location = new System.Drawing.Point(159, 3);
			this.gpSimFlipped.Name = "gpSimFlipped";
			this.gpSimFlipped.Size = new System.Drawing.Size(147, 119);
			// 
			// 
			// 
			this.gpSimFlipped.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.gpSimFlipped.Style.BackColorGradientAngle = 90;
			this.gpSimFlipped.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.gpSimFlipped.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimFlipped.Style.BorderBottomWidth = 1;
			this.gpSimFlipped.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.gpSimFlipped.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimFlipped.Style.BorderLeftWidth = 1;
			this.gpSimFlipped.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimFlipped.Style.BorderRightWidth = 1;
			this.gpSimFlipped.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimFlipped.Style.BorderTopWidth = 1;
			this.gpSimFlipped.Style.Class = "";
			this.gpSimFlipped.Style.CornerDiameter = 4;
			this.gpSimFlipped.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.gpSimFlipped.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.gpSimFlipped.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.gpSimFlipped.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.gpSimFlipped.StyleMouseDown.Class = "";
			this.gpSimFlipped.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gpSimFlipped.StyleMouseOver.Class = "";
			this.gpSimFlipped.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpSimFlipped.TabIndex = 59;
			this.gpSimFlipped.Text = "Flipped Images";
			// 
			// labelX7
			// 
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX7.BackgroundStyle.Class = "";
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX7.Location = new System.Drawing.Point(22, 55);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(25, 22);
			this.labelX7.TabIndex = 54;
			this.labelX7.Text = "Y:";
			// 
			// labelX8
			// 
			this.labelX8.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX8.BackgroundStyle.Class = "";
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX8.Location = new System.Drawing.Point(22, 27);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(25, 22);
			this.labelX8.TabIndex = 53;
			this.labelX8.Text = "X:";
			// 
			// tbSimFlipY
			// 
			this.tbSimFlipY.Location = new System.Drawing.Point(53, 57);
			this.tbSimFlipY.Name = "tbSimFlipY";
			this.tbSimFlipY.Size = new System.Drawing.Size(77, 20);
			this.tbSimFlipY.TabIndex = 52;
			this.tbSimFlipY.Text = "0";
			this.tbSimFlipY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSimFlipY_MouseDown);
			// 
			// tbSimFlipX
			// 
			this.tbSimFlipX.Location = new System.Drawing.Point(53, 29);
			this.tbSimFlipX.Name = "tbSimFlipX";
			this.tbSimFlipX.Size = new System.Drawing.Size(77, 20);
			this.tbSimFlipX.TabIndex = 51;
			this.tbSimFlipX.Text = "0";
			this.tbSimFlipX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSimFlipX_MouseDown);
			// 
			// gpSimNormal
			// 
			this.gpSimNormal.BackColor = System.Drawing.Color.Transparent;
			this.gpSimNormal.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpSimNormal.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpSimNormal.Controls.Add(this.labelX10);
			this.gpSimNormal.Controls.Add(this.labelX11);
			this.gpSimNormal.Controls.Add(this.tbSimNormY);
			this.gpSimNormal.Controls.Add(this.tbSimNormX);
			this.gpSimNormal.Location = new System.Drawing.Point(3, 3);
			this.gpSimNormal.Name = "gpSimNormal";
			this.gpSimNormal.Size = new System.Drawing.Size(147, 119);
			// 
			// 
			// 
			this.gpSimNormal.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.gpSimNormal.Style.BackColorGradientAngle = 90;
			this.gpSimNormal.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.gpSimNormal.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimNormal.Style.BorderBottomWidth = 1;
			this.gpSimNormal.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.gpSimNormal.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimNormal.Style.BorderLeftWidth = 1;
			this.gpSimNormal.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimNormal.Style.BorderRightWidth = 1;
			this.gpSimNormal.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpSimNormal.Style.BorderTopWidth = 1;
			this.gpSimNormal.Style.Class = "";
			this.gpSimNormal.Style.CornerDiameter = 4;
			this.gpSimNormal.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.gpSimNormal.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.gpSimNormal.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.gpSimNormal.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.gpSimNormal.StyleMouseDown.Class = "";
			this.gpSimNormal.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gpSimNormal.StyleMouseOver.Class = "";
			this.gpSimNormal.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpSimNormal.TabIndex = 58;
			this.gpSimNormal.Text = "Normal Images";
			// 
			// labelX10
			// 
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX10.BackgroundStyle.Class = "";
			this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX10.Location = new System.Drawing.Point(18, 55);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new System.Drawing.Size(25, 22);
			this.labelX10.TabIndex = 49;
			this.labelX10.Text = "Y:";
			// 
			// labelX11
			// 
			this.labelX11.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX11.BackgroundStyle.Class = "";
			this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX11.Location = new System.Drawing.Point(18, 27);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(25, 22);
			this.labelX11.TabIndex = 48;
			this.labelX11.Text = "X:";
			// 
			// tbSimNormY
			// 
			this.tbSimNormY.Location = new System.Drawing.Point(49, 57);
			this.tbSimNormY.Name = "tbSimNormY";
			this.tbSimNormY.Size = new System.Drawing.Size(77, 20);
			this.tbSimNormY.TabIndex = 47;
			this.tbSimNormY.Text = "0";
			this.tbSimNormY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSimNormY_MouseDown);
			// 
			// tbSimNormX
			// 
			this.tbSimNormX.Location = new System.Drawing.Point(49, 29);
			this.tbSimNormX.Name = "tbSimNormX";
			this.tbSimNormX.Size = new System.Drawing.Size(77, 20);
			this.tbSimNormX.TabIndex = 46;
			this.tbSimNormX.Text = "0";
			this.tbSimNormX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSimNormX_MouseDown);
			// 
			// gpFloodFill
			// 
			this.gpFloodFill.BackColor = System.Drawing.Color.Transparent;
			this.gpFloodFill.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpFloodFill.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpFloodFill.Controls.Add(this.tbBrightness);
			this.gpFloodFill.Controls.Add(this.lblBrightness);
			this.gpFloodFill.Controls.Add(this.btnEnableShadow);
			this.gpFloodFill.Controls.Add(this.gpFFStationB);
			this.gpFloodFill.Controls.Add(this.gpFFStationA);
			this.gpFloodFill.Location = new System.Drawing.Point(23, 20);
			this.gpFloodFill.Name = "gpFloodFill";
			this.gpFloodFill.Size = new System.Drawing.Size(476, 210);
			// 
			// 
			// 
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
			// 
			// 
			// 
			this.gpFloodFill.StyleMouseDown.Class = "";
			this.gpFloodFill.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gpFloodFill.StyleMouseOver.Class = "";
			this.gpFloodFill.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpFloodFill.TabIndex = 57;
			this.gpFloodFill.Text = "Flood Fill Parameters";
			// 
			// tbBrightness
			// 
			this.tbBrightness.Location = new System.Drawing.Point(330, 144);
			this.tbBrightness.Name = "tbBrightness";
			this.tbBrightness.Size = new System.Drawing.Size(77, 20);
			this.tbBrightness.TabIndex = 56;
			this.tbBrightness.Text = "0";
			this.tbBrightness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbBrightness_MouseDown);
			// 
			// lblBrightness
			// 
			this.lblBrightness.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblBrightness.BackgroundStyle.Class = "";
			this.lblBrightness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lblBrightness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lblBrightness.Location = new System.Drawing.Point(219, 142);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Size = new System.Drawing.Size(113, 22);
			this.lblBrightness.TabIndex = 56;
			this.lblBrightness.Text = "Shadow Brightness:";
			// 
			// btnEnableShadow
			// 
			this.btnEnableShadow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEnableShadow.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnEnableShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.btnEnableShadow.Location = new System.Drawing.Point(53, 128);
			this.btnEnableShadow.Name = "btnEnableShadow";
			this.btnEnableShadow.Size = new System.Drawing.Size(160, 49);
			this.btnEnableShadow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnEnableShadow.TabIndex = 60;
			this.btnEnableShadow.Text = "Enable Shadow Protection";
			this.btnEnableShadow.Click += new System.EventHandler(this.btnEnableShadow_Click);
			// 
			// gpFFStationB
			// 
			this.gpFFStationB.BackColor = System.Drawing.Color.Transparent;
			this.gpFFStationB.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpFFStationB.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpFFStationB.Controls.Add(this.lblAutoFFB);
			this.gpFFStationB.Controls.Add(this.labelX5);
			this.gpFFStationB.Controls.Add(this.labelX6);
			this.gpFFStationB.Controls.Add(this.tbB_autoFFDeltaY);
			this.gpFFStationB.Controls.Add(this.tbB_autoFFDeltaX);
			this.gpFFStationB.Location = new System.Drawing.Point(237, 3);
			this.gpFFStationB.Name = "gpFFStationB";
			this.gpFFStationB.Size = new System.Drawing.Size(228, 119);
			// 
			// 
			// 
			this.gpFFStationB.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.gpFFStationB.Style.BackColorGradientAngle = 90;
			this.gpFFStationB.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.gpFFStationB.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationB.Style.BorderBottomWidth = 1;
			this.gpFFStationB.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.gpFFStationB.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationB.Style.BorderLeftWidth = 1;
			this.gpFFStationB.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationB.Style.BorderRightWidth = 1;
			this.gpFFStationB.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationB.Style.BorderTopWidth = 1;
			this.gpFFStationB.Style.Class = "";
			this.gpFFStationB.Style.CornerDiameter = 4;
			this.gpFFStationB.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.gpFFStationB.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.gpFFStationB.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.gpFFStationB.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.gpFFStationB.StyleMouseDown.Class = "";
			this.gpFFStationB.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gpFFStationB.StyleMouseOver.Class = "";
			this.gpFFStationB.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpFFStationB.TabIndex = 59;
			this.gpFFStationB.Text = "Station B";
			// 
			// lblAutoFFB
			// 
			this.lblAutoFFB.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblAutoFFB.BackgroundStyle.Class = "";
			this.lblAutoFFB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAutoFFB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lblAutoFFB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lblAutoFFB.Location = new System.Drawing.Point(7, 4);
			this.lblAutoFFB.Name = "lblAutoFFB";
			this.lblAutoFFB.Size = new System.Drawing.Size(172, 22);
			this.lblAutoFFB.TabIndex = 55;
			this.lblAutoFFB.Text = "Auto FF Grid Quotes:";
			// 
			// labelX5
			// 
			this.labelX5.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX5.BackgroundStyle.Class = "";
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX5.Location = new System.Drawing.Point(22, 60);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(25, 22);
			this.labelX5.TabIndex = 54;
			this.labelX5.Text = "Y:";
			// 
			// labelX6
			// 
			this.labelX6.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX6.BackgroundStyle.Class = "";
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX6.Location = new System.Drawing.Point(22, 32);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(25, 22);
			this.labelX6.TabIndex = 53;
			this.labelX6.Text = "X:";
			// 
			// tbB_autoFFDeltaY
			// 
			this.tbB_autoFFDeltaY.Location = new System.Drawing.Point(53, 62);
			this.tbB_autoFFDeltaY.Name = "tbB_autoFFDeltaY";
			this.tbB_autoFFDeltaY.Size = new System.Drawing.Size(77, 20);
			this.tbB_autoFFDeltaY.TabIndex = 52;
			this.tbB_autoFFDeltaY.Text = "0";
			this.tbB_autoFFDeltaY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbB_autoFFDeltaY_MouseDown);
			// 
			// tbB_autoFFDeltaX
			// 
			this.tbB_autoFFDeltaX.Location = new System.Drawing.Point(53, 34);
			this.tbB_autoFFDeltaX.Name = "tbB_autoFFDeltaX";
			this.tbB_autoFFDeltaX.Size = new System.Drawing.Size(77, 20);
			this.tbB_autoFFDeltaX.TabIndex = 51;
			this.tbB_autoFFDeltaX.Text = "0";
			this.tbB_autoFFDeltaX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbB_autoFFDeltaX_MouseDown);
			// 
			// gpFFStationA
			// 
			this.gpFFStationA.BackColor = System.Drawing.Color.Transparent;
			this.gpFFStationA.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpFFStationA.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpFFStationA.Controls.Add(this.lblAutoFF);
			this.gpFFStationA.Controls.Add(this.labelX2);
			this.gpFFStationA.Controls.Add(this.labelX1);
			this.gpFFStationA.Controls.Add(this.tbA_autoFFDeltaY);
			this.gpFFStationA.Controls.Add(this.tbA_autoFFDeltaX);
			this.gpFFStationA.Location = new System.Drawing.Point(3, 3);
			this.gpFFStationA.Name = "gpFFStationA";
			this.gpFFStationA.Size = new System.Drawing.Size(228, 119);
			// 
			// 
			// 
			this.gpFFStationA.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.gpFFStationA.Style.BackColorGradientAngle = 90;
			this.gpFFStationA.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.gpFFStationA.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationA.Style.BorderBottomWidth = 1;
			this.gpFFStationA.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.gpFFStationA.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationA.Style.BorderLeftWidth = 1;
			this.gpFFStationA.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationA.Style.BorderRightWidth = 1;
			this.gpFFStationA.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpFFStationA.Style.BorderTopWidth = 1;
			this.gpFFStationA.Style.Class = "";
			this.gpFFStationA.Style.CornerDiameter = 4;
			this.gpFFStationA.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.gpFFStationA.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.gpFFStationA.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.gpFFStationA.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.gpFFStationA.StyleMouseDown.Class = "";
			this.gpFFStationA.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gpFFStationA.StyleMouseOver.Class = "";
			this.gpFFStationA.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpFFStationA.TabIndex = 58;
			this.gpFFStationA.Text = "Station A";
			// 
			// lblAutoFF
			// 
			this.lblAutoFF.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblAutoFF.BackgroundStyle.Class = "";
			this.lblAutoFF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAutoFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.lblAutoFF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lblAutoFF.Location = new System.Drawing.Point(3, -1);
			this.lblAutoFF.Name = "lblAutoFF";
			this.lblAutoFF.Size = new System.Drawing.Size(172, 22);
			this.lblAutoFF.TabIndex = 50;
			this.lblAutoFF.Text = "Auto FF Grid Quotes:";
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX2.BackgroundStyle.Class = "";
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX2.Location = new System.Drawing.Point(18, 55);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(25, 22);
			this.labelX2.TabIndex = 49;
			this.labelX2.Text = "Y:";
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.labelX1.Location = new System.Drawing.Point(18, 27);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(25, 22);
			this.labelX1.TabIndex = 48;
			this.labelX1.Text = "X:";
			// 
			// tbA_autoFFDeltaY
			// 
			this.tbA_autoFFDeltaY.Location = new System.Drawing.Point(49, 57);
			this.tbA_autoFFDeltaY.Name = "tbA_autoFFDeltaY";
			this.tbA_autoFFDeltaY.Size = new System.Drawing.Size(77, 20);
			this.tbA_autoFFDeltaY.TabIndex = 47;
			this.tbA_autoFFDeltaY.Text = "0";
			this.tbA_autoFFDeltaY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbA_autoFFDeltaY_MouseDown);
			// 
			// tbA_autoFFDeltaX
			// 
			this.tbA_autoFFDeltaX.Location = new System.Drawing.Point(49, 29);
			this.tbA_autoFFDeltaX.Name = "tbA_autoFFDeltaX";
			this.tbA_autoFFDeltaX.Size = new System.Drawing.Size(77, 20);
			this.tbA_autoFFDeltaX.TabIndex = 46;
			this.tbA_autoFFDeltaX.Text = "0";
			this.tbA_autoFFDeltaX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbA_autoFFDeltaX_MouseDown);
			// 
			// tbTabCamea
			// 
			this.tbTabCamea.AttachedControl = this.tbCamera;
			this.tbTabCamea.Name = "tbTabCamea";
			this.tbTabCamea.Text = "Camera";
			// 
			// tbGenerals
			// 
			this.tbGenerals.Controls.Add(this.bntJigRemoval);
			this.tbGenerals.Controls.Add(this.lblJigRemoval);
			this.tbGenerals.Controls.Add(this.btnOptCameraSystem);
			this.tbGenerals.Controls.Add(this.btnOptOven);
			this.tbGenerals.Controls.Add(this.lblMachineType);
			this.tbGenerals.Controls.Add(this.lblPermittedWork);
			this.tbGenerals.Controls.Add(this.btnOptRotary);
			this.tbGenerals.Controls.Add(this.btnOptConveyor);
			this.tbGenerals.Controls.Add(this.lblDebugMode);
			this.tbGenerals.Controls.Add(this.btnDebug);
			this.tbGenerals.Controls.Add(this.btnOptDoor);
			this.tbGenerals.Controls.Add(this.btnOptWindow);
			this.tbGenerals.Controls.Add(this.btnOptSpare);
			this.tbGenerals.Controls.Add(this.btnOptBox);
			this.tbGenerals.Controls.Add(this.btnOptShape);
			this.tbGenerals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbGenerals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tbGenerals.Location = new System.Drawing.Point(0, 0);
			this.tbGenerals.Name = "tbGenerals";
			this.tbGenerals.Padding = new System.Windows.Forms.Padding(1);
			this.tbGenerals.Size = new System.Drawing.Size(929, 500);
			// 
			// 
			// 
			this.tbGenerals.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbGenerals.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbGenerals.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tbGenerals.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tbGenerals.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			// 
			// 
			// 
			this.tbGenerals.Style.GradientAngle = 90;
			this.tbGenerals.TabIndex = 1;
			this.tbGenerals.TabItem = this.tbTabGenerals;
			// 
			// bntJigRemoval
			// 
			this.bntJigRemoval.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.bntJigRemoval.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.bntJigRemoval.Location = new System.Drawing.Point(192, 236);
			this.bntJigRemoval.Name = "bntJigRemoval";
			this.bntJigRemoval.Size = new System.Drawing.Size(64, 64);
			this.bntJigRemoval.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.bntJigRemoval.TabIndex = 30;
			this.bntJigRemoval.Text = "OFF";
			this.bntJigRemoval.Click += new System.EventHandler(this.bntJigRemoval_Click);
			// 
			// lblJigRemoval
			// 
			this.lblJigRemoval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			// 
			// 
			// 
			this.lblJigRemoval.BackgroundStyle.Class = "";
			this.lblJigRemoval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblJigRemoval.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.lblJigRemoval.Location = new System.Drawing.Point(23, 252);
			this.lblJigRemoval.Name = "lblJigRemoval";
			this.lblJigRemoval.Size = new System.Drawing.Size(166, 32);
			this.lblJigRemoval.TabIndex = 29;
			this.lblJigRemoval.Text = "Jig removal ON:";
			// 
			// btnOptCameraSystem
			// 
			this.btnOptCameraSystem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptCameraSystem.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptCameraSystem.Location = new System.Drawing.Point(402, 17);
			this.btnOptCameraSystem.Name = "btnOptCameraSystem";
			this.btnOptCameraSystem.Size = new System.Drawing.Size(64, 64);
			this.btnOptCameraSystem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptCameraSystem.TabIndex = 28;
			this.btnOptCameraSystem.Text = "Option";
			this.btnOptCameraSystem.Click += new System.EventHandler(this.btnOptCameraSystem_Click);
			// 
			// btnOptOven
			// 
			this.btnOptOven.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptOven.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptOven.Location = new System.Drawing.Point(332, 17);
			this.btnOptOven.Name = "btnOptOven";
			this.btnOptOven.Size = new System.Drawing.Size(64, 64);
			this.btnOptOven.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptOven.TabIndex = 27;
			this.btnOptOven.Text = "Oven";
			this.btnOptOven.Click += new System.EventHandler(this.btnOptOven_Click);
			// 
			// btnOptDoor
			// 
			this.btnOptDoor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptDoor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOptDoor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptDoor.Image = global::RoboPaint.Properties.Resources.Porta48;
			this.btnOptDoor.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOptDoor.Location = new System.Drawing.Point(192, 90);
			this.btnOptDoor.Name = "btnOptDoor";
			this.btnOptDoor.Size = new System.Drawing.Size(64, 64);
			this.btnOptDoor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptDoor.TabIndex = 17;
			this.btnOptDoor.Text = "Door";
			this.btnOptDoor.Click += new System.EventHandler(this.btnOptDoor_Click);
			// 
			// btnOptWindow
			// 
			this.btnOptWindow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptWindow.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptWindow.Image = global::RoboPaint.Properties.Resources.Window48;
			this.btnOptWindow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOptWindow.Location = new System.Drawing.Point(262, 90);
			this.btnOptWindow.Name = "btnOptWindow";
			this.btnOptWindow.Size = new System.Drawing.Size(64, 64);
			this.btnOptWindow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptWindow.TabIndex = 18;
			this.btnOptWindow.Text = "Window";
			this.btnOptWindow.Click += new System.EventHandler(this.btnOptWindow_Click);
			// 
			// btnOptSpare
			// 
			this.btnOptSpare.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptSpare.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptSpare.Image = global::RoboPaint.Properties.Resources.Cabinet48;
			this.btnOptSpare.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOptSpare.Location = new System.Drawing.Point(332, 90);
			this.btnOptSpare.Name = "btnOptSpare";
			this.btnOptSpare.Size = new System.Drawing.Size(64, 64);
			this.btnOptSpare.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptSpare.TabIndex = 19;
			this.btnOptSpare.Text = "Spare";
			this.btnOptSpare.Click += new System.EventHandler(this.btnOptSpare_Click);
			// 
			// btnOptBox
			// 
			this.btnOptBox.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptBox.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptBox.Image = global::RoboPaint.Properties.Resources.Box48;
			this.btnOptBox.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOptBox.Location = new System.Drawing.Point(402, 90);
			this.btnOptBox.Name = "btnOptBox";
			this.btnOptBox.Size = new System.Drawing.Size(64, 64);
			this.btnOptBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptBox.TabIndex = 20;
			this.btnOptBox.Text = "Box";
			this.btnOptBox.Click += new System.EventHandler(this.btnOptBox_Click);
			// 
			// btnOptShape
			// 
			this.btnOptShape.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOptShape.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOptShape.Image = global::RoboPaint.Properties.Resources.Shape48;
			this.btnOptShape.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOptShape.Location = new System.Drawing.Point(472, 90);
			this.btnOptShape.Name = "btnOptShape";
			this.btnOptShape.Size = new System.Drawing.Size(64, 64);
			this.btnOptShape.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOptShape.TabIndex = 21;
			this.btnOptShape.Text = "Shape";
			this.btnOptShape.Click += new System.EventHandler(this.btnOptShape_Click);
			// 
			// tbTabGenerals
			// 
			this.tbTabGenerals.AttachedControl = this.tbGenerals;
			this.tbTabGenerals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbTabGenerals.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbTabGenerals.Name = "tbTabGenerals";
			this.tbTabGenerals.Text = "Generals";
			this.tbTabGenerals.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			// 
			// tbShapes
			// 
			this.tbShapes.Controls.Add(this.btnWorkingsDebugImage);
			this.tbShapes.Controls.Add(this.btnDebugRoughImage);
			this.tbShapes.Controls.Add(this.btnDebugImage);
			this.tbShapes.Controls.Add(this.pbDebugImages);
			this.tbShapes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbShapes.Location = new System.Drawing.Point(0, 0);
			this.tbShapes.Name = "tbShapes";
			this.tbShapes.Padding = new System.Windows.Forms.Padding(1);
			this.tbShapes.Size = new System.Drawing.Size(929, 500);
			// 
			// 
			// 
			this.tbShapes.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbShapes.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbShapes.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tbShapes.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tbShapes.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			// 
			// 
			// 
			this.tbShapes.Style.GradientAngle = 90;
			this.tbShapes.TabIndex = 2;
			this.tbShapes.TabItem = this.tbTabShapes;
			// 
			// btnWorkingsDebugImage
			// 
			this.btnWorkingsDebugImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnWorkingsDebugImage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnWorkingsDebugImage.Location = new System.Drawing.Point(71, 10);
			this.btnWorkingsDebugImage.Name = "btnWorkingsDebugImage";
			this.btnWorkingsDebugImage.Size = new System.Drawing.Size(128, 23);
			this.btnWorkingsDebugImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnWorkingsDebugImage.TabIndex = 51;
			this.btnWorkingsDebugImage.Text = "Workings Image";
			this.btnWorkingsDebugImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnWorkingsDebugImage_MouseDown);
			// 
			// btnDebugRoughImage
			// 
			this.btnDebugRoughImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDebugRoughImage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnDebugRoughImage.Location = new System.Drawing.Point(205, 10);
			this.btnDebugRoughImage.Name = "btnDebugRoughImage";
			this.btnDebugRoughImage.Size = new System.Drawing.Size(108, 23);
			this.btnDebugRoughImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDebugRoughImage.TabIndex = 50;
			this.btnDebugRoughImage.Text = "Rough Image";
			this.btnDebugRoughImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDebugRoughImage_MouseDown);
			// 
			// btnDebugImage
			// 
			this.btnDebugImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDebugImage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnDebugImage.Location = new System.Drawing.Point(319, 10);
			this.btnDebugImage.Name = "btnDebugImage";
			this.btnDebugImage.Size = new System.Drawing.Size(78, 23);
			this.btnDebugImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDebugImage.TabIndex = 49;
			this.btnDebugImage.Text = "Final Image";
			this.btnDebugImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDebugImage_MouseDown);
			// 
			// pbDebugImages
			// 
			this.pbDebugImages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.pbDebugImages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbDebugImages.Location = new System.Drawing.Point(67, 39);
			this.pbDebugImages.Name = "pbDebugImages";
			this.pbDebugImages.Size = new System.Drawing.Size(780, 455);
			this.pbDebugImages.TabIndex = 52;
			this.pbDebugImages.TabStop = false;
			// 
			// tbTabShapes
			// 
			this.tbTabShapes.AttachedControl = this.tbShapes;
			this.tbTabShapes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbTabShapes.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbTabShapes.Name = "tbTabShapes";
			this.tbTabShapes.Text = "Shapes";
			this.tbTabShapes.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			// 
			// tbOven
			// 
			this.tbOven.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbOven.Location = new System.Drawing.Point(0, 0);
			this.tbOven.Name = "tbOven";
			this.tbOven.Padding = new System.Windows.Forms.Padding(1);
			this.tbOven.Size = new System.Drawing.Size(929, 500);
			// 
			// 
			// 
			this.tbOven.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOven.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
			this.tbOven.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tbOven.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
			this.tbOven.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			// 
			// 
			// 
			this.tbOven.Style.GradientAngle = -90;
			this.tbOven.TabIndex = 3;
			this.tbOven.TabItem = this.tbTabOven;
			// 
			// tbTabOven
			// 
			this.tbTabOven.AttachedControl = this.tbOven;
			this.tbTabOven.Name = "tbTabOven";
			this.tbTabOven.Text = "Oven";
			// 
			// btnConvert
			// 
			this.btnConvert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnConvert.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnConvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.btnConvert.Location = new System.Drawing.Point(812, 436);
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(99, 48);
			this.btnConvert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnConvert.TabIndex = 64;
			this.btnConvert.Text = "Convert old file";
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// OptionCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.tbOptions);
			this.Name = "OptionCtrl";
			this.Size = new System.Drawing.Size(929, 536);
			this.Load += new System.EventHandler(this.OptionCtrl_Load);
			this.VisibleChanged += new System.EventHandler(this.ChangePage_Refresh);
			((System.ComponentModel.ISupportInitialize)(this.tbOptions)).EndInit();
			this.tbOptions.ResumeLayout(false);
			this.tbCamera.ResumeLayout(false);
			this.tbCamera.PerformLayout();
			this.gpLensDistorsion.ResumeLayout(false);
			this.gpLensDistorsion.PerformLayout();
			this.gpSimulationOffsets.ResumeLayout(false);
			this.gpSimFlipped.ResumeLayout(false);
			this.gpSimFlipped.PerformLayout();
			this.gpSimNormal.ResumeLayout(false);
			this.gpSimNormal.PerformLayout();
			this.gpFloodFill.ResumeLayout(false);
			this.gpFloodFill.PerformLayout();
			this.gpFFStationB.ResumeLayout(false);
			this.gpFFStationB.PerformLayout();
			this.gpFFStationA.ResumeLayout(false);
			this.gpFFStationA.PerformLayout();
			this.tbGenerals.ResumeLayout(false);
			this.tbShapes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbDebugImages)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
