namespace RalneVo.Synoptic.v2
{
    partial class LCDAxe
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Dundas.Gauges.WinControl.GaugeLabel gaugeLabel1 = new Dundas.Gauges.WinControl.GaugeLabel();
            Dundas.Gauges.WinControl.NumericIndicator numericIndicator1 = new Dundas.Gauges.WinControl.NumericIndicator();
            Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
            this.gaugeContainer = new Dundas.Gauges.WinControl.GaugeContainer();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // gaugeContainer
            // 
            this.gaugeContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gaugeContainer.BackFrame.BackColor = System.Drawing.Color.Black;
            this.gaugeContainer.BackFrame.BackGradientEndColor = System.Drawing.Color.DimGray;
            this.gaugeContainer.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.Diagonal;
            this.gaugeContainer.BackFrame.BorderColor = System.Drawing.Color.White;
            this.gaugeContainer.BackFrame.BorderWidth = 1;
            this.gaugeContainer.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            this.gaugeContainer.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Rounded;
            this.gaugeContainer.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.SimpleWithoutCenterPoint;
            this.gaugeContainer.BackFrame.FrameWidth = 5F;
            this.gaugeContainer.BackFrame.ShadowOffset = 3F;
            this.gaugeContainer.CausesValidation = false;
            this.gaugeContainer.InternalBackgroundPaint = false;
            gaugeLabel1.BackColor = System.Drawing.Color.Empty;
            gaugeLabel1.BackGradientEndColor = System.Drawing.Color.Empty;
            gaugeLabel1.Font = new System.Drawing.Font("Courier New", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gaugeLabel1.Location.X = 0F;
            gaugeLabel1.Location.Y = 5F;
            gaugeLabel1.Name = "caption";
            gaugeLabel1.Parent = "";
            gaugeLabel1.ResizeMode = Dundas.Gauges.WinControl.ResizeMode.AutoFontSize;
            gaugeLabel1.Size.Height = 100F;
            gaugeLabel1.Size.Width = 50F;
            gaugeLabel1.Text = "X2";
            gaugeLabel1.TextColor = System.Drawing.Color.Red;
            this.gaugeContainer.Labels.Add(gaugeLabel1);
            this.gaugeContainer.Location = new System.Drawing.Point(0, 0);
            this.gaugeContainer.Name = "gaugeContainer";
            numericIndicator1.BackColor = System.Drawing.Color.Transparent;
            numericIndicator1.BackGradientEndColor = System.Drawing.Color.DimGray;
            numericIndicator1.BackGradientType = Dundas.Gauges.WinControl.GradientType.NoGradient;
            numericIndicator1.BorderColor = System.Drawing.Color.White;
            numericIndicator1.BorderWidth = 0;
            numericIndicator1.DecimalColor = System.Drawing.Color.Gold;
            numericIndicator1.DigitColor = System.Drawing.Color.White;
            numericIndicator1.FormatString = "#####.0";
            numericIndicator1.IndicatorStyle = Dundas.Gauges.WinControl.NumericIndicatorStyle.Dot15x25;
            numericIndicator1.LedDimColor = System.Drawing.Color.Empty;
            numericIndicator1.Location.X = 20F;
            numericIndicator1.Location.Y = 0F;
            numericIndicator1.Name = "quota";
            numericIndicator1.Parent = "";
            numericIndicator1.SeparatorColor = System.Drawing.Color.White;
            numericIndicator1.ShowDecimalPoint = true;
            numericIndicator1.ShowLeadingZeros = false;
            numericIndicator1.Size.Height = 99F;
            numericIndicator1.Size.Width = 80F;
            numericIndicator1.Style = Dundas.Gauges.WinControl.NumericIndicatorStyle.Dot15x25;
            numericIndicator1.Value = -12345;
            this.gaugeContainer.NumericIndicators.Add(numericIndicator1);
            this.gaugeContainer.RefreshRate = 10D;
            this.gaugeContainer.Size = new System.Drawing.Size(160, 30);
            this.gaugeContainer.TabIndex = 6;
            this.gaugeContainer.TextAntiAliasingQuality = Dundas.Gauges.WinControl.TextAntiAliasingQuality.Normal;
            inputValue1.Name = "Default";
            this.gaugeContainer.Values.Add(inputValue1);
            this.gaugeContainer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gaugeContainer_MouseUp);
            this.gaugeContainer.DoubleClick += new System.EventHandler(this.gaugeContainer_DoubleClick);
            // 
            // LCDAxe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gaugeContainer);
            this.DoubleBuffered = true;
            this.Name = "LCDAxe";
            this.Size = new System.Drawing.Size(160, 30);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public Dundas.Gauges.WinControl.GaugeContainer gaugeContainer;
    }
}
