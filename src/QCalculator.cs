using System;
using System.Drawing;
using System.Windows.Forms;

using NumericControls;

namespace Burbulator
{
    /// <summary>
    /// Splits the brightness of each species between the green (donor) and red (acceptor)
    /// channels: from the total brightness Q and the FRET efficiency E, green gets Q·(1 − E) and
    /// red Q·E. The rows keep their values between uses, since the main window keeps the form.
    /// </summary>
    public partial class QCalculator : Form
    {
        CheckBox[] setBoxes;
        NumericBoxDouble[] qBoxes;
        NumericBoxDouble[] eBoxes;

        /// <summary>
        /// One row per species, each 26 pixels below the one before.
        /// </summary>
        public QCalculator(int nSpecies)
        {
            InitializeComponent();

            setBoxes = new CheckBox[nSpecies];
            qBoxes = new NumericBoxDouble[nSpecies];
            eBoxes = new NumericBoxDouble[nSpecies];
            for (int i = 0; i < nSpecies; i++)
            {
                int y = 32 + i * 26;
                setBoxes[i] = new CheckBox();
                setBoxes[i].Text = (i + 1).ToString();
                setBoxes[i].Location = new Point(15, y);
                setBoxes[i].Size = new Size(45, 20);
                qBoxes[i] = NewBox(new Point(70, y), 100, 1000000);
                eBoxes[i] = NewBox(new Point(150, y), 0, 1);
                Controls.Add(setBoxes[i]);
                Controls.Add(qBoxes[i]);
                Controls.Add(eBoxes[i]);
            }
            int buttonsY = 40 + nSpecies * 26;
            OK.Location = new Point(OK.Location.X, buttonsY);
            Cancel.Location = new Point(Cancel.Location.X, buttonsY);
            ClientSize = new Size(ClientSize.Width, buttonsY + 35);
        }

        private static NumericBoxDouble NewBox(Point location, double value, double maxValue)
        {
            NumericBoxDouble box = new NumericBoxDouble();
            box.Format = "G4";
            box.MinValue = 0;
            box.MaxValue = maxValue;
            box.Location = location;
            box.Size = new Size(70, 20);
            box.Value = value;
            return box;
        }

        public bool[] IsSet
        {
            get
            {
                bool[] isSet = new bool[setBoxes.Length];
                for (int i = 0; i < isSet.Length; i++)
                    isSet[i] = setBoxes[i].Checked;
                return isSet;
            }
        }

        public double[] QGreen
        {
            get
            {
                double[] q = new double[qBoxes.Length];
                for (int i = 0; i < q.Length; i++)
                    q[i] = qBoxes[i].Value * (1 - eBoxes[i].Value);
                return q;
            }
        }

        public double[] QRed
        {
            get
            {
                double[] q = new double[qBoxes.Length];
                for (int i = 0; i < q.Length; i++)
                    q[i] = qBoxes[i].Value * eBoxes[i].Value;
                return q;
            }
        }
    }
}
