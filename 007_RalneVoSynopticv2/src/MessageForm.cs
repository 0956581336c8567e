/*
 * A modal dialog with one tab per synoptic page, each tab holding a MessageControl. SynopticPage
 * selects the tab and a radio button before showing it, and switching tabs reloads that tab's
 * grid. The language table is loaded once and shared by all instances.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace RalneVo.Synoptic.v2
{
	/// <summary>
	/// Summary description for Messages.
	/// </summary>
	public class MessageForm : DevComponents.DotNetBar.Office2007Form
	{
		public static ClassLibraries.TpaLanguage synLang;

		public System.Windows.Forms.TabControl tab;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Runs once before the class is first used, loading the language file from the configured
		/// language directory.
		/// </summary>
		static MessageForm()
		{
			synLang = new ClassLibraries.TpaLanguage();
			synLang.OpenRead(RalneVo.ClassLibraries.TpaIni.GetDirLanguage()+"\\Synoptic.xmlng");
		}

		#region public Constructor
		public MessageForm()
		{			
			InitializeComponent();

			this.Text = synLang.GetMessage(2002);
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tab = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tab
			// 
			this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab.Location = new System.Drawing.Point(0, 0);
			this.tab.Name = "tab";
			this.tab.SelectedIndex = 0;
			this.tab.Size = new System.Drawing.Size(704, 272);
			this.tab.TabIndex = 0;
			this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
			// 
			// MessageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.ClientSize = new System.Drawing.Size(704, 272);
			this.Controls.Add(this.tab);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageForm";
			this.ShowInTaskbar = false;
			this.Text = "!2002MessageForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MessageForm_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		#region private methods
		private void MessageForm_Closing(object sender, CancelEventArgs e)
		{
		}

		private void tab_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Expects the first control on each tab page to be a MessageControl, whose grid is
			// reloaded whenever its tab is selected.
			MessageControl mc = (MessageControl)tab.TabPages[tab.SelectedIndex].Controls[0];
			mc.reloadGrid();
		}
		#endregion
	}
}
