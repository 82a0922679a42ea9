/*
 * Checks the zgeev wrapper on matrices whose eigenvalues are known by hand, and checks that arrays
 * too short or too long for n are rejected with MismatchSizeException.
 */
using System;
using System.Linq;
using clapack_wrapper.exception;
using Xunit;

namespace FDTD.Tests
{
    public class ClapackWrapperTests
    {
        [Fact]
        public void Zgeev_TriangularAndRotation_GiveKnownEigenvalues()
        {
            // upper triangular, complex diagonal: eigenvalues are the diagonal
            double[] re = { 1, 5, 7, 0, 2, 3, 0, 0, -4 };
            // The diagonal sits at indices 0, 4 and 8 in either storage order, giving 1+1i, 2+0i
            // and -4+0.5i. The results are sorted by real part, so the order zgeev returns them in
            // does not matter.
            double[] im = { 1, 0, 2, 0, 0, 1, 0, 0, 0.5 };
            double[] er = new double[3], ei = new double[3];
            clapack_wrapper.Function.zgeev(3, re, im, ref er, ref ei);
            var got = er.Zip(ei, (a, b) => (a, b)).OrderBy(t => t.a).ToArray();
            Assert.Equal(-4, got[0].a, 9); Assert.Equal(0.5, got[0].b, 9);
            Assert.Equal(1, got[1].a, 9); Assert.Equal(1, got[1].b, 9);
            Assert.Equal(2, got[2].a, 9); Assert.Equal(0, got[2].b, 9);

            // rotation-like [[a, -b], [b, a]]: a +- ib
            double[] r2 = { 0.6, -0.8, 0.8, 0.6 };
            // All imaginary parts are zero; 0.6 and 0.8 form the pair 0.6 ± 0.8i.
            double[] i2 = new double[4];
            double[] er2 = new double[2], ei2 = new double[2];
            clapack_wrapper.Function.zgeev(2, r2, i2, ref er2, ref ei2);
            Assert.All(er2, v => Assert.Equal(0.6, v, 9));
            Assert.Equal(new[] { -0.8, 0.8 }, ei2.OrderBy(v => v).Select(v => Math.Round(v, 9)));
        }

        [Fact]
        public void Zgeev_WrongArrayLength_ThrowsMismatchSize()
        {
            double[] er = new double[2], ei = new double[2];
            Assert.Throws<MismatchSizeException>(() =>
                clapack_wrapper.Function.zgeev(2, new double[3], new double[4], ref er, ref ei));
            double[] shortEr = new double[1];
            // ThrowsAny<ClwException> passing and then IsType succeeding shows
            // MismatchSizeException is a ClwException; here n is 2 but er has only one slot.
            var ex = Assert.ThrowsAny<ClwException>(() =>
                clapack_wrapper.Function.zgeev(2, new double[4], new double[4], ref shortEr, ref ei));
            Assert.IsType<MismatchSizeException>(ex);
        }
    }
}
