namespace Burbulator
{
    partial class GeneratePattern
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
            this.TauGreen = new NumericControls.NumericBoxDouble();
            this.RhoGreen = new NumericControls.NumericBoxDouble();
            this.TauRed = new NumericControls.NumericBoxDouble();
            this.RhoRed = new NumericControls.NumericBoxDouble();
            this.TauYellow = new NumericControls.NumericBoxDouble();
            this.RhoYellow = new NumericControls.NumericBoxDouble();
            this.labelTau = new System.Windows.Forms.Label();
            this.labelRho = new System.Windows.Forms.Label();
            this.labelGreen = new System.Windows.Forms.Label();
            this.labelRed = new System.Windows.Forms.Label();
            this.labelYellow = new System.Windows.Forms.Label();
            this.Save = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // TauGreen
            // 
            this.TauGreen.Format = "G";
            this.TauGreen.Increment = 0.1D;
            this.TauGreen.IsIndicator = false;
            this.TauGreen.Location = new System.Drawing.Point(80, 30);
            this.TauGreen.MaxValue = 1.7976931348623157E+308D;
            this.TauGreen.MinValue = 0D;
            this.TauGreen.Name = "TauGreen";
            this.TauGreen.Size = new System.Drawing.Size(60, 20);
            this.TauGreen.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TauGreen.SpinBoxVisible = true;
            this.TauGreen.StrictIncrement = false;
            this.TauGreen.TabIndex = 0;
            this.TauGreen.Value = 4D;
            // 
            // RhoGreen
            // 
            this.RhoGreen.Format = "G";
            this.RhoGreen.Increment = 0.1D;
            this.RhoGreen.IsIndicator = false;
            this.RhoGreen.Location = new System.Drawing.Point(150, 30);
            this.RhoGreen.MaxValue = 1.7976931348623157E+308D;
            this.RhoGreen.MinValue = 0D;
            this.RhoGreen.Name = "RhoGreen";
            this.RhoGreen.Size = new System.Drawing.Size(60, 20);
            this.RhoGreen.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.RhoGreen.SpinBoxVisible = true;
            this.RhoGreen.StrictIncrement = false;
            this.RhoGreen.TabIndex = 1;
            this.RhoGreen.Value = 1D;
            // 
            // TauRed
            // 
            this.TauRed.Format = "G";
            this.TauRed.Increment = 0.1D;
            this.TauRed.IsIndicator = false;
            this.TauRed.Location = new System.Drawing.Point(80, 58);
            this.TauRed.MaxValue = 1.7976931348623157E+308D;
            this.TauRed.MinValue = 0D;
            this.TauRed.Name = "TauRed";
            this.TauRed.Size = new System.Drawing.Size(60, 20);
            this.TauRed.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TauRed.SpinBoxVisible = true;
            this.TauRed.StrictIncrement = false;
            this.TauRed.TabIndex = 2;
            this.TauRed.Value = 4D;
            // 
            // RhoRed
            // 
            this.RhoRed.Format = "G";
            this.RhoRed.Increment = 0.1D;
            this.RhoRed.IsIndicator = false;
            this.RhoRed.Location = new System.Drawing.Point(150, 58);
            this.RhoRed.MaxValue = 1.7976931348623157E+308D;
            this.RhoRed.MinValue = 0D;
            this.RhoRed.Name = "RhoRed";
            this.RhoRed.Size = new System.Drawing.Size(60, 20);
            this.RhoRed.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.RhoRed.SpinBoxVisible = true;
            this.RhoRed.StrictIncrement = false;
            this.RhoRed.TabIndex = 3;
            this.RhoRed.Value = 1D;
            // 
            // TauYellow
            // 
            this.TauYellow.Format = "G";
            this.TauYellow.Increment = 0.1D;
            this.TauYellow.IsIndicator = false;
            this.TauYellow.Location = new System.Drawing.Point(80, 86);
            this.TauYellow.MaxValue = 1.7976931348623157E+308D;
            this.TauYellow.MinValue = 0D;
            this.TauYellow.Name = "TauYellow";
            this.TauYellow.Size = new System.Drawing.Size(60, 20);
            this.TauYellow.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TauYellow.SpinBoxVisible = true;
            this.TauYellow.StrictIncrement = false;
            this.TauYellow.TabIndex = 4;
            this.TauYellow.Value = 4D;
            // 
            // RhoYellow
            // 
            this.RhoYellow.Format = "G";
            this.RhoYellow.Increment = 0.1D;
            this.RhoYellow.IsIndicator = false;
            this.RhoYellow.Location = new System.Drawing.Point(150, 86);
            this.RhoYellow.MaxValue = 1.7976931348623157E+308D;
            this.RhoYellow.MinValue = 0D;
            this.RhoYellow.Name = "RhoYellow";
            this.RhoYellow.Size = new System.Drawing.Size(60, 20);
            this.RhoYellow.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.RhoYellow.SpinBoxVisible = true;
            this.RhoYellow.StrictIncrement = false;
            this.RhoYellow.TabIndex = 5;
            this.RhoYellow.Value = 1D;
            // 
            // labelTau
            // 
            this.labelTau.AutoSize = true;
            this.labelTau.Location = new System.Drawing.Point(80, 9);
            this.labelTau.Name = "labelTau";
            this.labelTau.Size = new System.Drawing.Size(45, 13);
            this.labelTau.TabIndex = 6;
            this.labelTau.Text = "tau (ns)";
            // 
            // labelRho
            // 
            this.labelRho.AutoSize = true;
            this.labelRho.Location = new System.Drawing.Point(150, 9);
            this.labelRho.Name = "labelRho";
            this.labelRho.Size = new System.Drawing.Size(45, 13);
            this.labelRho.TabIndex = 7;
            this.labelRho.Text = "rho (ns)";
            // 
            // labelGreen
            // 
            this.labelGreen.AutoSize = true;
            this.labelGreen.Location = new System.Drawing.Point(12, 33);
            this.labelGreen.Name = "labelGreen";
            this.labelGreen.Size = new System.Drawing.Size(45, 13);
            this.labelGreen.TabIndex = 8;
            this.labelGreen.Text = "Green";
            // 
            // labelRed
            // 
            this.labelRed.AutoSize = true;
            this.labelRed.Location = new System.Drawing.Point(12, 61);
            this.labelRed.Name = "labelRed";
            this.labelRed.Size = new System.Drawing.Size(45, 13);
            this.labelRed.TabIndex = 9;
            this.labelRed.Text = "Red";
            // 
            // labelYellow
            // 
            this.labelYellow.AutoSize = true;
            this.labelYellow.Location = new System.Drawing.Point(12, 89);
            this.labelYellow.Name = "labelYellow";
            this.labelYellow.Size = new System.Drawing.Size(45, 13);
            this.labelYellow.TabIndex = 10;
            this.labelYellow.Text = "Yellow";
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(70, 125);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(75, 23);
            this.Save.TabIndex = 11;
            this.Save.Text = "Save...";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(150, 125);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 12;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.Close_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Decay pattern (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // GeneratePattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(240, 160);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.labelYellow);
            this.Controls.Add(this.labelRed);
            this.Controls.Add(this.labelGreen);
            this.Controls.Add(this.labelRho);
            this.Controls.Add(this.labelTau);
            this.Controls.Add(this.RhoYellow);
            this.Controls.Add(this.TauYellow);
            this.Controls.Add(this.RhoRed);
            this.Controls.Add(this.TauRed);
            this.Controls.Add(this.RhoGreen);
            this.Controls.Add(this.TauGreen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneratePattern";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generate pattern";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NumericControls.NumericBoxDouble TauGreen;
        private NumericControls.NumericBoxDouble RhoGreen;
        private NumericControls.NumericBoxDouble TauRed;
        private NumericControls.NumericBoxDouble RhoRed;
        private NumericControls.NumericBoxDouble TauYellow;
        private NumericControls.NumericBoxDouble RhoYellow;
        private System.Windows.Forms.Label labelTau;
        private System.Windows.Forms.Label labelRho;
        private System.Windows.Forms.Label labelGreen;
        private System.Windows.Forms.Label labelRed;
        private System.Windows.Forms.Label labelYellow;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
