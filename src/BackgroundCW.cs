/*
 * A Windows Forms control for entering background values: one on/off check box and, for each of
 * the green, red and yellow channels, a scatter box and a dark box. The constructor groups these
 * boxes into per-colour arrays held by the base class. Ticking the check box sets the base class's
 * AllEnabled flag from its state. Editing any box raises that colour's change notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using NumericControls;

namespace Burbulator
{
    /// <summary>
    /// Allows entering the background values for all channels of a CW/CC setup.
    /// </summary>
    public class BackgroundCW : MoleculeBase
    {
        private System.ComponentModel.IContainer components;

        #region Variables and Parameters

        #region global instance variables

        public CheckBox Is_On;
        public NumericControls.NumericBoxDouble QGreenScatter;
        public NumericControls.NumericBoxDouble QGreenDark;
        public NumericControls.NumericBoxDouble QRedDark;
        public NumericControls.NumericBoxDouble QRedScatter;
        public NumericControls.NumericBoxDouble QYellowDark;
        public NumericControls.NumericBoxDouble QYellowScatter;
        private Label label1;


        #endregion

        #endregion  // Variables


        #region Constructor(s) and dispose

        public BackgroundCW()
        {
            // Must run before the arrays below are built, because it creates the controls they
            // reference; otherwise the arrays would hold nulls.
            InitializeComponent();
            // Define the control arrays 
            GreenControls = new Control[] { QGreenScatter, QGreenDark };
            RedControls = new Control[] { QRedScatter, QRedDark };
            YellowControls = new Control[] { QYellowScatter, QYellowDark };
            OtherControls = new Control[] { label1 };
            Repaint();
        }

        #endregion


        #region Event handlers

        #region Change objects' properties at run time

        private void is_on_CheckedChanged(object sender, System.EventArgs e)
        {
            // Layout is paused while AllEnabled changes, then resumed with a forced layout pass.
            this.SuspendLayout();
            AllEnabled = Is_On.Checked;
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Shared by both green boxes, so an edit to scatter or dark raises the same green
        /// notification; the red and yellow handlers work the same way.
        /// </summary>
        private void QGreen_ValueChanged(object sender, System.EventArgs e)
        {
            OnSGreenChanged();
        }
        private void QRed_ValueChanged(object sender, System.EventArgs e)
        {
            OnSRedChanged();
        }
        private void QYellow_ValueChanged(object sender, System.EventArgs e)
        {
            OnSYellowChanged();
        }


        #endregion

        #endregion  // Event handlers


        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The six boxes start disabled, take values from 0 to 1e6 and hide their spin buttons.
        /// Defaults are 1.5/0.5 for green and 0.7/0.5 for red and yellow.
        /// </summary>
        private void InitializeComponent()
        {
            this.Is_On = new System.Windows.Forms.CheckBox();
            this.QGreenScatter = new NumericControls.NumericBoxDouble();
            this.QGreenDark = new NumericControls.NumericBoxDouble();
            this.QRedDark = new NumericControls.NumericBoxDouble();
            this.QRedScatter = new NumericControls.NumericBoxDouble();
            this.QYellowDark = new NumericControls.NumericBoxDouble();
            this.QYellowScatter = new NumericControls.NumericBoxDouble();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Is_On
            // 
            this.Is_On.AutoSize = true;
            this.Is_On.Location = new System.Drawing.Point(3, 6);
            this.Is_On.Name = "Is_On";
            this.Is_On.Size = new System.Drawing.Size(15, 14);
            this.Is_On.TabIndex = 0;
            this.Is_On.UseVisualStyleBackColor = true;
            this.Is_On.CheckedChanged += new System.EventHandler(this.is_on_CheckedChanged);
            // 
            // QGreenScatter
            // 
            this.QGreenScatter.Enabled = false;
            this.QGreenScatter.Format = "G";
            this.QGreenScatter.Increment = 5D;
            this.QGreenScatter.IsIndicator = false;
            this.QGreenScatter.Location = new System.Drawing.Point(141, 3);
            this.QGreenScatter.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.QGreenScatter.MaxValue = 1000000D;
            this.QGreenScatter.MinValue = 0D;
            this.QGreenScatter.Name = "QGreenScatter";
            this.QGreenScatter.Size = new System.Drawing.Size(45, 20);
            this.QGreenScatter.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.QGreenScatter.SpinBoxVisible = false;
            this.QGreenScatter.StrictIncrement = false;
            this.QGreenScatter.TabIndex = 3;
            this.QGreenScatter.Value = 1.5D;
            this.QGreenScatter.ValueChanged += new System.EventHandler(this.QGreen_ValueChanged);
            // 
            // QGreenDark
            // 
            this.QGreenDark.Enabled = false;
            this.QGreenDark.Format = "G";
            this.QGreenDark.Increment = 5D;
            this.QGreenDark.IsIndicator = false;
            this.QGreenDark.Location = new System.Drawing.Point(188, 3);
            this.QGreenDark.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.QGreenDark.MaxValue = 1000000D;
            this.QGreenDark.MinValue = 0D;
            this.QGreenDark.Name = "QGreenDark";
            this.QGreenDark.Size = new System.Drawing.Size(45, 20);
            this.QGreenDark.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.QGreenDark.SpinBoxVisible = false;
            this.QGreenDark.StrictIncrement = false;
            this.QGreenDark.TabIndex = 4;
            this.QGreenDark.Value = 0.5D;
            this.QGreenDark.ValueChanged += new System.EventHandler(this.QGreen_ValueChanged);
            // 
            // QRedDark
            // 
            this.QRedDark.Enabled = false;
            this.QRedDark.Format = "G";
            this.QRedDark.Increment = 5D;
            this.QRedDark.IsIndicator = false;
            this.QRedDark.Location = new System.Drawing.Point(295, 3);
            this.QRedDark.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.QRedDark.MaxValue = 1000000D;
            this.QRedDark.MinValue = 0D;
            this.QRedDark.Name = "QRedDark";
            this.QRedDark.Size = new System.Drawing.Size(45, 20);
            this.QRedDark.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.QRedDark.SpinBoxVisible = false;
            this.QRedDark.StrictIncrement = false;
            this.QRedDark.TabIndex = 6;
            this.QRedDark.Value = 0.5D;
            this.QRedDark.ValueChanged += new System.EventHandler(this.QRed_ValueChanged);
            // 
            // QRedScatter
            // 
            this.QRedScatter.Enabled = false;
            this.QRedScatter.Format = "G";
            this.QRedScatter.Increment = 5D;
            this.QRedScatter.IsIndicator = false;
            this.QRedScatter.Location = new System.Drawing.Point(248, 3);
            this.QRedScatter.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.QRedScatter.MaxValue = 1000000D;
            this.QRedScatter.MinValue = 0D;
            this.QRedScatter.Name = "QRedScatter";
            this.QRedScatter.Size = new System.Drawing.Size(45, 20);
            this.QRedScatter.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.QRedScatter.SpinBoxVisible = false;
            this.QRedScatter.StrictIncrement = false;
            this.QRedScatter.TabIndex = 5;
            this.QRedScatter.Value = 0.7D;
            this.QRedScatter.ValueChanged += new System.EventHandler(this.QRed_ValueChanged);
            // 
            // QYellowDark
            // 
            this.QYellowDark.Enabled = false;
            this.QYellowDark.Format = "G";
            this.QYellowDark.Increment = 5D;
            this.QYellowDark.IsIndicator = false;
            this.QYellowDark.Location = new System.Drawing.Point(402, 3);
            this.QYellowDark.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.QYellowDark.MaxValue = 1000000D;
            this.QYellowDark.MinValue = 0D;
            this.QYellowDark.Name = "QYellowDark";
            this.QYellowDark.Size = new System.Drawing.Size(45, 20);
            this.QYellowDark.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.QYellowDark.SpinBoxVisible = false;
            this.QYellowDark.StrictIncrement = false;
            this.QYellowDark.TabIndex = 8;
            this.QYellowDark.Value = 0.5D;
            this.QYellowDark.ValueChanged += new System.EventHandler(this.QYellow_ValueChanged);
            // 
            // QYellowScatter
            // 
            this.QYellowScatter.Enabled = false;
            this.QYellowScatter.Format = "G";
            this.QYellowScatter.Increment = 5D;
            this.QYellowScatter.IsIndicator = false;
            this.QYellowScatter.Location = new System.Drawing.Point(355, 3);
            this.QYellowScatter.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.QYellowScatter.MaxValue = 1000000D;
            this.QYellowScatter.MinValue = 0D;
            this.QYellowScatter.Name = "QYellowScatter";
            this.QYellowScatter.Size = new System.Drawing.Size(45, 20);
            this.QYellowScatter.SpinBoxAlignment = System.Windows.Forms.LeftRightAlignment.Right;
            this.QYellowScatter.SpinBoxVisible = false;
            this.QYellowScatter.StrictIncrement = false;
            this.QYellowScatter.TabIndex = 7;
            this.QYellowScatter.Value = 0.7D;
            this.QYellowScatter.ValueChanged += new System.EventHandler(this.QYellow_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Scatter, dark:";
            // 
            // BackgroundCW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.QYellowDark);
            this.Controls.Add(this.QYellowScatter);
            this.Controls.Add(this.QRedDark);
            this.Controls.Add(this.QRedScatter);
            this.Controls.Add(this.QGreenDark);
            this.Controls.Add(this.QGreenScatter);
            this.Controls.Add(this.Is_On);
            this.Name = "BackgroundCW";
            this.Size = new System.Drawing.Size(460, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion    // Component Designer generated code

        #endregion    // Dispose

    }

}
