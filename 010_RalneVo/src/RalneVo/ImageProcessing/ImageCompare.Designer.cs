namespace RalneVo.ImageProcessing {
 
 using System.Windows.Forms;
 partial class ImageCompare {
 
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  private TextBox txtImage1;

  private Button btnImage1;

  private Button btnImageResult;

  private TextBox txtImageResult;

  private Button btnImage2;

  private TextBox txtImage2;

  private Button btnCompare;

  private Label lblStatus;

  private TabControl tabControl;

  private TabPage tabImage1;

  private PictureBox picImage1;

  private TabPage tabImage2;

  private TabPage tabImageResult;

  private PictureBox picImageResult;

  private GroupBox grpParameters;

  private TextBox txtDelta;

  private Label lblDelta;

  private TextBox txtBottomRight;

  private Label lblBottomRight;

  private TextBox txtTopLeft;

  private Label lblTopLeft;

  private TextBox txtResolution;

  private Label lblResolution;

  private PictureBox picImage2;

  private CheckBox chkSetBottomRight;

  private CheckBox chkSetTopLeft;

  private TextBox txtBlueThreshold;

  private Label lblBlueThreshold;

  private TrackBar trkBlueThreshold;

  private TextBox txtGreenThreshold;

  private Label lblGreenThreshold;

  private TrackBar trkGreenThreshold;

  private TextBox txtRedThreshold;

  private Label lblRedThreshold;

  private TrackBar trkRedThreshold;

  private Label lblFloodColumn;

  private Label lblThresholdColumn;

  private TextBox txtBlueThresholdFF;

  private Label lblBlueThresholdFF;

  private TrackBar trkBlueThresholdFF;

  private TextBox txtGreenThresholdFF;

  private Label lblGreenThresholdFF;

  private TrackBar trkGreenThresholdFF;

  private TextBox txtRedThresholdFF;

  private Label lblRedThresholdFF;

  private TrackBar trkRedThresholdFF;

  private CheckBox chkSetOrigin;

  private TextBox txtOrigin;

  private Label lblOrigin;

  private GroupBox grpFloodFill;

  private CheckBox chkFloodPoint4;

  private TextBox txtFloodPoint4;

  private CheckBox chkFloodPoint3;

  private CheckBox chkFloodPoint1;

  private TextBox txtFloodPoint3;

  private TextBox txtFloodPoint1;

  private CheckBox chkFloodPoint2;

  private TextBox txtFloodPoint2;

  private RadioButton rdoManualFlood;

  private RadioButton rdoNoFlood;

  private GroupBox grpCompareType;

  private RadioButton rdoDeltaE94;

  private RadioButton rdoDeltaE76;

  private RadioButton rdoEuclidean;

  private RadioButton rdoRgb;

  private TextBox txtColorPiece;

  private Label lblBrightness;

  private CheckBox chkShadow;

  private TextBox txtBrightnessReduction;

  private GroupBox grpAutoFlood;

  private Label lblAutoDeltaY;

  private TextBox txtAutoDeltaY;

  private Label lblAutoDeltaX;

  private TextBox txtAutoDeltaX;

  private CheckBox chkNegativeFlood;

  private RadioButton rdoAutoFlood;

  private Button btnTestGeometry;

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing) {
   if (disposing && (components != null)) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
      this.txtImage1 = new System.Windows.Forms.TextBox();
      this.btnImage1 = new System.Windows.Forms.Button();
      this.btnImageResult = new System.Windows.Forms.Button();
      this.txtImageResult = new System.Windows.Forms.TextBox();
      this.btnImage2 = new System.Windows.Forms.Button();
      this.txtImage2 = new System.Windows.Forms.TextBox();
      this.btnCompare = new System.Windows.Forms.Button();
      this.lblStatus = new System.Windows.Forms.Label();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabImage1 = new System.Windows.Forms.TabPage();
      this.btnTestGeometry = new System.Windows.Forms.Button();
      this.picImage1 = new System.Windows.Forms.PictureBox();
      this.tabImage2 = new System.Windows.Forms.TabPage();
      this.picImage2 = new System.Windows.Forms.PictureBox();
      this.tabImageResult = new System.Windows.Forms.TabPage();
      this.picImageResult = new System.Windows.Forms.PictureBox();
      this.grpParameters = new System.Windows.Forms.GroupBox();
      this.lblBrightness = new System.Windows.Forms.Label();
      this.chkShadow = new System.Windows.Forms.CheckBox();
      this.txtBrightnessReduction = new System.Windows.Forms.TextBox();
      this.txtColorPiece = new System.Windows.Forms.TextBox();
      this.grpCompareType = new System.Windows.Forms.GroupBox();
      this.rdoDeltaE94 = new System.Windows.Forms.RadioButton();
      this.rdoDeltaE76 = new System.Windows.Forms.RadioButton();
      this.rdoEuclidean = new System.Windows.Forms.RadioButton();
      this.rdoRgb = new System.Windows.Forms.RadioButton();
      this.grpFloodFill = new System.Windows.Forms.GroupBox();
      this.grpAutoFlood = new System.Windows.Forms.GroupBox();
      this.lblAutoDeltaY = new System.Windows.Forms.Label();
      this.txtAutoDeltaY = new System.Windows.Forms.TextBox();
      this.lblAutoDeltaX = new System.Windows.Forms.Label();
      this.txtAutoDeltaX = new System.Windows.Forms.TextBox();
      this.chkNegativeFlood = new System.Windows.Forms.CheckBox();
      this.rdoAutoFlood = new System.Windows.Forms.RadioButton();
      this.chkFloodPoint4 = new System.Windows.Forms.CheckBox();
      this.txtFloodPoint4 = new System.Windows.Forms.TextBox();
      this.chkFloodPoint3 = new System.Windows.Forms.CheckBox();
      this.chkFloodPoint1 = new System.Windows.Forms.CheckBox();
      this.txtFloodPoint3 = new System.Windows.Forms.TextBox();
      this.txtFloodPoint1 = new System.Windows.Forms.TextBox();
      this.chkFloodPoint2 = new System.Windows.Forms.CheckBox();
      this.txtFloodPoint2 = new System.Windows.Forms.TextBox();
      this.rdoManualFlood = new System.Windows.Forms.RadioButton();
      this.rdoNoFlood = new System.Windows.Forms.RadioButton();
      this.chkSetOrigin = new System.Windows.Forms.CheckBox();
      this.txtOrigin = new System.Windows.Forms.TextBox();
      this.lblOrigin = new System.Windows.Forms.Label();
      this.lblFloodColumn = new System.Windows.Forms.Label();
      this.lblThresholdColumn = new System.Windows.Forms.Label();
      this.txtBlueThresholdFF = new System.Windows.Forms.TextBox();
      this.lblBlueThresholdFF = new System.Windows.Forms.Label();
      this.trkBlueThresholdFF = new System.Windows.Forms.TrackBar();
      this.txtGreenThresholdFF = new System.Windows.Forms.TextBox();
      this.lblGreenThresholdFF = new System.Windows.Forms.Label();
      this.trkGreenThresholdFF = new System.Windows.Forms.TrackBar();
      this.txtRedThresholdFF = new System.Windows.Forms.TextBox();
      this.lblRedThresholdFF = new System.Windows.Forms.Label();
      this.trkRedThresholdFF = new System.Windows.Forms.TrackBar();
      this.txtBlueThreshold = new System.Windows.Forms.TextBox();
      this.lblBlueThreshold = new System.Windows.Forms.Label();
      this.trkBlueThreshold = new System.Windows.Forms.TrackBar();
      this.txtGreenThreshold = new System.Windows.Forms.TextBox();
      this.lblGreenThreshold = new System.Windows.Forms.Label();
      this.trkGreenThreshold = new System.Windows.Forms.TrackBar();
      this.txtRedThreshold = new System.Windows.Forms.TextBox();
      this.lblRedThreshold = new System.Windows.Forms.Label();
      this.trkRedThreshold = new System.Windows.Forms.TrackBar();
      this.chkSetBottomRight = new System.Windows.Forms.CheckBox();
      this.chkSetTopLeft = new System.Windows.Forms.CheckBox();
      this.txtDelta = new System.Windows.Forms.TextBox();
      this.lblDelta = new System.Windows.Forms.Label();
      this.txtBottomRight = new System.Windows.Forms.TextBox();
      this.lblBottomRight = new System.Windows.Forms.Label();
      this.txtTopLeft = new System.Windows.Forms.TextBox();
      this.lblTopLeft = new System.Windows.Forms.Label();
      this.txtResolution = new System.Windows.Forms.TextBox();
      this.lblResolution = new System.Windows.Forms.Label();
      this.tabControl.SuspendLayout();
      this.tabImage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picImage1)).BeginInit();
      this.tabImage2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picImage2)).BeginInit();
      this.tabImageResult.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picImageResult)).BeginInit();
      this.grpParameters.SuspendLayout();
      this.grpCompareType.SuspendLayout();
      this.grpFloodFill.SuspendLayout();
      this.grpAutoFlood.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trkBlueThresholdFF)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkGreenThresholdFF)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkRedThresholdFF)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkBlueThreshold)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkGreenThreshold)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkRedThreshold)).BeginInit();
      this.SuspendLayout();
      // 
      // txtImage1
      // 
      this.txtImage1.Location = new System.Drawing.Point(6, 6);
      this.txtImage1.Name = "txtImage1";
      this.txtImage1.Size = new System.Drawing.Size(379, 20);
      this.txtImage1.TabIndex = 0;
      this.txtImage1.Text = "C:\\Temp\\grayfield2.bmp";
      // 
      // btnImage1
      // 
      this.btnImage1.Location = new System.Drawing.Point(391, 4);
      this.btnImage1.Name = "btnImage1";
      this.btnImage1.Size = new System.Drawing.Size(75, 23);
      this.btnImage1.TabIndex = 1;
      this.btnImage1.Text = "...";
      this.btnImage1.UseVisualStyleBackColor = true;
      this.btnImage1.Click += new System.EventHandler(this.btnImage1_Click);
      // 
      // btnImageResult
      // 
      this.btnImageResult.Location = new System.Drawing.Point(391, 4);
      this.btnImageResult.Name = "btnImageResult";
      this.btnImageResult.Size = new System.Drawing.Size(75, 23);
      this.btnImageResult.TabIndex = 3;
      this.btnImageResult.Text = "...";
      this.btnImageResult.UseVisualStyleBackColor = true;
      this.btnImageResult.Click += new System.EventHandler(this.btnImageResult_Click);
      // 
      // txtImageResult
      // 
      this.txtImageResult.Location = new System.Drawing.Point(6, 6);
      this.txtImageResult.Name = "txtImageResult";
      this.txtImageResult.Size = new System.Drawing.Size(379, 20);
      this.txtImageResult.TabIndex = 2;
      this.txtImageResult.Text = "C:\\Temp\\Primzahlen.bmp";
      // 
      // btnImage2
      // 
      this.btnImage2.Location = new System.Drawing.Point(391, 4);
      this.btnImage2.Name = "btnImage2";
      this.btnImage2.Size = new System.Drawing.Size(75, 23);
      this.btnImage2.TabIndex = 5;
      this.btnImage2.Text = "...";
      this.btnImage2.UseVisualStyleBackColor = true;
      this.btnImage2.Click += new System.EventHandler(this.btnImage2_Click);
      // 
      // txtImage2
      // 
      this.txtImage2.Location = new System.Drawing.Point(6, 6);
      this.txtImage2.Name = "txtImage2";
      this.txtImage2.Size = new System.Drawing.Size(379, 20);
      this.txtImage2.TabIndex = 4;
      this.txtImage2.Text = "C:\\Temp\\grayfield1.bmp";
      // 
      // btnCompare
      // 
      this.btnCompare.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnCompare.Location = new System.Drawing.Point(270, 604);
      this.btnCompare.Name = "btnCompare";
      this.btnCompare.Size = new System.Drawing.Size(120, 51);
      this.btnCompare.TabIndex = 6;
      this.btnCompare.Text = "Compare";
      this.btnCompare.UseVisualStyleBackColor = true;
      this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
      // 
      // lblStatus
      // 
      this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblStatus.AutoSize = true;
      this.lblStatus.Location = new System.Drawing.Point(12, 660);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(16, 13);
      this.lblStatus.TabIndex = 7;
      this.lblStatus.Text = "...";
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Controls.Add(this.tabImage1);
      this.tabControl.Controls.Add(this.tabImage2);
      this.tabControl.Controls.Add(this.tabImageResult);
      this.tabControl.Location = new System.Drawing.Point(12, 12);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(928, 645);
      this.tabControl.TabIndex = 9;
      // 
      // tabImage1
      // 
      this.tabImage1.Controls.Add(this.btnTestGeometry);
      this.tabImage1.Controls.Add(this.picImage1);
      this.tabImage1.Controls.Add(this.txtImage1);
      this.tabImage1.Controls.Add(this.btnImage1);
      this.tabImage1.Location = new System.Drawing.Point(4, 22);
      this.tabImage1.Name = "tabImage1";
      this.tabImage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabImage1.Size = new System.Drawing.Size(920, 619);
      this.tabImage1.TabIndex = 0;
      this.tabImage1.Text = "Image 1";
      this.tabImage1.UseVisualStyleBackColor = true;
      // 
      // btnTestGeometry
      // 
      this.btnTestGeometry.Location = new System.Drawing.Point(837, 4);
      this.btnTestGeometry.Name = "btnTestGeometry";
      this.btnTestGeometry.Size = new System.Drawing.Size(75, 23);
      this.btnTestGeometry.TabIndex = 6;
      this.btnTestGeometry.Text = "Test Geometry";
      this.btnTestGeometry.UseVisualStyleBackColor = true;
      this.btnTestGeometry.Click += new System.EventHandler(this.btnTestGeometry_Click);
      // 
      // picImage1
      // 
      this.picImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.picImage1.Location = new System.Drawing.Point(5, 33);
      this.picImage1.Name = "picImage1";
      this.picImage1.Size = new System.Drawing.Size(907, 580);
      this.picImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picImage1.TabIndex = 5;
      this.picImage1.TabStop = false;
      this.picImage1.Paint += new System.Windows.Forms.PaintEventHandler(this.picImage1_Paint);
      this.picImage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
      // 
      // tabImage2
      // 
      this.tabImage2.Controls.Add(this.picImage2);
      this.tabImage2.Controls.Add(this.txtImage2);
      this.tabImage2.Controls.Add(this.btnImage2);
      this.tabImage2.Location = new System.Drawing.Point(4, 22);
      this.tabImage2.Name = "tabImage2";
      this.tabImage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabImage2.Size = new System.Drawing.Size(920, 619);
      this.tabImage2.TabIndex = 1;
      this.tabImage2.Text = "Image 2";
      this.tabImage2.UseVisualStyleBackColor = true;
      // 
      // picImage2
      // 
      this.picImage2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.picImage2.Location = new System.Drawing.Point(5, 33);
      this.picImage2.Name = "picImage2";
      this.picImage2.Size = new System.Drawing.Size(907, 580);
      this.picImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picImage2.TabIndex = 6;
      this.picImage2.TabStop = false;
      this.picImage2.Paint += new System.Windows.Forms.PaintEventHandler(this.picImage2_Paint);
      this.picImage2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
      // 
      // tabImageResult
      // 
      this.tabImageResult.Controls.Add(this.picImageResult);
      this.tabImageResult.Controls.Add(this.txtImageResult);
      this.tabImageResult.Controls.Add(this.btnImageResult);
      this.tabImageResult.Location = new System.Drawing.Point(4, 22);
      this.tabImageResult.Name = "tabImageResult";
      this.tabImageResult.Padding = new System.Windows.Forms.Padding(3);
      this.tabImageResult.Size = new System.Drawing.Size(920, 619);
      this.tabImageResult.TabIndex = 2;
      this.tabImageResult.Text = "Image Result";
      this.tabImageResult.UseVisualStyleBackColor = true;
      // 
      // picImageResult
      // 
      this.picImageResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.picImageResult.Location = new System.Drawing.Point(5, 33);
      this.picImageResult.Name = "picImageResult";
      this.picImageResult.Size = new System.Drawing.Size(907, 580);
      this.picImageResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picImageResult.TabIndex = 4;
      this.picImageResult.TabStop = false;
      this.picImageResult.Paint += new System.Windows.Forms.PaintEventHandler(this.picImageResult_Paint);
      // 
      // grpParameters
      // 
      this.grpParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpParameters.Controls.Add(this.lblBrightness);
      this.grpParameters.Controls.Add(this.chkShadow);
      this.grpParameters.Controls.Add(this.txtBrightnessReduction);
      this.grpParameters.Controls.Add(this.txtColorPiece);
      this.grpParameters.Controls.Add(this.grpCompareType);
      this.grpParameters.Controls.Add(this.grpFloodFill);
      this.grpParameters.Controls.Add(this.chkSetOrigin);
      this.grpParameters.Controls.Add(this.txtOrigin);
      this.grpParameters.Controls.Add(this.lblOrigin);
      this.grpParameters.Controls.Add(this.lblFloodColumn);
      this.grpParameters.Controls.Add(this.lblThresholdColumn);
      this.grpParameters.Controls.Add(this.txtBlueThresholdFF);
      this.grpParameters.Controls.Add(this.lblBlueThresholdFF);
      this.grpParameters.Controls.Add(this.trkBlueThresholdFF);
      this.grpParameters.Controls.Add(this.txtGreenThresholdFF);
      this.grpParameters.Controls.Add(this.lblGreenThresholdFF);
      this.grpParameters.Controls.Add(this.trkGreenThresholdFF);
      this.grpParameters.Controls.Add(this.txtRedThresholdFF);
      this.grpParameters.Controls.Add(this.lblRedThresholdFF);
      this.grpParameters.Controls.Add(this.trkRedThresholdFF);
      this.grpParameters.Controls.Add(this.txtBlueThreshold);
      this.grpParameters.Controls.Add(this.lblBlueThreshold);
      this.grpParameters.Controls.Add(this.trkBlueThreshold);
      this.grpParameters.Controls.Add(this.txtGreenThreshold);
      this.grpParameters.Controls.Add(this.lblGreenThreshold);
      this.grpParameters.Controls.Add(this.trkGreenThreshold);
      this.grpParameters.Controls.Add(this.txtRedThreshold);
      this.grpParameters.Controls.Add(this.lblRedThreshold);
      this.grpParameters.Controls.Add(this.trkRedThreshold);
      this.grpParameters.Controls.Add(this.chkSetBottomRight);
      this.grpParameters.Controls.Add(this.chkSetTopLeft);
      this.grpParameters.Controls.Add(this.txtDelta);
      this.grpParameters.Controls.Add(this.lblDelta);
      this.grpParameters.Controls.Add(this.btnCompare);
      this.grpParameters.Controls.Add(this.txtBottomRight);
      this.grpParameters.Controls.Add(this.lblBottomRight);
      this.grpParameters.Controls.Add(this.txtTopLeft);
      this.grpParameters.Controls.Add(this.lblTopLeft);
      this.grpParameters.Controls.Add(this.txtResolution);
      this.grpParameters.Controls.Add(this.lblResolution);
      this.grpParameters.Location = new System.Drawing.Point(963, 12);
      this.grpParameters.Name = "grpParameters";
      this.grpParameters.Size = new System.Drawing.Size(406, 661);
      this.grpParameters.TabIndex = 10;
      this.grpParameters.TabStop = false;
      this.grpParameters.Text = "Compare Parameter";
      // 
      // lblBrightness
      // 
      this.lblBrightness.AutoSize = true;
      this.lblBrightness.Location = new System.Drawing.Point(93, 339);
      this.lblBrightness.Name = "lblBrightness";
      this.lblBrightness.Size = new System.Drawing.Size(73, 13);
      this.lblBrightness.TabIndex = 41;
      this.lblBrightness.Text = "brightness: 0";
      // 
      // chkShadow
      // 
      this.chkShadow.AutoSize = true;
      this.chkShadow.Location = new System.Drawing.Point(10, 313);
      this.chkShadow.Name = "chkShadow";
      this.chkShadow.Size = new System.Drawing.Size(171, 17);
      this.chkShadow.TabIndex = 40;
      this.chkShadow.Text = "Shadow reduction in Ref. Image";
      this.chkShadow.UseVisualStyleBackColor = true;
      // 
      // txtBrightnessReduction
      // 
      this.txtBrightnessReduction.Location = new System.Drawing.Point(10, 336);
      this.txtBrightnessReduction.Name = "txtBrightnessReduction";
      this.txtBrightnessReduction.Size = new System.Drawing.Size(77, 20);
      this.txtBrightnessReduction.TabIndex = 39;
      this.txtBrightnessReduction.Text = "5";
      // 
      // txtColorPiece
      // 
      this.txtColorPiece.Location = new System.Drawing.Point(13, 606);
      this.txtColorPiece.Multiline = true;
      this.txtColorPiece.Name = "txtColorPiece";
      this.txtColorPiece.Size = new System.Drawing.Size(145, 47);
      this.txtColorPiece.TabIndex = 37;
      this.txtColorPiece.Text = " ";
      // 
      // grpCompareType
      // 
      this.grpCompareType.Controls.Add(this.rdoDeltaE94);
      this.grpCompareType.Controls.Add(this.rdoDeltaE76);
      this.grpCompareType.Controls.Add(this.rdoEuclidean);
      this.grpCompareType.Controls.Add(this.rdoRgb);
      this.grpCompareType.Location = new System.Drawing.Point(121, 10);
      this.grpCompareType.Name = "grpCompareType";
      this.grpCompareType.Size = new System.Drawing.Size(177, 80);
      this.grpCompareType.TabIndex = 36;
      this.grpCompareType.TabStop = false;
      this.grpCompareType.Text = "Color Compare Type";
      // 
      // rdoDeltaE94
      // 
      this.rdoDeltaE94.AutoSize = true;
      this.rdoDeltaE94.Location = new System.Drawing.Point(110, 50);
      this.rdoDeltaE94.Name = "rdoDeltaE94";
      this.rdoDeltaE94.Size = new System.Drawing.Size(54, 17);
      this.rdoDeltaE94.TabIndex = 4;
      this.rdoDeltaE94.TabStop = true;
      this.rdoDeltaE94.Text = "dE 94";
      this.rdoDeltaE94.UseVisualStyleBackColor = true;
      // 
      // rdoDeltaE76
      // 
      this.rdoDeltaE76.AutoSize = true;
      this.rdoDeltaE76.Location = new System.Drawing.Point(110, 24);
      this.rdoDeltaE76.Name = "rdoDeltaE76";
      this.rdoDeltaE76.Size = new System.Drawing.Size(54, 17);
      this.rdoDeltaE76.TabIndex = 3;
      this.rdoDeltaE76.TabStop = true;
      this.rdoDeltaE76.Text = "dE 76";
      this.rdoDeltaE76.UseVisualStyleBackColor = true;
      // 
      // rdoEuclidean
      // 
      this.rdoEuclidean.AutoSize = true;
      this.rdoEuclidean.Location = new System.Drawing.Point(16, 50);
      this.rdoEuclidean.Name = "rdoEuclidean";
      this.rdoEuclidean.Size = new System.Drawing.Size(71, 17);
      this.rdoEuclidean.TabIndex = 2;
      this.rdoEuclidean.TabStop = true;
      this.rdoEuclidean.Text = "Euclidean";
      this.rdoEuclidean.UseVisualStyleBackColor = true;
      // 
      // rdoRgb
      // 
      this.rdoRgb.AutoSize = true;
      this.rdoRgb.Location = new System.Drawing.Point(16, 24);
      this.rdoRgb.Name = "rdoRgb";
      this.rdoRgb.Size = new System.Drawing.Size(48, 17);
      this.rdoRgb.TabIndex = 1;
      this.rdoRgb.TabStop = true;
      this.rdoRgb.Text = "RGB";
      this.rdoRgb.UseVisualStyleBackColor = true;
      // 
      // grpFloodFill
      // 
      this.grpFloodFill.Controls.Add(this.grpAutoFlood);
      this.grpFloodFill.Controls.Add(this.chkFloodPoint4);
      this.grpFloodFill.Controls.Add(this.txtFloodPoint4);
      this.grpFloodFill.Controls.Add(this.chkFloodPoint3);
      this.grpFloodFill.Controls.Add(this.chkFloodPoint1);
      this.grpFloodFill.Controls.Add(this.txtFloodPoint3);
      this.grpFloodFill.Controls.Add(this.txtFloodPoint1);
      this.grpFloodFill.Controls.Add(this.chkFloodPoint2);
      this.grpFloodFill.Controls.Add(this.txtFloodPoint2);
      this.grpFloodFill.Controls.Add(this.rdoManualFlood);
      this.grpFloodFill.Controls.Add(this.rdoNoFlood);
      this.grpFloodFill.Location = new System.Drawing.Point(10, 185);
      this.grpFloodFill.Name = "grpFloodFill";
      this.grpFloodFill.Size = new System.Drawing.Size(387, 122);
      this.grpFloodFill.TabIndex = 35;
      this.grpFloodFill.TabStop = false;
      this.grpFloodFill.Text = "Flood Fill";
      // 
      // grpAutoFlood
      // 
      this.grpAutoFlood.Controls.Add(this.lblAutoDeltaY);
      this.grpAutoFlood.Controls.Add(this.txtAutoDeltaY);
      this.grpAutoFlood.Controls.Add(this.lblAutoDeltaX);
      this.grpAutoFlood.Controls.Add(this.txtAutoDeltaX);
      this.grpAutoFlood.Controls.Add(this.chkNegativeFlood);
      this.grpAutoFlood.Controls.Add(this.rdoAutoFlood);
      this.grpAutoFlood.Location = new System.Drawing.Point(6, 41);
      this.grpAutoFlood.Name = "grpAutoFlood";
      this.grpAutoFlood.Size = new System.Drawing.Size(259, 74);
      this.grpAutoFlood.TabIndex = 42;
      this.grpAutoFlood.TabStop = false;
      // 
      // lblAutoDeltaY
      // 
      this.lblAutoDeltaY.AutoSize = true;
      this.lblAutoDeltaY.Location = new System.Drawing.Point(105, 47);
      this.lblAutoDeltaY.Name = "lblAutoDeltaY";
      this.lblAutoDeltaY.Size = new System.Drawing.Size(42, 13);
      this.lblAutoDeltaY.TabIndex = 50;
      this.lblAutoDeltaY.Text = "Delta y";
      // 
      // txtAutoDeltaY
      // 
      this.txtAutoDeltaY.Location = new System.Drawing.Point(156, 44);
      this.txtAutoDeltaY.Name = "txtAutoDeltaY";
      this.txtAutoDeltaY.Size = new System.Drawing.Size(29, 20);
      this.txtAutoDeltaY.TabIndex = 49;
      this.txtAutoDeltaY.Text = "7";
      // 
      // lblAutoDeltaX
      // 
      this.lblAutoDeltaX.AutoSize = true;
      this.lblAutoDeltaX.Location = new System.Drawing.Point(6, 47);
      this.lblAutoDeltaX.Name = "lblAutoDeltaX";
      this.lblAutoDeltaX.Size = new System.Drawing.Size(42, 13);
      this.lblAutoDeltaX.TabIndex = 48;
      this.lblAutoDeltaX.Text = "Delta x";
      // 
      // txtAutoDeltaX
      // 
      this.txtAutoDeltaX.Location = new System.Drawing.Point(57, 44);
      this.txtAutoDeltaX.Name = "txtAutoDeltaX";
      this.txtAutoDeltaX.Size = new System.Drawing.Size(29, 20);
      this.txtAutoDeltaX.TabIndex = 47;
      this.txtAutoDeltaX.Text = "7";
      // 
      // chkNegativeFlood
      // 
      this.chkNegativeFlood.AutoSize = true;
      this.chkNegativeFlood.Location = new System.Drawing.Point(97, 18);
      this.chkNegativeFlood.Name = "chkNegativeFlood";
      this.chkNegativeFlood.Size = new System.Drawing.Size(160, 17);
      this.chkNegativeFlood.TabIndex = 46;
      this.chkNegativeFlood.Text = "Negative Selection Floodfill";
      this.chkNegativeFlood.UseVisualStyleBackColor = true;
      // 
      // rdoAutoFlood
      // 
      this.rdoAutoFlood.AutoSize = true;
      this.rdoAutoFlood.Location = new System.Drawing.Point(6, 19);
      this.rdoAutoFlood.Name = "rdoAutoFlood";
      this.rdoAutoFlood.Size = new System.Drawing.Size(88, 17);
      this.rdoAutoFlood.TabIndex = 45;
      this.rdoAutoFlood.TabStop = true;
      this.rdoAutoFlood.Text = "Auto Floodfill";
      this.rdoAutoFlood.UseVisualStyleBackColor = true;
      // 
      // chkFloodPoint4
      // 
      this.chkFloodPoint4.AutoSize = true;
      this.chkFloodPoint4.Location = new System.Drawing.Point(341, 98);
      this.chkFloodPoint4.Name = "chkFloodPoint4";
      this.chkFloodPoint4.Size = new System.Drawing.Size(39, 17);
      this.chkFloodPoint4.TabIndex = 16;
      this.chkFloodPoint4.Text = "FF4";
      this.chkFloodPoint4.UseVisualStyleBackColor = true;
      this.chkFloodPoint4.CheckedChanged += new System.EventHandler(this.chkFloodPoint4_CheckedChanged);
      // 
      // txtFloodPoint4
      // 
      this.txtFloodPoint4.Location = new System.Drawing.Point(271, 96);
      this.txtFloodPoint4.Name = "txtFloodPoint4";
      this.txtFloodPoint4.ReadOnly = true;
      this.txtFloodPoint4.Size = new System.Drawing.Size(63, 20);
      this.txtFloodPoint4.TabIndex = 15;
      this.txtFloodPoint4.Text = " 0; 0";
      // 
      // chkFloodPoint3
      // 
      this.chkFloodPoint3.AutoSize = true;
      this.chkFloodPoint3.Location = new System.Drawing.Point(341, 71);
      this.chkFloodPoint3.Name = "chkFloodPoint3";
      this.chkFloodPoint3.Size = new System.Drawing.Size(39, 17);
      this.chkFloodPoint3.TabIndex = 14;
      this.chkFloodPoint3.Text = "FF3";
      this.chkFloodPoint3.UseVisualStyleBackColor = true;
      this.chkFloodPoint3.CheckedChanged += new System.EventHandler(this.chkFloodPoint3_CheckedChanged);
      // 
      // chkFloodPoint1
      // 
      this.chkFloodPoint1.AutoSize = true;
      this.chkFloodPoint1.Location = new System.Drawing.Point(341, 17);
      this.chkFloodPoint1.Name = "chkFloodPoint1";
      this.chkFloodPoint1.Size = new System.Drawing.Size(39, 17);
      this.chkFloodPoint1.TabIndex = 14;
      this.chkFloodPoint1.Text = "FF1";
      this.chkFloodPoint1.UseVisualStyleBackColor = true;
      this.chkFloodPoint1.CheckedChanged += new System.EventHandler(this.chkFloodPoint1_CheckedChanged);
      // 
      // txtFloodPoint3
      // 
      this.txtFloodPoint3.Location = new System.Drawing.Point(271, 69);
      this.txtFloodPoint3.Name = "txtFloodPoint3";
      this.txtFloodPoint3.ReadOnly = true;
      this.txtFloodPoint3.Size = new System.Drawing.Size(63, 20);
      this.txtFloodPoint3.TabIndex = 13;
      this.txtFloodPoint3.Text = " 0; 0";
      // 
      // txtFloodPoint1
      // 
      this.txtFloodPoint1.Location = new System.Drawing.Point(271, 15);
      this.txtFloodPoint1.Name = "txtFloodPoint1";
      this.txtFloodPoint1.ReadOnly = true;
      this.txtFloodPoint1.Size = new System.Drawing.Size(63, 20);
      this.txtFloodPoint1.TabIndex = 13;
      this.txtFloodPoint1.Text = " 0; 0";
      // 
      // chkFloodPoint2
      // 
      this.chkFloodPoint2.AutoSize = true;
      this.chkFloodPoint2.Location = new System.Drawing.Point(341, 44);
      this.chkFloodPoint2.Name = "chkFloodPoint2";
      this.chkFloodPoint2.Size = new System.Drawing.Size(39, 17);
      this.chkFloodPoint2.TabIndex = 12;
      this.chkFloodPoint2.Text = "FF2";
      this.chkFloodPoint2.UseVisualStyleBackColor = true;
      this.chkFloodPoint2.CheckedChanged += new System.EventHandler(this.chkFloodPoint2_CheckedChanged);
      // 
      // txtFloodPoint2
      // 
      this.txtFloodPoint2.Location = new System.Drawing.Point(271, 42);
      this.txtFloodPoint2.Name = "txtFloodPoint2";
      this.txtFloodPoint2.ReadOnly = true;
      this.txtFloodPoint2.Size = new System.Drawing.Size(63, 20);
      this.txtFloodPoint2.TabIndex = 7;
      this.txtFloodPoint2.Text = " 0; 0";
      // 
      // rdoManualFlood
      // 
      this.rdoManualFlood.AutoSize = true;
      this.rdoManualFlood.Location = new System.Drawing.Point(111, 22);
      this.rdoManualFlood.Name = "rdoManualFlood";
      this.rdoManualFlood.Size = new System.Drawing.Size(70, 17);
      this.rdoManualFlood.TabIndex = 2;
      this.rdoManualFlood.TabStop = true;
      this.rdoManualFlood.Text = "Manual FF";
      this.rdoManualFlood.UseVisualStyleBackColor = true;
      this.rdoManualFlood.CheckedChanged += new System.EventHandler(this.rdoManualFlood_CheckedChanged);
      // 
      // rdoNoFlood
      // 
      this.rdoNoFlood.AutoSize = true;
      this.rdoNoFlood.Location = new System.Drawing.Point(7, 20);
      this.rdoNoFlood.Name = "rdoNoFlood";
      this.rdoNoFlood.Size = new System.Drawing.Size(70, 17);
      this.rdoNoFlood.TabIndex = 0;
      this.rdoNoFlood.TabStop = true;
      this.rdoNoFlood.Text = "No Region";
      this.rdoNoFlood.UseVisualStyleBackColor = true;
      this.rdoNoFlood.CheckedChanged += new System.EventHandler(this.rdoNoFlood_CheckedChanged);
      // 
      // chkSetOrigin
      // 
      this.chkSetOrigin.AutoSize = true;
      this.chkSetOrigin.Location = new System.Drawing.Point(301, 145);
      this.chkSetOrigin.Name = "chkSetOrigin";
      this.chkSetOrigin.Size = new System.Drawing.Size(96, 17);
      this.chkSetOrigin.TabIndex = 34;
      this.chkSetOrigin.Text = "Set Image Origin";
      this.chkSetOrigin.UseVisualStyleBackColor = true;
      this.chkSetOrigin.CheckedChanged += new System.EventHandler(this.chkSetOrigin_CheckedChanged);
      // 
      // txtOrigin
      // 
      this.txtOrigin.Location = new System.Drawing.Point(301, 119);
      this.txtOrigin.Name = "txtOrigin";
      this.txtOrigin.ReadOnly = true;
      this.txtOrigin.Size = new System.Drawing.Size(99, 20);
      this.txtOrigin.TabIndex = 33;
      this.txtOrigin.Text = " 0; 0 ";
      // 
      // lblOrigin
      // 
      this.lblOrigin.AutoSize = true;
      this.lblOrigin.Location = new System.Drawing.Point(298, 103);
      this.lblOrigin.Name = "lblOrigin";
      this.lblOrigin.Size = new System.Drawing.Size(111, 13);
      this.lblOrigin.TabIndex = 32;
      this.lblOrigin.Text = "Image Origin in Pixel";
      // 
      // lblFloodColumn
      // 
      this.lblFloodColumn.AutoSize = true;
      this.lblFloodColumn.Location = new System.Drawing.Point(201, 385);
      this.lblFloodColumn.Name = "lblFloodColumn";
      this.lblFloodColumn.Size = new System.Drawing.Size(45, 13);
      this.lblFloodColumn.TabIndex = 31;
      this.lblFloodColumn.Text = "Flood B";
      // 
      // lblThresholdColumn
      // 
      this.lblThresholdColumn.AutoSize = true;
      this.lblThresholdColumn.Location = new System.Drawing.Point(37, 385);
      this.lblThresholdColumn.Name = "lblThresholdColumn";
      this.lblThresholdColumn.Size = new System.Drawing.Size(60, 13);
      this.lblThresholdColumn.TabIndex = 30;
      this.lblThresholdColumn.Text = "Flood Fill B";
      // 
      // txtBlueThresholdFF
      // 
      this.txtBlueThresholdFF.Location = new System.Drawing.Point(261, 534);
      this.txtBlueThresholdFF.Name = "txtBlueThresholdFF";
      this.txtBlueThresholdFF.ReadOnly = true;
      this.txtBlueThresholdFF.Size = new System.Drawing.Size(36, 20);
      this.txtBlueThresholdFF.TabIndex = 29;
      this.txtBlueThresholdFF.Text = "5";
      // 
      // lblBlueThresholdFF
      // 
      this.lblBlueThresholdFF.AutoSize = true;
      this.lblBlueThresholdFF.Location = new System.Drawing.Point(161, 537);
      this.lblBlueThresholdFF.Name = "lblBlueThresholdFF";
      this.lblBlueThresholdFF.Size = new System.Drawing.Size(91, 13);
      this.lblBlueThresholdFF.TabIndex = 28;
      this.lblBlueThresholdFF.Text = "Reference Flood B";
      // 
      // trkBlueThresholdFF
      // 
      this.trkBlueThresholdFF.LargeChange = 1;
      this.trkBlueThresholdFF.Location = new System.Drawing.Point(163, 555);
      this.trkBlueThresholdFF.Maximum = 255;
      this.trkBlueThresholdFF.Name = "trkBlueThresholdFF";
      this.trkBlueThresholdFF.Size = new System.Drawing.Size(134, 45);
      this.trkBlueThresholdFF.TabIndex = 27;
      this.trkBlueThresholdFF.Value = 5;
      this.trkBlueThresholdFF.Scroll += new System.EventHandler(this.trkBlueThresholdFF_Scroll);
      // 
      // txtGreenThresholdFF
      // 
      this.txtGreenThresholdFF.Location = new System.Drawing.Point(261, 466);
      this.txtGreenThresholdFF.Name = "txtGreenThresholdFF";
      this.txtGreenThresholdFF.ReadOnly = true;
      this.txtGreenThresholdFF.Size = new System.Drawing.Size(36, 20);
      this.txtGreenThresholdFF.TabIndex = 26;
      this.txtGreenThresholdFF.Text = "5";
      // 
      // lblGreenThresholdFF
      // 
      this.lblGreenThresholdFF.AutoSize = true;
      this.lblGreenThresholdFF.Location = new System.Drawing.Point(160, 469);
      this.lblGreenThresholdFF.Name = "lblGreenThresholdFF";
      this.lblGreenThresholdFF.Size = new System.Drawing.Size(101, 13);
      this.lblGreenThresholdFF.TabIndex = 25;
      this.lblGreenThresholdFF.Text = "Reference Flood G";
      // 
      // trkGreenThresholdFF
      // 
      this.trkGreenThresholdFF.LargeChange = 1;
      this.trkGreenThresholdFF.Location = new System.Drawing.Point(164, 487);
      this.trkGreenThresholdFF.Maximum = 255;
      this.trkGreenThresholdFF.Name = "trkGreenThresholdFF";
      this.trkGreenThresholdFF.Size = new System.Drawing.Size(134, 45);
      this.trkGreenThresholdFF.TabIndex = 24;
      this.trkGreenThresholdFF.Value = 5;
      this.trkGreenThresholdFF.Scroll += new System.EventHandler(this.trkGreenThresholdFF_Scroll);
      // 
      // txtRedThresholdFF
      // 
      this.txtRedThresholdFF.Location = new System.Drawing.Point(262, 401);
      this.txtRedThresholdFF.Name = "txtRedThresholdFF";
      this.txtRedThresholdFF.ReadOnly = true;
      this.txtRedThresholdFF.Size = new System.Drawing.Size(36, 20);
      this.txtRedThresholdFF.TabIndex = 23;
      this.txtRedThresholdFF.Text = "5";
      // 
      // lblRedThresholdFF
      // 
      this.lblRedThresholdFF.AutoSize = true;
      this.lblRedThresholdFF.Location = new System.Drawing.Point(161, 404);
      this.lblRedThresholdFF.Name = "lblRedThresholdFF";
      this.lblRedThresholdFF.Size = new System.Drawing.Size(86, 13);
      this.lblRedThresholdFF.TabIndex = 22;
      this.lblRedThresholdFF.Text = "Reference Flood";
      // 
      // trkRedThresholdFF
      // 
      this.trkRedThresholdFF.LargeChange = 1;
      this.trkRedThresholdFF.Location = new System.Drawing.Point(163, 422);
      this.trkRedThresholdFF.Maximum = 255;
      this.trkRedThresholdFF.Name = "trkRedThresholdFF";
      this.trkRedThresholdFF.Size = new System.Drawing.Size(134, 45);
      this.trkRedThresholdFF.TabIndex = 21;
      this.trkRedThresholdFF.Value = 5;
      this.trkRedThresholdFF.Scroll += new System.EventHandler(this.trkRedThresholdFF_Scroll);
      // 
      // txtBlueThreshold
      // 
      this.txtBlueThreshold.Location = new System.Drawing.Point(104, 534);
      this.txtBlueThreshold.Name = "txtBlueThreshold";
      this.txtBlueThreshold.ReadOnly = true;
      this.txtBlueThreshold.Size = new System.Drawing.Size(36, 20);
      this.txtBlueThreshold.TabIndex = 20;
      this.txtBlueThreshold.Text = "5";
      // 
      // lblBlueThreshold
      // 
      this.lblBlueThreshold.AutoSize = true;
      this.lblBlueThreshold.Location = new System.Drawing.Point(4, 537);
      this.lblBlueThreshold.Name = "lblBlueThreshold";
      this.lblBlueThreshold.Size = new System.Drawing.Size(91, 13);
      this.lblBlueThreshold.TabIndex = 19;
      this.lblBlueThreshold.Text = "Reference Flood B";
      // 
      // trkBlueThreshold
      // 
      this.trkBlueThreshold.LargeChange = 1;
      this.trkBlueThreshold.Location = new System.Drawing.Point(6, 555);
      this.trkBlueThreshold.Maximum = 255;
      this.trkBlueThreshold.Name = "trkBlueThreshold";
      this.trkBlueThreshold.Size = new System.Drawing.Size(134, 45);
      this.trkBlueThreshold.TabIndex = 18;
      this.trkBlueThreshold.Value = 5;
      this.trkBlueThreshold.Scroll += new System.EventHandler(this.trkBlueThreshold_Scroll);
      // 
      // txtGreenThreshold
      // 
      this.txtGreenThreshold.Location = new System.Drawing.Point(104, 466);
      this.txtGreenThreshold.Name = "txtGreenThreshold";
      this.txtGreenThreshold.ReadOnly = true;
      this.txtGreenThreshold.Size = new System.Drawing.Size(36, 20);
      this.txtGreenThreshold.TabIndex = 17;
      this.txtGreenThreshold.Text = "5";
      // 
      // lblGreenThreshold
      // 
      this.lblGreenThreshold.AutoSize = true;
      this.lblGreenThreshold.Location = new System.Drawing.Point(3, 469);
      this.lblGreenThreshold.Name = "lblGreenThreshold";
      this.lblGreenThreshold.Size = new System.Drawing.Size(101, 13);
      this.lblGreenThreshold.TabIndex = 16;
      this.lblGreenThreshold.Text = "Reference Flood G";
      // 
      // trkGreenThreshold
      // 
      this.trkGreenThreshold.LargeChange = 1;
      this.trkGreenThreshold.Location = new System.Drawing.Point(7, 487);
      this.trkGreenThreshold.Maximum = 255;
      this.trkGreenThreshold.Name = "trkGreenThreshold";
      this.trkGreenThreshold.Size = new System.Drawing.Size(134, 45);
      this.trkGreenThreshold.TabIndex = 15;
      this.trkGreenThreshold.Value = 5;
      this.trkGreenThreshold.Scroll += new System.EventHandler(this.trkGreenThreshold_Scroll);
      // 
      // txtRedThreshold
      // 
      this.txtRedThreshold.Location = new System.Drawing.Point(105, 401);
      this.txtRedThreshold.Name = "txtRedThreshold";
      this.txtRedThreshold.ReadOnly = true;
      this.txtRedThreshold.Size = new System.Drawing.Size(36, 20);
      this.txtRedThreshold.TabIndex = 14;
      this.txtRedThreshold.Text = "5";
      // 
      // lblRedThreshold
      // 
      this.lblRedThreshold.AutoSize = true;
      this.lblRedThreshold.Location = new System.Drawing.Point(4, 404);
      this.lblRedThreshold.Name = "lblRedThreshold";
      this.lblRedThreshold.Size = new System.Drawing.Size(86, 13);
      this.lblRedThreshold.TabIndex = 13;
      this.lblRedThreshold.Text = "Reference Flood";
      // 
      // trkRedThreshold
      // 
      this.trkRedThreshold.LargeChange = 1;
      this.trkRedThreshold.Location = new System.Drawing.Point(6, 422);
      this.trkRedThreshold.Maximum = 255;
      this.trkRedThreshold.Name = "trkRedThreshold";
      this.trkRedThreshold.Size = new System.Drawing.Size(134, 45);
      this.trkRedThreshold.TabIndex = 12;
      this.trkRedThreshold.Value = 5;
      this.trkRedThreshold.Scroll += new System.EventHandler(this.trkRedThreshold_Scroll);
      // 
      // chkSetBottomRight
      // 
      this.chkSetBottomRight.AutoSize = true;
      this.chkSetBottomRight.Location = new System.Drawing.Point(163, 145);
      this.chkSetBottomRight.Name = "chkSetBottomRight";
      this.chkSetBottomRight.Size = new System.Drawing.Size(96, 17);
      this.chkSetBottomRight.TabIndex = 11;
      this.chkSetBottomRight.Text = "Set Image Origin";
      this.chkSetBottomRight.UseVisualStyleBackColor = true;
      this.chkSetBottomRight.CheckedChanged += new System.EventHandler(this.chkSetBottomRight_CheckedChanged);
      // 
      // chkSetTopLeft
      // 
      this.chkSetTopLeft.AutoSize = true;
      this.chkSetTopLeft.Location = new System.Drawing.Point(6, 145);
      this.chkSetTopLeft.Name = "chkSetTopLeft";
      this.chkSetTopLeft.Size = new System.Drawing.Size(96, 17);
      this.chkSetTopLeft.TabIndex = 10;
      this.chkSetTopLeft.Text = "Set Image Origin";
      this.chkSetTopLeft.UseVisualStyleBackColor = true;
      this.chkSetTopLeft.CheckedChanged += new System.EventHandler(this.chkSetTopLeft_CheckedChanged);
      // 
      // txtDelta
      // 
      this.txtDelta.Location = new System.Drawing.Point(317, 34);
      this.txtDelta.Name = "txtDelta";
      this.txtDelta.Size = new System.Drawing.Size(40, 20);
      this.txtDelta.TabIndex = 9;
      this.txtDelta.Text = "5";
      // 
      // lblDelta
      // 
      this.lblDelta.AutoSize = true;
      this.lblDelta.Location = new System.Drawing.Point(314, 16);
      this.lblDelta.Name = "lblDelta";
      this.lblDelta.Size = new System.Drawing.Size(57, 13);
      this.lblDelta.TabIndex = 8;
      this.lblDelta.Text = "Delta Pixel";
      // 
      // txtBottomRight
      // 
      this.txtBottomRight.Location = new System.Drawing.Point(151, 119);
      this.txtBottomRight.Name = "txtBottomRight";
      this.txtBottomRight.ReadOnly = true;
      this.txtBottomRight.Size = new System.Drawing.Size(134, 20);
      this.txtBottomRight.TabIndex = 6;
      this.txtBottomRight.Text = " 2366; 1540 ";
      // 
      // lblBottomRight
      // 
      this.lblBottomRight.AutoSize = true;
      this.lblBottomRight.Location = new System.Drawing.Point(148, 103);
      this.lblBottomRight.Name = "lblBottomRight";
      this.lblBottomRight.Size = new System.Drawing.Size(122, 13);
      this.lblBottomRight.TabIndex = 5;
      this.lblBottomRight.Text = "Bottom Right Corner in mm";
      // 
      // txtTopLeft
      // 
      this.txtTopLeft.Location = new System.Drawing.Point(6, 119);
      this.txtTopLeft.Name = "txtTopLeft";
      this.txtTopLeft.ReadOnly = true;
      this.txtTopLeft.Size = new System.Drawing.Size(134, 20);
      this.txtTopLeft.TabIndex = 3;
      this.txtTopLeft.Text = " 0; 0 ";
      // 
      // lblTopLeft
      // 
      this.lblTopLeft.AutoSize = true;
      this.lblTopLeft.Location = new System.Drawing.Point(7, 103);
      this.lblTopLeft.Name = "lblTopLeft";
      this.lblTopLeft.Size = new System.Drawing.Size(101, 13);
      this.lblTopLeft.TabIndex = 2;
      this.lblTopLeft.Text = "Top Left Corner in mm";
      // 
      // txtResolution
      // 
      this.txtResolution.Location = new System.Drawing.Point(6, 50);
      this.txtResolution.Name = "txtResolution";
      this.txtResolution.Size = new System.Drawing.Size(100, 20);
      this.txtResolution.TabIndex = 1;
      this.txtResolution.Text = "3000";
      // 
      // lblResolution
      // 
      this.lblResolution.AutoSize = true;
      this.lblResolution.Location = new System.Drawing.Point(7, 34);
      this.lblResolution.Name = "lblResolution";
      this.lblResolution.Size = new System.Drawing.Size(108, 13);
      this.lblResolution.TabIndex = 0;
      this.lblResolution.Text = "Resolution in Pixel/m";
      // 
      // ImageCompare
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1376, 677);
      this.Controls.Add(this.grpParameters);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.lblStatus);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "ImageCompare";
      this.ShowIcon = false;
      this.Text = "Verbund: Image Compare - Version __";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageCompare_FormClosing);
      this.tabControl.ResumeLayout(false);
      this.tabImage1.ResumeLayout(false);
      this.tabImage1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picImage1)).EndInit();
      this.tabImage2.ResumeLayout(false);
      this.tabImage2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
      this.tabImageResult.ResumeLayout(false);
      this.tabImageResult.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picImageResult)).EndInit();
      this.grpParameters.ResumeLayout(false);
      this.grpParameters.PerformLayout();
      this.grpCompareType.ResumeLayout(false);
      this.grpCompareType.PerformLayout();
      this.grpFloodFill.ResumeLayout(false);
      this.grpFloodFill.PerformLayout();
      this.grpAutoFlood.ResumeLayout(false);
      this.grpAutoFlood.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trkBlueThresholdFF)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkGreenThresholdFF)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkRedThresholdFF)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkBlueThreshold)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkGreenThreshold)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trkRedThreshold)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

  }

  #endregion
 }
}
