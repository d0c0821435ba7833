/*
 * Drives the Operate menu of a BurbulatorMain window: standard samples, Redo all, rotational
 * diffusion, decay patterns, the brightness calculator and the options. Each test sets inputs on
 * controls of the main window or of the form a menu item opens, triggers the named handler, and
 * then checks either control values or the photon records read back from the output folders. The
 * record checks compare counts and fitted decay times against ranges wide enough for statistical
 * spread. Forms are checked with both an OK and a Cancel result.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GPFileTools;
using NumericControls;
using Xunit;

namespace Burbulator.Tests
{
    /// <summary>
    /// The Operate menu beyond Start: standard samples, Redo all, rotational diffusion, decay
    /// patterns, the brightness calculator and the options.
    /// </summary>
    public class OperateTests
    {
        /// <summary>
        /// Nanoseconds per TAC channel as these tests read it: p.Tac * TacDt is compared against
        /// times in ns, so channel 295 is about 1.2 ns (295 * 0.004069 = 1.2004).
        /// </summary>
        const double TacDt = 0.004069;

        [Fact]
        public void StandardSamplesSimulateTheShippedSettingsIntoTheirFolders()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                string folder = Ui.TempFolder();
                // the shipped settings have no current path, so each sample asks for the folder
                foreach (string sample in new[] { "sampleiRFOnly", "sampleh20", "samplethick" })
                {
                    Ui.PickFolder(main, folder);
                    Ui.Call(main, sample + "ToolStripMenuItem_Click", main, EventArgs.Empty);
                    Ui.WaitForRun(main);
                }

                // IRF only: the Gaussian IRF at 1.2 ns, FWHM 0.3 ns
                var irf = Records.Read(folder + "IRF");
                // Each sample must write between 100000 and 100010 records.
                Assert.InRange(irf.Count, 100000, 100010);
                // More than 99% of IRF photons must lie within 0.4 ns of 1.2 ns, that is, TAC
                // channels 197 to 393.
                Assert.True(irf.Count(p => Math.Abs(p.Tac * TacDt - 1.2) < 0.4) > 0.99 * irf.Count);
                Assert.True(File.Exists(folder + "IRF/settings.txt"));
                // H2O: that peak with scatter 1.5, over a flat floor of dark counts 0.5
                var h2o = Records.Read(folder + "H2O");
                // The fraction of H2O photons in the same 0.8 to 1.6 ns window must be 0.7 to 0.8;
                // the rest lies outside the peak.
                double peak = h2o.Count(p => Math.Abs(p.Tac * TacDt - 1.2) < 0.4) / (double)h2o.Count;
                Assert.InRange(peak, 0.7, 0.8);
                // Two 3 ns windows far past the peak; over a flat floor they hold about equal
                // counts, so their ratio must lie within 15% of 1.
                double early = h2o.Count(p => p.Tac * TacDt > 3 && p.Tac * TacDt < 6), late = h2o.Count(p => p.Tac * TacDt > 9 && p.Tac * TacDt < 12);
                Assert.InRange(early / late, 0.85, 1.15);
                // thick: the decay of species 1, tau 5 ns
                Assert.InRange(Records.DecayTime(Records.Read(folder + "thick"), (int)(3.2 / TacDt), (int)(10.2 / TacDt), TacDt), 4.5, 5.5);
                main.Close();
            });
        }

        [Fact]
        public void RedoAllSimulatesEverySettingsFileBelowAFolder()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                OptionsManager om = Ui.Get<OptionsManager>(main, "om");
                string root = Ui.TempFolder();
                // Set before the saves, so both settings.bin files carry 2000 photons, which the
                // record counts below are checked against.
                Ui.Box(main, "NPhotons").Value = 2000;
                // One folder sits directly under root and one two levels down, so Redo all must
                // find settings files below the first level.
                foreach (string sub in new[] { "a", "b/c" })
                {
                    Directory.CreateDirectory(root + sub);
                    // The path is set per folder before each save; the records are then read from
                    // root + "a" and root + "b/c".
                    Ui.Get<LinkLabel>(main, "CurrentPath").Text = root + sub + "/";
                    // Save reports failure as false, which would leave a folder without settings
                    // and fail the test here rather than later.
                    Assert.True(om.Save(root + sub + "/settings.bin"));
                }
                // The root is picked, not either subfolder.
                Ui.PickFolder(main, root);
                Ui.Call(main, "redoAllToolStripMenuItem_Click", main, EventArgs.Empty);
                Ui.WaitForRun(main);
                Assert.InRange(Records.Read(root + "a").Count, 2000, 2010);
                Assert.InRange(Records.Read(root + "b/c").Count, 2000, 2010);
                // No file whose name starts with m may be left in the root itself; only the top
                // directory is searched.
                Assert.Empty(Directory.GetFiles(root, "m*"));
                main.Close();
            });
        }

        /// <summary>
        /// The rotational diffusion window as Operate > Rotational diffusion... makes it.
        /// </summary>
        static double PerpendicularRatio(BurbulatorMain main, MiscParameters.Anisotropy aniso)
        {
            string folder = Ui.TempFolder();
            // 100000 is the number the record count is checked against below; the window takes
            // main's save, TAC and seed options and writes into its own temporary folder.
            RotDiffusion rot = new RotDiffusion(aniso, 100000)
            {
                SaveOptions = Ui.Get<MiscParameters.SaveOptions>(main, "save_params"),
                TACOptions = Ui.Get<MiscParameters.TACOptions>(main, "tac_params"),
                RNDSeeds = Ui.Get<MiscParameters.RNDSeeds>(main, "rndseeds"),
                RandomMode = 2,
                CurrentPath = folder
            };
            rot.Show();
            Ui.Call(rot, "start_button_Click", rot, EventArgs.Empty);
            // The button text going back to Start marks the end of the run; the progress text must
            // then begin with "Ready (".
            Ui.PumpUntil(() => Ui.Get<Button>(rot, "start_button").Text == "Start");
            Assert.StartsWith("Ready (", Ui.Get<Label>(rot, "progress_text").Text);
            rot.Close();
            var photons = Records.Read(folder);
            Assert.InRange(photons.Count, 100000, 100010);
            // Ratio of Route 8 photons to Route 0 photons, the value compared with the anisotropy
            // formula.
            return photons.Count(p => p.Route == 8) / (double)photons.Count(p => p.Route == 0);
        }

        [Fact]
        public void RotationalDiffusionGivesTheAnisotropyOfItsSettings()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.FixSeeds(main);
                // With the defaults r0 0.38, l1 0.0308 and l2 0.0368: 2 - 3 * 0.0308 = 1.9076 and
                // 1 - 3 * 0.0368 = 0.8896, so (1 + 0.7249) / (1 - 0.3380) = 2.606; the check
                // allows 2.53 to 2.69.
                MiscParameters.Anisotropy aniso = new MiscParameters.Anisotropy();
                // (1 + r0 (2 - 3 l1)) / (1 - r0 (1 - 3 l2)) = 2.61 for r0 0.38, l1 0.0308, l2 0.0368
                Assert.InRange(PerpendicularRatio(main, aniso), 2.61 * 0.97, 2.61 * 1.03);
                // With r0 at 0 the formula gives (1 + 0) / (1 - 0) = 1, so both routes must count
                // alike within 3%.
                aniso.r0 = 0;
                Assert.InRange(PerpendicularRatio(main, aniso), 0.97, 1.03);
                main.Close();
            });
        }

        [Fact]
        public void GeneratedPatternServesAsTheDecayOfASpecies()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.FixSeeds(main);
                string folder = Ui.TempFolder();
                // PIE on, so the generated pattern must place its yellow peak half a laser period
                // after the green one.
                Ui.Get<CheckBox>(main, "PIE").Checked = true;
                // Inside the pattern form TauGreen is set to 4, RhoGreen to 1, and SavePattern
                // writes the file before the form is cancelled.
                Ui.Answer(DialogResult.Cancel, form =>
                {
                    Ui.Get<NumericBoxDouble>(form, "TauGreen").Value = 4;
                    Ui.Get<NumericBoxDouble>(form, "RhoGreen").Value = 1;
                    Ui.Call(form, "SavePattern", folder + "pattern.txt");
                });
                Ui.Call(main, "generatePatternToolStripMenuItem_Click", main, EventArgs.Empty);

                // Tab-separated numbers parsed with the invariant culture; 4096 rows of 6 columns
                // each are expected.
                double[][] rows = File.ReadAllLines(folder + "pattern.txt")
                    .Select(l => l.Split('\t').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
                Assert.Equal(4096, rows.Length);
                Assert.All(rows, r => Assert.Equal(6, r.Length));
                // Channel of the largest value in column 0, and below in column 4;
                // OrderByDescending is stable, so a tie goes to the lowest channel.
                int greenPeak = Enumerable.Range(0, 4096).OrderByDescending(i => rows[i][0]).First();
                // 13.596 / 2 = 6.798 ns, about 1671 channels, is where the yellow peak must lie
                // after the green one, within 0.1 ns.
                int yellowPeak = Enumerable.Range(0, 4096).OrderByDescending(i => rows[i][4]).First();
                // At the green peak column 0 must exceed column 1. Below, offsets 492 and 1475 are
                // 2.002 and 6.002 ns after the peak, so a 4 ns decay falls by exp(-4 / 4) = 0.368
                // between them, checked within 10%.
                Assert.True(rows[greenPeak][0] > rows[greenPeak][1]);
                // half a laser period later with PIE
                Assert.InRange((yellowPeak - greenPeak) * TacDt, 13.596 / 2 - 0.1, 13.596 / 2 + 0.1);
                // tau 4 ns: from 2 ns to 6 ns after the peak the decay falls by e
                Assert.InRange(rows[greenPeak + 1475][0] / rows[greenPeak + 492][0], Math.Exp(-1) * 0.9, Math.Exp(-1) * 1.1);

                // Pulsed with ConvoluteFiles off, before the pattern replaces the tau and rho of
                // species 1.
                Ui.Get<CheckBox>(main, "PulsedON").Checked = true;
                Ui.Get<CheckBox>(main, "ConvoluteFiles").Checked = false;
                Ui.Box(main, "NPhotons").Value = 20000;
                MoleculeTR species = Ui.Get<MoleculeTR[]>(main, "molecules_tr")[0];
                species.DecayPatternFullName = folder + "pattern.txt";
                // With UseTauRho off the pattern file sets this species' decay, so the fit must
                // again give about 4 ns.
                species.UseTauRho.Checked = false;
                Ui.Start(main, folder);
                // The fit runs from channel 786 to 2506, that is, 3.2 to 10.2 ns, or 2 to 9 ns
                // after the 1.2 ns peak.
                Assert.InRange(Records.DecayTime(Records.Read(folder), (int)(3.2 / TacDt), (int)(10.2 / TacDt), TacDt), 3.6, 4.4);

                // the pattern after a species with tau and rho gives the same decay
                MoleculeTR second = Ui.Get<MoleculeTR[]>(main, "molecules_tr")[1];
                // Now species 2 takes the pattern while species 1 goes back to tau 4 through tau
                // and rho.
                Ui.Species(main, 1).Is_On.Checked = true;
                species.UseTauRho.Checked = true;
                species.TauGreen.Value = 4;
                second.DecayPatternFullName = folder + "pattern.txt";
                second.UseTauRho.Checked = false;
                RunOpenVDll run = new RunOpenVDll();
                Ui.Call(main, "CollectData", run);
                // Every 64th of the first 4096 entries, 64 in all, is compared with the entry 2 *
                // 4096 further on, to two decimal places.
                for (int i = 0; i < 4096; i += 64)
                    Assert.Equal(run.F[i], run.F[2 * 4096 + i], 2);
                main.Close();
            });
        }

        [Fact]
        public void BrightnessCalculatorSplitsQByFretEfficiency()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.Answer(DialogResult.OK, form =>
                {
                    // Species 1 and 3 are ticked; species 2 is left out and keeps its QGreenS of
                    // 50.
                    Ui.Get<CheckBox[]>(form, "setBoxes")[0].Checked = true;
                    Ui.Get<CheckBox[]>(form, "setBoxes")[2].Checked = true;
                    // E 0.25 on species 1 with its q of 100 gives 75 green and 25 red; q 60 with E
                    // 0.5 on species 3 gives 30 and 30.
                    Ui.Get<NumericBoxDouble[]>(form, "eBoxes")[0].Value = 0.25;
                    Ui.Get<NumericBoxDouble[]>(form, "qBoxes")[2].Value = 60;
                    Ui.Get<NumericBoxDouble[]>(form, "eBoxes")[2].Value = 0.5;
                });
                Ui.Call(main, "brightnessCalculatorToolStripMenuItem_Click", main, EventArgs.Empty);
                MoleculeCW first = Ui.Species(main, 0), third = Ui.Species(main, 2);
                Assert.Equal(new double[] { 75, 0, 25, 0 }, new[] { first.QGreenP.Value, first.QGreenS.Value, first.QRedP.Value, first.QRedS.Value });
                Assert.Equal(new double[] { 30, 0, 30, 0 }, new[] { third.QGreenP.Value, third.QGreenS.Value, third.QRedP.Value, third.QRedS.Value });
                Assert.Equal(50, Ui.Species(main, 1).QGreenS.Value);
                Assert.Equal(75, Ui.Box(main, "SGreenTotal").Value, 6);

                // Cancel with E set to 1: species 1 keeps its green 75 instead of dropping to 0.
                Ui.Answer(DialogResult.Cancel, form => Ui.Get<NumericBoxDouble[]>(form, "eBoxes")[0].Value = 1);
                Ui.Call(main, "brightnessCalculatorToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Equal(75, first.QGreenP.Value);
                main.Close();
            });
        }

        [Fact]
        public void OptionsEditTheTacParametersOfTheNextRun()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.FixSeeds(main);
                string[] tabs = null;
                Ui.Answer(DialogResult.OK, form =>
                {
                    // Single throws unless the options form holds exactly one TabControl.
                    TabControl tabControl = form.Controls.OfType<TabControl>().Single();
                    tabs = tabControl.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    // The third tab, TAC parameters, holds a PropertyGrid whose SelectedObject is
                    // the TACOptions; NChannels is set there to 1024.
                    PropertyGrid grid = tabControl.TabPages[2].Controls.OfType<PropertyGrid>().Single();
                    ((MiscParameters.TACOptions)grid.SelectedObject).NChannels = 1024;
                });
                Ui.Call(main, "optionsToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Equal(new[] { "Anisotropy", "Save as", "TAC parameters", "RND seeds" }, tabs);

                Ui.Get<CheckBox>(main, "PulsedON").Checked = true;
                Ui.Box(main, "NPhotons").Value = 5000;
                string folder = Ui.TempFolder();
                Ui.Start(main, folder);
                var photons = Records.Read(folder);
                // With 1024 channels, the highest Tac among 5000 pulsed photons must be 1023, the
                // last channel counting from 0.
                Assert.Equal(1023, photons.Max(p => p.Tac));
                main.Close();
            });
        }
    }
}
