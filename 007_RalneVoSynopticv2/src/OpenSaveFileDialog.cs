/*
 * The touch-screen open/save window behind TouchFileOpenSave: big buttons, a list of the folders
 * and of the files that the chosen filter matches, the file name typed on the keypad. Folders are
 * written with a trailing '\', as the settings give them. Opening takes only an existing file;
 * saving takes any name and adds the default extension to a name that has none. Texts are the
 * "!nnn" keys of the GLPreview language file, or the built-in defaults when there is none.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.Synoptic.v2.Properties;

namespace RalneVo.Synoptic.v2
{
	internal class OpenSaveFileDialog : Form
	{
		private static readonly char[] separators = { '\\', '/' };

		private TpaLanguage lang;
		private string curDir = "";
		private string curFile = "";
		private string initDir;
		private string filter;
		private string[] filters = { "*" };
		internal string defExt;
		private bool _typeOpen = true;
		private bool _multiSelect;
		private string[] _fileNames;
		private Stack dirsHist = new Stack();

		private Label lookLbl, fileNameLbl, fileTypeLbl;
		private TextBox dirTb, fileNameTb;
		private ComboBox fileTypeCb;
		private ListView fileListView;
		private ColumnHeader colName, colSize, colType, colDate;
		private Button btnBack, btnUp, btnKeyboard, btnOk, btnCanc;
		private ToolTip toolTip;

		public OpenSaveFileDialog(TpaLanguage Lang)
		{
			lang = Lang;
			InitializeComponent();
			if (lang != null)
			{
				lang.ApplyMessagesToForm(this);
				foreach (ColumnHeader ch in fileListView.Columns)
					ch.Text = lang.GetMessage(ch.Text);
			}
			else
			{
				LangsDefaultManager.ApplyStandardMessagesToForm(this);
				foreach (ColumnHeader ch in fileListView.Columns)
					ch.Text = LangsDefaultManager.GetDefaultMessage(ch.Text);
			}
			toolTip.SetToolTip(btnBack, GetText("!300Go to recent folder"));
			toolTip.SetToolTip(btnUp, GetText("!301Go up one level"));
		}

		public bool TypeOpen
		{
			get { return _typeOpen; }
			set
			{
				_typeOpen = value;
				Text = GetText(value ? "!100Open" : "!103Save");
				btnOk.Text = GetText(value ? "!101Open" : "!104Save");
			}
		}

		public bool Multiselect
		{
			get { return _multiSelect; }
			set { _multiSelect = value; fileListView.MultiSelect = value; }
		}

		public string[] FileNames
		{
			get { return _fileNames; }
		}

		public string InitDir
		{
			get { return initDir; }
			set
			{
				initDir = value;
				if (value == null || !Directory.Exists(value) || !PrinefenIni.IsPathAccessible(value))
					initDir = PrinefenIni.GetDirProduct();
				if (!initDir.EndsWith("\\"))
					initDir += "\\";
			}
		}

		public string FileName
		{
			get { return (curDir != "" && curFile != "") ? curDir + curFile : ""; }
			set
			{
				int sep = (value == null) ? -1 : value.LastIndexOfAny(separators);
				curDir = (sep < 0) ? "" : value.Substring(0, sep + 1);
				curFile = (value == null) ? "" : value.Substring(sep + 1);
				fileNameTb.Text = curFile;
			}
		}

		public string Filter
		{
			get { return filter; }
			set
			{
				filter = value;
				string[] parts = (value ?? "").Split('|');
				fileTypeCb.Items.Clear();
				filters = new string[parts.Length / 2];
				for (int i = 0; i + 1 < parts.Length; i += 2)
				{
					fileTypeCb.Items.Add(parts[i]);
					filters[i / 2] = parts[i + 1];
				}
				if (filters.Length == 0)
					filters = new string[] { "*" };
				else
					fileTypeCb.SelectedIndex = 0;
			}
		}

		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		private string GetText(string key)
		{
			return (lang != null) ? lang.GetMessage(key) : LangsDefaultManager.GetDefaultMessage(key);
		}

		/// <summary>Lists the folders of dir and its files that the current filter matches.</summary>
		private bool ShowDir(string dir)
		{
			string[] dirs, files;
			ArrayList matched = new ArrayList();
			try
			{
				dirs = Directory.GetDirectories(dir);
				foreach (string pattern in filters[Math.Max(fileTypeCb.SelectedIndex, 0)].Split(';'))
					foreach (string file in Directory.GetFiles(dir, pattern.Trim()))
						if (!matched.Contains(file))
							matched.Add(file);
			}
			catch (Exception)
			{
				MessageBox.Show(GetText("!400").Replace("%1", dir), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			files = (string[])matched.ToArray(typeof(string));
			Array.Sort(dirs);
			Array.Sort(files);
			curDir = dir;
			dirTb.Text = dir;
			fileListView.BeginUpdate();
			fileListView.Items.Clear();
			foreach (string d in dirs)
			{
				ListViewItem item = fileListView.Items.Add(Path.GetFileName(d));
				item.SubItems.AddRange(new string[] { "", GetText("!500Directory"), Directory.GetLastWriteTime(d).ToString("g") });
				item.Tag = true;
			}
			foreach (string f in files)
			{
				FileInfo fi = new FileInfo(f);
				ListViewItem item = fileListView.Items.Add(fi.Name);
				item.SubItems.AddRange(new string[] { ((fi.Length + 1023) / 1024).ToString() + " KB",
					fi.Extension.TrimStart('.').ToUpperInvariant(), fi.LastWriteTime.ToString("g") });
				item.Tag = false;
			}
			fileListView.EndUpdate();
			return true;
		}

		private void OpenDir(string dir)
		{
			string from = curDir;
			if (ShowDir(dir))
				dirsHist.Push(from);
		}

		private void OpenSaveFileDialog_Load(object sender, EventArgs e)
		{
			if (curDir == "" || !ShowDir(curDir))
				ShowDir(initDir ?? PrinefenIni.GetDirProduct());
		}

		private void fileTypeCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Visible)
				ShowDir(curDir);
		}

		private void fileListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (ListViewItem item in fileListView.SelectedItems)
				if (!(bool)item.Tag)
				{
					fileNameTb.Text = item.Text;
					break;
				}
		}

		private void fileListView_ItemActivate(object sender, EventArgs e)
		{
			if (fileListView.SelectedItems.Count == 0)
				return;
			ListViewItem item = fileListView.SelectedItems[0];
			if ((bool)item.Tag)
				OpenDir(curDir + item.Text + "\\");
			else
				btnOk_Click(sender, e);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			if (dirsHist.Count > 0)
				ShowDir((string)dirsHist.Pop());
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			int sep = curDir.TrimEnd(separators).LastIndexOfAny(separators);
			if (sep >= 0)
				OpenDir(curDir.Substring(0, sep + 1));
		}

		private void btnKeyboard_Click(object sender, EventArgs e)
		{
			GenericKeyBoard keyboard = new GenericKeyBoard();
			keyboard.Valore = fileNameTb.Text;
			keyboard.StartPosition = FormStartPosition.CenterScreen;
			if (keyboard.ShowDialog() == DialogResult.OK)
				fileNameTb.Text = keyboard.Valore;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string name = fileNameTb.Text.Trim();
			if (name == "")
				return;
			if (Directory.Exists(curDir + name))
			{
				OpenDir(curDir + name + "\\");
				return;
			}
			if (!_typeOpen && Path.GetExtension(name) == "" && !string.IsNullOrEmpty(defExt))
				name += "." + defExt;
			if (_typeOpen && !File.Exists(curDir + name))
				return;
			ArrayList names = new ArrayList();
			if (_multiSelect)
				foreach (ListViewItem item in fileListView.SelectedItems)
					if (!(bool)item.Tag)
						names.Add(curDir + item.Text);
			if (!names.Contains(curDir + name))
				names.Insert(0, curDir + name);
			curFile = name;
			_fileNames = (string[])names.ToArray(typeof(string));
			DialogResult = DialogResult.OK;
		}

		private void btnCanc_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void InitializeComponent()
		{
			this.lookLbl = new Label();
			this.dirTb = new TextBox();
			this.btnBack = new Button();
			this.btnUp = new Button();
			this.fileListView = new ListView();
			this.colName = new ColumnHeader();
			this.colSize = new ColumnHeader();
			this.colType = new ColumnHeader();
			this.colDate = new ColumnHeader();
			this.fileNameLbl = new Label();
			this.fileNameTb = new TextBox();
			this.btnKeyboard = new Button();
			this.fileTypeLbl = new Label();
			this.fileTypeCb = new ComboBox();
			this.btnOk = new Button();
			this.btnCanc = new Button();
			this.toolTip = new ToolTip();
			this.SuspendLayout();
			this.lookLbl.Location = new System.Drawing.Point(8, 22);
			this.lookLbl.Size = new System.Drawing.Size(100, 20);
			this.lookLbl.Text = "!150Look in:";
			this.dirTb.Location = new System.Drawing.Point(110, 20);
			this.dirTb.ReadOnly = true;
			this.dirTb.Size = new System.Drawing.Size(400, 20);
			this.btnBack.Image = Resources.Previous_48x48;
			this.btnBack.Location = new System.Drawing.Point(520, 4);
			this.btnBack.Size = new System.Drawing.Size(56, 56);
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnUp.Image = Resources.Parent_Folder_48x48;
			this.btnUp.Location = new System.Drawing.Point(580, 4);
			this.btnUp.Size = new System.Drawing.Size(56, 56);
			this.btnUp.Click += new EventHandler(this.btnUp_Click);
			this.colName.Text = "!200Name";
			this.colName.Width = 260;
			this.colSize.Text = "!201Size";
			this.colSize.TextAlign = HorizontalAlignment.Right;
			this.colSize.Width = 80;
			this.colType.Text = "!202Type";
			this.colType.Width = 100;
			this.colDate.Text = "!203Last Modified";
			this.colDate.Width = 170;
			this.fileListView.Columns.AddRange(new ColumnHeader[] { this.colName, this.colSize, this.colType, this.colDate });
			this.fileListView.FullRowSelect = true;
			this.fileListView.HideSelection = false;
			this.fileListView.Location = new System.Drawing.Point(8, 66);
			this.fileListView.MultiSelect = false;
			this.fileListView.Name = "fileListView";
			this.fileListView.Size = new System.Drawing.Size(628, 290);
			this.fileListView.View = View.Details;
			this.fileListView.ItemActivate += new EventHandler(this.fileListView_ItemActivate);
			this.fileListView.SelectedIndexChanged += new EventHandler(this.fileListView_SelectedIndexChanged);
			this.fileNameLbl.Location = new System.Drawing.Point(8, 382);
			this.fileNameLbl.Size = new System.Drawing.Size(100, 20);
			this.fileNameLbl.Text = "!151File Name:";
			this.fileNameTb.Location = new System.Drawing.Point(110, 380);
			this.fileNameTb.Name = "fileNameTb";
			this.fileNameTb.Size = new System.Drawing.Size(340, 20);
			this.btnKeyboard.Image = Resources.Keyboard;
			this.btnKeyboard.Location = new System.Drawing.Point(456, 362);
			this.btnKeyboard.Size = new System.Drawing.Size(56, 56);
			this.btnKeyboard.Click += new EventHandler(this.btnKeyboard_Click);
			this.fileTypeLbl.Location = new System.Drawing.Point(8, 436);
			this.fileTypeLbl.Size = new System.Drawing.Size(100, 20);
			this.fileTypeLbl.Text = "!152File Type:";
			this.fileTypeCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.fileTypeCb.Location = new System.Drawing.Point(110, 434);
			this.fileTypeCb.Size = new System.Drawing.Size(340, 21);
			this.fileTypeCb.SelectedIndexChanged += new EventHandler(this.fileTypeCb_SelectedIndexChanged);
			this.btnOk.Image = Resources.Confirm_48x48;
			this.btnOk.Location = new System.Drawing.Point(520, 362);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(116, 56);
			this.btnOk.Text = "!101Open";
			this.btnOk.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnCanc.Image = Resources.Cancel___48x48;
			this.btnCanc.Location = new System.Drawing.Point(520, 420);
			this.btnCanc.Name = "btnCanc";
			this.btnCanc.Size = new System.Drawing.Size(116, 56);
			this.btnCanc.Text = "!102Cancel";
			this.btnCanc.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnCanc.Click += new EventHandler(this.btnCanc_Click);
			this.ClientSize = new System.Drawing.Size(644, 484);
			this.Controls.AddRange(new Control[] { this.lookLbl, this.dirTb, this.btnBack, this.btnUp, this.fileListView,
				this.fileNameLbl, this.fileNameTb, this.btnKeyboard, this.fileTypeLbl, this.fileTypeCb, this.btnOk, this.btnCanc });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = "!100Open";
			this.Load += new EventHandler(this.OpenSaveFileDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
