/*
 * Drives the solver's MainForm from start to end. Each test builds an FdcModel, and Run writes it
 * to a new temp folder, loads it with readData, arms the answer to the save dialog, clicks Play
 * and expects a "Completed" label. Results are read back as out_rptN files of raw doubles, plus
 * VTK files for the 3D case. The tests check how long a plane wave takes to travel in a fluid and
 * in a solid, how the PML absorbs what rigid walls echo, and where the 3D VTK points lie.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FDTD.Tests
{
    /// <summary>The solver's kernels through its MainForm: readData, then Play with the save dialog answered.</summary>
    public class SolverKernelTests : FormTest
    {
        /// <summary>
        /// Samples exp(-((i - n/2)/w)²): for n = 60 and w = 10 the peak is at i = 30 and falls to
        /// 1/e at i = 20 and 40.
        /// </summary>
        static double[] Gauss(int n, double w) { return Enumerable.Range(0, n).Select(i => Math.Exp(-Math.Pow((i - n / 2.0) / w, 2))).ToArray(); }

        /// <summary>Writes the model, runs it as a user does and returns the output directory.</summary>
        static string Run(FdcModel model)
        {
            string dir = TempDir("solverkernel");
            string fdc = model.Write(dir, "case");
            Sta.Run(() =>
            {
                using (var form = new FDTD_SOLVER.MainForm())
                {
                    form.Show();
                    form.readData(fdc);
                    // The dialog answer is armed before Play, so its timer is already running when
                    // the modal save dialog opens inside the handler.
                    Dialogs.AnswerFile(Path.Combine(dir, "out.dat"));
                    Fire(form, "playToolButton_Click");
                    // The check runs right after the handler returns, so it holds only if Play
                    // finishes the whole run before returning.
                    Assert.Contains(Dialogs.All(form).OfType<Label>(), l => l.Text == "Completed");
                }
            });
            return dir;
        }

        static double[] Receiver(string dir, int n)
        {
            byte[] b = File.ReadAllBytes(Path.Combine(dir, "out_rpt" + n));
            // The file is a plain run of 8-byte doubles, one per time step, so a run of 110 steps
            // gives 880 bytes.
            return Enumerable.Range(0, b.Length / 8).Select(i => BitConverter.ToDouble(b, 8 * i)).ToArray();
        }

        /// <summary>Step at which |value| first reaches half its largest value.</summary>
        static int Onset(double[] v) { double max = v.Max(x => Math.Abs(x)); return Array.FindIndex(v, x => Math.Abs(x) >= 0.5 * max); }

        /// <summary>
        /// A one-cell-wide channel (plane waves between the rigid vacuum walls): the pulse recorded at the
        /// source cell arrives k cells on after k dx / c.
        /// </summary>
        [Theory]
        [InlineData(false, 343.0, 1e-6, 0)]
        [InlineData(true, 5900.0, 5e-8, 3)]
        public void Pulse_ArrivesAtKdxOverC(bool solid, double c, double dt, int code)
        {
            // Receivers at i = 20 and 40 lie 20 cells apart. The expected delay is 20 × 1e-3 / 343
            // / 1e-6 ≈ 58.3 steps for air and 20 × 1e-3 / 5900 / 5e-8 ≈ 67.8 steps for steel, both
            // well inside 110 steps.
            var m = new FdcModel { N = new[] { 80, 1, 1 }, Src = new[] { 20, 1, 1 }, Dt = dt, Steps = 110, Pulse = Gauss(60, 10) };
            m.Materials.Add(solid ? FdcModel.Solid2D(7800, c, 3200) : FdcModel.Fluid2D(1.21, c));
            m.Receivers.Add(new[] { code, 20, 1 });
            m.Receivers.Add(new[] { code, 40, 1 });
            string dir = Run(m);
            double[] near = Receiver(dir, 0), far = Receiver(dir, 1);
            Assert.Equal(110, near.Length);
            Assert.Equal(110, far.Length);
            // The onset steps of the two receivers must differ from that delay by at most 2 steps.
            Assert.InRange(Onset(far) - Onset(near) - 20 * m.H / c / dt, -2.0, 2.0);
        }

        /// <summary>With PML round the model the receiver is quiet once the pulse has passed; without it the walls echo.</summary>
        [Fact]
        public void Pml_AbsorbsWhatRigidWallsReflect()
        {
            // ratio[0] holds the run without PML and ratio[1] the run with it.
            double[] ratio = new double[2];
            for (int p = 0; p < 2; p++)
            {
                int n = 40, layers = 8;
                // The source sits at the centre of the 40 × 40 grid, and the receiver 3 cells away
                // in i.
                var m = new FdcModel { N = new[] { n, n, 1 }, Src = new[] { 20, 20, 1 }, Dt = 1e-6, Steps = 400, Pulse = Gauss(80, 12) };
                m.Materials.Add(FdcModel.Fluid2D(1.21, 343));
                m.Receivers.Add(new[] { 0, 23, 20 });
                if (p == 1)
                {
                    // The last two values give 8 layers on each axis.
                    m.PmlBoxes.Add(new double[] { 1, 1, 4, 4, layers, layers });
                    Func<int, int, int, short[]> plain = m.Cell;
                    m.Cell = (i, j, k) =>
                    {
                        short[] r = plain(i, j, k);
                        // The depth into the PML from the low or high edge: i = 1 gives 8, i = 8
                        // gives 1, i = 9 to 32 give 0 or less, and i = 33 gives 1 up to i = 40,
                        // which gives 8.
                        int di = Math.Max(layers + 1 - i, i - (n - layers)), dj = Math.Max(layers + 1 - j, j - (n - layers));
                        // Vacuum nodes are left as they are. An axis that is not in the layer
                        // still gets depth 1, because the record needs a positive value there.
                        if (r[0] != 0 && (di > 0 || dj > 0)) { r[1] = 2; r[2] = (short)Math.Max(di, 1); r[3] = (short)Math.Max(dj, 1); }
                        return r;
                    };
                }
                double[] v = Receiver(Run(m), 0);
                double peak = v.Max(x => x * x);
                // Mean square from step 250 on, divided by the squared peak. After that step the
                // direct pulse has passed, so what remains is echo.
                ratio[p] = v.Skip(250).Average(x => x * x) / peak;
            }
            Assert.True(ratio[0] > 1e-2, "echo without PML: " + ratio[0]);
            // PML has to cut the late energy by more than a thousandfold compared with the rigid
            // walls.
            Assert.True(ratio[1] < 1e-3 * ratio[0], "with PML: " + ratio[1] + " against " + ratio[0]);
        }

        /// <summary>A 3D run writes legacy VTK files whose big-endian float points are the mesh's grid points.</summary>
        [Fact]
        public void Run3D_WritesReadableVtk()
        {
            // 4 steps with VTK every 2 steps give a file for step 2. OutputMode 0 is the mode
            // under which this test expects the VTK files.
            var m = new FdcModel { Dim = 3, N = new[] { 4, 4, 4 }, Src = new[] { 2, 2, 2 }, Dt = 1e-6, Steps = 4, OutputMode = 0, FileInterval = 2, VtkInterval = 2, Pulse = Gauss(4, 1) };
            m.Materials.Add(FdcModel.Fluid3D(1.21, 343));
            m.Receivers.Add(new[] { 0, 3, 3, 3 });
            string dir = Run(m);
            Assert.Equal(4, Receiver(dir, 0).Length);
            byte[] b = File.ReadAllBytes(Path.Combine(dir, "pv_out_p_00000002.vtk"));
            string text = Encoding.ASCII.GetString(b);
            string[] lines = text.Split('\n');
            Assert.Equal("# vtk DataFile Version 2.0", lines[0]);
            Assert.Equal("BINARY", lines[2]);
            Assert.Equal("DATASET UNSTRUCTURED_GRID", lines[3]);
            // 4 cells per axis give 5 × 5 × 5 = 125 grid points.
            Assert.Equal("POINTS 125 float", lines[4]);
            // The binary data begins after the first five header lines, each followed by one '\n'.
            int start = lines.Take(5).Sum(l => l.Length + 1);
            // Each float is big-endian, so its 4 bytes are reversed before BitConverter reads it
            // on a little-endian host.
            var points = Enumerable.Range(0, 125 * 3).Select(n => { byte[] f = b.Skip(start + 4 * n).Take(4).Reverse().ToArray(); return BitConverter.ToSingle(f, 0); }).ToArray();
            for (int n = 0; n < 125; n++)
                for (int a = 0; a < 3; a++)
                    Assert.Equal(new[] { n / 25, n / 5 % 5, n % 5 }[a] * m.H, points[3 * n + a], 6);
            // In legacy VTK the CELLS size counts every integer of the list: 64 hexahedra × (1
            // count + 8 indices) = 576.
            Assert.Contains("CELLS 64 576", text);
            Assert.Contains("CELL_DATA 64", text);
        }
    }
}
