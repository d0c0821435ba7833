/*
 * Checks what BurbulatorMain hands the simulation for pulsed and dynamics settings. Some tests
 * call main's CollectData with a RunOpenVDll and read its arrays. Others run the simulation and
 * fit the photon records it writes. StartPulsed gives the common start: 20000 photons, pulsed on
 * and species 1 at tau 4 ns; each test changes a few controls from there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Burbulator.Tests
{
    /// <summary>
    /// The Pulsed and Dynamics tabs: decays, IRFs, pattern files and rates as CollectData hands
    /// them to the simulation.
    /// </summary>
    public class PulsedTests
    {
        /// <summary>
        /// Nanoseconds per TAC channel, the same scale as the Operate tests use.
        /// </summary>
        const double TacDt = 0.004069;

        /// <summary>
        /// Callers rely on species 1 having tau 4, which the decay fits check against 3.6 to 4.4.
        /// </summary>
        static BurbulatorMain StartPulsed()
        {
            BurbulatorMain main = Ui.StartMain();
            Ui.FixSeeds(main);
            Ui.Box(main, "NPhotons").Value = 20000;
            Ui.Get<CheckBox>(main, "PulsedON").Checked = true;
            MoleculeTR species = Ui.Get<MoleculeTR[]>(main, "molecules_tr")[0];
            species.TauGreen.Value = 4;
            return main;
        }

        [Fact]
        public void PulsedTauGivesAMicrotimeDecayAfterTheGaussianIrf()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = StartPulsed();
                // the scatter brightness leaves the IRF of the species as it is
                RunOpenVDll scatter = new RunOpenVDll(), none = new RunOpenVDll();
                Ui.Call(main, "CollectData", scatter);
                Ui.Get<BackgroundCW>(main, "background").QGreenScatter.Value = 0;
                Ui.Call(main, "CollectData", none);
                // Only the first 2 * 4096 = 8192 entries are compared, as Zip stops at the shorter
                // side; they must agree within 1e-9.
                Assert.True(scatter.F.Take(2 * 4096).Zip(none.F, (a, b) => Math.Abs(a - b)).Max() < 1e-9);
                string folder = Ui.TempFolder();
                Ui.Start(main, folder);
                // The fit window (int)(3.2 / TacDt) to (int)(10.2 / TacDt) is channels 786 to
                // 2506.
                var photons = Records.Read(folder);
                // the Gaussian IRF peaks at 4 FWHM = 1.2 ns; fit 2 to 9 ns after it
                Assert.InRange(Records.DecayTime(photons, (int)(3.2 / TacDt), (int)(10.2 / TacDt), TacDt), 3.6, 4.4);
                // Fewer than a tenth of the photons may come before channel 294, the 1.2 ns peak.
                Assert.True(photons.Count(p => p.Tac < (int)(1.2 / TacDt)) < photons.Count / 10);
                main.Close();
            });
        }

        [Fact]
        public void IrfFileReplacesTheGaussianIrf()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = StartPulsed();
                string folder = Ui.TempFolder();
                // a header, then a narrow peak at channel 1000 in both columns
                File.WriteAllLines(folder + "irf.txt", new[] { "p\ts" }.Concat(
                    Enumerable.Range(0, 4096).Select(i => Math.Abs(i - 1000) < 3 ? "1.0\t1.0" : "0\t0")));
                // The file has a header line, then 4096 rows of two columns with 1.0 in channels
                // 998 to 1002; with GaussianIRF off, this file replaces the Gaussian IRF.
                Ui.Get<MiscParameters.TACOptions>(main, "tac_params").IRFFullName = folder + "irf.txt";
                Ui.Get<CheckBox>(main, "GaussianIRF").Checked = false;
                Ui.Start(main, folder);
                var photons = Records.Read(folder);
                // only the tail of the previous laser pulse comes before the IRF
                Assert.True(photons.Count(p => p.Tac < 990) < photons.Count / 5);
                // Fit from channel 1500 to 2800, about 2.0 to 7.3 ns after the peak at 1000 (500 *
                // 0.004069 = 2.03).
                Assert.InRange(Records.DecayTime(photons, 1500, 2800, TacDt), 3.6, 4.4);
                main.Close();
            });
        }

        [Fact]
        public void SixColumnIrfFileGivesEachColourItsOwnIrf()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = StartPulsed();
                Ui.Get<CheckBox>(main, "RedON").Checked = true;
                Ui.Get<CheckBox>(main, "YellowON").Checked = true;
                string file = Ui.TempFolder() + "irf.txt";
                int[] peaks = { 500, 500, 1000, 1000, 1500, 1500 };
                // No header here: the file is space-separated, and each column holds a single 1 at
                // its peak channel.
                File.WriteAllLines(file, Enumerable.Range(0, 4096).Select(i =>
                    string.Join(" ", peaks.Select(p => i == p ? "1" : "0"))));
                Ui.Get<MiscParameters.TACOptions>(main, "tac_params").IRFFullName = file;
                Ui.Get<CheckBox>(main, "GaussianIRF").Checked = false;
                // With OverrideBrightness off, the yellow Q values of species 1, set to 0, are
                // what q entries 4 and 5 must show.
                Ui.Get<CheckBox>(main, "OverrideBrightness").Checked = false;
                Ui.Species(main, 0).QYellowP.Value = 0;
                Ui.Species(main, 0).QYellowS.Value = 0;

                RunOpenVDll run = new RunOpenVDll();
                Ui.Call(main, "CollectData", run);
                // no yellow brightness gives no yellow photons
                Assert.Equal(new double[] { 0, 0 }, run.q.Skip(4).Take(2));
                // Block c of 4096 entries is checked against column c's peak: the change over the
                // 300 channels from 3 before the peak must exceed 5 times the change over the 300
                // before that, so for channel 0 the span 497 to 800 is set against 197 to 497.
                for (int channel = 0; channel < 6; channel++)
                {
                    // F of species 1 in this channel rises after the colour's own IRF, not before
                    int at = 4096 * channel + peaks[channel];
                    Assert.True(run.F[at + 300] - run.F[at - 3] > 5 * (run.F[at - 3] - run.F[at - 303]));
                }
                main.Close();
            });
        }

        [Fact]
        public void DarkAndBleachedStatesGetTheirRates()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                MoleculeDynamics[] dynamics = Ui.Get<MoleculeDynamics[]>(main, "molecules_dyn");
                Ui.Species(main, 1).Is_On.Checked = true;
                dynamics[0].KBrightDark.Value = 2;
                dynamics[0].KDarkBright.Value = 3;
                dynamics[0].RatesRad.Value = new double[] { 9, 4, 0, 0, 0, 0, 0, 0, 0, 0 };
                dynamics[1].RatesNonRad.Value = new double[] { 5, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                dynamics[1].KBrightBleached.Value = 1;

                RunOpenVDll run = new RunOpenVDll();
                Ui.Call(main, "CollectData", run);
                // species 1, 2, the dark state of species 1, the bleached state
                Assert.Equal(4, run.Nactive);
                // Read as rows of four in the order species 1, species 2, dark, bleached: row 0
                // has RatesRad[1] = 4 in column 1 and KBrightDark 2 in column 2, while RatesRad[0]
                // = 9 does not appear.
                Assert.Equal(new double[] { 0, 4, 2, 0 }, run.k_rad.Take(4));
                // Row 1 of k_rad holds species 2's KBrightBleached 1 in the bleached column; row 1
                // of k_nrad holds RatesNonRad[0] = 5 in column 0, and row 2 holds KDarkBright 3.
                Assert.Equal(new double[] { 0, 0, 0, 1 }, run.k_rad.Skip(4).Take(4));
                Assert.Equal(new double[] { 5, 0, 0, 0 }, run.k_nrad.Skip(4).Take(4));
                Assert.Equal(new double[] { 3, 0, 0, 0 }, run.k_nrad.Skip(8).Take(4));
                // The dark state takes the same D entry as species 1.
                Assert.Equal(run.D[0], run.D[2]);

                // The click must zero RatesRad, KBrightDark and KBrightBleached on every species
                // but leave KDarkBright at 3.
                Ui.Call(main, "KExcTo0_Click", main, EventArgs.Empty);
                Assert.All(dynamics, d => Assert.True(d.RatesRad.Value.All(v => v == 0) && d.KBrightDark.Value == 0 && d.KBrightBleached.Value == 0));
                Assert.Equal(3, dynamics[0].KDarkBright.Value);
                main.Close();
            });
        }

        [Fact]
        public void BleachingMakesTheRateFallOverTheRun()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.FixSeeds(main);
                Ui.Box(main, "NPhotons").Value = 3000;
                // A bleach rate of 10 on species 1 only.
                Ui.Get<MoleculeDynamics[]>(main, "molecules_dyn")[0].KBrightBleached.Value = 10;
                string folder = Ui.TempFolder();
                Ui.Start(main, folder);
                var photons = Records.Read(folder);
                // the first ms (200 steps) against the whole run
                double first = photons.Count(p => p.Macro < 200) / 1.0;
                // Records.Rate is given 0.005, and 200 Macro steps make the first ms, so the
                // average rate over the whole run must be below a third of the first ms' count.
                Assert.True(Records.Rate(photons, 0.005) < first / 3);
                main.Close();
            });
        }
    }
}
