using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerSourceCheckTests : FormTest
    {
        static string Text(MainForm f, string name) => Get<Control>(f, name).Text;

        // One material (rho 1000, c11 9e9: wave speed 3000 m/s) and a 10 mm cube of 1 mm cells,
        // lengths in mm and times in ms as the form starts.
        static void Model(MainForm f)
        {
            f.Show();
            ((RecSurfList)Get<object>(f, "surfList")).AddAbsRecSurfList(new RecSurf(new Point3D(0, 0, 0), new Point3D(0.01, 0, 0), new Point3D(0.01, 0.01, 0.01), new Point3D(0, 0.01, 0.01), 0, 0, "m"));
            ((MatConstList)Get<object>(f, "matConstList")).AddAbsMatConstList(new MatConst(1000, 9e9, 9e9, 9e9, 3e9, 3e9, 3e9, 3e9, 3e9, 3e9));
            foreach (string axis in new[] { "x", "y", "z" })
            {
                Get<RadioButton>(f, axis + "GridRadioButton").Checked = true;
                Type(f, "iniPointTextBox", "0"); Type(f, "endPointTextBox", "10"); Type(f, "deltaTextBox", "1");
                Fire(f, "gridAddButton_Click");
            }
            Type(f, "tmaxTextBox", "1");
            Type(f, "dtTextBox", "1e-4");
        }

        // Source job: a Gaussian m exp(-a (t - t0)^2) sampled every dt up to 2 t0, its spectrum,
        // and both plots painted.
        [Fact]
        public void Source_Gaussian_SamplesSpectrumAndPlots()
        {
            double[] tin = null; int fps = 0; Color line = Color.White;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    Model(f);
                    Type(f, "sourceMulTextBox", "2"); Type(f, "sourceAtTextBox", "1e8"); Type(f, "sourceT0TextBox", "0.1");
                    Fire(f, "gaussianButton_Click");
                    tin = (double[])Get<object>(f, "tin");
                    fps = ((Point[])Get<object>(f, "fps")).Length;
                    var box = Get<PictureBox>(f, "pictureBox1");
                    using (var bmp = new Bitmap(box.Width, box.Height))
                    {
                        Call(f, "pictureBox1_Paint", box, new PaintEventArgs(Graphics.FromImage(bmp), box.ClientRectangle));
                        Point top = ((Point[])Get<object>(f, "ps"))[1000];
                        line = bmp.GetPixel(top.X, Math.Min(top.Y, box.Height - 1));
                    }
                }
            });
            Assert.Equal(2000, tin.Length);                      // 2 t0 / dt = 0.2 ms / 1e-4 ms
            Assert.Equal(2.0, tin[1000], 9);                     // peak m at t0
            Assert.Equal(2 * Math.Exp(-1), tin[0], 9);           // exp(-a t0^2) at t = 0
            Assert.Equal(1024, fps);                             // half of the 2048-point FFT
            Assert.NotEqual(Color.White.ToArgb(), line.ToArgb());
        }

        // Checks job: the reference dt from the stability eigenvalues is the grid's CFL bound,
        // dx / (c sqrt 3) in 3D and dx / (c sqrt 2) in 2D; a larger dt raises the alert and
        // "Use dt limit" copies the bound and clears it.
        [Fact]
        public void Checks_DtReferenceAlertAndLimit()
        {
            string[] got = null;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    Model(f);
                    string cp = Text(f, "cpxMaxLabel"), cells = Text(f, "ixLabel"), ref3d = Text(f, "dtRefLabel");
                    Type(f, "dtTextBox", "1e-3");
                    string alert = Text(f, "labelAlert"); Color red = Get<GroupBox>(f, "groupBox6").ForeColor;
                    Fire(f, "dtLimit_Click");
                    string dt = Text(f, "dtTextBox"), cleared = Text(f, "labelAlert"), steps = Text(f, "txLabel");
                    Get<CheckBox>(f, "calc2dCheckBox").Checked = true;
                    Get<RadioButton>(f, "surfXY2dRadioButton").Checked = true;
                    got = new[] { cp, cells, ref3d, alert, red.Name, dt, cleared, steps, Text(f, "dtRefLabel") };
                }
            });
            Assert.Equal(new[] { "3000.00 [m/s]", "10", "1.924501E-004", "Time step is too large \n Confirm stability condition", "Red",
                "1.924501E-004", "Nothing", "5196", "2.357023E-004" }, got);
        }

        // A two-mass boundary (b8) on the surface adds its own eigenvalue check, which lowers
        // the reference dt below the material's bound.
        [Fact]
        public void Checks_MassBoundary_LowersDtReference()
        {
            double dtRef = 0;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    Model(f);
                    var list = Get<ListBox>(f, "SurfListListBox");
                    list.Items.Add("0 : m " + ((RecSurfList)Get<object>(f, "surfList")).SelectRecSurf(0).DataOutmm); list.SetSelected(0, true);
                    Get<RadioButton>(f, "b8RadioButton").Checked = true;
                    Type(f, "m1TextBox", "1"); Type(f, "m2TextBox", "1"); Type(f, "k1TextBox", "1");
                    dtRef = double.Parse(Text(f, "dtRefLabel"));
                }
            });
            Assert.InRange(dtRef, 1e-5, 1.9e-4);
        }

        // Units: switching length, time and frequency away and back gives the same values, and
        // the model's own values (in m, s, Hz) never change; an empty length or frequency box stays
        // empty and the boxes after it are still converted.
        [Fact]
        public void Units_SwitchAndBack_RestoresValues()
        {
            string[] away = null, back = null, before = null;
            string empty = null;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    Model(f);
                    Type(f, "sourceXTextBox", "5");
                    Type(f, "receiveXTextBox", "");
                    Type(f, "dbmFreqTextBox", "");
                    Type(f, "sourceMulTextBox", "1"); Type(f, "sourceAtTextBox", "2000");
                    Fire(f, "sineButton_Click");
                    Func<string[]> read = () => new[] { Text(f, "sourceXTextBox"), Text(f, "dxMaxLabel"), Text(f, "dtTextBox"), Text(f, "dtRefLabel"),
                        Text(f, "sourceAtTextBox"), Text(f, "maxFreqTextBox"), ((Point3D)Get<object>(f, "sourcePoint")).DataOut, Get<object>(f, "dt") + " " + Get<object>(f, "at") + " " + Get<object>(f, "fmax") };
                    before = read();
                    Get<RadioButton>(f, "lengthMRadioButton").Checked = true;
                    Get<RadioButton>(f, "timeMicrosRadioButton").Checked = true;
                    Get<RadioButton>(f, "freqKHzRadioButton").Checked = true;
                    away = read();
                    Get<RadioButton>(f, "lengthMicromRadioButton").Checked = true;
                    Get<RadioButton>(f, "lengthMmRadioButton").Checked = true;
                    Get<RadioButton>(f, "timeMsRadioButton").Checked = true;
                    Get<RadioButton>(f, "freqMHzRadioButton").Checked = true;
                    Get<RadioButton>(f, "freqHzRadioButton").Checked = true;
                    back = read();
                    empty = Text(f, "receiveXTextBox") + Text(f, "dbmFreqTextBox");
                }
            });
            Assert.Equal(new[] { "5.000000E-003", "1.000000E-003", "1.000000E-001", "1.924501E-001", "2.000000E+000", "4.000000E+000" }, away.Take(6));
            for (int i = 0; i < 6; i++) Assert.Equal(double.Parse(before[i]), double.Parse(back[i]), 12);
            Assert.Equal(before.Skip(6), away.Skip(6));
            Assert.Equal(before.Skip(6), back.Skip(6));
            Assert.Equal("", empty);
        }
    }
}
