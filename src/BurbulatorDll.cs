/*
 * Runs two simulations in native code and turns their photon records into numbered SPC files.
 * BurbulatorDll declares delegate types, and BurbulatorDll_x86 and BurbulatorDll_x64 import the
 * same entry points from bsymlib.dll and bsymlib_x64.dll. Each runner's constructor binds its
 * delegates to one of these two sets by pointer size. Run then loops: a native simulation call
 * fills the photon arrays, data2spc132_tac appends encoded bytes to a byte buffer, and each whole
 * chunk of that buffer is written to its own file. Seeds, generator state, T0, MT_ov and the fill
 * level spc_i carry over between iterations, so the calls must keep this order within one Run.
 */
using System;
using System.Linq;
using System.IO;
namespace Burbulator
{
    /// <summary>
    /// Delegate types for the native functions, bound to BurbulatorDll_x86 or BurbulatorDll_x64 by
    /// the size of a pointer; each has exactly the signature of the DllImport declarations.
    /// </summary>
    class BurbulatorDll
    {
        /// <summary>
        /// Arrays marked In are only marshalled into the call, while In/Out arrays are also copied
        /// back into the managed array afterwards. ref parameters let the native side update T0,
        /// Nmolecules and the two left counters, and Run feeds them back into the next call.
        /// </summary>
        public delegate uint smdif_ov3(int Nspecies, [System.Runtime.InteropServices.In()] double[] M, [System.Runtime.InteropServices.In()] double[] D,
            int Nchannels, [System.Runtime.InteropServices.In()] double[] q, [System.Runtime.InteropServices.In()] double[] q_bg,
            [System.Runtime.InteropServices.In()] double[] k_rad, [System.Runtime.InteropServices.In()] double[] k_nrad,
            double box_xy, double box_z, int focus_type, [System.Runtime.InteropServices.In()] double[] focus_param, double dt, uint N_ph_max,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref int Nmolecules,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] y,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] z, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] species,
            int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);


        /// <summary>
        /// Same as smdif_ov3 apart from two extra arrays: dq after q, and an In/Out rdq array just
        /// before rmt1seed.
        /// </summary>
        public delegate uint smdif_ov4(int Nspecies, [System.Runtime.InteropServices.In()] double[] M, [System.Runtime.InteropServices.In()] double[] D,
            int Nchannels, [System.Runtime.InteropServices.In()] double[] q, [System.Runtime.InteropServices.In()] double[] dq, [System.Runtime.InteropServices.In()] double[] q_bg,
            [System.Runtime.InteropServices.In()] double[] k_rad, [System.Runtime.InteropServices.In()] double[] k_nrad,
            double box_xy, double box_z, int focus_type, [System.Runtime.InteropServices.In()] double[] focus_param, double dt, uint N_ph_max,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref int Nmolecules,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] y,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] z, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] rdq, int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);

        /// <summary>
        /// F and lookup carry no In or Out attribute, so they use the default array marshalling.
        /// spc_data is In/Out because encoded bytes are added to it at offset spc_i. The bool is
        /// marshalled by default as a 4-byte Win32 BOOL. The callers pass the same rmt2state and
        /// rmt2left that the simulation call uses.
        /// </summary>
        public delegate int data2spc132_tac(int pulsed_exc, int N_channels, [System.Runtime.InteropServices.In()] uint[] data_T,
            [System.Runtime.InteropServices.In()] double[] data_t, [System.Runtime.InteropServices.In()] short[] data_N,
            [System.Runtime.InteropServices.In()] short[] data_species, [System.Runtime.InteropServices.In()] int[] data_molecule,
            uint N_photons, double tw, [System.Runtime.InteropServices.In()] ushort[] ch_conversion, int N_tac_channels, double tac_dt, double laser_period,
            double[] F, int[] lookup, [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] byte[] spc_data, ref uint MT_ov, ref uint spc_i, bool spcformat,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] uint[]  rmt2state, ref int rmt2left);

        /// <summary>
        /// Unlike the diffusion calls, this one tracks a single orientation through three ref
        /// doubles x, y and z rather than molecule arrays, and it takes no species, box or focus
        /// parameters.
        /// </summary>
        public delegate uint rotdiff(double D, double tau, double r0, double l1, double l2, double q, double dt, uint N_ph_max,
           [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref double x, ref double y, ref double z,
        int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);
    }

    /// <summary>
    /// Class containing all the externally linked unmanaged functions in the DLL
    /// </summary>
    class BurbulatorDll_x86
    {

        /// <summary>
        /// No CallingConvention is given, so the platform default applies, and the 32-bit export
        /// must use that convention. The name is resolved through the normal DLL search path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bsymlib.dll")]
        public static extern uint smdif_ov3(int Nspecies, [System.Runtime.InteropServices.In()] double[] M, [System.Runtime.InteropServices.In()] double[] D,
            int Nchannels, [System.Runtime.InteropServices.In()] double[] q, [System.Runtime.InteropServices.In()] double[] q_bg,
            [System.Runtime.InteropServices.In()] double[] k_rad, [System.Runtime.InteropServices.In()] double[] k_nrad,
            double box_xy, double box_z, int focus_type, [System.Runtime.InteropServices.In()] double[] focus_param, double dt, uint N_ph_max,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref int Nmolecules,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] y,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] z, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] species,
            int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);


        /// <summary>
        /// Declared with the same parameter order as the smdif_ov4 delegate, so that the method
        /// group conversion in RunOpenVDll compiles.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bsymlib.dll")]
        public static extern uint smdif_ov4(int Nspecies, [System.Runtime.InteropServices.In()] double[] M, [System.Runtime.InteropServices.In()] double[] D,
            int Nchannels, [System.Runtime.InteropServices.In()] double[] q, [System.Runtime.InteropServices.In()] double[] dq, [System.Runtime.InteropServices.In()] double[] q_bg,
            [System.Runtime.InteropServices.In()] double[] k_rad, [System.Runtime.InteropServices.In()] double[] k_nrad,
            double box_xy, double box_z, int focus_type, [System.Runtime.InteropServices.In()] double[] focus_param, double dt, uint N_ph_max,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref int Nmolecules,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] y,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] z, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] rdq, int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);

        /// <summary>
        /// Matches the data2spc132_tac delegate exactly, including the bool marshalling and the
        /// shared generator state.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bsymlib.dll")]
        public static extern int data2spc132_tac(int pulsed_exc, int N_channels, [System.Runtime.InteropServices.In()] uint[] data_T,
            [System.Runtime.InteropServices.In()] double[] data_t, [System.Runtime.InteropServices.In()] short[] data_N,
            [System.Runtime.InteropServices.In()] short[] data_species, [System.Runtime.InteropServices.In()] int[] data_molecule,
            uint N_photons, double tw, [System.Runtime.InteropServices.In()] ushort[] ch_conversion, int N_tac_channels, double tac_dt, double laser_period,
            double[] F, int[] lookup, [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] byte[] spc_data, ref uint MT_ov, ref uint spc_i, bool spcformat,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] uint[]  rmt2state, ref int rmt2left);

        /// <summary>
        /// Matches the rotdiff delegate. It is chosen by RunRotDll when the process is 32-bit.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bsymlib.dll")]
        public static extern uint rotdiff(double D, double tau, double r0, double l1, double l2, double q, double dt, uint N_ph_max,
           [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref double x, ref double y, ref double z,
        int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);
    }

    /// <summary>
    /// Mirrors BurbulatorDll_x86 but imports from bsymlib_x64.dll. Any signature change here has to
    /// be made in all three classes, or the delegate constructions stop compiling.
    /// </summary>
    class BurbulatorDll_x64
    {

        /// <summary>
        /// Bound by RunOpenVDll when IntPtr.Size is not 4.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bsymlib_x64.dll")]
        public static extern uint smdif_ov3(int Nspecies, [System.Runtime.InteropServices.In()] double[] M, [System.Runtime.InteropServices.In()] double[] D,
            int Nchannels, [System.Runtime.InteropServices.In()] double[] q, [System.Runtime.InteropServices.In()] double[] q_bg,
            [System.Runtime.InteropServices.In()] double[] k_rad, [System.Runtime.InteropServices.In()] double[] k_nrad,
            double box_xy, double box_z, int focus_type, [System.Runtime.InteropServices.In()] double[] focus_param, double dt, uint N_ph_max,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref int Nmolecules,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] y,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] z, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] species,
            int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);


        [System.Runtime.InteropServices.DllImport("bsymlib_x64.dll")]
        public static extern uint smdif_ov4(int Nspecies, [System.Runtime.InteropServices.In()] double[] M, [System.Runtime.InteropServices.In()] double[] D,
            int Nchannels, [System.Runtime.InteropServices.In()] double[] q, [System.Runtime.InteropServices.In()] double[] dq, [System.Runtime.InteropServices.In()] double[] q_bg,
            [System.Runtime.InteropServices.In()] double[] k_rad, [System.Runtime.InteropServices.In()] double[] k_nrad,
            double box_xy, double box_z, int focus_type, [System.Runtime.InteropServices.In()] double[] focus_param, double dt, uint N_ph_max,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref int Nmolecules,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] x, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] y,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] z, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] species,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] rdq, int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
            [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);

        /// <summary>
        /// Used by both runners in a 64-bit process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bsymlib_x64.dll")]
        public static extern int data2spc132_tac(int pulsed_exc, int N_channels, [System.Runtime.InteropServices.In()] uint[] data_T,
            [System.Runtime.InteropServices.In()] double[] data_t, [System.Runtime.InteropServices.In()] short[] data_N,
            [System.Runtime.InteropServices.In()] short[] data_species, [System.Runtime.InteropServices.In()] int[] data_molecule,
            uint N_photons, double tw, [System.Runtime.InteropServices.In()] ushort[] ch_conversion, int N_tac_channels, double tac_dt, double laser_period,
            double[] F, int[] lookup, 
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] byte[] spc_data, ref uint MT_ov, ref uint spc_i, bool spcformat,
            [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Out()] uint[]  rmt2state, ref int rmt2left);
       
        /// <summary>
        /// Bound by RunRotDll when IntPtr.Size is not 4.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bsymlib_x64.dll")]
        public static extern uint rotdiff(double D, double tau, double r0, double l1, double l2, double q, double dt, uint N_ph_max,
           [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] data_T, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] double[] data_t,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_N, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] short[] data_species,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] int[] data_molecule, ref uint T0, ref double x, ref double y, ref double z,
        int rmt1seed, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt1state, ref int rmt1left, int rmt2seed,
        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] uint[] rmt2state, ref int rmt2left);
    }

    /// <summary>
    /// Holds the diffusion-simulation parameters as public fields that the caller fills before
    /// calling Run. Run passes most of them to the native calls unchanged.
    /// </summary>
    public class RunOpenVDll
    {
        /// <summary>
        /// Passed as Nspecies. Run also reads M[0] through M[Nactive - 1], so M needs at least
        /// Nactive entries.
        /// </summary>
        public int Nactive;

        /// <summary>
        /// Each entry is rounded up with Math.Ceiling and summed to size the molecule arrays in
        /// Run.
        /// </summary>
        public double[] M;
        public double[] D;
        /// <summary>
        /// Sent as Nchannels to the simulation and as N_channels to the conversion.
        /// </summary>
        public int NChannels = 4;
        public double[] q;
        public double[] dq;
        public double[] q_bg;
        public double[] k_rad;
        public double[] k_nrad;
        public double box_xy;
        public double box_z;
        public int focus_type;
        public double[] focus_param;
        /// <summary>
        /// Used as dt by smdif_ov3 and also as the tw argument of data2spc132_tac.
        /// </summary>
        public double dt;

        /// <summary>
        /// Caps the photons requested per native call. It also sizes the photon arrays (twice this
        /// value) and the bytes written per full file (four times this value).
        /// </summary>
        public uint N_ph_max_perfile = 100;
        /// <summary>
        /// Total photon target. The loop in Run stops once the running count reaches it, and
        /// progress is measured against it.
        /// </summary>
        public uint N_ph_max = 100;

        /// <summary>
        /// These four values go to data2spc132_tac unchanged as N_tac_channels, tac_dt,
        /// laser_period and ch_conversion.
        /// </summary>
        public int NTACChannels = 4096;
        public double TACdt = 4.069e-3;
        public double LaserPeriod = 13.596;
        public ushort[] channel_table = { 8, 0, 9, 1, 10, 2 };


        /// <summary>
        /// One-element defaults, so that non-null arrays are passed as F and lookup unless the
        /// caller replaces them.
        /// </summary>
        public double[] F = new double[1];
        public int[] lookup = new int[1];
        /// <summary>
        /// Passed as pulsed_exc to data2spc132_tac.
        /// </summary>
        public int PulsedON;

        /// <summary>
        /// Formatted with the file index, so index 7 gives m007.spc and index 1000 gives m1000.spc.
        /// </summary>
        public string FileNameFormat = "m{0:000}.spc";
        /// <summary>
        /// Passed through as the spcformat flag of data2spc132_tac.
        /// </summary>
        public bool spcformat = true;

        /// <summary>
        /// Read once at the start of Run. Only the first native call receives these seeds.
        /// </summary>
        public MiscParameters.RNDSeeds rmtseeds;

        /// <summary>
        /// Assigned in the constructor to either the x86 or the x64 import.
        /// </summary>
        private BurbulatorDll.smdif_ov3 smdif_ov3;
        private BurbulatorDll.smdif_ov4 smdif_ov4;
        private BurbulatorDll.data2spc132_tac data2spc132_tac;

        public RunOpenVDll()
        {
            // IntPtr.Size is 4 in a 32-bit process, which selects bsymlib.dll. Any other size
            // selects bsymlib_x64.dll.
            if (IntPtr.Size == 4)
            {
                smdif_ov3 = new BurbulatorDll.smdif_ov3(BurbulatorDll_x86.smdif_ov3);
                smdif_ov4 = new BurbulatorDll.smdif_ov4(BurbulatorDll_x86.smdif_ov4);
                data2spc132_tac = new BurbulatorDll.data2spc132_tac(BurbulatorDll_x86.data2spc132_tac);
            }
            else
            {
                smdif_ov3 = new BurbulatorDll.smdif_ov3(BurbulatorDll_x64.smdif_ov3);
                smdif_ov4 = new BurbulatorDll.smdif_ov4(BurbulatorDll_x64.smdif_ov4);
                data2spc132_tac = new BurbulatorDll.data2spc132_tac(BurbulatorDll_x64.data2spc132_tac);
            }
        }
        /// <summary>
        /// Alternates simulation and encoding until N_ph_max photons are counted or cancellation is
        /// requested. It flushes full chunks to files after each round and writes the remainder to
        /// one last file. Progress is reported as an integer percentage through worker.
        /// </summary>
        public void Run(System.ComponentModel.BackgroundWorker worker)
        {
            // Twice the per-call request, so the arrays have room beyond the Math.Min cap passed
            // below.
            uint[] data_T = new uint[N_ph_max_perfile * 2];
            double[] data_t = new double[N_ph_max_perfile * 2];
            short[] data_N = new short[N_ph_max_perfile * 2];
            short[] data_species = new short[N_ph_max_perfile * 2];
            int[] data_molecule = new int[N_ph_max_perfile * 2];

            // Bytes written to each full output file. For example, N_ph_max_perfile = 100 gives
            // 400 bytes per file.
            int spc_bufsize = (int)N_ph_max_perfile * 4;
            // The buffer holds four file-sized chunks (1600 bytes in the example above). The while
            // loop below drains whole chunks after each conversion call.
            byte[] spcdata = new byte[spc_bufsize * 4];

            // T0 and N_molecules start at zero and are then updated by reference on every
            // simulation call, so the state continues across calls.
            uint T0 = 0;
            int N_molecules = 0;

            int Nstartmolecules = 0;

            // For example, with M = {2.3, 1.0} the sum is 3 + 1 = 4, and the arrays below get 4 *
            // 2 + 50 = 58 slots.
            for (int i = 0; i < Nactive; i++)
            {
                Nstartmolecules += (int)Math.Ceiling(M[i]);
            }

            // Doubled and padded beyond the initial count. These arrays are passed to the native
            // call, which updates N_molecules by reference.
            double[] x = new double[Nstartmolecules * 2 + 50];

            double[] y = new double[Nstartmolecules * 2 + 50];
            double[] z = new double[Nstartmolecules * 2 + 50];
            short[] species = new short[Nstartmolecules * 2 + 50];

            // Each generator keeps a 624-word state and a left counter, which persist across every
            // native call in this Run.
            uint[] rmt1state = new uint[624];
            uint[] rmt2state = new uint[624];
            int rmt1left = 0;
            int rmt2left = 0;

            // Nloop sums the photons returned by all calls and drives both loop termination and
            // progress.
            uint Ndetected = 0;
            uint Nloop = 0;

            // MT_ov is carried between conversion calls by reference, and spc_i is the number of
            // filled bytes in spcdata. spc_fi numbers the output files starting at 0.
            uint MT_ov = 0;
            uint spc_i = 0;
            int spc_fi = 0;

            int rmt1seed = rmtseeds.RND1Seed;
            int rmt2seed = rmtseeds.RND2Seed;

            // Reports 0 before the first native call, so the caller sees progress even before any
            // photons arrive.
            worker.ReportProgress(0);

            do
            {
                // Requests at most N_ph_max_perfile photons and never more than what is left. For
                // example, with N_ph_max = 250 and a per-call limit of 100, full returns give
                // requests of 100, 100 and 50.
                Ndetected = smdif_ov3(Nactive, M, D, this.NChannels, q, q_bg, k_rad, k_nrad, box_xy, box_z, focus_type, focus_param,
                    dt, Math.Min(N_ph_max_perfile, N_ph_max - Nloop), data_T, data_t, data_N, data_species, data_molecule, ref T0, ref N_molecules,
                    x, y, z, species, rmt1seed, rmt1state, ref rmt1left, rmt2seed, rmt2state, ref rmt2left) ;

                // The loop ends only on cancellation or when this sum reaches N_ph_max, so the
                // loop keeps going while calls return 0.
                Nloop += Ndetected;

                // Only the first iteration passes the configured seeds. Every later call gets -1,
                // while the state arrays and left counters carry over.
                rmt1seed = -1;
                rmt2seed = -1;
                
                // Encodes the Ndetected photons just produced and appends the bytes at spc_i. It
                // shares rmt2state and rmt2left with the simulation call, so the two draw from one
                // generator state.
                data2spc132_tac(PulsedON, NChannels, data_T, data_t, data_N, data_species, data_molecule, Ndetected, dt, channel_table,
                    NTACChannels, TACdt, LaserPeriod, F, lookup, spcdata, ref MT_ov, ref spc_i, spcformat, rmt2state, ref rmt2left)  ;
                //  while it is possible to fill another SPC file
                while (spc_i >= spc_bufsize)
                {
                    //write the buffer to a file
                    FileStream outFile = new FileStream(string.Format(FileNameFormat, spc_fi), FileMode.Create);

                    // FileMode.Create overwrites any existing file of the same name. For example,
                    // with spc_i = 950 and a 400-byte chunk, this loop writes two files and leaves
                    // 150 bytes.
                    outFile.Write(spcdata, 0, spc_bufsize);
                    outFile.Close();

                    //arrange the rest, that isn't written
                    for (int i = spc_bufsize; i < spc_i; i++)
                    {
                        // Copying forward is correct here even though source and target overlap,
                        // because each source index is spc_bufsize above its target.
                        spcdata[i - spc_bufsize] = spcdata[i];
                    }
                    // Continuing the example, spc_i drops from 950 to 550 and then to 150, which
                    // ends the while loop.
                    spc_i -= (uint)spc_bufsize;
                    spc_fi++;
                }

                // For example, Nloop = 150 of N_ph_max = 250 reports 60.
                worker.ReportProgress((int) (100.0 * Nloop/N_ph_max ));

            } while (!worker.CancellationPending && Nloop < N_ph_max);

            //the last file writing    
            FileStream outFile2 = new FileStream(string.Format(FileNameFormat, spc_fi), FileMode.Create);
            // Writes whatever is left after the loop ends, including after cancellation. If spc_i
            // is 0, this creates a file with no bytes under the next index.
            outFile2.Write(spcdata, 0, (int)spc_i);
            outFile2.Close();

        }
    }

    /// <summary>
    /// Runs the rotation simulation and writes its photons through the same chunked file output as
    /// RunOpenVDll, without species or molecule arrays.
    /// </summary>
    public class RunRotDll
    {
        public double D; //coefficient of rotational diffusion
        public double tau; //slowing coefficient for timescale of reorientation
        public double r0; //fundamental anisotropy
        public double l1;
        public double l2;

        public double q; //Quantum yield

        public double dt; //time step
        

        /// <summary>
        /// Same roles as in RunOpenVDll: the per-call request cap and chunk sizing, and the total
        /// photon target.
        /// </summary>
        public uint N_ph_max_perfile = 100;
        public uint N_ph_max = 100;

        public int NTACChannels = 4096; //number of tac channels in pie file
        public double TACdt = 4.069e-3; //TAC resolution of pie in ns
        public double LaserPeriod = 13.596; //laser peroid 

        /// <summary>
        /// Passed unchanged as ch_conversion to data2spc132_tac.
        /// </summary>
        public ushort[] channel_table = { 8, 0, 9, 1, 10, 2 };

        /// <summary>
        /// Formatted with the file index exactly as in RunOpenVDll.
        /// </summary>
        public string FileNameFormat = "m{0:000}.spc"; 
        public bool spcformat = true;

        /// <summary>
        /// Supplies the seeds for the first rotdiff call only.
        /// </summary>
        public MiscParameters.RNDSeeds rmtseeds;

        private BurbulatorDll.rotdiff rotdiff;
        private BurbulatorDll.data2spc132_tac data2spc132_tac;

        public RunRotDll()
        {
            // Binds to bsymlib.dll in a 32-bit process and to bsymlib_x64.dll otherwise.
            if (IntPtr.Size == 4)
            {
                rotdiff = new BurbulatorDll.rotdiff(BurbulatorDll_x86.rotdiff);
                data2spc132_tac = new BurbulatorDll.data2spc132_tac(BurbulatorDll_x86.data2spc132_tac);
            }
            else
            {
                rotdiff = new BurbulatorDll.rotdiff(BurbulatorDll_x64.rotdiff);
                data2spc132_tac = new BurbulatorDll.data2spc132_tac(BurbulatorDll_x64.data2spc132_tac);
            }
        }
        /// <summary>
        /// Same loop as RunOpenVDll.Run, but each call simulates one orientation kept in x_pol,
        /// y_pol and z_pol. The conversion uses fixed arguments instead of fields.
        /// </summary>
        public void Run(System.ComponentModel.BackgroundWorker worker)
        {
            //outputs of data
            uint[] data_T = new uint[N_ph_max_perfile * 2];
            // Sized at twice the per-call request, matching the other runner.
            double[] data_t = new double[N_ph_max_perfile * 2];
            short[] data_N = new short[N_ph_max_perfile * 2];
            short[] data_species = new short[N_ph_max_perfile * 2];  
            int[] data_molecule = new int[N_ph_max_perfile * 2]; 

            // A full file holds N_ph_max_perfile * 4 bytes, and the buffer holds four such chunks.
            int spc_bufsize = (int)N_ph_max_perfile * 4;
            byte[] spcdata = new byte[spc_bufsize * 4];

            uint T0 = 0;
            // The orientation starts at 0, 0, 0 and is updated by reference on each rotdiff call,
            // so it continues from one call to the next.
            double x_pol = 0;
            double y_pol = 0;
            double z_pol = 0;

            // Generator state and left counters persist across all calls in this Run.
            uint[] rmt1state = new uint[624];
            uint[] rmt2state = new uint[624];
            int rmt1left = 0;
            int rmt2left = 0;
            
            uint Ndetected = 0;
            uint Nloop = 0;

            // MT_ov and spc_i persist across conversion calls, and spc_fi counts the files written
            // so far.
            uint MT_ov = 0;
            uint spc_i = 0;
            int spc_fi = 0;

            // Seeds are read once here and replaced by -1 after the first iteration.
            int rmt1seed = rmtseeds.RND1Seed;
            int rmt2seed = rmtseeds.RND2Seed;

            worker.ReportProgress(0);

            do
            {
                // The request is capped at the smaller of the per-file limit and the remaining
                // target. For example, a 100 limit with 30 photons left requests 30.
                Ndetected = rotdiff(D, tau, r0, l1, l2, q, dt, Math.Min(N_ph_max_perfile, N_ph_max - Nloop), data_T, data_t, data_N, data_species,
                    data_molecule, ref T0, ref x_pol, ref y_pol, ref z_pol, rmt1seed, rmt1state, ref rmt1left, rmt2seed, rmt2state, ref rmt2left);

                // Termination and progress both depend on this running sum reaching N_ph_max.
                Nloop += Ndetected;

                // Later rotdiff calls receive -1, while the generator state arrays carry over.
                rmt1seed = -1;
                rmt2seed = -1;

                // pulsed_exc is fixed at 0 and N_channels at 2, and F and lookup are passed as
                // null. As in the other runner, dt is passed as tw and the second generator state
                // is shared.
                data2spc132_tac(0, 2, data_T, data_t, data_N, data_species, data_molecule, Ndetected, dt, channel_table,
                    NTACChannels, TACdt, LaserPeriod, null, null, spcdata, ref MT_ov, ref spc_i, spcformat, rmt2state, ref rmt2left);
                //  while it is possible to fill another SPC file
                while (spc_i >= spc_bufsize)
                {
                    //write the buffer to a file
                    FileStream outFile = new FileStream(string.Format(FileNameFormat, spc_fi), FileMode.Create);

                    // Each full chunk goes to its own file, overwriting any existing file with the
                    // same formatted name.
                    outFile.Write(spcdata, 0, spc_bufsize);
                    outFile.Close();

                    //arrange the rest, that isn't written
                    for (int i = spc_bufsize; i < spc_i; i++)
                    {
                        // A forward copy is correct for this overlap because each source lies
                        // spc_bufsize bytes ahead of its target.
                        spcdata[i - spc_bufsize] = spcdata[i];
                    }
                    // Moves the leftover bytes down and advances the file index, until less than
                    // one chunk remains.
                    spc_i -= (uint)spc_bufsize;
                    spc_fi++;
                }

                // Integer percentage of N_ph_max reached so far. For example, 50 of 200 reports
                // 25.
                worker.ReportProgress((int)(100.0 * Nloop / N_ph_max));

            } while (!worker.CancellationPending && Nloop < N_ph_max);

            //the last file writing    
            FileStream outFile2 = new FileStream(string.Format(FileNameFormat, spc_fi), FileMode.Create);
            // Always writes the remaining spc_i bytes after the loop, whether it ended by
            // cancellation or by reaching N_ph_max.
            outFile2.Write(spcdata, 0, (int)spc_i);
            outFile2.Close();
        }
    }
}
