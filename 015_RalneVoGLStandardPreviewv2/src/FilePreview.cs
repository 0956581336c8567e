namespace RalneVo.GLStandardPreview.v2 {
   using System;
   using System.IO;
   using System.Windows.Forms;
   using System.Drawing;
   using System.ComponentModel;
   using System.Globalization;

   using RalneVo.CadPanelDraw.v2;

   /// <summary>
   /// Control for preview 3D files.
   /// </summary>
   /// <remarks>
   /// The control contains the specific interface for CadPreview solution.
   /// It can be easily integrated in the application.
   /// </remarks>
   public class FilePreview : System.Windows.Forms.UserControl {

      #region Private Enum

      /// <summary>
      /// Values representing the Progra type (TCN/CNC).
      /// </summary>
      private enum ProgramType : short {
         /// <summary>
         /// The file is a TCN Program.
         /// </summary>
         programTCN = 0,
         /// <summary>
         /// The file is a CNC program.
         /// </summary>
         programCNC = 1
      }

      /// <summary>
      /// Values representing the Beta Program mode.
      /// </summary>
      private enum BetaProgMode : short {
         /// <summary>
         /// Program inserted with Beta interpolation with Negative Angles.
         /// </summary>
         betaNegativeValue = 0, 
         /// <summary>
         /// Program inserted with Beta interpolation with Positive Angles.
         /// </summary>
         betaPositiveValue = 1
      }
      #endregion

      #region Public Enum

      /// <summary>
      /// Enumerator for the ProjectionView mode
      /// </summary>
      public enum ProjectionView : int {
         /// <summary>
         /// ViewPlane XY.
         /// </summary>
         ViewPlaneXY = 0,
         /// <summary>
         /// ViewPlane XZ.
         /// </summary>
         ViewPlaneXZ,
         /// <summary>
         /// ViewPlane YX.
         /// </summary>
         ViewPlaneYX,
         /// <summary>
         /// ViewPlane YZ.
         /// </summary>
         ViewPlaneYZ,
         /// <summary>
         /// ViewPlane ZX.
         /// </summary>
         ViewPlaneZX,
         /// <summary>
         /// ViewPlane ZY.
         /// </summary>
         ViewPlaneZY,
         /// <summary>
         /// ViewIsom.
         /// </summary>
         ViewIso
      }
      #endregion

      #region private constant

      /// <summary>
      /// It is the compiler first parameter (Settings) used to compile CNC and DXF programs.
      /// </summary>
      private const string SZ_SETTING = "//enconv=1 //nattr=0";
      /// <summary>
      /// It is the compiler third parameter (SettingRun) used to compile CNC and DXF programs.
      /// </summary>
      private const string SZ_SETTING_RUN = "//import=1 //build=0";
      #endregion

      #region Members...      

      /// <summary>
      /// Class constructor.
      /// </summary>
      /// <remarks>
      /// Creates a new instance of the FilePreview class.
      /// </remarks>
      public FilePreview() {
         this.preview1 = new CadPreview.v2.CadPreview();

         //inizializzazioni
         this.InitializeComponent();
         this.AddPreview();

         this.preview1.UpdateAll("", "");
      }

      /// <summary>
      /// The clean up code of the class.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing) {
         if (disposing && (this.components != null)) {
            this.preview1.Dispose();
            this.components.Dispose();
         }

         base.Dispose(disposing);
      }

      #region Events

      /// <summary>
      /// Declaration of the MouseDown and MouseUp event.
      /// </summary>
      public event MouseEventHandler GLViewMouseDown;
      public event MouseEventHandler GLViewMouseUp;

      #endregion

      #region Properties...

      /// <summary>
      /// Gets or sets the value indicating that only Program with FRASI field have to be shown.
      /// </summary>
      public bool ShowOnlyRF {
         get {
            return this._showOnlyRF;
         }
         set {
            this._showOnlyRF = value;
         }
      }

      /// <summary>
      /// Gets or sets the value indicating that the Comment field have to be shown.
      /// </summary>
      public bool ShowComment { 
         get {
            return _showComment;
         }
         set {
            _showComment = value;
            this.commentLb.Visible = _showComment;
            this.ResizeControls();
         }
      }

      /// <summary>
      /// Gets or sets the value indicating that the Dimensions field have to be shown.
      /// </summary>
      public bool ShowDimensions {
         get {
            return _showDimensions;
         }
         set {
            _showDimensions = value;
            this.sizeLb.Visible = _showDimensions;
            this.ResizeControls();
         }
      }

      /// <summary>
      /// Gets or sets the viewMode.
      /// </summary>
      public CadPanelDraw.v2.enViewMode ViewMode {
         get {
            return _viewMode;
         }
         set {
            _viewMode = value;
            preview1.ViewMode = value;
         }
      }

      /// <summary>
      /// Gets or set the ProjectionViewMode.
      /// </summary>
      [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public ProjectionView ProjectionViewMode {
         get {
            return this._projView;
         }
         set {
            this._projView = value;
            this.SetView();
         }
      }
      #endregion

      /// <summary>
      /// It has the function to create a new 3D model on the basis of the Comment, Size and Tool
      /// </summary>
      public void CreateNew3DModel() {
         //Nothing To Do //In Custom
      }

      /// <summary>
      /// Clear and empty the preview area.
      /// </summary>
      public void ClearPreview() {
         this.preview1.Clear();
         this.commentLb.Text = "";
         this.sizeLb.Text = "";
      }

      /// <summary>
      /// Show the 3D preview of tcn,cnc,dxf programs.
      /// </summary>
      /// <param name="fileName">The pathname of the file.</param>
      public void ShowPreview(string fileName) {

         #region Variables...

         string msgComp = string.Empty;
         string comment = string.Empty;
         string settingRun = SZ_SETTING;
         string param1 = "#0=0";
         string param2 = string.Empty;
         string param3 = string.Empty;
         string param4 = string.Empty;
         string param5 = string.Empty;
         string param6 = string.Empty;
         string param7 = string.Empty;
         string param8 = string.Empty;
         string param9 = string.Empty;
         string param10 = string.Empty;

         #endregion

         #region Check of the file

         if ((fileName == null) || (fileName == "") || (!File.Exists(fileName))) {
            this.ClearPreview();
            return;
         }
 
         this.Cursor = Cursors.WaitCursor;

         _fileName = fileName;

         #region Caricamento Preview per TCN/CNC
         if ((Path.GetExtension(this._fileName).ToUpper(CultureInfo.InvariantCulture) != ".TCN") &&
            (Path.GetExtension(this._fileName).ToUpper(CultureInfo.InvariantCulture) != ".CNC") &&
            (Path.GetExtension(this._fileName).ToUpper(CultureInfo.InvariantCulture) != ".DXF")) {

            this.ClearPreview();
            this.Cursor = Cursors.Default;
            return;
         }

         #endregion 

         #region Preview Compute
         this.preview1.InitMode(SZ_SETTING, SZ_SETTING_RUN);

         this.preview1.ViewMode = this._viewMode;
         int success = this.preview1.Compute(this._fileName, param1, param2, param3, 
            param4, param5, param6, param7, param8, param9, param10, ref msgComp);

         if (success != 0) {

            this.commentLb.Text = "COMPILER ERROR: " + msgComp;
            this.commentLb.ForeColor = Color.Red;            
            this.Cursor = Cursors.Default;
            return;
         } else if (this.preview1.ViewMode == enViewMode.stVisuSingle) {
            this.SetView();            
         }

         #region Prelevo i valori del PrjData
         this.commentLb.ForeColor = Color.Black;

         this.preview1.ReadDataField(this._fileName, ref settingRun, 
            ref comment, ref param1, ref param2, ref param3, ref param4, ref param5, 
            ref param6, ref param7, ref param8, ref param9, ref msgComp);
         #endregion

         #endregion

         #region Manipolo i dati
         if ((param2 != null) && (!param2.Equals(string.Empty))) {
            param2 = param2.Remove(0, 5);
            param2 = param2.Replace("#1", "L");
            param2 = param2.Replace("#2", "H");
            param2 = param2.Replace("#3", "S");
            this.sizeLb.Text = param2;
         } else {
            this.sizeLb.Text = string.Empty;
         }

         this.commentLb.Text = comment;
         #endregion

         #endregion

         this.Cursor = Cursors.Default;
      }

      /// <summary>
      /// Initializes the components of the control form the GLFileOpenPreview control.
      /// </summary>
      /// <param name="fileOpenPreview">Reference to the GLFileOpenPreview component.</param>
      public void InitControls(GLFileOpenPreview fileOpenPreview) {
         //nothing to do
      }

      #region Private Members

      #region Routines...

      /// <summary>
      /// Resize the control according to the new form size.
      /// </summary>
      private void ResizeControls() {
         int preHeight = this.Height;

         if (this._showComment) {
            preHeight -= this.commentLb.Height + 4;
         }

         if (this._showDimensions) {
            preHeight -= this.sizeLb.Height + 4;
         }

         if ((this._showComment) &&
            (!this._showDimensions)) {
            this.commentLb.Top = this.Height - this.commentLb.Height;
         } else {
            this.commentLb.Top = this.Height - (this.sizeLb.Height + 4 + this.commentLb.Height);
         }

         this.preview1.Height = preHeight;
      }

      /// <summary>
      /// Add the 3D preview control to the form.
      /// </summary>
      private void AddPreview() {
         // 
         // preview1
         // 
         this.preview1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | 
            AnchorStyles.Left | AnchorStyles.Right;
         this.preview1.EnableDisplayList = CadPreview.v2.enOnOff.stOn;
         this.preview1.Location = new System.Drawing.Point(1, 0);
         this.preview1.Name = "preview1";
         this.preview1.Size = new System.Drawing.Size(557, 249);
         this.preview1.Visible = true;
         this.preview1.MouseDown += new MouseEventHandler(this.preview1_MouseDown);
         this.preview1.MouseUp += new MouseEventHandler(this.preview1_MouseUp);

         this.Controls.Add(this.preview1);
      }

      /// <summary>
      /// Set the viewMode.
      /// </summary>
      private void SetView() {
         switch (this._projView) {
            case ProjectionView.ViewPlaneXY: {
               this.preview1.SetAngleRotorner(0.0, 0.0, 0.0);
               break;
            }

            case ProjectionView.ViewPlaneXZ: {
               this.preview1.SetAngleRotorner(-90.0, 0.0, 0.0);
               break;
            }

            case ProjectionView.ViewPlaneYX: {
               this.preview1.SetAngleRotorner(-180.0, 0.0, 0.0);
               break;
            }

            case ProjectionView.ViewPlaneYZ: {
               this.preview1.SetAngleRotorner(0.0, 0.0, 90.0);
               break;
            }

            case ProjectionView.ViewPlaneZX: {
               this.preview1.SetAngleRotorner(0.0, 0.0, 180.0);
               break;
            }

            case ProjectionView.ViewPlaneZY: {
               this.preview1.SetAngleRotorner(0.0, 0.0, -90.0);
               break;
            }

            default: //ViewIso           
               this.preview1.SetAngleRotorner(-45.0, 0.0, 45.0);
               break;
         }

         this.preview1.ZoomAll();
      }

      #region Paint Events
      /// <summary>
      /// Refresh the 3D preview.
      /// </summary>
      /// <param name="sender">Reference to the sender calling the routine.</param>
      /// <param name="e">Empty EventArgs.</param>
      private void FilePreview_Resize(object sender, EventArgs e) {
         if(this.preview1 != null) {
            this.preview1.Redraw();               
            this.preview1.Refresh();
         }         
      }
      #endregion

      #region GLViewMouseEvents
      /// <summary>
      /// Raise the GLViewMouseUp events.
      /// </summary>
      /// <param name="sender">reference to the sender</param>
      /// <param name="e">MouseEventArgs</param>
      private void preview1_MouseUp(object sender, System.EventArgs e) {
         if(this.GLViewMouseUp != null ) {
            this.GLViewMouseUp(this, (MouseEventArgs)e);
         }
      }

      /// <summary>
      /// Raise the GLViewMouseDown events.
      /// </summary>
      /// <param name="sender">reference to the sender</param>
      /// <param name="e">MouseEventArgs</param>
      private void preview1_MouseDown(object sender, EventArgs e) {
         if(this.GLViewMouseDown != null ) {
            this.GLViewMouseDown(this, (MouseEventArgs)e);
         }
      }
      #endregion
      #endregion
      #endregion
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         this.sizeLb = new System.Windows.Forms.Label();
         this.commentLb = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // sizeLb
         // 
         this.sizeLb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.sizeLb.BackColor = System.Drawing.SystemColors.Window;
         this.sizeLb.BorderStyle = BorderStyle.Fixed3D;
         this.sizeLb.Location = new System.Drawing.Point(0, 290);
         this.sizeLb.Name = "sizeLb";
         this.sizeLb.Size = new System.Drawing.Size(563, 20);
         this.sizeLb.TabIndex = 5;
         // 
         // commentLb
         // 
         this.commentLb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.commentLb.BackColor = System.Drawing.SystemColors.Window;
         this.commentLb.BorderStyle = BorderStyle.Fixed3D;
         this.commentLb.Location = new System.Drawing.Point(0, 255);
         this.commentLb.Name = "commentLb";
         this.commentLb.Size = new System.Drawing.Size(563, 32);
         this.commentLb.TabIndex = 4;
         // 
         // FilePreview
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.sizeLb);
         this.Controls.Add(this.commentLb);
         this.Name = "FilePreview";
         this.Size = new System.Drawing.Size(563, 312);
         this.Resize += new System.EventHandler(this.FilePreview_Resize);

         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #region Attributes
      /// <summary>
      /// Show only subroutine file.
      /// </summary>
      private bool _showOnlyRF;

      /// <summary>
      /// Indicates if the comment have to be shown.
      /// </summary>
      private bool _showComment = true;

      /// <summary>
      /// Indicates if the Dimensions have to be shown.
      /// </summary>
      private bool _showDimensions = true;

      /// <summary>
      /// It is the pathname of the opened file.
      /// </summary>
      private string _fileName;

      /// <summary>
      /// It is the view mode opened (According CadPanelDraw viewMode).
      /// </summary>
      private ProjectionView _projView = ProjectionView.ViewIso;

      /// <summary>
      /// It is the file view mode preview(According CadPanelDraw viewMode).
      /// </summary>
      private enViewMode _viewMode = enViewMode.stVisuSingle;

      /// <summary>
      /// It is the main 3D preview control.
      /// </summary>
      private CadPreview.v2.CadPreview preview1;
      #endregion

      private System.Windows.Forms.Label sizeLb;
      private System.Windows.Forms.Label commentLb;
      private System.ComponentModel.IContainer components = null;
      #endregion
   }

   public struct FaceNormalStruct {
      public double alpha;
      public double beta;
   }
}
