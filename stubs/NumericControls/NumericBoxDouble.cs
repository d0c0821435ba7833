// Stand-in for the NumericControls library, which is not in this repository and no registry
// serves: a text box for one double.
namespace NumericControls
{
    public class NumericBoxDouble : NumericBox
    {
        public double Value
        {
            get { return RawValue; }
            set { RawValue = value; }
        }

        public double MinValue
        {
            get { return RawMinValue; }
            set { RawMinValue = value; }
        }

        public double MaxValue
        {
            get { return RawMaxValue; }
            set { RawMaxValue = value; }
        }

        /// <summary>
        /// Step of the spin buttons.
        /// </summary>
        public double Increment
        {
            get { return RawIncrement; }
            set { RawIncrement = value; }
        }
    }
}
