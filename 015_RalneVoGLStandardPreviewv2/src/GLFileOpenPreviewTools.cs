/*
 * Builds the contents of an open-file dialog with preview: a combo box of the desktop, drives and
 * the current path, and a sorted file list. ExtractFilters splits a filter string into names and
 * patterns. ShowDirectoryContents fills curDirItems with ExtFileInfo entries for subfolders and
 * matching files, and DisplayItems sorts them and shows them. ExtFileInfo.CompareTo puts folders
 * first, then orders files by the shared SortMode. GLFileOpenPreview holds the dialog's settings,
 * copies them into a new OpenFileDialogPreview for each ShowDialog call, and reads back the chosen
 * files.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

using RalneVo.ClassLibraries;

namespace RalneVo.GLStandardPreview.v2
{

/// <summary>
/// Implementa il comportamento di ordinamento dei file
/// </summary>
public enum SortElement
{
	Name,
	Size,
	Type,
	Date
};

/// <summary>
/// Informazioni sull'ordinamento dei file
/// </summary>
public class SortMode
{
	/// <summary>
	/// Read by ExtFileInfo.CompareTo on every comparison, so changing it before the next sort
	/// changes the order.
	/// </summary>
	public SortElement Element;
	public bool Reverse;

	public SortMode()
	{
	}
}

/// <summary>
/// Files ordering provider
/// </summary>
class ExtFileInfo : IComparable
{
	/// <summary>
	/// When this is null, text comes from LangsDefaultManager instead.
	/// </summary>
	private PrinefenLanguage lang;
	private SortMode sort;
	internal FileInfo fi;
	private string name;
	private string fullName;
	private string type;
	private string size;
	private string date;
	private bool isDir;

	public ExtFileInfo(PrinefenLanguage lang, SortMode sort, FileInfo info)
	{
		this.lang = lang;
		this.sort = sort;
		this.fi = info;
		name = info.Name;
		fullName = info.FullName;

		// FileInfo.Exists is false for a directory path, so this branch handles files and the else
		// branch marks directories.
		if (info.Exists)
		{
			type = GetFileType(info.Extension);
			size = GetFileSize(info.Length);
			isDir = false;
		}
		else
		{
			if (lang != null)
			{
				type = lang.GetMessage("!500Directory");
			}
			else
			{
				type = LangsDefaultManager.GetDefaultMessage("!500Directory");
			}

			size = "";
			isDir = true;
		}

		date = info.LastWriteTime.ToString();
	}

	/// <summary>
	/// Starts from the localized message 250 with %1 replaced by the extension, upper-cased and
	/// without its dot: ".tcn" gives "TCN". The extension key's default value names a second
	/// ClassesRoot key, and if that key has a default value, it replaces the message.
	/// </summary>
	private string GetFileType(string extension)
	{
		string defMessage;

		if (lang != null)
		{
			defMessage = lang.GetMessage(250);
		}
		else
		{
			defMessage = LangsDefaultManager.GetDefaultMessage("!250");
		}

		string res = defMessage.Replace("%1", extension.TrimStart('.').ToUpper(System.Globalization.CultureInfo.InvariantCulture));

		RegistryKey rKey = Registry.ClassesRoot.OpenSubKey(extension);

		if (rKey != null && rKey.GetValue("") != null)
		{
			string tmpExt = rKey.GetValue("").ToString();
			RegistryKey fKey = Registry.ClassesRoot.OpenSubKey(tmpExt);
			if (fKey != null && fKey.GetValue("") != null)
			{
				res = fKey.GetValue("").ToString();
			}
			if (fKey != null)
			{
				fKey.Close();
			}
		}

		if (rKey != null)
		{
			rKey.Close();
		}

		return res;
	}

	/// <summary>
	/// Rounds up to whole kilobytes with digit grouping: 1500 bytes gives 1500 / 1024 = 1.46,
	/// rounded up to "2 KB"; 0 bytes gives "0 KB".
	/// </summary>
	private string GetFileSize(long size)
	{
		return (Math.Ceiling((double)(size) / 1024)).ToString("#,0.") + " KB";
	}

	/// <summary>
	/// Folders always sort before files, and folders are ordered only by name. Files are ordered by
	/// the chosen element, and ties fall back to the name. SortElement.Name leaves result at 0, so
	/// it goes straight to the name comparison. Reverse negates the final result, so it also puts
	/// folders after files.
	/// </summary>
	public int CompareTo(object obj)
	{
		ExtFileInfo temp = (ExtFileInfo)obj;
		int result = 0;

		if (temp.isDir)
		{
			if (this.isDir)
			{
				result = name.CompareTo(temp.Name);
			}
			else
			{
				result = 1;
			}
		}
		else
		{
			if (isDir)
			{
				result = -1;
			}
			else
			{
				switch (sort.Element)
				{
					case SortElement.Size:
						// Compares the raw byte lengths, not the rounded size text.
						if (this.fi.Length == temp.fi.Length)
						{
							result = 0;
						}
						else if (this.fi.Length > temp.fi.Length)
						{
							result = 1;
						}
						else
						{
							result = -1;
						}

						break;
					case SortElement.Type:
						result = type.CompareTo(temp.Type);
						break;
					case SortElement.Date:
						result = this.fi.LastWriteTime.CompareTo(temp.fi.LastWriteTime);
						break;
				}

				if (result == 0)
				{
					result = this.name.CompareTo(temp.Name);
				}
			}
		}

		if (sort.Reverse)
		{
			result *= -1;
		}

		return result;
	}

	#region Properties

	public string Name
	{
		get { return name; }
	}

	public string FullName
	{
		get { return fullName; }
	}

	public string Size
	{
		get { return size; }
	}

	public string Type
	{
		get { return type; }
	}

	public string Date
	{
		get { return date; }
	}

	public bool IsDir
	{
		get { return isDir; }
	}

	#endregion
}

/// <summary>
/// Open file dialog with preview
/// </summary>
public class GLFileOpenPreview : RalneVo.PreviewInterface.v2.IOpenFileDialogPreview
{
	private string initDir = @"C:\";
	/// <summary>
	/// Replaced by defFilter in the constructor, which takes it from the language file or from a
	/// resource.
	/// </summary>
	private string filter = LangsDefaultManager.GetDefaultMessage("!251");
	private const string defExt = "TCN";
	internal PrinefenLanguage lang;
	private OpenFileDialogPreview ofd;
	private bool _showOnlyRF;
	private string fileName;
	private string ext;
	private string title;
	private bool _multiSelect;
	private string[] _fileNames;

	private string defFilter;

	private readonly Color defBackColor = Color.Black;
	private readonly Color defPanelColor = Color.RoyalBlue;
	private readonly Color defDrillColor = Color.Green;
	private readonly Color defRouterColor = Color.Red;
	private readonly Color defSawColor = Color.Yellow;
	private System.ComponentModel.IContainer components;

	public GLFileOpenPreview()
	{
		// The license check runs only in design mode.
		if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime)
		{
			RalneVo.ClassLibraries.PrinefenLicense.Validate(@"RalneVo.GLPreview.v2");
		}
		// Required for Win Form Designer support
		InitializeComponent();
		// Localize Prompts
		lang = new PrinefenLanguage();
		ofd = new OpenFileDialogPreview(lang);

		// If the language file is missing, lang becomes null, the filter comes from a resource,
		// and an error box is shown. Text lookups later fall back to LangsDefaultManager.
		if (System.IO.File.Exists(PrinefenIni.GetDirLanguage() + @"\GLPreview.xmlng"))
		{
			lang.OpenRead(@"GLPreview");
			defFilter = lang.GetMessage(251);
		}
		else
		{
			lang = null;
			defFilter = Properties.Resources.Filters;
			MessageBox.Show(@"Language file not found " + PrinefenIni.GetDirLanguage() + @"\GLPreview.xmlng", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		filter = defFilter;
		ext = defExt;
	}

	/// <summary>
	/// Specify multifile selection
	/// </summary>
	[Description("Ottiene o imposta un valore che indica se la finestra di dialogo consente la selezione multipla di file.")]
	public bool Multiselect
	{
		get
		{
			return _multiSelect;
		}
		set
		{
			_multiSelect = value;
		}
	}

	/// <summary>
	/// Returns multifile selection
	/// </summary>
	[Description("Ottiene i nomi di tutti i file selezionati nella finestra di dialogo.")]
	public string[] FileNames
	{
		get
		{
			return _fileNames;
		}
	}

	/// <summary>
	/// Specify RF path select only
	/// </summary>
	[Description("Mostra solo il percorso Raggio Fresato")]
	public bool ShowOnlyRF
	{
		get
		{
			return _showOnlyRF;
		}
		set
		{
			_showOnlyRF = value;
		}
	}

	/// <summary>
	/// Get/Set the initial directory for the dialog
	/// </summary>
	[Description("The initial directory for the dialog.")]
	public string InitialDirectory
	{
		// Returns the folder without its trailing backslash, so "C:\" is returned as "C:".
		get
		{
			if (initDir != null)
			{
				return initDir.TrimEnd('\\');
			}

			return initDir;
		}

		set
		{
			// A null or missing folder falls back to C:\. The stored value always ends in a
			// backslash.
			if (value != null && Directory.Exists(value))
			{
				initDir = value;
			}
			else
			{
				initDir = "C:\\";
			}

			if (initDir != null && !initDir.EndsWith("\\"))
			{
				initDir += "\\";
			}
		}
	}

	/// <summary>
	/// Get/Set the file in the dialog
	/// </summary>
	[Description("The file first shown in the dialog, or the last one selected by the user.")]
	public string FileName
	{
		get
		{
			return fileName;
		}

		set
		{
			fileName = value;
		}
	}

	/// <summary>
	/// Get/Set the dialog Filter
	/// </summary>
	[Description("The file filters to display in the dialog, for example, \"CNC files (*.cnc)|*.cnc|All files (*.*)|*.*\".")]
	public string Filter
	{
		get
		{
			return filter;
		}

		set
		{
			filter = value;
		}
	}

	/// <summary>
	/// Specify the form title
	/// </summary>
	[Description("Form Title")]
	public string Title
	{
		get { return title; }
		set { title = value; }
	}

	/// <summary>
	/// Default file extension
	/// </summary>
	[Description("The default file name extension. if the user types in a file name, this extension is added at the end of the file name if one isn't specified.")]
	[DefaultValue("TCN")]
	public string DefaultExtension
	{
		get { return ext; }
		set { ext = value; }
	}

	/// <summary>
	/// Open the dialog and preview selected file
	/// </summary>
	public DialogResult ShowDialog()
	{
		// Each call uses a new dialog, copies every setting into it, and disposes of it
		// afterwards, so no state from an earlier call is kept.
		ofd = new OpenFileDialogPreview(lang);
		ofd.InitDir = initDir;
		ofd.FileName = fileName;
		ofd.Filter = filter;
		ofd.defExt = ext;

		if (title != null)
		{
			ofd.Title = title;
		}

		ofd.ShowOnlyRF = _showOnlyRF;
		ofd.Multiselect = _multiSelect;
		DialogResult res = ofd.ShowDialog();

		// On any result other than OK, FileName becomes "" and FileNames becomes null.
		if (res == DialogResult.OK)
		{
			fileName = ofd.FileName;
			_fileNames = ofd.FileNames;
		}
		else
		{
			fileName = "";
			_fileNames = null;
		}

		ofd.Dispose();
		ofd = null;

		return res;
	}

	/// <summary>
	/// Follows the Windows Forms designer convention: Filter is serialized only when it differs
	/// from the language default, and ResetFilter restores that default.
	/// </summary>
	public bool ShouldSerializeFilter()
	{
		return (filter != defFilter);
	}

	public void ResetFilter()
	{
		filter = defFilter;
	}

	public void Dispose(bool disposing)
	{
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}
}

/// <summary>
/// Drive and directory helpers
/// </summary>
public class Common
{
	/// <summary>
	/// Filled by the static constructor and refreshed by each FindDrives call. WinAPI uses it to
	/// look up drive types and labels.
	/// </summary>
	private static System.IO.DriveInfo[] _drivesInfo;
	private static ArrayList _drives;

	/// <summary>
	/// Constructor
	/// </summary>
	static Common()
	{
		_drivesInfo = System.IO.DriveInfo.GetDrives();
		_drives = new ArrayList();
	}

	/// <summary>
	/// Check if path exists and is accessible
	/// </summary>
	public static bool IsPathAccessible(string path)
	{
		// True only when the folder exists and listing its subfolders does not throw. Any
		// exception, such as denied access, gives false.
		bool result = false;

		try
		{
			if (Directory.Exists(path) && Directory.GetDirectories(path) != null)
			{
				result = true;
			}
		}
		catch
		{
		}

		return result;
	}

	/// <summary>
	/// Try to enumerate available drives
	/// </summary>
	public static void FindDrives(string curDir, ComboBox locationCb)
	{
		bool desktopOk = false;
		int iDrv = 0;

		// Enumerate Drives
		string[] dr = Directory.GetLogicalDrives();
		_drivesInfo = System.IO.DriveInfo.GetDrives();

		_drives.Clear();

		// Tries up to five times, 100 ms apart, to add the desktop as the first entry. Each
		// failure appends a timestamp to a log file.
		for (int retry = 0; retry < 5; retry++)
		{
			// Locate the DESKTOP, may fail
			try
			{
				string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
				_drives.Add(new ComboDriveItem(desktopPath + "\\", DriveType.Unknown, "Desktop", 0, false));
				desktopOk = true;
			}
			catch
			{
				try
				{
					using (StreamWriter wr = new StreamWriter("C:\\albatros\\tmp\\errorLog.log", true))
					{
						wr.WriteLine(DateTime.Now.ToString());
						wr.Close();
					}
				}
				catch
				{
				}
			}

			if (desktopOk)
			{
				break;
			}

			System.Threading.Thread.Sleep(100);
		}

		// Add known drives
		foreach (string d in dr)
		{
			DriveType dt = WinAPI.GetDriveType(d, _drivesInfo);
			string dName;

			// Unknown, NoRootDirectory and removable drives get an empty label, so the volume
			// label is not read for them.
			switch (dt)
			{
				case DriveType.Unknown:
				case DriveType.NoRootDirectory:
				case DriveType.Removable:
					dName = "";
					break;
				default:
					dName = WinAPI.GetDriveName(d, _drivesInfo);
					break;
			}

			_drives.Add(new ComboDriveItem(d, dt, dName, 1, false));

			// The drive that contains curDir gets its path expanded. For "C:\Work\Jobs\" with the
			// desktop at index 0, C:\ is at index 1 and Count is 2. parts becomes ["C:", "Work",
			// "Jobs"], so iDrv = 2 + 3 - 2 = 3, which is the index of "C:\Work\Jobs\". The numeric
			// argument is 1 for drives and i + 1 for each folder level, and the last flag marks
			// the deepest folder.
			if (curDir.ToUpper(System.Globalization.CultureInfo.InvariantCulture).StartsWith(d))
			{
				iDrv = _drives.Count - 1;

				if (curDir != d)
				{
					string[] parts = curDir.TrimEnd('\\', '/').Split('\\', '/');
					iDrv = _drives.Count + parts.Length - 2;
					string partialDir = d;

					for (int i = 1; i < parts.Length; i++)
					{
						partialDir = partialDir + parts[i] + "\\";
						_drives.Add(new ComboDriveItem(partialDir, DriveType.NoRootDirectory, parts[i], i + 1, i == parts.Length - 1));
					}
				}
			}
		}

		// Add drives to ComboBox
		locationCb.Items.Clear();
		locationCb.Items.AddRange(_drives.ToArray());

		// The selection is set only when iDrv falls inside the list.
		if (iDrv < locationCb.Items.Count)
		{
			locationCb.SelectedIndex = iDrv;
		}
	}

	/// <summary>
	/// Enumerate directory contents
	/// </summary>
	public static void ShowDirectoryContents(string dir, ListView fileListView, SysImageList sysilsSmall, ArrayList curDirItems, string[] filters, int curFilter, PrinefenLanguage lang, SortMode sortMode)
	{
		// A null or empty dir leaves curDirItems and the list view as they are. A dir that does
		// not exist is replaced by the product folder.
		if (dir != null && dir != "")
		{
			curDirItems.Clear();

			if (!Directory.Exists(dir))
			{
				dir = PrinefenIni.GetDirProduct();
			}

			// Get directories
			string[] directories = Directory.GetDirectories(dir);

			foreach (string s in directories)
			{
				FileInfo fi = new FileInfo(s);

				// Hidden and system entries are left out of both the folder list and the file
				// list.
				if ((fi.Attributes & (FileAttributes.Hidden | FileAttributes.System)) == 0)
				{
					curDirItems.Add(new ExtFileInfo(lang, sortMode, fi));
				}
			}

			// Get files
			if (filters[curFilter].Contains(";"))
			{
				string[] flist = filters[curFilter].Split(';');
				ArrayList lista = new ArrayList();

				foreach (string ss in flist)
				{
					string[] tmpFiles;
					tmpFiles = Directory.GetFiles(dir, ss);
					lista.AddRange(tmpFiles);
				}

				string[] files = lista.ToArray(typeof(string)) as string[];

				foreach (string f in files)
				{
					FileInfo fi = new FileInfo(f);

					if ((fi.Attributes & (FileAttributes.Hidden | FileAttributes.System)) == 0)
					{
						curDirItems.Add(new ExtFileInfo(lang, sortMode, fi));
					}
				}
			}
			else
			{
				string[] files;
				files = Directory.GetFiles(dir, filters[curFilter]);

				foreach (string f in files)
				{
					FileInfo fi = new FileInfo(f);

					if ((fi.Attributes & (FileAttributes.Hidden | FileAttributes.System)) == 0)
					{
						curDirItems.Add(new ExtFileInfo(lang, sortMode, fi));
					}
				}
			}

			DisplayItems(fileListView, sysilsSmall, curDirItems);
		}
	}

	/// <summary>
	/// Display items
	/// </summary>
	public static void DisplayItems(ListView fileListView, SysImageList sysilsSmall, ArrayList curDirItems)
	{
		// Sorting uses ExtFileInfo.CompareTo, so folders come first in the current SortMode order.
		curDirItems.Sort();

		fileListView.BeginUpdate();
		fileListView.Items.Clear();

		ListViewItem[] curDirItemsShow = new ListViewItem[curDirItems.Count];

		int it = 0;

		// A list view with more than two columns gets name, size, type and date. Otherwise it gets
		// only name and date.
		if (fileListView.Columns.Count > 2)
		{
			foreach (ExtFileInfo fi in curDirItems)
			{
				curDirItemsShow[it++] = new ListViewItem(new string[] { fi.Name, fi.Size, fi.Type, fi.Date }, sysilsSmall.IconIndex(fi.FullName, true));
			}
		}
		else
		{
			foreach (ExtFileInfo fi in curDirItems)
			{
				curDirItemsShow[it++] = new ListViewItem(new string[] { fi.Name, fi.Date }, sysilsSmall.IconIndex(fi.FullName, true));
			}
		}

		fileListView.Items.AddRange(curDirItemsShow);

		fileListView.EndUpdate();
	}

	/// <summary>
	/// Extract name and filters from complete filter string
	/// </summary>
	public static void ExtractFilters(string s, ComboBox fileTypeCb, ref string[] filterNames, ref string[] filters)
	{
		if (fileTypeCb != null)
		{
			fileTypeCb.Items.Clear();
		}

		filterNames = null;
		filters = null;

		if (s != null)
		{
			string[] complFilters = s.Split('|');

			if (complFilters.Length % 2 == 1)
			{
				return;
			}

			filterNames = new string[complFilters.Length / 2];
			filters = new string[complFilters.Length / 2];

			for (int i = 0; i < complFilters.Length; i += 2)
			{
				filterNames[i / 2] = complFilters[i];
				filters[i / 2] = complFilters[i + 1];
			}

			if (fileTypeCb != null)
			{
				fileTypeCb.Items.AddRange(filterNames);
				fileTypeCb.SelectedIndex = 0;
			}
		}
	}
}

class WinAPI
{
	private WinAPI()
	{
	}

	/// <summary>
	/// Matches the drive root without regard to case against the cached DriveInfo list. Returns
	/// Unknown when no drive matches.
	/// </summary>
	public static DriveType GetDriveType(string driveRequest, System.IO.DriveInfo[] drivesInfo)
	{
		driveRequest = driveRequest.ToUpper(System.Globalization.CultureInfo.InvariantCulture);

		foreach (System.IO.DriveInfo d in drivesInfo)
		{
			if (driveRequest == d.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
			{
				return d.DriveType;
			}
		}

		return DriveType.Unknown;
	}

	/// <summary>
	/// Returns the volume label of the matching drive. If no drive matches, or reading the label
	/// throws, for example on a drive that is not ready, it returns "Drive".
	/// </summary>
	public static string GetDriveName(string driveRequest, System.IO.DriveInfo[] drivesInfo)
	{
		driveRequest = driveRequest.ToUpper(System.Globalization.CultureInfo.InvariantCulture);

		foreach (System.IO.DriveInfo d in drivesInfo)
		{
			if (driveRequest == d.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
			{
				try
				{
					return d.VolumeLabel;
				}
				catch
				{
					break;
				}
			}
		}

		return "Drive";
	}
}
}
