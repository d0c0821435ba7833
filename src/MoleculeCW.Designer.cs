namespace Burbulator {
  partial class MoleculeCW {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.Is_On = new System.Windows.Forms.CheckBox();
      this.Nmolecules = new NumericControls.NumericBoxDouble();
      this.DCoefficient = new NumericControls.NumericBoxDouble();
      this.QGreenP = new NumericControls.NumericBoxDouble();
      this.QGreenS = new NumericControls.NumericBoxDouble();
      this.QRedS = new NumericControls.NumericBoxDouble();
      this.QRedP = new NumericControls.NumericBoxDouble();
      this.QYellowS = new NumericControls.NumericBoxDouble();
      this.QYellowP = new NumericControls.NumericBoxDouble();
      this.tauD = new NumericControls.NumericBoxDouble();
      this.Nfcs = new NumericControls.NumericBoxDouble();
      this.SGreen = new NumericControls.NumericBoxDouble();
      this.SYellow = new NumericControls.NumericBoxDouble();
      this.SRed = new NumericControls.NumericBoxDouble();
      this.SuspendLayout();
      // 
      // Is_On
      // 
      this.Is_On.AutoSize = true;
      this.Is_On.Location = new System.Drawing.Point(3, 6);
      this.Is_On.Name = "Is_On";
      this.Is_On.Size = new System.Drawing.Size(15, 14);
      this.Is_On.TabIndex = 0;
      this.Is_On.UseVisualStyleBackColor = true;
      this.Is_On.CheckedChanged += new System.EventHandler(this.is_on_CheckedChanged);
      // 
      // Nmolecules
      // 
      this.Nmolecules.Enabled = false;
      this.Nmolecules.Format = "G4";
      this.Nmolecules.Increment = 0.1D;
      this.Nmolecules.IsIndicator = false;
      this.Nmolecules.Location = new System.Drawing.Point(30, 3);
      this.Nmolecules.MaxValue = 1000000D;
      this.Nmolecules.MinValue = 0D;
      this.Nmolecules.Name = "Nmolecules";
      this.Nmolecules.Size = new System.Drawing.Size(45, 20);
      this.Nmolecules.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.Nmolecules.SpinBoxVisible = false;
      this.Nmolecules.StrictIncrement = false;
      this.Nmolecules.TabIndex = 1;
      this.Nmolecules.Value = 94D;
      this.Nmolecules.ValueChanged += new System.EventHandler(this.Nmolecules_ValueChanged);
      // 
      // DCoefficient
      // 
      this.DCoefficient.Enabled = false;
      this.DCoefficient.Format = "G";
      this.DCoefficient.Increment = 0.01D;
      this.DCoefficient.IsIndicator = false;
      this.DCoefficient.Location = new System.Drawing.Point(81, 3);
      this.DCoefficient.MaxValue = 1000000D;
      this.DCoefficient.MinValue = 0D;
      this.DCoefficient.Name = "DCoefficient";
      this.DCoefficient.Size = new System.Drawing.Size(45, 20);
      this.DCoefficient.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.DCoefficient.SpinBoxVisible = false;
      this.DCoefficient.StrictIncrement = false;
      this.DCoefficient.TabIndex = 2;
      this.DCoefficient.Value = 0.02D;
      this.DCoefficient.ValueChanged += new System.EventHandler(this.DCoefficient_ValueChanged);
      // 
      // QGreenP
      // 
      this.QGreenP.Enabled = false;
      this.QGreenP.Format = "G4";
      this.QGreenP.Increment = 5D;
      this.QGreenP.IsIndicator = false;
      this.QGreenP.Location = new System.Drawing.Point(141, 3);
      this.QGreenP.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
      this.QGreenP.MaxValue = 1000000D;
      this.QGreenP.MinValue = 0D;
      this.QGreenP.Name = "QGreenP";
      this.QGreenP.Size = new System.Drawing.Size(45, 20);
      this.QGreenP.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.QGreenP.SpinBoxVisible = false;
      this.QGreenP.StrictIncrement = false;
      this.QGreenP.TabIndex = 3;
      this.QGreenP.Value = 50D;
      this.QGreenP.ValueChanged += new System.EventHandler(this.QGreen_ValueChanged);
      // 
      // QGreenS
      // 
      this.QGreenS.Enabled = false;
      this.QGreenS.Format = "G4";
      this.QGreenS.Increment = 5D;
      this.QGreenS.IsIndicator = false;
      this.QGreenS.Location = new System.Drawing.Point(188, 3);
      this.QGreenS.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
      this.QGreenS.MaxValue = 1000000D;
      this.QGreenS.MinValue = 0D;
      this.QGreenS.Name = "QGreenS";
      this.QGreenS.Size = new System.Drawing.Size(45, 20);
      this.QGreenS.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.QGreenS.SpinBoxVisible = false;
      this.QGreenS.StrictIncrement = false;
      this.QGreenS.TabIndex = 4;
      this.QGreenS.Value = 50D;
      this.QGreenS.ValueChanged += new System.EventHandler(this.QGreen_ValueChanged);
      // 
      // QRedS
      // 
      this.QRedS.Enabled = false;
      this.QRedS.Format = "G4";
      this.QRedS.Increment = 5D;
      this.QRedS.IsIndicator = false;
      this.QRedS.Location = new System.Drawing.Point(295, 3);
      this.QRedS.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
      this.QRedS.MaxValue = 1000000D;
      this.QRedS.MinValue = 0D;
      this.QRedS.Name = "QRedS";
      this.QRedS.Size = new System.Drawing.Size(45, 20);
      this.QRedS.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.QRedS.SpinBoxVisible = false;
      this.QRedS.StrictIncrement = false;
      this.QRedS.TabIndex = 6;
      this.QRedS.Value = 30D;
      this.QRedS.ValueChanged += new System.EventHandler(this.QRed_ValueChanged);
      // 
      // QRedP
      // 
      this.QRedP.Enabled = false;
      this.QRedP.Format = "G4";
      this.QRedP.Increment = 5D;
      this.QRedP.IsIndicator = false;
      this.QRedP.Location = new System.Drawing.Point(248, 3);
      this.QRedP.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
      this.QRedP.MaxValue = 1000000D;
      this.QRedP.MinValue = 0D;
      this.QRedP.Name = "QRedP";
      this.QRedP.Size = new System.Drawing.Size(45, 20);
      this.QRedP.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.QRedP.SpinBoxVisible = false;
      this.QRedP.StrictIncrement = false;
      this.QRedP.TabIndex = 5;
      this.QRedP.Value = 30D;
      this.QRedP.ValueChanged += new System.EventHandler(this.QRed_ValueChanged);
      // 
      // QYellowS
      // 
      this.QYellowS.Enabled = false;
      this.QYellowS.Format = "G4";
      this.QYellowS.Increment = 5D;
      this.QYellowS.IsIndicator = false;
      this.QYellowS.Location = new System.Drawing.Point(402, 3);
      this.QYellowS.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
      this.QYellowS.MaxValue = 1000000D;
      this.QYellowS.MinValue = 0D;
      this.QYellowS.Name = "QYellowS";
      this.QYellowS.Size = new System.Drawing.Size(45, 20);
      this.QYellowS.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.QYellowS.SpinBoxVisible = false;
      this.QYellowS.StrictIncrement = false;
      this.QYellowS.TabIndex = 8;
      this.QYellowS.Value = 30D;
      this.QYellowS.ValueChanged += new System.EventHandler(this.QYellow_ValueChanged);
      // 
      // QYellowP
      // 
      this.QYellowP.Enabled = false;
      this.QYellowP.Format = "G4";
      this.QYellowP.Increment = 5D;
      this.QYellowP.IsIndicator = false;
      this.QYellowP.Location = new System.Drawing.Point(355, 3);
      this.QYellowP.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
      this.QYellowP.MaxValue = 1000000D;
      this.QYellowP.MinValue = 0D;
      this.QYellowP.Name = "QYellowP";
      this.QYellowP.Size = new System.Drawing.Size(45, 20);
      this.QYellowP.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.QYellowP.SpinBoxVisible = false;
      this.QYellowP.StrictIncrement = false;
      this.QYellowP.TabIndex = 7;
      this.QYellowP.Value = 30D;
      this.QYellowP.ValueChanged += new System.EventHandler(this.QYellow_ValueChanged);
      // 
      // tauD
      // 
      this.tauD.Enabled = false;
      this.tauD.Format = "G4";
      this.tauD.Increment = 0.1D;
      this.tauD.IsIndicator = false;
      this.tauD.Location = new System.Drawing.Point(462, 3);
      this.tauD.MaxValue = 1000000000D;
      this.tauD.MinValue = 0D;
      this.tauD.Name = "tauD";
      this.tauD.Size = new System.Drawing.Size(45, 20);
      this.tauD.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.tauD.SpinBoxVisible = false;
      this.tauD.StrictIncrement = false;
      this.tauD.TabIndex = 9;
      this.tauD.Value = 0.5D;
      this.tauD.ValueChanged += new System.EventHandler(this.tauD_ValueChanged);
      // 
      // Nfcs
      // 
      this.Nfcs.Enabled = false;
      this.Nfcs.Format = "G4";
      this.Nfcs.Increment = 0.1D;
      this.Nfcs.IsIndicator = false;
      this.Nfcs.Location = new System.Drawing.Point(513, 3);
      this.Nfcs.MaxValue = 1000000D;
      this.Nfcs.MinValue = 0D;
      this.Nfcs.Name = "Nfcs";
      this.Nfcs.Size = new System.Drawing.Size(45, 20);
      this.Nfcs.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.Nfcs.SpinBoxVisible = false;
      this.Nfcs.StrictIncrement = false;
      this.Nfcs.TabIndex = 10;
      this.Nfcs.Value = 1D;
      this.Nfcs.ValueChanged += new System.EventHandler(this.Nfcs_ValueChanged);
      // 
      // SGreen
      // 
      this.SGreen.Enabled = false;
      this.SGreen.Format = "G4";
      this.SGreen.Increment = 0D;
      this.SGreen.IsIndicator = true;
      this.SGreen.Location = new System.Drawing.Point(573, 3);
      this.SGreen.MaxValue = 1000000D;
      this.SGreen.MinValue = 0D;
      this.SGreen.Name = "SGreen";
      this.SGreen.Size = new System.Drawing.Size(45, 20);
      this.SGreen.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.SGreen.SpinBoxVisible = false;
      this.SGreen.StrictIncrement = false;
      this.SGreen.TabIndex = 11;
      this.SGreen.Value = 0D;
      // 
      // SYellow
      // 
      this.SYellow.Enabled = false;
      this.SYellow.Format = "G4";
      this.SYellow.Increment = 0D;
      this.SYellow.IsIndicator = true;
      this.SYellow.Location = new System.Drawing.Point(675, 3);
      this.SYellow.MaxValue = 1000000D;
      this.SYellow.MinValue = 0D;
      this.SYellow.Name = "SYellow";
      this.SYellow.Size = new System.Drawing.Size(45, 20);
      this.SYellow.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.SYellow.SpinBoxVisible = false;
      this.SYellow.StrictIncrement = false;
      this.SYellow.TabIndex = 13;
      this.SYellow.Value = 0D;
      // 
      // SRed
      // 
      this.SRed.Enabled = false;
      this.SRed.Format = "G4";
      this.SRed.Increment = 0D;
      this.SRed.IsIndicator = true;
      this.SRed.Location = new System.Drawing.Point(624, 3);
      this.SRed.MaxValue = 1000000D;
      this.SRed.MinValue = 0D;
      this.SRed.Name = "SRed";
      this.SRed.Size = new System.Drawing.Size(45, 20);
      this.SRed.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
      this.SRed.SpinBoxVisible = false;
      this.SRed.StrictIncrement = false;
      this.SRed.TabIndex = 12;
      this.SRed.Value = 0D;
      // 
      // MoleculeCW
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.SRed);
      this.Controls.Add(this.SYellow);
      this.Controls.Add(this.SGreen);
      this.Controls.Add(this.Nfcs);
      this.Controls.Add(this.tauD);
      this.Controls.Add(this.QYellowS);
      this.Controls.Add(this.QYellowP);
      this.Controls.Add(this.QRedS);
      this.Controls.Add(this.QRedP);
      this.Controls.Add(this.QGreenS);
      this.Controls.Add(this.QGreenP);
      this.Controls.Add(this.DCoefficient);
      this.Controls.Add(this.Nmolecules);
      this.Controls.Add(this.Is_On);
      this.Name = "MoleculeCW";
      this.Size = new System.Drawing.Size(726, 26);
      this.Load += new System.EventHandler(this.MoleculeCW_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    public System.Windows.Forms.CheckBox Is_On;
    public NumericControls.NumericBoxDouble Nmolecules;
    public NumericControls.NumericBoxDouble DCoefficient;
    public NumericControls.NumericBoxDouble QGreenP;
    public NumericControls.NumericBoxDouble QGreenS;
    public NumericControls.NumericBoxDouble QRedP;
    public NumericControls.NumericBoxDouble QRedS;
    public NumericControls.NumericBoxDouble QYellowP;
    public NumericControls.NumericBoxDouble QYellowS;
    public NumericControls.NumericBoxDouble tauD;
    public NumericControls.NumericBoxDouble Nfcs;
    public NumericControls.NumericBoxDouble SGreen;
    public NumericControls.NumericBoxDouble SRed;
    public NumericControls.NumericBoxDouble SYellow;
  }
}
