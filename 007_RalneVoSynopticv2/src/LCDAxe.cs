/*
 * Shows one number on the gauge indicator named "quota", with the text label named "caption"
 * beside it, and exposes both as properties. Setting Value stores the number and queues the
 * indicator update onto the control's thread with BeginInvoke. The getter reads the indicator
 * itself. Mouse events from the gauge, which fills the whole control, are re-raised as the
 * control's own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dundas.Gauges.WinControl;

namespace RalneVo.Synoptic.v2
{
    public partial class LCDAxe : UserControl
    {
        //---------------------- Costructor Function ----------------------
        public LCDAxe()
        {
            setAxeValueDelegate = SetAxeValueMethod;
            // InitializeComponent creates the "quota" indicator and the "caption" label, so every
            // lookup by name below must come after it.
            InitializeComponent();

            //------------------- Manage Back Color LCD ----------------------
            gaugeContainer.BackFrame.BackColor = SynopticPage.AxisBackColor;
            gaugeContainer.BackFrame.BackGradientEndColor = SynopticPage.AxisBackGradientEndColor;

            // Replaces the designer's gold decimal and white digit colours with the shared values
            // held on SynopticPage.
            gaugeContainer.NumericIndicators["quota"].DecimalColor = SynopticPage.AxisDecimalColor;
            gaugeContainer.NumericIndicators["quota"].DigitColor = SynopticPage.AxisDigitColor;
        }
        
        private void SetAxeValueMethod()
        {
            gaugeContainer.NumericIndicators["quota"].Value = _value;
        }
        //-------------------- External Property Function -------------------
        public double Value
        {
            set
            {
                _value = value;
                // BeginInvoke needs the window handle to exist already. The indicator changes only
                // when the queued call runs, so a Value read right after a set can still return
                // the old number.
                if (IsHandleCreated)
                    BeginInvoke(this.setAxeValueDelegate);
                else
                    SetAxeValueMethod();
            }
            get
            {
                return gaugeContainer.NumericIndicators["quota"].Value;
            }
        }

        public string Caption
        {
            get
            {
                return gaugeContainer.Labels["caption"].Text;
            }
            set
            {
                gaugeContainer.Labels["caption"].Text = value;
            }
        }

        public Size GetSize
        {
            get
            {
                return this.Size;
            }
            set
            {
                this.Size = value;
            }
        }

        public int Decimals
        {
            get
            {
                return gaugeContainer.NumericIndicators["quota"].Decimals;
            }

            set
            {
                // Values above 10 are divided by ten with integer division, so 20 gives 2 and 33
                // gives 3; values up to 10 are kept as they are.
                gaugeContainer.NumericIndicators["quota"].Decimals = value>10 ? value/10: value;

                // A count with no matching case leaves FormatString as it was, starting from the
                // designer's "#####.0".
                switch (gaugeContainer.NumericIndicators["quota"].Decimals)
                {
                    case 0 :
                        gaugeContainer.NumericIndicators["quota"].FormatString = "#####0";
                        break;

                    case 1:
                        gaugeContainer.NumericIndicators["quota"].FormatString = "####0.0";
                        break;

                    case 2:
                        gaugeContainer.NumericIndicators["quota"].FormatString = "####0.00";
                        break;

                    case 3:
                        gaugeContainer.NumericIndicators["quota"].FormatString = "###0.000";
                        break;

                    case 33 :
                        gaugeContainer.NumericIndicators["quota"].FormatString = "##0.000";
                        break;
                }
            }
        }

        /// <summary>
        /// The gauge is anchored on all sides and covers the control, so its events are forwarded
        /// to handlers attached to the LCDAxe itself.
        /// </summary>
        private void gaugeContainer_DoubleClick(object sender, EventArgs e)
        {
            this.OnDoubleClick(e); 
        }

        private void gaugeContainer_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }
    }
    //------------------------ Local Variables ------------------------
    public partial class LCDAxe : UserControl
    {
        private delegate void SetAxeValue();
        private SetAxeValue setAxeValueDelegate;

        private double _value;
    }
}
