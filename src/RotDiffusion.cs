using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Burbulator
{
    /// <summary>
    /// Simulates one molecule turning under vertically polarised continuous excitation (RunRotDll)
    /// and writes its p and s photons as numbered files into CurrentPath. r0, l1 and l2 come from
    /// the Anisotropy it is given; SaveOptions, TACOptions and RNDSeeds are the main window's own
    /// objects.
    /// </summary>
    public partial class RotDiffusion : Form
    {
        public MiscParameters.SaveOptions SaveOptions { get; set; }
        public MiscParameters.TACOptions TACOptions { get; set; }
        public MiscParameters.RNDSeeds RNDSeeds { get; set; }
        /// <summary>
        /// As in the main window: 0 new seeds for both generators, 1 a new RND2 seed only, 2 keep
        /// the seeds.
        /// </summary>
        public int RandomMode { get; set; }
        public string CurrentPath { get; set; }

        MiscParameters.Anisotropy aniso_params;
        DateTime progresstimer;
        double nPhotonsCurrent;

        public RotDiffusion(MiscParameters.Anisotropy aniso, double nPhotons)
        {
            InitializeComponent();
            aniso_params = aniso;
            NPhotons.Value = nPhotons;
        }

        /// <summary>
        /// Start while idle, Stop while a run goes on.
        /// </summary>
        private void start_button_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                progress_text.Text = "Please wait...";
                return;
            }

            if (RandomMode == 0)
                RNDSeeds.SeedBoth();
            else if (RandomMode == 1)
                RNDSeeds.SeedRND2();

            RunRotDll run = new RunRotDll();
            run.D = DCoefficient.Value;
            run.tau = Tau.Value;
            run.r0 = aniso_params.r0;
            run.l1 = aniso_params.l1;
            run.l2 = aniso_params.l2;
            run.q = Q.Value;
            run.dt = TimeStep.Value;
            run.N_ph_max = (uint)NPhotons.Value;
            run.N_ph_max_perfile = (uint)Math.Min(NPhotons.Value, SaveOptions.PhotonsPerFile);
            run.NTACChannels = TACOptions.NChannels;
            run.TACdt = TACOptions.TACdt;
            run.LaserPeriod = TACOptions.LaserPeriod;
            run.channel_table[0] = TACOptions.GreenPChannel;
            run.channel_table[1] = TACOptions.GreenSChannel;
            run.FileNameFormat = CurrentPath + SaveOptions.FileNamePrefix +
                     "{0:" + SaveOptions.FileNumberFormat + "}." + SaveOptions.FileExtension;
            if (SaveOptions.FileExtension == "ptu")
                run.spcformat = false;
            run.rmtseeds = (MiscParameters.RNDSeeds)RNDSeeds.Clone();

            progresstimer = DateTime.Now;
            nPhotonsCurrent = run.N_ph_max;
            start_button.Text = "Stop";
            progress_text.Text = "Starting...";
            backgroundWorker1.RunWorkerAsync(run);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ((RunRotDll)e.Argument).Run((BackgroundWorker)sender);
            e.Cancel = ((BackgroundWorker)sender).CancellationPending;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = Math.Min(e.ProgressPercentage, progressBar1.Maximum);
            TimeSpan ts = DateTime.Now - progresstimer;
            if (e.ProgressPercentage > 0)
                progress_text.Text = String.Format("{0:G} photons/s", (int)(nPhotonsCurrent * e.ProgressPercentage
                  / 100.0 / ts.TotalSeconds));
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TimeSpan ts = DateTime.Now - progresstimer;
            if (e.Error != null)
                progress_text.Text = e.Error.Message;
            else if (e.Cancelled)
                progress_text.Text = "Ready";
            else
                progress_text.Text = string.Format("Ready ({0:G} photons/s)", (int)(nPhotonsCurrent / ts.TotalSeconds));
            start_button.Text = "Start";
        }

        private void close_button_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A run still going on is cancelled; it ends with the files written so far.
        /// </summary>
        private void RotDiffusion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
                backgroundWorker1.CancelAsync();
        }
    }
}
