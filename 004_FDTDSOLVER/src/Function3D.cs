/*
 * Advances the 3D staggered-grid fields of an elastic, viscous wave model. Velocity components
 * live on face slots, normal stresses at cell centres and shear stresses on edge slots, and each
 * field is stored as split parts that sum to the physical value. pml_setting_3D fills the per-cell
 * damping table stressPml and the per-face table velPml that the update kernels later read. The
 * velocity kernels write vAux, and the store kernels write prevVel, before overwriting velocities.
 * tnorm_update_3D reads vAux and Shear3D reads prevVel for their X terms, so those terms measure
 * the change in velocity gradient since the stored values.
 */
using System;

namespace FDTD_CORE
{
    /// <summary>
    /// The 3D kernels: the scheme, layout, boundaries and sources of Function.cs with a third axis.
    /// Axis c of a slot (i,j,k) steps to (i,j,k) + E[c]. Material tables by mat: rho, c11, c22, c33,
    /// c12, c13, c23, c44, c55, c66, x11..x66 (same order), eta[mat, axis].
    /// </summary>
    public static partial class Function
    {
        /// <summary>
        /// Row c is the unit offset along axis c. Adding it steps to the neighbour that a face or
        /// edge joins, and subtracting it steps back for backward differences.
        /// </summary>
        static readonly int[,] E = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };

        /// <summary>As pml_setting_2D: stressPml[i,j,k,d] per cell, velPml[i,j,k,c,d] per face slot.</summary>
        public static void pml_setting_3D(int ix, int jx, int kx, double dt, short[,,] mat, short[,,] pmlBox, short[,,,] pmlDepth,
            double[] rho, double[] c11, double[] c22, double[] c33, double[,] eta, double[,] reduction, double[,] taper, double[,] layers,
            double[,,,] stressPml, double[,,,,] velPml, double[,,,] cellSize, int[] timeskip)
        {
            // Gives Sigma the stiffness along the damped axis: c11 for d = 0, c22 for 1, c33 for
            // 2.
            double[][] cAxis = { c11, c22, c33 };
            // Covers the halo 0..ix+1 so that the face loop below can read stressPml at i2 = ix +
            // 1.
            for (int i = 0; i <= ix + 1; i++)
                for (int j = 0; j <= jx + 1; j++)
                    for (int k = 0; k <= kx + 1; k++)
                        for (int d = 0; d < 3; d++)
                            stressPml[i, j, k, d] = Sigma(pmlBox[i, j, k], mat[i, j, k], pmlDepth[i, j, k, d], rho, cAxis[d], reduction, taper, layers, d, cellSize[i, j, k, d]);
            // Face slot (i,j,k) of axis c joins cell (i,j,k) to cell (i,j,k) + E[c]; the upper
            // bound ix keeps that neighbour inside the halo.
            for (int i = 0; i <= ix; i++)
                for (int j = 0; j <= jx; j++)
                    for (int k = 0; k <= kx; k++)
                        for (int c = 0; c < 3; c++)
                        {
                            int i2 = i + E[c, 0], j2 = j + E[c, 1], k2 = k + E[c, 2], m = mat[i, j, k], m2 = mat[i2, j2, k2];
                            // Sums eta over both cells and divides by the summed density. For
                            // example, eta 2 and 4 with rho 1000 and 2000 gives 6 / 3000 = 0.002.
                            // Two void cells (rho 0) give 0 instead of a division by zero, and the
                            // same damp is added for all three split directions d.
                            double rhoF = rho[m] + rho[m2], damp = rhoF > 0 ? (eta[m, c] + eta[m2, c]) / rhoF : 0.0;
                            for (int d = 0; d < 3; d++)
                                velPml[i, j, k, c, d] = 0.5 * (stressPml[i, j, k, d] + stressPml[i2, j2, k2, d]) + damp;
                        }
        }

        /// <summary>
        /// Runs Velocity3D with c = 0; c11 reaches only the Surface branch.
        /// </summary>
        public static void vx_update_3D(int step, int ix, int jx, int kx, int distex, int srcType, int srcI, int srcJ, int srcK, int tdr, double dt,
            short[,,] mat, double[] rho, double[] c11, double[,] surf, short[,,,] bc, short[,,,] surfRow, short[,,,] tilt, double[,,,,] velPml,
            double[,,] v1, double[,,] v2, double[,,] v3, double[,,] vAux, double[,,,,] mem1, double[,,,,] mem2, double[,,,,] mem3,
            double[,,] Txx1, double[,,] Txx2, double[,,] Txx3, double[,,] Txy1, double[,,] Txy2, double[,,] Tzx1, double[,,] Tzx2,
            double[] source, double[,,,] cellSize, int[] timeskip)
        {
            Velocity3D(0, step, ix, jx, kx, srcType, srcI, srcJ, srcK, tdr, dt, mat, rho, c11, surf, bc, surfRow, tilt, velPml, v1, v2, v3, vAux, mem1, mem2, mem3, Txx1, Txx2, Txx3, Txy1, Txy2, Tzx1, Tzx2, source, cellSize, timeskip);
        }

        /// <summary>
        /// Runs Velocity3D with c = 1 and c22.
        /// </summary>
        public static void vy_update_3D(int step, int ix, int jx, int kx, int distex, int srcType, int srcI, int srcJ, int srcK, int tdr, double dt,
            short[,,] mat, double[] rho, double[] c22, double[,] surf, short[,,,] bc, short[,,,] surfRow, short[,,,] tilt, double[,,,,] velPml,
            double[,,] v1, double[,,] v2, double[,,] v3, double[,,] vAux, double[,,,,] mem1, double[,,,,] mem2, double[,,,,] mem3,
            double[,,] Tyy1, double[,,] Tyy2, double[,,] Tyy3, double[,,] Tyz1, double[,,] Tyz2, double[,,] Txy1, double[,,] Txy2,
            double[] source, double[,,,] cellSize, int[] timeskip)
        {
            Velocity3D(1, step, ix, jx, kx, srcType, srcI, srcJ, srcK, tdr, dt, mat, rho, c22, surf, bc, surfRow, tilt, velPml, v1, v2, v3, vAux, mem1, mem2, mem3, Tyy1, Tyy2, Tyy3, Tyz1, Tyz2, Txy1, Txy2, source, cellSize, timeskip);
        }

        /// <summary>
        /// Runs Velocity3D with c = 2 and c33.
        /// </summary>
        public static void vz_update_3D(int step, int ix, int jx, int kx, int distex, int srcType, int srcI, int srcJ, int srcK, int tdr, double dt,
            short[,,] mat, double[] rho, double[] c33, double[,] surf, short[,,,] bc, short[,,,] surfRow, short[,,,] tilt, double[,,,,] velPml,
            double[,,] v1, double[,,] v2, double[,,] v3, double[,,] vAux, double[,,,,] mem1, double[,,,,] mem2, double[,,,,] mem3,
            double[,,] Tzz1, double[,,] Tzz2, double[,,] Tzz3, double[,,] Tzx1, double[,,] Tzx2, double[,,] Tyz1, double[,,] Tyz2,
            double[] source, double[,,,] cellSize, int[] timeskip)
        {
            Velocity3D(2, step, ix, jx, kx, srcType, srcI, srcJ, srcK, tdr, dt, mat, rho, c33, surf, bc, surfRow, tilt, velPml, v1, v2, v3, vAux, mem1, mem2, mem3, Tzz1, Tzz2, Tzz3, Tzx1, Tzx2, Tyz1, Tyz2, source, cellSize, timeskip);
        }

        /// <summary>
        /// Velocity component c on its faces: Tn1..3 its normal stress, S1 the shear differentiated along
        /// a1 = c+1, S2 the one along a2 = c+2 (Txy and Tzx for vx, Tyz and Txy for vy, Tzx and Tyz for vz).
        /// </summary>
        static void Velocity3D(int c, int step, int ix, int jx, int kx, int srcType, int srcI, int srcJ, int srcK, int tdr, double dt,
            short[,,] mat, double[] rho, double[] cAxis, double[,] surf, short[,,,] bc, short[,,,] surfRow, short[,,,] tilt, double[,,,,] velPml,
            double[,,] v1, double[,,] v2, double[,,] v3, double[,,] vAux, double[,,,,] mem1, double[,,,,] mem2, double[,,,,] mem3,
            double[,,] Tn1, double[,,] Tn2, double[,,] Tn3, double[,,] S1a, double[,,] S1b, double[,,] S2a, double[,,] S2b,
            double[] source, double[,,,] cellSize, int[] timeskip)
        {
            // The other two axes are taken cyclically. For c = 1 this gives a1 = 2 and a2 = 0,
            // matching S1 = Tyz and S2 = Txy.
            int a1 = (c + 1) % 3, a2 = (c + 2) % 3;
            // Part d of the velocity collects the stress gradient along axis d, which is why
            // velPml[.., c, d] damps it separately.
            double[][,,] v = { v1, v2, v3 };
            double[] inc = new double[3];
            // Starts at 0 along c, because slot 0 is the face between halo cell 0 and cell 1. It
            // starts at 1 on the other axes so that the backward shear differences at index - E[a]
            // stay at 0 or above.
            for (int i = c == 0 ? 0 : 1; i <= ix; i++)
            {
                for (int j = c == 1 ? 0 : 1; j <= jx; j++)
                {
                    for (int k = c == 2 ? 0 : 1; k <= kx; k++)
                    {
                        int iR = i + E[c, 0], jR = j + E[c, 1], kR = k + E[c, 2], mL = mat[i, j, k], mR = mat[iR, jR, kR];
                        // Stores the total velocity before any skip or continue, so every visited
                        // slot, including void or skipped ones, keeps its pre-update value for the
                        // stress kernels and Surface.
                        vAux[i, j, k] = v1[i, j, k] + v2[i, j, k] + v3[i, j, k];
                        // Uses the left cell's timeskip unless that cell is void (mat 0), then the
                        // right cell's.
                        int ts = mL != 0 ? timeskip[mL] : timeskip[mR];
                        if (mL == 0 && mR == 0) { v1[i, j, k] = v2[i, j, k] = v3[i, j, k] = 0; continue; }
                        // A slot that Skips leaves its parts unchanged. On steps where it does
                        // update, dte = dt * ts covers ts base steps, e.g. ts 4 with dt 1e-7 gives
                        // 4e-7.
                        if (Skips(step, ts)) continue;
                        double dte = dt * ts, rhoL = rho[mL], rhoR = rho[mR];
                        // A void side contributes zero normal stress.
                        double tL = mL == 0 ? 0 : Tn1[i, j, k] + Tn2[i, j, k] + Tn3[i, j, k], tR = mR == 0 ? 0 : Tn1[iR, jR, kR] + Tn2[iR, jR, kR] + Tn3[iR, jR, kR];
                        // FaceType merges the two cells' bc codes for axis c. Types 6..10 go to
                        // Surface, 3 and 5 count as free, and 2 and 4 force zero velocity.
                        int type = FaceType(bc[i, j, k, c], bc[iR, jR, kR, c]);
                        bool free = type == 3 || type == 5;
                        if (type >= 6 && type <= 10)
                        {
                            // The surface row and tilt come from the left slot unless its entry is
                            // 0.
                            int row = surfRow[i, j, k, c] != 0 ? surfRow[i, j, k, c] : surfRow[iR, jR, kR, c];
                            int ag = tilt[i, j, k, c] != 0 ? tilt[i, j, k, c] : tilt[iR, jR, kR, c];
                            // Surface receives the negated normal-stress sums and the pre-update
                            // velocity. Its seven memory values per slot and axis are passed by
                            // ref, so they carry over between steps.
                            double nv = Surface(type, surf, row, Normal(ag), rhoL, rhoR, cAxis[mL], cAxis[mR], cellSize[i, j, k, c], cellSize[iR, jR, kR, c],
                                -tL, -tR, vAux[i, j, k], dte, ref mem1[i, j, k, 0, c], ref mem1[i, j, k, 1, c], ref mem1[i, j, k, 2, c],
                                ref mem2[i, j, k, 0, c], ref mem2[i, j, k, 1, c], ref mem2[i, j, k, 2, c], ref mem3[i, j, k, 0, c]);
                            // Puts the whole result in part c and zeroes the other parts, so the
                            // three parts sum to nv.
                            v[c][i, j, k] = nv; v[a1][i, j, k] = 0; v[a2][i, j, k] = 0;
                            continue;
                        }
                        // Zeroes rigid faces, and any non-free face that touches a cell with zero
                        // density.
                        if (type == 2 || type == 4 || !free && (rhoL == 0 || rhoR == 0)) { v1[i, j, k] = v2[i, j, k] = v3[i, j, k] = 0; continue; }
                        // On a free face, the side chosen by FromRight loses its stress and
                        // density. The gradient then uses only the kept side, and rhoF becomes
                        // half that side's density, e.g. rhoR 2000 gives rhoF 1000.
                        if (free && FromRight(bc[i, j, k, c])) { tL = 0; rhoL = 0; } else if (free) { tR = 0; rhoR = 0; }
                        double rhoF = 0.5 * (rhoL + rhoR);
                        // Normal stress sits at cell centres, so its difference spans the mean of
                        // the two cell widths along c.
                        inc[c] = (tR - tL) / Mid(cellSize[i, j, k, c], cellSize[iR, jR, kR, c]);
                        // Shear slots sit +1/2 along a1, so slot minus slot - E[a1] centres the
                        // difference on this face; it is divided by this cell's width along a1.
                        inc[a1] = (S1a[i, j, k] + S1b[i, j, k] - S1a[i - E[a1, 0], j - E[a1, 1], k - E[a1, 2]] - S1b[i - E[a1, 0], j - E[a1, 1], k - E[a1, 2]]) / cellSize[i, j, k, a1];
                        inc[a2] = (S2a[i, j, k] + S2b[i, j, k] - S2a[i - E[a2, 0], j - E[a2, 1], k - E[a2, 2]] - S2b[i - E[a2, 0], j - E[a2, 1], k - E[a2, 2]]) / cellSize[i, j, k, a2];
                        // (srcType - 1) / 2 picks the axis: 1 and 2 give x, 3 and 4 give y, 5 and
                        // 6 give z. Both faces bordering the source cell along c receive half,
                        // with + for odd types and - for even ones. This applies only while step
                        // <= tdr; source is read at step - 1, so steps count from 1.
                        if (srcType >= 1 && srcType <= 6 && (srcType - 1) / 2 == c && step <= tdr && (i == srcI && j == srcJ && k == srcK || iR == srcI && jR == srcJ && kR == srcK))
                            inc[c] += (srcType % 2 == 1 ? 0.5 : -0.5) * source[step - 1] / (cellSize[srcI, srcJ, srcK, 0] * cellSize[srcI, srcJ, srcK, 1] * cellSize[srcI, srcJ, srcK, 2]);
                        // Each split part d advances with its own increment dte / rhoF * inc[d]
                        // and its own coefficient velPml[.., c, d].
                        for (int d = 0; d < 3; d++)
                            v[d][i, j, k] = Damp(v[d][i, j, k], velPml[i, j, k, c, d], dte, dte / rhoF * inc[d]);
                    }
                }
            }
        }

        /// <summary>
        /// As tnorm_update_2D with dim 3: pressure -(Txx + Tyy + Tzz) / 3, cellVel[i,j,k,c], receiver
        /// codes 0 p, 1-3 vx vy vz, 4-6 Txx Tyy Tzz, 7 Tyz, 8 Tzx, 9 Txy (shear: the mean of the cell's
        /// four edges).
        /// </summary>
        public static void tnorm_update_3D(int step, int ix, int jx, int kx, int srcType, int srcI, int srcJ, int srcK, int tx, double dt,
            short[,,] mat, double[] rho, short[,,] pmlBox, double[,,,] stressPml,
            double[] c11, double[] c22, double[] c33, double[] c12, double[] c13, double[] c23, double[] c44, double[] c55, double[] c66,
            double[] x11, double[] x22, double[] x33, double[] x12, double[] x13, double[] x23, double[] x44, double[] x55, double[] x66,
            short[,,,] bc, double[,,] vx1, double[,,] vx2, double[,,] vx3, double[,,] vy1, double[,,] vy2, double[,,] vy3,
            double[,,] vz1, double[,,] vz2, double[,,] vz3, double[,,] vxAux, double[,,] vyAux, double[,,] vzAux,
            double[,,] Txx1, double[,,] Txx2, double[,,] Txx3, double[,,] Tyy1, double[,,] Tyy2, double[,,] Tyy3,
            double[,,] Tzz1, double[,,] Tzz2, double[,,] Tzz3, double[,,] Tyz1, double[,,] Tyz2, double[,,] Tzx1, double[,,] Tzx2,
            double[,,] Txy1, double[,,] Txy2, double[,,,] cellVel, double[,,,] work, double[,,] pressure, double[] sourceSum,
            int recvCount, int[] recvI, int[] recvJ, int[] recvK, int[] recvType, double[] recvValue, double[,,,] cellSize, int[] timeskip, int outputMode)
        {
            // v[d] holds the three split parts of velocity d, and aux[d] holds its totals from
            // before the velocity update.
            double[][][,,] v = { new[] { vx1, vx2, vx3 }, new[] { vy1, vy2, vy3 }, new[] { vz1, vz2, vz3 } };
            double[][,,] aux = { vxAux, vyAux, vzAux };
            double[][][,,] T = { new[] { Txx1, Txx2, Txx3 }, new[] { Tyy1, Tyy2, Tyy3 }, new[] { Tzz1, Tzz2, Tzz3 } };
            // Flattened symmetric 3x3 tables: entry 3n + d couples normal stress n to the strain
            // rate along d, e.g. n = 0, d = 2 gives c13 and x13.
            double[][] C = { c11, c12, c13, c12, c22, c23, c13, c23, c33 }, X = { x11, x12, x13, x12, x22, x23, x13, x23, x33 };
            double[] g = new double[3], gOld = new double[3];
            // Only interior cells are updated; the halo layers are read by the differences but
            // never written.
            for (int i = 1; i <= ix; i++)
            {
                for (int j = 1; j <= jx; j++)
                {
                    for (int k = 1; k <= kx; k++)
                    {
                        int m = mat[i, j, k];
                        // Void cells clear all nine normal-stress parts.
                        if (m == 0) { for (int n = 0; n < 9; n++) T[n / 3][n % 3][i, j, k] = 0; }
                        else if (!Skips(step, timeskip[m]))
                        {
                            double dte = dt * timeskip[m];
                            for (int d = 0; d < 3; d++)
                            {
                                int ib = i - E[d, 0], jb = j - E[d, 1], kb = k - E[d, 2];
                                double h = cellSize[i, j, k, d];
                                // The face i value minus the face i - E[d] value, over the cell
                                // width, gives the strain rate at the cell centre; gOld does the
                                // same with the pre-update totals.
                                g[d] = (Sum(v[d], i, j, k) - Sum(v[d], ib, jb, kb)) / h;
                                gOld[d] = (aux[d][i, j, k] - aux[d][ib, jb, kb]) / h;
                            }
                            // Part T[n][d] gains dte * C * g[d] plus X times the change in g[d]
                            // since the stored velocities. It is damped with stressPml along d,
                            // the axis its gradient comes from.
                            for (int n = 0; n < 3; n++)
                                for (int d = 0; d < 3; d++)
                                    T[n][d][i, j, k] = Damp(T[n][d][i, j, k], stressPml[i, j, k, d], dte, dte * C[3 * n + d][m] * g[d] + X[3 * n + d][m] * (g[d] - gOld[d]));
                            if (srcType == 0 && i == srcI && j == srcJ && k == srcK)
                            {
                                // sourceSum is cumulative, so rise is this step's increment; at
                                // step 1 it is sourceSum[0] alone.
                                double rise = sourceSum[step - 1] - (step > 1 ? sourceSum[step - 2] : 0.0);
                                // Subtracts the same amount from Txx, Tyy and Tzz (each through
                                // its own-axis part), an isotropic push.
                                for (int n = 0; n < 3; n++) T[n][n][i, j, k] -= rise;
                            }
                        }
                        // Computed for every interior cell, including skipped and void ones (which
                        // give 0), so receivers always find a value.
                        pressure[i, j, k] = -(Sum(T[0], i, j, k) + Sum(T[1], i, j, k) + Sum(T[2], i, j, k)) / 3;
                        // Cell velocity along d is the mean of the two faces that bracket the cell
                        // on that axis.
                        for (int d = 0; d < 3; d++)
                            cellVel[i, j, k, d] = 0.5 * (Sum(v[d], i, j, k) + Sum(v[d], i - E[d, 0], j - E[d, 1], k - E[d, 2]));
                    }
                }
            }
            // Receiver n writes recvValue[n + 1], so slot 0 is never written here; codes above 9
            // record 0.
            for (int n = 0; n < recvCount; n++)
            {
                int i = recvI[n], j = recvJ[n], k = recvK[n], code = recvType[n];
                double value = 0;
                if (code == 0) value = pressure[i, j, k];
                else if (code <= 3) value = cellVel[i, j, k, code - 1];
                else if (code <= 6) value = Sum(T[code - 4], i, j, k);
                else if (code == 7) value = EdgeMean(Tyz1, Tyz2, i, j, k, 1, 2);
                else if (code == 8) value = EdgeMean(Tzx1, Tzx2, i, j, k, 2, 0);
                else if (code == 9) value = EdgeMean(Txy1, Txy2, i, j, k, 0, 1);
                recvValue[n + 1] = value;
            }
        }

        /// <summary>
        /// Adds the split parts; an array with only two parts is allowed.
        /// </summary>
        static double Sum(double[][,,] parts, int i, int j, int k)
        {
            return parts[0][i, j, k] + parts[1][i, j, k] + (parts.Length > 2 ? parts[2][i, j, k] : 0.0);
        }

        /// <summary>Mean of a shear stress over the four edges (along the third axis) of cell (i,j,k).</summary>
        static double EdgeMean(double[,,] S1, double[,,] S2, int i, int j, int k, int a, int b)
        {
            // Bit 0 of n steps back along a and bit 1 steps back along b, giving (i,j,k), -a, -b
            // and -a-b. For a = 0, b = 1 these are (i,j), (i-1,j), (i,j-1) and (i-1,j-1).
            double s = 0;
            for (int n = 0; n < 4; n++)
            {
                int p = i - (n & 1) * E[a, 0] - (n >> 1) * E[b, 0], q = j - (n & 1) * E[a, 1] - (n >> 1) * E[b, 1], r = k - (n & 1) * E[a, 2] - (n >> 1) * E[b, 2];
                s += S1[p, q, r] + S2[p, q, r];
            }
            return s / 4;
        }

        /// <summary>Txy: (va, vb) = (vx, vy), c66, x66.</summary>
        public static void txy_update_3D(int step, int ix, int jx, int kx, double dt, short[,,] mat, short[,,] pmlBox, short[,,,] bc, double[,,,] stressPml,
            double[] c44, double[] c55, double[] c66, double[] x44, double[] x55, double[] x66,
            double[,,] va1, double[,,] va2, double[,,] va3, double[,,] vb1, double[,,] vb2, double[,,] vb3, double[,,] S1, double[,,] S2,
            double[,,,] prevVel, double[,,,] cellSize, int[] timeskip)
        {
            // Txy is stored at +1/2 along x and y. S1 takes dvx/dy and S2 takes dvy/dx.
            Shear3D(0, 1, step, ix, jx, kx, dt, mat, bc, stressPml, c66, x66, va1, va2, va3, vb1, vb2, vb3, S1, S2, prevVel, cellSize, timeskip);
        }

        /// <summary>Tyz: (va, vb) = (vy, vz), c44, x44.</summary>
        public static void tyz_update_3D(int step, int ix, int jx, int kx, double dt, short[,,] mat, short[,,] pmlBox, short[,,,] bc, double[,,,] stressPml,
            double[] c44, double[] c55, double[] c66, double[] x44, double[] x55, double[] x66,
            double[,,] va1, double[,,] va2, double[,,] va3, double[,,] vb1, double[,,] vb2, double[,,] vb3, double[,,] S1, double[,,] S2,
            double[,,,] prevVel, double[,,,] cellSize, int[] timeskip)
        {
            // Tyz takes a = y, b = z.
            Shear3D(1, 2, step, ix, jx, kx, dt, mat, bc, stressPml, c44, x44, va1, va2, va3, vb1, vb2, vb3, S1, S2, prevVel, cellSize, timeskip);
        }

        /// <summary>Tzx: (va, vb) = (vz, vx), c55, x55.</summary>
        public static void tzx_update_3D(int step, int ix, int jx, int kx, double dt, short[,,] mat, short[,,] pmlBox, short[,,,] bc, double[,,,] stressPml,
            double[] c44, double[] c55, double[] c66, double[] x44, double[] x55, double[] x66,
            double[,,] va1, double[,,] va2, double[,,] va3, double[,,] vb1, double[,,] vb2, double[,,] vb3, double[,,] S1, double[,,] S2,
            double[,,,] prevVel, double[,,,] cellSize, int[] timeskip)
        {
            // Tzx takes a = z, b = x.
            Shear3D(2, 0, step, ix, jx, kx, dt, mat, bc, stressPml, c55, x55, va1, va2, va3, vb1, vb2, vb3, S1, S2, prevVel, cellSize, timeskip);
        }

        /// <summary>Shear Sab on the edges +1/2 along a and b: S1 from dva/db, S2 from dvb/da.</summary>
        static void Shear3D(int a, int b, int step, int ix, int jx, int kx, double dt, short[,,] mat, short[,,,] bc, double[,,,] stressPml,
            double[] cT, double[] xT, double[,,] va1, double[,,] va2, double[,,] va3, double[,,] vb1, double[,,] vb2, double[,,] vb3,
            double[,,] S1, double[,,] S2, double[,,,] prevVel, double[,,,] cellSize, int[] timeskip)
        {
            double[][,,] va = { va1, va2, va3 }, vb = { vb1, vb2, vb3 };
            // Edge slots start at 0 along a and b (between halo cell 0 and cell 1) and at 1 along
            // the third axis.
            int[] lo = { 1, 1, 1 };
            lo[a] = 0; lo[b] = 0;
            for (int i = lo[0]; i <= ix; i++)
            {
                for (int j = lo[1]; j <= jx; j++)
                {
                    for (int k = lo[2]; k <= kx; k++)
                    {
                        int ia = i + E[a, 0], ja = j + E[a, 1], ka = k + E[a, 2], ib = i + E[b, 0], jb = j + E[b, 1], kb = k + E[b, 2];
                        int iab = ia + E[b, 0], jab = ja + E[b, 1], kab = ka + E[b, 2];
                        // The four cells around the edge are (i,j,k), +a, +b and +a+b.
                        int m00 = mat[i, j, k], m10 = mat[ia, ja, ka], m01 = mat[ib, jb, kb], m11 = mat[iab, jab, kab];
                        // Harmonic merges the four cells' shear values; when both results are 0
                        // the edge carries no shear.
                        double C = Harmonic(cT[m00], cT[m10], cT[m01], cT[m11]), X = Harmonic(xT[m00], xT[m10], xT[m01], xT[m11]);
                        // Checks the four faces that meet at this edge: two along a (between
                        // (i,j,k) and +a, and between +b and +a+b) and two along b. If any of them
                        // is free, both shear parts are zeroed.
                        if (C == 0 && X == 0 || IsFree(bc[i, j, k, a], bc[ia, ja, ka, a]) || IsFree(bc[ib, jb, kb, a], bc[iab, jab, kab, a])
                            || IsFree(bc[i, j, k, b], bc[ib, jb, kb, b]) || IsFree(bc[ia, ja, ka, b], bc[iab, jab, kab, b]))
                        { S1[i, j, k] = 0; S2[i, j, k] = 0; continue; }
                        // The skip rate and dte come from cell m00 only, not from the other three
                        // cells.
                        if (Skips(step, timeskip[m00])) continue;
                        double dte = dt * timeskip[m00];
                        // va and vb are at cell centres along b and a, so each spacing is the mean
                        // of two cell widths.
                        double hb = Mid(cellSize[i, j, k, b], cellSize[ib, jb, kb, b]), ha = Mid(cellSize[i, j, k, a], cellSize[ia, ja, ka, a]);
                        // Forward difference of va across the edge along b; gbOld uses the prevVel
                        // totals stored for axis a.
                        double gb = (Sum(va, ib, jb, kb) - Sum(va, i, j, k)) / hb, gbOld = (prevVel[ib, jb, kb, a] - prevVel[i, j, k, a]) / hb;
                        double ga = (Sum(vb, ia, ja, ka) - Sum(vb, i, j, k)) / ha, gaOld = (prevVel[ia, ja, ka, b] - prevVel[i, j, k, b]) / ha;
                        // S1 holds the b-derivative, so it is damped along b; S2 is damped along
                        // a.
                        S1[i, j, k] = Damp(S1[i, j, k], stressPml[i, j, k, b], dte, dte * C * gb + X * (gb - gbOld));
                        S2[i, j, k] = Damp(S2[i, j, k], stressPml[i, j, k, a], dte, dte * C * ga + X * (ga - gaOld));
                    }
                }
            }
        }

        /// <summary>prevVel[i,j,k,0] = vx of face slot (i,j,k) (the sum of its parts).</summary>
        public static void vx_store_3D(int step, int ix, int jx, int kx, double[,,] v1, double[,,] v2, double[,,] v3, double[,,,] prevVel, int[] timeskip, short[,,] mat)
        {
            // Store3D sums the three parts of vx into prevVel[.., 0].
            Store3D(0, ix, jx, kx, v1, v2, v3, prevVel);
        }

        public static void vy_store_3D(int step, int ix, int jx, int kx, double[,,] v1, double[,,] v2, double[,,] v3, double[,,,] prevVel, int[] timeskip, short[,,] mat)
        {
            Store3D(1, ix, jx, kx, v1, v2, v3, prevVel);
        }

        public static void vz_store_3D(int step, int ix, int jx, int kx, double[,,] v1, double[,,] v2, double[,,] v3, double[,,,] prevVel, int[] timeskip, short[,,] mat)
        {
            Store3D(2, ix, jx, kx, v1, v2, v3, prevVel);
        }

        /// <summary>
        /// Copies totals for axis c over the full grid, halo included.
        /// </summary>
        static void Store3D(int c, int ix, int jx, int kx, double[,,] v1, double[,,] v2, double[,,] v3, double[,,,] prevVel)
        {
            // Includes index ix + 1, because Shear3D reads prevVel at +a and +b of slots up to ix.
            for (int i = 0; i <= ix + 1; i++)
                for (int j = 0; j <= jx + 1; j++)
                    for (int k = 0; k <= kx + 1; k++)
                        prevVel[i, j, k, c] = v1[i, j, k] + v2[i, j, k] + v3[i, j, k];
        }
    }
}
