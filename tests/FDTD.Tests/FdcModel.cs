using System;
using System.Collections.Generic;
using System.IO;

namespace FDTD.Tests
{
    /// <summary>
    /// Writes a solver input pair NAME.fdc / NAME.fds (layout: the designer's writer, as the solver's
    /// FDTD_2D / FDTD_3D read it) for a uniform grid of cubic cells h.
    /// </summary>
    public class FdcModel
    {
        public int Dim = 2, Steps = 100, SrcType, OutputMode = 1, FileInterval = 1000, VtkInterval = 1000;
        public int[] N = { 10, 10, 1 }, Src = { 5, 5, 1 };
        public double H = 1e-3, Dt = 1e-7;
        public double[] Pulse = { 1.0 };
        /// <summary>Receivers: code, i, j(, k).</summary>
        public List<int[]> Receivers = new List<int[]>();
        /// <summary>Materials: rho, then the rest of the record (2D 11 values, 3D 22), last the timeskip.</summary>
        public List<double[]> Materials = new List<double[]>();
        /// <summary>PML boxes: reduction, taper, layers per axis, grouped by kind (2D 6 values, 3D 9).</summary>
        public List<double[]> PmlBoxes = new List<double[]>();
        /// <summary>Boundary surfaces: mck1..7.</summary>
        public List<double[]> Surfaces = new List<double[]>();
        /// <summary>The .fds record of grid node (i, j, k); default: material 1 inside, vacuum on the index-0 planes.</summary>
        public Func<int, int, int, short[]> Cell;

        /// <summary>A fluid (2D record) of density rho and sound speed c.</summary>
        public static double[] Fluid2D(double rho, double c) { double K = rho * c * c; return new[] { rho, K, K, K, 0, 0, 0, 0, 0, 0, 0, 1 }; }

        /// <summary>An isotropic solid (2D record) of density rho, P-wave speed cp and S-wave speed cs.</summary>
        public static double[] Solid2D(double rho, double cp, double cs)
        {
            double c11 = rho * cp * cp, mu = rho * cs * cs;
            return new[] { rho, c11, c11, c11 - 2 * mu, mu, 0, 0, 0, 0, 0, 0, 1 };
        }

        public static double[] Fluid3D(double rho, double c)
        {
            double K = rho * c * c;
            var m = new double[23];
            m[0] = rho; for (int n = 1; n <= 6; n++) m[n] = K; m[22] = 1;
            return m;
        }

        public FdcModel()
        {
            Cell = (i, j, k) =>
            {
                bool inside = i > 0 && j > 0 && (Dim == 2 || k > 0);
                var r = new short[Dim == 2 ? 10 : 14];
                r[0] = (short)(inside ? 1 : 0); r[1] = 1;
                for (int d = 0; d < Dim; d++) r[2 + d] = 1;
                return r;
            };
        }

        /// <summary>Writes dir/name.fdc and dir/name.fds and returns the .fdc path.</summary>
        public string Write(string dir, string name)
        {
            var h = new List<double> { Dim };
            for (int d = 0; d < Dim; d++) h.Add(N[d]);
            h.Add(Steps);
            for (int r = 0; r < 2; r++) for (int d = 0; d < Dim; d++) { h.Add(0); h.Add(N[d] * H); }
            h.Add(1e4); h.Add(Steps * Dt);
            h.Add(0); h.Add(SrcType);
            for (int d = 0; d < Dim; d++) h.Add(Src[d]);
            h.Add(Pulse.Length); h.AddRange(Pulse);
            h.Add(Receivers.Count);
            foreach (int[] r in Receivers) for (int n = 0; n <= Dim; n++) h.Add(r[n]);
            h.Add(0);
            h.Add(OutputMode); h.Add(FileInterval); h.Add(VtkInterval); h.Add(1);
            foreach (List<double[]> list in new[] { Materials, PmlBoxes, Surfaces }) { h.Add(list.Count); foreach (double[] v in list) h.AddRange(v); }
            int nk = Dim == 2 ? 0 : N[2];
            h.Add((N[0] + 1) * (N[1] + 1) * (nk + 1));
            h.Add(Dt);
            for (int n = 0; n < (N[0] + 2) * (N[1] + 2) * (Dim == 2 ? 1 : N[2] + 2) * Dim; n++) h.Add(H);
            string fdc = Path.Combine(dir, name + ".fdc");
            using (var w = new BinaryWriter(File.Create(fdc))) foreach (double v in h) w.Write(v);
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, name + ".fds"))))
                for (int i = 0; i <= N[0]; i++) for (int j = 0; j <= N[1]; j++) for (int k = 0; k <= nk; k++) foreach (short s in Cell(i, j, k)) w.Write(s);
            return fdc;
        }
    }
}
