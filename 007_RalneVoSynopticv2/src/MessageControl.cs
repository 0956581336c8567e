/*
 * A user control that shows one of three message lists (messages, cycle errors and system errors)
 * in a grid, chosen by three radio buttons. The constructor builds a five-column DataTable with
 * localized headers and binds it to the grid. reloadGrid refills that table from the list that
 * matches the checked button and sets the row colours. The clear button empties the selected list,
 * reloads the grid and raises clearErrors with the matching message type. The lists are the
 * caller's ArrayList objects held by reference, so clearing here also empties them for the caller.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RalneVo.Synoptic.v2.Properties;

namespace RalneVo.Synoptic.v2
{
	public class MessageControl : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		public System.Windows.Forms.RadioButton messageRb;
		public System.Windows.Forms.RadioButton cycleRb;
		public System.Windows.Forms.RadioButton systemRb;
		private System.Windows.Forms.Button clear;
		private System.Windows.Forms.Button exit;
		public System.Collections.ArrayList messList;
		public System.Collections.ArrayList cycleList;
		public System.Collections.ArrayList errorList;
		private System.Windows.Forms.Panel panel1;
		private RalneVo.ClassLibraries.PrinefenLanguage lang;
		private Color errorBackColor = Color.Salmon;
		private Color errorForeColor = Color.Black;
		/// <summary>
		/// Backing delegate for clearErrors; only clear_Click invokes it.
		/// </summary>
		private clearErrors_EventHandler __clearErrors;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region "Events" 
		 
		public event clearErrors_EventHandler clearErrors
		{
			// Synchronized locks the instance, so concurrent subscribes and unsubscribes cannot
			// overwrite each other's Combine or Remove result.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				__clearErrors = (clearErrors_EventHandler) System.Delegate.Combine(__clearErrors, value);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				__clearErrors = (clearErrors_EventHandler) System.Delegate.Remove(__clearErrors, value);
			}
		}
	
		#endregion 

		public DataTable gridTable = new DataTable();

		public MessageControl(ArrayList messList, ArrayList cycleList, ArrayList errorList, RalneVo.ClassLibraries.PrinefenLanguage lang)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Column order must match the row arrays in reloadGrid: TimeStamp, Mess, MessId, Task,
			// Module.
			gridTable.Columns.Add(lang.GetMessage(4000));
			gridTable.Columns.Add(lang.GetMessage(4001));
			gridTable.Columns.Add(lang.GetMessage(4002));
			gridTable.Columns.Add(lang.GetMessage(4003));
			gridTable.Columns.Add(lang.GetMessage(4004));
			this.ultraGrid1.DataSource = gridTable;
			// Columns are looked up by their localized caption, so the captions must be distinct.
			// Column 4001 is the only one left out of auto-sizing.
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4000)].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4002)].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4003)].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4004)].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4000)].PerformAutoResize();
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4002)].PerformAutoResize();
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4003)].PerformAutoResize();
			this.ultraGrid1.DisplayLayout.Bands[0].Columns[lang.GetMessage(4004)].PerformAutoResize();

			// Every column is made read-only, so the grid only displays data.
			for (int i = 0; i < this.ultraGrid1.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			}
			// The lists are stored after grid setup; reloadGrid and clear_Click use these
			// references.
			this.messList = messList;
			this.cycleList = cycleList;
			this.errorList = errorList;
			this.lang = lang;
			messageRb.Text = lang.GetMessage(2000);
			cycleRb.Text = lang.GetMessage(2001);
			systemRb.Text = lang.GetMessage(2002);
			clear.Text = lang.GetMessage(3001);
			exit.Text = lang.GetMessage(3000);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Each call clears the table and rebuilds every row. The last else branch runs for
		/// systemRb and for the case where no button is checked, so errorList is the fallback.
		/// Message and cycle colours come from static SynopticPage values, and system error colours
		/// come from this control's own fields.
		/// </summary>
		public void reloadGrid()
		{
			if (messageRb.Checked)
			{
				gridTable.Clear();
				foreach (Message m in messList)
					gridTable.Rows.Add(new object[]{m.TimeStamp, m.Mess, m.MessId, m.Task, m.Module});
				this.ultraGrid1.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = SynopticPage.MessageBackColor;
				this.ultraGrid1.DisplayLayout.Bands[0].Override.RowAppearance.ForeColor = SynopticPage.MessageForeColor;
				this.ultraGrid1.Update();
			}
			else
				if (cycleRb.Checked)
			{
				gridTable.Clear();
				foreach (Message m in cycleList)
					gridTable.Rows.Add(new object[]{m.TimeStamp, m.Mess, m.MessId, m.Task, m.Module});
				this.ultraGrid1.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = SynopticPage.CycleErrorBackColor;
				this.ultraGrid1.DisplayLayout.Bands[0].Override.RowAppearance.ForeColor = SynopticPage.CycleErrorForeColor;
				this.ultraGrid1.Update();
			}
			else
			{
				gridTable.Clear();
				foreach (Message m in errorList)
					gridTable.Rows.Add(new object[]{m.TimeStamp, m.Mess, m.MessId, m.Task, m.Module});

				this.ultraGrid1.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = errorBackColor;
				this.ultraGrid1.DisplayLayout.Bands[0].Override.RowAppearance.ForeColor = errorForeColor;
				this.ultraGrid1.Update();
			}
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.messageRb = new System.Windows.Forms.RadioButton();
            this.cycleRb = new System.Windows.Forms.RadioButton();
            this.systemRb = new System.Windows.Forms.RadioButton();
            this.clear = new System.Windows.Forms.Button();
            this.exit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(600, 188);
            this.ultraGrid1.TabIndex = 0;
            // 
            // messageRb
            // 
            this.messageRb.Checked = true;
            this.messageRb.Location = new System.Drawing.Point(16, 18);
            this.messageRb.Name = "messageRb";
            this.messageRb.Size = new System.Drawing.Size(104, 24);
            this.messageRb.TabIndex = 1;
            this.messageRb.TabStop = true;
            this.messageRb.Text = "radioButton1";
            this.messageRb.CheckedChanged += new System.EventHandler(this.messageRb_CheckedChanged);
            // 
            // cycleRb
            // 
            this.cycleRb.Location = new System.Drawing.Point(128, 18);
            this.cycleRb.Name = "cycleRb";
            this.cycleRb.Size = new System.Drawing.Size(104, 24);
            this.cycleRb.TabIndex = 2;
            this.cycleRb.Text = "radioButton2";
            this.cycleRb.CheckedChanged += new System.EventHandler(this.cycleRb_CheckedChanged);
            // 
            // systemRb
            // 
            this.systemRb.Location = new System.Drawing.Point(240, 18);
            this.systemRb.Name = "systemRb";
            this.systemRb.Size = new System.Drawing.Size(104, 24);
            this.systemRb.TabIndex = 3;
            this.systemRb.Text = "radioButton3";
            this.systemRb.CheckedChanged += new System.EventHandler(this.systemRb_CheckedChanged);
            // 
            // clear
            // 
            this.clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clear.Location = new System.Drawing.Point(350, 6);
            this.clear.Name = "clear";
            this.clear.Size = new System.Drawing.Size(120, 49);
            this.clear.TabIndex = 4;
            this.clear.Text = "button1";
            this.clear.Click += new System.EventHandler(this.clear_Click);
            // 
            // exit
            // 
            this.exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exit.Location = new System.Drawing.Point(476, 6);
            this.exit.Name = "exit";
            this.exit.Size = new System.Drawing.Size(120, 49);
            this.exit.TabIndex = 5;
            this.exit.Text = "button2";
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cycleRb);
            this.panel1.Controls.Add(this.clear);
            this.panel1.Controls.Add(this.exit);
            this.panel1.Controls.Add(this.messageRb);
            this.panel1.Controls.Add(this.systemRb);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 188);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 60);
            this.panel1.TabIndex = 6;
            // 
            // MessageControl
            // 
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "MessageControl";
            this.Size = new System.Drawing.Size(600, 248);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// WinForms raises CheckedChanged both on the button being unchecked and on the button
		/// being checked. Switching the selection therefore reloads twice, and the second reload
		/// sees the final state.
		/// </summary>
		private void messageRb_CheckedChanged(object sender, System.EventArgs e)
		{
			reloadGrid();
		}

		private void clear_Click(object sender, System.EventArgs e)
		{
			// type always matches the list being cleared, so subscribers know which category was
			// emptied.
			Message.MessTypeEnum type;
			if (messageRb.Checked)
			{
				this.messList.Clear();
				type = Message.MessTypeEnum.Message;
			}
			else
				if(this.cycleRb.Checked)
			{
				this.cycleList.Clear();
				type = Message.MessTypeEnum.CycleError;
			}
			else
			{
				this.errorList.Clear();
				type = Message.MessTypeEnum.SystemError;
			}

			// The grid is reloaded before subscribers run, so it already shows the empty list.
			reloadGrid();
			// The delegate is null when no handler is attached, so the check avoids a
			// NullReferenceException.
			if (__clearErrors != null)
			{
				__clearErrors.Invoke(type);
			}
		}

		private void exit_Click(object sender, System.EventArgs e)
		{
			// Closes the whole hosting form, not just this control.
			this.ParentForm.Close();
		}

		private void cycleRb_CheckedChanged(object sender, System.EventArgs e)
		{
			reloadGrid();
		}

		private void systemRb_CheckedChanged(object sender, System.EventArgs e)
		{
			reloadGrid();
		}
	}
}
