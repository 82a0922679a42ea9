/*
 * Shows and edits the settings of a ring of receive points. The constructor uses the
 * MultiRptDialog helpers to turn the caller's metre values into text in the chosen unit. The OK
 * handler parses the boxes back into the public fields, which the caller reads after ShowDialog
 * returns OK.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// A ring of receive points on one axis plane (0 YZ, 1 XZ, 2 XY): the recorded quantity, the
    /// centre, the radius and the number of points.
    /// Lengths come in and go out in metres and are shown and typed in the unit unitLength names
    /// (0 um, 1 mm, 2 m). What is left unchosen, empty or not a number comes back as the "not set"
    /// value the caller tests: -1 for the quantity, plane and counts, 99999 for coordinates, 0 for
    /// radius and intervals. Not-set values are shown as empty boxes.
    /// </summary>
    public class CircMultiRptDialog : MultiRptDialog
    {
        /// <summary>
        /// Quantity index in list order, from 0 Sound Pressure to 9 xy Shear Stress; SelectedIndex
        /// gives -1 when nothing is picked.
        /// </summary>
        public int readsInt;
        public int readsurfInt;
        public double centerX;
        public double centerY;
        public double centerZ;
        public double radius;
        public int pointA;

        private Label quantityLabel;
        private ComboBox quantityComboBox;
        private Label planeLabel;
        private ComboBox planeComboBox;
        private Label xLabel;
        private Label yLabel;
        private Label zLabel;
        private Label centerLabel;
        private TextBox centerXTextBox;
        private TextBox centerYTextBox;
        private TextBox centerZTextBox;
        private Label radiusLabel;
        private TextBox radiusTextBox;
        private Label pointALabel;
        private TextBox pointATextBox;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// The parameters shadow the public fields of the same names and are not copied into them,
        /// so those fields hold values only after OK.
        /// </summary>
        public CircMultiRptDialog(int unitLength, int sInt, int surfInt, double centerX, double centerY, double centerZ, double radius, int pointA)
        {
            InitializeComponent();
            string unit = SetUnit(unitLength);
            centerLabel.Text = "Center [" + unit + "]";
            radiusLabel.Text = "Radius [" + unit + "]";
            // The index must be -1 or a listed item; otherwise ComboBox throws
            // ArgumentOutOfRangeException.
            quantityComboBox.SelectedIndex = sInt;
            planeComboBox.SelectedIndex = surfInt;
            centerXTextBox.Text = ShowLength(centerX, 99999.0);
            centerYTextBox.Text = ShowLength(centerY, 99999.0);
            centerZTextBox.Text = ShowLength(centerZ, 99999.0);
            // Radius uses 0 as its not-set marker, unlike the 99999 of the centre coordinates.
            radiusTextBox.Text = ShowLength(radius, 0.0);
            pointATextBox.Text = ShowCount(pointA);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            readsInt = quantityComboBox.SelectedIndex;
            readsurfInt = planeComboBox.SelectedIndex;
            centerX = ReadLength(centerXTextBox.Text, 99999.0);
            centerY = ReadLength(centerYTextBox.Text, 99999.0);
            centerZ = ReadLength(centerZTextBox.Text, 99999.0);
            radius = ReadLength(radiusTextBox.Text, 0.0);
            pointA = ReadCount(pointATextBox.Text);
            // Closing with OK is the only path that fills the public fields.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.quantityLabel = new System.Windows.Forms.Label();
            this.quantityComboBox = new System.Windows.Forms.ComboBox();
            this.planeLabel = new System.Windows.Forms.Label();
            this.planeComboBox = new System.Windows.Forms.ComboBox();
            this.xLabel = new System.Windows.Forms.Label();
            this.yLabel = new System.Windows.Forms.Label();
            this.zLabel = new System.Windows.Forms.Label();
            this.centerLabel = new System.Windows.Forms.Label();
            this.centerXTextBox = new System.Windows.Forms.TextBox();
            this.centerYTextBox = new System.Windows.Forms.TextBox();
            this.centerZTextBox = new System.Windows.Forms.TextBox();
            this.radiusLabel = new System.Windows.Forms.Label();
            this.radiusTextBox = new System.Windows.Forms.TextBox();
            this.pointALabel = new System.Windows.Forms.Label();
            this.pointATextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // quantityLabel
            // 
            this.quantityLabel.AutoSize = true;
            this.quantityLabel.Location = new System.Drawing.Point(12, 15);
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Text = "Quantity";
            // 
            // quantityComboBox
            // 
            this.quantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quantityComboBox.Items.AddRange(new object[] {
            "Sound Pressure",
            "x Velocity",
            "y Velocity",
            "z Velocity",
            "x Normal Stress",
            "y Normal Stress",
            "z Normal Stress",
            "yz Shear Stress",
            "zx Shear Stress",
            "xy Shear Stress"});
            this.quantityComboBox.Location = new System.Drawing.Point(110, 12);
            this.quantityComboBox.Name = "quantityComboBox";
            this.quantityComboBox.Size = new System.Drawing.Size(235, 21);
            this.quantityComboBox.TabIndex = 0;
            // 
            // planeLabel
            // 
            this.planeLabel.AutoSize = true;
            this.planeLabel.Location = new System.Drawing.Point(12, 45);
            this.planeLabel.Name = "planeLabel";
            this.planeLabel.Text = "Plane";
            // 
            // planeComboBox
            // 
            this.planeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.planeComboBox.Items.AddRange(new object[] {
            "YZ",
            "XZ",
            "XY"});
            this.planeComboBox.Location = new System.Drawing.Point(110, 42);
            this.planeComboBox.Name = "planeComboBox";
            this.planeComboBox.Size = new System.Drawing.Size(75, 21);
            this.planeComboBox.TabIndex = 1;
            // 
            // xLabel
            // 
            this.xLabel.AutoSize = true;
            this.xLabel.Location = new System.Drawing.Point(110, 75);
            this.xLabel.Name = "xLabel";
            this.xLabel.Text = "X";
            // 
            // yLabel
            // 
            this.yLabel.AutoSize = true;
            this.yLabel.Location = new System.Drawing.Point(190, 75);
            this.yLabel.Name = "yLabel";
            this.yLabel.Text = "Y";
            // 
            // zLabel
            // 
            this.zLabel.AutoSize = true;
            this.zLabel.Location = new System.Drawing.Point(270, 75);
            this.zLabel.Name = "zLabel";
            this.zLabel.Text = "Z";
            // 
            // centerLabel
            // 
            this.centerLabel.AutoSize = true;
            this.centerLabel.Location = new System.Drawing.Point(12, 98);
            this.centerLabel.Name = "centerLabel";
            this.centerLabel.Text = "Center [mm]";
            // 
            // centerXTextBox
            // 
            this.centerXTextBox.Location = new System.Drawing.Point(110, 95);
            this.centerXTextBox.Name = "centerXTextBox";
            this.centerXTextBox.Size = new System.Drawing.Size(75, 20);
            this.centerXTextBox.TabIndex = 2;
            // 
            // centerYTextBox
            // 
            this.centerYTextBox.Location = new System.Drawing.Point(190, 95);
            this.centerYTextBox.Name = "centerYTextBox";
            this.centerYTextBox.Size = new System.Drawing.Size(75, 20);
            this.centerYTextBox.TabIndex = 3;
            // 
            // centerZTextBox
            // 
            this.centerZTextBox.Location = new System.Drawing.Point(270, 95);
            this.centerZTextBox.Name = "centerZTextBox";
            this.centerZTextBox.Size = new System.Drawing.Size(75, 20);
            this.centerZTextBox.TabIndex = 4;
            // 
            // radiusLabel
            // 
            this.radiusLabel.AutoSize = true;
            this.radiusLabel.Location = new System.Drawing.Point(12, 128);
            this.radiusLabel.Name = "radiusLabel";
            this.radiusLabel.Text = "Radius [mm]";
            // 
            // radiusTextBox
            // 
            this.radiusTextBox.Location = new System.Drawing.Point(110, 125);
            this.radiusTextBox.Name = "radiusTextBox";
            this.radiusTextBox.Size = new System.Drawing.Size(75, 20);
            this.radiusTextBox.TabIndex = 5;
            // 
            // pointALabel
            // 
            this.pointALabel.AutoSize = true;
            this.pointALabel.Location = new System.Drawing.Point(12, 158);
            this.pointALabel.Name = "pointALabel";
            this.pointALabel.Text = "Points";
            // 
            // pointATextBox
            // 
            this.pointATextBox.Location = new System.Drawing.Point(110, 155);
            this.pointATextBox.Name = "pointATextBox";
            this.pointATextBox.Size = new System.Drawing.Size(75, 20);
            this.pointATextBox.TabIndex = 6;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(189, 193);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(270, 193);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            // 
            // CircMultiRptDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(357, 228);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.quantityComboBox);
            this.Controls.Add(this.planeLabel);
            this.Controls.Add(this.planeComboBox);
            this.Controls.Add(this.xLabel);
            this.Controls.Add(this.yLabel);
            this.Controls.Add(this.zLabel);
            this.Controls.Add(this.centerLabel);
            this.Controls.Add(this.centerXTextBox);
            this.Controls.Add(this.centerYTextBox);
            this.Controls.Add(this.centerZTextBox);
            this.Controls.Add(this.radiusLabel);
            this.Controls.Add(this.radiusTextBox);
            this.Controls.Add(this.pointALabel);
            this.Controls.Add(this.pointATextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CircMultiRptDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receive Points on a Circle";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
