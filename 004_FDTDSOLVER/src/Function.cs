using System;

namespace FDTD_CORE
{
    /// <summary>
    /// The solver's kernels: an elastic / acoustic velocity-stress FDTD on a staggered grid, every field
    /// split by the direction of the derivative that drives it (the split PML form).
    ///
    /// Grid. Arrays are [ix+2, jx+2(, kx+2)]; cells 1..ix are the model, index 0 and ix+1 a vacuum halo.
    /// Slot [i,j,k] of a velocity component c is the face between cell (i,j,k) and its +c neighbour;
    /// normal stresses and pressure sit at cell centres; a shear stress Sab sits on the edge +1/2 along a
    /// and b of its slot cell (Txy: a=x, b=y; Tyz: y, z; Tzx: z, x).
    /// Split parts: a velocity's part d (vxA/vxB, vx1/vx2/vx3) is driven by the d-derivative; 2D fieldA/B
    /// are Txx driven by d/dx and d/dy, fieldC/D Tyy likewise, fieldE/F Txy driven by dvy/dx and dvx/dy;
    /// 3D normX1..3 are Txx driven by d/dx, d/dy, d/dz (Y, Z likewise); shear S1 is driven by dva/db and
    /// S2 by dvb/da. A field is the sum of its parts.
    ///
    /// Scheme (the designer's stability check): with a = eta dt / (2 rho),
    ///   v(n+1/2) = [(1 - a) v(n-1/2) + (dt/rho) div T(n)] / (1 + a),
    ///   T(n+1)   = T(n) + dt C grad v(n+1/2) + X grad(v(n+1/2) - v(n-1/2)),
    /// each split part damped the same way by its PML rate (stressPml, velPml). A face takes the mean
    /// density of its two cells; a shear edge the harmonic mean of its four cells' c and x (0 when one
    /// is vacuum or fluid, so no shear crosses a fluid or a vacuum).
    ///
    /// Materials are tables indexed by mat (0 = vacuum: rho 0). timeskip[mat]: the material steps on
    /// steps that are multiples of it, with time step dt * timeskip; 0 or less, and vacuum's 1000000,
    /// never step.
    ///
    /// Boundaries (the .fds bc code of a cell per axis: -N the surface of type N lies on its minus face,
    /// N on its plus face, N+10 on both; the designer writes none in vacuum cells). A face touching
    /// vacuum is rigid unless a surface says otherwise; a rigid face slides (its shear is 0).
    ///   2 rigid, 4 (axis-aligned only) symmetry plane: normal velocity 0.
    ///   3 free, 5 (axis-aligned only) antisymmetry plane: the face moves under the stress of the coded
    ///     side alone, with half its density, and carries no shear.
    ///   6 fr, sd: a limp permeable sheet between the two cells: air flow u through flow resistance fr
    ///     (mck1) with the air mass between the cell centres, plus the sheet's own motion w under
    ///     surface density sd (mck2); the face carries u + |n| w.
    ///   7 Zi: a locally reacting wall of normal absorption coefficient mck1 (0 < a <= 1), impedance
    ///     rho c (1 + sqrt(1 - a)) / (1 - sqrt(1 - a)), met by the half cell beside it.
    ///   8 two masses m1, m2 (mck1, mck2), dampers c1, c2 (mck4, mck5), springs k1, k2 (mck6, mck7):
    ///     m1 is pushed by the cell's pressure, m1 -k1,c1- m2 -k2,c2- rigid back.
    ///   9 three masses m1, m2, m3 (mck1..3), c1, c2, k1, k2 (mck4..7): m1 -k1,c1- m2 -k2,c2- m3, m1
    ///     pushed by the near cell, m3 by the far one. One face velocity serves both cells, so the far
    ///     cell sees m1's motion.
    ///   10 micro-perforated panel: hole diameter D (mck1), hole pitch P (mck2), thickness t (mck3),
    ///     panel surface density (mck4): the sheet of 6 with air viscosity 1.8e-5 Pa s, flow resistance
    ///     32 mu t / (phi D^2) and extra air mass rho (t + 0.85 D) / phi, phi = pi D^2 / (4 P^2).
    ///   Masses, dampers and springs are per unit area. The surface row (surfRow, msd) and its tilt
    ///   (ag = asin(n_axis) / pi * 36000) come from the face's minus cell, else its plus cell; a tilted
    ///   surface moves the axis face by |n_axis| of its normal motion (7: impedance / |n_axis|).
    ///   The mem arrays hold the boundary state per face slot and axis: memA (3D pml1) the
    ///   displacements of masses 1..3, memB (pml2) their velocities, memC (pml3) [..,0,axis] the air flow u.
    ///
    /// Sources (source cell srcI, srcJ(, srcK)): srcType 1..6 a point force +x, -x, +y, -y, +z, -z of
    /// source[step-1] newtons (per metre of depth in 2D), half on each face of the cell, while
    /// step <= tdr; srcType 0 a pressure source: the cell's normal stresses fall by the step's rise of
    /// sourceSum (the running sum of the samples), so the cell's pressure rises by each sample.
    /// distex (the designer's "Distexnsion" check box) has no effect that a one-cell source shows.
    /// </summary>
    public static partial class Function
    {
        const double AirViscosity = 1.8e-5;

        /// <summary>Boundary type of the face between cells L and L+1: L's plus-side code, else R's minus-side code.</summary>
        static int FaceType(int codeL, int codeR)
        {
            if (codeL > 10) return codeL - 10;
            if (codeL > 0) return codeL;
            if (codeR > 10) return codeR - 10;
            if (codeR < 0) return -codeR;
            return 0;
        }

        /// <summary>True when the face's type came from the plus cell (its minus-side code).</summary>
        static bool FromRight(int codeL) { return codeL <= 0; }

        static bool Skips(int step, int timeskip) { return timeskip <= 0 || step % timeskip != 0; }

        /// <summary>Distance between two cell centres.</summary>
        static double Mid(double a, double b) { return a > 0 && b > 0 ? 0.5 * (a + b) : Math.Max(a, b); }

        static double Harmonic(double a, double b, double c, double d)
        {
            return a > 0 && b > 0 && c > 0 && d > 0 ? 4.0 / (1 / a + 1 / b + 1 / c + 1 / d) : 0.0;
        }

        /// <summary>One damped step: ((1 - a) f + inc) / (1 + a), a = rate dt / 2.</summary>
        static double Damp(double f, double rate, double dt, double inc)
        {
            double a = rate * dt / 2;
            return ((1 - a) * f + inc) / (1 + a);
        }

        /// <summary>
        /// PML rate of a cell along one axis: reduction (taper + 1) c / h (depth / layers)^taper, so a wave
        /// crossing the whole layer is attenuated by exp(-reduction x layers); c = sqrt(c_axis / rho).
        /// 0 outside PML boxes (box 1) and in vacuum.
        /// </summary>
        static double Sigma(int box, int m, int depth, double[] rho, double[] cAxis, double[,] reduction, double[,] taper, double[,] layers, int axis, double h)
        {
            if (box < 2 || m == 0 || rho[m] <= 0 || h <= 0) return 0.0;
            double n = layers[box, axis] > 0 ? layers[box, axis] : 1.0;
            double c = Math.Sqrt(Math.Max(cAxis[m], 0.0) / rho[m]);
            return reduction[box, axis] * (taper[box, axis] + 1) * c / h * Math.Pow(depth / n, taper[box, axis]);
        }

        /// <summary>|n_axis| from the designer's tilt code; 1 when none was written.</summary>
        static double Normal(int tilt) { return tilt == 0 ? 1.0 : Math.Abs(Math.Sin(tilt * Math.PI / 36000.0)); }

        /// <summary>
        /// New velocity of a face carrying a surface of type 6..10 (see the class comment). L and R are
        /// the face's minus and plus cells: density, modulus along the axis, size, pressure (vacuum:
        /// rho 0, p 0); v the face's velocity; x1..x3, v1..v3, u the surface's state.
        /// </summary>
        static double Surface(int type, double[,] surf, int row, double n, double rhoL, double rhoR, double kL, double kR,
            double hL, double hR, double pL, double pR, double v, double dt,
            ref double x1, ref double x2, ref double x3, ref double v1, ref double v2, ref double v3, ref double u)
        {
            double P0 = surf[row, 0], P1 = surf[row, 1], P2 = surf[row, 2], P3 = surf[row, 3], P4 = surf[row, 4], P5 = surf[row, 5], P6 = surf[row, 6];
            // the driving side: the minus cell unless it is vacuum; s turns its outward normal to +axis
            bool left = rhoL > 0;
            double s = left ? 1.0 : -1.0, p = left ? pL : pR, q = left ? pR : pL;
            if (type == 6 || type == 10)
            {
                double dp = pL - pR, mass = 0.5 * (rhoL + rhoR) * Mid(hL, hR), resist = P0, sd = P1;
                if (type == 10)
                {
                    double phi = P1 > 0 ? Math.PI * P0 * P0 / (4 * P1 * P1) : 0.0;
                    sd = P3;
                    if (phi > 0 && P0 > 0)
                    {
                        resist = 32 * AirViscosity * P2 / (phi * P0 * P0);
                        mass += 0.5 * (rhoL + rhoR) * (P2 + 0.85 * P0) / phi;
                    }
                    else { mass = 0; }
                }
                u = mass > 0 ? ((2 * mass - resist * dt) * u + 2 * dt * dp) / (2 * mass + resist * dt) : 0.0;
                v1 = sd > 0 ? v1 + dt * dp / sd : 0.0;
                x1 += dt * v1;
                return u + n * v1;
            }
            if (type == 7)
            {
                if (P0 <= 0) return 0.0;
                double r = Math.Sqrt(1 - Math.Min(P0, 1.0)), rho = left ? rhoL : rhoR;
                double z = (1 + r) / (1 - r) * Math.Sqrt((left ? kL : kR) * rho) / n, m = rho * (left ? hL : hR) / 2 / dt;
                return s * ((m - z / 2) * s * v + p) / (m + z / 2);
            }
            if (type == 8 || type == 9)
            {
                double m1 = P0, m2 = P1, m3 = type == 9 ? P2 : 0.0, c1 = P3, c2 = P4, k1 = P5, k2 = P6;
                double f12 = k1 * (x1 - x2) + c1 * (v1 - v2);
                double f23 = type == 9 ? k2 * (x2 - x3) + c2 * (v2 - v3) : k2 * x2 + c2 * v2;
                v1 = m1 > 0 ? v1 + dt * (p - f12) / m1 : 0.0;
                v2 = m2 > 0 ? v2 + dt * (f12 - f23) / m2 : 0.0;
                v3 = m3 > 0 ? v3 + dt * (f23 - q) / m3 : 0.0;
                x1 += dt * v1; x2 += dt * v2; x3 += dt * v3;
                return s * n * v1;
            }
            return 0.0;
        }

        //-----------------------------------------------------------
        //	2D
        //-----------------------------------------------------------

        /// <summary>
        /// PML and damping rates. stressPml[i,j,d]: rate of the d-driven stress parts of cell (i,j).
        /// velPml[i,j,c,d]: rate of the d-driven part of velocity c on face slot (i,j), the mean of the two
        /// cells' rates plus eta_c / rho (mat's eta[mat, c], averaged over the face like rho).
        /// </summary>
        public static void pml_setting_2D(int ix, int jx, double dt, short[,] mat, short[,] pmlBox, short[,,] pmlDepth,
            double[] rho, double[] c11, double[] c22, double[,] eta, double[,] reduction, double[,] taper, double[,] layers,
            double[,,] stressPml, double[,,,] velPml, double[,,] cellSize, int[] timeskip)
        {
            double[][] cAxis = { c11, c22 };
            for (int i = 0; i <= ix + 1; i++)
                for (int j = 0; j <= jx + 1; j++)
                    for (int d = 0; d < 2; d++)
                        stressPml[i, j, d] = Sigma(pmlBox[i, j], mat[i, j], pmlDepth[i, j, d], rho, cAxis[d], reduction, taper, layers, d, cellSize[i, j, d]);
            for (int i = 0; i <= ix; i++)
                for (int j = 0; j <= jx; j++)
                    for (int c = 0; c < 2; c++)
                    {
                        int i2 = i + (c == 0 ? 1 : 0), j2 = j + (c == 1 ? 1 : 0), m = mat[i, j], m2 = mat[i2, j2];
                        double rhoF = rho[m] + rho[m2], damp = rhoF > 0 ? (eta[m, c] + eta[m2, c]) / rhoF : 0.0;
                        for (int d = 0; d < 2; d++)
                            velPml[i, j, c, d] = 0.5 * (stressPml[i, j, d] + stressPml[i2, j2, d]) + damp;
                    }
        }

        public static void vx_update_2D(int step, int ix, int jx, int distex, int srcType, int srcI, int srcJ, int tdr, double dt,
            short[,] mat, double[] rho, double[] c11, double[,] surf, short[,,] bc, short[,,] surfRow, short[,,] tilt, double[,,,] velPml,
            double[,] vA, double[,] vB, double[,] vAux, double[,,,] memA, double[,,,] memB, double[,,,] memC,
            double[,] Txx1, double[,] Txx2, double[,] Txy1, double[,] Txy2, double[] source, double[,,] cellSize, int[] timeskip)
        {
            Velocity2D(0, step, ix, jx, srcType, srcI, srcJ, tdr, dt, mat, rho, c11, surf, bc, surfRow, tilt, velPml, vA, vB, vAux, memA, memB, memC, Txx1, Txx2, Txy1, Txy2, source, cellSize, timeskip);
        }

        public static void vy_update_2D(int step, int ix, int jx, int distex, int srcType, int srcI, int srcJ, int tdr, double dt,
            short[,] mat, double[] rho, double[] c22, double[,] surf, short[,,] bc, short[,,] surfRow, short[,,] tilt, double[,,,] velPml,
            double[,] vA, double[,] vB, double[,] vAux, double[,,,] memA, double[,,,] memB, double[,,,] memC,
            double[,] Tyy1, double[,] Tyy2, double[,] Txy1, double[,] Txy2, double[] source, double[,,] cellSize, int[] timeskip)
        {
            Velocity2D(1, step, ix, jx, srcType, srcI, srcJ, tdr, dt, mat, rho, c22, surf, bc, surfRow, tilt, velPml, vA, vB, vAux, memA, memB, memC, Tyy1, Tyy2, Txy1, Txy2, source, cellSize, timeskip);
        }

        /// <summary>Velocity component c (0 x, 1 y) on its faces; Tn1/Tn2 its normal stress, S1/S2 the shear Txy.</summary>
        static void Velocity2D(int c, int step, int ix, int jx, int srcType, int srcI, int srcJ, int tdr, double dt,
            short[,] mat, double[] rho, double[] cAxis, double[,] surf, short[,,] bc, short[,,] surfRow, short[,,] tilt, double[,,,] velPml,
            double[,] vA, double[,] vB, double[,] vAux, double[,,,] memA, double[,,,] memB, double[,,,] memC,
            double[,] Tn1, double[,] Tn2, double[,] S1, double[,] S2, double[] source, double[,,] cellSize, int[] timeskip)
        {
            int di = c == 0 ? 1 : 0, dj = 1 - di, o = 1 - c;
            double[][,] v = { vA, vB };
            for (int i = c == 0 ? 0 : 1; i <= ix; i++)
            {
                for (int j = c == 1 ? 0 : 1; j <= jx; j++)
                {
                    int iR = i + di, jR = j + dj, mL = mat[i, j], mR = mat[iR, jR];
                    vAux[i, j] = vA[i, j] + vB[i, j];
                    int ts = mL != 0 ? timeskip[mL] : timeskip[mR];
                    if (mL == 0 && mR == 0) { vA[i, j] = 0; vB[i, j] = 0; continue; }
                    if (Skips(step, ts)) continue;
                    double dte = dt * ts, rhoL = rho[mL], rhoR = rho[mR];
                    double tL = mL == 0 ? 0 : Tn1[i, j] + Tn2[i, j], tR = mR == 0 ? 0 : Tn1[iR, jR] + Tn2[iR, jR];
                    int type = FaceType(bc[i, j, c], bc[iR, jR, c]);
                    bool free = type == 3 || type == 5;
                    if (type >= 6 && type <= 10)
                    {
                        int row = surfRow[i, j, c] != 0 ? surfRow[i, j, c] : surfRow[iR, jR, c];
                        int ag = tilt[i, j, c] != 0 ? tilt[i, j, c] : tilt[iR, jR, c];
                        double nv = Surface(type, surf, row, Normal(ag), rhoL, rhoR, cAxis[mL], cAxis[mR], cellSize[i, j, c], cellSize[iR, jR, c],
                            -tL, -tR, vAux[i, j], dte, ref memA[i, j, 0, c], ref memA[i, j, 1, c], ref memA[i, j, 2, c],
                            ref memB[i, j, 0, c], ref memB[i, j, 1, c], ref memB[i, j, 2, c], ref memC[i, j, 0, c]);
                        v[c][i, j] = nv; v[o][i, j] = 0;
                        continue;
                    }
                    if (type == 2 || type == 4 || !free && (rhoL == 0 || rhoR == 0)) { vA[i, j] = 0; vB[i, j] = 0; continue; }
                    if (free && FromRight(bc[i, j, c])) { tL = 0; rhoL = 0; } else if (free) { tR = 0; rhoR = 0; }
                    double rhoF = 0.5 * (rhoL + rhoR);
                    double dN = (tR - tL) / Mid(cellSize[i, j, c], cellSize[iR, jR, c]);
                    double dS = (S1[i, j] + S2[i, j] - S1[i - dj, j - di] - S2[i - dj, j - di]) / cellSize[i, j, o];
                    if (srcType >= 1 && srcType <= 4 && (srcType - 1) / 2 == c && step <= tdr && (i == srcI && j == srcJ || iR == srcI && jR == srcJ))
                        dN += (srcType % 2 == 1 ? 0.5 : -0.5) * source[step - 1] / (cellSize[srcI, srcJ, 0] * cellSize[srcI, srcJ, 1]);
                    v[c][i, j] = Damp(v[c][i, j], velPml[i, j, c, c], dte, dte / rhoF * dN);
                    v[o][i, j] = Damp(v[o][i, j], velPml[i, j, c, o], dte, dte / rhoF * dS);
                }
            }
        }

        /// <summary>
        /// Normal stresses of every cell, the pressure source, then what the loop reads: pressure
        /// (-(Txx + Tyy) / 2), cellVel[i,j,c] (mean of the cell's two c faces) and recvValue[n+1] of
        /// receiver n (codes 0 p, 1 vx, 2 vy, 3 Txx, 4 Tyy, 5 Txy, the mean of the cell's four edges).
        /// bc, pmlBox, work and outputMode are not needed here.
        /// </summary>
        public static void tnorm_update_2D(int step, int ix, int jx, int srcType, int srcI, int srcJ, int tx, double dt,
            short[,] mat, double[] rho, short[,] pmlBox, double[,,] stressPml,
            double[] c11, double[] c22, double[] c12, double[] c66, double[] x11, double[] x22, double[] x12, double[] x66, short[,,] bc,
            double[,] vxA, double[,] vxB, double[,] vyA, double[,] vyB, double[,] vxAux, double[,] vyAux,
            double[,] fieldA, double[,] fieldB, double[,] fieldC, double[,] fieldD, double[,] fieldE, double[,] fieldF,
            double[,,] cellVel, double[,,] work, double[,] pressure, double[] sourceSum,
            int recvCount, int[] recvI, int[] recvJ, int[] recvType, double[] recvValue, double[,,] cellSize, int[] timeskip, int outputMode)
        {
            for (int i = 1; i <= ix; i++)
            {
                for (int j = 1; j <= jx; j++)
                {
                    int m = mat[i, j];
                    if (m == 0) { fieldA[i, j] = fieldB[i, j] = fieldC[i, j] = fieldD[i, j] = 0; }
                    else if (!Skips(step, timeskip[m]))
                    {
                        double dte = dt * timeskip[m], hx = cellSize[i, j, 0], hy = cellSize[i, j, 1];
                        double gx = (vxA[i, j] + vxB[i, j] - vxA[i - 1, j] - vxB[i - 1, j]) / hx, gxOld = (vxAux[i, j] - vxAux[i - 1, j]) / hx;
                        double gy = (vyA[i, j] + vyB[i, j] - vyA[i, j - 1] - vyB[i, j - 1]) / hy, gyOld = (vyAux[i, j] - vyAux[i, j - 1]) / hy;
                        fieldA[i, j] = Damp(fieldA[i, j], stressPml[i, j, 0], dte, dte * c11[m] * gx + x11[m] * (gx - gxOld));
                        fieldB[i, j] = Damp(fieldB[i, j], stressPml[i, j, 1], dte, dte * c12[m] * gy + x12[m] * (gy - gyOld));
                        fieldC[i, j] = Damp(fieldC[i, j], stressPml[i, j, 0], dte, dte * c12[m] * gx + x12[m] * (gx - gxOld));
                        fieldD[i, j] = Damp(fieldD[i, j], stressPml[i, j, 1], dte, dte * c22[m] * gy + x22[m] * (gy - gyOld));
                        if (srcType == 0 && i == srcI && j == srcJ)
                        {
                            double rise = sourceSum[step - 1] - (step > 1 ? sourceSum[step - 2] : 0.0);
                            fieldA[i, j] -= rise; fieldD[i, j] -= rise;
                        }
                    }
                    pressure[i, j] = -(fieldA[i, j] + fieldB[i, j] + fieldC[i, j] + fieldD[i, j]) / 2;
                    cellVel[i, j, 0] = 0.5 * (vxA[i, j] + vxB[i, j] + vxA[i - 1, j] + vxB[i - 1, j]);
                    cellVel[i, j, 1] = 0.5 * (vyA[i, j] + vyB[i, j] + vyA[i, j - 1] + vyB[i, j - 1]);
                }
            }
            for (int n = 0; n < recvCount; n++)
            {
                int i = recvI[n], j = recvJ[n];
                double value = 0;
                switch (recvType[n])
                {
                    case 0: value = pressure[i, j]; break;
                    case 1: value = cellVel[i, j, 0]; break;
                    case 2: value = cellVel[i, j, 1]; break;
                    case 3: value = fieldA[i, j] + fieldB[i, j]; break;
                    case 4: value = fieldC[i, j] + fieldD[i, j]; break;
                    case 5: value = 0.25 * (fieldE[i, j] + fieldF[i, j] + fieldE[i - 1, j] + fieldF[i - 1, j] + fieldE[i, j - 1] + fieldF[i, j - 1] + fieldE[i - 1, j - 1] + fieldF[i - 1, j - 1]); break;
                }
                recvValue[n + 1] = value;
            }
        }

        /// <summary>Shear stress Txy on the edges; prevVel holds the previous step's velocities (vx_store_2D).</summary>
        public static void txy_update_2D(int step, int ix, int jx, double dt, short[,] mat, short[,] pmlBox, short[,,] bc, double[,,] stressPml,
            double[] c66, double[] x66, double[,] vxA, double[,] vxB, double[,] vyA, double[,] vyB, double[,] TxyA, double[,] TxyB,
            double[,,] prevVel, double[,,] cellSize, int[] timeskip)
        {
            for (int i = 0; i <= ix; i++)
            {
                for (int j = 0; j <= jx; j++)
                {
                    int m00 = mat[i, j], m10 = mat[i + 1, j], m01 = mat[i, j + 1], m11 = mat[i + 1, j + 1];
                    double C = Harmonic(c66[m00], c66[m10], c66[m01], c66[m11]), X = Harmonic(x66[m00], x66[m10], x66[m01], x66[m11]);
                    if (C == 0 && X == 0 || IsFree(bc[i, j, 0], bc[i + 1, j, 0]) || IsFree(bc[i, j + 1, 0], bc[i + 1, j + 1, 0])
                        || IsFree(bc[i, j, 1], bc[i, j + 1, 1]) || IsFree(bc[i + 1, j, 1], bc[i + 1, j + 1, 1]))
                    { TxyA[i, j] = 0; TxyB[i, j] = 0; continue; }
                    if (Skips(step, timeskip[m00])) continue;
                    double dte = dt * timeskip[m00], hx = Mid(cellSize[i, j, 0], cellSize[i + 1, j, 0]), hy = Mid(cellSize[i, j, 1], cellSize[i, j + 1, 1]);
                    double gx = (vyA[i + 1, j] + vyB[i + 1, j] - vyA[i, j] - vyB[i, j]) / hx, gxOld = (prevVel[i + 1, j, 1] - prevVel[i, j, 1]) / hx;
                    double gy = (vxA[i, j + 1] + vxB[i, j + 1] - vxA[i, j] - vxB[i, j]) / hy, gyOld = (prevVel[i, j + 1, 0] - prevVel[i, j, 0]) / hy;
                    TxyA[i, j] = Damp(TxyA[i, j], stressPml[i, j, 0], dte, dte * C * gx + X * (gx - gxOld));
                    TxyB[i, j] = Damp(TxyB[i, j], stressPml[i, j, 1], dte, dte * C * gy + X * (gy - gyOld));
                }
            }
        }

        static bool IsFree(int codeL, int codeR)
        {
            int type = FaceType(codeL, codeR);
            return type == 3 || type == 5;
        }

        /// <summary>prevVel[i,j,0] = vx of face slot (i,j) (the sum of its parts).</summary>
        public static void vx_store_2D(int step, int ix, int jx, double[,] vA, double[,] vB, double[,,] prevVel, int[] timeskip, short[,] mat)
        {
            Store2D(0, ix, jx, vA, vB, prevVel);
        }

        /// <summary>prevVel[i,j,1] = vy of face slot (i,j).</summary>
        public static void vy_store_2D(int step, int ix, int jx, double[,] vA, double[,] vB, double[,,] prevVel, int[] timeskip, short[,] mat)
        {
            Store2D(1, ix, jx, vA, vB, prevVel);
        }

        static void Store2D(int c, int ix, int jx, double[,] vA, double[,] vB, double[,,] prevVel)
        {
            for (int i = 0; i <= ix + 1; i++)
                for (int j = 0; j <= jx + 1; j++)
                    prevVel[i, j, c] = vA[i, j] + vB[i, j];
        }
    }
}
