/*
 * Builds the main window of a simulator that writes photon data files. It lays out ten species
 * rows on the CW, Pulsed and Dynamics tabs and registers every input with an OptionsManager, which
 * saves, loads and exports them. It then turns the current inputs into RunOpenVDll tasks:
 * CollectData copies the controls into a task, Enqueue adds the task to a shared queue, and Run
 * starts backgroundWorker1. On its first zero-percent progress report, backgroundWorker1 starts
 * backgroundWorker2 if tasks remain, and both drain the same queue under a lock. Meanwhile a
 * separate thread shows a LoadingForm, which closes once the constructor and Load handler have
 * raised LoadProgress to NSpecies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using System.Diagnostics;
using System.Threading;
using System.Drawing.Printing;

using NumericControls;
using GPFileTools;

namespace Burbulator
{
    /// <summary>
    /// Main GUI class for Burbulator
    /// </summary>
    public partial class BurbulatorMain : Form
    {

        /// <summary>
        /// Number of chemical species defined.
        /// This cannot be changed without the program becoming confused about stored settings.
        /// </summary>
        const int NSpecies = 10;
        /// <summary>
        /// is_running is true from Run until both workers have finished or Stop is used. It makes
        /// Run refuse a second start, and it decides whether the Quit/Stop button quits the program
        /// or stops the run. running_canceled is set by Stop and cleared by Run; the completion
        /// handler reads it to end the run and to skip the photon-rate text.
        /// </summary>
        bool is_running = false;
        bool running_canceled = false;
        /// <summary>
        /// The three species arrays run in parallel: index i in each belongs to species row i.
        /// Handlers recover i with Array.IndexOf on the sender's Parent control.
        /// </summary>
        MoleculeCW[] molecules_cw;
        MoleculeTR[] molecules_tr;
        MoleculeDynamics[] molecules_dyn;
        /// <summary>
        /// The background row is kept outside the species arrays, so Array.IndexOf returns -1 for
        /// its checkbox, and Is_On_CheckedChanged uses that -1 to tell it apart.
        /// </summary>
        BackgroundCW background;

        /// <summary>
        /// These parameter objects are registered with om in the Load handler and handed by
        /// reference to tasks and dialogs. rndseeds is reseeded before each enqueue according to
        /// RandomMode.
        /// </summary>
        MiscParameters.Anisotropy aniso_params;
        MiscParameters.SaveOptions save_params;
        MiscParameters.TACOptions tac_params;
        MiscParameters.RNDSeeds rndseeds;

        /// <summary>
        /// OptionsManager for this Burbulator instance
        /// </summary>
        OptionsManager om;

        /// <summary>
        /// initialNtasks is the queue length when Run starts; it grows by one for each Enqueue
        /// during a run and is the N in "task n of N". taskforbg1 and taskforbg2 hold the 1-based
        /// number of the task each worker took. For example, with 5 queued tasks the first dequeue
        /// leaves 4, giving 5 - 4 = 1.
        /// </summary>
        int initialNtasks;
        int taskforbg1;
        int taskforbg2;
        /// <summary>
        /// These hold the start time and the photon target of the task each worker is running. The
        /// progress and completion handlers use them to compute photons per second.
        /// </summary>
        DateTime progresstimer1;
        DateTime progresstimer2;
        double nPhotonsCurrent1;
        double nPhotonsCurrent2;
        /// <summary>
        /// This holds the per-user settings file. quitToolStripMenuItem_Click saves to it, and its
        /// folder also holds the h2o, thick and irf preset files.
        /// </summary>
        string usersettingsfile;

        /// <summary>
        /// FirstLocation is the top-left corner of species row 0 on every tab page; each following
        /// row sits 32 pixels lower.
        /// </summary>
        Point FirstLocation = new Point(7, 45);

        Color bGreenColor = Color.PaleGreen;
        Color bRedColor = Color.Salmon;
        Color bYellowColor = Color.LightYellow;

        /// <summary>
        /// tasks is filled on the UI thread by Enqueue. Both worker loops dequeue from it inside
        /// lock(tasks), and Stop clears it under the same lock.
        /// </summary>
        Queue<RunOpenVDll> tasks = new Queue<RunOpenVDll>();

        /// <summary>
        /// gpform and qcform are created on first use and then kept, so a dialog reopens with its
        /// earlier state. The loading form belongs to the splash thread.
        /// </summary>
        LoadingForm loadingform;
        GeneratePattern gpform;
        QCalculator qcform;

        /// <summary>
        /// Class constructor. Also starts the LoadingForm that shows the user loading
        /// progress both in GUI and split-second destruction of the form.
        /// The reason for this two-stage loading is that definition of MoleculeCW objects
        /// is time-consuming, and the program appears to freeze without the loading form.
        /// However, it appears that the only safe way to open a form in a different thread
        /// is: don't risk a C-style double-WinProc in the main program!
        /// </summary>
        public BurbulatorMain()
        {
            // Open the loading-form
            loadingthread = new Thread(new ThreadStart(LoadingThreadStart));
            // The splash thread starts before InitializeComponent, so the loading form is already
            // showing while the controls are being built.
            loadingthread.Start();

            InitializeComponent();

            // Each assignment to LoadProgress moves the splash form's step indicator; the splash
            // thread reads this field every 50 ms.
            LoadProgress = 1;

            // The arrays hold only null slots here; AddMolecules fills them during the Load
            // handler.
            molecules_cw = new MoleculeCW[NSpecies];
            molecules_tr = new MoleculeTR[NSpecies];
            molecules_dyn = new MoleculeDynamics[NSpecies];
            background = new BackgroundCW();

            aniso_params = new MiscParameters.Anisotropy();
            save_params = new MiscParameters.SaveOptions();
            tac_params = new MiscParameters.TACOptions();
            rndseeds = new MiscParameters.RNDSeeds();
            // om starts empty; the Load handler registers the categories, controls and objects it
            // saves, loads and exports.
            om = new OptionsManager();

            LoadProgress = 2;

        }

        //member variable of Burbulator - it is visible there to enable steady increments
        private int LoadProgress;
        Thread loadingthread;

        /// <summary>
        /// Creates, shows and polls the splash form entirely on the loading thread.
        /// Application.DoEvents pumps that thread's messages, and Thread.Sleep(50) sets the polling
        /// rate.
        /// </summary>
        private void LoadingThreadStart()
        {
            loadingform = new LoadingForm();
            loadingform.ShowInTaskbar = false;
            loadingform.TopLevel = true;
            loadingform.Show();
            // The loop ends once LoadProgress reaches NSpecies (10), which the Load handler
            // assigns as its last progress value. Values 1 to 9 are the intermediate steps.
            while (LoadProgress < NSpecies)
            {
                loadingform.Step = LoadProgress;
                loadingform.Refresh();
                Application.DoEvents();
                Thread.Sleep(50);
            }


            // The form is closed and disposed on the same thread that created it.
            loadingform.Close();
            loadingform.Dispose();
            
        }


        /// <summary>
        /// Runs once the form is first shown. It registers everything with om, builds the species
        /// rows, loads settings and then releases the splash thread, and later steps depend on the
        /// earlier ones.
        /// </summary>
        private void BurbulatorMain_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Draws the menu strip with system colours instead of the default professional
            // palette.
            ProfessionalColorTable professionalColorTable = new ProfessionalColorTable();
            professionalColorTable.UseSystemColors = true;
            menuStrip1.Renderer = new ToolStripProfessionalRenderer(professionalColorTable);

            // Index 0 selects "3D Gaussian" and "Start from a new state" until a settings load
            // replaces them.
            FocusType.SelectedIndex = 0;
            RandomMode.SelectedIndex = 0;

            om.AddCategory("General");
            // Only the controls registered here and below are saved, loaded and exported by om,
            // grouped under the given category name.
            om.AddControlRange(new Control[] { CurrentPath, FocusType, SimulationVSize, w0, z0, 
              LensResolution, LensAperture, PinholeR,
              NPhotons, TimeStep, RedON, YellowON, PulsedON, RandomMode, DarkInterconvert }, "General");
            LoadProgress = 3;

            // Whole parameter objects are registered as categories of their own, so the Options
            // window and the settings files cover their members.
            om.AddObject(aniso_params, "Anisotropy");
            om.AddObject(save_params, "Save as");
            om.AddObject(tac_params, "TAC parameters");

            om.AddCategory("IRF and convolutions");
            om.AddControlRange(new Control[] { GaussianIRF, PIE, GaussianIRFfwhm, IRFfile, BackgroundDark, BackgroundFile,
              ConvoluteFiles, OverrideBrightness }, "IRF and convolutions");
            LoadProgress = 4;

            Application.DoEvents(); // Perhaps this will let GUI rendering proceed more smoothly
            // after the loading form is closed.

            rndseeds.SeedBoth();
            // The seeds are set before registration, so a fresh install without stored seeds still
            // starts with a seeded state.
            om.AddObject(rndseeds, "RND seeds");

            // The overwrite prompt stays on for normal use; the quit and sample-run paths switch
            // it off around their own saves.
            om.OverwritePrompt = true;

            // The species rows must be registered with om before the settings load below, or their
            // stored values would not reach them.
            AddMolecules();
            LoadProgress = 7;

            string program_version = Application.ProductVersion;
            this.Text = "Burbulator  v. " + program_version.Substring(0, program_version.IndexOf('.', 3));

            // For example, this gives StartupPath\settings\<user name>.bin.
            usersettingsfile =
                      Application.StartupPath + Path.DirectorySeparatorChar + "settings" +
                      Path.DirectorySeparatorChar + Environment.UserName + ".bin";

            // Falls back to settings\default.bin when this user has no settings file yet.
            if (File.Exists(usersettingsfile))
            {
                om.Load(usersettingsfile);
            }
            else
            {
                om.Load(Application.StartupPath + Path.DirectorySeparatorChar + "settings" +
                        Path.DirectorySeparatorChar + "default.bin");
            }

            // A null sender makes the handler refresh every row's enabled state and the totals
            // from the freshly loaded values.
            Is_On_CheckedChanged(null, new EventArgs());
            LoadProgress = 8;

            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            // Allow memory deallocation to take place if the user used task queues before
            GC.Collect();
            LoadProgress = 9;

            this.ResumeLayout(true);


            // Processes pending messages before the splash loop is released, so the main form
            // paints before the loading form disappears.
            Application.DoEvents();
            // This is what lets the splash thread leave its loop.
            LoadProgress = NSpecies;
            // Brings the main window to the front once the splash form has gone.
            Activate();

        }

        /// <summary>
        /// Creates the cw, tr and dynamics controls for each species, wires their events, registers
        /// them with om, and places them on the three tab pages. It also positions the background
        /// row, the three totals and the dynamics-tab buttons relative to those rows.
        /// </summary>
        private void AddMolecules()
        {

            for (int i = 0; i < NSpecies; i++)
            {
                // Row i sits 32 pixels below row i-1; for example, row 3 lands at (7, 141). The
                // same point is used on all three tab pages, so the rows line up across tabs.
                Point p = new Point(FirstLocation.X, FirstLocation.Y + i * 32);

                molecules_cw[i] = new MoleculeCW();
                molecules_cw[i].Name = "Molecule " + (i + 1).ToString() + " (cw)";
                molecules_cw[i].GreenControlsColor = bGreenColor;
                molecules_cw[i].RedControlsColor = bRedColor;
                molecules_cw[i].YellowControlsColor = bYellowColor;
                molecules_cw[i].Location = p;
                // These copies of the box size and w0 are kept in step later by
                // SimulationVSize_ValueChanged and w0_ValueChanged.
                molecules_cw[i].BoxSize = SimulationVSize.Value;
                molecules_cw[i].w0 = w0.Value;
                // Switching a species on or off updates its other two rows and the totals; a
                // change in any S value recomputes that colour's total.
                molecules_cw[i].Is_On.CheckedChanged += new System.EventHandler(this.Is_On_CheckedChanged);
                molecules_cw[i].SGreenChanged += new EventHandler(BurbulatorMain_SGreenChanged);
                molecules_cw[i].SRedChanged += new EventHandler(BurbulatorMain_SRedChanged);
                molecules_cw[i].SYellowChanged += new EventHandler(BurbulatorMain_SYellowChanged);
                om.AddCompositeControl(molecules_cw[i]);

                molecules_tr[i] = new MoleculeTR();
                molecules_tr[i].Name = "Molecule " + (i + 1).ToString() + " (tr)";
                molecules_tr[i].GreenControlsColor = bGreenColor;
                molecules_tr[i].RedControlsColor = bRedColor;
                molecules_tr[i].YellowControlsColor = bYellowColor;
                molecules_tr[i].Location = p;
                // These two handlers find their species by Array.IndexOf on molecules_tr.
                molecules_tr[i].UseTauRho.CheckedChanged += new System.EventHandler(this.UseTauRho_CheckedChanged);
                molecules_tr[i].TauRhoFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TauRhoFile_LinkClicked);
                // Stores DecayPatternFullName under the row's name, so the chosen pattern file is
                // saved and restored with the settings.
                om.AddProperty(molecules_tr[i], molecules_tr[i].Name, "DecayPatternFullName", false);
                om.AddCompositeControl(molecules_tr[i]);

                // Passing NSpecies sizes the rate inputs with one entry per species, which
                // CollectData indexes by species number.
                molecules_dyn[i] = new MoleculeDynamics(NSpecies);
                molecules_dyn[i].Name = "Molecule " + (i + 1).ToString() + " (dynamics)";
                molecules_dyn[i].Location = p;
                om.AddCompositeControl(molecules_dyn[i]);
            }

            // Adding 320 equals ten rows of 32, so the background row sits where an eleventh
            // species row would be, directly below row 9.
            background.Location = new Point(FirstLocation.X, FirstLocation.Y + 320);
            background.Name = "Background (cw)";
            background.GreenControlsColor = bGreenColor;
            background.RedControlsColor = bRedColor;
            background.YellowControlsColor = bYellowColor;
            background.Is_On.CheckedChanged += new System.EventHandler(this.Is_On_CheckedChanged);
            background.SGreenChanged += new EventHandler(BurbulatorMain_SGreenChanged);
            background.SRedChanged += new EventHandler(BurbulatorMain_SRedChanged);
            background.SYellowChanged += new EventHandler(BurbulatorMain_SYellowChanged);
            om.AddCompositeControl(background);
            // Drops the background's label1 entry from the options manager's property list for
            // this row.
            om.RemoveProperty("Background (cw)", "label1");

            SGreenTotal.BackColor = bGreenColor;
            SRedTotal.BackColor = bRedColor;
            SYellowTotal.BackColor = bYellowColor;
            // yTemp is the background's QGreenDark row measured on the page. The totals are placed
            // in that row, under the S columns of species row 0.
            int yTemp = background.QGreenDark.Location.Y + background.Location.Y;
            SGreenTotal.Location = new Point(molecules_cw[0].Location.X + molecules_cw[0].SGreen.Location.X, yTemp);
            SRedTotal.Location = new Point(molecules_cw[0].Location.X + molecules_cw[0].SRed.Location.X, yTemp);
            SYellowTotal.Location = new Point(molecules_cw[0].Location.X + molecules_cw[0].SYellow.Location.X, yTemp);

            // The controls become visible only once they are added to their tab pages here.
            cwpage.Controls.AddRange(molecules_cw);
            cwpage.Controls.Add(background);
            pulsedpage.Controls.AddRange(molecules_tr);
            dynamicpage.Controls.AddRange(molecules_dyn);

            // Find exact vertical location for dynamics tab controls
            KExcTo0.Location = new Point(KExcTo0.Location.X, yTemp);
            // The two reset buttons move to the totals row; the DarkInterconvert checkbox sits 4
            // pixels lower.
            KGroundTo0.Location = new Point(KGroundTo0.Location.X, yTemp);
            DarkInterconvert.Location = new Point(DarkInterconvert.Location.X, yTemp + 4);

        }

        /// <summary>
        /// Rebuilds the green total from scratch rather than adjusting it. Convert.ToByte turns
        /// each checkbox into 1 or 0, so rows that are off add nothing. For example, background on
        /// with dark 2 and scatter 1, species 1 on with SGreen 10, and species 2 off with SGreen 5
        /// gives 13.
        /// </summary>
        private void BurbulatorMain_SGreenChanged(object sender, EventArgs e)
        {

            SGreenTotal.Value = Convert.ToByte(background.Is_On.Checked) *
              (background.QGreenDark.Value + background.QGreenScatter.Value);
            foreach (MoleculeCW m in molecules_cw)
                SGreenTotal.Value += Convert.ToByte(m.Is_On.Checked) * m.SGreen.Value;

        }

        /// <summary>
        /// Same recomputation as the green total, using the red background and S red values.
        /// </summary>
        private void BurbulatorMain_SRedChanged(object sender, EventArgs e)
        {

            SRedTotal.Value = Convert.ToByte(background.Is_On.Checked) *
              (background.QRedDark.Value + background.QRedScatter.Value);
            foreach (MoleculeCW m in molecules_cw)
                SRedTotal.Value += Convert.ToByte(m.Is_On.Checked) * m.SRed.Value;

        }

        /// <summary>
        /// Same recomputation as the green total, using the yellow background and S yellow values.
        /// </summary>
        private void BurbulatorMain_SYellowChanged(object sender, EventArgs e)
        {

            SYellowTotal.Value = Convert.ToByte(background.Is_On.Checked) *
              (background.QYellowDark.Value + background.QYellowScatter.Value);
            foreach (MoleculeCW m in molecules_cw)
                SYellowTotal.Value += Convert.ToByte(m.Is_On.Checked) * m.SYellow.Value;

        }

        /// <summary>
        /// With a checkbox as sender, updates only that species' tr and dynamics rows. With a null
        /// sender, as after any settings load, it also resets every cw row's enabled state. Either
        /// way it then recomputes all three totals and pushes box size and w0 to every cw row.
        /// </summary>
        private void Is_On_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The checkbox's Parent is its MoleculeCW row; the background's checkbox has a
                // parent outside the array and gives -1.
                int i = Array.IndexOf(molecules_cw, ((CheckBox)sender).Parent);
                if (i >= 0) // Exclude the background channels case
                {
                    // A pulsed row is usable only while pulsed mode is on and its species is on.
                    molecules_tr[i].AllEnabled = PulsedON.Checked & molecules_cw[i].Is_On.Checked;
                    molecules_dyn[i].AllEnabled = molecules_cw[i].Is_On.Checked;
                }

            }
            else
            {
                for (int i = 0; i < NSpecies; i++)
                {
                    molecules_cw[i].AllEnabled = molecules_cw[i].Is_On.Checked;
                    molecules_tr[i].AllEnabled = PulsedON.Checked & molecules_cw[i].Is_On.Checked;
                    molecules_dyn[i].AllEnabled = molecules_cw[i].Is_On.Checked;
                }
            }
            // Passing the sender and event arguments through has no effect, because the called
            // handlers read only the controls.
            BurbulatorMain_SGreenChanged(sender, e);
            BurbulatorMain_SRedChanged(sender, e);
            BurbulatorMain_SYellowChanged(sender, e);
            SimulationVSize_ValueChanged(sender, e);
            w0_ValueChanged(sender, e);
        }

        /// <summary>
        /// When use of tau and rho is switched off and no pattern file exists yet, asks for one. If
        /// the dialog is cancelled the box stays unchecked with no file chosen.
        /// </summary>
        private void UseTauRho_CheckedChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(molecules_tr, ((CheckBox)sender).Parent);
            // The prompt is skipped when a pattern file from an earlier choice still exists.
            if (!molecules_tr[i].UseTauRho.Checked && !File.Exists(molecules_tr[i].DecayPatternFullName))
            {
                if (Directory.Exists(CurrentPath.Text))
                    openFileDialog1.InitialDirectory = CurrentPath.Text;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    molecules_tr[i].DecayPatternFullName = openFileDialog1.FileName;
            }

        }

        /// <summary>
        /// Choosing a file through the link also unchecks UseTauRho, so the row then uses the
        /// loaded pattern.
        /// </summary>
        private void TauRhoFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            int i = Array.IndexOf(molecules_tr, ((LinkLabel)sender).Parent);
            if (Directory.Exists(CurrentPath.Text))
                openFileDialog1.InitialDirectory = CurrentPath.Text;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                molecules_tr[i].DecayPatternFullName = openFileDialog1.FileName;
                molecules_tr[i].UseTauRho.Checked = false;
            }
        }

        /// <summary>
        /// If Enqueue returns early because the folder dialog was cancelled, Run still starts
        /// whatever tasks are already queued, and it does nothing when the queue is empty.
        /// </summary>
        private void start_button_Click(object sender, EventArgs e)
        {
            enqueueToolStripMenuItem_Click(sender, e);
            Run();
        }



        /// <summary>
        /// Index 0 reseeds both generators, index 1 reseeds only RND2, and index 2 keeps the
        /// current seeds, matching the three RandomMode entries.
        /// </summary>
        private void enqueueToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (RandomMode.SelectedIndex == 0)
                rndseeds.SeedBoth();
            else if(RandomMode.SelectedIndex == 1)
                rndseeds.SeedRND2();

            if (Directory.Exists(CurrentPath.Text))
                folderBrowserDialog1.SelectedPath = CurrentPath.Text;
            // A cancelled or failed folder dialog aborts the enqueue; nothing is saved or queued.
            try
            {
                if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                    CurrentPath.Text =
                      folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                else return;
            }
            catch
            {
                return;
            }

            // This is the conservative approach to saving of settings. All settings
            // are saved in case they have failed to save previously
            if (!om.Save(CurrentPath.Text + "settings.bin"))
                return;
            // Both settings.bin and settings.txt go into the output folder before the task is
            // queued. redoAllToolStripMenuItem_Click later finds folders through these
            // settings.bin files.
            if (!om.Export(CurrentPath.Text + "settings.txt"))
                return;
            
            // The task is written to the folder just chosen, because Enqueue() reads
            // CurrentPath.Text.
            Enqueue();
        }

        private void stop_button_Click(object sender, EventArgs e)
        {
            /// Quit the program if Stop button is pressed while program
            /// is not doing anything.
            if (!is_running)
                quitToolStripMenuItem_Click(sender, e);
            // When the program quits above, this call does nothing, because
            // stopToolStripMenuItem_Click acts only while is_running is true.
            stopToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Simple click on the link label will open a browse-for-path dialog,
        /// while right-click will open Explorer on the current path.
        /// Userfriendliness rating: awesome
        /// </summary>
        private void current_path_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A left click opens the folder browser; a right click opens the current folder on the
            // desktop, but only if it exists.
            if (e.Button == MouseButtons.Left)
            {
                if (Directory.Exists(CurrentPath.Text))
                    folderBrowserDialog1.SelectedPath = CurrentPath.Text;
                try
                {
                    if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                        CurrentPath.Text =
                          folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                }
                catch
                {
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right && Directory.Exists(CurrentPath.Text))
                OpenWithDesktop(CurrentPath.Text);
        }

        /// <summary>
        /// Enables or disables the red inputs on every cw row, the background row, the red total
        /// and every pulsed row.
        /// </summary>
        private void checkboxRedON_CheckedChanged(object sender, EventArgs e)
        {

            foreach (MoleculeCW m in molecules_cw)
                m.RedEnabled = RedON.Checked;
            background.RedEnabled = RedON.Checked;
            SRedTotal.Enabled = RedON.Checked;
            foreach (MoleculeTR m in molecules_tr)
                m.RedEnabled = RedON.Checked;

        }

        /// <summary>
        /// Same as the red toggle, applied to the yellow inputs.
        /// </summary>
        private void checkboxYellowON_CheckedChanged(object sender, EventArgs e)
        {

            foreach (MoleculeCW m in molecules_cw)
                m.YellowEnabled = YellowON.Checked;
            background.YellowEnabled = YellowON.Checked;
            SYellowTotal.Enabled = YellowON.Checked;
            foreach (MoleculeTR m in molecules_tr)
                m.YellowEnabled = YellowON.Checked;

        }

        /// <summary>
        /// Re-evaluates each pulsed row against both the pulsed switch and the species' own on
        /// switch.
        /// </summary>
        private void checkboxPulsedON_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < NSpecies; i++)
                molecules_tr[i].AllEnabled = PulsedON.Checked & molecules_cw[i].Is_On.Checked;
        }

        /// <summary>
        /// Every cw row keeps its own copy of the box size; this pushes the new value to all of
        /// them.
        /// </summary>
        private void SimulationVSize_ValueChanged(object sender, EventArgs e)
        {
            foreach (MoleculeCW m in molecules_cw)
                m.BoxSize = SimulationVSize.Value;
        }

        /// <summary>
        /// Every cw row keeps its own copy of w0; this pushes the new value to all of them.
        /// </summary>
        private void w0_ValueChanged(object sender, EventArgs e)
        {
            foreach (MoleculeCW m in molecules_cw)
                m.w0 = w0.Value;
        }

        /// <summary>
        /// Shows the extra focus inputs that the selected shape uses. The indices follow the
        /// designer's list: 4 uses lens resolution, aperture and pinhole radius; 5 uses pinhole z
        /// and radius; 6 uses the flow value. The LensResolution box serves as "Lens res", "Pinhole
        /// z" or "Flow" depending on the shape.
        /// </summary>
        private void FocusType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FocusType.SelectedIndex == 4) // 4 = Gaussian-Lorentzian+pinhole
            {
                LensResolution.Visible = true;
                LensAperture.Visible = true;
                PinholeR.Visible = true;
                focus_p3_label.Text = "Lens res";
                focus_p3_label.Visible = true;
                focus_p4_label.Visible = true;
                focus_p5_label.Visible = true;
            }
            else if (FocusType.SelectedIndex == 5) // 5 = Gaussian-Lorentzian+cylindrical pinhole
            {
                LensResolution.Visible = true;
                LensAperture.Visible = false;
                PinholeR.Visible = true;
                focus_p3_label.Text = "Pinhole z";
                focus_p3_label.Visible = true;
                focus_p4_label.Visible = false;
                focus_p5_label.Visible = true;
            }
            else if(FocusType.SelectedIndex == 6) // 6 = 3D Gaussian + flow
            {
                LensResolution.Visible = true;
                LensAperture.Visible = false;
                PinholeR.Visible = false;
                focus_p3_label.Text = "Flow";
                focus_p3_label.Visible = true;
                focus_p4_label.Visible = false;
                focus_p5_label.Visible = false;

            }
            else // Default for all other selection indexes
            {
                LensResolution.Visible = false;
                LensAperture.Visible = false;
                PinholeR.Visible = false;
                focus_p3_label.Visible = false;
                focus_p4_label.Visible = false;
                focus_p5_label.Visible = false;
            }
        }

        /// <summary>
        /// Turning the Gaussian IRF off hides and clears PIE, and asks for an IRF file if none
        /// exists yet. Cancelling the dialog switches the Gaussian back on.
        /// </summary>
        private void GaussianIRF_CheckedChanged(object sender, EventArgs e)
        {
            if (!GaussianIRF.Checked)
            {
                PIE.Visible = false;
                PIE.Checked = false;

                if (!File.Exists(tac_params.IRFFullName))
                {
                    if (Directory.Exists(CurrentPath.Text))
                        openFileDialog1.InitialDirectory = CurrentPath.Text;
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        tac_params.IRFFullName = openFileDialog1.FileName;
                        IRFfile.Text = Path.GetFileName(tac_params.IRFFullName);
                    }
                    else
                    {
                        // Re-checking the box raises this handler again; its else branch then
                        // shows PIE.
                        GaussianIRF.Checked = true;
                        PIE.Visible = true;
                    }
                }
            }
            else PIE.Visible = true;
        }

        /// <summary>
        /// A left click picks an IRF file and switches to it. Cancelling resets the link to the
        /// placeholder text and returns to the Gaussian IRF.
        /// </summary>
        private void IRFfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Directory.Exists(CurrentPath.Text))
                    openFileDialog1.InitialDirectory = CurrentPath.Text;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    tac_params.IRFFullName = openFileDialog1.FileName;
                    IRFfile.Text = Path.GetFileName(tac_params.IRFFullName);
                    GaussianIRF.Checked = false;
                    PIE.Checked = false;
                    PIE.Visible = false;
                }
                else
                {
                    // This is the same placeholder text the designer gives the link.
                    tac_params.IRFFullName = "(not a path)";
                    IRFfile.Text = "(not a path)";
                    GaussianIRF.Checked = true;
                    PIE.Visible = true;
                }
            }
        }

        /// <summary>
        /// Unchecking dark counts requires a background pattern file. Cancelling the prompt
        /// re-checks the box, so a file-based background always has a file chosen.
        /// </summary>
        private void BackgroundDark_CheckedChanged(object sender, EventArgs e)
        {
            if (!BackgroundDark.Checked && !File.Exists(tac_params.BgFullName))
            {
                if (Directory.Exists(CurrentPath.Text))
                    openFileDialog1.InitialDirectory = CurrentPath.Text;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    tac_params.BgFullName = openFileDialog1.FileName;
                    BackgroundFile.Text = Path.GetFileName(tac_params.BgFullName);
                }
                else
                {
                    BackgroundDark.Checked = true;
                }
            }
        }

        /// <summary>
        /// Choosing a background file selects the file background; cancelling returns to dark
        /// counts with the placeholder name.
        /// </summary>
        private void BackgroundFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Directory.Exists(CurrentPath.Text))
                    openFileDialog1.InitialDirectory = CurrentPath.Text;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    tac_params.BgFullName = openFileDialog1.FileName;
                    BackgroundFile.Text = Path.GetFileName(tac_params.BgFullName);
                    BackgroundDark.Checked = false;
                }
                else
                {
                    tac_params.BgFullName = "(not a path)";
                    BackgroundFile.Text = "(not a path)";
                    BackgroundDark.Checked = true;
                }
            }
        }

        /// <summary>
        /// Zeroes every species' excited-state rates: the per-species RatesRad array and the
        /// bright-to-bleached and bright-to-dark constants.
        /// </summary>
        private void KExcTo0_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < NSpecies; i++)
            {
                molecules_dyn[i].RatesRad.Value = new double[NSpecies];
                molecules_dyn[i].KBrightBleached.Value = 0;
                molecules_dyn[i].KBrightDark.Value = 0;
            }
        }


        /// <summary>
        /// Zeroes every species' ground-state rates and its dark-to-bright constant.
        /// </summary>
        private void KGroundTo0_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < NSpecies; i++)
            {
                molecules_dyn[i].RatesNonRad.Value = new double[NSpecies];
                molecules_dyn[i].KDarkBright.Value = 0;
            }
        }

        /// <summary>
        /// Saves to the per-user file without asking, so the next start loads these settings, and
        /// then closes the form.
        /// </summary>
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            om.OverwritePrompt = false;
            om.Save(usersettingsfile);
            Close();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            om.ShowOptionsWindow(false);
        }

        /// <summary>
        /// Passes the current folder, or null when it does not exist, to om.Load, then refreshes
        /// rows and totals from the loaded values.
        /// </summary>
        private void loadSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(CurrentPath.Text))
                om.Load(CurrentPath.Text);
            else
                om.Load((string)null);
            Is_On_CheckedChanged(null, e);
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(CurrentPath.Text))
                om.Save(CurrentPath.Text);
            else
                om.Save((string)null);
        }

        private void exportSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(CurrentPath.Text))
                om.Export(CurrentPath.Text);
            else
                om.Export((string)null);
        }

        private void printWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Landscape orientation is set before the dialog, so the dialog opens with it.
            printDocument1.DefaultPageSettings.Landscape = true;

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }



        }

        /// <summary>
        /// Renders the whole form, including its border, into a bitmap of the form's size and draws
        /// it at the page's top-left corner.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {

            Bitmap bm = new Bitmap(this.Width, this.Height);
            DrawToBitmap(bm, new Rectangle(0, 0, this.Width, this.Height));
            e.Graphics.DrawImage(bm, new Point(0, 0));
            bm.Dispose();


        }

        /// <summary>
        /// Loads the H2O preset from the settings folder, queues one run into an H2O subfolder of
        /// the output folder, and starts it. The old-file warning is switched off only while the
        /// preset loads.
        /// </summary>
        private void sampleh20ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            om.OldFileWarning = false;
            om.Update();
            om.Load(Path.GetDirectoryName(usersettingsfile) + Path.DirectorySeparatorChar
                    + "h2o_default.bin");
            Is_On_CheckedChanged(null, e);
            om.OldFileWarning = true;

            // A folder is requested only when the current output path does not exist.
            if (!Directory.Exists(CurrentPath.Text))
            {
                try
                {
                    if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                        CurrentPath.Text =
                          folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                    else return;
                }
                catch
                {
                    return;
                }
            }

            // The subfolder is created on first use and reused after that.
            if (!Directory.Exists(CurrentPath.Text + "H2O"))
                Directory.CreateDirectory(CurrentPath.Text + "H2O");
            // The overwrite prompt is off while exporting, so a repeated sample run replaces
            // settings.txt without asking.
            om.OverwritePrompt = false;
            if (!om.Export(CurrentPath.Text + "H2O" + Path.DirectorySeparatorChar + "settings.txt"))
                return;
            om.OverwritePrompt = true;
            Enqueue(CurrentPath.Text + "H2O" + Path.DirectorySeparatorChar);
            Run();


        }

        /// <summary>
        /// Same sequence as the H2O sample, using the thick preset and a "thick" subfolder.
        /// </summary>
        private void samplethickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            om.OldFileWarning = false;
            om.Update();
            om.Load(Path.GetDirectoryName(usersettingsfile) + Path.DirectorySeparatorChar
                    + "thick_default.bin");
            Is_On_CheckedChanged(null, e);
            om.OldFileWarning = true;

            if (!Directory.Exists(CurrentPath.Text))
            {
                try
                {
                    if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                        CurrentPath.Text =
                          folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                    else return;
                }
                catch
                {
                    return;
                }
            }

            if (!Directory.Exists(CurrentPath.Text + "thick"))
                Directory.CreateDirectory(CurrentPath.Text + "thick");
            om.OverwritePrompt = false;
            if (!om.Export(CurrentPath.Text + "thick" + Path.DirectorySeparatorChar + "settings.txt"))
                return;
            om.OverwritePrompt = true;
            Enqueue(CurrentPath.Text + "thick" + Path.DirectorySeparatorChar);
            Run();


        }

        /// <summary>
        /// Same sequence as the H2O sample, using the IRF preset and an "IRF" subfolder.
        /// </summary>
        private void sampleiRFOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            om.OldFileWarning = false;
            om.Update();
            om.Load(Path.GetDirectoryName(usersettingsfile) + Path.DirectorySeparatorChar
                    + "irf_default.bin");
            Is_On_CheckedChanged(null, e);
            om.OldFileWarning = true;

            if (!Directory.Exists(CurrentPath.Text))
            {
                try
                {
                    if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                        CurrentPath.Text =
                          folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                    else return;
                }
                catch
                {
                    return;
                }
            }

            if (!Directory.Exists(CurrentPath.Text + "IRF"))
                Directory.CreateDirectory(CurrentPath.Text + "IRF");
            om.OverwritePrompt = false;
            if (!om.Export(CurrentPath.Text + "IRF" + Path.DirectorySeparatorChar + "settings.txt"))
                return;
            om.OverwritePrompt = true;
            Enqueue(CurrentPath.Text + "IRF" + Path.DirectorySeparatorChar);
            Run();

        }



        /// <summary>
        /// Has an effect only during a run. It asks both workers to cancel, which their loops check
        /// before taking each new task, and empties the queue so no further task starts.
        /// </summary>
        private void stopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (is_running)
            {
                is_running = false;
                running_canceled = true;
                backgroundWorker1.CancelAsync();
                backgroundWorker2.CancelAsync();
                lock (tasks) tasks.Clear();
                initialNtasks = 0;
                // The label stays at "Please wait..." until a worker's completion handler replaces
                // it.
                progress_text.Text = "Please wait...";
                stop_button.Text = "Quit";
            }

        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenWithDesktop(Application.StartupPath + Path.DirectorySeparatorChar + "burbulator help.pdf");
        }

        /// <summary>
        /// Opens a file or folder with the desktop's program for it. Mono's shell execute cannot
        /// open documents, so on Unix the path goes to xdg-open.
        /// </summary>
        private static void OpenWithDesktop(string path)
        {
            // Quoting the path keeps a path with spaces together as a single xdg-open argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + path + "\"");
            else
                Process.Start(path);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 abox = new AboutBox1();
            abox.ShowDialog();
        }

        /// <summary>
        /// Re-runs every stored setup under a chosen folder. It finds settings.bin in that folder
        /// and in all its subfolders, loads each file in turn, reseeds according to RandomMode, and
        /// queues a task for it. Run starts once, after all files are queued.
        /// </summary>
        private void redoAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = "";
            if (Directory.Exists(CurrentPath.Text))
                folderBrowserDialog1.SelectedPath = CurrentPath.Text;
            try
            {
                if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                    path = folderBrowserDialog1.SelectedPath;
                else return;
            }
            catch
            {
                return;
            }

            List<string> SettingFiles = new List<string>(0);
            // GetDirectories lists only the subfolders, so the root folder is appended to the list
            // as one extra element.
            string[] DirList = Directory.GetDirectories(path, "*", SearchOption.AllDirectories);
            Array.Resize(ref DirList, DirList.Length + 1);
            DirList[DirList.Length - 1] = path;
            string file;
            foreach (string s in DirList)
            {
                file = s + Path.DirectorySeparatorChar + "settings.bin";
                if (File.Exists(file))
                    SettingFiles.Add(file);
            }

            // The old-file warning stays off across the whole batch, so one dialog per file does
            // not interrupt it.
            om.OldFileWarning = false;
            foreach (string s in SettingFiles)
            {
                om.Load(s);
                Is_On_CheckedChanged(null, e);
                if (RandomMode.SelectedIndex == 0)
                    rndseeds.SeedBoth();
                else if (RandomMode.SelectedIndex == 1)
                    rndseeds.SeedRND2();
                // Each task's output folder is CurrentPath.Text as it stands after the load;
                // CurrentPath is one of the controls om restores.
                Enqueue();
            }
            Run();
            om.OldFileWarning = true;

        }

        /// <summary>
        /// After a folder is chosen, opens the rotational diffusion dialog with the shared
        /// parameter objects, the photon count, the random mode and the output path.
        /// </summary>
        private void rotationalDiffusionToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (Directory.Exists(CurrentPath.Text))
                folderBrowserDialog1.SelectedPath = CurrentPath.Text;
            try
            {
                if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                    CurrentPath.Text =
                      folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                else return;
            }
            catch
            {
                return;
            }
            /* Run the thing*/

            new RotDiffusion(aniso_params, NPhotons.Value)
            {
                SaveOptions = save_params,
                TACOptions = tac_params,
                RNDSeeds = rndseeds,
                RandomMode = RandomMode.SelectedIndex,
                CurrentPath = CurrentPath.Text
            }.ShowDialog();
        }

        /// <summary>
        /// Builds the six IRF arrays in the same way as CollectData and hands them to the pattern
        /// generator dialog, together with the TAC, anisotropy and path settings.
        /// </summary>
        private void generatePatternToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gpform == null) gpform = new GeneratePattern();
            gpform.TACOptions = tac_params;
            gpform.AnisoParameters = aniso_params;
            gpform.CurrentPath = CurrentPath.Text;

            SpreadsheetAscii irfFile = new SpreadsheetAscii();

            double[] irfP = new double[tac_params.NChannels];
            double[] irfS = new double[tac_params.NChannels];
            double[] irfrP = new double[tac_params.NChannels];
            double[] irfrS = new double[tac_params.NChannels];
            double[] irfyP = new double[tac_params.NChannels];
            double[] irfyS = new double[tac_params.NChannels];

            // This is the Gaussian variance, sigma squared = FWHM^2 / (8 ln 2). With FWHM 0.3 it
            // is about 0.0162. The peak is placed at t = 4 x FWHM = 1.2, and at t = 1.35, half the
            // FWHM away, the value is exp(-0.693) = 0.5.
            double denominator = GaussianIRFfwhm.Value * GaussianIRFfwhm.Value / 8 / Math.Log(2.0);
            if (GaussianIRF.Checked)
            {
                for (int i = 0; i < tac_params.NChannels; i++)
                    irfP[i] = Math.Exp(-(i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value) * (i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value) /
                      2 / denominator);
                irfP.CopyTo(irfS, 0);
                irfP.CopyTo(irfrP, 0);
                irfP.CopyTo(irfrS, 0);
                // With PIE on, the yellow IRF is the same Gaussian delayed by half the laser
                // period.
                if (PIE.Checked)
                {
                    for (int i = 0; i < tac_params.NChannels; i++)
                        irfyP[i] = Math.Exp(-(i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value - tac_params.LaserPeriod / 2) *
                          (i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value - tac_params.LaserPeriod / 2) / 2 / denominator);
                    irfyP.CopyTo(irfyS, 0);
                }
                else
                {
                    irfP.CopyTo(irfyP, 0);
                    irfP.CopyTo(irfyS, 0);
                }

            }
            else
            {
                // The column count decides the mapping. Two columns give green p and s, reused for
                // all colours. Four columns add red p and s, and yellow copies green. Six columns
                // give each colour its own pair. Any other count copies column 1 into all six
                // arrays.
                SpreadsheetAscii.SpreadsheetInfo TACInfo = irfFile.GetSpreadsheetInfo(tac_params.IRFFullName);
                irfFile.ReadY<double>(tac_params.IRFFullName, ref irfP, 1);
                if (TACInfo.NColumns == 2)
                {
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfS, 2);
                    irfP.CopyTo(irfrP, 0);
                    irfS.CopyTo(irfrS, 0);
                    irfP.CopyTo(irfyP, 0);
                    irfS.CopyTo(irfyS, 0);
                }
                else if (TACInfo.NColumns == 4)
                {
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfS, 2);
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfrP, 3);
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfrS, 4);
                    irfP.CopyTo(irfyP, 0);
                    irfS.CopyTo(irfyS, 0);
                }
                else if (TACInfo.NColumns == 6)
                {
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfS, 2);
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfrP, 3);
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfrS, 4);
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfyP, 5);
                    irfFile.ReadY<double>(tac_params.IRFFullName, ref irfyS, 6);
                }
                else
                {
                    irfP.CopyTo(irfS, 0);
                    irfP.CopyTo(irfrP, 0);
                    irfP.CopyTo(irfrS, 0);
                    irfP.CopyTo(irfyP, 0);
                    irfP.CopyTo(irfyS, 0);
                }
            }
            // The arrays are handed over by reference; the dialog receives these exact arrays.
            gpform.IrfP = irfP;
            gpform.IrfS = irfS;
            gpform.IrfrP = irfrP;
            gpform.IrfrS = irfrS;
            gpform.IrfyP = irfyP;
            gpform.IrfyS = irfyS;
            gpform.ShowDialog();
        }





        /// <summary>
        /// Loads settings\default.bin from the program folder, the same file the Load handler falls
        /// back to.
        /// </summary>
        private void loadDefaultSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string DefaultSettingsFile =
                      Application.StartupPath + Path.DirectorySeparatorChar +
                      "settings" + Path.DirectorySeparatorChar + "default.bin";
            om.Load(DefaultSettingsFile);
        }


        private void brightnessCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The calculator is sized for NSpecies, so its IsSet, QGreen and QRed arrays line up
            // with the species rows.
            if (qcform == null) qcform = new QCalculator(NSpecies);
            qcform.ShowDialog();

            if (qcform.DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < NSpecies; i++)
                {
                    // For each species set in the calculator, all green and red brightness goes
                    // into the p box and s is zeroed; yellow is left unchanged.
                    if (qcform.IsSet[i])
                    {
                        molecules_cw[i].QGreenP.Value = qcform.QGreen[i];
                        molecules_cw[i].QGreenS.Value = 0;
                        molecules_cw[i].QRedP.Value = qcform.QRed[i];
                        molecules_cw[i].QRedS.Value = 0;

                    }

                }
            }
        }

        /// <summary>
        /// Builds one task from the current controls and sends its output into the given folder,
        /// replacing the file pattern CollectData set. During a run, the new task also raises the
        /// task total shown in the progress text.
        /// </summary>
        private void Enqueue(string path)
        {
            RunOpenVDll ThisRun = new RunOpenVDll();
            CollectData(ThisRun);
            // For example, with prefix "data", number format "000" and extension "spc", this gives
            // path + "data{0:000}.spc", which for file 7 becomes data007.spc.
            ThisRun.FileNameFormat = path + save_params.FileNamePrefix +
                     "{0:" + save_params.FileNumberFormat + "}." + save_params.FileExtension;
            // Only the exact extension "ptu" switches the task's spcformat off.
            if (save_params.FileExtension == "ptu")
                ThisRun.spcformat = false;

            tasks.Enqueue(ThisRun);
            if (!is_running)
                progress_text.Text = String.Format("Ready ({0} tasks in queue)", tasks.Count);
            else initialNtasks++;

        }

        private void Enqueue()
        {
            Enqueue(CurrentPath.Text);
        }

        /// <summary>
        /// Starts the queue. It returns at once if a run is active or nothing is queued. Otherwise
        /// it sets the run state and starts worker 1; worker 2 is started later from the progress
        /// handler.
        /// </summary>
        private void Run()
        {
            if (is_running || tasks.Count == 0) return;

            if (backgroundWorker1.IsBusy)
                if (MessageBox.Show("Backgroundworker is still running. Restart?", 
                                  "Backgroundworker still busy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    backgroundWorker1.Dispose();
                else return;
            // Dispose does not stop worker 1: its cancelled step has to end before it starts again
            while (backgroundWorker1.IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            // is_running is set before the worker starts, so further Start clicks and enqueues
            // during the run see an active run.
            is_running = true;
            running_canceled = false;
            stop_button.Text = "Stop";
            start_button.Enabled = false;
            startToolStripMenuItem.Enabled = false;
            // The total is taken before the worker dequeues anything, so the first task reports as
            // 1 of N.
            initialNtasks = tasks.Count;
            backgroundWorker1.RunWorkerAsync();

        }
        /// <summary>
        /// Puts all settings in place for a RunOpenVDll object.
        /// </summary>
        /// <param name="rundll"></param>
        private void CollectData(RunOpenVDll rundll)
        {
            // Copies every input into the task. It counts the active states, allocates the rate,
            // brightness and pattern arrays at those sizes, fills background and IRF data, then
            // per-species brightness, patterns and rates, and finally the box, focus, TAC and seed
            // settings.
            int k;

            // Enqueue(path) replaces this pattern with one in its own folder.
            rundll.FileNameFormat = CurrentPath.Text + save_params.FileNamePrefix +
                      "{0:" + save_params.FileNumberFormat + "}." + save_params.FileExtension;

            // NChannels, not to be confuded with the field of TAC channels
            rundll.NChannels = 2; // Always Green p and s
            // The yellow check alone sets 6 channels, even with red off; the red slots then stay
            // zero.
            if (RedON.Checked) rundll.NChannels = 4; // Red p and s on top
            if (YellowON.Checked) rundll.NChannels = 6; // Yellow p and s on the top

            rundll.Nactive = 0; // Number active species in the simulation

            // activechemspecindex packs the indices of the switched-on species into its first
            // Nactive slots, for example {0, 2, 5} when rows 0, 2 and 5 are on.
            int[] activechemspecindex = new int[NSpecies];
            int nexc = 0; // Number of actual excited molecule species
            int ndark = 0; // Number of auxiliary dark state molecule species
            bool bleachdiffusion; // Is there diffusion out of the bleached state?
            for (int i = 0; i < NSpecies; i++)
                if (molecules_cw[i].Is_On.Checked)
                    activechemspecindex[rundll.Nactive++] = i;
            nexc = rundll.Nactive;
            // State order is: excited species 0..nexc-1, then dark states, then one shared
            // bleached state last. For example, with three species on, interconversion off, one
            // species with a bright-to-dark rate and any bleach rate: Nactive = 3 + 1 + 1 = 5.
            // With interconversion on, every species gets a dark state.
            if (DarkInterconvert.Checked)
                rundll.Nactive += nexc;
            else
                for (int i = 0; i < nexc; i++)
                    if (molecules_dyn[activechemspecindex[i]].KBrightDark.Value > 0.0)
                        rundll.Nactive++;
            // At most one bleached state is added, however many species bleach; all of them feed
            // into that single last slot.
            bleachdiffusion = false;
            for (int i = 0; i < nexc; i++)
                if (molecules_dyn[activechemspecindex[i]].KBrightBleached.Value > 0.0)
                {
                    rundll.Nactive++;
                    bleachdiffusion = true;
                    break;
                }

            // Rate matrices are flat Nactive x Nactive arrays indexed [from * Nactive + to]; q
            // holds NChannels entries per state.
            rundll.M = new double[rundll.Nactive];
            rundll.D = new double[rundll.Nactive];
            rundll.q = new double[rundll.Nactive * rundll.NChannels];
            rundll.k_rad = new double[rundll.Nactive * rundll.Nactive];
            rundll.k_nrad = new double[rundll.Nactive * rundll.Nactive];

            FSConvolutions aFSCon = new FSConvolutions();
            SpreadsheetAscii spreadsheet = new SpreadsheetAscii();
            aFSCon.TACOptions = tac_params;
            rundll.PulsedON = Convert.ToInt32(PulsedON.Checked);
            // Pattern and lookup tables hold one block per state plus one for the background, each
            // NChannels x TAC channels long.
            rundll.F = new double[(rundll.Nactive + 1) * rundll.NChannels * tac_params.NChannels];
            rundll.lookup = new int[(rundll.Nactive + 1) * rundll.NChannels * tac_params.NChannels]; // Slot reserved for background
            bool runbyconvolute = false;

            // Default number of TAC channels is always present
            rundll.q_bg = new double[rundll.NChannels];

            // Load background pattern or calculate it
            double[] bgP = new double[tac_params.NChannels]; // Background pattern, p and s
            double[] bgS = new double[tac_params.NChannels];
            double fraction_parallel = 0; // I_dark 3D fraction
            // q_bg stays all zero when the background row is off.
            if (background.Is_On.Checked)
            {
                if (!BackgroundDark.Checked)
                {
                    spreadsheet.ReadXY<double>(tac_params.BgFullName, ref bgP, ref bgS, 1, 2);
                    // fraction_parallel is the parallel share of the pattern's summed counts. For
                    // example, p sums of 300 and s sums of 100 give 0.75. With dark counts it is
                    // 0.5.
                    fraction_parallel = aFSCon.SumPattern(bgP) / (aFSCon.SumPattern(bgP) + aFSCon.SumPattern(bgS));
                }
                else fraction_parallel = 1 / 2.0;

                // Each colour's background splits into a parallel and a perpendicular part: dark
                // counts by fraction_parallel, scatter by the anisotropy settings'
                // ParallelScatterFraction.
                rundll.q_bg[0] = fraction_parallel * background.QGreenDark.Value +
                                    aniso_params.ParallelScatterFraction * background.QGreenScatter.Value;
                rundll.q_bg[1] = (1 - fraction_parallel) * background.QGreenDark.Value +
                                    (1 - aniso_params.ParallelScatterFraction) * background.QGreenScatter.Value;
                if (RedON.Checked)
                {
                    if (!BackgroundDark.Checked)
                    {
                        spreadsheet.ReadXY<double>(tac_params.BgFullName, ref bgP, ref bgS, 3, 4);
                        fraction_parallel = aFSCon.SumPattern(bgP) / (aFSCon.SumPattern(bgP) + aFSCon.SumPattern(bgS));
                    }
                    else fraction_parallel = 1 / 2.0;

                    rundll.q_bg[2] = fraction_parallel * background.QRedDark.Value +
                                        aniso_params.ParallelScatterFraction * background.QRedScatter.Value;
                    rundll.q_bg[3] = (1 - fraction_parallel) * background.QRedDark.Value +
                                        (1 - aniso_params.ParallelScatterFraction) * background.QRedScatter.Value;

                }
                if (YellowON.Checked)
                {
                    if (!BackgroundDark.Checked)
                    {
                        spreadsheet.ReadXY<double>(tac_params.BgFullName, ref bgP, ref bgS, 5, 6);
                        fraction_parallel = aFSCon.SumPattern(bgP) / (aFSCon.SumPattern(bgP) + aFSCon.SumPattern(bgS));
                    }
                    else fraction_parallel = 1 / 2.0;

                    rundll.q_bg[4] = fraction_parallel * background.QYellowDark.Value +
                                        aniso_params.ParallelScatterFraction * background.QYellowScatter.Value;
                    rundll.q_bg[5] = (1 - fraction_parallel) * background.QYellowDark.Value +
                                        (1 - aniso_params.ParallelScatterFraction) * background.QYellowScatter.Value;
                }
            }





            // IRF - Just in case. We might not need these patterns for anything else than scatter.
            double[] irfP = new double[tac_params.NChannels]; // IRF1
            double[] irfS = new double[tac_params.NChannels]; // IRF1
            double[] irfrP = new double[tac_params.NChannels]; // IRF2
            double[] irfrS = new double[tac_params.NChannels]; // IRF2
            double[] irfyP = new double[tac_params.NChannels]; // IRF3 (or PIE-offset IRF1)
            double[] irfyS = new double[tac_params.NChannels]; // IRF3 (or PIE-offset IRF1)
            double[] chiP = new double[tac_params.NChannels]; // Parallel decay pattern
            double[] chiS = new double[tac_params.NChannels]; // Perpendicular decay pattern
            double fraction_p = 0; // Parallel fraction of the current pattern
            double q_total = 0; // Total brightness of the current color
            // Same Gaussian variance and IRF construction as in
            // generatePatternToolStripMenuItem_Click, here used for the task's patterns.
            double denominator = GaussianIRFfwhm.Value * GaussianIRFfwhm.Value / 8 / Math.Log(2.0);
            if (GaussianIRF.Checked)
            {
                for (int i = 0; i < tac_params.NChannels; i++)
                    irfP[i] = Math.Exp(-(i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value) * (i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value) /
                      2 / denominator);
                irfP.CopyTo(irfS, 0);
                irfP.CopyTo(irfrP, 0);
                irfP.CopyTo(irfrS, 0);
                if (PIE.Checked)
                {
                    for (int i = 0; i < tac_params.NChannels; i++)
                        irfyP[i] = Math.Exp(-(i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value - tac_params.LaserPeriod / 2) *
                          (i * tac_params.TACdt - 4 * GaussianIRFfwhm.Value - tac_params.LaserPeriod / 2) / 2 / denominator);
                    irfyP.CopyTo(irfyS, 0);
                }
                else
                {
                    irfP.CopyTo(irfyP, 0);
                    irfP.CopyTo(irfyS, 0);
                }

            }
            else
            {
                SpreadsheetAscii.SpreadsheetInfo TACInfo = spreadsheet.GetSpreadsheetInfo(tac_params.IRFFullName);
                spreadsheet.ReadY<double>(tac_params.IRFFullName, ref irfP, 1);
                if (TACInfo.NColumns == 2)
                {
                    spreadsheet.ReadY<double>(tac_params.IRFFullName, ref irfS, 2);
                    irfP.CopyTo(irfrP, 0);
                    irfS.CopyTo(irfrS, 0);
                    irfP.CopyTo(irfyP, 0);
                    irfS.CopyTo(irfyS, 0);
                }
                else if (TACInfo.NColumns == 4)
                {
                    spreadsheet.ReadY<double>(tac_params.IRFFullName, ref irfS, 2);
                    spreadsheet.ReadXY<double>(tac_params.IRFFullName, ref irfrP, ref irfrS, 3, 4);
                    irfP.CopyTo(irfyP, 0);
                    irfS.CopyTo(irfyS, 0);
                }
                else if (TACInfo.NColumns == 6)
                {
                    spreadsheet.ReadY<double>(tac_params.IRFFullName, ref irfS, 2);
                    spreadsheet.ReadXY<double>(tac_params.IRFFullName, ref irfrP, ref irfrS, 3, 4);
                    spreadsheet.ReadXY<double>(tac_params.IRFFullName, ref irfyP, ref irfyS, 5, 6);
                }
                else
                {
                    irfP.CopyTo(irfS, 0);
                    irfP.CopyTo(irfrP, 0);
                    irfP.CopyTo(irfrS, 0);
                    irfP.CopyTo(irfyP, 0);
                    irfP.CopyTo(irfyS, 0);
                }
            }


            // Fill rundll with F's
            // First scatter
            if (PulsedON.Checked)
            {
                // Background and scatter patterns are built only in pulsed mode and go into the
                // extra block after all states. For example, with 4096 TAC channels, 4 colour
                // channels and Nactive 2, green starts at 4096 x 8 = 32768 and red at 4096 x 10.
                if (!BackgroundDark.Checked)
                {
                    spreadsheet.ReadXY<double>(tac_params.BgFullName, ref bgP, ref bgS, 1, 2);
                    aFSCon.ScatterDark2PS(background.QGreenScatter.Value, background.QGreenDark.Value, irfP, irfS, bgP, bgS, aniso_params, ref chiP, ref chiS);
                }
                else aFSCon.ScatterDark2PS(background.QGreenScatter.Value, background.QGreenDark.Value, irfP, irfS, aniso_params, ref chiP, ref chiS);
                // The offset is counted in array elements: TAC channels times the colour-channel
                // index, which moves by 2 for each colour pair.
                aFSCon.VvVh2F(false, chiP, chiS, irfP, irfS, ref rundll.F, ref rundll.lookup, (tac_params.NChannels) * (rundll.NChannels * rundll.Nactive), ref fraction_p);
                if (RedON.Checked)
                {
                    if (!BackgroundDark.Checked)
                    {
                        spreadsheet.ReadXY<double>(tac_params.BgFullName, ref bgP, ref bgS, 3, 4);
                        aFSCon.ScatterDark2PS(background.QRedScatter.Value, background.QRedDark.Value, irfrP, irfrS, bgP, bgS, aniso_params, ref chiP, ref chiS);
                    }
                    else aFSCon.ScatterDark2PS(background.QRedScatter.Value, background.QRedDark.Value, irfrP, irfrS, aniso_params, ref chiP, ref chiS);

                    aFSCon.VvVh2F(false, chiP, chiS, irfrP, irfrS, ref rundll.F, ref rundll.lookup, (tac_params.NChannels) * (rundll.NChannels * rundll.Nactive + 2), ref fraction_p);
                }
                if (YellowON.Checked)
                {
                    if (!BackgroundDark.Checked)
                    {
                        spreadsheet.ReadXY<double>(tac_params.BgFullName, ref bgP, ref bgS, 5, 6);
                        aFSCon.ScatterDark2PS(background.QYellowScatter.Value, background.QYellowDark.Value, irfyP, irfyS, bgP, bgS, aniso_params, ref chiP, ref chiS);
                    }
                    else aFSCon.ScatterDark2PS(background.QYellowScatter.Value, background.QYellowDark.Value, irfyP, irfyS, aniso_params, ref chiP, ref chiS);

                    aFSCon.VvVh2F(false, chiP, chiS, irfyP, irfyS, ref rundll.F, ref rundll.lookup, (tac_params.NChannels) * (rundll.NChannels * rundll.Nactive + 4), ref fraction_p);
                }
            }
            // Then active species
            for (int i = 0; i < nexc; i++)
            {
                // i is the state's position in the task; j is the species row it comes from.
                int j = activechemspecindex[i];
                rundll.M[i] = molecules_cw[j].Nmolecules.Value;
                rundll.D[i] = molecules_cw[j].DCoefficient.Value;

                if (PulsedON.Checked)
                {
                    // TauRho2PS hands back four-element sets; a pattern file fills whole channel arrays
                    chiP = new double[tac_params.NChannels];
                    chiS = new double[tac_params.NChannels];
                    if (molecules_tr[j].UseTauRho.Checked)
                        aFSCon.TauRho2PS(molecules_tr[j].TauGreen.Value, molecules_tr[j].RhoGreen.Value, aniso_params,
                            ref chiP, ref chiS);
                    else
                        spreadsheet.ReadXY<double>(molecules_tr[j].DecayPatternFullName, ref chiP, ref chiS, 1, 2);
                    // Tau/rho patterns are always convolved; loaded files are convolved only when
                    // ConvoluteFiles is checked.
                    runbyconvolute = ConvoluteFiles.Checked | molecules_tr[j].UseTauRho.Checked;
                    aFSCon.VvVh2F(runbyconvolute, chiP, chiS, irfP, irfS, ref rundll.F,
                                    ref rundll.lookup, (tac_params.NChannels) * (rundll.NChannels * i), ref fraction_p);

                    // When OverrideBrightness is off and the total is positive, the p/s split
                    // follows the entered brightness. For example, p 30 and s 10 give a fraction
                    // of 0.75, so q becomes 30 and 10. Otherwise the fraction VvVh2F returned is
                    // used.
                    q_total = molecules_cw[j].QGreenP.Value + molecules_cw[j].QGreenS.Value;
                    if (!OverrideBrightness.Checked && q_total > 0)
                        fraction_p = molecules_cw[j].QGreenP.Value / q_total;
                    rundll.q[i * rundll.NChannels] = q_total * fraction_p;
                    rundll.q[i * rundll.NChannels + 1] = q_total * (1 - fraction_p);
                    if (RedON.Checked)
                    {
                        if (molecules_tr[j].UseTauRho.Checked)
                            aFSCon.TauRho2PS(molecules_tr[j].TauRed.Value, molecules_tr[j].RhoRed.Value, aniso_params,
                              ref chiP, ref chiS);
                        else
                            spreadsheet.ReadXY<double>(molecules_tr[j].DecayPatternFullName, ref chiP, ref chiS, 3, 4);
                        runbyconvolute = ConvoluteFiles.Checked | molecules_tr[j].UseTauRho.Checked;
                        aFSCon.VvVh2F(runbyconvolute, chiP, chiS, irfrP, irfrS,
                                      ref rundll.F, ref rundll.lookup, (tac_params.NChannels) * (rundll.NChannels * i + 2), ref fraction_p);

                        q_total = molecules_cw[j].QRedP.Value + molecules_cw[j].QRedS.Value;
                        if (!OverrideBrightness.Checked && q_total > 0)
                            fraction_p = molecules_cw[j].QRedP.Value / q_total;
                        rundll.q[i * rundll.NChannels + 2] = q_total * fraction_p;
                        rundll.q[i * rundll.NChannels + 3] = q_total * (1 - fraction_p);
                    }
                    if (YellowON.Checked)
                    {
                        if (molecules_tr[j].UseTauRho.Checked)
                            aFSCon.TauRho2PS(molecules_tr[j].TauYellow.Value, molecules_tr[j].RhoYellow.Value, aniso_params,
                              ref chiP, ref chiS);
                        else
                            spreadsheet.ReadXY<double>(molecules_tr[j].DecayPatternFullName, ref chiP, ref chiS, 5, 6);
                        runbyconvolute = ConvoluteFiles.Checked | molecules_tr[j].UseTauRho.Checked;
                        aFSCon.VvVh2F(runbyconvolute, chiP, chiS, irfyP, irfyS,
                                      ref rundll.F, ref rundll.lookup, (tac_params.NChannels) * (rundll.NChannels * i + 4), ref fraction_p);

                        q_total = molecules_cw[j].QYellowP.Value + molecules_cw[j].QYellowS.Value;
                        if (!OverrideBrightness.Checked && q_total > 0)
                            fraction_p = molecules_cw[j].QYellowP.Value / q_total;
                        rundll.q[i * rundll.NChannels + 4] = q_total * fraction_p;
                        rundll.q[i * rundll.NChannels + 5] = q_total * (1 - fraction_p);
                    }
                }
                else
                {
                    // Simple photons-per-bin mode
                    rundll.q[i * rundll.NChannels] = molecules_cw[j].QGreenP.Value;
                    // In cw mode the entered p and s brightness values are copied directly; slots
                    // for colours that are switched off stay zero.
                    rundll.q[i * rundll.NChannels + 1] = molecules_cw[j].QGreenS.Value;
                    if (RedON.Checked)
                    {
                        rundll.q[i * rundll.NChannels + 2] = molecules_cw[j].QRedP.Value;
                        rundll.q[i * rundll.NChannels + 3] = molecules_cw[j].QRedS.Value;
                    }
                    if (YellowON.Checked)
                    {
                        rundll.q[i * rundll.NChannels + 4] = molecules_cw[j].QYellowP.Value;
                        rundll.q[i * rundll.NChannels + 5] = molecules_cw[j].QYellowS.Value;
                    }
                }

                // Conversion rates between excited species come from the source species' rate
                // arrays, looked up by each target's species index; the diagonal is forced to
                // zero.
                for (k = 0; k < nexc; k++)
                {
                    rundll.k_rad[i * rundll.Nactive + k] = i != k ? molecules_dyn[j].RatesRad[activechemspecindex[k]] : 0.0;
                    rundll.k_nrad[i * rundll.Nactive + k] = i != k ? molecules_dyn[j].RatesNonRad[activechemspecindex[k]] : 0.0;
                }
                // Without interconversion, only species with a bright-to-dark rate get a dark
                // state, numbered in order from nexc upward as ndark grows.
                if (!DarkInterconvert.Checked)
                {
                    if (molecules_dyn[j].KBrightDark.Value > 0.0)
                    {
                        rundll.k_rad[i * rundll.Nactive + nexc + ndark] = molecules_dyn[j].KBrightDark.Value;
                        // The dark-to-bright return is stored in k_nrad, from the dark state back
                        // to its parent. The dark state also copies the parent's diffusion
                        // coefficient.
                        rundll.k_nrad[(nexc + ndark) * rundll.Nactive + i] = molecules_dyn[j].KDarkBright.Value;
                        rundll.D[nexc + ndark] = rundll.D[i];
                        ndark++;
                    }
                }
                else
                {
                    // With interconversion, species i's dark state is always nexc + i, and dark
                    // states convert among themselves using the same ground-state rates as their
                    // parents.
                    rundll.k_rad[i * rundll.Nactive + i + nexc] = molecules_dyn[j].KBrightDark.Value;
                    rundll.k_nrad[(i + nexc) * rundll.Nactive + i] = molecules_dyn[j].KDarkBright.Value;
                    rundll.D[i + nexc] = rundll.D[i];
                    for (k = 0; k < nexc; k++)
                        rundll.k_nrad[(i + nexc) * rundll.Nactive + k + nexc] = i != k ? molecules_dyn[j].RatesNonRad[activechemspecindex[k]] : 0.0;
                }
                // Every bleaching species feeds the shared last state.
                if (molecules_dyn[j].KBrightBleached.Value > 0.0)
                {
                    rundll.k_rad[i * rundll.Nactive + rundll.Nactive - 1] = molecules_dyn[j].KBrightBleached.Value;
                }

                // Cheating here; the diffusion coefficient of the photobleached dye has to be non-zero
                // for it to even be associated with a molecule, and we want it to be as slow as possible.
                // So we simply set the largest D we can find
                if (bleachdiffusion && (rundll.D[i] > rundll.D[rundll.Nactive - 1]))
                    rundll.D[rundll.Nactive - 1] = rundll.D[i];


            }

            // Rest of the rundll object's fields
            rundll.box_xy = w0.Value * SimulationVSize.Value;
            // The box spans SimulationVSize focus sizes; for example, w0 0.5, z0 1.5 and size 5
            // give 2.5 by 7.5.
            rundll.box_z = z0.Value * SimulationVSize.Value;

            // The focus type is the FocusType list position, so the list order in the designer
            // must match the order the task expects.
            rundll.focus_type = FocusType.SelectedIndex;
            rundll.focus_param = new double[20];
            rundll.focus_param[0] = w0.Value;
            rundll.focus_param[1] = z0.Value;
            rundll.focus_param[2] = LensResolution.Value;
            // The aperture is entered as a full angle in degrees; times pi/360 gives the
            // half-angle in radians. For example, 120 gives tan(60 degrees), about 1.732.
            rundll.focus_param[3] = Math.Tan(LensAperture.Value * Math.PI / 360);
            rundll.focus_param[4] = PinholeR.Value; // Pinhole radius
            // LensResolution fills both slot 2 and slot 5, because the same box serves as the
            // pinhole z value for focus type 5.
            rundll.focus_param[5] = LensResolution.Value;    // Z resolution of cylindrical pinhole

            rundll.dt = TimeStep.Value;
            rundll.N_ph_max = (uint)NPhotons.Value;
            // For example, 1e6 photons with 250000 photons per file gives 250000 per file.
            rundll.N_ph_max_perfile = (uint)Math.Min(NPhotons.Value, save_params.PhotonsPerFile);
            rundll.NTACChannels = tac_params.NChannels;
            rundll.TACdt = tac_params.TACdt;
            rundll.LaserPeriod = tac_params.LaserPeriod;
            // Maps the six data channels, green/red/yellow in p then s order, to the TAC channel
            // numbers set in the TAC options.
            rundll.channel_table[0] = tac_params.GreenPChannel;
            rundll.channel_table[1] = tac_params.GreenSChannel;
            rundll.channel_table[2] = tac_params.RedPChannel;
            rundll.channel_table[3] = tac_params.RedSChannel;
            rundll.channel_table[4] = tac_params.YellowPChannel;
            rundll.channel_table[5] = tac_params.YellowSChannel;

            // The task keeps the object returned by Clone, not the shared rndseeds that later
            // enqueues reseed.
            rundll.rmtseeds = (MiscParameters.RNDSeeds)rndseeds.Clone();

        }

        /// <summary>
        /// Takes tasks until the queue is empty or the run is stopped; the second worker runs the
        /// same loop, so the two split the queue between them.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The outer test on tasks.Count is read without the lock; the test inside the lock
            // settles the case where the other worker took the last task in between.
            while (tasks.Count > 0 && !((BackgroundWorker)sender).CancellationPending)
            {
                RunOpenVDll task;
                lock (tasks)
                {
                    if (tasks.Count == 0) break;
                    task = tasks.Dequeue();
                    // This is the task's 1-based number within the run, read while still holding
                    // the lock.
                    taskforbg1 = initialNtasks - tasks.Count;
                }
                // The start time and photon target feed the rate shown in the progress and
                // completion handlers.
                progresstimer1 = DateTime.Now;
                nPhotonsCurrent1 = task.N_ph_max;
                // The worker is passed in so the task can report progress through it.
                task.Run((BackgroundWorker)sender);
            }

        }



        private void pulsedpage_Click(object sender, EventArgs e)
        {

        }

        private void PIE_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Mirrors backgroundWorker1_DoWork with worker 2's own progress fields. It is started from
        /// backgroundWorker_ProgressChanged once worker 1 reports zero percent.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loops while -- IN BOTH THREADS --
            // tasks.Count > 0. Thus, it is okay to use two background workers.
            while (tasks.Count > 0 && !((BackgroundWorker)sender).CancellationPending)
            {
                RunOpenVDll task;
                lock (tasks)
                {
                    if (tasks.Count == 0) break;
                    task = tasks.Dequeue();
                    taskforbg2 = initialNtasks - tasks.Count;
                }
                progresstimer2 = DateTime.Now;
                nPhotonsCurrent2 = task.N_ph_max;
                task.Run((BackgroundWorker)sender);
            }
        }

        /// <summary>
        /// Shared by both workers. It reports the rate of the task that worker finished last,
        /// decides whether the run is over, and restores the single progress bar when worker 2
        /// ends.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Example rate: 1e6 photons finished 20 seconds after the task started gives 50000
            // photons per second.
            TimeSpan ts = DateTime.Now - (sender.Equals(backgroundWorker1) ? progresstimer1 : progresstimer2);
            double ph = sender.Equals(backgroundWorker1) ? nPhotonsCurrent1 : nPhotonsCurrent2;
            if (!running_canceled)
                progress_text.Text = string.Format("Ready ({0:G} photons/s)", (int)(ph / ts.TotalSeconds));
            else progress_text.Text = "Ready";

            // The run stays active only while the other worker is still busy and nothing was
            // cancelled; otherwise the buttons return to their idle state.
            if (sender.Equals(backgroundWorker1))
                is_running = !running_canceled & (backgroundWorker2.IsBusy);
            else is_running = !running_canceled & (backgroundWorker1.IsBusy);
            if (!is_running)
            {
                stop_button.Text = "Quit";
                start_button.Enabled = true;
                startToolStripMenuItem.Enabled = true;
            }

            // Worker 2's bar is hidden and worker 1's bar regains its full 180-pixel width.
            if (sender.Equals(backgroundWorker2))
            {
                progressBar2.Visible = false;
                progressBar1.Width = 180;
            }

        }

        /// <summary>
        /// Shared by both workers: it updates that worker's bar and the status text, and on a
        /// worker 1 zero-percent report it may start worker 2.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            double ph;
            TimeSpan ts;
            int fortask;
            if (sender.Equals(backgroundWorker1))
            {
                progressBar1.Value = e.ProgressPercentage;
                ts = DateTime.Now - progresstimer1;
                ph = nPhotonsCurrent1;
                fortask = taskforbg1;
            }
            else
            {
                // While worker 2 reports, the two bars share the space: bar 1 shrinks to 85 pixels
                // and bar 2 appears beside it.
                progressBar2.Visible = true;
                progressBar1.Width = 85;
                progressBar2.Value = e.ProgressPercentage;
                ts = DateTime.Now - progresstimer2;
                ph = nPhotonsCurrent2;
                fortask = taskforbg2;
            }
            // Zero percent marks the start of a task, where no rate can yet be computed.
            if (e.ProgressPercentage == 0)
            {
                // Worker 2 is started only from worker 1's task-start report, and only if worker 2
                // is idle and tasks remain.
                if (sender.Equals(backgroundWorker1) && !backgroundWorker2.IsBusy && tasks.Count > 0)
                    backgroundWorker2.RunWorkerAsync();

                progress_text.Text = String.Format("Starting task {0} of {1}...", fortask, initialNtasks);
            }

            else
                progress_text.Text = String.Format("{0:G} photons/s, task {1}/{2}", (int)(ph * e.ProgressPercentage
                  / 100.0 / ts.TotalSeconds), fortask, initialNtasks);


        }

    }

}
