/*
 * Shows a dialog for editing four sizes of a paint list row: the width and height of its first
 * program size and of its inner size. Each value is edited by tapping its label. Lang must be set
 * before Plr, because Lang reads the labels' designer text as message keys and stores the "(mm):"
 * prefixes that Plr and the click handlers put in front of each value. Each tap opens one shared
 * numeric keypad, and the entered value is written straight back into the row object.
 */
using System;
using System.Windows.Forms;
using RalneVo.ClassLibraries;

namespace RoboPaint
{
    public partial class ModifyWinDimensions : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Label prefixes, filled by Lang; if Lang is never set they stay empty, so the labels show
        /// only the number.
        /// </summary>
        private string _widthDefLbl = string.Empty;
        private string _heightDefLbl = string.Empty;
        private string _widthDefInnLbl = string.Empty;
        private string _heightDefInnLbl = string.Empty;
        private PrinefenLanguage _lang;
        private PaintListRow _plr;
        /// <summary>
        /// One keypad instance is reused for every edit; the constructor sets it to accept
        /// decimals.
        /// </summary>
        private NumericKeyBoard nkb = new NumericKeyBoard();
        internal PaintListRow Plr
        {
            get
            {
                return _plr;
            }
            set
            {
                _plr = value;
                // Values are shown with one decimal, e.g. a width of 1200 shows as the prefix
                // followed by "1200.0". Only the first entry of ProgramSizes is shown or edited.
                lblProgramWidth.Text = _widthDefLbl + _plr.ProgramSizes[0].Width.ToString("0.0");
                lblProgramHeight.Text = _heightDefLbl + _plr.ProgramSizes[0].Height.ToString("0.0");
                lblInnerWidth.Text = _widthDefInnLbl + _plr.InnerSize.Width.ToString("0.0");
                lblInnerHeight.Text = _heightDefInnLbl + _plr.InnerSize.Height.ToString("0.0");
            }
        }
        public PrinefenLanguage Lang
        {
            set
            {
                _lang = value;
                // If the lookup result starts with '#', the designer text itself becomes the
                // prefix, so all four labels keep their current text.
                if (_lang.GetMessage(lblProgramWidth.Text).StartsWith("#"))
                {
                    _widthDefLbl = lblProgramWidth.Text + " (mm):";
                    _heightDefLbl = lblProgramHeight.Text + " (mm):";
                    _widthDefInnLbl = lblInnerWidth.Text + " (mm):";
                    _heightDefInnLbl = lblInnerHeight.Text + " (mm):";
                    return;
                }
                lblProgramWidth.Text = _widthDefLbl = _lang.GetMessage(lblProgramWidth.Text) + " (mm):";
                lblProgramHeight.Text = _heightDefLbl = _lang.GetMessage(lblProgramHeight.Text) + " (mm):";
                lblInnerWidth.Text = _widthDefInnLbl = _lang.GetMessage(lblInnerWidth.Text) + " (mm):";
                lblInnerHeight.Text = _heightDefInnLbl = _lang.GetMessage(lblInnerHeight.Text) + " (mm):";
            }
        }

        public ModifyWinDimensions()
        {
            InitializeComponent();
            nkb.IsInteger = false;
        }

        private void lblProgramWidth_MouseDown(object sender, MouseEventArgs e)
        {
            double value = GetNum(_plr.ProgramSizes[0].Width);
            lblProgramWidth.Text = _widthDefLbl + value.ToString("0.0");
            // Cast back to float for storage; on cancel GetNum returns the old value, so it is
            // rewritten unchanged.
            _plr.ProgramSizes[0].Width = (float)value;
        }

        private void lblProgramHeight_MouseDown(object sender, MouseEventArgs e)
        {
            double value = GetNum(_plr.ProgramSizes[0].Height);
            lblProgramHeight.Text = _heightDefLbl + value.ToString("0.0");
            _plr.ProgramSizes[0].Height = (float)value;
        }

        private void lblInnerWidth_MouseDown(object sender, MouseEventArgs e)
        {
            double value = GetNum(_plr.InnerSize.Width);
            lblInnerWidth.Text = _widthDefInnLbl + value.ToString("0.0");
            _plr.InnerSize.Width = (float)value;
        }

        private void lblInnerHeight_MouseDown(object sender, MouseEventArgs e)
        {
            double value = GetNum(_plr.InnerSize.Height);
            lblInnerHeight.Text = _heightDefInnLbl + value.ToString("0.0");
            _plr.InnerSize.Height = (float)value;
        }

        private double GetNum(double actualVal)
        {
            nkb.ValoreFP = actualVal;
            // Blocks until the keypad closes; any result other than OK keeps actualVal.
            if (nkb.ShowDialog() == DialogResult.OK)
            {
                return nkb.ValoreFP;
            }
            return actualVal;
        }

        private void ModifyWinDimensions_Activated(object sender, EventArgs e)
        {
            // Checked on every activation; this form only hides these labels and never shows them
            // again.
            if (NonVolatileData.ConveyorLoading)
            {
                lblProgramHeight.Visible = false;
                lblProgramWidth.Visible = false;
            }
        }
    }
}
