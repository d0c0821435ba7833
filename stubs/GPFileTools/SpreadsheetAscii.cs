// Stand-in for the GPFileTools library, which is not in this repository and no registry serves:
// reads the plain text tables of IRF, background and decay pattern files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GPFileTools
{
    /// <summary>
    /// A table of numbers, one row per line, columns separated by tabs, spaces, commas or
    /// semicolons. Lines that don't start with a number (a header) are skipped, and numbers use
    /// '.' whatever the machine's culture. Columns count from 1.
    /// </summary>
    public class SpreadsheetAscii
    {
        public class SpreadsheetInfo
        {
            /// <summary>
            /// Number of number columns in the file (the widest row).
            /// </summary>
            public int NColumns;
        }

        private static readonly char[] separators = { '\t', ' ', ',', ';' };

        public SpreadsheetInfo GetSpreadsheetInfo(string path)
        {
            SpreadsheetInfo info = new SpreadsheetInfo();
            foreach (double[] row in ReadRows(path))
                info.NColumns = Math.Max(info.NColumns, row.Length);
            return info;
        }

        /// <summary>
        /// Fills y from the first row on with the given column; rows past the end of y are left
        /// out and elements without a row are 0.
        /// </summary>
        public void ReadY<T>(string path, ref T[] y, int column)
        {
            List<double[]> rows = ReadRows(path);
            Fill(rows, y, column);
        }

        public void ReadXY<T>(string path, ref T[] x, ref T[] y, int columnX, int columnY)
        {
            List<double[]> rows = ReadRows(path);
            Fill(rows, x, columnX);
            Fill(rows, y, columnY);
        }

        private static void Fill<T>(List<double[]> rows, T[] data, int column)
        {
            for (int i = 0; i < data.Length; i++)
            {
                double v = i < rows.Count && column <= rows[i].Length ? rows[i][column - 1] : 0.0;
                data[i] = (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The number rows of the file; a row ends at its first field that is not a number.
        /// </summary>
        private static List<double[]> ReadRows(string path)
        {
            List<double[]> rows = new List<double[]>();
            foreach (string line in File.ReadAllLines(path))
            {
                List<double> row = new List<double>();
                double v;
                foreach (string field in line.Split(separators, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        break;
                    row.Add(v);
                }
                if (row.Count > 0)
                    rows.Add(row.ToArray());
            }
            return rows;
        }
    }
}
