// Stand-in for the NumericControls library, which is not in this repository and no registry
// serves: the shared text box with optional spin buttons behind NumericBoxDouble and
// NumericBoxInt32.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NumericControls
{
    /// <summary>
    /// A text box for one number. Typing a number and leaving the box or pressing Enter sets the
    /// value; text that is not a number puts the shown value back. Values are clamped to
    /// MinValue..MaxValue, and ValueChanged is raised only when the value really changes.
    /// </summary>
    public abstract class NumericBox : UserControl
    {
        private readonly TextBox text = new TextBox();
        private readonly Panel spin = new Panel();
        private readonly Button up = new Button();
        private readonly Button down = new Button();
        private double value;
        private double minValue = double.MinValue;
        private double maxValue = double.MaxValue;
        private double increment = 1;
        private string format = "G";
        private bool strictIncrement;
        private bool isIndicator;

        public event EventHandler ValueChanged;

        protected NumericBox()
        {
            text.Dock = DockStyle.Fill;
            text.TextAlign = HorizontalAlignment.Right;
            text.KeyDown += new KeyEventHandler(text_KeyDown);
            text.Leave += new EventHandler(text_Leave);
            up.Text = "+";
            down.Text = "-";
            foreach (Button b in new Button[] { up, down })
            {
                b.FlatStyle = FlatStyle.Flat;
                b.Font = new Font(FontFamily.GenericSansSerif, 6F);
                b.Padding = Padding.Empty;
                b.TabStop = false;
            }
            up.Dock = DockStyle.Top;
            down.Dock = DockStyle.Fill;
            up.Click += new EventHandler(up_Click);
            down.Click += new EventHandler(down_Click);
            spin.Width = 14;
            spin.Dock = DockStyle.Right;
            spin.Visible = false;
            spin.Controls.Add(down);
            spin.Controls.Add(up);
            Controls.Add(text);
            Controls.Add(spin);
            ShowValue();
        }

        protected double RawValue
        {
            get { return value; }
            set
            {
                double v = Math.Max(minValue, Math.Min(maxValue, value));
                if (strictIncrement && increment > 0)
                    v = Math.Round(v / increment) * increment;
                v = Round(v);
                bool changed = v != this.value;
                this.value = v;
                ShowValue();
                if (changed && ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        protected double RawMinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        protected double RawMaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        protected double RawIncrement
        {
            get { return increment; }
            set { increment = value; }
        }

        /// <summary>
        /// Rounds a value to what the box can hold (whole numbers for NumericBoxInt32).
        /// </summary>
        protected virtual double Round(double v)
        {
            return v;
        }

        /// <summary>
        /// Numeric format string the value is shown with, for example "G", "G4" or "G2".
        /// </summary>
        public string Format
        {
            get { return format; }
            set
            {
                format = value;
                ShowValue();
            }
        }

        /// <summary>
        /// True: a read-only display of the value.
        /// </summary>
        public bool IsIndicator
        {
            get { return isIndicator; }
            set
            {
                isIndicator = value;
                text.ReadOnly = value;
                spin.Enabled = !value;
            }
        }

        public bool SpinBoxVisible
        {
            get { return spin.Visible; }
            set { spin.Visible = value; }
        }

        public LeftRightAlignment SpinBoxAlignment
        {
            get { return spin.Dock == DockStyle.Left ? LeftRightAlignment.Left : LeftRightAlignment.Right; }
            set { spin.Dock = value == LeftRightAlignment.Left ? DockStyle.Left : DockStyle.Right; }
        }

        /// <summary>
        /// True: values snap to multiples of Increment.
        /// </summary>
        public bool StrictIncrement
        {
            get { return strictIncrement; }
            set { strictIncrement = value; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            text.BackColor = BackColor;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            up.Height = ClientSize.Height / 2;
            base.OnLayout(e);
        }

        private void ShowValue()
        {
            text.Text = value.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Takes the typed text as the new value, or shows the value again when it is no number.
        /// Text the user left as shown is not parsed, so the display format never rounds the value.
        /// </summary>
        private void Commit()
        {
            double typed;
            if (text.Text == value.ToString(format, CultureInfo.CurrentCulture))
                return;
            if (!isIndicator && double.TryParse(text.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed))
                RawValue = typed;
            else
                ShowValue();
        }

        private void text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
                e.SuppressKeyPress = true;
            }
        }

        private void text_Leave(object sender, EventArgs e)
        {
            Commit();
        }

        private void up_Click(object sender, EventArgs e)
        {
            RawValue = value + increment;
        }

        private void down_Click(object sender, EventArgs e)
        {
            RawValue = value - increment;
        }
    }
}
