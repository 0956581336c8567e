using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace ZenvoDex
{
  partial class TaskManager
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskManager));
      this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
      this.kIll = new DevComponents.DotNetBar.ButtonX();
      this.SuspendLayout();
      // 
      // listViewEx1
      // 
      this.listViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
      this.listViewEx1.Border.Class = "ListViewBorder";
      this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.listViewEx1.Location = new System.Drawing.Point(2, 12);
      this.listViewEx1.Name = "listViewEx1";
      this.listViewEx1.Size = new System.Drawing.Size(361, 461);
      this.listViewEx1.TabIndex = 0;
      this.listViewEx1.UseCompatibleStateImageBehavior = false;
      this.listViewEx1.View = System.Windows.Forms.View.List;
      this.listViewEx1.SelectedIndexChanged += new System.EventHandler(this.listViewEx1_SelectedIndexChanged);
      // 
      // kIll
      // 
      this.kIll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.kIll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
      this.kIll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.kIll.Image = global::ZenvoDex.Properties.Resources.Cancel_48x48;
      this.kIll.Location = new System.Drawing.Point(2, 479);
      this.kIll.Name = "kIll";
      this.kIll.Size = new System.Drawing.Size(361, 68);
      this.kIll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.kIll.TabIndex = 1;
      this.kIll.Click += new System.EventHandler(this.kIll_Click);
      // 
      // TaskManager
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(365, 549);
      this.Controls.Add(this.kIll);
      this.Controls.Add(this.listViewEx1);
      this.DoubleBuffered = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "TaskManager";
      this.Text = "ZenvoDex";
      this.ResumeLayout(false);

    }
    #endregion

    private ListViewEx listViewEx1;
    private ButtonX kIll;
  }
}
