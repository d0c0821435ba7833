using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Burbulator
{
    /// <summary>
    /// Writes a decay pattern file, the kind the Pulsed tab loads for a species: from a lifetime
    /// tau and a rotational correlation time rho per colour, the p and s decays convolved with that
    /// colour's IRF. The main window sets the IRFs and options before each use and keeps the form,
    /// so tau and rho stay between uses.
    /// </summary>
    public partial class GeneratePattern : Form
    {
        public MiscParameters.TACOptions TACOptions { get; set; }
        public MiscParameters.Anisotropy AnisoParameters { get; set; }
        public string CurrentPath { get; set; }

        /// <summary>
        /// IRFs of the green, red and yellow channels, p and s, TACOptions.NChannels long.
        /// </summary>
        public double[] IrfP { get; set; }
        public double[] IrfS { get; set; }
        public double[] IrfrP { get; set; }
        public double[] IrfrS { get; set; }
        public double[] IrfyP { get; set; }
        public double[] IrfyS { get; set; }

        public GeneratePattern()
        {
            InitializeComponent();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(CurrentPath))
                saveFileDialog1.InitialDirectory = CurrentPath;
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                SavePattern(saveFileDialog1.FileName);
        }

        /// <summary>
        /// TACOptions.NChannels rows of six tab-separated columns: green p, green s, red p, red s,
        /// yellow p, yellow s.
        /// </summary>
        private void SavePattern(string fileName)
        {
            FSConvolutions aFSCon = new FSConvolutions();
            aFSCon.TACOptions = TACOptions;
            double[][] columns = new double[6][];
            Decays(aFSCon, TauGreen.Value, RhoGreen.Value, IrfP, IrfS, out columns[0], out columns[1]);
            Decays(aFSCon, TauRed.Value, RhoRed.Value, IrfrP, IrfrS, out columns[2], out columns[3]);
            Decays(aFSCon, TauYellow.Value, RhoYellow.Value, IrfyP, IrfyS, out columns[4], out columns[5]);

            using (StreamWriter file = new StreamWriter(fileName))
            {
                string[] row = new string[columns.Length];
                for (int i = 0; i < TACOptions.NChannels; i++)
                {
                    for (int c = 0; c < columns.Length; c++)
                        row[c] = columns[c][i].ToString("G", CultureInfo.InvariantCulture);
                    file.WriteLine(string.Join("\t", row));
                }
            }
        }

        /// <summary>
        /// The p and s decays of one colour: TauRho2PS gives the two sets, each convolved with the
        /// normalised IRF of its polarisation.
        /// </summary>
        private void Decays(FSConvolutions aFSCon, double tau, double rho, double[] irfP, double[] irfS,
                            out double[] p, out double[] s)
        {
            double[] vv = null;
            double[] vh = null;
            aFSCon.TauRho2PS(tau, rho, AnisoParameters, ref vv, ref vh);
            p = Convolve(aFSCon, vv, irfP);
            s = Convolve(aFSCon, vh, irfS);
        }

        private double[] Convolve(FSConvolutions aFSCon, double[] set, double[] irf)
        {
            double[] irfNorm = (double[])irf.Clone();
            double[] p_conv = new double[TACOptions.NChannels];
            double[] F = new double[TACOptions.NChannels];
            int[] lookup = new int[TACOptions.NChannels];
            double q = 0;
            aFSCon.NormPattern(ref irfNorm);
            aFSCon.FastConv(set, irfNorm, ref p_conv, ref F, ref q, ref lookup);
            return p_conv;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
