using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerPmlTests
    {
        static object Field(MainForm f, string name) =>
            typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        // Three faces of a unit cube meeting at the origin get PML together: one box on each face,
        // one on each edge where two boxes meet and one on the corner, each with the directions
        // of the boxes it joins.
        [Fact]
        public void Pml_OnThreeMeetingFaces_FillsEdgesAndCorner()
        {
            string[] dirs = null;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    var surfList = (RecSurfList)Field(f, "surfList");
                    var o = new Point3D(0, 0, 0); var x = new Point3D(1, 0, 0); var y = new Point3D(0, 1, 0); var z = new Point3D(0, 0, 1);
                    surfList.AddAbsRecSurfList(new RecSurf(o, z, new Point3D(0, 1, 1), y, 0, 0, "m"));
                    surfList.AddAbsRecSurfList(new RecSurf(o, x, new Point3D(1, 0, 1), z, 0, 0, "m"));
                    surfList.AddAbsRecSurfList(new RecSurf(o, y, new Point3D(1, 1, 0), x, 0, 0, "m"));
                    foreach (string axis in new[] { "x", "y", "z" })
                    {
                        ((RadioButton)Field(f, axis + "GridRadioButton")).Checked = true;
                        ((TextBox)Field(f, "iniPointTextBox")).Text = "0";
                        ((TextBox)Field(f, "endPointTextBox")).Text = "1000";
                        ((TextBox)Field(f, "deltaTextBox")).Text = "100";
                        typeof(MainForm).GetMethod("gridAddButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, System.EventArgs.Empty });
                    }
                    ((TextBox)Field(f, "dtTextBox")).Text = "1e-3";
                    var list = (ListBox)Field(f, "SurfListListBox");
                    for (int i = 0; i < 3; i++) { list.Items.Add(i + " : m " + surfList.SelectRecSurf(i).DataOutmm); list.SetSelected(i, true); }
                    ((RadioButton)Field(f, "b1RadioButton")).Checked = true;
                    ((TextBox)Field(f, "pmlLTextBox")).Text = "5";
                    dirs = ((PMLBoxList)Field(f, "pmlBoxList")).pmlboxList.Select(b => b.dirX + "," + b.dirY + "," + b.dirZ).ToArray();
                }
            });
            Assert.Equal(new[] { "-1,0,0", "0,-1,0", "-1,-1,0", "0,0,-1", "-1,0,-1", "0,-1,-1", "-1,-1,-1" }, dirs);
        }
    }
}
