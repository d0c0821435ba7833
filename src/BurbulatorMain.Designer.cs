namespace Burbulator
{
    partial class BurbulatorMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BurbulatorMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enqueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardSamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sampleh20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sampleiRFOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samplethickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotationalDiffusionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generatePatternToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightnessCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadDefaultSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stop_button = new System.Windows.Forms.Button();
            this.start_button = new System.Windows.Forms.Button();
            this.FocusType = new System.Windows.Forms.ComboBox();
            this.CurrentPath = new System.Windows.Forms.LinkLabel();
            this.w0 = new NumericControls.NumericBoxDouble();
            this.z0 = new NumericControls.NumericBoxDouble();
            this.TimeStep = new NumericControls.NumericBoxDouble();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.focus_selection_label = new System.Windows.Forms.Label();
            this.size_selection_label = new System.Windows.Forms.Label();
            this.focus_p1_label = new System.Windows.Forms.Label();
            this.focus_p2_label = new System.Windows.Forms.Label();
            this.time_step_label = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progress_text = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.cwpage = new System.Windows.Forms.TabPage();
            this.SYellowTotal = new NumericControls.NumericBoxDouble();
            this.SRedTotal = new NumericControls.NumericBoxDouble();
            this.SGreenTotal = new NumericControls.NumericBoxDouble();
            this.labelSyellow = new System.Windows.Forms.Label();
            this.labelSred = new System.Windows.Forms.Label();
            this.labelSgreen = new System.Windows.Forms.Label();
            this.labelON = new System.Windows.Forms.Label();
            this.labelNfcs = new System.Windows.Forms.Label();
            this.labeltauD = new System.Windows.Forms.Label();
            this.labelDcoeft = new System.Windows.Forms.Label();
            this.labelNMolecules = new System.Windows.Forms.Label();
            this.labelQyellow = new System.Windows.Forms.Label();
            this.labelQgreen = new System.Windows.Forms.Label();
            this.labelQred = new System.Windows.Forms.Label();
            this.pulsedpage = new System.Windows.Forms.TabPage();
            this.PIE = new System.Windows.Forms.CheckBox();
            this.BackgroundFile = new System.Windows.Forms.LinkLabel();
            this.label15 = new System.Windows.Forms.Label();
            this.BackgroundDark = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.OverrideBrightness = new System.Windows.Forms.CheckBox();
            this.ConvoluteFiles = new System.Windows.Forms.CheckBox();
            this.IRFfile = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.GaussianIRFfwhm = new NumericControls.NumericBoxDouble();
            this.GaussianIRF = new System.Windows.Forms.CheckBox();
            this.dynamicpage = new System.Windows.Forms.TabPage();
            this.DarkInterconvert = new System.Windows.Forms.CheckBox();
            this.KExcTo0 = new System.Windows.Forms.Button();
            this.KGroundTo0 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.YellowON = new System.Windows.Forms.CheckBox();
            this.RedON = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.PulsedON = new System.Windows.Forms.CheckBox();
            this.RandomMode = new System.Windows.Forms.ComboBox();
            this.NPhotons = new NumericControls.NumericBoxDouble();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SimulationVSize = new NumericControls.NumericBoxInt32();
            this.label2 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.LensResolution = new NumericControls.NumericBoxDouble();
            this.LensAperture = new NumericControls.NumericBoxDouble();
            this.PinholeR = new NumericControls.NumericBoxDouble();
            this.focus_p3_label = new System.Windows.Forms.Label();
            this.focus_p4_label = new System.Windows.Forms.Label();
            this.focus_p5_label = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.cwpage.SuspendLayout();
            this.pulsedpage.SuspendLayout();
            this.dynamicpage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.operateToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(772, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsToolStripMenuItem,
            this.saveSettingsToolStripMenuItem,
            this.exportSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.printWindowToolStripMenuItem,
            this.toolStripSeparator2,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadSettingsToolStripMenuItem
            // 
            this.loadSettingsToolStripMenuItem.Image = global::Burbulator.decorations.openHS;
            this.loadSettingsToolStripMenuItem.Name = "loadSettingsToolStripMenuItem";
            this.loadSettingsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.loadSettingsToolStripMenuItem.Text = "Load settings";
            this.loadSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Image = global::Burbulator.decorations.saveHS;
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save settings";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // exportSettingsToolStripMenuItem
            // 
            this.exportSettingsToolStripMenuItem.Image = global::Burbulator.decorations.book_reportHS;
            this.exportSettingsToolStripMenuItem.Name = "exportSettingsToolStripMenuItem";
            this.exportSettingsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.exportSettingsToolStripMenuItem.Text = "Export settings";
            this.exportSettingsToolStripMenuItem.Click += new System.EventHandler(this.exportSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
            // 
            // printWindowToolStripMenuItem
            // 
            this.printWindowToolStripMenuItem.Image = global::Burbulator.decorations.PrintHS;
            this.printWindowToolStripMenuItem.Name = "printWindowToolStripMenuItem";
            this.printWindowToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.printWindowToolStripMenuItem.Text = "Print Window...";
            this.printWindowToolStripMenuItem.Click += new System.EventHandler(this.printWindowToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(146, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // operateToolStripMenuItem
            // 
            this.operateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.enqueueToolStripMenuItem,
            this.standardSamplesToolStripMenuItem,
            this.redoAllToolStripMenuItem,
            this.rotationalDiffusionToolStripMenuItem,
            this.generatePatternToolStripMenuItem,
            this.brightnessCalculatorToolStripMenuItem,
            this.toolStripSeparator3,
            this.optionsToolStripMenuItem,
            this.loadDefaultSettingsToolStripMenuItem});
            this.operateToolStripMenuItem.Name = "operateToolStripMenuItem";
            this.operateToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.operateToolStripMenuItem.Text = "Operate";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Image = global::Burbulator.decorations.FormRunHS;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.start_button_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Image = global::Burbulator.decorations.StopHS;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // enqueueToolStripMenuItem
            // 
            this.enqueueToolStripMenuItem.Name = "enqueueToolStripMenuItem";
            this.enqueueToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.enqueueToolStripMenuItem.Text = "Enqueue";
            this.enqueueToolStripMenuItem.Click += new System.EventHandler(this.enqueueToolStripMenuItem_Click);
            // 
            // standardSamplesToolStripMenuItem
            // 
            this.standardSamplesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sampleh20ToolStripMenuItem,
            this.sampleiRFOnlyToolStripMenuItem,
            this.samplethickToolStripMenuItem});
            this.standardSamplesToolStripMenuItem.Name = "standardSamplesToolStripMenuItem";
            this.standardSamplesToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.standardSamplesToolStripMenuItem.Text = "Standard samples";
            // 
            // sampleh20ToolStripMenuItem
            // 
            this.sampleh20ToolStripMenuItem.Name = "sampleh20ToolStripMenuItem";
            this.sampleh20ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.sampleh20ToolStripMenuItem.Text = "H20";
            this.sampleh20ToolStripMenuItem.Click += new System.EventHandler(this.sampleh20ToolStripMenuItem_Click);
            // 
            // sampleiRFOnlyToolStripMenuItem
            // 
            this.sampleiRFOnlyToolStripMenuItem.Name = "sampleiRFOnlyToolStripMenuItem";
            this.sampleiRFOnlyToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.sampleiRFOnlyToolStripMenuItem.Text = "IRF only";
            this.sampleiRFOnlyToolStripMenuItem.Click += new System.EventHandler(this.sampleiRFOnlyToolStripMenuItem_Click);
            // 
            // samplethickToolStripMenuItem
            // 
            this.samplethickToolStripMenuItem.Name = "samplethickToolStripMenuItem";
            this.samplethickToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.samplethickToolStripMenuItem.Text = "thick";
            this.samplethickToolStripMenuItem.Click += new System.EventHandler(this.samplethickToolStripMenuItem_Click);
            // 
            // redoAllToolStripMenuItem
            // 
            this.redoAllToolStripMenuItem.Name = "redoAllToolStripMenuItem";
            this.redoAllToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.redoAllToolStripMenuItem.Text = "Redo all...";
            this.redoAllToolStripMenuItem.Click += new System.EventHandler(this.redoAllToolStripMenuItem_Click);
            // 
            // rotationalDiffusionToolStripMenuItem
            // 
            this.rotationalDiffusionToolStripMenuItem.Name = "rotationalDiffusionToolStripMenuItem";
            this.rotationalDiffusionToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.rotationalDiffusionToolStripMenuItem.Text = "Rotational diffusion...";
            this.rotationalDiffusionToolStripMenuItem.Click += new System.EventHandler(this.rotationalDiffusionToolStripMenuItem_Click);
            // 
            // generatePatternToolStripMenuItem
            // 
            this.generatePatternToolStripMenuItem.Name = "generatePatternToolStripMenuItem";
            this.generatePatternToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.generatePatternToolStripMenuItem.Text = "Generate pattern...";
            this.generatePatternToolStripMenuItem.Click += new System.EventHandler(this.generatePatternToolStripMenuItem_Click);
            // 
            // brightnessCalculatorToolStripMenuItem
            // 
            this.brightnessCalculatorToolStripMenuItem.Name = "brightnessCalculatorToolStripMenuItem";
            this.brightnessCalculatorToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.brightnessCalculatorToolStripMenuItem.Text = "Brightness calculator";
            this.brightnessCalculatorToolStripMenuItem.Click += new System.EventHandler(this.brightnessCalculatorToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::Burbulator.decorations.OptionsHS;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.optionsToolStripMenuItem.Text = "Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // loadDefaultSettingsToolStripMenuItem
            // 
            this.loadDefaultSettingsToolStripMenuItem.Name = "loadDefaultSettingsToolStripMenuItem";
            this.loadDefaultSettingsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.loadDefaultSettingsToolStripMenuItem.Text = "Load default settings";
            this.loadDefaultSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadDefaultSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Image = global::Burbulator.decorations.Help;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // stop_button
            // 
            this.stop_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stop_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.stop_button.Location = new System.Drawing.Point(670, 569);
            this.stop_button.Name = "stop_button";
            this.stop_button.Size = new System.Drawing.Size(90, 30);
            this.stop_button.TabIndex = 14;
            this.stop_button.Text = "Quit";
            this.stop_button.UseVisualStyleBackColor = true;
            this.stop_button.Click += new System.EventHandler(this.stop_button_Click);
            // 
            // start_button
            // 
            this.start_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.start_button.Location = new System.Drawing.Point(670, 525);
            this.start_button.Name = "start_button";
            this.start_button.Size = new System.Drawing.Size(90, 30);
            this.start_button.TabIndex = 13;
            this.start_button.Text = "Start";
            this.start_button.UseVisualStyleBackColor = true;
            this.start_button.Click += new System.EventHandler(this.start_button_Click);
            // 
            // FocusType
            // 
            this.FocusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FocusType.FormattingEnabled = true;
            this.FocusType.Items.AddRange(new object[] {
            "3D Gaussian",
            "3D Gaussian ex & CEF",
            "Rectangular",
            "Cylindrical",
            "Gaussian-Lorentzian + pinhole",
            "Gaussian-Lorentzian + cyl. pinhole",
            "3D Gaussian + Flow",
            "Trace"});
            this.FocusType.Location = new System.Drawing.Point(12, 531);
            this.FocusType.Name = "FocusType";
            this.FocusType.Size = new System.Drawing.Size(194, 21);
            this.FocusType.TabIndex = 3;
            this.FocusType.SelectedIndexChanged += new System.EventHandler(this.FocusType_SelectedIndexChanged);
            // 
            // CurrentPath
            // 
            this.CurrentPath.AutoSize = true;
            this.CurrentPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CurrentPath.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.CurrentPath.Location = new System.Drawing.Point(14, 27);
            this.CurrentPath.Name = "CurrentPath";
            this.CurrentPath.Size = new System.Drawing.Size(74, 16);
            this.CurrentPath.TabIndex = 1;
            this.CurrentPath.TabStop = true;
            this.CurrentPath.Text = "(not a path)";
            this.CurrentPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.current_path_LinkClicked);
            // 
            // w0
            // 
            this.w0.Format = "G";
            this.w0.Increment = 0.1;
            this.w0.IsIndicator = false;
            this.w0.Location = new System.Drawing.Point(212, 531);
            this.w0.MaxValue = double.MaxValue;
            this.w0.MinValue = 0D;
            this.w0.Name = "w0";
            this.w0.Size = new System.Drawing.Size(56, 20);
            this.w0.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.w0.SpinBoxVisible = true;
            this.w0.StrictIncrement = false;
            this.w0.TabIndex = 5;
            this.w0.Value = 0.5;
            this.w0.ValueChanged += new System.EventHandler(this.w0_ValueChanged);
            // 
            // z0
            // 
            this.z0.Format = "G";
            this.z0.Increment = 0.1;
            this.z0.IsIndicator = false;
            this.z0.Location = new System.Drawing.Point(274, 531);
            this.z0.MaxValue = double.MaxValue;
            this.z0.MinValue = 0D;
            this.z0.Name = "z0";
            this.z0.Size = new System.Drawing.Size(56, 20);
            this.z0.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.z0.SpinBoxVisible = true;
            this.z0.StrictIncrement = false;
            this.z0.TabIndex = 6;
            this.z0.Value = 1.5;
            // 
            // TimeStep
            // 
            this.TimeStep.Format = "G";
            this.TimeStep.Increment = 0.005;
            this.TimeStep.IsIndicator = false;
            this.TimeStep.Location = new System.Drawing.Point(150, 578);
            this.TimeStep.MaxValue = double.MaxValue;
            this.TimeStep.MinValue = 0D;
            this.TimeStep.Name = "TimeStep";
            this.TimeStep.Size = new System.Drawing.Size(56, 20);
            this.TimeStep.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.TimeStep.SpinBoxVisible = true;
            this.TimeStep.StrictIncrement = false;
            this.TimeStep.TabIndex = 8;
            this.TimeStep.Value = 0.005;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(467, 578);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(180, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 10;
            // 
            // focus_selection_label
            // 
            this.focus_selection_label.AutoSize = true;
            this.focus_selection_label.Location = new System.Drawing.Point(9, 515);
            this.focus_selection_label.Name = "focus_selection_label";
            this.focus_selection_label.Size = new System.Drawing.Size(59, 13);
            this.focus_selection_label.TabIndex = 11;
            this.focus_selection_label.Text = "Focus type";
            // 
            // size_selection_label
            // 
            this.size_selection_label.AutoSize = true;
            this.size_selection_label.Location = new System.Drawing.Point(9, 562);
            this.size_selection_label.Name = "size_selection_label";
            this.size_selection_label.Size = new System.Drawing.Size(46, 13);
            this.size_selection_label.TabIndex = 12;
            this.size_selection_label.Text = "Box size";
            // 
            // focus_p1_label
            // 
            this.focus_p1_label.AutoSize = true;
            this.focus_p1_label.Location = new System.Drawing.Point(209, 515);
            this.focus_p1_label.Name = "focus_p1_label";
            this.focus_p1_label.Size = new System.Drawing.Size(21, 13);
            this.focus_p1_label.TabIndex = 13;
            this.focus_p1_label.Text = "w0";
            // 
            // focus_p2_label
            // 
            this.focus_p2_label.AutoSize = true;
            this.focus_p2_label.Location = new System.Drawing.Point(271, 515);
            this.focus_p2_label.Name = "focus_p2_label";
            this.focus_p2_label.Size = new System.Drawing.Size(18, 13);
            this.focus_p2_label.TabIndex = 14;
            this.focus_p2_label.Text = "z0";
            // 
            // time_step_label
            // 
            this.time_step_label.AutoSize = true;
            this.time_step_label.Location = new System.Drawing.Point(147, 562);
            this.time_step_label.Name = "time_step_label";
            this.time_step_label.Size = new System.Drawing.Size(49, 13);
            this.time_step_label.TabIndex = 15;
            this.time_step_label.Text = "time step";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(85, 562);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "N photons";
            // 
            // progress_text
            // 
            this.progress_text.AutoSize = true;
            this.progress_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.progress_text.Location = new System.Drawing.Point(464, 559);
            this.progress_text.Name = "progress_text";
            this.progress_text.Size = new System.Drawing.Size(54, 16);
            this.progress_text.TabIndex = 17;
            this.progress_text.Text = "Ready";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.cwpage);
            this.tabControl1.Controls.Add(this.pulsedpage);
            this.tabControl1.Controls.Add(this.dynamicpage);
            this.tabControl1.ItemSize = new System.Drawing.Size(90, 18);
            this.tabControl1.Location = new System.Drawing.Point(13, 51);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(747, 451);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 2;
            // 
            // cwpage
            // 
            this.cwpage.Controls.Add(this.SYellowTotal);
            this.cwpage.Controls.Add(this.SRedTotal);
            this.cwpage.Controls.Add(this.SGreenTotal);
            this.cwpage.Controls.Add(this.labelSyellow);
            this.cwpage.Controls.Add(this.labelSred);
            this.cwpage.Controls.Add(this.labelSgreen);
            this.cwpage.Controls.Add(this.labelON);
            this.cwpage.Controls.Add(this.labelNfcs);
            this.cwpage.Controls.Add(this.labeltauD);
            this.cwpage.Controls.Add(this.labelDcoeft);
            this.cwpage.Controls.Add(this.labelNMolecules);
            this.cwpage.Controls.Add(this.labelQyellow);
            this.cwpage.Controls.Add(this.labelQgreen);
            this.cwpage.Controls.Add(this.labelQred);
            this.cwpage.Location = new System.Drawing.Point(4, 22);
            this.cwpage.Name = "cwpage";
            this.cwpage.Padding = new System.Windows.Forms.Padding(3);
            this.cwpage.Size = new System.Drawing.Size(739, 425);
            this.cwpage.TabIndex = 0;
            this.cwpage.Text = "CW";
            this.cwpage.UseVisualStyleBackColor = true;
            // 
            // SYellowTotal
            // 
            this.SYellowTotal.Format = "G";
            this.SYellowTotal.Increment = 0D;
            this.SYellowTotal.IsIndicator = true;
            this.SYellowTotal.Location = new System.Drawing.Point(677, 264);
            this.SYellowTotal.MaxValue = double.MaxValue;
            this.SYellowTotal.MinValue = double.MinValue;
            this.SYellowTotal.Name = "SYellowTotal";
            this.SYellowTotal.Size = new System.Drawing.Size(45, 20);
            this.SYellowTotal.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.SYellowTotal.SpinBoxVisible = false;
            this.SYellowTotal.StrictIncrement = false;
            this.SYellowTotal.TabIndex = 17;
            this.SYellowTotal.Value = 0D;
            // 
            // SRedTotal
            // 
            this.SRedTotal.Format = "G";
            this.SRedTotal.Increment = 0D;
            this.SRedTotal.IsIndicator = true;
            this.SRedTotal.Location = new System.Drawing.Point(626, 264);
            this.SRedTotal.MaxValue = double.MaxValue;
            this.SRedTotal.MinValue = double.MinValue;
            this.SRedTotal.Name = "SRedTotal";
            this.SRedTotal.Size = new System.Drawing.Size(45, 20);
            this.SRedTotal.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.SRedTotal.SpinBoxVisible = false;
            this.SRedTotal.StrictIncrement = false;
            this.SRedTotal.TabIndex = 16;
            this.SRedTotal.Value = 0D;
            // 
            // SGreenTotal
            // 
            this.SGreenTotal.Format = "G";
            this.SGreenTotal.Increment = 0D;
            this.SGreenTotal.IsIndicator = true;
            this.SGreenTotal.Location = new System.Drawing.Point(575, 264);
            this.SGreenTotal.MaxValue = double.MaxValue;
            this.SGreenTotal.MinValue = double.MinValue;
            this.SGreenTotal.Name = "SGreenTotal";
            this.SGreenTotal.Size = new System.Drawing.Size(45, 20);
            this.SGreenTotal.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.SGreenTotal.SpinBoxVisible = false;
            this.SGreenTotal.StrictIncrement = false;
            this.SGreenTotal.TabIndex = 15;
            this.SGreenTotal.Value = 0D;
            // 
            // labelSyellow
            // 
            this.labelSyellow.AutoSize = true;
            this.labelSyellow.Location = new System.Drawing.Point(679, 24);
            this.labelSyellow.Name = "labelSyellow";
            this.labelSyellow.Size = new System.Drawing.Size(46, 13);
            this.labelSyellow.TabIndex = 14;
            this.labelSyellow.Text = "S yellow";
            // 
            // labelSred
            // 
            this.labelSred.AutoSize = true;
            this.labelSred.Location = new System.Drawing.Point(627, 24);
            this.labelSred.Name = "labelSred";
            this.labelSred.Size = new System.Drawing.Size(32, 13);
            this.labelSred.TabIndex = 13;
            this.labelSred.Text = "S red";
            // 
            // labelSgreen
            // 
            this.labelSgreen.AutoSize = true;
            this.labelSgreen.Location = new System.Drawing.Point(576, 24);
            this.labelSgreen.Name = "labelSgreen";
            this.labelSgreen.Size = new System.Drawing.Size(44, 13);
            this.labelSgreen.TabIndex = 12;
            this.labelSgreen.Text = "S green";
            // 
            // labelON
            // 
            this.labelON.AutoSize = true;
            this.labelON.Location = new System.Drawing.Point(4, 24);
            this.labelON.Name = "labelON";
            this.labelON.Size = new System.Drawing.Size(23, 13);
            this.labelON.TabIndex = 11;
            this.labelON.Text = "ON";
            // 
            // labelNfcs
            // 
            this.labelNfcs.AutoSize = true;
            this.labelNfcs.Location = new System.Drawing.Point(518, 24);
            this.labelNfcs.Name = "labelNfcs";
            this.labelNfcs.Size = new System.Drawing.Size(29, 13);
            this.labelNfcs.TabIndex = 10;
            this.labelNfcs.Text = "Nfcs";
            // 
            // labeltauD
            // 
            this.labeltauD.AutoSize = true;
            this.labeltauD.Location = new System.Drawing.Point(465, 24);
            this.labeltauD.Name = "labeltauD";
            this.labeltauD.Size = new System.Drawing.Size(30, 13);
            this.labeltauD.TabIndex = 9;
            this.labeltauD.Text = "tauD";
            // 
            // labelDcoeft
            // 
            this.labelDcoeft.AutoSize = true;
            this.labelDcoeft.Location = new System.Drawing.Point(87, 16);
            this.labelDcoeft.Name = "labelDcoeft";
            this.labelDcoeft.Size = new System.Drawing.Size(51, 26);
            this.labelDcoeft.TabIndex = 8;
            this.labelDcoeft.Text = "Diffusion \r coef-t";
            // 
            // labelNMolecules
            // 
            this.labelNMolecules.AutoSize = true;
            this.labelNMolecules.Location = new System.Drawing.Point(30, 16);
            this.labelNMolecules.Name = "labelNMolecules";
            this.labelNMolecules.Size = new System.Drawing.Size(59, 26);
            this.labelNMolecules.TabIndex = 7;
            this.labelNMolecules.Text = "Number of \r molecules";
            // 
            // labelQyellow
            // 
            this.labelQyellow.AutoSize = true;
            this.labelQyellow.Location = new System.Drawing.Point(359, 16);
            this.labelQyellow.Name = "labelQyellow";
            this.labelQyellow.Size = new System.Drawing.Size(62, 26);
            this.labelQyellow.TabIndex = 6;
            this.labelQyellow.Text = "Brightness \r yellow (p,s)";
            // 
            // labelQgreen
            // 
            this.labelQgreen.AutoSize = true;
            this.labelQgreen.Location = new System.Drawing.Point(147, 16);
            this.labelQgreen.Name = "labelQgreen";
            this.labelQgreen.Size = new System.Drawing.Size(60, 26);
            this.labelQgreen.TabIndex = 5;
            this.labelQgreen.Text = "Brightness \r green (p,s)";
            // 
            // labelQred
            // 
            this.labelQred.AutoSize = true;
            this.labelQred.Location = new System.Drawing.Point(254, 16);
            this.labelQred.Name = "labelQred";
            this.labelQred.Size = new System.Drawing.Size(59, 26);
            this.labelQred.TabIndex = 4;
            this.labelQred.Text = "Brightness \n red (p,s)";
            // 
            // pulsedpage
            // 
            this.pulsedpage.Controls.Add(this.PIE);
            this.pulsedpage.Controls.Add(this.BackgroundFile);
            this.pulsedpage.Controls.Add(this.label15);
            this.pulsedpage.Controls.Add(this.BackgroundDark);
            this.pulsedpage.Controls.Add(this.label14);
            this.pulsedpage.Controls.Add(this.label13);
            this.pulsedpage.Controls.Add(this.label8);
            this.pulsedpage.Controls.Add(this.label7);
            this.pulsedpage.Controls.Add(this.label6);
            this.pulsedpage.Controls.Add(this.label5);
            this.pulsedpage.Controls.Add(this.label3);
            this.pulsedpage.Controls.Add(this.OverrideBrightness);
            this.pulsedpage.Controls.Add(this.ConvoluteFiles);
            this.pulsedpage.Controls.Add(this.IRFfile);
            this.pulsedpage.Controls.Add(this.label1);
            this.pulsedpage.Controls.Add(this.GaussianIRFfwhm);
            this.pulsedpage.Controls.Add(this.GaussianIRF);
            this.pulsedpage.Location = new System.Drawing.Point(4, 22);
            this.pulsedpage.Name = "pulsedpage";
            this.pulsedpage.Padding = new System.Windows.Forms.Padding(3);
            this.pulsedpage.Size = new System.Drawing.Size(739, 359);
            this.pulsedpage.TabIndex = 1;
            this.pulsedpage.Text = "Pulsed";
            this.pulsedpage.UseVisualStyleBackColor = true;
            this.pulsedpage.Click += new System.EventHandler(this.pulsedpage_Click);
            // 
            // PIE
            // 
            this.PIE.AutoSize = true;
            this.PIE.Location = new System.Drawing.Point(533, 98);
            this.PIE.Name = "PIE";
            this.PIE.Size = new System.Drawing.Size(68, 17);
            this.PIE.TabIndex = 19;
            this.PIE.Text = "PIE ON?";
            this.PIE.UseVisualStyleBackColor = true;
            this.PIE.CheckedChanged += new System.EventHandler(this.PIE_CheckedChanged);
            // 
            // BackgroundFile
            // 
            this.BackgroundFile.AutoSize = true;
            this.BackgroundFile.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.BackgroundFile.LinkColor = System.Drawing.Color.Blue;
            this.BackgroundFile.Location = new System.Drawing.Point(530, 185);
            this.BackgroundFile.Name = "BackgroundFile";
            this.BackgroundFile.Size = new System.Drawing.Size(61, 13);
            this.BackgroundFile.TabIndex = 18;
            this.BackgroundFile.TabStop = true;
            this.BackgroundFile.Text = "(not a path)";
            this.BackgroundFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BackgroundFile_LinkClicked);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(530, 172);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 17;
            this.label15.Text = "OR load pattern:";
            // 
            // BackgroundDark
            // 
            this.BackgroundDark.AutoSize = true;
            this.BackgroundDark.Checked = true;
            this.BackgroundDark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BackgroundDark.Location = new System.Drawing.Point(533, 152);
            this.BackgroundDark.Name = "BackgroundDark";
            this.BackgroundDark.Size = new System.Drawing.Size(84, 17);
            this.BackgroundDark.TabIndex = 16;
            this.BackgroundDark.Text = "Dark counts";
            this.BackgroundDark.UseVisualStyleBackColor = true;
            this.BackgroundDark.CheckedChanged += new System.EventHandler(this.BackgroundDark_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(530, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Background:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(530, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(27, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "IRF:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(355, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "OR use pattern:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(253, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Tau, rho yellow";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(146, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Tau, rho red";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Tau, rho green";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Use:";
            // 
            // OverrideBrightness
            // 
            this.OverrideBrightness.AutoSize = true;
            this.OverrideBrightness.Checked = true;
            this.OverrideBrightness.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OverrideBrightness.Location = new System.Drawing.Point(533, 235);
            this.OverrideBrightness.Name = "OverrideBrightness";
            this.OverrideBrightness.Size = new System.Drawing.Size(172, 17);
            this.OverrideBrightness.TabIndex = 7;
            this.OverrideBrightness.Text = "tau and rho override brightness";
            this.OverrideBrightness.UseVisualStyleBackColor = true;
            // 
            // ConvoluteFiles
            // 
            this.ConvoluteFiles.AutoSize = true;
            this.ConvoluteFiles.Checked = true;
            this.ConvoluteFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ConvoluteFiles.Location = new System.Drawing.Point(533, 212);
            this.ConvoluteFiles.Name = "ConvoluteFiles";
            this.ConvoluteFiles.Size = new System.Drawing.Size(150, 17);
            this.ConvoluteFiles.TabIndex = 5;
            this.ConvoluteFiles.Text = "Convolute loaded patterns";
            this.ConvoluteFiles.UseVisualStyleBackColor = true;
            // 
            // IRFfile
            // 
            this.IRFfile.AutoSize = true;
            this.IRFfile.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.IRFfile.LinkColor = System.Drawing.Color.Blue;
            this.IRFfile.Location = new System.Drawing.Point(530, 73);
            this.IRFfile.Name = "IRFfile";
            this.IRFfile.Size = new System.Drawing.Size(61, 13);
            this.IRFfile.TabIndex = 4;
            this.IRFfile.TabStop = true;
            this.IRFfile.Text = "(not a path)";
            this.IRFfile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.IRFfile_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(530, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "OR load pattern:";
            // 
            // GaussianIRFfwhm
            // 
            this.GaussianIRFfwhm.Format = "G";
            this.GaussianIRFfwhm.Increment = 0.1;
            this.GaussianIRFfwhm.IsIndicator = false;
            this.GaussianIRFfwhm.Location = new System.Drawing.Point(653, 40);
            this.GaussianIRFfwhm.MaxValue = double.MaxValue;
            this.GaussianIRFfwhm.MinValue = 0D;
            this.GaussianIRFfwhm.Name = "GaussianIRFfwhm";
            this.GaussianIRFfwhm.Size = new System.Drawing.Size(60, 20);
            this.GaussianIRFfwhm.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.GaussianIRFfwhm.SpinBoxVisible = true;
            this.GaussianIRFfwhm.StrictIncrement = false;
            this.GaussianIRFfwhm.TabIndex = 2;
            this.GaussianIRFfwhm.Value = 0.3;
            // 
            // GaussianIRF
            // 
            this.GaussianIRF.AutoSize = true;
            this.GaussianIRF.Checked = true;
            this.GaussianIRF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GaussianIRF.Location = new System.Drawing.Point(533, 40);
            this.GaussianIRF.Name = "GaussianIRF";
            this.GaussianIRF.Size = new System.Drawing.Size(113, 17);
            this.GaussianIRF.TabIndex = 0;
            this.GaussianIRF.Text = "Gaussian, FWHM:";
            this.GaussianIRF.UseVisualStyleBackColor = true;
            this.GaussianIRF.CheckedChanged += new System.EventHandler(this.GaussianIRF_CheckedChanged);
            // 
            // dynamicpage
            // 
            this.dynamicpage.Controls.Add(this.DarkInterconvert);
            this.dynamicpage.Controls.Add(this.KExcTo0);
            this.dynamicpage.Controls.Add(this.KGroundTo0);
            this.dynamicpage.Controls.Add(this.label12);
            this.dynamicpage.Controls.Add(this.label11);
            this.dynamicpage.Controls.Add(this.label10);
            this.dynamicpage.Controls.Add(this.label9);
            this.dynamicpage.Location = new System.Drawing.Point(4, 22);
            this.dynamicpage.Name = "dynamicpage";
            this.dynamicpage.Padding = new System.Windows.Forms.Padding(3);
            this.dynamicpage.Size = new System.Drawing.Size(739, 359);
            this.dynamicpage.TabIndex = 2;
            this.dynamicpage.Text = "Dynamics";
            this.dynamicpage.UseVisualStyleBackColor = true;
            // 
            // DarkInterconvert
            // 
            this.DarkInterconvert.AutoSize = true;
            this.DarkInterconvert.Location = new System.Drawing.Point(411, 268);
            this.DarkInterconvert.Name = "DarkInterconvert";
            this.DarkInterconvert.Size = new System.Drawing.Size(134, 17);
            this.DarkInterconvert.TabIndex = 20;
            this.DarkInterconvert.Text = "Dark state interconvert";
            this.DarkInterconvert.UseVisualStyleBackColor = true;
            // 
            // KExcTo0
            // 
            this.KExcTo0.Location = new System.Drawing.Point(310, 264);
            this.KExcTo0.Name = "KExcTo0";
            this.KExcTo0.Size = new System.Drawing.Size(75, 23);
            this.KExcTo0.TabIndex = 19;
            this.KExcTo0.Text = "All to 0";
            this.KExcTo0.UseVisualStyleBackColor = true;
            this.KExcTo0.Click += new System.EventHandler(this.KExcTo0_Click);
            // 
            // KGroundTo0
            // 
            this.KGroundTo0.Location = new System.Drawing.Point(657, 264);
            this.KGroundTo0.Name = "KGroundTo0";
            this.KGroundTo0.Size = new System.Drawing.Size(75, 23);
            this.KGroundTo0.TabIndex = 18;
            this.KGroundTo0.Text = "All to 0";
            this.KGroundTo0.UseVisualStyleBackColor = true;
            this.KGroundTo0.Click += new System.EventHandler(this.KGroundTo0_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(679, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "K ->Bright";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(276, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "K ->Dark, ->Bleached";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(408, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(172, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Ground state rates ->1, 2, 3, 4, 5, 6, 7, 8, 9, 10";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(172, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Excited state rates ->1, 2, 3, 4, 5, 6, 7, 8, 9, 10";
            // 
            // YellowON
            // 
            this.YellowON.AutoSize = true;
            this.YellowON.Location = new System.Drawing.Point(402, 558);
            this.YellowON.Name = "YellowON";
            this.YellowON.Size = new System.Drawing.Size(57, 17);
            this.YellowON.TabIndex = 10;
            this.YellowON.Text = "Yellow";
            this.YellowON.UseVisualStyleBackColor = true;
            this.YellowON.CheckedChanged += new System.EventHandler(this.checkboxYellowON_CheckedChanged);
            // 
            // RedON
            // 
            this.RedON.AutoSize = true;
            this.RedON.Location = new System.Drawing.Point(402, 531);
            this.RedON.Name = "RedON";
            this.RedON.Size = new System.Drawing.Size(46, 17);
            this.RedON.TabIndex = 9;
            this.RedON.Text = "Red";
            this.RedON.UseVisualStyleBackColor = true;
            this.RedON.CheckedChanged += new System.EventHandler(this.checkboxRedON_CheckedChanged);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Select a directory:";
            // 
            // PulsedON
            // 
            this.PulsedON.AutoSize = true;
            this.PulsedON.Location = new System.Drawing.Point(402, 582);
            this.PulsedON.Name = "PulsedON";
            this.PulsedON.Size = new System.Drawing.Size(58, 17);
            this.PulsedON.TabIndex = 11;
            this.PulsedON.Text = "Pulsed";
            this.PulsedON.UseVisualStyleBackColor = true;
            this.PulsedON.CheckedChanged += new System.EventHandler(this.checkboxPulsedON_CheckedChanged);
            // 
            // RandomMode
            // 
            this.RandomMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RandomMode.FormattingEnabled = true;
            this.RandomMode.Items.AddRange(new object[] {
            "Start from a new state",
            "Reproduce diffusion and dynamics",
            "Reproduce everything"});
            this.RandomMode.Location = new System.Drawing.Point(467, 531);
            this.RandomMode.Name = "RandomMode";
            this.RandomMode.Size = new System.Drawing.Size(180, 21);
            this.RandomMode.TabIndex = 12;
            // 
            // NPhotons
            // 
            this.NPhotons.Format = "G2";
            this.NPhotons.Increment = 100000D;
            this.NPhotons.IsIndicator = false;
            this.NPhotons.Location = new System.Drawing.Point(88, 578);
            this.NPhotons.MaxValue = double.MaxValue;
            this.NPhotons.MinValue = 0D;
            this.NPhotons.Name = "NPhotons";
            this.NPhotons.Size = new System.Drawing.Size(56, 20);
            this.NPhotons.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.NPhotons.SpinBoxVisible = true;
            this.NPhotons.StrictIncrement = false;
            this.NPhotons.TabIndex = 7;
            this.NPhotons.Value = 1000000D;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "Burbulator";
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // SimulationVSize
            // 
            this.SimulationVSize.Format = "G";
            this.SimulationVSize.Increment = 1;
            this.SimulationVSize.IsIndicator = false;
            this.SimulationVSize.Location = new System.Drawing.Point(12, 578);
            this.SimulationVSize.MaxValue = 20;
            this.SimulationVSize.MinValue = 1;
            this.SimulationVSize.Name = "SimulationVSize";
            this.SimulationVSize.Size = new System.Drawing.Size(70, 20);
            this.SimulationVSize.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.SimulationVSize.SpinBoxVisible = true;
            this.SimulationVSize.StrictIncrement = false;
            this.SimulationVSize.TabIndex = 18;
            this.SimulationVSize.Value = 5;
            this.SimulationVSize.ValueChanged += new System.EventHandler(this.SimulationVSize_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(464, 515);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Random number generation";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // LensResolution
            // 
            this.LensResolution.Format = "G";
            this.LensResolution.Increment = 0.1;
            this.LensResolution.IsIndicator = false;
            this.LensResolution.Location = new System.Drawing.Point(274, 579);
            this.LensResolution.MaxValue = double.MaxValue;
            this.LensResolution.MinValue = 0D;
            this.LensResolution.Name = "LensResolution";
            this.LensResolution.Size = new System.Drawing.Size(56, 20);
            this.LensResolution.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.LensResolution.SpinBoxVisible = true;
            this.LensResolution.StrictIncrement = false;
            this.LensResolution.TabIndex = 20;
            this.LensResolution.Value = 0.2;
            this.LensResolution.Visible = false;
            // 
            // LensAperture
            // 
            this.LensAperture.Format = "G";
            this.LensAperture.Increment = 10D;
            this.LensAperture.IsIndicator = false;
            this.LensAperture.Location = new System.Drawing.Point(336, 579);
            this.LensAperture.MaxValue = 179D;
            this.LensAperture.MinValue = 1D;
            this.LensAperture.Name = "LensAperture";
            this.LensAperture.Size = new System.Drawing.Size(56, 20);
            this.LensAperture.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.LensAperture.SpinBoxVisible = true;
            this.LensAperture.StrictIncrement = false;
            this.LensAperture.TabIndex = 21;
            this.LensAperture.Value = 120D;
            this.LensAperture.Visible = false;
            // 
            // PinholeR
            // 
            this.PinholeR.Format = "G";
            this.PinholeR.Increment = 0.1;
            this.PinholeR.IsIndicator = false;
            this.PinholeR.Location = new System.Drawing.Point(212, 578);
            this.PinholeR.MaxValue = double.MaxValue;
            this.PinholeR.MinValue = 0D;
            this.PinholeR.Name = "PinholeR";
            this.PinholeR.Size = new System.Drawing.Size(56, 20);
            this.PinholeR.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.PinholeR.SpinBoxVisible = true;
            this.PinholeR.StrictIncrement = false;
            this.PinholeR.TabIndex = 22;
            this.PinholeR.Value = 0.8;
            this.PinholeR.Visible = false;
            // 
            // focus_p3_label
            // 
            this.focus_p3_label.AutoSize = true;
            this.focus_p3_label.Location = new System.Drawing.Point(271, 563);
            this.focus_p3_label.Name = "focus_p3_label";
            this.focus_p3_label.Size = new System.Drawing.Size(47, 13);
            this.focus_p3_label.TabIndex = 23;
            this.focus_p3_label.Text = "Lens res";
            this.focus_p3_label.Visible = false;
            // 
            // focus_p4_label
            // 
            this.focus_p4_label.AutoSize = true;
            this.focus_p4_label.Location = new System.Drawing.Point(333, 563);
            this.focus_p4_label.Name = "focus_p4_label";
            this.focus_p4_label.Size = new System.Drawing.Size(47, 13);
            this.focus_p4_label.TabIndex = 24;
            this.focus_p4_label.Text = "Lens AA";
            this.focus_p4_label.Visible = false;
            // 
            // focus_p5_label
            // 
            this.focus_p5_label.AutoSize = true;
            this.focus_p5_label.Location = new System.Drawing.Point(209, 563);
            this.focus_p5_label.Name = "focus_p5_label";
            this.focus_p5_label.Size = new System.Drawing.Size(53, 13);
            this.focus_p5_label.TabIndex = 25;
            this.focus_p5_label.Text = "Pinhole R";
            this.focus_p5_label.Visible = false;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(562, 578);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(85, 21);
            this.progressBar2.TabIndex = 26;
            this.progressBar2.Visible = false;
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // BurbulatorMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 612);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.focus_p5_label);
            this.Controls.Add(this.focus_p4_label);
            this.Controls.Add(this.focus_p3_label);
            this.Controls.Add(this.PinholeR);
            this.Controls.Add(this.LensAperture);
            this.Controls.Add(this.LensResolution);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SimulationVSize);
            this.Controls.Add(this.NPhotons);
            this.Controls.Add(this.RandomMode);
            this.Controls.Add(this.PulsedON);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.progress_text);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.time_step_label);
            this.Controls.Add(this.focus_p2_label);
            this.Controls.Add(this.focus_p1_label);
            this.Controls.Add(this.size_selection_label);
            this.Controls.Add(this.focus_selection_label);
            this.Controls.Add(this.YellowON);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.RedON);
            this.Controls.Add(this.TimeStep);
            this.Controls.Add(this.z0);
            this.Controls.Add(this.w0);
            this.Controls.Add(this.CurrentPath);
            this.Controls.Add(this.FocusType);
            this.Controls.Add(this.start_button);
            this.Controls.Add(this.stop_button);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BurbulatorMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Burbulator";
            this.Load += new System.EventHandler(this.BurbulatorMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.cwpage.ResumeLayout(false);
            this.cwpage.PerformLayout();
            this.pulsedpage.ResumeLayout(false);
            this.pulsedpage.PerformLayout();
            this.dynamicpage.ResumeLayout(false);
            this.dynamicpage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardSamplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sampleh20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem samplethickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button stop_button;
        private System.Windows.Forms.Button start_button;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ComboBox FocusType;
        private System.Windows.Forms.LinkLabel CurrentPath;
        private NumericControls.NumericBoxDouble w0;
        private NumericControls.NumericBoxDouble z0;
        private NumericControls.NumericBoxDouble TimeStep;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label focus_selection_label;
        private System.Windows.Forms.Label size_selection_label;
        private System.Windows.Forms.Label focus_p1_label;
        private System.Windows.Forms.Label focus_p2_label;
        private System.Windows.Forms.Label time_step_label;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label progress_text;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage cwpage;
        private System.Windows.Forms.TabPage pulsedpage;
        private System.Windows.Forms.TabPage dynamicpage;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox YellowON;
        private System.Windows.Forms.CheckBox RedON;
        private System.Windows.Forms.Label labelQred;
        private System.Windows.Forms.Label labelQgreen;
        private System.Windows.Forms.Label labelQyellow;
        private System.Windows.Forms.Label labelDcoeft;
        private System.Windows.Forms.Label labelNMolecules;
        private System.Windows.Forms.Label labelNfcs;
        private System.Windows.Forms.Label labeltauD;
        private System.Windows.Forms.Label labelON;
        private System.Windows.Forms.Label labelSyellow;
        private System.Windows.Forms.Label labelSred;
        private System.Windows.Forms.Label labelSgreen;
        private System.Windows.Forms.CheckBox PulsedON;
        private System.Windows.Forms.Label label1;
        private NumericControls.NumericBoxDouble GaussianIRFfwhm;
        private System.Windows.Forms.CheckBox GaussianIRF;
        private System.Windows.Forms.CheckBox ConvoluteFiles;
        private System.Windows.Forms.LinkLabel IRFfile;
        private System.Windows.Forms.CheckBox OverrideBrightness;
        private System.Windows.Forms.ComboBox RandomMode;
        private NumericControls.NumericBoxDouble NPhotons;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private NumericControls.NumericBoxDouble SGreenTotal;
        private NumericControls.NumericBoxDouble SYellowTotal;
        private NumericControls.NumericBoxDouble SRedTotal;
        private NumericControls.NumericBoxInt32 SimulationVSize;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripMenuItem enqueueToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem rotationalDiffusionToolStripMenuItem;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button KExcTo0;
        private System.Windows.Forms.Button KGroundTo0;
        private NumericControls.NumericBoxDouble LensResolution;
        private NumericControls.NumericBoxDouble LensAperture;
        private NumericControls.NumericBoxDouble PinholeR;
        private System.Windows.Forms.Label focus_p3_label;
        private System.Windows.Forms.Label focus_p4_label;
        private System.Windows.Forms.Label focus_p5_label;
        private System.Windows.Forms.ToolStripMenuItem generatePatternToolStripMenuItem;
        private System.Windows.Forms.CheckBox BackgroundDark;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.LinkLabel BackgroundFile;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolStripMenuItem sampleiRFOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadDefaultSettingsToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.CheckBox DarkInterconvert;
        private System.Windows.Forms.ToolStripMenuItem brightnessCalculatorToolStripMenuItem;
        private System.Windows.Forms.CheckBox PIE;
    }
}
