/*
 * Opens the designer form, lets pending window messages run once, then checks that the form was
 * created, is visible and carries INTERFACE in its title.
 */
using System.Windows.Forms;
using FDTD_INTERFACE;
using Xunit;

namespace FDTD.Tests
{
    public class DesignerStartTests
    {
        [Fact]
        public void DesignerForm_StartsAndShowsItsTitle()
        {
            string title = null;
            bool shown = false;
            Sta.Run(() =>
            {
                using (var f = new MainForm())
                {
                    f.Show();
                    Application.DoEvents();
                    shown = f.Created && f.Visible;
                    title = f.Text;
                }
            });
            Assert.True(shown);
            Assert.Contains("INTERFACE", title);
        }
    }
}
