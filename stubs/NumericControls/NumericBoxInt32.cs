// Stand-in for the NumericControls library, which is not in this repository and no registry
// serves: a text box for one whole number.
using System;

namespace NumericControls
{
    public class NumericBoxInt32 : NumericBox
    {
        public NumericBoxInt32()
        {
            RawMinValue = int.MinValue;
            RawMaxValue = int.MaxValue;
        }

        public int Value
        {
            get { return (int)RawValue; }
            set { RawValue = value; }
        }

        public int MinValue
        {
            get { return (int)RawMinValue; }
            set { RawMinValue = value; }
        }

        public int MaxValue
        {
            get { return (int)RawMaxValue; }
            set { RawMaxValue = value; }
        }

        /// <summary>
        /// Step of the spin buttons.
        /// </summary>
        public int Increment
        {
            get { return (int)RawIncrement; }
            set { RawIncrement = value; }
        }

        protected override double Round(double v)
        {
            return Math.Round(v);
        }
    }
}
