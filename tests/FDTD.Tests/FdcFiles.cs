using System;
using System.Linq;

namespace FDTD.Tests
{
    /// <summary>
    /// The smallest consistent .fdc/.fds pairs of ../shared/notes/formats.md (4x4 cells 2D, 4x4x4 cells
    /// 3D, air, dx = 1e-3, dt = 1e-6, 20 steps, a 10-sample pulse, one receiver), written by FdcModel.
    /// mi gives the .fds material code of each grid node (0 vacuum, n = material n); the .fdc holds as
    /// many air materials as the largest code. Returns the .fdc path.
    /// </summary>
    public static class FdcFiles
    {
        public static string Write2D(string dir, string name, Func<int, int, short> mi) =>
            Smallest(2, (i, j, k) => mi(i, j)).Write(dir, name);

        public static string Write3D(string dir, string name, Func<int, int, int, short> mi) =>
            Smallest(3, mi).Write(dir, name);

        static FdcModel Smallest(int dim, Func<int, int, int, short> mi)
        {
            var m = new FdcModel { Dim = dim, N = new[] { 4, 4, 4 }, Src = new[] { 2, 2, 2 }, Steps = 20, Dt = 1e-6, FileInterval = 30, VtkInterval = 30,
                Pulse = Enumerable.Range(0, 10).Select(l => Math.Sin(Math.PI * l / 9)).ToArray() };
            m.Receivers.Add(new[] { 0, 3, 3, 3 });
            int nk = dim == 2 ? 0 : 4, mats = 1;
            for (int i = 0; i <= 4; i++) for (int j = 0; j <= 4; j++) for (int k = 0; k <= nk; k++) mats = Math.Max(mats, mi(i, j, k));
            for (int n = 0; n < mats; n++) m.Materials.Add(dim == 2 ? FdcModel.Fluid2D(1.21, 343) : FdcModel.Fluid3D(1.21, 343));
            var cell = m.Cell;
            m.Cell = (i, j, k) => { short[] r = cell(i, j, k); r[0] = mi(i, j, k); return r; };
            return m;
        }
    }
}
