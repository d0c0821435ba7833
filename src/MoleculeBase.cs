/*
 * A base user control that groups its child controls into green, red, yellow and other sets, so
 * that they can be enabled and coloured one set at a time. AllEnabled is the master switch: red
 * and yellow controls end up enabled only when both the master flag and their own flag are true,
 * whichever setter runs last. The colour setters store the colour and repaint the three coloured
 * sets. A subclass must fill all four arrays before any of these setters runs, because each setter
 * loops over them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NumericControls;

namespace Burbulator
{
	/// <summary>
	/// Summary description for MoleculeBase.
	/// </summary>
	public class MoleculeBase : System.Windows.Forms.UserControl
	{
		protected Control[] GreenControls;
		protected Control[] RedControls;
		protected Control[] YellowControls;
		protected Control[] OtherControls;
		private bool mcEnabled=false;
		private bool mcRedEnabled=false;
		private bool mcYellowEnabled=false;
		private Color mcgreen=Color.PaleGreen;
		private Color mcred=Color.Salmon;
        private Color mcyellow=Color.LightYellow;


		public MoleculeBase()
		{
		}

		public bool AllEnabled
		{
			get {return mcEnabled;}
			set 
			{
				foreach(Control c in GreenControls)
				{
					c.Enabled=value;
				}
				foreach(Control c in RedControls)
				{
					// For example, AllEnabled set to true while RedEnabled is false still leaves
					// the red controls disabled.
					c.Enabled=value && mcRedEnabled;
				}
				foreach(Control c in YellowControls)
				{
					c.Enabled=value && mcYellowEnabled;
				}
				foreach(Control c in OtherControls)
				{
					c.Enabled=value;
				}
				mcEnabled = value;
			}
		}

		public bool RedEnabled
		{
			get {return mcRedEnabled;}
			set 
			{
				foreach(Control c in RedControls)
				{
					// Combining with mcEnabled means setting RedEnabled to true while AllEnabled
					// is false only stores the flag. The controls stay disabled until AllEnabled
					// turns on.
					c.Enabled=value && mcEnabled;
				}
				mcRedEnabled = value;
			}
		}

		public bool YellowEnabled
		{
			get {return mcYellowEnabled;}
			set 
			{
				foreach(Control c in YellowControls)
				{
					c.Enabled=value && mcEnabled;
				}
				mcYellowEnabled = value;
			}
		}

        public Color GreenControlsColor
		{
			get {return mcgreen;}
			set {
                    mcgreen=value;
                    Repaint();
				}
		}

        public Color RedControlsColor
		{
			get {return mcred;}
			set 
			{
				mcred=value;
				Repaint();
			}
		}

        public Color YellowControlsColor
        {
            get {return mcyellow;}
            set 
            {
                mcyellow=value;
                Repaint();
            }
        }


		/// <summary>
		/// OtherControls keep their own colour; only the three coloured sets are painted.
		/// </summary>
		protected void Repaint()
		{
			foreach(Control c in GreenControls)
			{
				c.BackColor=mcgreen;
			}
			foreach(Control c in RedControls)
			{
				c.BackColor=mcred;
			}
            foreach (Control c in YellowControls)
            {
                c.BackColor = mcyellow;
            }
        }

        public event EventHandler SGreenChanged;

        public void OnSGreenChanged()
        {
            // The null check skips raising the event when no handler is attached, since invoking a
            // null delegate would throw.
            if (SGreenChanged != null)
            {
                SGreenChanged(this, new EventArgs());
            }
        }

        public event EventHandler SRedChanged;

        public void OnSRedChanged()
        {
            if (SRedChanged != null)
            {
                SRedChanged(this, new EventArgs());
            }
        }

        public event EventHandler SYellowChanged;

        public void OnSYellowChanged()
        {
            if (SYellowChanged != null)
            {
                SYellowChanged(this, new EventArgs());
            }
        }
	}
}
