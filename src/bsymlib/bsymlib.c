/*
 * bsymlib: Burbulator's simulation library, called through DllImport from BurbulatorDll.cs.
 *
 * smdif_ov3       molecules diffusing through a confocal focus, switching species and emitting
 *                 photons into the detection channels
 * rotdiff         one molecule turning under vertically polarised continuous excitation
 * data2spc132_tac photons to SPC-130/132 FIFO or PicoQuant T3 records
 *
 * Lengths are in the unit of w0 and z0, time in the unit of dt; D is in length^2/time, and q,
 * q_bg, k_rad and k_nrad are per unit time. Random numbers come from two MT19937 generators whose
 * state (624 words, and the count of words left before the next regeneration) lives in the
 * caller's arrays, so a run goes on exactly where the last call stopped. rmt1 drives places,
 * moves, entries and state changes; rmt2 photon counts, photon times and microtimes.
 */
#include <math.h>
#include <stdlib.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#else
#define EXPORT __attribute__((visibility("default")))
#endif

#define MT_N 624
#define MT_M 397
#define PI 3.14159265358979323846

typedef struct
{
    unsigned int *mt;
    int *left;
} rng;

static void rng_seed(rng g, unsigned int seed)
{
    int i;
    g.mt[0] = seed;
    for (i = 1; i < MT_N; i++)
        g.mt[i] = 1812433253U * (g.mt[i - 1] ^ (g.mt[i - 1] >> 30)) + (unsigned int)i;
    *g.left = 0;
}

static unsigned int rng_u32(rng g)
{
    unsigned int y;
    if (*g.left <= 0)
    {
        int i;
        for (i = 0; i < MT_N; i++)
        {
            y = (g.mt[i] & 0x80000000U) | (g.mt[(i + 1) % MT_N] & 0x7fffffffU);
            g.mt[i] = g.mt[(i + MT_M) % MT_N] ^ (y >> 1) ^ ((y & 1U) ? 0x9908b0dfU : 0U);
        }
        *g.left = MT_N;
    }
    y = g.mt[MT_N - (*g.left)--];
    y ^= y >> 11;
    y ^= (y << 7) & 0x9d2c5680U;
    y ^= (y << 15) & 0xefc60000U;
    return y ^ (y >> 18);
}

/* uniform in [0, 1) with 53 bits */
static double uniform(rng g)
{
    unsigned int a = rng_u32(g) >> 5, b = rng_u32(g) >> 6;
    return (a * 67108864.0 + b) / 9007199254740992.0;
}

/* normal numbers, two at a time (Box-Muller); the second waits in spare for the next call */
typedef struct
{
    rng g;
    int has_spare;
    double spare;
} gauss;

static double normal(gauss *n)
{
    double r, phi;
    if (n->has_spare)
    {
        n->has_spare = 0;
        return n->spare;
    }
    r = sqrt(-2.0 * log((rng_u32(n->g) + 1.0) / 4294967296.0));
    phi = 2.0 * PI * rng_u32(n->g) / 4294967296.0;
    n->spare = r * sin(phi);
    n->has_spare = 1;
    return r * cos(phi);
}

static unsigned int poisson(rng g, double lambda)
{
    if (lambda <= 0.0)
        return 0;
    if (lambda < 30.0)
    {
        /* inversion; exp(-lambda) >= 1 - lambda, so u <= 1 - lambda means none */
        double u = uniform(g), p, sum;
        unsigned int k = 0;
        if (u <= 1.0 - lambda)
            return 0;
        p = exp(-lambda);
        sum = p;
        while (u > sum && p > 0.0)
        {
            k++;
            p *= lambda / k;
            sum += p;
        }
        return k;
    }
    else
    {
        /* transformed rejection (Hoermann's PTRS) */
        double slam = sqrt(lambda), loglam = log(lambda);
        double b = 0.931 + 2.53 * slam, a = -0.059 + 0.02483 * b;
        double invalpha = 1.1239 + 1.1328 / (b - 3.4), vr = 0.9277 - 3.6224 / (b - 2);
        for (;;)
        {
            double u = uniform(g) - 0.5, v = uniform(g), us = 0.5 - fabs(u);
            double k = floor((2 * a / us + b) * u + lambda + 0.43);
            if (us >= 0.07 && v <= vr)
                return (unsigned int)k;
            if (k < 0 || (us < 0.013 && v > us))
                continue;
            if (log(v) + log(invalpha) - log(a / (us * us) + b) <= -lambda + k * loglam - lgamma(k + 1))
                return (unsigned int)k;
        }
    }
}

/* The excitation/detection profile, 1 at its peak; p = focus_param. */
static double profile(int type, const double *p, double x, double y, double z)
{
    double r2 = x * x + y * y, w0 = p[0], z0 = p[1];
    switch (type)
    {
    case 1: /* 3D Gaussian excitation times a Gaussian collection efficiency of the same widths */
        return exp(-4.0 * r2 / (w0 * w0) - 4.0 * z * z / (z0 * z0));
    case 2: /* rectangular */
        return (fabs(x) <= w0 && fabs(y) <= w0 && fabs(z) <= z0) ? 1.0 : 0.0;
    case 3: /* cylindrical */
        return (r2 <= w0 * w0 && fabs(z) <= z0) ? 1.0 : 0.0;
    case 4: /* Gaussian-Lorentzian excitation, pinhole collection widening with p[3] */
    case 5: /* Gaussian-Lorentzian excitation, cylindrical pinhole of radius p[4], half height p[5] */
    {
        double wz2 = w0 * w0 * (1.0 + z * z / (z0 * z0));
        double ex = w0 * w0 / wz2 * exp(-2.0 * r2 / wz2);
        double rho = sqrt(r2), edge = p[4] + fabs(z) * p[3];
        if (type == 5)
            return (rho <= p[4] && fabs(z) <= p[5]) ? ex : 0.0;
        if (rho <= edge)
            return ex;
        return ex * exp(-2.0 * (rho - edge) * (rho - edge) / (p[2] * p[2]));
    }
    default:
    {
        /* 0: 3D Gaussian; 6: the same, the flow moves the molecules; 7 "Trace": nothing in the
           program names its optics, so it uses the 3D Gaussian too. Below exp(-40) counts as 0. */
        double e = -2.0 * r2 / (w0 * w0) - 2.0 * z * z / (z0 * z0);
        return e < -40.0 ? 0.0 : exp(e);
    }
    }
}

static int inside(double x, double y, double z, double a, double c)
{
    return (x * x + y * y) / (a * a) + z * z / (c * c) <= 1.0;
}

/* surface area of the spheroid with semi-axes a, a, c */
static double spheroid_area(double a, double c)
{
    double e;
    if (fabs(a - c) <= 1e-9 * a)
        return 4.0 * PI * a * a;
    if (c > a)
    {
        e = sqrt(1.0 - a * a / (c * c));
        return 2.0 * PI * a * a * (1.0 + c / (a * e) * asin(e));
    }
    e = sqrt(1.0 - c * c / (a * a));
    return 2.0 * PI * a * a * (1.0 + (1.0 - e * e) / e * atanh(e));
}

/* Sorts the photons first..n-1 of one step by their time in the step. */
static void sort_step(unsigned int first, unsigned int n, double *data_t, short *data_N,
                      short *data_species, int *data_molecule)
{
    unsigned int i, j;
    for (i = first + 1; i < n; i++)
    {
        double t = data_t[i];
        short ch = data_N[i], sp = data_species[i];
        int mol = data_molecule[i];
        for (j = i; j > first && data_t[j - 1] > t; j--)
        {
            data_t[j] = data_t[j - 1];
            data_N[j] = data_N[j - 1];
            data_species[j] = data_species[j - 1];
            data_molecule[j] = data_molecule[j - 1];
        }
        data_t[j] = t;
        data_N[j] = ch;
        data_species[j] = sp;
        data_molecule[j] = mol;
    }
}

/*
 * Molecules of Nspecies species in the ellipsoid with semi-axes box_xy, box_xy, box_z. The slots
 * 0..Nmolecules-1 of x, y, z and species hold the molecules; a slot whose species is -1 is free,
 * so a molecule keeps its number (its slot) while it stays. The arrays hold 2*sum(ceil(M)) + 50
 * slots. Runs whole steps until at least N_ph_max photons are stored (at most 2*N_ph_max) and
 * returns how many it stored; data_T is the step number counted from the run's start.
 */
EXPORT unsigned int smdif_ov3(int Nspecies, const double *M, const double *D,
                              int Nchannels, const double *q, const double *q_bg,
                              const double *k_rad, const double *k_nrad,
                              double box_xy, double box_z, int focus_type, const double *focus_param, double dt,
                              unsigned int N_ph_max, unsigned int *data_T, double *data_t, short *data_N,
                              short *data_species, int *data_molecule, unsigned int *T0, int *Nmolecules,
                              double *x, double *y, double *z, short *species,
                              int rmt1seed, unsigned int *rmt1state, int *rmt1left, int rmt2seed,
                              unsigned int *rmt2state, int *rmt2left)
{
    rng g1, g2;
    gauss n1;
    int i, k, c, capacity = 50, nfree = 0, *freeslots;
    unsigned int n = 0, max_stored = 2 * N_ph_max;
    double a = box_xy, cz = box_z, volume = 4.0 / 3.0 * PI * a * a * cz, area = spheroid_area(a, cz);
    double flow = focus_type == 6 ? focus_param[2] * dt : 0.0, qtotal = 0.0;
    double *qsum = malloc(sizeof(double) * (Nspecies + 1));
    int *changes = malloc(sizeof(int) * (Nspecies + 1));

    g1.mt = rmt1state;
    g1.left = rmt1left;
    g2.mt = rmt2state;
    g2.left = rmt2left;
    n1.g = g1;
    n1.has_spare = 0;

    for (i = 0; i < Nspecies; i++)
    {
        capacity += 2 * (int)ceil(M[i]);
        qsum[i] = 0.0;
        changes[i] = 0;
        for (c = 0; c < Nchannels; c++)
            qsum[i] += q[i * Nchannels + c];
        for (k = 0; k < Nspecies; k++)
            if (k != i && (k_rad[i * Nspecies + k] != 0.0 || k_nrad[i * Nspecies + k] != 0.0))
                changes[i] = 1;
        qtotal += qsum[i];
    }
    qsum[Nspecies] = 0.0;
    for (c = 0; c < Nchannels; c++)
        qsum[Nspecies] += q_bg[c];
    qtotal += qsum[Nspecies];
    freeslots = malloc(sizeof(int) * capacity);

    if (rmt1seed != -1 && rmt2seed != -1)
    {
        /* a run's first call: seed, then a Poisson number of molecules of each species at
           uniform random places */
        rng_seed(g1, (unsigned int)rmt1seed);
        rng_seed(g2, (unsigned int)rmt2seed);
        *T0 = 0;
        *Nmolecules = 0;
        for (i = 0; i < Nspecies; i++)
        {
            unsigned int m, count = poisson(g1, M[i]);
            for (m = 0; m < count && *Nmolecules < capacity; m++)
            {
                double px, py, pz;
                do
                {
                    px = (2.0 * uniform(g1) - 1.0) * a;
                    py = (2.0 * uniform(g1) - 1.0) * a;
                    pz = (2.0 * uniform(g1) - 1.0) * cz;
                } while (!inside(px, py, pz, a, cz));
                x[*Nmolecules] = px;
                y[*Nmolecules] = py;
                z[*Nmolecules] = pz;
                species[*Nmolecules] = (short)i;
                (*Nmolecules)++;
            }
        }
    }
    for (k = *Nmolecules - 1; k >= 0; k--)
        if (species[k] < 0)
            freeslots[nfree++] = k;

    while (qtotal > 0.0 && n < N_ph_max)
    {
        unsigned int first = n;

        /* moves; a molecule that leaves the ellipsoid is removed */
        for (k = 0; k < *Nmolecules; k++)
        {
            double s;
            if (species[k] < 0)
                continue;
            s = sqrt(2.0 * D[species[k]] * dt);
            x[k] += s * normal(&n1) + flow;
            y[k] += s * normal(&n1);
            z[k] += s * normal(&n1);
            if (!inside(x[k], y[k], z[k], a, cz))
            {
                species[k] = -1;
                freeslots[nfree++] = k;
            }
        }

        /* entries: molecules of a uniform concentration M[i]/volume outside, in a shell thick
           enough to be reached in one step, that make the step into the ellipsoid */
        for (i = 0; i < Nspecies; i++)
        {
            double s = sqrt(2.0 * D[i] * dt), shell = 5.0 * s + fabs(flow);
            unsigned int m, count;
            if (M[i] <= 0.0)
                continue;
            count = poisson(g1, M[i] / volume * area * shell);
            for (m = 0; m < count; m++)
            {
                double ux, uy, uz, len, nx, ny, nz, d, px, py, pz;
                /* a point of the surface, uniform over its area */
                do
                {
                    ux = normal(&n1);
                    uy = normal(&n1);
                    uz = normal(&n1);
                    len = sqrt(ux * ux + uy * uy + uz * uz);
                    ux /= len;
                    uy /= len;
                    uz /= len;
                } while (uniform(g1) * (a > cz ? a : cz) > sqrt(cz * cz * (ux * ux + uy * uy) + a * a * uz * uz));
                nx = ux / a;
                ny = uy / a;
                nz = uz / cz;
                len = sqrt(nx * nx + ny * ny + nz * nz);
                d = shell * uniform(g1);
                px = a * ux + d * nx / len + s * normal(&n1) + flow;
                py = a * uy + d * ny / len + s * normal(&n1);
                pz = cz * uz + d * nz / len + s * normal(&n1);
                if (inside(px, py, pz, a, cz))
                {
                    int slot;
                    if (nfree > 0)
                        slot = freeslots[--nfree];
                    else if (*Nmolecules < capacity)
                        slot = (*Nmolecules)++;
                    else
                        continue;
                    x[slot] = px;
                    y[slot] = py;
                    z[slot] = pz;
                    species[slot] = (short)i;
                }
            }
        }

        /* photons and state changes */
        for (k = 0; k < *Nmolecules; k++)
        {
            int sp = species[k];
            double intensity;
            unsigned int p, count;
            if (sp < 0 || (qsum[sp] <= 0.0 && !changes[sp]))
                continue;
            intensity = profile(focus_type, focus_param, x[k], y[k], z[k]);
            count = poisson(g2, qsum[sp] * intensity * dt);
            for (p = 0; p < count && n < max_stored; p++, n++)
            {
                /* the channel: c with probability q[c] / qsum */
                double u = uniform(g2) * qsum[sp];
                for (c = 0; c < Nchannels - 1 && u >= q[sp * Nchannels + c]; c++)
                    u -= q[sp * Nchannels + c];
                data_T[n] = *T0;
                data_t[n] = uniform(g2) * dt;
                data_N[n] = (short)c;
                data_species[n] = (short)sp;
                data_molecule[n] = k;
            }
            if (changes[sp])
            {
                double u = uniform(g1), sum = 0.0;
                for (i = 0; i < Nspecies; i++)
                {
                    if (i == sp)
                        continue;
                    sum += (k_rad[sp * Nspecies + i] * intensity + k_nrad[sp * Nspecies + i]) * dt;
                    if (u < sum)
                    {
                        species[k] = (short)i;
                        break;
                    }
                }
            }
        }

        /* background */
        for (c = 0; c < Nchannels; c++)
        {
            unsigned int p, count = poisson(g2, q_bg[c] * dt);
            for (p = 0; p < count && n < max_stored; p++, n++)
            {
                data_T[n] = *T0;
                data_t[n] = uniform(g2) * dt;
                data_N[n] = (short)c;
                data_species[n] = (short)Nspecies;
                data_molecule[n] = -1;
            }
        }

        sort_step(first, n, data_t, data_N, data_species, data_molecule);
        (*T0)++;
    }

    free(qsum);
    free(changes);
    free(freeslots);
    return n;
}

/*
 * One molecule turning under vertically (z) polarised continuous excitation; (x, y, z) is its
 * unit dipole, kept between calls. Channel 0 is parallel (p), 1 perpendicular (s). The emission
 * is depolarised so that the fundamental anisotropy is r0, and l1, l2 mix the two polarisations
 * as the objective does. Stores and counts photons as smdif_ov3 does.
 */
EXPORT unsigned int rotdiff(double D, double tau, double r0, double l1, double l2, double q, double dt,
                            unsigned int N_ph_max, unsigned int *data_T, double *data_t, short *data_N,
                            short *data_species, int *data_molecule, unsigned int *T0,
                            double *x, double *y, double *z,
                            int rmt1seed, unsigned int *rmt1state, int *rmt1left, int rmt2seed,
                            unsigned int *rmt2state, int *rmt2left)
{
    rng g1, g2;
    gauss n1;
    unsigned int n = 0, max_stored = 2 * N_ph_max;
    double s = sqrt(2.0 * D / tau * dt), f = 2.5 * r0;

    g1.mt = rmt1state;
    g1.left = rmt1left;
    g2.mt = rmt2state;
    g2.left = rmt2left;
    n1.g = g1;
    n1.has_spare = 0;

    if (rmt1seed != -1 && rmt2seed != -1)
    {
        rng_seed(g1, (unsigned int)rmt1seed);
        rng_seed(g2, (unsigned int)rmt2seed);
        *T0 = 0;
        if (*x == 0.0 && *y == 0.0 && *z == 0.0)
        {
            /* a uniform random direction */
            double cz = 2.0 * uniform(g1) - 1.0, phi = 2.0 * PI * uniform(g1);
            *x = sqrt(1.0 - cz * cz) * cos(phi);
            *y = sqrt(1.0 - cz * cz) * sin(phi);
            *z = cz;
        }
    }

    while (q > 0.0 && n < N_ph_max)
    {
        unsigned int first = n, p, count;
        int ch;
        double wx = s * normal(&n1), wy = s * normal(&n1), wz = s * normal(&n1);
        double nx = *x + wy * *z - wz * *y, ny = *y + wz * *x - wx * *z, nz = *z + wx * *y - wy * *x;
        double len = sqrt(nx * nx + ny * ny + nz * nz), ez, ex, absorbed;
        *x = nx / len;
        *y = ny / len;
        *z = nz / len;

        ez = f * *z * *z + (1.0 - f) / 3.0;
        ex = f * *x * *x + (1.0 - f) / 3.0;
        absorbed = q * dt * 3.0 * *z * *z;
        for (ch = 0; ch < 2; ch++)
        {
            count = poisson(g2, ch == 0 ? absorbed * ((1.0 - l1) * ez + l1 * ex) : absorbed * ((1.0 - l2) * ex + l2 * ez));
            for (p = 0; p < count && n < max_stored; p++, n++)
            {
                data_T[n] = *T0;
                data_t[n] = uniform(g2) * dt;
                data_N[n] = (short)ch;
                data_species[n] = 0;
                data_molecule[n] = 0;
            }
        }
        sort_step(first, n, data_t, data_N, data_species, data_molecule);
        (*T0)++;
    }
    return n;
}

static void put_record(unsigned char *spc_data, unsigned int *spc_i, unsigned int record)
{
    spc_data[*spc_i] = (unsigned char)(record & 0xFF);
    spc_data[*spc_i + 1] = (unsigned char)((record >> 8) & 0xFF);
    spc_data[*spc_i + 2] = (unsigned char)((record >> 16) & 0xFF);
    spc_data[*spc_i + 3] = (unsigned char)(record >> 24);
    *spc_i += 4;
}

/*
 * Writes one 32-bit little-endian record per photon at spc_data[spc_i], with the macrotime
 * data_T (one tick a step), the routing ch_conversion[data_N] and a TAC channel: with pulsed
 * excitation drawn from the photon's decay (block N_tac_channels*(N_channels*species + channel)
 * of F, the rising normalised sum, and of lookup, where to start the search), else where the
 * photon falls in its step. MT_ov counts the macrotime overflows written so far.
 */
EXPORT int data2spc132_tac(int pulsed_exc, int N_channels, const unsigned int *data_T, const double *data_t,
                           const short *data_N, const short *data_species, const int *data_molecule,
                           unsigned int N_photons, double tw, const unsigned short *ch_conversion,
                           int N_tac_channels, double tac_dt, double laser_period, const double *F,
                           const int *lookup, unsigned char *spc_data, unsigned int *MT_ov, unsigned int *spc_i,
                           int spcformat, unsigned int *rmt2state, int *rmt2left)
{
    rng g2;
    unsigned int k;
    g2.mt = rmt2state;
    g2.left = rmt2left;

    for (k = 0; k < N_photons; k++)
    {
        unsigned int route = ch_conversion[data_N[k]], macro = data_T[k];
        int tac;
        if (pulsed_exc && F != NULL)
        {
            size_t b = (size_t)N_tac_channels * (size_t)(N_channels * data_species[k] + data_N[k]);
            double u = uniform(g2);
            tac = lookup[b + (size_t)(u * N_tac_channels)];
            while (tac < N_tac_channels - 1 && F[b + tac] < u)
                tac++;
        }
        else
            tac = (int)(data_t[k] / tw * N_tac_channels);
        if (tac > N_tac_channels - 1)
            tac = N_tac_channels - 1;
        if (tac < 0)
            tac = 0;

        if (spcformat)
        {
            /* SPC-130/132 FIFO: overflow record (INVALID and MTOV) with the count of 4096-tick
               overflows, then macrotime, routing and TAC channel */
            unsigned int ov = macro / 4096;
            if (ov > *MT_ov)
            {
                put_record(spc_data, spc_i, 0xC0000000U | ((ov - *MT_ov) & 0x0FFFFFFFU));
                *MT_ov = ov;
            }
            put_record(spc_data, spc_i, (macro & 0xFFFU) | ((route & 0xFU) << 12) | (((unsigned int)tac & 0xFFFU) << 16));
        }
        else
        {
            /* PicoQuant T3: wrap records (special, channel 63, wraps in bits 0-9), then nsync,
               dtime and channel */
            unsigned int wraps = macro / 1024;
            while (wraps > *MT_ov)
            {
                unsigned int w = wraps - *MT_ov > 1023 ? 1023 : wraps - *MT_ov;
                put_record(spc_data, spc_i, 0x80000000U | (63U << 25) | w);
                *MT_ov += w;
            }
            put_record(spc_data, spc_i, (macro & 0x3FFU) | (((unsigned int)tac & 0x7FFFU) << 10) | ((route & 0x3FU) << 25));
        }
    }
    (void)data_molecule;
    (void)tac_dt;
    (void)laser_period;
    return 0;
}
