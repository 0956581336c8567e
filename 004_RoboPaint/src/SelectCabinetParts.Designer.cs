using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.Synoptic.v2;

namespace RoboPaint
{
	public class SelectCabinetParts : Office2007Form
	{
		private string _widthDefLbl;

		private string _heightDefLbl;

		private bool _modifyMode;

		private string _selected;

		private double[] _fieldMaxHeight;

		private double[] _programHeight;

		private double[] _programWidth;

		private string[] _fieldPrgNames;

		private PrinefenLanguage _lang;

		private NumericKeyBoard nkb;

		private TouchFileOpenSave tofdCab;

		private IContainer components;

		private ButtonX btnAdd1;

		private ButtonX btnAdd2;

		private ButtonX btnAdd3;

		private PictureBox pic1;

		private PictureBox pic2;

		private PictureBox pic3;

		private Label lblField1;

		private Label lblField2;

		private Label lblField3;

		private ButtonX btnCanc;

		private ButtonX btnOK;

		private LabelX lblProgramWidth1;

		private LabelX lblProgramHeight1;

		private LabelX lblProgramHeight2;

		private LabelX lblProgramWidth2;

		private LabelX lblProgramHeight3;

		private LabelX lblProgramWidth3;

		public double[] ProgramHeight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._programHeight;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._programHeight = value;
				this.lblProgramHeight1.Text = this._heightDefLbl + this._programHeight[0].ToString("000.0");
				this.lblProgramHeight2.Text = this._heightDefLbl + this._programHeight[1].ToString("000.0");
				this.lblProgramHeight3.Text = this._heightDefLbl + this._programHeight[2].ToString("000.0");
			}
		}

		public double[] ProgramWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._programWidth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._programWidth = value;
				this.lblProgramWidth1.Text = this._widthDefLbl + this._programWidth[0].ToString("000.0");
				this.lblProgramWidth2.Text = this._widthDefLbl + this._programWidth[1].ToString("000.0");
				this.lblProgramWidth3.Text = this._widthDefLbl + this._programWidth[2].ToString("000.0");
			}
		}

		public bool ModifyMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._modifyMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._modifyMode = value;
				this.btnAdd1.Visible = !this._modifyMode;
				this.btnAdd2.Visible = !this._modifyMode;
				this.btnAdd3.Visible = !this._modifyMode;
				this.lblProgramHeight1.Visible = this._modifyMode;
				this.lblProgramHeight2.Visible = this._modifyMode;
				this.lblProgramHeight3.Visible = this._modifyMode;
				this.lblProgramWidth1.Visible = this._modifyMode;
				this.lblProgramWidth2.Visible = this._modifyMode;
				this.lblProgramWidth3.Visible = this._modifyMode;
			}
		}

		public string Selected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._selected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._selected = value;
			}
		}

		public string[] ProgramNames
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._fieldPrgNames;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._fieldPrgNames = value;
				if (System.IO.File.Exists(this._fieldPrgNames[0]))
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(this._fieldPrgNames[0]);
					this.pic1.Image = RoboPaint.Properties.Resources.Cabinet200;
					this.lblField1.Text = fileInfo.Name;
				}
				else
				{
					this.pic1.Image = RoboPaint.Properties.Resources.Cabinet200BK;
					this.lblField1.Text = "-";
				}
				if (System.IO.File.Exists(this._fieldPrgNames[1]))
				{
					System.IO.FileInfo fileInfo2 = new System.IO.FileInfo(this._fieldPrgNames[1]);
					this.pic2.Image = RoboPaint.Properties.Resources.Cabinet200;
					this.lblField2.Text = fileInfo2.Name;
				}
				else
				{
					this.pic2.Image = RoboPaint.Properties.Resources.Cabinet200BK;
					this.lblField2.Text = "-";
				}
				if (System.IO.File.Exists(this._fieldPrgNames[2]))
				{
					System.IO.FileInfo fileInfo3 = new System.IO.FileInfo(this._fieldPrgNames[2]);
					this.pic3.Image = RoboPaint.Properties.Resources.Cabinet200;
					this.lblField3.Text = fileInfo3.Name;
					return;
				}
				this.pic3.Image = RoboPaint.Properties.Resources.Cabinet200BK;
				this.lblField3.Text = "-";
			}
		}

		public string SelectedProgramName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._selected;
			}
		}

		public double[] FieldMaxHeight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._fieldMaxHeight;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._fieldMaxHeight = value;
			}
		}

		public bool AddingView
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.btnAdd1.Visible = value;
				this.btnAdd2.Visible = value;
				this.btnAdd3.Visible = value;
				this.btnOK.Visible = value;
				this.btnCanc.Visible = value;
				if (value)
				{
					this.FreeField(0);
					this.FreeField(1);
					this.FreeField(2);
					base.Size = new System.Drawing.Size(847, 491);
					return;
				}
				base.Size = new System.Drawing.Size(700, 350);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SelectCabinetParts()
		{
			this._widthDefLbl = string.Empty;
			this._heightDefLbl = string.Empty;
			this._fieldMaxHeight = new double[3];
			this._programHeight = new double[3];
			this._programWidth = new double[3];
			this._fieldPrgNames = new string[3];
			this.nkb = new NumericKeyBoard();
			this.tofdCab = new TouchFileOpenSave();
			this.InitializeComponent();
			this.btnAdd1.Tag = true;
			this.btnAdd2.Tag = true;
			this.btnAdd3.Tag = true;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.nkb.IsInteger = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsertPiece(string pieceName, int index)
		{
			int lastField = index;
			double maxValue;
			PaintPlan paintPlan = new PaintPlan();
			paintPlan.Open(pieceName);
			maxValue = paintPlan.Height;
			for (; lastField < this._fieldMaxHeight.Length; lastField++)
			{
				maxValue -= this._fieldMaxHeight[lastField];
				if (maxValue < 0.0)
				{
					break;
				}
			}
			if (maxValue > 0.0)
			{
				MessageBox.Show(this.GetLangMessage("Maximum height exceeded"));
				return;
			}
			for (int i = index; i <= lastField && i < this._fieldMaxHeight.Length; i++)
			{
				this.FreeField(i);
			}
			this.BusyField(index, pieceName, paintPlan.Height);
			this.CheckBlockedFields();
			switch (index)
			{
			case 0:
				this.btnAdd1.Tag = false;
				break;
			case 1:
				this.btnAdd2.Tag = false;
				break;
			case 2:
				this.btnAdd3.Tag = false;
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckBlockedFields()
		{
			bool[] blocked = new bool[3];
			if (!string.IsNullOrEmpty(this._fieldPrgNames[1]) && this._programHeight[1] > this._fieldMaxHeight[1])
			{
				blocked[2] = true;
			}
			if (!string.IsNullOrEmpty(this._fieldPrgNames[0]))
			{
				if (this._programHeight[0] > this._fieldMaxHeight[0])
				{
					blocked[1] = true;
				}
				if (this._programHeight[0] - this._fieldMaxHeight[0] > this._fieldMaxHeight[1])
				{
					blocked[2] = true;
				}
			}
			this.BlockFields(0, blocked[0]);
			this.BlockFields(1, blocked[1]);
			this.BlockFields(2, blocked[2]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BlockFields(int index, bool blocked)
		{
			if (blocked)
			{
				this._fieldPrgNames[index] = string.Empty;
				this._programHeight[index] = 0.0;
			}
			switch (index)
			{
			case 0:
				if (blocked)
				{
					this.pic1.Image = RoboPaint.Properties.Resources.Cabinet200BK_locked;
					this.btnAdd1.Image = RoboPaint.Properties.Resources.AddBK_64x64;
					this.btnAdd1.Enabled = false;
					this.lblField1.Text = "Not available";
					return;
				}
				if (!this.btnAdd1.Enabled)
				{
					this.FreeField(index);
					return;
				}
				break;
			case 1:
				if (blocked)
				{
					this.pic2.Image = RoboPaint.Properties.Resources.Cabinet200BK_locked;
					this.btnAdd2.Image = RoboPaint.Properties.Resources.AddBK_64x64;
					this.btnAdd2.Enabled = false;
					this.lblField2.Text = "Not available";
					return;
				}
				if (!this.btnAdd2.Enabled)
				{
					this.FreeField(index);
					return;
				}
				break;
			case 2:
				if (blocked)
				{
					this.pic3.Image = RoboPaint.Properties.Resources.Cabinet200BK_locked;
					this.btnAdd3.Image = RoboPaint.Properties.Resources.AddBK_64x64;
					this.btnAdd3.Enabled = false;
					this.lblField3.Text = "Not available";
					return;
				}
				if (!this.btnAdd3.Enabled)
				{
					this.FreeField(index);
					return;
				}
				break;
			default:
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BusyField(int index, string pieceName, double pieceHeight)
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(pieceName);
			this._fieldPrgNames[index] = pieceName;
			this._programHeight[index] = pieceHeight;
			switch (index)
			{
			case 0:
				this.pic1.Image = RoboPaint.Properties.Resources.Cabinet200;
				this.btnAdd1.Image = RoboPaint.Properties.Resources.Remove_64x64;
				this.lblField1.Text = fileInfo.Name;
				return;
			case 1:
				this.pic2.Image = RoboPaint.Properties.Resources.Cabinet200;
				this.btnAdd2.Image = RoboPaint.Properties.Resources.Remove_64x64;
				this.lblField2.Text = fileInfo.Name;
				return;
			case 2:
				this.pic3.Image = RoboPaint.Properties.Resources.Cabinet200;
				this.btnAdd3.Image = RoboPaint.Properties.Resources.Remove_64x64;
				this.lblField3.Text = fileInfo.Name;
				return;
			default:
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FreeField(int index)
		{
			this._fieldPrgNames[index] = string.Empty;
			switch (index)
			{
			case 0:
				this.pic1.Image = RoboPaint.Properties.Resources.Cabinet200BK;
				this.btnAdd1.Image = RoboPaint.Properties.Resources.Add_64x64;
				this.btnAdd1.Enabled = true;
				this.btnAdd1.Tag = true;
				this.lblField1.Text = "-";
				return;
			case 1:
				this.pic2.Image = RoboPaint.Properties.Resources.Cabinet200BK;
				this.btnAdd2.Image = RoboPaint.Properties.Resources.Add_64x64;
				this.btnAdd2.Enabled = true;
				this.btnAdd2.Tag = true;
				this.lblField2.Text = "-";
				return;
			case 2:
				this.pic3.Image = RoboPaint.Properties.Resources.Cabinet200BK;
				this.btnAdd3.Image = RoboPaint.Properties.Resources.Add_64x64;
				this.btnAdd3.Enabled = true;
				this.btnAdd3.Tag = true;
				this.lblField3.Text = "-";
				return;
			default:
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChooseProgram(int index)
		{
			this.tofdCab = new TouchFileOpenSave();
			this.tofdCab.TypeOpen = true;
			this.tofdCab.Filter = "Programs (*.gpl)|*.gpl";
			this.tofdCab.InitialDirectory = EditorCtrl.PrgDirectoryCab;
			if (this.tofdCab.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.InsertPiece(this.tofdCab.FileName, index);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAdd1_Click(object sender, System.EventArgs e)
		{
			if ((bool)this.btnAdd1.Tag)
			{
				this.ChooseProgram(0);
				return;
			}
			this.FreeField(0);
			this.CheckBlockedFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAdd2_Click(object sender, System.EventArgs e)
		{
			if ((bool)this.btnAdd2.Tag)
			{
				this.ChooseProgram(1);
				return;
			}
			this.FreeField(1);
			this.CheckBlockedFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAdd3_Click(object sender, System.EventArgs e)
		{
			if ((bool)this.btnAdd3.Tag)
			{
				this.ChooseProgram(2);
				return;
			}
			this.FreeField(2);
			this.CheckBlockedFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pic_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.lblField1.Text != "-" && this.btnAdd1.Visible != base.Visible)
			{
				this._selected = this._fieldPrgNames[0];
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pic2_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.lblField2.Text != "-" && this.btnAdd2.Visible != base.Visible)
			{
				this._selected = this._fieldPrgNames[1];
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pic3_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.lblField3.Text != "-" && this.btnAdd3.Visible != base.Visible)
			{
				this._selected = this._fieldPrgNames[2];
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblProgramHeight1_MouseDown(object sender, MouseEventArgs e)
		{
			if (!System.IO.File.Exists(this._fieldPrgNames[0]))
			{
				return;
			}
			this.nkb.ValoreFP = this._programHeight[0];
			if (this.nkb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (this.nkb.ValoreFP > this._fieldMaxHeight[0])
				{
					MessageBox.Show(this.GetLangMessage("Maximum height exceeded"));
					return;
				}
				this._programHeight[0] = this.nkb.ValoreFP;
				this.lblProgramHeight1.Text = this._heightDefLbl + this._programHeight[0].ToString("000.0");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblProgramHeight2_MouseDown(object sender, MouseEventArgs e)
		{
			if (!System.IO.File.Exists(this._fieldPrgNames[1]))
			{
				return;
			}
			this.nkb.ValoreFP = this._programHeight[1];
			if (this.nkb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (this.nkb.ValoreFP > this._fieldMaxHeight[1])
				{
					MessageBox.Show(this.GetLangMessage("Maximum height exceeded"));
					return;
				}
				this._programHeight[1] = this.nkb.ValoreFP;
				this.lblProgramHeight2.Text = this._heightDefLbl + this._programHeight[1].ToString("000.0");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblProgramHeight3_MouseDown(object sender, MouseEventArgs e)
		{
			if (!System.IO.File.Exists(this._fieldPrgNames[2]))
			{
				return;
			}
			this.nkb.ValoreFP = this._programHeight[2];
			if (this.nkb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (this.nkb.ValoreFP > this._fieldMaxHeight[2])
				{
					MessageBox.Show(this.GetLangMessage("Maximum height exceeded"));
					return;
				}
				this._programHeight[2] = this.nkb.ValoreFP;
				this.lblProgramHeight3.Text = this._heightDefLbl + this._programHeight[2].ToString("000.0");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblProgramWidth1_MouseDown(object sender, MouseEventArgs e)
		{
			if (!System.IO.File.Exists(this._fieldPrgNames[0]))
			{
				return;
			}
			this.nkb.ValoreFP = this._programWidth[0];
			if (this.nkb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this._programWidth[0] = this.nkb.ValoreFP;
				this.lblProgramWidth1.Text = this._widthDefLbl + this._programWidth[0].ToString("000.0");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblProgramWidth2_MouseDown(object sender, MouseEventArgs e)
		{
			if (!System.IO.File.Exists(this._fieldPrgNames[1]))
			{
				return;
			}
			this.nkb.ValoreFP = this._programWidth[1];
			if (this.nkb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this._programWidth[1] = this.nkb.ValoreFP;
				this.lblProgramWidth2.Text = this._widthDefLbl + this._programWidth[1].ToString("000.0");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lblProgramWidth3_MouseDown(object sender, MouseEventArgs e)
		{
			if (!System.IO.File.Exists(this._fieldPrgNames[2]))
			{
				return;
			}
			this.nkb.ValoreFP = this._programWidth[2];
			if (this.nkb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this._programWidth[2] = this.nkb.ValoreFP;
				this.lblProgramWidth3.Text = this._widthDefLbl + this._programWidth[2].ToString("000.0");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMessages(PrinefenLanguage lang)
		{
			if (lang.GetMessage(base.Text).StartsWith("."))
			{
				return;
			}
			this._lang = lang;
			base.Text = this._lang.GetMessage(base.Text);
			this.lblProgramWidth3.Text = (this._widthDefLbl = (this.lblProgramWidth2.Text = (this.lblProgramWidth1.Text = this._lang.GetMessage(this.lblProgramWidth1.Text) + " ")));
			this.lblProgramHeight3.Text = (this._heightDefLbl = (this.lblProgramHeight2.Text = (this.lblProgramHeight1.Text = this._lang.GetMessage(this.lblProgramHeight1.Text) + " ")));
		}

		private string GetLangMessage(string key)
		{
			if (this._lang == null)
			{
				return key;
			}
			return this._lang.GetMessage(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			if (disposing)
			{
				if (this.nkb != null)
				{
					this.nkb.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.lblField1 = new System.Windows.Forms.Label();
			this.lblField2 = new System.Windows.Forms.Label();
			this.lblField3 = new System.Windows.Forms.Label();
			this.pic3 = new System.Windows.Forms.PictureBox();
			this.pic2 = new System.Windows.Forms.PictureBox();
			this.pic1 = new System.Windows.Forms.PictureBox();
			this.btnAdd3 = new DevComponents.DotNetBar.ButtonX();
			this.btnAdd2 = new DevComponents.DotNetBar.ButtonX();
			this.btnAdd1 = new DevComponents.DotNetBar.ButtonX();
			this.btnCanc = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.lblProgramWidth1 = new DevComponents.DotNetBar.LabelX();
			this.lblProgramHeight1 = new DevComponents.DotNetBar.LabelX();
			this.lblProgramHeight2 = new DevComponents.DotNetBar.LabelX();
			this.lblProgramWidth2 = new DevComponents.DotNetBar.LabelX();
			this.lblProgramHeight3 = new DevComponents.DotNetBar.LabelX();
			this.lblProgramWidth3 = new DevComponents.DotNetBar.LabelX();
			((System.ComponentModel.ISupportInitialize)this.pic3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pic1).BeginInit();
			base.SuspendLayout();
			this.lblField1.AutoSize = true;
			this.lblField1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblField1.Location = new System.Drawing.Point(24, 27);
			this.lblField1.Name = "lblField1";
			this.lblField1.Size = new System.Drawing.Size(28, 24);
			this.lblField1.TabIndex = 11;
			this.lblField1.Text = "-";
			this.lblField2.AutoSize = true;
			this.lblField2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblField2.Location = new System.Drawing.Point(246, 27);
			this.lblField2.Name = "lblField2";
			this.lblField2.Size = new System.Drawing.Size(28, 24);
			this.lblField2.TabIndex = 12;
			this.lblField2.Text = "-";
			this.lblField3.AutoSize = true;
			this.lblField3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblField3.Location = new System.Drawing.Point(472, 27);
			this.lblField3.Name = "lblField3";
			this.lblField3.Size = new System.Drawing.Size(28, 24);
			this.lblField3.TabIndex = 13;
			this.lblField3.Text = "-";
			this.pic3.Image = RoboPaint.Properties.Resources.Cabinet200BK;
			this.pic3.Location = new System.Drawing.Point(476, 67);
			this.pic3.Name = "pic3";
			this.pic3.Size = new System.Drawing.Size(200, 242);
			this.pic3.TabIndex = 10;
			this.pic3.TabStop = false;
			this.pic3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic3_MouseDown);
			this.pic2.Image = RoboPaint.Properties.Resources.Cabinet200BK;
			this.pic2.Location = new System.Drawing.Point(250, 67);
			this.pic2.Name = "pic2";
			this.pic2.Size = new System.Drawing.Size(200, 242);
			this.pic2.TabIndex = 9;
			this.pic2.TabStop = false;
			this.pic2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic2_MouseDown);
			this.pic1.Image = RoboPaint.Properties.Resources.Cabinet200BK;
			this.pic1.Location = new System.Drawing.Point(28, 67);
			this.pic1.Name = "pic1";
			this.pic1.Size = new System.Drawing.Size(200, 242);
			this.pic1.TabIndex = 8;
			this.pic1.TabStop = false;
			this.pic1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_MouseDown);
			this.btnAdd3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAdd3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnAdd3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnAdd3.Image = RoboPaint.Properties.Resources.Add_64x64;
			this.btnAdd3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnAdd3.Location = new System.Drawing.Point(529, 333);
			this.btnAdd3.Name = "btnAdd3";
			this.btnAdd3.Size = new System.Drawing.Size(80, 80);
			this.btnAdd3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.btnAdd3.TabIndex = 7;
			this.btnAdd3.Click += new System.EventHandler(this.btnAdd3_Click);
			this.btnAdd2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAdd2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnAdd2.Image = RoboPaint.Properties.Resources.Add_64x64;
			this.btnAdd2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnAdd2.Location = new System.Drawing.Point(299, 333);
			this.btnAdd2.Name = "btnAdd2";
			this.btnAdd2.Size = new System.Drawing.Size(80, 80);
			this.btnAdd2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.btnAdd2.TabIndex = 5;
			this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
			this.btnAdd1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAdd1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnAdd1.Image = RoboPaint.Properties.Resources.Add_64x64;
			this.btnAdd1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnAdd1.Location = new System.Drawing.Point(79, 333);
			this.btnAdd1.Name = "btnAdd1";
			this.btnAdd1.Size = new System.Drawing.Size(80, 80);
			this.btnAdd1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.btnAdd1.TabIndex = 3;
			this.btnAdd1.Click += new System.EventHandler(this.btnAdd1_Click);
			this.btnCanc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCanc.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCanc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnCanc.Image = RoboPaint.Properties.Resources.Cancel_64x64;
			this.btnCanc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnCanc.Location = new System.Drawing.Point(749, 120);
			this.btnCanc.Name = "btnCanc";
			this.btnCanc.Size = new System.Drawing.Size(80, 80);
			this.btnCanc.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.btnCanc.TabIndex = 14;
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnOK.Image = RoboPaint.Properties.Resources.Confirm_64x64;
			this.btnOK.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnOK.Location = new System.Drawing.Point(749, 264);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 80);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.btnOK.TabIndex = 15;
			this.lblProgramWidth1.BackgroundStyle.Class = "";
			this.lblProgramWidth1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramWidth1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblProgramWidth1.Location = new System.Drawing.Point(28, 400);
			this.lblProgramWidth1.Name = "lblProgramWidth1";
			this.lblProgramWidth1.Size = new System.Drawing.Size(190, 32);
			this.lblProgramWidth1.TabIndex = 26;
			this.lblProgramWidth1.Text = "-";
			this.lblProgramWidth1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramWidth1_MouseDown);
			this.lblProgramHeight1.BackgroundStyle.Class = "";
			this.lblProgramHeight1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramHeight1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblProgramHeight1.Location = new System.Drawing.Point(28, 336);
			this.lblProgramHeight1.Name = "lblProgramHeight1";
			this.lblProgramHeight1.Size = new System.Drawing.Size(190, 32);
			this.lblProgramHeight1.TabIndex = 27;
			this.lblProgramHeight1.Text = "800.0";
			this.lblProgramHeight1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramHeight1_MouseDown);
			this.lblProgramHeight2.BackgroundStyle.Class = "";
			this.lblProgramHeight2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramHeight2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblProgramHeight2.Location = new System.Drawing.Point(250, 336);
			this.lblProgramHeight2.Name = "lblProgramHeight2";
			this.lblProgramHeight2.Size = new System.Drawing.Size(190, 32);
			this.lblProgramHeight2.TabIndex = 29;
			this.lblProgramHeight2.Text = "800.0";
			this.lblProgramHeight2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramHeight2_MouseDown);
			this.lblProgramWidth2.BackgroundStyle.Class = "";
			this.lblProgramWidth2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramWidth2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblProgramWidth2.Location = new System.Drawing.Point(250, 400);
			this.lblProgramWidth2.Name = "lblProgramWidth2";
			this.lblProgramWidth2.Size = new System.Drawing.Size(190, 32);
			this.lblProgramWidth2.TabIndex = 28;
			this.lblProgramWidth2.Text = "-";
			this.lblProgramWidth2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramWidth2_MouseDown);
			this.lblProgramHeight3.BackgroundStyle.Class = "";
			this.lblProgramHeight3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramHeight3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblProgramHeight3.Location = new System.Drawing.Point(476, 336);
			this.lblProgramHeight3.Name = "lblProgramHeight3";
			this.lblProgramHeight3.Size = new System.Drawing.Size(190, 32);
			this.lblProgramHeight3.TabIndex = 31;
			this.lblProgramHeight3.Text = "800.0";
			this.lblProgramHeight3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramHeight3_MouseDown);
			this.lblProgramWidth3.BackgroundStyle.Class = "";
			this.lblProgramWidth3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblProgramWidth3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblProgramWidth3.Location = new System.Drawing.Point(476, 400);
			this.lblProgramWidth3.Name = "lblProgramWidth3";
			this.lblProgramWidth3.Size = new System.Drawing.Size(190, 32);
			this.lblProgramWidth3.TabIndex = 30;
			this.lblProgramWidth3.Text = "-";
			this.lblProgramWidth3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProgramWidth3_MouseDown);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.ClientSize = new System.Drawing.Size(841, 462);
			base.Controls.Add(this.lblProgramHeight3);
			base.Controls.Add(this.lblProgramWidth3);
			base.Controls.Add(this.lblProgramHeight2);
			base.Controls.Add(this.lblProgramWidth2);
			base.Controls.Add(this.lblProgramHeight1);
			base.Controls.Add(this.btnAdd1);
			base.Controls.Add(this.lblProgramWidth1);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCanc);
			base.Controls.Add(this.lblField3);
			base.Controls.Add(this.lblField2);
			base.Controls.Add(this.lblField1);
			base.Controls.Add(this.pic3);
			base.Controls.Add(this.pic2);
			base.Controls.Add(this.pic1);
			base.Controls.Add(this.btnAdd3);
			base.Controls.Add(this.btnAdd2);
			this.DoubleBuffered = true;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Name = "SelectCabinetParts";
			base.ShowIcon = false;
			this.Text = "Choose cabinet parts";
			((System.ComponentModel.ISupportInitialize)this.pic3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pic1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
