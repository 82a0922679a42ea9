using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// The 3D viewer window. MainForm finds it by its "Viewer" title; DispMain hooks its key and
    /// mouse events and draws into its client area, so it holds no child controls.
    /// </summary>
    public class DispForm : Form
    {
        public DispForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DispForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "DispForm";
            this.Text = "Viewer";
            this.ResumeLayout(false);
        }
    }
}
