/*
 * Shows a file preview in a topmost tool window and hides it again after a delay. ShowPreview
 * places the window, loads the file into the embedded preview control and starts tmrHide; when
 * tmrHide fires, the window hides. Pressing the mouse on the view or starting a resize stops the
 * timer, and releasing or ending the resize restarts it, so the window stays open while the user
 * works with it. The window size is stored per user in a CurrentUser registry subkey named by
 * ApplicationRegistryName.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalneVo.GLStandardPreview.v2
{
public class FilePreviewForm : Form
{
	/// <summary>
	/// Set to true the first time ShowPreview runs. SaveSettings writes nothing until then, so a
	/// window that was never shown does not overwrite the stored size.
	/// </summary>
	private bool _showed;
	private Control _parentCtr;
	/// <summary>
	/// Name of the per-user registry subkey used by LoadSettings and SaveSettings. Change it before
	/// calling either one.
	/// </summary>
	private string _applicationRegistryName = "FilePreviewForm";

	private System.ComponentModel.IContainer components;
	private FilePreview filePreview1;
	private System.Windows.Forms.Timer tmrHide;

	public FilePreviewForm()
	{
		InitializeComponent();
	}

	[Browsable(true)]
	public string ApplicationRegistryName
	{
		get
		{
			return _applicationRegistryName;
		}
		set
		{
			_applicationRegistryName = value;
		}
	}

	[Browsable(false)]
	public Control ParentControl
	{
		get
		{
			return _parentCtr;
		}
		set
		{
			_parentCtr = value;
		}
	}

	public bool ShowComment
	{
		get { return filePreview1.ShowComment; }
		set { filePreview1.ShowComment = value; }
	}

	public bool ShowDimensions
	{
		get { return filePreview1.ShowDimensions; }
		set { filePreview1.ShowDimensions = value; }
	}

	public FilePreview.ProjectionView ProjectionViewMode
	{
		get { return filePreview1.ProjectionViewMode; }
		set { filePreview1.ProjectionViewMode = value; }
	}

	public void ShowPreview(int left, int top, string fileName)
	{
		this.Left = left;
		this.Top = top;

		// Turning the timer off and then back on later in this method restarts the 3000 ms
		// countdown, so each new preview gets the full delay.
		tmrHide.Enabled = false;
		this.Visible = true;

		filePreview1.ShowPreview(fileName);

		filePreview1.Refresh();

		if (!_showed)
		{
			_showed = true;
		}

		try
		{
			if (!this.Visible)
			{
				this.Visible = true;
			}

			tmrHide.Enabled = true;
		}
		catch { }
	}

	public void CreateNew3DModel()
	{
	}

	/// <summary>
	/// Places the window using the parent's Left + Width and Top, converted to screen coordinates.
	/// Does nothing when ParentControl is null.
	/// </summary>
	public void ShowPreview(string fileName)
	{
		if (this.ParentControl != null)
		{
			Point ptAltr = new Point(_parentCtr.Left + _parentCtr.Width, _parentCtr.Top);
			Point ptGlob = _parentCtr.Parent != null ? _parentCtr.Parent.PointToScreen(ptAltr) : ptAltr;
			this.ShowPreview(ptGlob.X, ptGlob.Y, fileName);
		}
	}

	public void ClearPreview()
	{
		filePreview1.ClearPreview();

		this.Visible = false;
	}

	public void LoadSettings()
	{
		Microsoft.Win32.RegistryKey soft, manu, app;

		using (soft = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software"))
		using (manu = soft.CreateSubKey("Example Company"))
		using (app = manu.CreateSubKey(_applicationRegistryName))
		{
			// Each stored value is a string, and the current size is the default when it is missing.
			// int.Parse throws if a stored value is not an integer.
			this.Height = int.Parse(RegistryAPI.ReadReg(app, "PreviewHeight", this.Height.ToString()));
			this.Width = int.Parse(RegistryAPI.ReadReg(app, "PreviewWidth", this.Width.ToString()));
		}
	}

	public void SaveSettings()
	{
		Microsoft.Win32.RegistryKey soft, manu, app;

		if (_showed)
		{
			using (soft = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software"))
			using (manu = soft.CreateSubKey("Example Company"))
			using (app = manu.CreateSubKey(_applicationRegistryName))
			{
				// Both values are written as strings, which is the form LoadSettings parses back.
				app.SetValue("PreviewHeight", this.Height.ToString());
				app.SetValue("PreviewWidth", this.Width.ToString());
			}
		}
	}

	/// <summary>
	/// Runs once, 3000 ms after the timer was last enabled, because it disables itself first.
	/// </summary>
	private void tmrHide_Tick(object sender, System.EventArgs e)
	{
		tmrHide.Enabled = false;

		if (this.Visible)
		{
			this.Visible = false;
		}
	}

	/// <summary>
	/// The hide countdown restarts only when the window is still visible, so a window that is
	/// already hidden is not hidden again.
	/// </summary>
	private void filePreview1_GLViewMouseUp(object sender, MouseEventArgs e)
	{
		if (this.Visible)
		{
			tmrHide.Enabled = true;
		}
	}

	private void filePreview1_GLViewMouseDown(object sender, MouseEventArgs e)
	{
		tmrHide.Enabled = false;
	}

	private void FilePreviewForm_ResizeBegin(object sender, EventArgs e)
	{
		tmrHide.Enabled = false;
	}

	private void FilePreviewForm_ResizeEnd(object sender, EventArgs e)
	{
		if (this.Visible)
		{
			tmrHide.Enabled = true;
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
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
		this.components = new System.ComponentModel.Container();
		this.filePreview1 = new FilePreview();
		this.tmrHide = new System.Windows.Forms.Timer(this.components);
		this.SuspendLayout();
		// 
		// filePreview1
		// 
		this.filePreview1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.filePreview1.Location = new System.Drawing.Point(0, 0);
		this.filePreview1.Name = "filePreview1";
		this.filePreview1.ShowOnlyRF = false;
		this.filePreview1.Size = new System.Drawing.Size(292, 273);
		this.filePreview1.TabIndex = 0;
		this.filePreview1.GLViewMouseUp += new System.Windows.Forms.MouseEventHandler(this.filePreview1_GLViewMouseUp);
		this.filePreview1.GLViewMouseDown += new System.Windows.Forms.MouseEventHandler(this.filePreview1_GLViewMouseDown);
		// 
		// tmrHide
		// 
		this.tmrHide.Interval = 3000;
		this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
		// 
		// FilePreviewForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(292, 273);
		this.ControlBox = false;
		this.Controls.Add(this.filePreview1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FilePreviewForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.TopMost = true;
		this.ResizeBegin += new System.EventHandler(this.FilePreviewForm_ResizeBegin);
		this.ResizeEnd += new System.EventHandler(this.FilePreviewForm_ResizeEnd);
		this.ResumeLayout(false);

	}
	#endregion

}
}
