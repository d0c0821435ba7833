namespace Burbulator
{
    partial class MoleculeDynamics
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
            this.RatesRad = new NumericControls.NumericArrayDouble();
            this.KBrightDark = new NumericControls.NumericBoxDouble();
            this.KBrightBleached = new NumericControls.NumericBoxDouble();
            this.RatesNonRad = new NumericControls.NumericArrayDouble();
            this.KDarkBright = new NumericControls.NumericBoxDouble();
            this.SuspendLayout();
            // 
            // RatesRad
            // 
            this.RatesRad.ElementsFlow = System.Windows.Forms.Orientation.Horizontal;
            this.RatesRad.ElementsVisible = 10;
            this.RatesRad.IndexSize = new System.Drawing.Size(0, 20);
            this.RatesRad.Location = new System.Drawing.Point(3, 3);
            this.RatesRad.Name = "RatesRad";
            this.RatesRad.Size = new System.Drawing.Size(271, 20);
            this.RatesRad.TabIndex = 0;
            this.RatesRad.Value = new double[] { 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D };
            // 
            // KBrightDark
            // 
            this.KBrightDark.Format = "G";
            this.KBrightDark.Increment = 0.1D;
            this.KBrightDark.IsIndicator = false;
            this.KBrightDark.Location = new System.Drawing.Point(280, 3);
            this.KBrightDark.MaxValue = 1.7976931348623157E+308D;
            this.KBrightDark.MinValue = 0D;
            this.KBrightDark.Name = "KBrightDark";
            this.KBrightDark.Size = new System.Drawing.Size(45, 20);
            this.KBrightDark.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.KBrightDark.SpinBoxVisible = false;
            this.KBrightDark.StrictIncrement = false;
            this.KBrightDark.TabIndex = 1;
            this.KBrightDark.Value = 0D;
            // 
            // KBrightBleached
            // 
            this.KBrightBleached.Format = "G";
            this.KBrightBleached.Increment = 0.1D;
            this.KBrightBleached.IsIndicator = false;
            this.KBrightBleached.Location = new System.Drawing.Point(331, 3);
            this.KBrightBleached.MaxValue = 1.7976931348623157E+308D;
            this.KBrightBleached.MinValue = 0D;
            this.KBrightBleached.Name = "KBrightBleached";
            this.KBrightBleached.Size = new System.Drawing.Size(45, 20);
            this.KBrightBleached.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.KBrightBleached.SpinBoxVisible = false;
            this.KBrightBleached.StrictIncrement = false;
            this.KBrightBleached.TabIndex = 2;
            this.KBrightBleached.Value = 0D;
            // 
            // RatesNonRad
            // 
            this.RatesNonRad.ElementsFlow = System.Windows.Forms.Orientation.Horizontal;
            this.RatesNonRad.ElementsVisible = 10;
            this.RatesNonRad.IndexSize = new System.Drawing.Size(0, 20);
            this.RatesNonRad.Location = new System.Drawing.Point(401, 3);
            this.RatesNonRad.Name = "RatesNonRad";
            this.RatesNonRad.Size = new System.Drawing.Size(271, 20);
            this.RatesNonRad.TabIndex = 3;
            this.RatesNonRad.Value = new double[] { 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D, 0D };
            // 
            // KDarkBright
            // 
            this.KDarkBright.Format = "G";
            this.KDarkBright.Increment = 0.1D;
            this.KDarkBright.IsIndicator = false;
            this.KDarkBright.Location = new System.Drawing.Point(678, 3);
            this.KDarkBright.MaxValue = 1.7976931348623157E+308D;
            this.KDarkBright.MinValue = 0D;
            this.KDarkBright.Name = "KDarkBright";
            this.KDarkBright.Size = new System.Drawing.Size(45, 20);
            this.KDarkBright.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.KDarkBright.SpinBoxVisible = false;
            this.KDarkBright.StrictIncrement = false;
            this.KDarkBright.TabIndex = 4;
            this.KDarkBright.Value = 0D;
            // 
            // MoleculeDynamics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.KDarkBright);
            this.Controls.Add(this.RatesNonRad);
            this.Controls.Add(this.KBrightBleached);
            this.Controls.Add(this.KBrightDark);
            this.Controls.Add(this.RatesRad);
            this.Name = "MoleculeDynamics";
            this.Size = new System.Drawing.Size(726, 26);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
