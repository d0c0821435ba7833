using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Burbulator.Tests
{
    /// <summary>
    /// Operate > Start, Stop and Enqueue: the settings beside the results, and photon files whose
    /// rates, routing and microtimes follow the settings.
    /// </summary>
    public class RunTests
    {
        [Fact]
        public void StartWritesSettingsAndPhotonFilesAtTheFocusRate()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.FixSeeds(main);
                string folder = Ui.TempFolder();
                Ui.Start(main, folder);

                Assert.True(File.Exists(folder + "settings.bin"));
                Assert.Contains("[General]", File.ReadAllText(folder + "settings.txt"));
                var photons = Records.Read(folder);
                Assert.InRange(photons.Count, 100000, 100010);
                Assert.Equal(new[] { 0, 8 }, photons.Select(p => p.Route).Distinct().OrderBy(r => r));
                Assert.True(photons.Zip(photons.Skip(1), (a, b) => a.Macro <= b.Macro).All(x => x));
                // 3D Gaussian: Nfcs (q_p + q_s) / 2^1.5 = 35.4 photons per ms
                Assert.InRange(Records.Rate(photons, 0.005), 35.4 * 0.9, 35.4 * 1.1);
                main.Close();
            });
        }

        [Fact]
        public void ReproduceEverythingGivesTheSameBytesAndPtuGivesT3Records()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.FixSeeds(main);
                Ui.Box(main, "NPhotons").Value = 5000;
                string first = Ui.TempFolder(), second = Ui.TempFolder(), ptu = Ui.TempFolder();
                Ui.Start(main, first);
                Ui.Start(main, second);
                Assert.Equal(File.ReadAllBytes(first + "m000.spc"), File.ReadAllBytes(second + "m000.spc"));

                Ui.Get<MiscParameters.SaveOptions>(main, "save_params").FileExtension = "ptu";
                Ui.Start(main, ptu);
                var spc = Records.Read(first);
                var t3 = Records.Read(ptu, "ptu");
                Assert.Equal(spc.Select(p => p.Macro), t3.Select(p => p.Macro));
                Assert.Equal(spc.Select(p => p.Route), t3.Select(p => p.Route));
                main.Close();
            });
        }

        [Fact]
        public void RedAndBackgroundGiveTheirOwnRoutingAndRates()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.FixSeeds(main);
                Ui.Box(main, "NPhotons").Value = 20000;
                Ui.Get<CheckBox>(main, "RedON").Checked = true;
                string red = Ui.TempFolder(), background = Ui.TempFolder();
                Ui.Start(main, red);
                var photons = Records.Read(red);
                double greenCount = photons.Count(p => p.Route == 8 || p.Route == 0);
                double redCount = photons.Count(p => p.Route == 9 || p.Route == 1);
                // brightness red 30 + 30 against green 50 + 50
                Assert.InRange(redCount / greenCount, 0.55, 0.65);

                Ui.Get<CheckBox>(main, "RedON").Checked = false;
                Ui.Species(main, 0).Is_On.Checked = false;
                Ui.Get<BackgroundCW>(main, "background").Is_On.Checked = true;
                Ui.Start(main, background);
                // scatter 1.5 and dark 0.5 per ms
                Assert.InRange(Records.Rate(Records.Read(background), 0.005), 1.9, 2.1);
                main.Close();
            });
        }

        [Fact]
        public void StopEndsTheRunWithTheFilesWrittenSoFar()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.Box(main, "NPhotons").Value = 1e7;
                Ui.Get<MiscParameters.SaveOptions>(main, "save_params").PhotonsPerFile = 2000;
                string folder = Ui.TempFolder();
                Ui.PickFolder(main, folder);
                Ui.Call(main, "start_button_Click", main, EventArgs.Empty);
                Ui.PumpUntil(() => File.Exists(folder + "m002.spc"));
                Ui.Call(main, "stopToolStripMenuItem_Click", main, EventArgs.Empty);
                // a new start while worker 1 still ends its step, the restart confirmed
                string again = Ui.TempFolder();
                Ui.Box(main, "NPhotons").Value = 3000;
                Ui.Call(main, "Enqueue", again);
                var restart = Ui.Answer(DialogResult.OK);
                Ui.Call(main, "Run");
                Assert.Single(restart);
                Ui.WaitForRun(main);
                int files = Directory.GetFiles(folder, "m*.spc").Length;
                Assert.InRange(files, 3, 1000);
                Assert.InRange(Records.Read(again).Count, 3000, 3010);
                Assert.Equal("Quit", Ui.Get<Button>(main, "stop_button").Text);
                main.Close();
            });
        }

        [Fact]
        public void EnqueuedFoldersRunWhenStartIsPressed()
        {
            Ui.Run(() =>
            {
                BurbulatorMain main = Ui.StartMain();
                Ui.Box(main, "NPhotons").Value = 3000;
                string[] folders = { Ui.TempFolder(), Ui.TempFolder(), Ui.TempFolder() };
                Ui.PickFolder(main, folders[0]);
                Ui.Call(main, "enqueueToolStripMenuItem_Click", main, EventArgs.Empty);
                Ui.PickFolder(main, folders[1]);
                Ui.Call(main, "enqueueToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.Equal("Ready (2 tasks in queue)", Ui.Get<Label>(main, "progress_text").Text);
                Ui.Start(main, folders[2]);
                foreach (string folder in folders)
                    Assert.InRange(Records.Read(folder).Count, 3000, 3010);
                main.Close();
            });
        }
    }
}
