/*
 * Keeps a row of numeric boxes consistent with each other. Each colour's S indicator is Nfcs times
 * the sum of that colour's P and S boxes. Nmolecules and Nfcs convert through the factor
 * 4/3·BoxSize³/√π, and tauD and DCoefficient convert through w0²/(4·DCoefficient). Changing
 * Nmolecules or Nfcs recomputes the other and then all three colour sums, while setting BoxSize or
 * w0 pushes new values into Nmolecules or tauD.
 */
using System;
using System.Windows.Forms;

namespace Burbulator {
  public partial class MoleculeCW : MoleculeBase {
    public MoleculeCW() {
      InitializeComponent();

      // Groups each colour's two input boxes with its sum indicator.
      GreenControls  = new Control[] { QGreenP, QGreenS, SGreen };
      RedControls    = new Control[] { QRedP, QRedS, SRed };
      YellowControls = new Control[] { QYellowP, QYellowS, SYellow };
      OtherControls  = new Control[] { Nmolecules, DCoefficient, tauD, Nfcs };
    }

    private void MoleculeCW_Load(object sender, EventArgs e) {
      // The designer starts every indicator at 0, so the sums are filled in here.
      SGreen.Value = Nfcs.Value * (QGreenP.Value + QGreenS.Value);
      SRed.Value = Nfcs.Value * (QRedP.Value + QRedS.Value);
      SYellow.Value = Nfcs.Value * (QYellowP.Value + QYellowS.Value);
      Repaint();
    }

    private void is_on_CheckedChanged(object sender, EventArgs e) {
      SuspendLayout();
      AllEnabled = Is_On.Checked;
      ResumeLayout(true);
    }

    private void QGreen_ValueChanged(object sender, EventArgs e) {
      SGreen.Value = Nfcs.Value * (QGreenP.Value + QGreenS.Value);
      OnSGreenChanged();
    }

    private void QRed_ValueChanged(object sender, EventArgs e) {
      SRed.Value = Nfcs.Value * (QRedP.Value + QRedS.Value);
      OnSRedChanged();
    }

    private void QYellow_ValueChanged(object sender, EventArgs e) {
      SYellow.Value = Nfcs.Value * (QYellowP.Value + QYellowS.Value);
      OnSYellowChanged();
    }

    private double _boxSize = 5;

    public double BoxSize {
      get { return _boxSize; }
      set {
        _boxSize = value;

        // With BoxSize 5 and Nfcs 1, this gives 4·125/3/√π ≈ 94.03, which matches the initial
        // Nmolecules of 94.
        Nmolecules.Value = Nfcs.Value * 4 * _boxSize * _boxSize * _boxSize / 3 / Math.Sqrt(Math.PI);
      }
    }

    private double _w0 = 0.2;

    public double w0 {
      get { return _w0; }
      set {
        _w0 = value;

        // With w0 0.2 and DCoefficient 0.02, this gives 0.04/4/0.02 = 0.5, the initial tauD.
        tauD.Value = _w0 * _w0 / 4 / DCoefficient.Value;
      }
    }

    private void Nmolecules_ValueChanged(object sender, EventArgs e) {
      Nfcs.Value = Nmolecules.Value / (4 * _boxSize * _boxSize * _boxSize / 3 / Math.Sqrt(Math.PI));
      // The colour handlers are called directly so that each sum picks up the new Nfcs.
      QGreen_ValueChanged(sender,e);
      QRed_ValueChanged(sender,e);
      QYellow_ValueChanged(sender,e);
    }

    private void Nfcs_ValueChanged(object sender, EventArgs e) {
      Nmolecules.Value = Nfcs.Value * 4 * _boxSize * _boxSize * _boxSize / 3 / Math.Sqrt(Math.PI);
      Nmolecules_ValueChanged(sender, e);
    }

    private void DCoefficient_ValueChanged(object sender, EventArgs e) {
      tauD.Value = _w0 * _w0 / 4 / DCoefficient.Value;
    }

    private void tauD_ValueChanged(object sender, EventArgs e) {
      DCoefficient.Value = _w0 * _w0 / 4 / tauD.Value;
    }
  }
}
