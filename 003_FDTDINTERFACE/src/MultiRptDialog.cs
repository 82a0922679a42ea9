using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// What the three receive-point pattern dialogs share: lengths shown and typed in the unit
    /// unitLength names (0 um, 1 mm, 2 m) and kept in metres; a "not set" value shown as an empty
    /// box, and an empty or non-number box read back as that value.
    /// </summary>
    public class MultiRptDialog : Form
    {
        // metres to the shown unit
        private double scale = 1.0;

        /// <summary>Sets the shown unit and returns its name.</summary>
        protected string SetUnit(int unitLength)
        {
            scale = unitLength == 0 ? 1.0e+06 : unitLength == 1 ? 1.0e+03 : 1.0;
            return unitLength == 0 ? "um" : unitLength == 1 ? "mm" : "m";
        }

        protected string ShowLength(double value, double notSet)
        {
            return value == notSet ? "" : (value * scale).ToString();
        }

        protected double ReadLength(string text, double notSet)
        {
            double value;
            return double.TryParse(text, out value) ? value / scale : notSet;
        }

        protected static string ShowCount(int value)
        {
            return value == -1 ? "" : value.ToString();
        }

        protected static int ReadCount(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : -1;
        }
    }
}
