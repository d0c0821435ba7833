/*
 * Holds groups of default settings as nested classes: anisotropy constants, file naming options
 * and a count per file, TAC timing values and channel numbers, and a pair of random number
 * generator seeds. Each group is a plain set of read-write properties that start at fixed
 * defaults, and the outer class holds no state of its own. Only the seed group has behaviour: it
 * can derive fresh seeds from the clock and copy itself through Clone.
 */
using System;

namespace Burbulator 
{
	#region Misc parameters classes

	#region MiscParameters

	public class MiscParameters
	{		
		#region Anisotropy parameters

        public class Anisotropy
        {
            #region Anisotropy parameters
	    	private double _r0 = 0.38;
		    public double r0
		    {
			    get{return _r0;}
			    set{_r0 = value;}
		    }
		    private double _gFactor = 1.0;
		    public double GFactor
		    {
			    get{return _gFactor;}
			    set{_gFactor = value;}
		    }
		    private double _l1 = 0.0308;
		    public double l1
		    {
			    get{return _l1;}
			    set{_l1 = value;}
		    }
		    private double _l2 = 0.0368;
		    public double l2
		    {
			    get{return _l2;}
			    set{_l2 = value;}
		    }
		    private double _parallelScatterFraction = 0.57142857;
		    public double ParallelScatterFraction
		    {
			    get{return _parallelScatterFraction;}
			    set{_parallelScatterFraction = value;}
		    }
	    	#endregion
        }
		#endregion

		#region SaveOptions
		public class SaveOptions
		{
			#region save options
			private int  _photonsPerFile = 300000;
			public int PhotonsPerFile
			{
				get{return _photonsPerFile;}
				set{_photonsPerFile = value;}
			}

			private string _fileNamePrefix = "m";
			public string FileNamePrefix
			{
				get{return _fileNamePrefix;}
				set{_fileNamePrefix = value;}
			}

			private string _fileExtension = "spc";
			public string FileExtension
			{
				get{return _fileExtension;}
				set{_fileExtension = value;}
			}

			/// <summary>
			/// As a custom numeric format string, "000" pads to three digits, so 7 becomes "007".
			/// </summary>
			private string _fileNumberFormat = "000";
			public string FileNumberFormat
			{
				get{return _fileNumberFormat;}
				set{_fileNumberFormat = value;}
			}
			#endregion
		}
		#endregion

		#region TAC options
		public class TACOptions
		{
			#region TAC parameters
			private int _nChannels = 4096;
			public int NChannels
			{
				get{return _nChannels;}
				set{_nChannels = value;}
			}
		
		  
			private double _TACdt = 0.004069;
			public double TACdt
			{
				get{return _TACdt;}
				set{_TACdt = value;}
			}
		
			private double _laserPeriod = 13.596;
			public double LaserPeriod
			{
				get{return _laserPeriod;}
				set{_laserPeriod = value;}
			}
		  
			/// <summary>
			/// The default is a marker text rather than a file path.
			/// </summary>
			private string _iRFFullName = "(not a path)";
			public string IRFFullName
			{
				get{return _iRFFullName;}
				set{_iRFFullName = value;}
			}
		  
			private string _bgFullName = "(not a path)";
			public string BgFullName
			{
				get{return _bgFullName;}
				set{_bgFullName = value;}
			}

			/// <summary>
			/// With the defaults, each colour's P channel is its S channel plus 8: green 0 and 8,
			/// red 1 and 9, yellow 2 and 10.
			/// </summary>
			private ushort _greenPChannel = 8;
			public ushort GreenPChannel
			{
				get{return _greenPChannel;}
				set{_greenPChannel = value;}
			}

			private ushort _greenSChannel = 0;
			public ushort GreenSChannel
			{
				get{return _greenSChannel;}
				set{_greenSChannel = value;}
			}
			private ushort _redPChannel = 9;
			public ushort RedPChannel
			{
				get{return _redPChannel;}
				set{_redPChannel = value;}
			}

			private ushort _redSChannel = 1;
			public ushort RedSChannel
			{
				get{return _redSChannel;}
				set{_redSChannel = value;}
			}

			private ushort _yellowPChannel = 10;
			public ushort YellowPChannel
			{
				get{return _yellowPChannel;}
				set{_yellowPChannel = value;}
			}

			private ushort _yellowSChannel = 2;
			public ushort YellowSChannel
			{
				get{return _yellowSChannel;}
				set{_yellowSChannel = value;}
			}
			#endregion
		}
		#endregion

		#region RNDSeeds
		/// <summary>
		/// Both seeds start at 0 until SeedRND2 or SeedBoth runs or a caller sets them.
		/// </summary>
		public class RNDSeeds: ICloneable
		{
			#region random number generator seeds
			private int _rND1Seed;
			public int RND1Seed
			{
				get	{return _rND1Seed;}
			set	{_rND1Seed = value;}
			}
			private int _rND2Seed;
			public int RND2Seed
			{
				get{return _rND2Seed;}
				set{_rND2Seed = value;}
			}

			public void SeedRND2()
			{
				// Ticks is a 64-bit count. The mask keeps its low 32 bits, the cast reads them as
				// a signed int, and Math.Abs turns a negative result positive. For example, low
				// bits 0xFFFFFFFE cast to -2, which gives a seed of 2.
				long tck = DateTime.Now.Ticks;
				RND2Seed = Math.Abs((int)(tck & 0xFFFFFFFF));
			}

			public void SeedBoth()
			{
				// RND1Seed comes from RND2Seed, so RND2Seed must be set first. A Random seeded
				// with it discards two values and takes the third, so the same clock reading gives
				// the same pair of seeds.
				SeedRND2();
				Random r2 = new Random(RND2Seed);
				r2.Next();
				r2.Next();
				RND1Seed = r2.Next();
			}
			#endregion

			/// <summary>
			/// Returns a new instance holding both seed values. Changing the copy's seeds later
			/// leaves the original's unchanged.
			/// </summary>
			public object Clone()
			{
				MiscParameters.RNDSeeds newSeeds = new MiscParameters.RNDSeeds();
				newSeeds.RND1Seed = RND1Seed;
				newSeeds.RND2Seed = RND2Seed;
				return newSeeds;
			}
		}
		#endregion
	}
	#endregion

	#endregion
}
