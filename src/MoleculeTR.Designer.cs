namespace Burbulator
{
    partial class MoleculeTR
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
            this.UseTauRho = new System.Windows.Forms.CheckBox();
            this.TauGreen = new NumericControls.NumericBoxDouble();
            this.RhoGreen = new NumericControls.NumericBoxDouble();
            this.RhoRed = new NumericControls.NumericBoxDouble();
            this.TauRed = new NumericControls.NumericBoxDouble();
            this.RhoYellow = new NumericControls.NumericBoxDouble();
            this.TauYellow = new NumericControls.NumericBoxDouble();
            this.TauRhoFile = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // UseTauRho
            // 
            this.UseTauRho.AutoSize = true;
            this.UseTauRho.Checked = true;
            this.UseTauRho.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UseTauRho.Location = new System.Drawing.Point(3, 6);
            this.UseTauRho.Name = "UseTauRho";
            this.UseTauRho.Size = new System.Drawing.Size(15, 14);
            this.UseTauRho.TabIndex = 0;
            this.UseTauRho.UseVisualStyleBackColor = true;
            // 
            // TauGreen
            // 
            this.TauGreen.Format = "G";
            this.TauGreen.Increment = 0.5D;
            this.TauGreen.IsIndicator = false;
            this.TauGreen.Location = new System.Drawing.Point(30, 3);
            this.TauGreen.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.TauGreen.MaxValue = 1.7976931348623157E+308D;
            this.TauGreen.MinValue = 0D;
            this.TauGreen.Name = "TauGreen";
            this.TauGreen.Size = new System.Drawing.Size(45, 20);
            this.TauGreen.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TauGreen.SpinBoxVisible = false;
            this.TauGreen.StrictIncrement = false;
            this.TauGreen.TabIndex = 1;
            this.TauGreen.Value = 5D;
            // 
            // RhoGreen
            // 
            this.RhoGreen.Format = "G";
            this.RhoGreen.Increment = 0.5D;
            this.RhoGreen.IsIndicator = false;
            this.RhoGreen.Location = new System.Drawing.Point(77, 3);
            this.RhoGreen.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.RhoGreen.MaxValue = 1.7976931348623157E+308D;
            this.RhoGreen.MinValue = 0D;
            this.RhoGreen.Name = "RhoGreen";
            this.RhoGreen.Size = new System.Drawing.Size(45, 20);
            this.RhoGreen.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.RhoGreen.SpinBoxVisible = false;
            this.RhoGreen.StrictIncrement = false;
            this.RhoGreen.TabIndex = 2;
            this.RhoGreen.Value = 1D;
            // 
            // RhoRed
            // 
            this.RhoRed.Format = "G";
            this.RhoRed.Increment = 0.5D;
            this.RhoRed.IsIndicator = false;
            this.RhoRed.Location = new System.Drawing.Point(184, 3);
            this.RhoRed.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.RhoRed.MaxValue = 1.7976931348623157E+308D;
            this.RhoRed.MinValue = 0D;
            this.RhoRed.Name = "RhoRed";
            this.RhoRed.Size = new System.Drawing.Size(45, 20);
            this.RhoRed.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.RhoRed.SpinBoxVisible = false;
            this.RhoRed.StrictIncrement = false;
            this.RhoRed.TabIndex = 4;
            this.RhoRed.Value = 1D;
            // 
            // TauRed
            // 
            this.TauRed.Format = "G";
            this.TauRed.Increment = 0.5D;
            this.TauRed.IsIndicator = false;
            this.TauRed.Location = new System.Drawing.Point(137, 3);
            this.TauRed.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.TauRed.MaxValue = 1.7976931348623157E+308D;
            this.TauRed.MinValue = 0D;
            this.TauRed.Name = "TauRed";
            this.TauRed.Size = new System.Drawing.Size(45, 20);
            this.TauRed.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TauRed.SpinBoxVisible = false;
            this.TauRed.StrictIncrement = false;
            this.TauRed.TabIndex = 3;
            this.TauRed.Value = 5D;
            // 
            // RhoYellow
            // 
            this.RhoYellow.Format = "G";
            this.RhoYellow.Increment = 0.5D;
            this.RhoYellow.IsIndicator = false;
            this.RhoYellow.Location = new System.Drawing.Point(291, 3);
            this.RhoYellow.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.RhoYellow.MaxValue = 1.7976931348623157E+308D;
            this.RhoYellow.MinValue = 0D;
            this.RhoYellow.Name = "RhoYellow";
            this.RhoYellow.Size = new System.Drawing.Size(45, 20);
            this.RhoYellow.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.RhoYellow.SpinBoxVisible = false;
            this.RhoYellow.StrictIncrement = false;
            this.RhoYellow.TabIndex = 6;
            this.RhoYellow.Value = 1D;
            // 
            // TauYellow
            // 
            this.TauYellow.Format = "G";
            this.TauYellow.Increment = 0.5D;
            this.TauYellow.IsIndicator = false;
            this.TauYellow.Location = new System.Drawing.Point(244, 3);
            this.TauYellow.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.TauYellow.MaxValue = 1.7976931348623157E+308D;
            this.TauYellow.MinValue = 0D;
            this.TauYellow.Name = "TauYellow";
            this.TauYellow.Size = new System.Drawing.Size(45, 20);
            this.TauYellow.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TauYellow.SpinBoxVisible = false;
            this.TauYellow.StrictIncrement = false;
            this.TauYellow.TabIndex = 5;
            this.TauYellow.Value = 5D;
            // 
            // TauRhoFile
            // 
            this.TauRhoFile.AutoSize = true;
            this.TauRhoFile.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.TauRhoFile.LinkColor = System.Drawing.Color.Blue;
            this.TauRhoFile.Location = new System.Drawing.Point(351, 6);
            this.TauRhoFile.Name = "TauRhoFile";
            this.TauRhoFile.Size = new System.Drawing.Size(61, 13);
            this.TauRhoFile.TabIndex = 7;
            this.TauRhoFile.TabStop = true;
            this.TauRhoFile.Text = "(not a path)";
            // 
            // MoleculeTR
            // 
            this.Controls.Add(this.TauRhoFile);
            this.Controls.Add(this.RhoYellow);
            this.Controls.Add(this.TauYellow);
            this.Controls.Add(this.RhoRed);
            this.Controls.Add(this.TauRed);
            this.Controls.Add(this.RhoGreen);
            this.Controls.Add(this.TauGreen);
            this.Controls.Add(this.UseTauRho);
            this.Name = "MoleculeTR";
            this.Size = new System.Drawing.Size(500, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
