namespace RoboPaint
{
    partial class EditorCtrl
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorCtrl));
            this.programTable = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEdgeSurface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColZValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEdgeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRepeat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGuns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOpen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColClose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblProgramName = new DevComponents.DotNetBar.LabelX();
            this.lblProgramWidth = new DevComponents.DotNetBar.LabelX();
            this.lblProgramHeight = new DevComponents.DotNetBar.LabelX();
            this.btnFront = new DevComponents.DotNetBar.ButtonX();
            this.btnBack = new DevComponents.DotNetBar.ButtonX();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.btnDown = new RalneVo.ClassLibraries.ImageBtn();
            this.btnUp = new RalneVo.ClassLibraries.ImageBtn();
            this.btnDeleteLine = new RalneVo.ClassLibraries.ImageBtn();
            this.btnAddLine = new RalneVo.ClassLibraries.ImageBtn();
            this.btnDuplicate = new RalneVo.ClassLibraries.ImageBtn();
            this.lblEdgesHeight = new DevComponents.DotNetBar.LabelX();
            this.lblInnerHeight = new DevComponents.DotNetBar.LabelX();
            this.lblInnerWidth = new DevComponents.DotNetBar.LabelX();
            this.btnAngles = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.programTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // programTable
            // 
            this.programTable.AllowUserToAddRows = false;
            this.programTable.AllowUserToDeleteRows = false;
            this.programTable.AllowUserToResizeColumns = false;
            this.programTable.AllowUserToResizeRows = false;
            this.programTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.programTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.programTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIndex,
            this.ColEdgeSurface,
            this.ColZValue,
            this.ColAValue,
            this.ColBValue,
            this.ColStep,
            this.ColRight,
            this.ColLeft,
            this.ColOffset,
            this.ColEdgeValue,
            this.ColRepeat,
            this.ColGuns,
            this.ColOpen,
            this.ColClose,
            this.ColSpeed,
            this.ColDelay});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.programTable.DefaultCellStyle = dataGridViewCellStyle1;
            this.programTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.programTable.Location = new System.Drawing.Point(13, 39);
            this.programTable.MultiSelect = false;
            this.programTable.Name = "programTable";
            this.programTable.RowHeadersVisible = false;
            this.programTable.RowHeadersWidth = 80;
            this.programTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.programTable.Size = new System.Drawing.Size(875, 326);
            this.programTable.TabIndex = 6;

            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ColIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColIndex.FillWeight = 40F;
            this.ColIndex.Frozen = true;
            this.ColIndex.HeaderText = "№";
            this.ColIndex.Name = "ColIndex";
            this.ColIndex.ReadOnly = true;
            this.ColIndex.Width = 40;
            // 
            // ColEdgeSurface
            // 
            this.ColEdgeSurface.FillWeight = 45F;
            this.ColEdgeSurface.Frozen = true;
            this.ColEdgeSurface.HeaderText = "E  S";
            this.ColEdgeSurface.Name = "ColEdgeSurface";
            this.ColEdgeSurface.ReadOnly = true;
            this.ColEdgeSurface.Width = 45;
            // 
            // ColZValue
            // 
            this.ColZValue.FillWeight = 60F;
            this.ColZValue.HeaderText = "Z";
            this.ColZValue.Name = "ColZValue";
            this.ColZValue.ReadOnly = true;
            this.ColZValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColZValue.Width = 60;
            // 
            // ColAValue
            // 
            this.ColAValue.FillWeight = 60F;
            this.ColAValue.HeaderText = "A";
            this.ColAValue.Name = "ColAValue";
            this.ColAValue.ReadOnly = true;
            this.ColAValue.Width = 60;
            // 
            // ColBValue
            // 
            this.ColBValue.FillWeight = 60F;
            this.ColBValue.HeaderText = "B";
            this.ColBValue.Name = "ColBValue";
            this.ColBValue.ReadOnly = true;
            this.ColBValue.Width = 60;
            // 
            // ColStep
            // 
            this.ColStep.FillWeight = 60F;
            this.ColStep.HeaderText = "STEP";
            this.ColStep.Name = "ColStep";
            this.ColStep.ReadOnly = true;
            this.ColStep.Width = 60;
            // 
            // ColRight
            // 
            this.ColRight.FillWeight = 60F;
            this.ColRight.HeaderText = "RIGHT";
            this.ColRight.Name = "ColRight";
            this.ColRight.ReadOnly = true;
            this.ColRight.Width = 60;
            // 
            // ColLeft
            // 
            this.ColLeft.FillWeight = 60F;
            this.ColLeft.HeaderText = "LEFT";
            this.ColLeft.Name = "ColLeft";
            this.ColLeft.ReadOnly = true;
            this.ColLeft.Width = 60;
            // 
            // ColOffset
            // 
            this.ColOffset.FillWeight = 60F;
            this.ColOffset.HeaderText = "OFF";
            this.ColOffset.Name = "ColOffset";
            this.ColOffset.ReadOnly = true;
            this.ColOffset.Width = 60;
            // 
            // ColEdgeValue
            // 
            this.ColEdgeValue.FillWeight = 60F;
            this.ColEdgeValue.HeaderText = "EDGE";
            this.ColEdgeValue.Name = "ColEdgeValue";
            this.ColEdgeValue.ReadOnly = true;
            this.ColEdgeValue.Width = 60;
            // 
            // ColRepeat
            // 
            this.ColRepeat.FillWeight = 40F;
            this.ColRepeat.HeaderText = "REP";
            this.ColRepeat.Name = "ColRepeat";
            this.ColRepeat.ReadOnly = true;
            this.ColRepeat.Width = 40;
            // 
            // ColGuns
            // 
            this.ColGuns.FillWeight = 40F;
            this.ColGuns.HeaderText = "GUNS";
            this.ColGuns.Name = "ColGuns";
            this.ColGuns.ReadOnly = true;
            this.ColGuns.Width = 40;
            // 
            // ColOpen
            // 
            this.ColOpen.FillWeight = 60F;
            this.ColOpen.HeaderText = "OPEN";
            this.ColOpen.Name = "ColOpen";
            this.ColOpen.ReadOnly = true;
            this.ColOpen.Width = 60;
            // 
            // ColClose
            // 
            this.ColClose.FillWeight = 60F;
            this.ColClose.HeaderText = "CLOSE";
            this.ColClose.Name = "ColClose";
            this.ColClose.ReadOnly = true;
            this.ColClose.Width = 60;
            // 
            // ColSpeed
            // 
            this.ColSpeed.FillWeight = 60F;
            this.ColSpeed.HeaderText = "SPEED";
            this.ColSpeed.Name = "ColSpeed";
            this.ColSpeed.ReadOnly = true;
            this.ColSpeed.Width = 60;
            // 
            // ColDelay
            // 
            this.ColDelay.FillWeight = 60F;
            this.ColDelay.HeaderText = "DELAY";
            this.ColDelay.Name = "ColDelay";
            this.ColDelay.Width = 60;

            // 
            // lblProgramName
            // 
            // 
            // 
            // 
            this.lblProgramName.BackgroundStyle.Class = "";
            this.lblProgramName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProgramName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgramName.Location = new System.Drawing.Point(13, 6);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(409, 23);
            this.lblProgramName.TabIndex = 13;
            this.lblProgramName.Text = "--";
            // 
            // lblProgramWidth
            // 
            // 
            // 
            // 
            this.lblProgramWidth.BackgroundStyle.Class = "";
            this.lblProgramWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProgramWidth.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgramWidth.Location = new System.Drawing.Point(462, 1);
            this.lblProgramWidth.Name = "lblProgramWidth";
            this.lblProgramWidth.Size = new System.Drawing.Size(190, 32);
            this.lblProgramWidth.TabIndex = 14;
            this.lblProgramWidth.Text = "DOOR";
            this.lblProgramWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramWidth_MouseDown);
            // 
            // lblProgramHeight
            // 
            // 
            // 
            // 
            this.lblProgramHeight.BackgroundStyle.Class = "";
            this.lblProgramHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProgramHeight.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgramHeight.Location = new System.Drawing.Point(666, 0);
            this.lblProgramHeight.Name = "lblProgramHeight";
            this.lblProgramHeight.Size = new System.Drawing.Size(190, 32);
            this.lblProgramHeight.TabIndex = 15;
            this.lblProgramHeight.Text = "DOOR";
            this.lblProgramHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramHeight_MouseDown);
            // 
            // btnFront
            // 
            this.btnFront.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFront.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnFront.Location = new System.Drawing.Point(13, 386);
            this.btnFront.Name = "btnFront";
            this.btnFront.Size = new System.Drawing.Size(75, 49);
            this.btnFront.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnFront.TabIndex = 18;
            this.btnFront.Text = "FRONT";
            this.btnFront.Click += new System.EventHandler(this.btnFront_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnBack.Location = new System.Drawing.Point(13, 456);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 49);
            this.btnBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnBack.TabIndex = 19;
            this.btnBack.Text = "BACK";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // picHelp
            // 
            this.picHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picHelp.BackColor = System.Drawing.Color.Transparent;
            this.picHelp.Image = global::RoboPaint.Properties.Resources.door_266x144;
            this.picHelp.Location = new System.Drawing.Point(93, 371);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new System.Drawing.Size(266, 144);
            this.picHelp.TabIndex = 20;
            this.picHelp.TabStop = false;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageDisable")));
            this.btnDown.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageNormal")));
            this.btnDown.ImagePressed = null;
            this.btnDown.IsPressed = false;
            this.btnDown.IsStateButton = false;
            this.btnDown.Location = new System.Drawing.Point(834, 441);
            this.btnDown.LockPressed = false;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(64, 64);
            this.btnDown.TabIndex = 17;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseDown);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageDisable")));
            this.btnUp.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageNormal")));
            this.btnUp.ImagePressed = null;
            this.btnUp.IsPressed = false;
            this.btnUp.IsStateButton = false;
            this.btnUp.Location = new System.Drawing.Point(834, 371);
            this.btnUp.LockPressed = false;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(64, 64);
            this.btnUp.TabIndex = 16;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseDown);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteLine.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnDeleteLine.ImageDisable")));
            this.btnDeleteLine.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDeleteLine.ImageNormal")));
            this.btnDeleteLine.ImagePressed = null;
            this.btnDeleteLine.IsPressed = false;
            this.btnDeleteLine.IsStateButton = false;
            this.btnDeleteLine.Location = new System.Drawing.Point(767, 441);
            this.btnDeleteLine.LockPressed = false;
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Size = new System.Drawing.Size(64, 64);
            this.btnDeleteLine.TabIndex = 10;
            this.btnDeleteLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDeleteLine_MouseDown);
            // 
            // btnAddLine
            // 
            this.btnAddLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddLine.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnAddLine.ImageDisable")));
            this.btnAddLine.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddLine.ImageNormal")));
            this.btnAddLine.ImagePressed = null;
            this.btnAddLine.IsPressed = false;
            this.btnAddLine.IsStateButton = false;
            this.btnAddLine.Location = new System.Drawing.Point(689, 371);
            this.btnAddLine.LockPressed = false;
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(64, 64);
            this.btnAddLine.TabIndex = 8;
            this.btnAddLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAddLine_MouseDown);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicate.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.ImageDisable")));
            this.btnDuplicate.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.ImageNormal")));
            this.btnDuplicate.ImagePressed = null;
            this.btnDuplicate.IsPressed = false;
            this.btnDuplicate.IsStateButton = false;
            this.btnDuplicate.Location = new System.Drawing.Point(767, 371);
            this.btnDuplicate.LockPressed = false;
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(64, 64);
            this.btnDuplicate.TabIndex = 7;
            this.btnDuplicate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDuplicate_MouseDown);
            // 
            // lblEdgesHeight
            // 
            // 
            // 
            // 
            this.lblEdgesHeight.BackgroundStyle.Class = "";
            this.lblEdgesHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEdgesHeight.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEdgesHeight.Location = new System.Drawing.Point(366, 482);
            this.lblEdgesHeight.Name = "lblEdgesHeight";
            this.lblEdgesHeight.Size = new System.Drawing.Size(162, 32);
            this.lblEdgesHeight.TabIndex = 26;
            this.lblEdgesHeight.Text = "EDGE HEIGHT";
            this.lblEdgesHeight.Visible = false;
            // 
            // lblInnerHeight
            // 
            // 
            // 
            // 
            this.lblInnerHeight.BackgroundStyle.Class = "";
            this.lblInnerHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInnerHeight.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerHeight.Location = new System.Drawing.Point(366, 445);
            this.lblInnerHeight.Name = "lblInnerHeight";
            this.lblInnerHeight.Size = new System.Drawing.Size(162, 32);
            this.lblInnerHeight.TabIndex = 25;
            this.lblInnerHeight.Text = "INN HEIGHT";
            this.lblInnerHeight.Visible = false;
            this.lblInnerHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblInnerHeight_MouseDown);
            // 
            // lblInnerWidth
            // 
            // 
            // 
            // 
            this.lblInnerWidth.BackgroundStyle.Class = "";
            this.lblInnerWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInnerWidth.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerWidth.Location = new System.Drawing.Point(366, 407);
            this.lblInnerWidth.Name = "lblInnerWidth";
            this.lblInnerWidth.Size = new System.Drawing.Size(162, 32);
            this.lblInnerWidth.TabIndex = 24;
            this.lblInnerWidth.Text = "INN WIDTH";
            this.lblInnerWidth.Visible = false;
            this.lblInnerWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblInnerWidth_MouseDown);
            // 
            // btnAngles
            // 
            this.btnAngles.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAngles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAngles.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnAngles.Location = new System.Drawing.Point(695, 449);
            this.btnAngles.Name = "btnAngles";
            this.btnAngles.Size = new System.Drawing.Size(53, 49);
            this.btnAngles.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnAngles.TabIndex = 27;
            this.btnAngles.Text = "AANG";
            this.btnAngles.Click += new System.EventHandler(this.btnAngles_Click);
            // 
            // EditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnAngles);
            this.Controls.Add(this.lblEdgesHeight);
            this.Controls.Add(this.lblInnerHeight);
            this.Controls.Add(this.lblInnerWidth);
            this.Controls.Add(this.picHelp);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnFront);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.lblProgramHeight);
            this.Controls.Add(this.lblProgramWidth);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.btnDeleteLine);
            this.Controls.Add(this.btnAddLine);
            this.Controls.Add(this.btnDuplicate);
            this.Controls.Add(this.programTable);
            this.Name = "EditorCtrl";
            this.Size = new System.Drawing.Size(903, 518);
            this.Load += new System.EventHandler(this.EditorCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.programTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.Controls.DataGridViewX programTable;
        private RalneVo.ClassLibraries.ImageBtn btnDuplicate;
        private RalneVo.ClassLibraries.ImageBtn btnAddLine;
        private RalneVo.ClassLibraries.ImageBtn btnDeleteLine;
        private DevComponents.DotNetBar.LabelX lblProgramName;
        private DevComponents.DotNetBar.LabelX lblProgramWidth;
        private DevComponents.DotNetBar.LabelX lblProgramHeight;
        private RalneVo.ClassLibraries.ImageBtn btnUp;
        private RalneVo.ClassLibraries.ImageBtn btnDown;
        private DevComponents.DotNetBar.ButtonX btnFront;
        private DevComponents.DotNetBar.ButtonX btnBack;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEdgeSurface;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColZValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEdgeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRepeat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGuns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDelay;
        private DevComponents.DotNetBar.LabelX lblEdgesHeight;
        private DevComponents.DotNetBar.LabelX lblInnerHeight;
        private DevComponents.DotNetBar.LabelX lblInnerWidth;
        private DevComponents.DotNetBar.ButtonX btnAngles;

    }
}
