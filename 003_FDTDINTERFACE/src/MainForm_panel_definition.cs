/*
 * Estimates whether a time step is stable for several explicit FDTD update schemes: a 3-D
 * anisotropic viscoelastic solid, a membrane between two grid cells, and two mass–spring boundary
 * models, each in 2-D and 3-D forms. Each method builds that scheme's one-step amplification
 * matrix from material constants, cell sizes and dt. It passes the real and imaginary parts to
 * clapack_wrapper's zgeev as two flat arrays and returns the largest eigenvalue modulus (the
 * spectral radius). A result above 1 means some mode grows every step. The methods share no state
 * and can be called in any order.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
	public partial class MainForm
	{
		/// <summary>
		/// Forms the 9×9 matrix for a state of three velocities (indices 0–2) and six stresses
		/// (3–8). The stresses are ordered xx, yy, zz, yz, zx, xy, as the derivative pattern in the
		/// velocity rows shows. dx, dy, dz and row are divisors and must be nonzero.
		/// </summary>
		private double stabilityCheck(double row, double c11, double c22, double c33, double c12, double c13, double c23, double c44, double c55, double c66,
			double x11, double x22, double x33, double x12, double x13, double x23, double x44, double x55, double x66,
			double etax, double etay, double etaz, double dx, double dy, double dz, double dt)
		{
			// 2/dx is the largest magnitude of the staggered central-difference symbol
			// (2/dx)·sin(k·dx/2), so the matrix is evaluated at the worst-case wavenumber along
			// each axis.
			double kx = 2.0 / dx;
			double ky = 2.0 / dy;
			double kz = 2.0 / dz;
			// Half-step damping term. For example, dt = 1e-6, row = 1.2 and etax = 2.4e5 give
			// 1e-6/2/1.2·2.4e5 = 0.1.
			double dampX = dt / 2.0 / row * etax;
			double dampY = dt / 2.0 / row * etay;
			double dampZ = dt / 2.0 / row * etaz;
			// The damping is averaged over the step, so the velocity is scaled by (1−d)/(1+d).
			// With d = 0.1 this is 0.9/1.1 ≈ 0.818. With d = 0 it is 1, and the velocity is
			// neither damped nor amplified.
			double velDecayX = (1.0 - dampX) / (1.0 + dampX);
			double velDecayY = (1.0 - dampY) / (1.0 + dampY);
			double velDecayZ = (1.0 - dampZ) / (1.0 + dampZ);
			// Stress-update coefficient for one stiffness/viscosity pair along one axis. With no
			// damping it reduces to dt·c11; damping subtracts 2·x·d and divides by 1+d. The suffix
			// names which axis's damping is applied.
			double stressC11X = dt * (c11 * (1.0 - dampX) - 2.0 * x11 * dampX) / (1.0 + dampX);
			double stressC22Y = dt * (c22 * (1.0 - dampY) - 2.0 * x22 * dampY) / (1.0 + dampY);
			double stressC33Z = dt * (c33 * (1.0 - dampZ) - 2.0 * x33 * dampZ) / (1.0 + dampZ);
			double stressC12X = dt * (c12 * (1.0 - dampX) - 2.0 * x12 * dampX) / (1.0 + dampX);
			double stressC12Y = dt * (c12 * (1.0 - dampY) - 2.0 * x12 * dampY) / (1.0 + dampY);
			double stressC13X = dt * (c13 * (1.0 - dampX) - 2.0 * x13 * dampX) / (1.0 + dampX);
			double stressC13Z = dt * (c13 * (1.0 - dampZ) - 2.0 * x13 * dampZ) / (1.0 + dampZ);
			double stressC23Y = dt * (c23 * (1.0 - dampY) - 2.0 * x23 * dampY) / (1.0 + dampY);
			double stressC23Z = dt * (c23 * (1.0 - dampZ) - 2.0 * x23 * dampZ) / (1.0 + dampZ);
			double stressC44Y = dt * (c44 * (1.0 - dampY) - 2.0 * x44 * dampY) / (1.0 + dampY);
			double stressC44Z = dt * (c44 * (1.0 - dampZ) - 2.0 * x44 * dampZ) / (1.0 + dampZ);
			double stressC55Z = dt * (c55 * (1.0 - dampZ) - 2.0 * x55 * dampZ) / (1.0 + dampZ);
			double stressC55X = dt * (c55 * (1.0 - dampX) - 2.0 * x55 * dampX) / (1.0 + dampX);
			double stressC66X = dt * (c66 * (1.0 - dampX) - 2.0 * x66 * dampX) / (1.0 + dampX);
			double stressC66Y = dt * (c66 * (1.0 - dampY) - 2.0 * x66 * dampY) / (1.0 + dampY);
			// Velocity-from-stress coefficient. With zero damping it is simply dt/row.
			double velCoefX = dt / row / (1.0 + dampX);
			double velCoefY = dt / row / (1.0 + dampY);
			double velCoefZ = dt / row / (1.0 + dampZ);
			// The stress at the new step uses the velocity just updated in the same step.
			// Substituting it gives the product (dt/row)·(c·dt), plus x·dt from the viscous part,
			// over 1+d.
			double viscC11X = (c11 * dt * dt + x11 * dt) / row / (1.0 + dampX);
			double viscC22Y = (c22 * dt * dt + x22 * dt) / row / (1.0 + dampY);
			double viscC33Z = (c33 * dt * dt + x33 * dt) / row / (1.0 + dampZ);
			double viscC12X = (c12 * dt * dt + x12 * dt) / row / (1.0 + dampX);
			double viscC12Y = (c12 * dt * dt + x12 * dt) / row / (1.0 + dampY);
			double viscC13X = (c13 * dt * dt + x13 * dt) / row / (1.0 + dampX);
			double viscC13Z = (c13 * dt * dt + x13 * dt) / row / (1.0 + dampZ);
			double viscC23Y = (c23 * dt * dt + x23 * dt) / row / (1.0 + dampY);
			double viscC23Z = (c23 * dt * dt + x23 * dt) / row / (1.0 + dampZ);
			double viscC44Y = (c44 * dt * dt + x44 * dt) / row / (1.0 + dampY);
			double viscC44Z = (c44 * dt * dt + x44 * dt) / row / (1.0 + dampZ);
			double viscC55Z = (c55 * dt * dt + x55 * dt) / row / (1.0 + dampZ);
			double viscC55X = (c55 * dt * dt + x55 * dt) / row / (1.0 + dampX);
			double viscC66X = (c66 * dt * dt + x66 * dt) / row / (1.0 + dampX);
			double viscC66Y = (c66 * dt * dt + x66 * dt) / row / (1.0 + dampY);
			// The real and imaginary parts of the complex matrix are held separately, 81 entries
			// each, in row-major order (row r, column c at r·9+c). The eigenvalues are the same
			// for the transpose, so the result does not depend on which storage order the wrapper
			// assumes.
			double[] array = new double[81];
			double[] imPartMemArray = new double[81];
			double[] eigenvalue_real = new double[9];
			double[] eigenvalue_im = new double[9];
			// Velocity rows: only the diagonal damping factor is real. Each stress coupling is
			// purely imaginary because a first difference has the symbol i·k.
			array[0] = velDecayX;
			imPartMemArray[0] = 0.0;
			array[1] = 0.0;
			imPartMemArray[1] = 0.0;
			array[2] = 0.0;
			imPartMemArray[2] = 0.0;
			array[3] = 0.0;
			// Velocity x is driven by the xx stress through kx, by zx through kz (index 7) and by
			// xy through ky (index 8).
			imPartMemArray[3] = velCoefX * kx;
			array[4] = 0.0;
			imPartMemArray[4] = 0.0;
			array[5] = 0.0;
			imPartMemArray[5] = 0.0;
			array[6] = 0.0;
			imPartMemArray[6] = 0.0;
			array[7] = 0.0;
			imPartMemArray[7] = velCoefX * kz;
			array[8] = 0.0;
			imPartMemArray[8] = velCoefX * ky;
			array[9] = 0.0;
			imPartMemArray[9] = 0.0;
			array[10] = velDecayY;
			imPartMemArray[10] = 0.0;
			array[11] = 0.0;
			imPartMemArray[11] = 0.0;
			array[12] = 0.0;
			imPartMemArray[12] = 0.0;
			array[13] = 0.0;
			imPartMemArray[13] = velCoefY * ky;
			array[14] = 0.0;
			imPartMemArray[14] = 0.0;
			array[15] = 0.0;
			imPartMemArray[15] = velCoefY * kz;
			array[16] = 0.0;
			imPartMemArray[16] = 0.0;
			array[17] = 0.0;
			imPartMemArray[17] = velCoefY * kx;
			array[18] = 0.0;
			imPartMemArray[18] = 0.0;
			array[19] = 0.0;
			imPartMemArray[19] = 0.0;
			array[20] = velDecayZ;
			imPartMemArray[20] = 0.0;
			array[21] = 0.0;
			imPartMemArray[21] = 0.0;
			array[22] = 0.0;
			imPartMemArray[22] = 0.0;
			array[23] = 0.0;
			imPartMemArray[23] = velCoefZ * kz;
			array[24] = 0.0;
			imPartMemArray[24] = velCoefZ * ky;
			array[25] = 0.0;
			imPartMemArray[25] = velCoefZ * kx;
			array[26] = 0.0;
			imPartMemArray[26] = 0.0;
			// First stress row (xx). Its link to each velocity is imaginary (one derivative),
			// scaled by the matching stiffness coefficient and wavenumber.
			array[27] = 0.0;
			imPartMemArray[27] = stressC11X * kx;
			array[28] = 0.0;
			imPartMemArray[28] = stressC12Y * ky;
			array[29] = 0.0;
			imPartMemArray[29] = stressC13Z * kz;
			// The stress-to-stress entries are real and negative because two first derivatives
			// multiply: i·k·i·k = −k². The 1.0 on the diagonal carries the previous stress
			// forward.
			array[30] = 1.0 - viscC11X * kx * kx;
			imPartMemArray[30] = 0.0;
			array[31] = -viscC12Y * ky * ky;
			imPartMemArray[31] = 0.0;
			array[32] = -viscC13Z * kz * kz;
			imPartMemArray[32] = 0.0;
			array[33] = -(viscC12Y + viscC13Z) * ky * kz;
			imPartMemArray[33] = 0.0;
			array[34] = -(viscC13Z + viscC11X) * kz * kx;
			imPartMemArray[34] = 0.0;
			array[35] = -(viscC11X + viscC12Y) * kx * ky;
			imPartMemArray[35] = 0.0;
			array[36] = 0.0;
			imPartMemArray[36] = stressC12X * kx;
			array[37] = 0.0;
			imPartMemArray[37] = stressC22Y * ky;
			array[38] = 0.0;
			imPartMemArray[38] = stressC23Z * kz;
			array[39] = -viscC12X * kx * kx;
			imPartMemArray[39] = 0.0;
			array[40] = 1.0 - viscC22Y * ky * ky;
			imPartMemArray[40] = 0.0;
			array[41] = -viscC23Z * kz * kz;
			imPartMemArray[41] = 0.0;
			array[42] = -(viscC22Y + viscC23Z) * ky * kz;
			imPartMemArray[42] = 0.0;
			array[43] = -(viscC23Z + viscC12X) * kz * kx;
			imPartMemArray[43] = 0.0;
			array[44] = -(viscC12X + viscC22Y) * kx * ky;
			imPartMemArray[44] = 0.0;
			array[45] = 0.0;
			imPartMemArray[45] = stressC13X * kx;
			array[46] = 0.0;
			imPartMemArray[46] = stressC23Y * ky;
			array[47] = 0.0;
			imPartMemArray[47] = stressC33Z * kz;
			array[48] = -viscC13X * kx * kx;
			imPartMemArray[48] = 0.0;
			array[49] = -viscC23Y * ky * ky;
			imPartMemArray[49] = 0.0;
			array[50] = 1.0 - viscC33Z * kz * kz;
			imPartMemArray[50] = 0.0;
			array[51] = -(viscC23Y + viscC33Z) * ky * kz;
			imPartMemArray[51] = 0.0;
			array[52] = -(viscC33Z + viscC13X) * kz * kx;
			imPartMemArray[52] = 0.0;
			array[53] = -(viscC13X + viscC23Y) * kx * ky;
			imPartMemArray[53] = 0.0;
			// The shear rows (yz, zx, xy) each link to only two velocities and use one shear
			// constant (c44, c55, c66). Damping in the two axes involved is applied through the
			// Y/Z, Z/X and X/Y coefficient pairs.
			array[54] = 0.0;
			imPartMemArray[54] = 0.0;
			array[55] = 0.0;
			imPartMemArray[55] = stressC44Y * kz;
			array[56] = 0.0;
			imPartMemArray[56] = stressC44Z * ky;
			array[57] = 0.0;
			imPartMemArray[57] = 0.0;
			array[58] = -viscC44Y * ky * kz;
			imPartMemArray[58] = 0.0;
			array[59] = -viscC44Z * ky * kz;
			imPartMemArray[59] = 0.0;
			array[60] = 1.0 - viscC44Z * ky * ky - viscC44Y * kz * kz;
			imPartMemArray[60] = 0.0;
			array[61] = -viscC44Z * kx * ky;
			imPartMemArray[61] = 0.0;
			array[62] = -viscC44Y * kz * kx;
			imPartMemArray[62] = 0.0;
			array[63] = 0.0;
			imPartMemArray[63] = stressC55X * kz;
			array[64] = 0.0;
			imPartMemArray[64] = 0.0;
			array[65] = 0.0;
			imPartMemArray[65] = stressC55Z * kx;
			array[66] = -viscC55X * kz * kx;
			imPartMemArray[66] = 0.0;
			array[67] = 0.0;
			imPartMemArray[67] = 0.0;
			array[68] = -viscC55Z * kz * kx;
			imPartMemArray[68] = 0.0;
			array[69] = -viscC55Z * kx * ky;
			imPartMemArray[69] = 0.0;
			array[70] = 1.0 - viscC55X * kz * kz - viscC55Z * kx * kx;
			imPartMemArray[70] = 0.0;
			array[71] = -viscC55X * ky * kz;
			imPartMemArray[71] = 0.0;
			array[72] = 0.0;
			imPartMemArray[72] = stressC66X * ky;
			array[73] = 0.0;
			imPartMemArray[73] = stressC66Y * kx;
			array[74] = 0.0;
			imPartMemArray[74] = 0.0;
			array[75] = -viscC66X * kx * ky;
			imPartMemArray[75] = 0.0;
			array[76] = -viscC66Y * kx * ky;
			imPartMemArray[76] = 0.0;
			array[77] = 0.0;
			imPartMemArray[77] = 0.0;
			array[78] = -viscC66Y * kz * kx;
			imPartMemArray[78] = 0.0;
			array[79] = -viscC66X * ky * kz;
			imPartMemArray[79] = 0.0;
			array[80] = 1.0 - viscC66Y * kx * kx - viscC66X * ky * ky;
			imPartMemArray[80] = 0.0;
			// Stays 0.0 if zgeev throws, so a failed calculation returns 0.0 after the message
			// box.
			double maxAbsEigenValue = 0.0;
			try
			{
				// zgeev is the LAPACK complex general eigenvalue solver. The eigenvalues come back
				// as separate real and imaginary arrays of length 9.
				clapack_wrapper.Function.zgeev(9, array, imPartMemArray, ref eigenvalue_real, ref eigenvalue_im);
				for (int i = 0; i < 9; i++)
				{
					// Modulus |λ| = sqrt(re² + im²). For example, re = 0.6 and im = 0.8 give 1.0,
					// which is exactly the neutral-stability boundary.
					if (Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]) > maxAbsEigenValue)
					{
						maxAbsEigenValue = Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]);
					}
				}
			}
			catch (clapack_wrapper.exception.ClwException)
			{
				// The exception is handled here rather than passed to the caller. The user sees
				// the message and the method still returns.
				MessageBox.Show("Calculating stability condition failed (#23)", "CLAPACK Error");
			}
			return maxAbsEigenValue;
		}

		/// <summary>
		/// Builds a 4×4 matrix for a membrane between cells of widths dx1 and dx2 in 2-D. The state
		/// is two cell values (rows 0–1), a membrane rate term (row 2) and an accumulated term (row
		/// 3). row, cp, sd, dx1, dx2 and dy must be nonzero, and 2·row·meanDx + fr·dt must not be
		/// zero.
		/// </summary>
		private double stabilityCheckMembrane2d(double row, double cp, double fr, double sd,
			double dx1, double dx2, double dy, double dt)
		{
			// Characteristic impedance row·cp and bulk modulus row·cp². Their ratio
			// bulkModulus/impedance equals cp, which lateralCoef relies on.
			double impedance = row * cp;
			double bulkModulus = row * cp * cp;
			// The membrane's mass per area uses the mean of the two adjacent cell widths.
			double meanDx = (dx1 + dx2) / 2.0;
			double coef1 = bulkModulus * dt / dx1;
			double coef2 = bulkModulus * dt / dx2;
			double complianceCoef = dt / sd;
			double invImpedance = 1.0 / impedance;
			// Damping factor with the same (1−d)/(1+d) form, where d = fr·dt/(2·row·meanDx). For
			// row = 1.2, meanDx = 1e-3, fr = 1200 and dt = 1e-6: (2.4e-3 − 1.2e-3)/(2.4e-3 +
			// 1.2e-3) = 1/3. With fr = 0 it is 1.
			double massDecay = (2.0 * row * meanDx - fr * dt) / (2.0 * row * meanDx + fr * dt);
			// With the same numbers: 2e-6/3.6e-3 ≈ 5.56e-4.
			double massCoef = 2.0 * dt / (2.0 * row * meanDx + fr * dt);
			// Reduces to 2·cp·dt/dy. For example, cp = 340, dt = 1e-6 and dy = 1e-3 give 0.68.
			// This amount is subtracted from both cell diagonals.
			double lateralCoef = bulkModulus * 2.0 * dt / impedance * (1.0 / dy);
			double[] array = new double[16];
			double[] imPartMemArray = new double[16];
			double[] eigenvalue_real = new double[4];
			double[] eigenvalue_im = new double[4];
			// Row 0 is the cell on the dx1 side. Its diagonal loses the membrane, compliance and
			// impedance terms scaled by coef1, and also the lateral term.
			array[0] = 1.0 - coef1 * (massCoef + complianceCoef + invImpedance) - lateralCoef;
			imPartMemArray[0] = 0.0;
			array[1] = coef1 * (massCoef + complianceCoef);
			imPartMemArray[1] = 0.0;
			array[2] = (0.0 - coef1) * massDecay;
			imPartMemArray[2] = 0.0;
			array[3] = 0.0 - coef1;
			imPartMemArray[3] = 0.0;
			// Row 1 mirrors row 0 for the dx2 side, with coef2 and the opposite signs on the
			// membrane columns.
			array[4] = coef2 * (massCoef + complianceCoef);
			imPartMemArray[4] = 0.0;
			array[5] = 1.0 - coef2 * (massCoef + complianceCoef + invImpedance) - lateralCoef;
			imPartMemArray[5] = 0.0;
			array[6] = coef2 * massDecay;
			imPartMemArray[6] = 0.0;
			array[7] = coef2;
			imPartMemArray[7] = 0.0;
			// Row 2 updates by massCoef times the difference between rows 0 and 1, then decays by
			// massDecay.
			array[8] = massCoef;
			imPartMemArray[8] = 0.0;
			array[9] = 0.0 - massCoef;
			imPartMemArray[9] = 0.0;
			array[10] = massDecay;
			imPartMemArray[10] = 0.0;
			array[11] = 0.0;
			imPartMemArray[11] = 0.0;
			// Row 3 accumulates complianceCoef times the same difference. Its diagonal is exactly
			// 1, so nothing decays it.
			array[12] = complianceCoef;
			imPartMemArray[12] = 0.0;
			array[13] = 0.0 - complianceCoef;
			imPartMemArray[13] = 0.0;
			array[14] = 0.0;
			imPartMemArray[14] = 0.0;
			array[15] = 1.0;
			imPartMemArray[15] = 0.0;
			double maxAbsEigenValue = 0.0;
			try
			{
				// Same eigenvalue step as the 9×9 case, here with a 4×4 matrix and 4 eigenvalues.
				clapack_wrapper.Function.zgeev(4, array, imPartMemArray, ref eigenvalue_real, ref eigenvalue_im);
				for (int i = 0; i < 4; i++)
				{
					if (Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]) > maxAbsEigenValue)
					{
						maxAbsEigenValue = Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]);
					}
				}
			}
			catch (clapack_wrapper.exception.ClwException)
			{
				MessageBox.Show("Calculating stability condition failed (#22)", "CLAPACK Error");
			}
			return maxAbsEigenValue;
		}

		/// <summary>
		/// Identical to stabilityCheckMembrane2d except that lateralCoef also includes the 1/dz
		/// direction, so dz must be nonzero too.
		/// </summary>
		private double stabilityCheckMembrane(double row, double cp, double fr, double sd,
			double dx1, double dx2, double dy, double dz, double dt)
		{
			double impedance = row * cp;
			double bulkModulus = row * cp * cp;
			double meanDx = (dx1 + dx2) / 2.0;
			double coef1 = bulkModulus * dt / dx1;
			double coef2 = bulkModulus * dt / dx2;
			double complianceCoef = dt / sd;
			double invImpedance = 1.0 / impedance;
			double massDecay = (2.0 * row * meanDx - fr * dt) / (2.0 * row * meanDx + fr * dt);
			double massCoef = 2.0 * dt / (2.0 * row * meanDx + fr * dt);
			// Becomes 2·cp·dt·(1/dy + 1/dz). With cp = 340, dt = 1e-6 and dy = dz = 1e-3 this is
			// 1.36.
			double lateralCoef = bulkModulus * 2.0 * dt / impedance * (1.0 / dy + 1.0 / dz);
			double[] array = new double[16];
			double[] imPartMemArray = new double[16];
			double[] eigenvalue_real = new double[4];
			double[] eigenvalue_im = new double[4];
			array[0] = 1.0 - coef1 * (massCoef + complianceCoef + invImpedance) - lateralCoef;
			imPartMemArray[0] = 0.0;
			array[1] = coef1 * (massCoef + complianceCoef);
			imPartMemArray[1] = 0.0;
			array[2] = (0.0 - coef1) * massDecay;
			imPartMemArray[2] = 0.0;
			array[3] = 0.0 - coef1;
			imPartMemArray[3] = 0.0;
			array[4] = coef2 * (massCoef + complianceCoef);
			imPartMemArray[4] = 0.0;
			array[5] = 1.0 - coef2 * (massCoef + complianceCoef + invImpedance) - lateralCoef;
			imPartMemArray[5] = 0.0;
			array[6] = coef2 * massDecay;
			imPartMemArray[6] = 0.0;
			array[7] = coef2;
			imPartMemArray[7] = 0.0;
			array[8] = massCoef;
			imPartMemArray[8] = 0.0;
			array[9] = 0.0 - massCoef;
			imPartMemArray[9] = 0.0;
			array[10] = massDecay;
			imPartMemArray[10] = 0.0;
			array[11] = 0.0;
			imPartMemArray[11] = 0.0;
			array[12] = complianceCoef;
			imPartMemArray[12] = 0.0;
			array[13] = 0.0 - complianceCoef;
			imPartMemArray[13] = 0.0;
			array[14] = 0.0;
			imPartMemArray[14] = 0.0;
			array[15] = 1.0;
			imPartMemArray[15] = 0.0;
			double maxAbsEigenValue = 0.0;
			try
			{
				clapack_wrapper.Function.zgeev(4, array, imPartMemArray, ref eigenvalue_real, ref eigenvalue_im);
				for (int i = 0; i < 4; i++)
				{
					if (Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]) > maxAbsEigenValue)
					{
						maxAbsEigenValue = Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]);
					}
				}
			}
			catch (clapack_wrapper.exception.ClwException)
			{
				MessageBox.Show("Calculating stability condition failed (#22)", "CLAPACK Error");
			}
			return maxAbsEigenValue;
		}

		/// <summary>
		/// Builds a 5×5 matrix for a cell coupled to a two-mass chain (m1, m2 joined by k1, with m2
		/// anchored by k2). Each mass uses a two-step recurrence. It is written in one-step form by
		/// keeping each mass's previous value as an extra state. Order: cell (0), m1 now (1), m1
		/// before (2), m2 now (3), m2 before (4).
		/// </summary>
		private double stabilityCheckSakamoto2d(double row, double cp,
			double m1, double m2, double k1, double k2, double dx, double dy, double dt)
		{
			double impedance = row * cp;
			double bulkModulus = row * cp * cp;
			double[] array = new double[25];
			double[] imPartMemArray = new double[25];
			double[] eigenvalue_real = new double[5];
			double[] eigenvalue_im = new double[5];
			// The lateral part is bulkModulus·dt/dy·2/impedance = 2·cp·dt/dy, the same term the
			// membrane models subtract.
			array[0] = 1.0 - bulkModulus * dt / dx * (dt / m1 + 1.0 / impedance) - bulkModulus * dt / dy * 2.0 / impedance;
			imPartMemArray[0] = 0.0;
			array[1] = (0.0 - bulkModulus) * dt / dx * (1.0 / dt - k1 / m1 * dt);
			imPartMemArray[1] = 0.0;
			array[2] = bulkModulus / dx;
			imPartMemArray[2] = 0.0;
			array[3] = (0.0 - bulkModulus) * dt * dt / dx * k1 / m1;
			imPartMemArray[3] = 0.0;
			array[4] = 0.0;
			imPartMemArray[4] = 0.0;
			// Row 1 is the two-step update for m1: dt²/m1 times the cell value, plus (2 −
			// k1/m1·dt²)·now − before + k1/m1·dt²·(m2 now).
			array[5] = dt * dt / m1;
			imPartMemArray[5] = 0.0;
			array[6] = 2.0 - k1 / m1 * dt * dt;
			imPartMemArray[6] = 0.0;
			array[7] = -1.0;
			imPartMemArray[7] = 0.0;
			array[8] = k1 / m1 * dt * dt;
			imPartMemArray[8] = 0.0;
			array[9] = 0.0;
			imPartMemArray[9] = 0.0;
			// Shift row: its single 1.0 copies m1's current value into the "before" slot for the
			// next step.
			array[10] = 0.0;
			imPartMemArray[10] = 0.0;
			array[11] = 1.0;
			imPartMemArray[11] = 0.0;
			array[12] = 0.0;
			imPartMemArray[12] = 0.0;
			array[13] = 0.0;
			imPartMemArray[13] = 0.0;
			array[14] = 0.0;
			imPartMemArray[14] = 0.0;
			array[15] = 0.0;
			imPartMemArray[15] = 0.0;
			// Row 3 is the m2 update. It is not driven by the cell (column 0 is zero). It feels m1
			// through k1 and loses k1 + k2 on its diagonal.
			array[16] = k1 / m2 * dt * dt;
			imPartMemArray[16] = 0.0;
			array[17] = 0.0;
			imPartMemArray[17] = 0.0;
			array[18] = 2.0 - k1 / m2 * dt * dt - k2 / m2 * dt * dt;
			imPartMemArray[18] = 0.0;
			array[19] = -1.0;
			imPartMemArray[19] = 0.0;
			array[20] = 0.0;
			imPartMemArray[20] = 0.0;
			array[21] = 0.0;
			imPartMemArray[21] = 0.0;
			array[22] = 0.0;
			imPartMemArray[22] = 0.0;
			// Shift row for m2. It copies column 3 into the "before" slot.
			array[23] = 1.0;
			imPartMemArray[23] = 0.0;
			array[24] = 0.0;
			imPartMemArray[24] = 0.0;
			double maxAbsEigenValue = 0.0;
			try
			{
				clapack_wrapper.Function.zgeev(5, array, imPartMemArray, ref eigenvalue_real, ref eigenvalue_im);
				for (int i = 0; i < 5; i++)
				{
					if (Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]) > maxAbsEigenValue)
					{
						maxAbsEigenValue = Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]);
					}
				}
			}
			catch (clapack_wrapper.exception.ClwException)
			{
				MessageBox.Show("Calculating stability condition failed (#22)", "CLAPACK Error");
			}
			return maxAbsEigenValue;
		}

		/// <summary>
		/// Same five-state matrix as stabilityCheckSakamoto2d, with an extra lateral loss for the z
		/// direction. dz must be nonzero.
		/// </summary>
		private double stabilityCheckSakamoto(double row, double cp,
			double m1, double m2, double k1, double k2, double dx, double dy, double dz, double dt)
		{
			double impedance = row * cp;
			double bulkModulus = row * cp * cp;
			double[] array = new double[25];
			double[] imPartMemArray = new double[25];
			double[] eigenvalue_real = new double[5];
			double[] eigenvalue_im = new double[5];
			// Adds 2·cp·dt/dz to the lateral loss. Every other entry matches the 2-D version.
			array[0] = 1.0 - bulkModulus * dt / dx * (dt / m1 + 1.0 / impedance) - bulkModulus * dt / dy * 2.0 / impedance - bulkModulus * dt / dz * 2.0 / impedance;
			imPartMemArray[0] = 0.0;
			array[1] = (0.0 - bulkModulus) * dt / dx * (1.0 / dt - k1 / m1 * dt);
			imPartMemArray[1] = 0.0;
			array[2] = bulkModulus / dx;
			imPartMemArray[2] = 0.0;
			array[3] = (0.0 - bulkModulus) * dt * dt / dx * k1 / m1;
			imPartMemArray[3] = 0.0;
			array[4] = 0.0;
			imPartMemArray[4] = 0.0;
			array[5] = dt * dt / m1;
			imPartMemArray[5] = 0.0;
			array[6] = 2.0 - k1 / m1 * dt * dt;
			imPartMemArray[6] = 0.0;
			array[7] = -1.0;
			imPartMemArray[7] = 0.0;
			array[8] = k1 / m1 * dt * dt;
			imPartMemArray[8] = 0.0;
			array[9] = 0.0;
			imPartMemArray[9] = 0.0;
			array[10] = 0.0;
			imPartMemArray[10] = 0.0;
			array[11] = 1.0;
			imPartMemArray[11] = 0.0;
			array[12] = 0.0;
			imPartMemArray[12] = 0.0;
			array[13] = 0.0;
			imPartMemArray[13] = 0.0;
			array[14] = 0.0;
			imPartMemArray[14] = 0.0;
			array[15] = 0.0;
			imPartMemArray[15] = 0.0;
			array[16] = k1 / m2 * dt * dt;
			imPartMemArray[16] = 0.0;
			array[17] = 0.0;
			imPartMemArray[17] = 0.0;
			array[18] = 2.0 - k1 / m2 * dt * dt - k2 / m2 * dt * dt;
			imPartMemArray[18] = 0.0;
			array[19] = -1.0;
			imPartMemArray[19] = 0.0;
			array[20] = 0.0;
			imPartMemArray[20] = 0.0;
			array[21] = 0.0;
			imPartMemArray[21] = 0.0;
			array[22] = 0.0;
			imPartMemArray[22] = 0.0;
			array[23] = 1.0;
			imPartMemArray[23] = 0.0;
			array[24] = 0.0;
			imPartMemArray[24] = 0.0;
			double maxAbsEigenValue = 0.0;
			try
			{
				clapack_wrapper.Function.zgeev(5, array, imPartMemArray, ref eigenvalue_real, ref eigenvalue_im);
				for (int i = 0; i < 5; i++)
				{
					if (Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]) > maxAbsEigenValue)
					{
						maxAbsEigenValue = Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]);
					}
				}
			}
			catch (clapack_wrapper.exception.ClwException)
			{
				MessageBox.Show("Calculating stability condition failed (#22)", "CLAPACK Error");
			}
			return maxAbsEigenValue;
		}

		/// <summary>
		/// Builds an 8×8 matrix for a three-mass chain (m1–k1–m2–k2–m3) between two cells. Cell 1
		/// (row 0) couples only to m1 and cell 2 (row 1) only to m3; the two cells link only
		/// through the chain. Masses take rows 2, 4 and 6, each followed by a shift row holding its
		/// previous value.
		/// </summary>
		private double stabilityCheckToyoda2d(double row, double cp,
			double m1, double m2, double m3, double k1, double k2, double dx1, double dx2, double dy, double dt)
		{
			// row2 is the impedance row·cp, not a second density.
			double row2 = row * cp;
			double bulkModulus = row * cp * cp;
			double[] array = new double[64];
			double[] imPartMemArray = new double[64];
			double[] eigenvalue_real = new double[8];
			double[] eigenvalue_im = new double[8];
			// Cell 1 diagonal: the loss through m1 and the impedance over dx1, plus the lateral
			// term 2·cp·dt/dy.
			array[0] = 1.0 - bulkModulus * dt / dx1 * (dt / m1 + 1.0 / row2) - bulkModulus * dt / dy * 2.0 / row2;
			imPartMemArray[0] = 0.0;
			array[1] = 0.0;
			imPartMemArray[1] = 0.0;
			array[2] = (0.0 - bulkModulus) * dt / dx1 * (1.0 / dt - k1 / m1 * dt);
			imPartMemArray[2] = 0.0;
			array[3] = bulkModulus / dx1;
			imPartMemArray[3] = 0.0;
			array[4] = (0.0 - bulkModulus) * dt * dt / dx1 * k1 / m1;
			imPartMemArray[4] = 0.0;
			array[5] = 0.0;
			imPartMemArray[5] = 0.0;
			array[6] = 0.0;
			imPartMemArray[6] = 0.0;
			array[7] = 0.0;
			imPartMemArray[7] = 0.0;
			array[8] = 0.0;
			imPartMemArray[8] = 0.0;
			// Cell 2 uses dx2 and m3. Its couplings to m3 (columns 4, 6, 7) have the opposite
			// signs to cell 1's, so the two cells are driven from opposite faces of the chain.
			array[9] = 1.0 - bulkModulus * dt / dx2 * (dt / m3 + 1.0 / row2) - bulkModulus * dt / dy * 2.0 / row2;
			imPartMemArray[9] = 0.0;
			array[10] = 0.0;
			imPartMemArray[10] = 0.0;
			array[11] = 0.0;
			imPartMemArray[11] = 0.0;
			array[12] = bulkModulus * dt * dt / dx2 * k2 / m3;
			imPartMemArray[12] = 0.0;
			array[13] = 0.0;
			imPartMemArray[13] = 0.0;
			array[14] = bulkModulus * dt / dx2 * (1.0 / dt - k2 / m3 * dt);
			imPartMemArray[14] = 0.0;
			array[15] = (0.0 - bulkModulus) / dx2;
			imPartMemArray[15] = 0.0;
			// Row 2 is m1's two-step update, driven by cell 1 and by m2 (column 4) through k1.
			array[16] = dt * dt / m1;
			imPartMemArray[16] = 0.0;
			array[17] = 0.0;
			imPartMemArray[17] = 0.0;
			array[18] = 2.0 - k1 / m1 * dt * dt;
			imPartMemArray[18] = 0.0;
			array[19] = -1.0;
			imPartMemArray[19] = 0.0;
			array[20] = k1 / m1 * dt * dt;
			imPartMemArray[20] = 0.0;
			array[21] = 0.0;
			imPartMemArray[21] = 0.0;
			array[22] = 0.0;
			imPartMemArray[22] = 0.0;
			array[23] = 0.0;
			imPartMemArray[23] = 0.0;
			// Index 26 is row 3, column 2: the shift that stores m1's previous value.
			array[24] = 0.0;
			imPartMemArray[24] = 0.0;
			array[25] = 0.0;
			imPartMemArray[25] = 0.0;
			array[26] = 1.0;
			imPartMemArray[26] = 0.0;
			array[27] = 0.0;
			imPartMemArray[27] = 0.0;
			array[28] = 0.0;
			imPartMemArray[28] = 0.0;
			array[29] = 0.0;
			imPartMemArray[29] = 0.0;
			array[30] = 0.0;
			imPartMemArray[30] = 0.0;
			array[31] = 0.0;
			imPartMemArray[31] = 0.0;
			// Row 4 is the middle mass m2. It is pulled by m1 through k1 and by m3 (column 6)
			// through k2, and loses both on its diagonal.
			array[32] = 0.0;
			imPartMemArray[32] = 0.0;
			array[33] = 0.0;
			imPartMemArray[33] = 0.0;
			array[34] = k1 / m2 * dt * dt;
			imPartMemArray[34] = 0.0;
			array[35] = 0.0;
			imPartMemArray[35] = 0.0;
			array[36] = 2.0 - (k1 + k2) / m2 * dt * dt;
			imPartMemArray[36] = 0.0;
			array[37] = -1.0;
			imPartMemArray[37] = 0.0;
			array[38] = k2 / m2 * dt * dt;
			imPartMemArray[38] = 0.0;
			array[39] = 0.0;
			imPartMemArray[39] = 0.0;
			array[40] = 0.0;
			imPartMemArray[40] = 0.0;
			array[41] = 0.0;
			imPartMemArray[41] = 0.0;
			array[42] = 0.0;
			imPartMemArray[42] = 0.0;
			array[43] = 0.0;
			imPartMemArray[43] = 0.0;
			array[44] = 1.0;
			imPartMemArray[44] = 0.0;
			array[45] = 0.0;
			imPartMemArray[45] = 0.0;
			array[46] = 0.0;
			imPartMemArray[46] = 0.0;
			array[47] = 0.0;
			imPartMemArray[47] = 0.0;
			array[48] = 0.0;
			imPartMemArray[48] = 0.0;
			// Row 6 is m3. It is driven by cell 2 with a negative sign (−dt²/m3) and by m2 through
			// k2. Index 62 later stores its previous value.
			array[49] = (0.0 - dt * dt) / m3;
			imPartMemArray[49] = 0.0;
			array[50] = 0.0;
			imPartMemArray[50] = 0.0;
			array[51] = 0.0;
			imPartMemArray[51] = 0.0;
			array[52] = k2 / m3 * dt * dt;
			imPartMemArray[52] = 0.0;
			array[53] = 0.0;
			imPartMemArray[53] = 0.0;
			array[54] = 2.0 - k2 / m3 * dt * dt;
			imPartMemArray[54] = 0.0;
			array[55] = -1.0;
			imPartMemArray[55] = 0.0;
			array[56] = 0.0;
			imPartMemArray[56] = 0.0;
			array[57] = 0.0;
			imPartMemArray[57] = 0.0;
			array[58] = 0.0;
			imPartMemArray[58] = 0.0;
			array[59] = 0.0;
			imPartMemArray[59] = 0.0;
			array[60] = 0.0;
			imPartMemArray[60] = 0.0;
			array[61] = 0.0;
			imPartMemArray[61] = 0.0;
			array[62] = 1.0;
			imPartMemArray[62] = 0.0;
			array[63] = 0.0;
			imPartMemArray[63] = 0.0;

			double maxAbsEigenValue = 0.0;
			try
			{
				// 8 eigenvalues. The loop keeps the largest modulus, as in the other methods.
				clapack_wrapper.Function.zgeev(8, array, imPartMemArray, ref eigenvalue_real, ref eigenvalue_im);
				for (int i = 0; i < 8; i++)
					if (Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]) > maxAbsEigenValue)
						maxAbsEigenValue = Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]);
			}
			catch (clapack_wrapper.exception.ClwException)
			{
				MessageBox.Show("Calculating stability condition failed (#22)", "CLAPACK Error");
			}

			return maxAbsEigenValue;
		}

		
		/// <summary>
		/// 3-D form of stabilityCheckToyoda2d. It is the same eight-state matrix, with the
		/// z-direction lateral loss added to both cell diagonals. dz must be nonzero.
		/// </summary>
		private double stabilityCheckToyoda(double row, double cp,
			double m1, double m2, double m3, double k1, double k2, double dx1, double dx2, double dy, double dz, double dt)
		{
			double row2 = row * cp;
			double bulkModulus = row * cp * cp;
			double[] array = new double[64];
			double[] imPartMemArray = new double[64];
			double[] eigenvalue_real = new double[8];   //real
			double[] eigenvalue_im = new double[8];		//imaginary
			// Each cell diagonal subtracts 2·cp·dt/dy and 2·cp·dt/dz. With cp = 340, dt = 1e-6 and
			// dy = dz = 1e-3, that totals 1.36 before the chain terms.
			array[0] = 1.0 - bulkModulus * dt / dx1 * (dt / m1 + 1.0 / row2) - bulkModulus * dt / dy * 2.0 / row2 - bulkModulus * dt / dz * 2.0 / row2;
			imPartMemArray[0] = 0.0;
			array[1] = 0.0;
			imPartMemArray[1] = 0.0;
			array[2] = (0.0 - bulkModulus) * dt / dx1 * (1.0 / dt - k1 / m1 * dt);
			imPartMemArray[2] = 0.0;
			array[3] = bulkModulus / dx1;
			imPartMemArray[3] = 0.0;
			array[4] = (0.0 - bulkModulus) * dt * dt / dx1 * k1 / m1;
			imPartMemArray[4] = 0.0;
			array[5] = 0.0;
			imPartMemArray[5] = 0.0;
			array[6] = 0.0;
			imPartMemArray[6] = 0.0;
			array[7] = 0.0;
			imPartMemArray[7] = 0.0;
			array[8] = 0.0;
			imPartMemArray[8] = 0.0;
			array[9] = 1.0 - bulkModulus * dt / dx2 * (dt / m3 + 1.0 / row2) - bulkModulus * dt / dy * 2.0 / row2 - bulkModulus * dt / dz * 2.0 / row2;
			imPartMemArray[9] = 0.0;
			array[10] = 0.0;
			imPartMemArray[10] = 0.0;
			array[11] = 0.0;
			imPartMemArray[11] = 0.0;
			array[12] = bulkModulus * dt * dt / dx2 * k2 / m3;
			imPartMemArray[12] = 0.0;
			array[13] = 0.0;
			imPartMemArray[13] = 0.0;
			array[14] = bulkModulus * dt / dx2 * (1.0 / dt - k2 / m3 * dt);
			imPartMemArray[14] = 0.0;
			array[15] = (0.0 - bulkModulus) / dx2;
			imPartMemArray[15] = 0.0;
			array[16] = dt * dt / m1;
			imPartMemArray[16] = 0.0;
			array[17] = 0.0;
			imPartMemArray[17] = 0.0;
			array[18] = 2.0 - k1 / m1 * dt * dt;
			imPartMemArray[18] = 0.0;
			array[19] = -1.0;
			imPartMemArray[19] = 0.0;
			array[20] = k1 / m1 * dt * dt;
			imPartMemArray[20] = 0.0;
			array[21] = 0.0;
			imPartMemArray[21] = 0.0;
			array[22] = 0.0;
			imPartMemArray[22] = 0.0;
			array[23] = 0.0;
			imPartMemArray[23] = 0.0;
			array[24] = 0.0;
			imPartMemArray[24] = 0.0;
			array[25] = 0.0;
			imPartMemArray[25] = 0.0;
			array[26] = 1.0;
			imPartMemArray[26] = 0.0;
			array[27] = 0.0;
			imPartMemArray[27] = 0.0;
			array[28] = 0.0;
			imPartMemArray[28] = 0.0;
			array[29] = 0.0;
			imPartMemArray[29] = 0.0;
			array[30] = 0.0;
			imPartMemArray[30] = 0.0;
			array[31] = 0.0;
			imPartMemArray[31] = 0.0;
			array[32] = 0.0;
			imPartMemArray[32] = 0.0;
			array[33] = 0.0;
			imPartMemArray[33] = 0.0;
			array[34] = k1 / m2 * dt * dt;
			imPartMemArray[34] = 0.0;
			array[35] = 0.0;
			imPartMemArray[35] = 0.0;
			array[36] = 2.0 - (k1 + k2) / m2 * dt * dt;
			imPartMemArray[36] = 0.0;
			array[37] = -1.0;
			imPartMemArray[37] = 0.0;
			array[38] = k2 / m2 * dt * dt;
			imPartMemArray[38] = 0.0;
			array[39] = 0.0;
			imPartMemArray[39] = 0.0;
			array[40] = 0.0;
			imPartMemArray[40] = 0.0;
			array[41] = 0.0;
			imPartMemArray[41] = 0.0;
			array[42] = 0.0;
			imPartMemArray[42] = 0.0;
			array[43] = 0.0;
			imPartMemArray[43] = 0.0;
			array[44] = 1.0;
			imPartMemArray[44] = 0.0;
			array[45] = 0.0;
			imPartMemArray[45] = 0.0;
			array[46] = 0.0;
			imPartMemArray[46] = 0.0;
			array[47] = 0.0;
			imPartMemArray[47] = 0.0;
			array[48] = 0.0;
			imPartMemArray[48] = 0.0;
			array[49] = (0.0 - dt * dt) / m3;
			imPartMemArray[49] = 0.0;
			array[50] = 0.0;
			imPartMemArray[50] = 0.0;
			array[51] = 0.0;
			imPartMemArray[51] = 0.0;
			array[52] = k2 / m3 * dt * dt;
			imPartMemArray[52] = 0.0;
			array[53] = 0.0;
			imPartMemArray[53] = 0.0;
			array[54] = 2.0 - k2 / m3 * dt * dt;
			imPartMemArray[54] = 0.0;
			array[55] = -1.0;
			imPartMemArray[55] = 0.0;
			array[56] = 0.0;
			imPartMemArray[56] = 0.0;
			array[57] = 0.0;
			imPartMemArray[57] = 0.0;
			array[58] = 0.0;
			imPartMemArray[58] = 0.0;
			array[59] = 0.0;
			imPartMemArray[59] = 0.0;
			array[60] = 0.0;
			imPartMemArray[60] = 0.0;
			array[61] = 0.0;
			imPartMemArray[61] = 0.0;
			array[62] = 1.0;
			imPartMemArray[62] = 0.0;
			array[63] = 0.0;
			imPartMemArray[63] = 0.0;

			double maxAbsEigenValue = 0.0;
			try
			{
				// On success this returns the spectral radius. If zgeev throws, the message is
				// shown and 0.0 is returned.
				clapack_wrapper.Function.zgeev(8, array, imPartMemArray, ref eigenvalue_real, ref eigenvalue_im);
				for (int i = 0; i < 8; i++)
					if (Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]) > maxAbsEigenValue)
						maxAbsEigenValue = Math.Sqrt(eigenvalue_real[i] * eigenvalue_real[i] + eigenvalue_im[i] * eigenvalue_im[i]);
			}
			catch (clapack_wrapper.exception.ClwException)
			{
				MessageBox.Show("Calculating stability condition failed (#22)", "CLAPACK Error");
			}

			return maxAbsEigenValue;
			
		}

	}
}
