/*
 * Shows a small progress window while the program starts. A caller sets Step, and each assignment
 * moves the bar and shows the message for that step. The Load handler resets the bar and label to
 * the starting state before the form appears.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using NumericControls;

namespace Burbulator
{
	/// <summary>
	/// Summary description for LoadingForm.
	/// </summary>
	public class LoadingForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// One message for each Step value from 0 to 9; repeated entries keep the same text over
		/// several steps.
		/// </summary>
		private string[] messages = new string[10] {"Initializing...",
			"Reading settings...", "Reading settings...",
			"Adding molecules...", "Adding molecules...", "Adding molecules...",
			"Adding molecules...", "Adding molecules...", "Adding molecules...",
			"Almost done..."};
		private int step;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label1;

		public int Step
		{
			get{return step;}
			set
			{
				step=value;
				// The bar's Maximum is 10, so Step must stay between 0 and 10, because ProgressBar
				// rejects values outside that range. At Step 10 the bar is full but there is no
				// message, so the label keeps the text from step 9.
				progressBar1.Value = step;
				if (step<messages.Length)
				{
					label1.Text = messages[step];
				}
				progressBar1.Invalidate();
			}
		}
		public LoadingForm()
		{
			InitializeComponent();
		}
		private void LoadingForm_Load(object sender, System.EventArgs e)
		{
			step=0;
            progressBar1.Value=0;
			label1.Text = "Initializing...";
			this.PerformLayout();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LoadingForm));
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 12);
			this.progressBar1.MarqueeAnimationSpeed = 1;
			this.progressBar1.Maximum = 10;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(368, 23);
			this.progressBar1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Initializing...";
			// 
			// LoadingForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 73);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LoadingForm";
			this.ShowInTaskbar = false;
			this.Text = " Loading Burbulator...";
			this.Load += new System.EventHandler(this.LoadingForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
