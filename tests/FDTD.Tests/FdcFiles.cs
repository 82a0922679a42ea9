using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FDTD.Tests
{
    /// <summary>The smallest consistent .fdc/.fds pairs of formats.md (air, 4 x 4 [x 4] cells).</summary>
    public static class FdcFiles
    {
        const double K = 142355; // 1.21 * 343^2

        public static string WriteSmallest2D(string dir, string name)
        {
            var d = new List<double> { 2, 4, 4, 20, 0, .004, 0, .004, 0, .004, 0, .004, 100, 2e-5, 0, 0, 2, 2, 10 };
            d.AddRange(Pulse());
            d.AddRange(new double[] { 1, 0, 3, 3, 1, 2, 1, 30, 30, 1, 1, 1.21, K, K, K, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 25, 1e-6 });
            d.AddRange(Enumerable.Repeat(1e-3, 6 * 6 * 2));
            var r = new List<short>();
            for (int i = 0; i <= 4; i++) for (int j = 0; j <= 4; j++)
                r.AddRange(new short[] { (short)(i == 0 || j == 0 ? 0 : 1), 1, 1, 1, 0, 0, 0, 0, 0, 0 });
            return Write(dir, name, d, r);
        }

        public static string WriteSmallest3D(string dir, string name)
        {
            var d = new List<double> { 3, 4, 4, 4, 20, 0, .004, 0, .004, 0, .004, 0, .004, 0, .004, 0, .004, 100, 2e-5, 0, 0, 2, 2, 2, 10 };
            d.AddRange(Pulse());
            d.AddRange(new double[] { 1, 0, 3, 3, 3, 1, 2, 2, 1, 30, 30, 1, 1, 1.21, K, K, K, K, K, K });
            d.AddRange(new double[15]);
            d.AddRange(new double[] { 1, 0, 0, 125, 1e-6 });
            d.AddRange(Enumerable.Repeat(1e-3, 6 * 6 * 6 * 3));
            var r = new List<short>();
            for (int i = 0; i <= 4; i++) for (int j = 0; j <= 4; j++) for (int k = 0; k <= 4; k++)
                r.AddRange(new short[] { (short)(i == 0 || j == 0 || k == 0 ? 0 : 1), 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            return Write(dir, name, d, r);
        }

        static IEnumerable<double> Pulse() => Enumerable.Range(0, 10).Select(n => System.Math.Sin(System.Math.PI * n / 9));

        static string Write(string dir, string name, List<double> fdc, List<short> fds)
        {
            string path = Path.Combine(dir, name + ".fdc");
            using (var w = new BinaryWriter(File.Create(path))) fdc.ForEach(w.Write);
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, name + ".fds")))) fds.ForEach(w.Write);
            return path;
        }
    }
}
