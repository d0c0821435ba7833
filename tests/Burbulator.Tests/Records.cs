using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Burbulator.Tests
{
    /// <summary>
    /// A photon as the record files hold it: macrotime (time steps), routing and TAC channel.
    /// </summary>
    struct Photon
    {
        public long Macro;
        public int Route;
        public int Tac;
    }

    /// <summary>
    /// Decodes the numbered record files of a folder, in file order, with the overflows.
    /// </summary>
    static class Records
    {
        public static List<Photon> Read(string folder, string extension = "spc")
        {
            List<Photon> photons = new List<Photon>();
            long overflow = 0;
            foreach (string file in Directory.GetFiles(folder, "m*." + extension).OrderBy(f => f))
            {
                byte[] data = File.ReadAllBytes(file);
                Xunit.Assert.Equal(0, data.Length % 4);
                for (int i = 0; i < data.Length; i += 4)
                {
                    uint r = (uint)(data[i] | data[i + 1] << 8 | data[i + 2] << 16 | data[i + 3] << 24);
                    if (extension == "spc")
                    {
                        if ((r & 0x80000000u) != 0)
                            overflow += (r & 0x0FFFFFFFu) * 4096L;
                        else
                            photons.Add(new Photon { Macro = overflow + (r & 0xFFF), Route = (int)(r >> 12) & 0xF, Tac = (int)(r >> 16) & 0xFFF });
                    }
                    else if ((r >> 31) != 0 && ((r >> 25) & 0x3F) == 63)
                        overflow += (r & 0x3FF) * 1024L;
                    else
                        photons.Add(new Photon { Macro = overflow + (r & 0x3FF), Route = (int)(r >> 25) & 0x3F, Tac = (int)(r >> 10) & 0x7FFF });
                }
            }
            return photons;
        }

        /// <summary>
        /// Photons per unit time: count over the span of macrotimes times the time step.
        /// </summary>
        public static double Rate(List<Photon> photons, double dt)
        {
            return photons.Count / ((photons.Last().Macro + 1) * dt);
        }

        /// <summary>
        /// The decay time from a straight-line fit of log counts of TAC channels from..to.
        /// </summary>
        public static double DecayTime(List<Photon> photons, int from, int to, double tacdt)
        {
            int[] histogram = new int[to];
            foreach (Photon p in photons)
                if (p.Tac >= from && p.Tac < to)
                    histogram[p.Tac]++;
            int bin = (to - from) / 20;
            List<double> x = new List<double>(), y = new List<double>();
            for (int b = from; b + bin <= to; b += bin)
            {
                int sum = 0;
                for (int i = b; i < b + bin; i++)
                    sum += histogram[i];
                if (sum == 0)
                    continue;
                x.Add((b + bin / 2.0) * tacdt);
                y.Add(System.Math.Log(sum));
            }
            double mx = x.Average(), my = y.Average();
            double slope = x.Zip(y, (a, c) => (a - mx) * (c - my)).Sum() / x.Sum(a => (a - mx) * (a - mx));
            return -1 / slope;
        }
    }
}
