using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    public partial class MainForm
    {
        private ListBox SurfListListBox;
        private CheckBox NormCheckBox;
        private Label Y3Label;
        private Label Y1Label;
        private Label X3Label;
        private Label X1Label;
        private Label Y2Label;
        private Label Y0Label;
        private Label X2Label;
        private Label X4Label;
        private Label Y4Label;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
    }
}
