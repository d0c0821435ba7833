namespace Burbulator
{
    partial class RotDiffusion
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
            this.labelDCoefficient = new System.Windows.Forms.Label();
            this.DCoefficient = new NumericControls.NumericBoxDouble();
            this.labelTau = new System.Windows.Forms.Label();
            this.Tau = new NumericControls.NumericBoxDouble();
            this.labelQ = new System.Windows.Forms.Label();
            this.Q = new NumericControls.NumericBoxDouble();
            this.labelTimeStep = new System.Windows.Forms.Label();
            this.TimeStep = new NumericControls.NumericBoxDouble();
            this.labelNPhotons = new System.Windows.Forms.Label();
            this.NPhotons = new NumericControls.NumericBoxDouble();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progress_text = new System.Windows.Forms.Label();
            this.start_button = new System.Windows.Forms.Button();
            this.close_button = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // labelDCoefficient
            // 
            this.labelDCoefficient.AutoSize = true;
            this.labelDCoefficient.Location = new System.Drawing.Point(12, 15);
            this.labelDCoefficient.Name = "labelDCoefficient";
            this.labelDCoefficient.Size = new System.Drawing.Size(130, 13);
            this.labelDCoefficient.TabIndex = 0;
            this.labelDCoefficient.Text = "D (rotational diffusion)";
            // 
            // DCoefficient
            // 
            this.DCoefficient.Format = "G";
            this.DCoefficient.Increment = 0.1D;
            this.DCoefficient.IsIndicator = false;
            this.DCoefficient.Location = new System.Drawing.Point(160, 12);
            this.DCoefficient.MaxValue = 1.7976931348623157E+308D;
            this.DCoefficient.MinValue = 0D;
            this.DCoefficient.Name = "DCoefficient";
            this.DCoefficient.Size = new System.Drawing.Size(80, 20);
            this.DCoefficient.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.DCoefficient.SpinBoxVisible = true;
            this.DCoefficient.StrictIncrement = false;
            this.DCoefficient.TabIndex = 1;
            this.DCoefficient.Value = 1D;
            // 
            // labelTau
            // 
            this.labelTau.AutoSize = true;
            this.labelTau.Location = new System.Drawing.Point(12, 43);
            this.labelTau.Name = "labelTau";
            this.labelTau.Size = new System.Drawing.Size(130, 13);
            this.labelTau.TabIndex = 2;
            this.labelTau.Text = "tau (slowing coefficient)";
            // 
            // Tau
            // 
            this.Tau.Format = "G";
            this.Tau.Increment = 0.1D;
            this.Tau.IsIndicator = false;
            this.Tau.Location = new System.Drawing.Point(160, 40);
            this.Tau.MaxValue = 1.7976931348623157E+308D;
            this.Tau.MinValue = 0D;
            this.Tau.Name = "Tau";
            this.Tau.Size = new System.Drawing.Size(80, 20);
            this.Tau.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.Tau.SpinBoxVisible = true;
            this.Tau.StrictIncrement = false;
            this.Tau.TabIndex = 3;
            this.Tau.Value = 1D;
            // 
            // labelQ
            // 
            this.labelQ.AutoSize = true;
            this.labelQ.Location = new System.Drawing.Point(12, 71);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(130, 13);
            this.labelQ.TabIndex = 4;
            this.labelQ.Text = "q (photons per unit time)";
            // 
            // Q
            // 
            this.Q.Format = "G";
            this.Q.Increment = 10D;
            this.Q.IsIndicator = false;
            this.Q.Location = new System.Drawing.Point(160, 68);
            this.Q.MaxValue = 1.7976931348623157E+308D;
            this.Q.MinValue = 0D;
            this.Q.Name = "Q";
            this.Q.Size = new System.Drawing.Size(80, 20);
            this.Q.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.Q.SpinBoxVisible = true;
            this.Q.StrictIncrement = false;
            this.Q.TabIndex = 5;
            this.Q.Value = 100D;
            // 
            // labelTimeStep
            // 
            this.labelTimeStep.AutoSize = true;
            this.labelTimeStep.Location = new System.Drawing.Point(12, 99);
            this.labelTimeStep.Name = "labelTimeStep";
            this.labelTimeStep.Size = new System.Drawing.Size(130, 13);
            this.labelTimeStep.TabIndex = 6;
            this.labelTimeStep.Text = "dt (time step)";
            // 
            // TimeStep
            // 
            this.TimeStep.Format = "G";
            this.TimeStep.Increment = 0.001D;
            this.TimeStep.IsIndicator = false;
            this.TimeStep.Location = new System.Drawing.Point(160, 96);
            this.TimeStep.MaxValue = 1.7976931348623157E+308D;
            this.TimeStep.MinValue = 0D;
            this.TimeStep.Name = "TimeStep";
            this.TimeStep.Size = new System.Drawing.Size(80, 20);
            this.TimeStep.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TimeStep.SpinBoxVisible = true;
            this.TimeStep.StrictIncrement = false;
            this.TimeStep.TabIndex = 7;
            this.TimeStep.Value = 0.001D;
            // 
            // labelNPhotons
            // 
            this.labelNPhotons.AutoSize = true;
            this.labelNPhotons.Location = new System.Drawing.Point(12, 127);
            this.labelNPhotons.Name = "labelNPhotons";
            this.labelNPhotons.Size = new System.Drawing.Size(130, 13);
            this.labelNPhotons.TabIndex = 8;
            this.labelNPhotons.Text = "N photons";
            // 
            // NPhotons
            // 
            this.NPhotons.Format = "G2";
            this.NPhotons.Increment = 100000D;
            this.NPhotons.IsIndicator = false;
            this.NPhotons.Location = new System.Drawing.Point(160, 124);
            this.NPhotons.MaxValue = 1.7976931348623157E+308D;
            this.NPhotons.MinValue = 0D;
            this.NPhotons.Name = "NPhotons";
            this.NPhotons.Size = new System.Drawing.Size(80, 20);
            this.NPhotons.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.NPhotons.SpinBoxVisible = true;
            this.NPhotons.StrictIncrement = false;
            this.NPhotons.TabIndex = 9;
            this.NPhotons.Value = 1000000D;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 155);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(228, 21);
            this.progressBar1.TabIndex = 10;
            // 
            // progress_text
            // 
            this.progress_text.AutoSize = true;
            this.progress_text.Location = new System.Drawing.Point(12, 183);
            this.progress_text.Name = "progress_text";
            this.progress_text.Size = new System.Drawing.Size(38, 13);
            this.progress_text.TabIndex = 11;
            this.progress_text.Text = "Ready";
            // 
            // start_button
            // 
            this.start_button.Location = new System.Drawing.Point(84, 208);
            this.start_button.Name = "start_button";
            this.start_button.Size = new System.Drawing.Size(75, 23);
            this.start_button.TabIndex = 12;
            this.start_button.Text = "Start";
            this.start_button.UseVisualStyleBackColor = true;
            this.start_button.Click += new System.EventHandler(this.start_button_Click);
            // 
            // close_button
            // 
            this.close_button.Location = new System.Drawing.Point(165, 208);
            this.close_button.Name = "close_button";
            this.close_button.Size = new System.Drawing.Size(75, 23);
            this.close_button.TabIndex = 13;
            this.close_button.Text = "Close";
            this.close_button.UseVisualStyleBackColor = true;
            this.close_button.Click += new System.EventHandler(this.close_button_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // RotDiffusion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 243);
            this.Controls.Add(this.close_button);
            this.Controls.Add(this.start_button);
            this.Controls.Add(this.progress_text);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.NPhotons);
            this.Controls.Add(this.labelNPhotons);
            this.Controls.Add(this.TimeStep);
            this.Controls.Add(this.labelTimeStep);
            this.Controls.Add(this.Q);
            this.Controls.Add(this.labelQ);
            this.Controls.Add(this.Tau);
            this.Controls.Add(this.labelTau);
            this.Controls.Add(this.DCoefficient);
            this.Controls.Add(this.labelDCoefficient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RotDiffusion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rotational diffusion";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RotDiffusion_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDCoefficient;
        private NumericControls.NumericBoxDouble DCoefficient;
        private System.Windows.Forms.Label labelTau;
        private NumericControls.NumericBoxDouble Tau;
        private System.Windows.Forms.Label labelQ;
        private NumericControls.NumericBoxDouble Q;
        private System.Windows.Forms.Label labelTimeStep;
        private NumericControls.NumericBoxDouble TimeStep;
        private System.Windows.Forms.Label labelNPhotons;
        private NumericControls.NumericBoxDouble NPhotons;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label progress_text;
        private System.Windows.Forms.Button start_button;
        private System.Windows.Forms.Button close_button;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
