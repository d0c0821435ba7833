/*
 * A row of three tau/rho box pairs, plus a checkbox and a link label. The constructor hands these
 * controls to the MoleculeBase colour groups and then calls Repaint. DecayPatternFullName keeps
 * the full path but shows only the file name.
 */
using System.IO;
using System.Windows.Forms;

namespace Burbulator
{
    public partial class MoleculeTR : MoleculeBase
    {
        public CheckBox UseTauRho;
        public NumericControls.NumericBoxDouble TauGreen;
        public NumericControls.NumericBoxDouble RhoGreen;
        public NumericControls.NumericBoxDouble RhoRed;
        public NumericControls.NumericBoxDouble TauRed;
        public NumericControls.NumericBoxDouble RhoYellow;
        public NumericControls.NumericBoxDouble TauYellow;

        public LinkLabel TauRhoFile;
        /// <summary>
        /// The starting value matches the link text that the designer sets.
        /// </summary>
        string _decayPatternFullName = "(not a path)";

        public string DecayPatternFullName
        {
            get { return _decayPatternFullName; }
            // Path.GetFileName strips the directories, so "dir/decay.dat" is shown as "decay.dat",
            // and a path ending in a separator shows empty text.
            set
            {
                _decayPatternFullName = value;
                TauRhoFile.Text = Path.GetFileName(_decayPatternFullName);
            }
        }

        public MoleculeTR()
        {
            InitializeComponent();

            // The groups are built after InitializeComponent so they hold the created boxes rather
            // than nulls.
            GreenControls = new Control[] { TauGreen, RhoGreen };
            RedControls = new Control[] { TauRed, RhoRed };
            YellowControls = new Control[] { TauYellow, RhoYellow };

            OtherControls = new Control[] { UseTauRho, TauRhoFile };

            Repaint();
        }
    }
}
