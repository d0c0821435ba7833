// Stand-in for the NumericControls library, which is not in this repository and no registry
// serves: a row of number cells, one per element of a double array.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NumericControls
{
    /// <summary>
    /// Shows the first ElementsVisible elements of Value in cells laid out along ElementsFlow;
    /// elements past that stay in Value. Typing into a cell sets that element.
    /// </summary>
    public class NumericArrayDouble : UserControl
    {
        private double[] values = new double[0];
        private TextBox[] cells = new TextBox[0];
        private readonly Label index = new Label();
        private int elementsVisible;
        private Orientation elementsFlow = Orientation.Horizontal;
        private Size indexSize = new Size(0, 20);

        public NumericArrayDouble()
        {
            index.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(index);
        }

        public double[] Value
        {
            get { return (double[])values.Clone(); }
            set
            {
                values = (double[])value.Clone();
                if (cells.Length != values.Length)
                {
                    foreach (TextBox c in cells)
                    {
                        Controls.Remove(c);
                        c.Dispose();
                    }
                    cells = new TextBox[values.Length];
                    for (int i = 0; i < cells.Length; i++)
                    {
                        cells[i] = new TextBox();
                        cells[i].TextAlign = HorizontalAlignment.Right;
                        cells[i].Leave += new EventHandler(cell_Leave);
                        cells[i].KeyDown += new KeyEventHandler(cell_KeyDown);
                    }
                    Controls.AddRange(cells);
                }
                for (int i = 0; i < cells.Length; i++)
                    cells[i].Text = values[i].ToString("G", CultureInfo.CurrentCulture);
                PerformLayout();
            }
        }

        public double this[int i]
        {
            get { return values[i]; }
        }

        /// <summary>
        /// How many cells show.
        /// </summary>
        public int ElementsVisible
        {
            get { return elementsVisible; }
            set
            {
                elementsVisible = value;
                PerformLayout();
            }
        }

        public Orientation ElementsFlow
        {
            get { return elementsFlow; }
            set
            {
                elementsFlow = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Size of the index label before the cells; width 0 hides it.
        /// </summary>
        public Size IndexSize
        {
            get { return indexSize; }
            set
            {
                indexSize = value;
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int shown = Math.Min(elementsVisible, cells.Length);
            index.Visible = indexSize.Width > 0;
            index.Bounds = new Rectangle(Point.Empty, indexSize);
            index.Text = "1.." + shown;
            bool horizontal = elementsFlow == Orientation.Horizontal;
            int start = horizontal ? indexSize.Width : (index.Visible ? indexSize.Height : 0);
            int length = ((horizontal ? ClientSize.Width : ClientSize.Height) - start) / Math.Max(shown, 1);
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i].Visible = i < shown;
                if (horizontal)
                    cells[i].Bounds = new Rectangle(start + i * length, 0, length, ClientSize.Height);
                else
                    cells[i].Bounds = new Rectangle(0, start + i * length, ClientSize.Width, length);
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox c in cells)
                c.BackColor = BackColor;
        }

        /// <summary>
        /// Takes the typed number into its element, or shows the element again when the text is
        /// no number.
        /// </summary>
        private void Commit(TextBox cell)
        {
            int i = Array.IndexOf(cells, cell);
            double typed;
            if (double.TryParse(cell.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed))
                values[i] = typed;
            cell.Text = values[i].ToString("G", CultureInfo.CurrentCulture);
        }

        private void cell_Leave(object sender, EventArgs e)
        {
            Commit((TextBox)sender);
        }

        private void cell_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit((TextBox)sender);
                e.SuppressKeyPress = true;
            }
        }
    }
}
