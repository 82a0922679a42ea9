using System;
using clapack_wrapper.exception;
using Complex = System.Numerics.Complex;

namespace clapack_wrapper
{
    /// <summary>
    /// CLAPACK の関数のラッパー
    /// </summary>
    public static class Function
    {
        /// <summary>
        /// 一般複素行列の固有値を求める (LAPACK zgeev: 平衡化, Hessenberg 化, シフト付き QR 法)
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

            Complex[,] a = new Complex[n, n];
            for (int r = 0; r < n; r++)
            {
                for (int c = 0; c < n; c++)
                {
                    if (double.IsNaN(re[n * r + c]) || double.IsInfinity(re[n * r + c]) || double.IsNaN(im[n * r + c]) || double.IsInfinity(im[n * r + c]))
                    {
                        throw new ClwException("zgeev failed", new ArithmeticException("matrix is not finite"));
                    }
                    a[r, c] = new Complex(re[n * r + c], im[n * r + c]);
                }
            }
            Balance(a, n);
            Hessenberg(a, n);
            HessenbergQR(a, n);
            for (int i = 0; i < n; i++)
            {
                eigRe[i] = a[i, i].Real;
                eigIm[i] = a[i, i].Imaginary;
            }
        }

        private static double Abs1(Complex z)
        {
            return Math.Abs(z.Real) + Math.Abs(z.Imaginary);
        }

        private static double Diag(Complex[,] h, int k, double norm)
        {
            double s = Abs1(h[k - 1, k - 1]) + Abs1(h[k, k]);
            return s == 0 ? norm : s;
        }

        /// <summary>
        /// 平衡化 (対角相似変換 D^-1 A D, 基数 2; 固有値は不変)
        /// </summary>
        private static void Balance(Complex[,] a, int n)
        {
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int i = 0; i < n; i++)
                {
                    double c = 0, r = 0;
                    for (int j = 0; j < n; j++)
                    {
                        if (j == i) continue;
                        c += Abs1(a[j, i]);
                        r += Abs1(a[i, j]);
                    }
                    if (c == 0 || r == 0) continue;
                    double f = 1, s = c + r;
                    while (c < r / 2 && f < 1e100) { f *= 2; c *= 4; }
                    while (c > r * 2 && f > 1e-100) { f /= 2; c /= 4; }
                    if ((c + r) / f < 0.95 * s)
                    {
                        changed = true;
                        for (int j = 0; j < n; j++)
                        {
                            a[i, j] /= f;
                            a[j, i] *= f;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Householder 変換で上 Hessenberg 形にする
        /// </summary>
        private static void Hessenberg(Complex[,] a, int n)
        {
            Complex[] v = new Complex[n];
            for (int k = 0; k < n - 2; k++)
            {
                double alpha = 0;
                for (int i = k + 1; i < n; i++) alpha += a[i, k].Magnitude * a[i, k].Magnitude;
                alpha = Math.Sqrt(alpha);
                if (alpha == 0) continue;
                Complex x0 = a[k + 1, k];
                Complex phase = x0 == Complex.Zero ? Complex.One : x0 / x0.Magnitude;
                double vv = 0;
                for (int i = k + 1; i < n; i++)
                {
                    v[i] = a[i, k];
                    if (i == k + 1) v[i] += phase * alpha;
                    vv += v[i].Magnitude * v[i].Magnitude;
                }
                for (int j = k; j < n; j++)
                {
                    Complex t = Complex.Zero;
                    for (int i = k + 1; i < n; i++) t += Complex.Conjugate(v[i]) * a[i, j];
                    t *= 2 / vv;
                    for (int i = k + 1; i < n; i++) a[i, j] -= v[i] * t;
                }
                for (int i = 0; i < n; i++)
                {
                    Complex t = Complex.Zero;
                    for (int j = k + 1; j < n; j++) t += a[i, j] * v[j];
                    t *= 2 / vv;
                    for (int j = k + 1; j < n; j++) a[i, j] -= t * Complex.Conjugate(v[j]);
                }
                for (int i = k + 2; i < n; i++) a[i, k] = Complex.Zero;
            }
        }

        /// <summary>
        /// シフト付き QR 法で Hessenberg 行列を上三角にする (固有値は対角)
        /// </summary>
        private static void HessenbergQR(Complex[,] h, int n)
        {
            double norm = 0;
            for (int i = 0; i < n; i++) for (int j = 0; j < n; j++) norm = Math.Max(norm, Abs1(h[i, j]));
            double[] cs = new double[n];
            Complex[] sn = new Complex[n];
            int hi = n - 1, iter = 0;
            while (hi > 0)
            {
                int l = hi;
                while (l > 0)
                {
                    if (Abs1(h[l, l - 1]) <= 1.1e-16 * Diag(h, l, norm) || Abs1(h[l, l - 1]) < 1e-300) { h[l, l - 1] = Complex.Zero; break; }
                    l--;
                }
                if (l == hi) { hi--; iter = 0; continue; }
                if (++iter > 30 * n)
                {
                    // 丸め誤差で副対角が下げ止まったときは, 窓の中で相対的に最小の副対角で分割する
                    int m = l + 1;
                    for (int k = l + 2; k <= hi; k++)
                    {
                        if (Abs1(h[k, k - 1]) / Diag(h, k, norm) < Abs1(h[m, m - 1]) / Diag(h, m, norm)) m = k;
                    }
                    h[m, m - 1] = Complex.Zero;
                    iter = 0;
                    continue;
                }

                Complex mu;
                if (iter % 10 == 0)
                {
                    mu = h[hi, hi] + Abs1(h[hi, hi - 1]);
                }
                else
                {
                    Complex p = h[hi - 1, hi - 1], q = h[hi - 1, hi], r = h[hi, hi - 1], d = h[hi, hi];
                    Complex half = (p - d) / 2, disc = Complex.Sqrt(half * half + q * r);
                    Complex mu1 = (p + d) / 2 + disc, mu2 = (p + d) / 2 - disc;
                    mu = (mu1 - d).Magnitude < (mu2 - d).Magnitude ? mu1 : mu2;
                }
                for (int k = l; k <= hi; k++) h[k, k] -= mu;
                for (int k = l; k < hi; k++)
                {
                    Complex x = h[k, k], y = h[k + 1, k];
                    double nr = Math.Sqrt(x.Magnitude * x.Magnitude + y.Magnitude * y.Magnitude);
                    if (nr == 0) { cs[k] = 1; sn[k] = Complex.Zero; continue; }
                    if (x == Complex.Zero) { cs[k] = 0; sn[k] = Complex.Conjugate(y) / y.Magnitude; }
                    else { cs[k] = x.Magnitude / nr; sn[k] = x / x.Magnitude * Complex.Conjugate(y) / nr; }
                    for (int j = k; j <= hi; j++)
                    {
                        Complex u = h[k, j], w = h[k + 1, j];
                        h[k, j] = cs[k] * u + sn[k] * w;
                        h[k + 1, j] = -Complex.Conjugate(sn[k]) * u + cs[k] * w;
                    }
                }
                for (int k = l; k < hi; k++)
                {
                    for (int i = l; i <= Math.Min(k + 2, hi); i++)
                    {
                        Complex u = h[i, k], w = h[i, k + 1];
                        h[i, k] = u * cs[k] + w * Complex.Conjugate(sn[k]);
                        h[i, k + 1] = -u * sn[k] + w * cs[k];
                    }
                }
                for (int k = l; k <= hi; k++) h[k, k] += mu;
            }
        }
    }
}
