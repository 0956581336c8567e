using System.ComponentModel;

namespace RalneVo.GLStandardPreview.v2
{
    partial class ProgramsPreview
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramsPreview));
            this.imageListMisc = new System.Windows.Forms.ImageList(this.components);
            this.previewChk = new System.Windows.Forms.CheckBox();
            this.fileListView = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.locationCb = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imageListMisc
            // 
            this.imageListMisc.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMisc.ImageStream")));
            this.imageListMisc.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMisc.Images.SetKeyName(0, "");
            this.imageListMisc.Images.SetKeyName(1, "");
            this.imageListMisc.Images.SetKeyName(2, "");
            this.imageListMisc.Images.SetKeyName(3, "");
            this.imageListMisc.Images.SetKeyName(4, "");
            this.imageListMisc.Images.SetKeyName(5, "");
            this.imageListMisc.Images.SetKeyName(6, "");
            this.imageListMisc.Images.SetKeyName(7, "");
            this.imageListMisc.Images.SetKeyName(8, "");
            // 
            // previewChk
            // 
            this.previewChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.previewChk.Checked = true;
            this.previewChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.previewChk.Location = new System.Drawing.Point(373, 6);
            this.previewChk.Name = "previewChk";
            this.previewChk.Size = new System.Drawing.Size(100, 20);
            this.previewChk.TabIndex = 17;
            this.previewChk.Text = "!153Preview";
            this.previewChk.CheckedChanged += new System.EventHandler(this.previewChk_CheckedChanged);
            // 
            // fileListView
            // 
            this.fileListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colSize,
            this.colType,
            this.colDate});
            this.fileListView.HideSelection = false;
            this.fileListView.Location = new System.Drawing.Point(2, 31);
            this.fileListView.MultiSelect = false;
            this.fileListView.Name = "fileListView";
            this.fileListView.Size = new System.Drawing.Size(471, 401);
            this.fileListView.TabIndex = 16;
            this.fileListView.UseCompatibleStateImageBehavior = false;
            this.fileListView.View = System.Windows.Forms.View.Details;
            this.fileListView.ItemActivate += new System.EventHandler(this.fileListView_ItemActivate);
            this.fileListView.SelectedIndexChanged += new System.EventHandler(this.fileListView_SelectedIndexChanged);
            this.fileListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fileListView_MouseUp);
            this.fileListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.fileListView_ColumnClick);
            this.fileListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fileListView_MouseMove);
            this.fileListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fileListView_MouseDown);
            // 
            // colName
            // 
            this.colName.Text = "!200Name";
            this.colName.Width = 150;
            // 
            // colSize
            // 
            this.colSize.Text = "!201Size";
            // 
            // colType
            // 
            this.colType.Text = "!202Type";
            this.colType.Width = 150;
            // 
            // colDate
            // 
            this.colDate.Text = "!203Last Modified";
            this.colDate.Width = 100;
            // 
            // locationCb
            // 
            this.locationCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.locationCb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.locationCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.locationCb.ItemHeight = 16;
            this.locationCb.Location = new System.Drawing.Point(74, 3);
            this.locationCb.MaxDropDownItems = 12;
            this.locationCb.Name = "locationCb";
            this.locationCb.Size = new System.Drawing.Size(246, 22);
            this.locationCb.TabIndex = 15;
            this.locationCb.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.locationCb_DrawItem);
            this.locationCb.SelectedIndexChanged += new System.EventHandler(this.locationCb_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "!150Look in:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = global::RalneVo.GLStandardPreview.v2.Properties.Resources.Refresh_16x16;
            this.btnRefresh.Location = new System.Drawing.Point(327, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(36, 23);
            this.btnRefresh.TabIndex = 18;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ProgramsPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.previewChk);
            this.Controls.Add(this.fileListView);
            this.Controls.Add(this.locationCb);
            this.Controls.Add(this.label1);
            this.Name = "ProgramsPreview";
            this.Size = new System.Drawing.Size(477, 435);
            this.ResumeLayout(false);

        }

        #endregion
        System.Windows.Forms.ImageList imageListMisc;
        System.Windows.Forms.CheckBox previewChk;
        System.Windows.Forms.ListView fileListView;
        System.Windows.Forms.ColumnHeader colName;
        System.Windows.Forms.ColumnHeader colType;
        System.Windows.Forms.ColumnHeader colSize;
        System.Windows.Forms.ColumnHeader colDate;
        System.Windows.Forms.ComboBox locationCb;
        System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolTip tooltip;
    }
}
