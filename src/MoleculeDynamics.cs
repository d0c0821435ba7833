/*
 * A strip of rate inputs: two array editors (RatesRad and RatesNonRad) and three single-value
 * boxes. The constructor sets how many array elements are shown, and AllEnabled turns all five
 * inputs on or off together.
 */
using System.Windows.Forms;

namespace Burbulator
{
    public partial class MoleculeDynamics : UserControl
    {
        bool _allEnabled;

        public NumericControls.NumericBoxDouble KBrightDark;
        public NumericControls.NumericArrayDouble RatesRad;
        public NumericControls.NumericBoxDouble KBrightBleached;
        public NumericControls.NumericArrayDouble RatesNonRad;
        public NumericControls.NumericBoxDouble KDarkBright;

        /// <summary>
        /// Both arrays start with 10 visible elements from the designer. NStates replaces that
        /// count, and it can only be set after InitializeComponent has created the controls.
        /// </summary>
        public MoleculeDynamics(int NStates)
        {
            InitializeComponent();
            RatesRad.ElementsVisible = NStates;
            RatesNonRad.ElementsVisible = NStates;
        }

        /// <summary>
        /// The getter returns the stored flag, not the controls' current Enabled states.
        /// </summary>
        public bool AllEnabled
        {
            get { return _allEnabled; }
            set
            {
                _allEnabled = value;
                RatesRad.Enabled = _allEnabled;
                RatesNonRad.Enabled = _allEnabled;
                KBrightBleached.Enabled = _allEnabled;
                KBrightDark.Enabled = _allEnabled;
                KDarkBright.Enabled = _allEnabled;
            }
        }
    }
}
