/*
 * Runs a Windows Forms panel that lists one folder, previews the selected file and starts drags
 * that carry a program's measured size. Assigning GLPreviewObject runs InitializeControl, which
 * sets up image lists, language text, sort state and the preview form, then LoadControls reads
 * per-user registry settings and opens the first folder. ChangeDir is the one route into a folder,
 * whether from the location combo, the refresh button or activating a list item, and it keeps
 * _curDir, the list and the combo in step. A selection sets _curFile, which the preview and drag
 * code join to _curDir; the host must call SaveSettings to keep widths, sort and the preview
 * choice.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using RalneVo.ClassLibraries;

namespace RalneVo.GLStandardPreview.v2
{
    public partial class ProgramsPreview : UserControl
    {
        #region inner types

        /// <summary>
        /// Payload of a drag started from the list, stored under the data format "Program".
        /// </summary>
        public class FileCadInfo
        {
            /// <summary>
            /// Full path, built as _curDir + _curFile.
            /// </summary>
            public string FileName;
            /// <summary>
            /// Width and height in millimetres, already scaled by the unit the file reports.
            /// </summary>
            public SizeF Dimensions;
            public float Tickness;
        }
 
        #endregion

        // Delegato gestione evento "PreviewShow".
        public delegate void PreviewShowDel();
        // Evento "PreviewShow".
        public event PreviewShowDel PreviewShow;

        #region members

        GLFileOpenPreview _glPreview;
        string _initDir = "";
        DriveInfo[] _drivesInfo;
        private SysImageList _sysilsLarge, _sysilsSmall;
        TpaLanguage _lang;
        SortMode _sortMode;
        ArrayList _curDirItems, _drives;
        /// <summary>
        /// _curDir always ends with a backslash, because names are appended to it directly;
        /// _curFile is empty when a folder or nothing is selected.
        /// </summary>
        string _curDir = "", _curFile = "";
        /// <summary>
        /// Cleared while FindDrives refills the combo, so that the refill's own
        /// SelectedIndexChanged does not call ChangeDir again.
        /// </summary>
        bool _comboEventEnable = true;
        /// <summary>
        /// Combo index of the last folder that loaded, used to roll the combo back when a new
        /// choice fails.
        /// </summary>
        int _lastComboItemOk;
        /// <summary>
        /// Index into _filters; it stays 0 here, so the first filter entry is always applied.
        /// </summary>
        int _curFilter;
        string[] _filterNames, _filters;
        string _filter;
        /// <summary>
        /// Set by a left press on a file item and cleared by mouse up or after a drag, so MouseMove
        /// starts at most one drag per press.
        /// </summary>
        bool _flagMouseDown;
        bool _disabled;
        bool _demo;
        private FilePreviewForm formFilePreview;

        #endregion

        public ProgramsPreview()
        {
            InitializeComponent();
            _demo = TpaIni.GetIniStringInSection("Optimizer", "WscDemoVersion", "0") != "0";
        }

        #region public properties

        [System.ComponentModel.Browsable(false)]
        public GLFileOpenPreview GLPreviewObject
        {
            get { return _glPreview; }
            // Every non-null assignment runs the whole initialization again, rebuilding the image
            // lists and the preview form.
            set
            {
                _glPreview = value;
                if (_glPreview != null)
                    InitializeControl();
            }
        }

        public string InitialDirectory
        {
            get
            {
                // Hands the path back without its trailing backslash, so "C:\Progs" is stored as
                // "C:\Progs\" and read back as "C:\Progs"; a null value passes through unchanged.
                return _initDir == null ? _initDir : _initDir.TrimEnd(new char[] { '\\' });
            }
            set
            {
                // The trailing backslash is added so later code can append a file name straight
                // after it.
                _initDir = value;
                if (_initDir != null && !_initDir.EndsWith("\\"))
                    _initDir = _initDir + "\\";
            }
        }

        public string Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                // Splits the filter string into display names and patterns; InitializeControl
                // later replaces both with the default filter, so a Filter set before
                // GLPreviewObject does not last.
                Common.ExtractFilters(_filter, null, ref _filterNames, ref _filters);
            }
        }
        #endregion
        #region private funcitons

        private void InitializeControl()
        {
            _drivesInfo = DriveInfo.GetDrives();
            _sysilsLarge = new SysImageList(SysImageListSize.large);
            _sysilsSmall = new SysImageList(SysImageListSize.small);

            _lang = _glPreview.lang;

            _filter = LangsDefaultManager.GetDefaultMessage("!251");
            // Must run before LoadControls, because ChangeDir passes _filters to
            // ShowDirectoryContents.
            Common.ExtractFilters(_filter, null, ref _filterNames, ref _filters);

            // Load form controls.
            this.tooltip = new ToolTip();
            this.tooltip.SetToolTip(this.btnRefresh, _lang != null ? _lang.GetMessage("!354 Refresh") : LangsDefaultManager.GetDefaultMessage("!354 Refresh"));

            if (_lang != null)
            {
                _lang.ApplyMessagesToControl(this);
                foreach (ColumnHeader ch in this.fileListView.Columns)
                    ch.Text = _lang.GetMessage(ch.Text);

            }
            else
            {
                LangsDefaultManager.ApplyStandardMessagesToForm(this);
                foreach (ColumnHeader ch in this.fileListView.Columns)
                    ch.Text = LangsDefaultManager.GetDefaultMessage(ch.Text);
            }

            // Load Image List
            SysImageListHelper.SetListViewImageList(fileListView, _sysilsSmall, false);
            SysImageListHelper.SetListViewImageList(fileListView, _sysilsLarge, false);

            // Load search preference
            _sortMode = new SortMode();
            _sortMode.Element = SortElement.Type;
            _sortMode.Reverse = false;

            // Initialize array list
            _curDirItems = new ArrayList();
            _drives = new ArrayList();

            // Set Preview
            this.formFilePreview = new FilePreviewForm();
            this.formFilePreview.ParentControl = this;

            // The preview form exists before LoadControls, whose change to previewChk.Checked can
            // raise CheckedChanged, and that handler uses the form.
            this.formFilePreview.LoadSettings();

            LoadControls();
        }

        void LoadControls()
        {
            // CreateSubKey opens each key, creating it if it is missing, so the reads below get a
            // key even on first run and fall back to their defaults.
            RegistryKey subkey0 = Registry.CurrentUser.CreateSubKey("Software");
            RegistryKey subkey1 = subkey0.CreateSubKey("T.P.A. S.p.A.");
            RegistryKey subkey = subkey1.CreateSubKey("ProgramsPreview");

            // Set columns width 
            colName.Width = int.Parse(RegistryAPI.ReadReg(subkey, "NameColWidth", colName.Width.ToString()));
            colSize.Width = int.Parse(RegistryAPI.ReadReg(subkey, "SizeColWidth", colSize.Width.ToString()));
            colType.Width = int.Parse(RegistryAPI.ReadReg(subkey, "TypeColWidth", colType.Width.ToString()));
            colDate.Width = int.Parse(RegistryAPI.ReadReg(subkey, "DateColWidth", colDate.Width.ToString()));

            // Read sort preference
            _sortMode.Element = (SortElement)int.Parse(RegistryAPI.ReadReg(subkey, "SortBy", "2"));
            _sortMode.Reverse = RegistryAPI.ReadRegBool(subkey, "SortDirection", _sortMode.Reverse);

            // Read Preview enable
            this.previewChk.Checked = RegistryAPI.ReadRegBool(subkey, "PreviewEnabled", this.previewChk.Checked) && !this._demo;
            this.previewChk.Enabled = !this._demo;
            subkey.Close();
            subkey1.Close();
            subkey0.Close();

            if (_initDir != null && _initDir != "")
                _curDir = _initDir;

            // With no usable initial directory _curDir is still empty, so ChangeDir depends on
            // IsPathAccessible for that case and can fall back to the product folder.
            ChangeDir(_curDir);
            fileListView.MultiSelect = false;
        }

        void ChangeDir(string dir)
        {
            // Tries the requested folder first, then the product folder, and only if both fail
            // puts the combo back and reports the path.
            if (Common.IsPathAccessible(dir))
            {
                _curDir = dir;
                Common.ShowDirectoryContents(_curDir, fileListView, _sysilsSmall, _curDirItems, _filters, _curFilter, _lang, _sortMode);
                _comboEventEnable = false;
                Common.FindDrives(_curDir, locationCb);
                _comboEventEnable = true;
                _lastComboItemOk = locationCb.SelectedIndex;
            }
            else
            {
                string product = TpaIni.GetDirProduct();

                if (Directory.Exists(product) && Common.IsPathAccessible(product))
                {
                    _curDir = product;
                    Common.ShowDirectoryContents(_curDir, fileListView, _sysilsSmall, _curDirItems, _filters, _curFilter, _lang, _sortMode);
                    _comboEventEnable = false;
                    Common.FindDrives(_curDir, locationCb);
                    _comboEventEnable = true;
                    _lastComboItemOk = locationCb.SelectedIndex;
                }
                else
                {
                    // Going back to the last good combo item raises SelectedIndexChanged while
                    // _comboEventEnable is true, so ChangeDir runs again for that item's path.
                    if (_lastComboItemOk < this.locationCb.Items.Count)
                        this.locationCb.SelectedIndex = _lastComboItemOk;
                    // Message 400 gets the failed path in place of %1.
                    MessageBox.Show(_lang != null ? _lang.GetMessage(400).Replace("%1", dir) : String.Format(LangsDefaultManager.GetDefaultMessage("!400"), dir), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        public void SaveSettings()
        {
            RegistryKey subkey0 = Registry.CurrentUser.CreateSubKey("Software");
            RegistryKey subkey1 = subkey0.CreateSubKey("T.P.A. S.p.A.");
            RegistryKey subkey = subkey1.CreateSubKey("ProgramsPreview");

            // Save columns width
            subkey.SetValue("NameColWidth", colName.Width.ToString());
            subkey.SetValue("SizeColWidth", colSize.Width.ToString());
            subkey.SetValue("TypeColWidth", colType.Width.ToString());
            subkey.SetValue("DateColWidth", colDate.Width.ToString());

            // Save sort preference
            subkey.SetValue("SortBy", (int)_sortMode.Element);
            RegistryAPI.WriteRegBool(subkey, "SortDirection", _sortMode.Reverse);
            RegistryAPI.WriteRegBool(subkey, "PreviewEnabled", this.previewChk.Checked);
            subkey.Close();
            subkey1.Close();
            subkey0.Close();

            // Save file preferences
            this.formFilePreview.SaveSettings();
        }

        #endregion
        #region event handling

        private void locationCb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only a user choice moves to a folder; the refill done in ChangeDir has this flag
            // cleared.
            if (_comboEventEnable == true)
                ChangeDir(((ComboDriveItem)locationCb.SelectedItem).Path);
        }

        private void locationCb_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;
            // Set Values
            ComboDriveItem item = (ComboDriveItem)locationCb.Items[e.Index];
            // Each nesting level indents by 10 pixels, so level 2 puts the icon at X+22 and the
            // text at X+40.
            int ind = item.Level * 10;

            // If item is drawn in combobox, dont show indentation 
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
                ind = 0;

            // Perform drawing

            // Clear background
            using (SolidBrush backBrush = new SolidBrush(e.BackColor))
                e.Graphics.FillRectangle(backBrush, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));

            // Draw text
            using (SolidBrush foreBrush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(item.FullName, e.Font, foreBrush,
                    new Point(e.Bounds.X + 20 + ind, e.Bounds.Y + (e.Bounds.Height - e.Font.Height) / 2));

            // Draw icon
            e.Graphics.DrawImage(
                imageListMisc.Images[item.IconIndex],
                new Rectangle(new Point(e.Bounds.X + 2 + ind, e.Bounds.Y), new Size(16, 16)));

        }


        private void previewChk_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.previewChk.Checked == true)
            {
                // Turning preview on shows the last file chosen; if no file is selected the path
                // is just the folder.
                this.formFilePreview.ShowPreview(this._curDir + this._curFile);
                if (this.PreviewShow != null)
                    this.PreviewShow();
            }
            else
            {
                this.formFilePreview.ClearPreview();
            }
        }

        private void fileListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (fileListView.SelectedItems.Count > 0)
            {
                // An item with an empty second column counts as a folder; only other items become
                // _curFile and get previewed.
                if (fileListView.SelectedItems[0].SubItems[1].Text != "")
                {
                    this._curFile = fileListView.SelectedItems[0].Text;
                    if (this.previewChk.Checked == true)
                    {
                        this.formFilePreview.Visible = true;
                        this.formFilePreview.ShowPreview(this._curDir + _curFile);
                        // Showing the preview can take focus away, so focus goes back to the list
                        // to keep keyboard navigation there.
                        fileListView.Focus();
                        if (this.PreviewShow != null)
                            this.PreviewShow();
                    }
                }
                else
                {
                    this._curFile = "";
                }
            }
            else
            {
                _curFile = "";
            }
        }

        private void fileListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Clicking the column already in use flips the direction; any other column becomes the
            // key, sorted ascending.
            if (e.Column == (int)_sortMode.Element)
            {
                _sortMode.Reverse = !_sortMode.Reverse;
            }
            else
            {
                _sortMode.Element = (SortElement)e.Column;
                _sortMode.Reverse = false;
            }

            // Redisplay items
            Common.DisplayItems(fileListView, _sysilsSmall, _curDirItems);
        }

        private void fileListView_ItemActivate(object sender, System.EventArgs e)
        {
            // The empty catch also covers activation with no selected item, where SelectedItems[0]
            // throws.
            try
            {
                string tn = fileListView.SelectedItems[0].SubItems[0].Text;
                string type = fileListView.SelectedItems[0].SubItems[1].Text;

                if (type == "")
                    // Selezionato una directory, quindi deve entrarci.
                    ChangeDir(_curDir + tn + "\\");
            }
            catch
            {
            }
        }

        private void fileListView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListViewItem item = fileListView.GetItemAt(e.X, e.Y);
            if (e.Button == MouseButtons.Left && item != null)
            {
                string type = item.SubItems[1].Text;
                // Se non è una directory
                if (type != "")
                    this._flagMouseDown = true;
            }
        }

        private void fileListView_MouseMove(object sender, MouseEventArgs e)
        {
            // The drag uses _curFile from the last selection rather than the item under the mouse,
            // so selection must happen before the move.
            if (this._flagMouseDown == true && this._disabled == false)
            {
                FileCadInfo Info = new FileCadInfo();
                Info.FileName = this._curDir + this._curFile;
                string FileType;
                double Width, Heigth, Tickness, X1, Y1, Z1;
                int blocks;
                measureUnit measureunit;
                VariableList myGlobals = new VariableList();
                // Reads the program's width, height and thickness along with its unit; the other
                // outputs are not used here.
                Utility.FileEvolutionInfo(Info.FileName, out FileType, out Width, out Heigth, out Tickness, out X1, out Y1, out Z1, out blocks, out measureunit, myGlobals);
                // A unit of 0 keeps the values as they are, any other unit multiplies by 25.4, so
                // a width of 10 becomes 254 mm.
                Info.Dimensions = new SizeF((float)Width * ((measureunit==0)?1:25.4f), (float)Heigth * ((measureunit == 0) ? 1 : 25.4f));
                Info.Tickness = (float)Tickness * ((measureunit == 0) ? 1 : 25.4f);

                DataObject myData = new DataObject("Program", Info);
                this.formFilePreview.ClearPreview();
                // DoDragDrop blocks until the drop ends, so the flag is cleared only after the
                // drag finishes.
                fileListView.DoDragDrop(myData, DragDropEffects.All);
                this._flagMouseDown = false;
            }
        }

        private void fileListView_MouseUp(object sender, MouseEventArgs e)
        {
            this._flagMouseDown = false;
        }

        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {

            // Reloads the folder selected in the combo, so new or deleted files show up.
            ChangeDir(((ComboDriveItem)locationCb.SelectedItem).Path);
        }
    }

    public struct ComboDriveItem
    {
        public ComboDriveItem(string path, DriveType type, string name, int level, bool current)
        {
            this.path = path; this.type = type; this.name = name; this.level = level; this.current = current;
        }

        public string Path { get { return path; } }
        public DriveType Type { get { return type; } }
        /// <summary>
        /// Unknown and NoRootDirectory items show only their name; other items add the root in
        /// brackets, so a fixed "D:\" with no name shows "Local Disc (D:)" and one named "Data"
        /// shows "Data (D:)".
        /// </summary>
        public string FullName
        {
            get
            {
                if (type == DriveType.Unknown || type == DriveType.NoRootDirectory)
                    return name;
                string path1 = " (" + path.TrimEnd('\\') + ")";
                if (name != "")
                    return name + path1;
                switch (Type)
                {
                    case DriveType.Fixed:
                        // The fixed drive holding the system directory is labelled "System".
                        if (path == Directory.GetDirectoryRoot(Environment.SystemDirectory))
                            return "System" + path1;
                        return "Local Disc" + path1;
                    case DriveType.CDRom:
                        return "CD Rom" + path1;
                    case DriveType.Ram:
                        return "RAM Disc" + path1;
                    case DriveType.Network:
                        return "Network Drive" + path1;
                    case DriveType.Removable:
                        if (path == "A:\\" || path == "B:\\")
                            return "3.5 Floppy" + path1;
                        return "Removable Disc" + path1;

                    default:
                        // Any other drive type gets an empty label.
                        return "";
                }
            }
        }
        public int Level { get { return level; } }
        /// <summary>
        /// Index into imageListMisc; NoRootDirectory items use 2 when current is set and 1
        /// otherwise.
        /// </summary>
        public int IconIndex
        {
            get
            {
                if (type == DriveType.Unknown)
                    return 0;
                if (type == DriveType.NoRootDirectory)
                    return current ? 2 : 1;
                if (type == DriveType.CDRom)
                    return 5;
                if (type == DriveType.Fixed)
                    return 4;
                if (type == DriveType.Removable)
                    return 3;
                if (type == DriveType.Network)
                    return 6;
                if (type == DriveType.Ram)
                    return 7;
                return 8;
            }
        }

        string path, name;
        DriveType type;
        int level;
        bool current;
    }
}
