using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FDTD.Tests
{
    /// <summary>
    /// Writes the smallest consistent .fdc/.fds pairs of ../shared/notes/formats.md (4x4 cells 2D,
    /// 4x4x4 cells 3D, air, dx = 1e-3, dt = 1e-6). mi gives the .fds material code of each grid node
    /// (0 vacuum, n = material n); the .fdc holds as many air materials as the largest code.
    /// Returns the .fdc path.
    /// </summary>
    public static class FdcFiles
    {
        const double Rho = 1.21, K = 142355;

        public static string Write2D(string dir, string name, Func<int, int, short> mi)
        {
            var codes = new List<short>();
            for (int i = 0; i <= 4; i++)
                for (int j = 0; j <= 4; j++)
                    codes.AddRange(new short[] { mi(i, j), 1, 1, 1, 0, 0, 0, 0, 0, 0 });
            var d = new List<double> { 2, 4, 4, 20, 0, .004, 0, .004, 0, .004, 0, .004, 100, 2e-5, 0, 0, 2, 2, 10 };
            d.AddRange(Pulse());
            d.AddRange(new double[] { 1, 0, 3, 3, 1, 2, 1, 30, 30, 1 });
            int mats = Materials(codes, 10);
            d.Add(mats);
            for (int m = 0; m < mats; m++) d.AddRange(new double[] { Rho, K, K, K, 0, 0, 0, 0, 0, 0, 0, 1 });
            d.AddRange(new double[] { 0, 0, 25, 1e-6 });
            d.AddRange(Enumerable.Repeat(1e-3, 36 * 2));
            return Write(dir, name, d, codes);
        }

        public static string Write3D(string dir, string name, Func<int, int, int, short> mi)
        {
            var codes = new List<short>();
            for (int i = 0; i <= 4; i++)
                for (int j = 0; j <= 4; j++)
                    for (int k = 0; k <= 4; k++)
                        codes.AddRange(new short[] { mi(i, j, k), 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            var d = new List<double> { 3, 4, 4, 4, 20 };
            for (int n = 0; n < 6; n++) d.AddRange(new[] { 0, .004 });
            d.AddRange(new double[] { 100, 2e-5, 0, 0, 2, 2, 2, 10 });
            d.AddRange(Pulse());
            d.AddRange(new double[] { 1, 0, 3, 3, 3, 1, 2, 2, 1, 30, 30, 1 });
            int mats = Materials(codes, 14);
            d.Add(mats);
            for (int m = 0; m < mats; m++)
                d.AddRange(new double[] { Rho, K, K, K, K, K, K, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1 });
            d.AddRange(new double[] { 0, 0, 125, 1e-6 });
            d.AddRange(Enumerable.Repeat(1e-3, 216 * 3));
            return Write(dir, name, d, codes);
        }

        static IEnumerable<double> Pulse() => Enumerable.Range(0, 10).Select(l => Math.Sin(Math.PI * l / 9));

        static int Materials(List<short> codes, int record) =>
            Math.Max(1, (int)Enumerable.Range(0, codes.Count / record).Max(n => codes[n * record]));

        static string Write(string dir, string name, List<double> fdc, List<short> fds)
        {
            string path = Path.Combine(dir, name + ".fdc");
            using (var w = new BinaryWriter(File.Create(path))) fdc.ForEach(w.Write);
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, name + ".fds")))) fds.ForEach(w.Write);
            return path;
        }
    }
}
