/*
 * Modal open-file form that lists one folder at a time with system icons and shows a preview pane
 * for the selected file; callers set Filter, InitDir, FileName and Multiselect before showing it
 * and read FileName or FileNames afterwards. Load restores window geometry, view mode, column
 * widths, sort order and preview state from the current user's registry, then calls ChangeDir,
 * which every navigation path (location combo, toolbar Back and Up, Backspace, item activation,
 * paste) goes through. ChangeDir keeps curDir, the back-history stack, the combo selection and the
 * list contents in step. Closed writes the layout settings back and builds FileNames from the
 * selection or the typed name. When debugging is enabled in the ini settings, WriteTimingLog
 * appends step timings to a log file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RalneVo.ClassLibraries;
using Microsoft.Win32;
using RalneVo.CadPanelDraw.v2;

namespace RalneVo.GLStandardPreview.v2
{
	#region class OpenFileDialogPreview
	//  ---------------- class OpenFileDialogPreview -----------------
	//
	internal class OpenFileDialogPreview : Form
	{
		//-------------------------------------
		#region Constants

		private const string TIMINGLOG_FILENAME = "OpenFileDialogPreview Timing.log";

		#endregion
		//-------------------------------------
			
		//-------------------------------------
		#region Static Attributes

		private static DateTime	previusTiming;
		/// <summary>
		/// Read once per process in the static constructor; when false, WriteTimingLog does
		/// nothing.
		/// </summary>
		private static bool		appDebug;
		private static string	timingLogFile;

		#endregion
		//-------------------------------------


		//-------------------------------------
		#region Attributes

		private string	curDir			= "";
		/// <summary>
		/// File name part only, without folder; empty string means no file chosen, which makes
		/// Closing refuse an OK result.
		/// </summary>
		private string	curFile			= "";
		/// <summary>
		/// Raw filter string; the Filter setter splits it into filterNames and the per-entry
		/// filters array indexed by curFilter.
		/// </summary>
		private string	filter;
		private string	initDir;
		internal string	defExt;
		private string	_dirClipboard	= string.Empty;
		private string	_fileClipboard	= string.Empty;
		private int					curFilter;
		private SysImageList		sysilsLarge;
		private SysImageList		sysilsSmall;
		private ArrayList			curDirItems;
		private SortMode			sortMode;
		private PrinefenLanguage			lang;
		private string[]			filterNames;
		private string[]			filters;
		private bool				_multiSelect;
		private string[]			_fileNames;
		/// <summary>
		/// Cleared while ChangeDir repopulates locationCb so that locationCb_SelectedIndexChanged
		/// does not call ChangeDir again in a loop.
		/// </summary>
		private bool				comboEventEnable	= true;
		private bool				_demo;
		/// <summary>
		/// Holds previously visited folders for the Back button; the first entry is pushed by the
		/// ChangeDir call in Load.
		/// </summary>
		private Stack				dirsHist;
		/// <summary>
		/// Index of the last combo entry that led to an accessible folder, used to restore the
		/// combo after a failed ChangeDir.
		/// </summary>
		private int					lastComboItemOk; 

		#endregion
		//-------------------------------------

		#region Static Constructor
		static OpenFileDialogPreview()
		{
			PrinefenIni.SetClientName(Application.ProductName);
			appDebug	= PrinefenIni.GetDebug();

			// Each process start deletes the previous log, so the file only holds timings from the
			// current run.
			timingLogFile	= PrinefenIni.GetDirTmp()+@"\OpenFileDialogPreview Timing.log";

			if(File.Exists(timingLogFile))
			{
				File.Delete(timingLogFile);
			}

			previusTiming	= DateTime.Now;
		}

		#endregion


		#region Constructors
		public OpenFileDialogPreview(PrinefenLanguage Lang)
		{
			// Resetting the shared timestamp makes the first logged step measure from here rather
			// than from the previous dialog's last step.
			OpenFileDialogPreview.previusTiming	= DateTime.Now;
			DateTime Start	= DateTime.Now;
			WriteTimingLog("Start Constructor");

			sysilsLarge = new SysImageList(SysImageListSize.LargeIcons);		//Use sys Large Icons
			sysilsSmall = new SysImageList(SysImageListSize.SmallIcons);		//Use sys Small Icons

			this.lang	= Lang;
			// Any value other than "0" marks the demo setting; Load then forces the preview off
			// and disables its checkbox.
			this._demo	= ( PrinefenIni.GetIniStringInSection("Optimizer", "WscDemoVersion", "0") != "0" );

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			WriteTimingLog("InitializeComponent()");


			//
			//Apply Language
			//
			if ( lang != null )
			{
				lang.ApplyMessagesToForm(this);
				WriteTimingLog("lang.ApplyMessagesToForm()");

				// Column headers, toolbar tooltips and context menu items are each passed through
				// GetMessage here, using their designer text as the key.
				foreach ( ColumnHeader ch in this.fileListView.Columns )
					ch.Text = lang.GetMessage(ch.Text);

				foreach ( ToolBarButton tbb in this.toolBar.Buttons )
					tbb.ToolTipText = lang.GetMessage(tbb.ToolTipText);

				foreach ( MenuItem mnt in this.mnToolbar.MenuItems )
					mnt.Text = lang.GetMessage(mnt.Text);
			}
			else
			{
				// Without a language object the same keys are resolved through the default message
				// manager instead.
				LangsDefaultManager.ApplyStandardMessagesToForm(this);
				WriteTimingLog("lang.ApplyMessagesToForm()");

				foreach ( ColumnHeader ch in this.fileListView.Columns )
					ch.Text = LangsDefaultManager.GetDefaultMessage(ch.Text);

				foreach ( ToolBarButton tbb in this.toolBar.Buttons )
					tbb.ToolTipText = LangsDefaultManager.GetDefaultMessage(tbb.ToolTipText);

				foreach ( MenuItem mnt in this.mnToolbar.MenuItems )
					mnt.Text = LangsDefaultManager.GetDefaultMessage(mnt.Text);
			}

			SysImageListHelper.SetListViewImageList(fileListView, sysilsSmall,false);
			SysImageListHelper.SetListViewImageList(fileListView, sysilsLarge,false);
			WriteTimingLog("SetListViewImageList");

			// sorting 
			sortMode					= new SortMode();
			sortMode.Element			= SortElement.Type;
			sortMode.Reverse			= false;
			curDirItems					= new ArrayList();

			// directories history
			dirsHist					= new Stack();

			WriteTimingLog("Create some object");

			WriteTimingLog("End Constructor");
			// Rewinding previusTiming to the constructor start makes the next log line report the
			// total constructor time instead of the last step.
			OpenFileDialogPreview.previusTiming	= Start;
			WriteTimingLog("----- Total OpenFileDialogPreview Constructor Timing");
		}
		#endregion



		//*************************************
		#region Public Properties

		public bool Multiselect
		{
			get { return _multiSelect; }
			set { _multiSelect = value; }
		}

		public string[] FileNames
		{
			get { return _fileNames; }
		}

		public bool ShowOnlyRF
		{
			get { return filePreview1.ShowOnlyRF; }
			set	{ filePreview1.ShowOnlyRF = value; }
		}

		public string InitDir
		{
			get { return initDir; }
			set 
			{
				// An unknown or inaccessible folder falls back to the product folder, with a
				// trailing backslash added so file names can be appended directly.
				if(!Directory.Exists(value) || !PrinefenIni.IsPathAccessible(value))
				{
					initDir	= PrinefenIni.GetDirProduct();
					if(!initDir.EndsWith("\\"))
					{
						initDir	+= "\\";
					}
				}
				else
				{
					initDir	= value;
				}
			}
		}

		public string FileName
		{
			get 
			{
				string	strRet	= "";
				// Both parts must be set; a dialog with a folder but no chosen file reports an
				// empty string.
				if(curDir != "" && curFile != "")
				{
					strRet	= curDir + curFile;
				}
				return strRet;
			}
			set
			{
				if(value == null || value == "")
				{
					curFile	= "";
					curDir	= "";
				}
				else
				{
					// "C:\a\b.txt" gives curFile "b.txt" and curDir "C:\a\"; a bare "b.txt" leaves
					// curDir empty, so the getter then returns "".
					curFile	= Path.GetFileName(value);
					curDir	= Path.GetDirectoryName(value);
					if(curDir != null && curDir.Length > 0 && !curDir.EndsWith("\\"))
					{
						curDir	+= "\\";
					}
				}
				fileNameTxt.Text	= curFile;
			}
		}

		public string Filter
		{
			get { return filter; }
			set
			{
				filter = value;
				// Filters are rebuilt and the type combo refilled each time the property is set.
				Common.ExtractFilters(filter,fileTypeCb, ref filterNames ,ref filters);
			}
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}
		#endregion
		//*************************************

		#region Static Methods
		internal static void WriteTimingLog(string text)
		{
			if(appDebug)
			{
				StreamWriter		sw	= null;
				try
				{
					DateTime	Start	= DateTime.Now;
					// Elapsed time since the previous log call (or since a caller reset
					// previusTiming), written after the text in milliseconds.
					TimeSpan	span	= Start - OpenFileDialogPreview.previusTiming;

					if(File.Exists(timingLogFile))
					{
						sw	= File.AppendText(timingLogFile);
					}
					else
					{
						sw	= File.CreateText(timingLogFile);
					}

					// Write to the file:
					text	= text + " in " + span.TotalMilliseconds + " ms";
					sw.WriteLine(text);
					// Restarting the clock after writing means each line times only the step since
					// the last logged line.
					OpenFileDialogPreview.previusTiming	= DateTime.Now;
				}
				catch(Exception e) 
				{
					// Any IO error is reported in a message box instead of being raised to the
					// caller.
					MessageBox.Show("Problems writing source file: "+ e.Message);
				}
				finally
				{
					if(sw!=null)
					{
						sw.Close();
					}
				}
			}
		}
		#endregion

		#region Methods
		private void ClearPreview()
		{
			filePreview1.ClearPreview();
		}

		private void ResetMenu()
		{
			foreach(MenuItem mt in mnToolbar.MenuItems)
			{
				mt.Checked = false;
			}
		}

		/// <summary>
		/// Lists dir if it is accessible and updates history, buttons and the location combo; push
		/// is false for Back and for refreshes so they add no history entry.
		/// </summary>
		private void ChangeDir(string dir, bool push)
		{
			if(Common.IsPathAccessible(dir))
			{
				WriteTimingLog("ChangeDir-IsPathAccessible");
				if(push)
				{
					// The folder being left is pushed, not the new one; Back becomes available
					// only once there are two entries.
					dirsHist.Push(curDir);
					btnBack.Enabled = (dirsHist.Count > 1);
				}

				curDir = dir;

				// A drive root such as "C:\" has no parent, so Up is disabled there.
				if (curDir.EndsWith(@":\"))
				{
					btnUp.Enabled = false;
				}
				else
				{
					btnUp.Enabled = true;
				}

				Common.ShowDirectoryContents(curDir, fileListView, sysilsSmall, curDirItems, filters, curFilter, lang, this.sortMode);
				WriteTimingLog("ChangeDir-ShowDirectoryContents");

				// stop calling event!
				comboEventEnable = false;
				Common.FindDrives(curDir, locationCb);
				WriteTimingLog("ChangeDir-FindDrives");
				// restart event calling
				comboEventEnable = true;
				lastComboItemOk = locationCb.SelectedIndex;
				WriteTimingLog("ChangeDir-comboEventEnable = true");
			}
			else
			{
				// On an inaccessible folder nothing changes except the combo, which returns to the
				// last good entry, and a warning naming the folder is shown.
				locationCb.SelectedIndex = lastComboItemOk;
				// The language message uses a %1 placeholder while the default message is
				// formatted with String.Format.
				MessageBox.Show((lang != null) ? lang.GetMessage(400).Replace("%1", dir) : String.Format(LangsDefaultManager.GetDefaultMessage("!400"), dir), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void DirectoryGoUp()
		{
			// get the string fragment from 0, to last '\' (or '/', which paths given under Mono hold)
			// e.g. "E:\prj"
			string	tmp	= curDir;
			// Trailing separators are trimmed first so the search finds the parent's separator;
			// "E:\prj\" gives index 2 and ChangeDir("E:\").
			int		idx	= tmp.TrimEnd('\\', '/').LastIndexOfAny(new char[] { '\\', '/' });
			// if not root
			try
			{
				// At a root like "E:\" the index is -1, Remove throws and the empty catch leaves
				// the folder unchanged.
				ChangeDir(curDir.Remove(idx, curDir.Length - idx) + "\\", true);
			}
			catch{}
		}
		#endregion


		#region Event Handler
		private void OpenFileDialogPreview_Load(object sender, System.EventArgs e)
		{
			OpenFileDialogPreview.previusTiming	= DateTime.Now;
			DateTime Start	= DateTime.Now;
			WriteTimingLog("Start OpenFileDialogPreview_Load");

			// CreateSubKey opens the key or creates it on first run; every value read below
			// supplies the current control value as its default.
			RegistryKey Key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\T.P.A. S.p.A.\GLPreview");

			// previous location and size
			this.Left	= int.Parse(RegistryAPI.ReadReg(Key, "LocationX", this.Left.ToString()));
			this.Top	= int.Parse(RegistryAPI.ReadReg(Key, "LocationY", this.Top.ToString()));
			this.Width	= int.Parse(RegistryAPI.ReadReg(Key, "Width", this.Width.ToString()));
			this.Height	= int.Parse(RegistryAPI.ReadReg(Key, "Height", this.Height.ToString()));
			WriteTimingLog("Set Form Dimensions");

			// previous splitter position
			splitter.SplitPosition = Int32.Parse(RegistryAPI.ReadReg(Key, "SplitPosition", this.splitter.SplitPosition.ToString()));
			WriteTimingLog("splitter.SplitPosition");

			// set visualization mode
			ResetMenu();
			WriteTimingLog("ResetMenu()");

			// Default 3 selects Details; a stored -1 (no view item checked at close) matches no
			// case and keeps the designer view with no menu item checked.
			int		viz	= Int32.Parse(RegistryAPI.ReadReg(Key, "Visualization", "3"));
			// set visualization mode
			switch(viz)
			{
				case 0:
					// large icons
					this.fileListView.View	= System.Windows.Forms.View.LargeIcon;
					this.mnLargeIcons.Checked= true;
					break;
				case 1:
					// small icons
					this.fileListView.View	= System.Windows.Forms.View.SmallIcon;
					this.mnSmallIcons.Checked= true;
					break;
				case 2:
					// list
					this.fileListView.View	= System.Windows.Forms.View.List;
					this.mnList.Checked		= true;
					break;
				case 3:
					// details
					this.fileListView.View	= System.Windows.Forms.View.Details;
					this.mnDetails.Checked	= true;
					break;
			}
			WriteTimingLog("fileListView.View & mnDetails.Checked");

			// rebuild old columns sizes and position
			this.colName.Width= int.Parse(RegistryAPI.ReadReg(Key, "NameColWidth", colName.Width.ToString()));
			this.colSize.Width= int.Parse(RegistryAPI.ReadReg(Key, "SizeColWidth", colSize.Width.ToString()));
			this.colType.Width= int.Parse(RegistryAPI.ReadReg(Key, "TypeColWidth", colType.Width.ToString()));
			this.colDate.Width= int.Parse(RegistryAPI.ReadReg(Key, "DateColWidth", colDate.Width.ToString()));
			WriteTimingLog("col Width");

			// sort mode preview
			this.sortMode.Element	= (SortElement) Int32.Parse(RegistryAPI.ReadReg(Key, "SortBy", "2"));
			this.sortMode.Reverse	= RegistryAPI.ReadRegBool(Key, "SortDirection", sortMode.Reverse);
			WriteTimingLog("sortMode");

			// Demo mode overrides the saved preview setting.
			previewChk.Checked = RegistryAPI.ReadRegBool(Key, "PreviewEnabled", this.previewChk.Checked) && !_demo;
			previewChk.Enabled = !_demo;
			Key.Close();
			WriteTimingLog("previewChk.Checked");

			//CurDir.
			if(initDir != null && initDir != "")
			{
				this.curDir	= initDir;
			}
			WriteTimingLog("curDir");

			// show the current directory
			ChangeDir(this.curDir, true);
			WriteTimingLog("ChangeDir");

			// Applied after the listing because the designer value is false and only the caller's
			// Multiselect setting should change it.
			this.fileListView.MultiSelect	= _multiSelect;
			WriteTimingLog("fileListView.MultiSelect");

			this.fileNameTxt.Focus();
			WriteTimingLog("fileNameTxt.Focus()");

			WriteTimingLog("End OpenFileDialogPreview_Load");
			OpenFileDialogPreview.previusTiming	= Start;
			WriteTimingLog("----- Total OpenFileDialogPreview_Load Timing");
		}
		
		private void OpenFileDialogPreview_Closed(object sender, EventArgs e)
		{
			RegistryKey Key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\T.P.A. S.p.A.\GLPreview");

			// save the previous location and size
			Key.SetValue("LocationX", this.Left);
			Key.SetValue("LocationY", this.Top);
			Key.SetValue("Width",  this.Width);
			Key.SetValue("Height", this.Height);

			Key.SetValue("SplitPosition", this.splitter.SplitPosition);

			// Encodes the checked view item with the same 0 to 3 numbering that Load's switch
			// reads back.
			int		viz = -1;
			if (mnLargeIcons.Checked)
				viz = 0;
			if (mnSmallIcons.Checked)
				viz = 1;
			if (mnList.Checked)
				viz = 2;
			if (mnDetails.Checked)
				viz = 3;

			Key.SetValue("Visualization", viz);

			// save the columns sizes and position
			Key.SetValue("NameColWidth", this.colName.Width);
			Key.SetValue("SizeColWidth", this.colSize.Width);
			Key.SetValue("TypeColWidth", this.colType.Width);
			Key.SetValue("DateColWidth", this.colDate.Width);

			// save sort mode
			Key.SetValue("SortBy", (int) this.sortMode.Element);
			RegistryAPI.WriteRegBool(Key, "SortDirection",this.sortMode.Reverse);
			RegistryAPI.WriteRegBool(Key, "PreviewEnabled",this.previewChk.Checked);
			Key.Close();

			// Selected rows with an empty size column are folders; their slots in _fileNames stay
			// null.
			if(this.fileListView.SelectedItems.Count > 0)
			{
				this._fileNames	= new string[fileListView.SelectedItems.Count];
				for(int i = 0; i < this.fileListView.SelectedItems.Count; ++i)
				{
					if(this.fileListView.SelectedItems[i].SubItems[1].Text != "")
					{
						this._fileNames[i]	= this.curDir + this.fileListView.SelectedItems[i].Text;
					}
				}
			}
			else if(this.fileNameTxt.Text != "")
			{
				// the user typed a file name
				this.curFile				= this.fileNameTxt.Text;
				this._fileNames				= new string[1];
				this._fileNames[0]			= this.curDir + this.fileNameTxt.Text;
			}
		}

		private void OpenFileDialogPreview_Resize(object sender, System.EventArgs e)
		{
			Size sz = ClientSize;

			// Keeps at least MinExtra plus the splitter width (230 + 4 = 234 pixels) left of the
			// preview; at a client width of 600 and SplitPosition 400, 200 is too small, so
			// SplitPosition becomes 366.
			if((sz.Width - splitter.SplitPosition) < (splitter.MinExtra + splitter.Width))
			{
				splitter.SplitPosition	= ClientSize.Width - splitter.MinExtra - splitter.Width;
			}
		}

		private void fileListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Clicking the current sort column flips the direction; another column becomes the
			// sort key in ascending order, with the column index cast to SortElement.
			if(e.Column == (int)sortMode.Element)
				sortMode.Reverse = !sortMode.Reverse;
			else
			{
				//sort element change
				sortMode.Element = (SortElement)e.Column;
				sortMode.Reverse = false;
			}

			// Redraws from curDirItems, the items loaded by the last ShowDirectoryContents,
			// without reading the folder again.
			Common.DisplayItems(fileListView, sysilsSmall, curDirItems);
		}

		private void mnLargeIcons_Click(object sender, System.EventArgs e)
		{
			// Unchecks all view items first so exactly one ends up checked, which Closed relies on
			// to save the view.
			ResetMenu();
			this.fileListView.View = System.Windows.Forms.View.LargeIcon;
			this.mnLargeIcons.Checked = true;
		}

		private void mnSmallIcons_Click(object sender, System.EventArgs e)
		{
			ResetMenu();
			this.fileListView.View = System.Windows.Forms.View.SmallIcon;
			this.mnSmallIcons.Checked = true;
		}

		private void mnList_Click(object sender, System.EventArgs e)
		{
			ResetMenu();
			this.fileListView.View = System.Windows.Forms.View.List;
			this.mnList.Checked = true;
		}

		private void mnDetails_Click(object sender, System.EventArgs e)
		{
			ResetMenu();
			this.fileListView.View = System.Windows.Forms.View.Details;
			this.mnDetails.Checked = true;
		}

		private void fileTypeCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected combo index doubles as the index into filters for the listing and for
			// fileNameTxt_TextChanged.
			curFilter = fileTypeCb.SelectedIndex;
			Common.ShowDirectoryContents(curDir, fileListView, sysilsSmall, curDirItems, filters, curFilter, lang, sortMode);
		}

		private void fileListView_ItemActivate(object sender, System.EventArgs e)
		{
			try
			{
				// An empty size column marks a folder; activating a file does nothing here. The
				// empty catch covers activation with no selection.
				if(fileListView.SelectedItems[0].SubItems[1].Text == "")	// directory
				{
					ChangeDir(curDir + fileListView.SelectedItems[0].SubItems[0].Text + @"\", true);
				}
			}
			catch{}
		}

		private void fileListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ctrl+c
			if(e.Control)
			{
				if(e.KeyCode == Keys.C) 
				{
					// Ctrl+C remembers folder and name of the current file only if it exists;
					// otherwise the stored copy source is cleared.
					if(File.Exists(curDir + curFile))
					{
						_dirClipboard	= curDir;
						_fileClipboard	= curFile;
					}
					else
					{
						_dirClipboard	= string.Empty;
						_fileClipboard	= string.Empty;
					}
				}
				else if(e.KeyCode == Keys.V)
				{
					if(File.Exists(_dirClipboard + _fileClipboard))
					{
						string	strFileName	= _fileClipboard;

						// Each clash adds " - Copy" before the extension: "a.txt" becomes "a -
						// Copy.txt", then "a - Copy - Copy.txt", until a free name is found.
						while(File.Exists(curDir + strFileName))
						{
							FileInfo fi	= new FileInfo(curDir + strFileName);

							string	strName	= Path.GetFileNameWithoutExtension(fi.Name);
							strFileName	= strName + " - Copy" + fi.Extension;
						}

						File.Copy(_dirClipboard + _fileClipboard, curDir + strFileName, false);

						// Refreshes the listing to show the new copy without adding a history
						// entry.
						ChangeDir(curDir, false);
					}
				}
			}
		}

		private void fileListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// if I have selected a file
			if(this.fileListView.SelectedItems.Count > 0 && this.fileListView.SelectedItems[0].SubItems[1].Text!="")
			{
				curFile = fileListView.SelectedItems[0].Text;
				this.fileNameTxt.Text = curFile;
				if(this.previewChk.Checked)
				{
					this.filePreview1.ShowPreview(this.curDir + this.curFile);
				}
			}
			else
			{
				this.filePreview1.ClearPreview();
				curFile = "";
				this.fileNameTxt.Text = curFile;
			}
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == this.btnBack)
			{
				// Pops the previous folder and lists it without pushing; Back turns off once only
				// the first entry remains.
				ChangeDir((string)dirsHist.Pop(), false);
				if(dirsHist.Count == 1)
					btnBack.Enabled = false;
			}
			else if(e.Button == this.btnUp)
			{
				DirectoryGoUp();
			}
		}

		private void OpenFileDialogPreview_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// go up one level, backspace pressed
			if(e.KeyCode == Keys.Back && !fileNameTxt.Focused)
			{
				DirectoryGoUp();
			}
		}

		private void OpenFileDialogPreview_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// must select at least a file 
			if(this.DialogResult == DialogResult.OK && (curFile == null || curFile.Length == 0))
			{
				e.Cancel = true;
			}
			// A typed name with no list selection must exist either as typed or inside curDir,
			// otherwise a warning is shown and the close is cancelled.
			if (DialogResult == DialogResult.OK &&
				fileListView.SelectedItems.Count == 0 &&
				fileNameTxt.Text != "" &&
				!File.Exists(fileNameTxt.Text) && !File.Exists(curDir+fileNameTxt.Text))
			{
				MessageBox.Show(fileNameTxt.Text+"\nImpossible to find file"
					,"Open"
					,MessageBoxButtons.OK
					,MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}

		private void previewChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.previewChk.Checked)
			{
				WriteTimingLog("Start filePreview1.ShowPreview");
				// Turning preview on immediately shows the current file; with no file this is
				// curDir alone.
				this.filePreview1.ShowPreview(this.curDir + this.curFile);
				WriteTimingLog("End filePreview1.ShowPreview");
			}
			else
			{
				WriteTimingLog("Start ClearPreview");
				ClearPreview();
				WriteTimingLog("End ClearPreview");
			}
		}

		private void locationCb_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// check if there are items
			if(e.Index == -1)
				return;

			ComboDriveItem	tmp = (ComboDriveItem)locationCb.Items[e.Index];
			// show the item relatively to its level
			int xpos = tmp.Level * 10;
			// if is edit mode or draw item does not considerate indentation
			if((e.State & DrawItemState.ComboBoxEdit) != 0)
				xpos = 0;
			
			// fill the background
			using (SolidBrush backBrush = new SolidBrush(e.BackColor))
				e.Graphics.FillRectangle(backBrush, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
			// drawing the item with a vertical offset which consider the height of font
			using (SolidBrush foreBrush = new SolidBrush(e.ForeColor))
				e.Graphics.DrawString(tmp.FullName, e.Font, foreBrush, 
					new Point(e.Bounds.X + 20 + xpos, e.Bounds.Y + (e.Bounds.Height - e.Font.Height)/2));
			// drawing the image
			e.Graphics.DrawImage(imageListMisc.Images[tmp.IconIndex], new Rectangle(new Point(e.Bounds.X + 2 + xpos, e.Bounds.Y), new Size(16, 16)));
		}

		#endregion

		#region Visibilità
		private void locationCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// if combo event is enabled
			if(this.comboEventEnable)
				ChangeDir(((ComboDriveItem)locationCb.SelectedItem).Path, true);
		}

		private void fileNameTxt_TextChanged(object sender, System.EventArgs e)
		{
			string	strName	= this.fileNameTxt.Text;
			// Takes the typed text as curFile when it names an existing file in curDir.
			if(File.Exists(this.curDir+"\\"+strName))
			{
				this.curFile	= strName;
			}
			if(this.filters != null)
			{
				// Also tries the text plus the current filter's extension, with "*." turned into
				// ".", so typing "part" under a "*.dxf" filter matches "part.dxf".
				strName	= this.fileNameTxt.Text + this.filters[this.curFilter].Replace("*.",".");
				if(File.Exists(this.curDir+"\\"+strName))
				{
					this.curFile	= strName;
				}
			}
		}

		private void fileListView_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Double-clicking a file accepts the dialog as if Open were pressed; folders are
				// handled by ItemActivate, and an empty selection throws into the empty catch.
				if(this.fileListView.SelectedItems[0].SubItems[1].Text != "")
				{
					btnOk.PerformClick();
				}
			}
			catch{}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				// The preview control is disposed explicitly before the designer container.
				this.filePreview1.Dispose();
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ImageList tbImages;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.Label		label2;
		private System.Windows.Forms.ListView	fileListView;
		private System.Windows.Forms.ComboBox	locationCb;
		private System.Windows.Forms.ComboBox	fileTypeCb;
		private System.Windows.Forms.Label		label3;
		private System.Windows.Forms.StatusBar	statusBar;
		private System.Windows.Forms.Button		btnOk;
		private System.Windows.Forms.Button		btnCanc;
		private System.Windows.Forms.ToolBarButton btnBack;
		private System.Windows.Forms.ToolBarButton	btnUp;
		private System.Windows.Forms.ToolBarButton	btnViewMode;
		private System.Windows.Forms.ToolBar	toolBar;
		private System.Windows.Forms.ContextMenu mnToolbar;
		internal System.Windows.Forms.TextBox	commentTb;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colSize;
		private System.Windows.Forms.ColumnHeader colType;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.Windows.Forms.MenuItem mnLargeIcons;
		private System.Windows.Forms.MenuItem mnSmallIcons;
		private System.Windows.Forms.MenuItem mnList;
		private System.Windows.Forms.MenuItem mnDetails;
		private System.Windows.Forms.ImageList imageListMisc;
		private System.Windows.Forms.TextBox fileNameTxt;
		private System.Windows.Forms.CheckBox previewChk;

		/// <summary>
		/// Preview control in the right-hand panel; ShowOnlyRF passes straight through to it, and
		/// it is filled by ShowPreview and emptied by ClearPreview.
		/// </summary>
		private FilePreview			filePreview1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenFileDialogPreview));
			this.label1 = new System.Windows.Forms.Label();
			this.commentTb = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.fileNameTxt = new System.Windows.Forms.TextBox();
			this.fileTypeCb = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.fileListView = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colSize = new System.Windows.Forms.ColumnHeader();
			this.colType = new System.Windows.Forms.ColumnHeader();
			this.colDate = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.btnCanc = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.btnBack = new System.Windows.Forms.ToolBarButton();
			this.btnUp = new System.Windows.Forms.ToolBarButton();
			this.btnViewMode = new System.Windows.Forms.ToolBarButton();
			this.mnToolbar = new System.Windows.Forms.ContextMenu();
			this.mnLargeIcons = new System.Windows.Forms.MenuItem();
			this.mnSmallIcons = new System.Windows.Forms.MenuItem();
			this.mnList = new System.Windows.Forms.MenuItem();
			this.mnDetails = new System.Windows.Forms.MenuItem();
			this.tbImages = new System.Windows.Forms.ImageList(this.components);
			this.locationCb = new System.Windows.Forms.ComboBox();
			this.splitter = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.filePreview1 = new RalneVo.GLStandardPreview.v2.FilePreview();
			this.previewChk = new System.Windows.Forms.CheckBox();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.imageListMisc = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 20);
			this.label1.TabIndex = 5;
			this.label1.Text = "!150Look in:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// commentTb
			// 
			this.commentTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.commentTb.Location = new System.Drawing.Point(2, 296);
			this.commentTb.Multiline = true;
			this.commentTb.Name = "commentTb";
			this.commentTb.Size = new System.Drawing.Size(0, 0);
			this.commentTb.TabIndex = 6;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.fileNameTxt);
			this.panel1.Controls.Add(this.fileTypeCb);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.fileListView);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.btnCanc);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.toolBar);
			this.panel1.Controls.Add(this.locationCb);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(476, 376);
			this.panel1.TabIndex = 0;
			// 
			// fileNameTxt
			// 
			this.fileNameTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileNameTxt.Location = new System.Drawing.Point(96, 312);
			this.fileNameTxt.Name = "fileNameTxt";
			this.fileNameTxt.Size = new System.Drawing.Size(296, 20);
			this.fileNameTxt.TabIndex = 0;
			this.fileNameTxt.TextChanged += new System.EventHandler(this.fileNameTxt_TextChanged);
			// 
			// fileTypeCb
			// 
			this.fileTypeCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fileTypeCb.Location = new System.Drawing.Point(96, 340);
			this.fileTypeCb.Name = "fileTypeCb";
			this.fileTypeCb.Size = new System.Drawing.Size(296, 21);
			this.fileTypeCb.TabIndex = 2;
			this.fileTypeCb.SelectedIndexChanged += new System.EventHandler(this.fileTypeCb_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.Location = new System.Drawing.Point(12, 340);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 20);
			this.label3.TabIndex = 1;
			this.label3.Text = "!152File Type:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fileListView
			// 
			this.fileListView.Anchor = (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.colName,
																							this.colSize,
																							this.colType,
																							this.colDate});
			this.fileListView.HideSelection = false;
			this.fileListView.Location = new System.Drawing.Point(8, 36);
			this.fileListView.MultiSelect = false;
			this.fileListView.Name = "fileListView";
			this.fileListView.Size = new System.Drawing.Size(466, 268);
			this.fileListView.TabIndex = 8;
			this.fileListView.UseCompatibleStateImageBehavior = false;
			this.fileListView.View = System.Windows.Forms.View.Details;
			this.fileListView.ItemActivate += new System.EventHandler(this.fileListView_ItemActivate);
			this.fileListView.SelectedIndexChanged += new System.EventHandler(this.fileListView_SelectedIndexChanged);
			this.fileListView.DoubleClick += new System.EventHandler(this.fileListView_DoubleClick);
			this.fileListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.fileListView_ColumnClick);
			this.fileListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fileListView_KeyDown);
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
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(12, 312);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 9;
			this.label2.Text = "!151File Name:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCanc
			// 
			this.btnCanc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCanc.Location = new System.Drawing.Point(398, 344);
			this.btnCanc.Name = "btnCanc";
			this.btnCanc.Size = new System.Drawing.Size(76, 24);
			this.btnCanc.TabIndex = 4;
			this.btnCanc.Text = "!102Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(398, 312);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "!101Open";
			// 
			// toolBar
			// 
			this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.btnBack,
																					   this.btnUp,
																					   this.btnViewMode});
			this.toolBar.ButtonSize = new System.Drawing.Size(18, 18);
			this.toolBar.Divider = false;
			this.toolBar.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.tbImages;
			this.toolBar.Location = new System.Drawing.Point(392, 8);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(84, 26);
			this.toolBar.TabIndex = 7;
			this.toolBar.Wrappable = false;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// btnBack
			// 
			this.btnBack.Enabled = false;
			this.btnBack.ImageIndex = 0;
			this.btnBack.Name = "btnBack";
			this.btnBack.ToolTipText = "!300Go to recent folder";
			// 
			// btnUp
			// 
			this.btnUp.ImageIndex = 1;
			this.btnUp.Name = "btnUp";
			this.btnUp.ToolTipText = "!301Go up one level";
			// 
			// btnViewMode
			// 
			this.btnViewMode.DropDownMenu = this.mnToolbar;
			this.btnViewMode.ImageIndex = 3;
			this.btnViewMode.Name = "btnViewMode";
			this.btnViewMode.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.btnViewMode.ToolTipText = "!302Visualization";
			// 
			// mnToolbar
			// 
			this.mnToolbar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnLargeIcons,
																					  this.mnSmallIcons,
																					  this.mnList,
																					  this.mnDetails});
			// 
			// mnLargeIcons
			// 
			this.mnLargeIcons.Index = 0;
			this.mnLargeIcons.Text = "!350Large Icons";
			this.mnLargeIcons.Click += new System.EventHandler(this.mnLargeIcons_Click);
			// 
			// mnSmallIcons
			// 
			this.mnSmallIcons.Index = 1;
			this.mnSmallIcons.Text = "!351Small Icons";
			this.mnSmallIcons.Click += new System.EventHandler(this.mnSmallIcons_Click);
			// 
			// mnList
			// 
			this.mnList.Index = 2;
			this.mnList.Text = "!352List";
			this.mnList.Click += new System.EventHandler(this.mnList_Click);
			// 
			// mnDetails
			// 
			this.mnDetails.Checked = true;
			this.mnDetails.Index = 3;
			this.mnDetails.Text = "!353Details";
			this.mnDetails.Click += new System.EventHandler(this.mnDetails_Click);
			// 
			// tbImages
			// 
			this.tbImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tbImages.ImageStream")));
			this.tbImages.TransparentColor = System.Drawing.Color.Transparent;
			this.tbImages.Images.SetKeyName(0, "");
			this.tbImages.Images.SetKeyName(1, "");
			this.tbImages.Images.SetKeyName(2, "");
			this.tbImages.Images.SetKeyName(3, "");
			// 
			// locationCb
			// 
			this.locationCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.locationCb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.locationCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.locationCb.ItemHeight = 16;
			this.locationCb.Location = new System.Drawing.Point(84, 8);
			this.locationCb.MaxDropDownItems = 12;
			this.locationCb.Name = "locationCb";
			this.locationCb.Size = new System.Drawing.Size(300, 22);
			this.locationCb.TabIndex = 6;
			this.locationCb.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.locationCb_DrawItem);
			this.locationCb.SelectedIndexChanged += new System.EventHandler(this.locationCb_SelectedIndexChanged);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter.Location = new System.Drawing.Point(476, 0);
			this.splitter.MinExtra = 230;
			this.splitter.MinSize = 80;
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(4, 376);
			this.splitter.TabIndex = 0;
			this.splitter.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.filePreview1);
			this.panel2.Controls.Add(this.previewChk);
			this.panel2.Controls.Add(this.statusBar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(480, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(376, 376);
			this.panel2.TabIndex = 1;
			// 
			// filePreview1
			// 
			this.filePreview1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.filePreview1.Location = new System.Drawing.Point(2, 30);
			this.filePreview1.Name = "filePreview1";
			this.filePreview1.ShowComment = true;
			this.filePreview1.ShowDimensions = true;
			this.filePreview1.ShowOnlyRF = false;
			this.filePreview1.Size = new System.Drawing.Size(374, 343);
			this.filePreview1.TabIndex = 6;
			this.filePreview1.ViewMode = RalneVo.CadPanelDraw.v2.enViewMode.Closed;
			// 
			// previewChk
			// 
			this.previewChk.Checked = true;
			this.previewChk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.previewChk.Location = new System.Drawing.Point(2, 3);
			this.previewChk.Name = "previewChk";
			this.previewChk.Size = new System.Drawing.Size(104, 20);
			this.previewChk.TabIndex = 5;
			this.previewChk.Text = "!153Preview";
			this.previewChk.CheckedChanged += new System.EventHandler(this.previewChk_CheckedChanged);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 354);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(376, 22);
			this.statusBar.TabIndex = 3;
			// 
			// imageListMisc
			// 
			this.imageListMisc.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMisc.ImageStream")));
			this.imageListMisc.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListMisc.Images.SetKeyName(0, "0");
			this.imageListMisc.Images.SetKeyName(1, "1");
			this.imageListMisc.Images.SetKeyName(2, "2");
			this.imageListMisc.Images.SetKeyName(3, "3");
			this.imageListMisc.Images.SetKeyName(4, "4");
			this.imageListMisc.Images.SetKeyName(5, "5");
			this.imageListMisc.Images.SetKeyName(6, "6");
			this.imageListMisc.Images.SetKeyName(7, "7");
			this.imageListMisc.Images.SetKeyName(8, "8");
			// 
			// OpenFileDialogPreview
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCanc;
			this.ClientSize = new System.Drawing.Size(856, 376);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panel2);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "OpenFileDialogPreview";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "!100Open";
			this.Load += new System.EventHandler(this.OpenFileDialogPreview_Load);
			this.Closed += new System.EventHandler(this.OpenFileDialogPreview_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OpenFileDialogPreview_Closing);
			this.Resize += new System.EventHandler(this.OpenFileDialogPreview_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenFileDialogPreview_KeyDown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
