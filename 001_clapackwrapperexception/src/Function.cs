using System;
using clapack_wrapper.exception;
using MathNet.Numerics.LinearAlgebra;
using Complex = System.Numerics.Complex;

namespace clapack_wrapper
{
    /// <summary>
    /// CLAPACK の関数のラッパー
    /// </summary>
    public static class Function
    {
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

            Vector<Complex> values;
            try
            {
                Matrix<Complex> a = Matrix<Complex>.Build.Dense(n, n, (r, c) => new Complex(re[n * r + c], im[n * r + c]));
                values = a.Evd().EigenValues;
            }
            catch (Exception e)
            {
                throw new ClwException("zgeev failed", e);
            }
            for (int i = 0; i < n; i++)
            {
                eigRe[i] = values[i].Real;
                eigIm[i] = values[i].Imaginary;
            }
        }
    }
}
