namespace RoboPaint
{
    partial class MainCtrl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainCtrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.listTable = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblListName = new DevComponents.DotNetBar.LabelX();
            this.ovenSynoptic = new RalneVo.Synoptic.v2.SynopticCtrl();
            this.btnCameraSystem = new RalneVo.ClassLibraries.ImageBtn();
            this.btnResetExe = new RalneVo.ClassLibraries.ImageBtn();
            this.btnDown = new RalneVo.ClassLibraries.ImageBtn();
            this.btnUp = new RalneVo.ClassLibraries.ImageBtn();
            this.btnDeleteLine = new RalneVo.ClassLibraries.ImageBtn();
            this.btnDuplicate = new RalneVo.ClassLibraries.ImageBtn();
            this.btnAddLine = new RalneVo.ClassLibraries.ImageBtn();
            this.ColIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColType = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColExecuted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRepetitions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColSingleStart = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.listTable)).BeginInit();
            this.SuspendLayout();
            // 
            // listTable
            // 
            this.listTable.AllowUserToAddRows = false;
            this.listTable.AllowUserToDeleteRows = false;
            this.listTable.AllowUserToResizeColumns = false;
            this.listTable.AllowUserToResizeRows = false;
            this.listTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIndex,
            this.ColType,
            this.ColName,
            this.colWidth,
            this.colHeight,
            this.ColExecuted,
            this.ColRepetitions,
            this.ColEdit,
            this.ColSingleStart});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.listTable.DefaultCellStyle = dataGridViewCellStyle1;
            this.listTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.listTable.Location = new System.Drawing.Point(3, 41);
            this.listTable.MultiSelect = false;
            this.listTable.Name = "listTable";
            this.listTable.RowHeadersVisible = false;
            this.listTable.RowHeadersWidth = 80;
            this.listTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.listTable.Size = new System.Drawing.Size(839, 228);
            this.listTable.TabIndex = 7;
            this.listTable.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listTable_CellMouseDown);
            // 
            // lblListName
            // 
            this.lblListName.BackgroundStyle.Class = "";
            this.lblListName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListName.Location = new System.Drawing.Point(5, 9);
            this.lblListName.Name = "lblListName";
            this.lblListName.Size = new System.Drawing.Size(260, 23);
            this.lblListName.TabIndex = 20;
            this.lblListName.Text = "List name";
            // 
            // ovenSynoptic
            // 
            this.ovenSynoptic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.ovenSynoptic.Location = new System.Drawing.Point(5, 278);
            this.ovenSynoptic.Margin = new System.Windows.Forms.Padding(6);
            this.ovenSynoptic.Name = "ovenSynoptic";
            this.ovenSynoptic.NodeXMLName = "Oven";
            this.ovenSynoptic.Size = new System.Drawing.Size(837, 226);
            this.ovenSynoptic.TabIndex = 46;
            // 
            // btnCameraSystem
            // 
            this.btnCameraSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCameraSystem.ImageDisable = global::RoboPaint.Properties.Resources.PrinefenCameraIcon;
            this.btnCameraSystem.ImageNormal = global::RoboPaint.Properties.Resources.PrinefenCameraIcon;
            this.btnCameraSystem.ImagePressed = global::RoboPaint.Properties.Resources.PrinefenCameraIcon;
            this.btnCameraSystem.IsPressed = false;
            this.btnCameraSystem.IsStateButton = false;
            this.btnCameraSystem.Location = new System.Drawing.Point(855, 390);
            this.btnCameraSystem.LockPressed = false;
            this.btnCameraSystem.Name = "btnCameraSystem";
            this.btnCameraSystem.Size = new System.Drawing.Size(64, 64);
            this.btnCameraSystem.TabIndex = 47;
            this.btnCameraSystem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCameraSystem_MouseDown);
            // 
            // btnResetExe
            // 
            this.btnResetExe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetExe.ImageDisable = global::RoboPaint.Properties.Resources.ResetExecuted_64x64;
            this.btnResetExe.ImageNormal = global::RoboPaint.Properties.Resources.ResetExecuted_64x64;
            this.btnResetExe.ImagePressed = global::RoboPaint.Properties.Resources.ResetExecuted_64x64;
            this.btnResetExe.IsPressed = false;
            this.btnResetExe.IsStateButton = false;
            this.btnResetExe.Location = new System.Drawing.Point(851, 464);
            this.btnResetExe.LockPressed = false;
            this.btnResetExe.Name = "btnResetExe";
            this.btnResetExe.Size = new System.Drawing.Size(64, 64);
            this.btnResetExe.TabIndex = 21;
            this.btnResetExe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnResetExe_MouseDown);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageDisable")));
            this.btnDown.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageNormal")));
            this.btnDown.ImagePressed = global::RoboPaint.Properties.Resources.Down_64x64;
            this.btnDown.IsPressed = false;
            this.btnDown.IsStateButton = false;
            this.btnDown.Location = new System.Drawing.Point(850, 317);
            this.btnDown.LockPressed = false;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(64, 64);
            this.btnDown.TabIndex = 19;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseDown);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageDisable")));
            this.btnUp.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageNormal")));
            this.btnUp.ImagePressed = global::RoboPaint.Properties.Resources.Up_64x64;
            this.btnUp.IsPressed = false;
            this.btnUp.IsStateButton = false;
            this.btnUp.Location = new System.Drawing.Point(851, 249);
            this.btnUp.LockPressed = false;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(64, 64);
            this.btnUp.TabIndex = 18;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseDown);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteLine.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnDeleteLine.ImageDisable")));
            this.btnDeleteLine.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDeleteLine.ImageNormal")));
            this.btnDeleteLine.ImagePressed = global::RoboPaint.Properties.Resources.ExeListRemoteRow_64x64;
            this.btnDeleteLine.IsPressed = false;
            this.btnDeleteLine.IsStateButton = false;
            this.btnDeleteLine.Location = new System.Drawing.Point(851, 178);
            this.btnDeleteLine.LockPressed = false;
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Size = new System.Drawing.Size(64, 64);
            this.btnDeleteLine.TabIndex = 11;
            this.btnDeleteLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDeleteLine_MouseDown);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicate.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.ImageDisable")));
            this.btnDuplicate.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.ImageNormal")));
            this.btnDuplicate.ImagePressed = global::RoboPaint.Properties.Resources.AddAfter_64x64;
            this.btnDuplicate.IsPressed = false;
            this.btnDuplicate.IsStateButton = false;
            this.btnDuplicate.Location = new System.Drawing.Point(851, 109);
            this.btnDuplicate.LockPressed = false;
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(64, 64);
            this.btnDuplicate.TabIndex = 10;
            this.btnDuplicate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDuplicate_MouseDown);
            // 
            // btnAddLine
            // 
            this.btnAddLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddLine.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btnAddLine.ImageDisable")));
            this.btnAddLine.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddLine.ImageNormal")));
            this.btnAddLine.ImagePressed = global::RoboPaint.Properties.Resources.ExeListAddRow_64x64;
            this.btnAddLine.IsPressed = false;
            this.btnAddLine.IsStateButton = false;
            this.btnAddLine.Location = new System.Drawing.Point(851, 40);
            this.btnAddLine.LockPressed = false;
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(64, 64);
            this.btnAddLine.TabIndex = 9;
            this.btnAddLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAddLine_MouseDown);
            // 
            // ColIndex
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ColIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColIndex.FillWeight = 40F;
            this.ColIndex.HeaderText = "Index";
            this.ColIndex.Name = "ColIndex";
            this.ColIndex.ReadOnly = true;
            this.ColIndex.Width = 40;
            // 
            // ColType
            // 
            this.ColType.HeaderText = "Type";
            this.ColType.Name = "ColType";
            // 
            // ColName
            // 
            this.ColName.FillWeight = 250F;
            this.ColName.HeaderText = "Name";
            this.ColName.Name = "ColName";
            this.ColName.Width = 250;
            // 
            // colWidth
            // 
            this.colWidth.FillWeight = 70F;
            this.colWidth.HeaderText = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.Width = 70;
            // 
            // colHeight
            // 
            this.colHeight.FillWeight = 70F;
            this.colHeight.HeaderText = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.Width = 70;
            // 
            // ColExecuted
            // 
            this.ColExecuted.FillWeight = 60F;
            this.ColExecuted.HeaderText = "Executed";
            this.ColExecuted.Name = "ColExecuted";
            this.ColExecuted.Width = 60;
            // 
            // ColRepetitions
            // 
            this.ColRepetitions.FillWeight = 70F;
            this.ColRepetitions.HeaderText = "Repetitions";
            this.ColRepetitions.Name = "ColRepetitions";
            this.ColRepetitions.Width = 70;
            // 
            // ColEdit
            // 
            this.ColEdit.FillWeight = 70F;
            this.ColEdit.HeaderText = "Edit";
            this.ColEdit.Name = "ColEdit";
            this.ColEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColEdit.Width = 70;
            // 
            // ColSingleStart
            // 
            this.ColSingleStart.FillWeight = 70F;
            this.ColSingleStart.HeaderText = "Start";
            this.ColSingleStart.Name = "ColSingleStart";
            this.ColSingleStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSingleStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColSingleStart.Width = 70;
            // 
            // MainCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnCameraSystem);
            this.Controls.Add(this.ovenSynoptic);
            this.Controls.Add(this.btnResetExe);
            this.Controls.Add(this.lblListName);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDeleteLine);
            this.Controls.Add(this.btnDuplicate);
            this.Controls.Add(this.btnAddLine);
            this.Controls.Add(this.listTable);
            this.Name = "MainCtrl";
            this.Size = new System.Drawing.Size(929, 536);
            this.Load += new System.EventHandler(this.MainCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listTable)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.DataGridViewX listTable;
        private RalneVo.ClassLibraries.ImageBtn btnAddLine;
        private RalneVo.ClassLibraries.ImageBtn btnDuplicate;
        private RalneVo.ClassLibraries.ImageBtn btnDeleteLine;
        private RalneVo.ClassLibraries.ImageBtn btnDown;
        private RalneVo.ClassLibraries.ImageBtn btnUp;
        private DevComponents.DotNetBar.LabelX lblListName;
        private RalneVo.ClassLibraries.ImageBtn btnResetExe;
        private RalneVo.Synoptic.v2.SynopticCtrl ovenSynoptic;
        private RalneVo.ClassLibraries.ImageBtn btnCameraSystem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIndex;
        private System.Windows.Forms.DataGridViewImageColumn ColType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColExecuted;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRepetitions;
        private System.Windows.Forms.DataGridViewImageColumn ColEdit;
        private System.Windows.Forms.DataGridViewImageColumn ColSingleStart;
    }
}
