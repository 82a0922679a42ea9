/*
 * Computes the eigenvalues of a general complex n×n matrix through LAPACK zgeev. The public method
 * checks the array sizes and interleaves the separate real and imaginary parts into LAPACK's
 * complex layout. It then calls the native routine without eigenvectors and splits the interleaved
 * results back into the caller's arrays. Load failures and a nonzero info both come back as
 * ClwException.
 */
using System;
using System.Runtime.InteropServices;
using clapack_wrapper.exception;

namespace clapack_wrapper
{
    /// <summary>
    /// CLAPACK の関数のラッパー (LAPACK は Debian の liblapack3)
    /// </summary>
    public static class Function
    {
        /// <summary>
        /// This is the Fortran entry point, so every scalar goes by reference. The two trailing
        /// IntPtr values are the hidden lengths of the one-character job strings.
        /// </summary>
        [DllImport("liblapack.so.3", EntryPoint = "zgeev_")]
        private static extern void zgeev_(ref byte jobvl, ref byte jobvr, ref int n, double[] a, ref int lda,
            double[] w, double[] vl, ref int ldvl, double[] vr, ref int ldvr,
            double[] work, ref int lwork, double[] rwork, out int info, IntPtr jobvlLength, IntPtr jobvrLength);

        /// <summary>
        /// 一般複素行列の固有値を求める (LAPACK zgeev)
        /// </summary>
        /// <param name="n">行列の次数</param>
        /// <param name="re">行列の実部 (n*n, 要素 (r, c) は n*r + c)</param>
        /// <param name="im">行列の虚部 (n*n)</param>
        /// <param name="eigRe">固有値の実部 (n)</param>
        /// <param name="eigIm">固有値の虚部 (n)</param>
        public static void zgeev(int n, double[] re, double[] im, ref double[] eigRe, ref double[] eigIm)
        {
            if (n < 1 || re == null || im == null || eigRe == null || eigIm == null
                || re.Length != n * n || im.Length != n * n || eigRe.Length != n || eigIm.Length != n)
            {
                throw new MismatchSizeException("array size does not match n");
            }

            // LAPACK は列優先: 行優先の (r, c) を渡すと転置行列になるが、固有値は同じ
            double[] a = new double[2 * n * n];
            for (int i = 0; i < n * n; i++)
            {
                // Element i becomes the complex pair a[2i], a[2i+1]; for n = 2, i = 3 fills a[6]
                // and a[7].
                a[2 * i] = re[i];
                a[2 * i + 1] = im[i];
            }
            // Passing 'N' for both jobs skips the left and right eigenvectors, so the two-double v
            // serves both and ldv = 1.
            byte no = (byte)'N';
            int lda = n, ldv = 1, lwork = 4 * n, info;
            double[] w = new double[2 * n], v = new double[2], work = new double[2 * lwork], rwork = new double[2 * n];
            try
            {
                zgeev_(ref no, ref no, ref n, a, ref lda, w, v, ref ldv, v, ref ldv, work, ref lwork, rwork, out info, (IntPtr)1, (IntPtr)1);
            }
            catch (Exception e)
            {
                throw new ClwException("zgeev failed", e);
            }
            if (info != 0)
            {
                // A negative info names an illegal argument; a positive one means the QR iteration
                // did not converge.
                throw new ClwException("zgeev failed (info = " + info + ")");
            }
            for (int i = 0; i < n; i++)
            {
                eigRe[i] = w[2 * i];
                eigIm[i] = w[2 * i + 1];
            }
        }
    }
}
