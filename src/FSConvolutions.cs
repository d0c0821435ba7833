using System;
using System.Collections.Generic;

namespace Burbulator
{
    /// <summary>
    /// Decay computations on a TAC histogram of TACOptions.NChannels bins; all arrays passed in
    /// must hold at least that many elements.
    /// </summary>
    public class FSConvolutions
    {
        #region Variables and Parameters

        private const int _channelSplit = 1;

        public MiscParameters.TACOptions TACOptions { get; set; }
        #endregion


        #region Methods
        /// <summary>
        /// Trapezoid running integral of p: F[i] = F[i-1] + (p[i] + p[i+1]) / 2, with the last bin
        /// counted twice by itself. For p = {2, 4, 6}: F = {3, 8, 14}.
        /// </summary>
        private void build_F(double[] F, double[] p)
        {
            // prima riga, a parte di F
            F[0] = p[0] / 2.0;
            int i;
            int j;
            for (j = _channelSplit; j < 0; j++)
            {
                F[0] += p[j];
            }
            F[0] += p[1] / 2.0;
            for (i = 1; i < TACOptions.NChannels - 1; i++)
            {
                F[i] = F[i - 1] + p[i] / 2.0;
                for (j = _channelSplit; j < 0; j++)
                {
                    F[i] += p[i + j];
                }
                F[i] += p[i + 1] / 2.0;
            }

            i = TACOptions.NChannels - 1;
            F[i] = F[i - 1] + p[i] / 2.0;
            for (j = _channelSplit; j < 0; j++)
            {
                F[i] += p[i + j];
            }
            F[i] += p[i] / 2.0;
        }

        /// <summary>
        /// normalize the pattern F, so that no sampling is lost
        /// </summary>
        /// <param name="F"></param>
        /// <param name="norm"></param>
        private void norm_F(double[] F, double norm)
        {
            // After this the last element equals norm; F[NChannels-1] must not be zero or every
            // value becomes NaN or infinity.
            for (int i = 0; i < TACOptions.NChannels; i++)
            {
                F[i] *= norm / F[TACOptions.NChannels - 1];
            }
        }

        /// <summary>
        /// craft the lookup table for normalization (start calculations 
        /// only after the peak)
        /// </summary>
        /// <param name="lookup"></param>
        /// <param name="F"></param>
        private void build_norm_ref(int[] lookup, double[] F)
        {
            // For each quantile j/NChannels, stores the bin just before the first point where the
            // normalized F passes it; F must be non-decreasing. For N = 4 and F = {0.1, 0.3, 0.7,
            // 1}: lookup = {0, 0, 1, 2}.
            int i = 0;
            lookup[0] = 0;   // MAT utilizza qui 1 
            for (int j = 1; j < TACOptions.NChannels; j++)
            {
                // MAT utilizza qui 1 fisso
                while (F[i] / F[TACOptions.NChannels - 1] <= (double)j / TACOptions.NChannels && i < TACOptions.NChannels - 1)
                {
                    i++;
                }
                // MAT calcola qui min(...)
                lookup[j] = Math.Max(i - 1, 0);
            }
        }

        /// <summary>
        /// Sum of the elements in the pattern
        /// </summary>
        /// <param name="pattern"></param>
        public double SumPattern(double[] pattern)
        {
            double sum = 0.0;
            for (int i = 0; i < pattern.Length; i++) sum += pattern[i];
            return sum;
        }

        /// <summary>
        /// Normalize the pattern
        /// </summary>
        /// <param name="irf"></param>
        public void NormPattern(ref double[] irf)
        {
            // Scales in place to unit sum; the caller's array is changed, and an all-zero pattern
            // turns into NaN.
            double summa = 0.0;
            for (int i = 0; i < irf.Length; i++)
            {
                summa += irf[i];
            }
            for (int i = 0; i < irf.Length; i++)
            {
                irf[i] /= summa;
            }
        }

        /// <summary>
        /// Commodity to shift the irf array, with possible discontinuity and more precise than just one bin.
        /// </summary>
        /// <param name="timeshift"></param>
        /// <param name="irf"></param>
        /// <param name="irf_shifted"></param>
        public void ShiftIrf(double timeshift, double[] irf, ref double[] irf_shifted)
        {
            // Floor keeps the fraction in [0, 1) for negative shifts too. For 2.3: shifted[i] =
            // 0.7*irf[i+2] + 0.3*irf[i+3] and the last three bins are zeroed; for -1.5 the first
            // two bins are zeroed.
            int exactshift = (int)Math.Floor(timeshift);
            double fraction = timeshift - exactshift;
            int delbefore = 0;
            int delafter = 0;
            int i;
            if (exactshift < 0)
            {
                delbefore = -exactshift;
            }
            if ((exactshift + 1) > 0)
            {
                delafter = exactshift + 1;
            }
            int length = irf.Length;

            for (i = 0; i < delbefore; i++)
            {
                irf_shifted[i] = 0.0;
            }

            for (i = delbefore; i < length - delafter; i++)
            {
                irf_shifted[i] = irf[i + exactshift] * (1 - fraction) + irf[i + exactshift + 1] * fraction;
            }

            for (i = length - delafter; i < length; i++)
            {
                irf_shifted[i] = 0.0;
            }
        }

        public void FastConv(double[] p, double[] irf, ref double[] p_conv, ref double[] F, ref double q, ref int[] lookup)
        {
            int i;

            // Laser period in bins, rounded to nearest with exact halves going down: period 12.5
            // and dt 0.05 give 250.
            int nlaser = (int)Math.Ceiling((TACOptions.LaserPeriod / TACOptions.TACdt) - 0.5);
            int k;
            int limit;
            double fronte;
            double app_laser;
            double app_dark;

            const int _datashift = 1;

            // this assumes equally spaced TAC channels
            double dtOverTwo = TACOptions.TACdt * 0.5;

            // p holds (amplitude, lifetime) pairs, so its length gives the number of exponential
            // terms.
            int np = p.Length / 2;


            k = _datashift;
            limit = Math.Min(TACOptions.NChannels - _channelSplit, nlaser + k);

            for (int j = 0; j < np; j++)
            {

                // was exp(-TACdt/tau_j) in matlab
                app_laser = Math.Exp(-TACOptions.TACdt / p[j * 2 + 1]);

                // differently from matlab, the prefactor is now included in the laser error calc.
                app_dark = 1.0 / (1 - Math.Exp(-TACOptions.LaserPeriod / p[j * 2 + 1]));

                fronte = 0.0;


                for (i = 1; i <= limit; i++)
                {
                    // Recursive trapezoid convolution with a single exponential: the running value
                    // decays one bin and picks up half of the previous and current IRF samples, so
                    // each bin costs O(1) per term.
                    fronte = (fronte + dtOverTwo * irf[i - _channelSplit]) * app_laser + dtOverTwo * irf[i];

                    // add to convolution
                    p_conv[i] += fronte * p[j * 2];
                }

                // extrapolates the fronte to the "_ - k", wo convolution, sort of "switching off the conv. now" method...
                fronte *= Math.Exp(-((nlaser - limit + k) * TACOptions.TACdt) / p[j * 2 + 1]);

                // from k to nc-1, only convolute with the dark decay
                for (i = k; i <= limit; i++) // k is the datashift
                {
                    fronte *= app_laser;
                    p_conv[i] += fronte * p[j * 2] * app_dark;
                }
            }

            // reconstructs the overall decay curve F(i), the total integral q,
            // the normalized function and the lookup table
            build_F(F, p_conv);
            q = F[TACOptions.NChannels - 1];
            for (i = 0; i < TACOptions.NChannels; i++)
            {
                F[i] /= q;
            }
            build_norm_ref(lookup, F);
        }


        /// <summary>
        /// without convolution array
        /// </summary>
        /// <param name="p"></param>
        /// <param name="irf"></param>
        /// <param name="F"></param>
        /// <param name="q"></param>
        /// <param name="lookup"></param>
        public void FastConv(double[] p, double[] irf, ref double[] F, ref double q, ref int[] lookup)
        {
            // A fresh zeroed array, needed because the overload adds into it rather than
            // assigning.
            double[] p_conv = new double[TACOptions.NChannels];

            FastConv(p, irf, ref p_conv, ref F, ref q, ref lookup);
        }


        /// <summary>
        /// Performs either the full convolution, or the re-convoluted decay function
        /// </summary>
        /// <param name="convolute"></param>
        /// <param name="p"></param>
        /// <param name="irf"></param>
        /// <param name="F"></param>
        /// <param name="q">Total areoa under the decay</param>
        /// <param name="lookup"></param>
        public void SlowConv(bool convolute, double[] p, double[] irf, ref double[] F, ref double q, ref int[] lookup)
        {
            // the resulting convolution
            double[] p_conv = new double[TACOptions.NChannels];

            int i;
            int j;

            if (convolute)
            {
                // actually does the full convolution integral of p and irf
                // MAT j = 0:_nc-1,    j= -~_nc+1:~_nc-1
                // MAT i = j:_nc-1, 
                for (i = 0; i < TACOptions.NChannels; i++)
                {
                    // Half weights at both ends make this a trapezoid sum of irf[j] * p[i - j].
                    p_conv[i] = 0.5 * irf[0] * p[i];
                    for (j = 1; j < i; j++)
                    {
                        p_conv[i] += irf[j] * p[i - j];
                    }
                    p_conv[i] += 0.5 * irf[i] * p[0];
                }
            }
            else
            {
                for (i = 0; i < TACOptions.NChannels; i++)
                {
                    p_conv[i] = p[i];
                }
            }


            // reconstructs the overall decay curve F(i), the total integral q,
            // the normalized function and the lookup table
            build_F(F, p_conv);
            q = F[TACOptions.NChannels - 1];
            for (i = 0; i < TACOptions.NChannels; i++)
            {
                F[i] /= q;
            }
            build_norm_ref(lookup, F);
        }

        /// <summary>
        /// This constructs the parameter set from given tau and rho
        /// </summary>
        /// <param name="tau"></param>
        /// <param name="rho"></param>
        /// <param name="aniso"></param>
        /// <param name="vv"></param>
        /// <param name="vh"></param>
        public void TauRho2PS(double tau, double rho, MiscParameters.Anisotropy aniso, ref double[] vv, ref double[] vh)
        {
            // Combined rate of lifetime and rotation: tau 4 and rho 1 give 0.8.
            double invgamma = 1 / (1 / tau + 1 / rho);

            // Two (amplitude, lifetime) pairs in the layout FastConv reads: the plain lifetime
            // with amplitude 1, and the anisotropic term with invgamma. The perpendicular pair is
            // scaled by GFactor.
            vv = new double[4] { 1.0, tau, aniso.r0 * (2 - 3 * aniso.l1), invgamma };
            vh = new double[4] { aniso.GFactor, tau, aniso.r0 * (3 * aniso.l2 - 1) * aniso.GFactor, invgamma };
        }


        /// <summary>
        /// Scatter follows the IRF shape and dark counts are flat, both only over bins 1 to limit;
        /// all other bins are zero.
        /// </summary>
        public void ScatterDark2PS(double q_scatter, double q_dark, double[] irf_vv, double[] irf_vh, MiscParameters.Anisotropy aniso, ref double[] vv, ref double[] vh)
        {
            int nlaser = (int)Math.Ceiling((TACOptions.LaserPeriod / TACOptions.TACdt) - 0.5);
            int j = 1;
            int limit;
            int c;

            limit = Math.Min(TACOptions.NChannels - 1, nlaser + j);

            // force the integrated irf to be 1 count, on copies: the caller convolves with its own
            irf_vv = (double[])irf_vv.Clone();
            irf_vh = (double[])irf_vh.Clone();
            NormPattern(ref irf_vv);
            NormPattern(ref irf_vh);

            // correct IRF to match the integrated total fluorescence
            for (c = j; c <= limit; c++)
            {
                irf_vv[c] *= q_scatter;
                irf_vh[c] *= q_scatter;
            }

            // Dark counts split evenly between the two polarizations and over limit - j bins:
            // q_dark 10 with limit 251 gives 0.02 per bin. If limit equals j this divides by zero.
            double dark_ct = q_dark / 2 / (limit - j);

            for (c = 0; c < j; c++)
            {
                vv[c] = 0.0;
                vh[c] = 0.0;
            }
            for (; c <= limit; c++)
            {
                vv[c] = dark_ct + irf_vv[c] * aniso.ParallelScatterFraction;
                vh[c] = dark_ct + irf_vh[c] * (1 - aniso.ParallelScatterFraction);
            }
            for (; c < TACOptions.NChannels; c++)
            {
                vv[c] = 0.0;
                vh[c] = 0.0;
            }
        }

        /// <summary>
        /// This constructs the two PS (at different polarization) from physical parameters
        /// for a scattering and a dark component
        /// </summary>
        /// <param name="q_scatter"></param>
        /// <param name="q_dark"></param>
        /// <param name="irf_vv"></param>
        /// <param name="irf_vh"></param>
        /// <param name="bg_vv"></param>
        /// <param name="bg_vh"></param>
        /// <param name="aniso"></param>
        /// <param name="vv"></param>
        /// <param name="vh"></param>
        public void ScatterDark2PS(double q_scatter, double q_dark, double[] irf_vv, double[] irf_vh, double[] bg_vv, double[] bg_vh, MiscParameters.Anisotropy aniso, ref double[] vv, ref double[] vh)
        {
            int nlaser = (int)Math.Ceiling((TACOptions.LaserPeriod / TACOptions.TACdt) - 0.5);
            int j = 1;
            int limit;
            int ch;
            double perptobg_v;

            limit = Math.Min(TACOptions.NChannels - 1, nlaser + j);

            // force the integrated irf to be 1 count, on copies: the caller convolves with its own
            irf_vv = (double[])irf_vv.Clone();
            irf_vh = (double[])irf_vh.Clone();
            NormPattern(ref irf_vv);
            NormPattern(ref irf_vh);

            // correct IRF to match the integrated total fluorescence
            for (ch = j; ch <= limit; ch++)
            {
                irf_vv[ch] *= q_scatter;
                irf_vh[ch] *= q_scatter;
            }

            // determine perpendicular to bg fraction. We assume bg_vv and bg_vh have the same unity
            perptobg_v = SumPattern(bg_vv) / (SumPattern(bg_vv) + SumPattern(bg_vh));

            // this is the normal procedure for IRF but uses copies of the background patterns...
            bg_vv = (double[])bg_vv.Clone();
            bg_vh = (double[])bg_vh.Clone();
            NormPattern(ref bg_vv);
            NormPattern(ref bg_vh);
            for (ch = j; ch <= limit; ch++)
            {
                bg_vv[ch] *= q_dark;
                bg_vh[ch] *= q_dark;
            }


            for (ch = 0; ch < j; ch++)
            {
                vv[ch] = 0.0;
                vh[ch] = 0.0;
            }
            for (; ch <= limit; ch++)
            {
                vv[ch] = bg_vv[ch] * perptobg_v + irf_vv[ch] * aniso.ParallelScatterFraction;
                vh[ch] = bg_vh[ch] * (1 - perptobg_v) + irf_vh[ch] * (1 - aniso.ParallelScatterFraction);
            }
            for (; ch < TACOptions.NChannels; ch++)
            {
                vv[ch] = 0.0;
                vh[ch] = 0.0;
            }
        }


        /// <summary>
        /// Performs the convolution and/or the calculation of the average decay, from physical PS
        /// </summary>
        /// <param name="convolute"></param>
        /// <param name="vv"></param>
        /// <param name="vh"></param>
        /// <param name="irf_vv"></param>
        /// <param name="irf_vh"></param>
        /// <param name="F"></param>
        /// <param name="lookup"></param>
        public void VvVh2F(bool convolute, double[] vv, double[] vh, double[] irf_vv, double[] irf_vh, ref double[] F, ref int[] lookup, int vvshift, ref double q_vv)
        {
            // averaged decay for reconvolution
            double[] Favg = new double[TACOptions.NChannels];
            double q_vh;
            int[] _lookup = new int[TACOptions.NChannels];

            // integrated number of counts in the decay curves
            q_vv = 0.0;
            q_vh = 0.0;


            NormPattern(ref irf_vv);
            NormPattern(ref irf_vh);



            // A four-element set is read as two exponentials and goes through the fast recursion;
            // any other length is treated as a sampled curve.
            if (vv.Length == 4)
            {
                FastConv(vv, irf_vv, ref Favg, ref q_vv, ref _lookup);
            }
            else
            {
                SlowConv(convolute, vv, irf_vv, ref Favg, ref q_vv, ref _lookup);
            }
            // F and lookup hold the parallel result from vvshift and the perpendicular one right
            // after it, so both need at least vvshift + 2*NChannels elements.
            Favg.CopyTo(F, vvshift);
            _lookup.CopyTo(lookup, vvshift);

            if (vh.Length == 4)
            {
                FastConv(vh, irf_vh, ref Favg, ref q_vh, ref _lookup);
            }
            else
            {
                SlowConv(convolute, vh, irf_vh, ref Favg, ref q_vh, ref _lookup);
            }
            Favg.CopyTo(F, vvshift + TACOptions.NChannels);
            _lookup.CopyTo(lookup, vvshift + TACOptions.NChannels);

            // Turns q_vv from a total into the parallel share of all counts, for example 60 and 40
            // give 0.6.
            q_vv = q_vv / (q_vv + q_vh);
        }

        #endregion
    }
}
