/*
 * Shows a plane grid of receive points for editing and hands the edited values back through public
 * fields. The constructor fills the two drop-down lists and nine text boxes from its arguments,
 * and the OK handler reads every control back with the same not-set values and then sets
 * DialogResult. The constructor's parameters shadow the fields of the same names, so only
 * okButton_Click writes the fields, and the caller should read them only after the dialog closes
 * with OK.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// A grid of receive points on one axis plane (0 YZ, 1 XZ, 2 XY): the recorded quantity, the
    /// start point, the intervals and the point counts along each axis.
    /// Lengths come in and go out in metres and are shown and typed in the unit unitLength names
    /// (0 um, 1 mm, 2 m). What is left unchosen, empty or not a number comes back as the "not set"
    /// value the caller tests: -1 for the quantity, plane and counts, 99999 for coordinates, 0 for
    /// radius and intervals. Not-set values are shown as empty boxes.
    /// </summary>
    public class SurfMultiRptDialog : MultiRptDialog
    {
        /// <summary>
        /// Index into quantityComboBox's items, from 0 Sound Pressure to 9 xy Shear Stress;
        /// readsurfInt below indexes planeComboBox's items in the same way.
        /// </summary>
        public int readsInt;
        public int readsurfInt;
        public double startX;
        public double startY;
        public double startZ;
        public double intervalX;
        public double intervalY;
        public double intervalZ;
        public int pointX;
        public int pointY;
        public int pointZ;

        private Label quantityLabel;
        private ComboBox quantityComboBox;
        private Label planeLabel;
        private ComboBox planeComboBox;
        private Label xLabel;
        private Label yLabel;
        private Label zLabel;
        private Label startLabel;
        private TextBox startXTextBox;
        private TextBox startYTextBox;
        private TextBox startZTextBox;
        private Label intervalLabel;
        private TextBox intervalXTextBox;
        private TextBox intervalYTextBox;
        private TextBox intervalZTextBox;
        private Label pointLabel;
        private TextBox pointXTextBox;
        private TextBox pointYTextBox;
        private TextBox pointZTextBox;
        private Button okButton;
        private Button cancelButton;

        public SurfMultiRptDialog(int unitLength, int sInt, int surfInt, double startX, double startY, double startZ, double intervalX, double intervalY, double intervalZ, int pointX, int pointY, int pointZ)
        {
            InitializeComponent();
            string unit = SetUnit(unitLength);
            startLabel.Text = "Start [" + unit + "]";
            intervalLabel.Text = "Interval [" + unit + "]";
            // Setting SelectedIndex throws for a value outside -1 to the item count minus one, so
            // sInt must lie in -1..9 and surfInt in -1..2.
            quantityComboBox.SelectedIndex = sInt;
            planeComboBox.SelectedIndex = surfInt;
            startXTextBox.Text = ShowLength(startX, 99999.0);
            startYTextBox.Text = ShowLength(startY, 99999.0);
            startZTextBox.Text = ShowLength(startZ, 99999.0);
            intervalXTextBox.Text = ShowLength(intervalX, 0.0);
            intervalYTextBox.Text = ShowLength(intervalY, 0.0);
            intervalZTextBox.Text = ShowLength(intervalZ, 0.0);
            pointXTextBox.Text = ShowCount(pointX);
            pointYTextBox.Text = ShowCount(pointY);
            pointZTextBox.Text = ShowCount(pointZ);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            readsInt = quantityComboBox.SelectedIndex;
            readsurfInt = planeComboBox.SelectedIndex;
            startX = ReadLength(startXTextBox.Text, 99999.0);
            startY = ReadLength(startYTextBox.Text, 99999.0);
            startZ = ReadLength(startZTextBox.Text, 99999.0);
            intervalX = ReadLength(intervalXTextBox.Text, 0.0);
            intervalY = ReadLength(intervalYTextBox.Text, 0.0);
            intervalZ = ReadLength(intervalZTextBox.Text, 0.0);
            pointX = ReadCount(pointXTextBox.Text);
            pointY = ReadCount(pointYTextBox.Text);
            pointZ = ReadCount(pointZTextBox.Text);
            // Assigning DialogResult closes a modal dialog, so every field is written before this
            // line for the caller to see.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Layout of the controls; the "[mm]" in the start and interval labels is replaced by the
        /// constructor with the unit from SetUnit.
        /// </summary>
        private void InitializeComponent()
        {
            this.quantityLabel = new System.Windows.Forms.Label();
            this.quantityComboBox = new System.Windows.Forms.ComboBox();
            this.planeLabel = new System.Windows.Forms.Label();
            this.planeComboBox = new System.Windows.Forms.ComboBox();
            this.xLabel = new System.Windows.Forms.Label();
            this.yLabel = new System.Windows.Forms.Label();
            this.zLabel = new System.Windows.Forms.Label();
            this.startLabel = new System.Windows.Forms.Label();
            this.startXTextBox = new System.Windows.Forms.TextBox();
            this.startYTextBox = new System.Windows.Forms.TextBox();
            this.startZTextBox = new System.Windows.Forms.TextBox();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.intervalXTextBox = new System.Windows.Forms.TextBox();
            this.intervalYTextBox = new System.Windows.Forms.TextBox();
            this.intervalZTextBox = new System.Windows.Forms.TextBox();
            this.pointLabel = new System.Windows.Forms.Label();
            this.pointXTextBox = new System.Windows.Forms.TextBox();
            this.pointYTextBox = new System.Windows.Forms.TextBox();
            this.pointZTextBox = new System.Windows.Forms.TextBox();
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
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(12, 98);
            this.startLabel.Name = "startLabel";
            this.startLabel.Text = "Start [mm]";
            // 
            // startXTextBox
            // 
            this.startXTextBox.Location = new System.Drawing.Point(110, 95);
            this.startXTextBox.Name = "startXTextBox";
            this.startXTextBox.Size = new System.Drawing.Size(75, 20);
            this.startXTextBox.TabIndex = 2;
            // 
            // startYTextBox
            // 
            this.startYTextBox.Location = new System.Drawing.Point(190, 95);
            this.startYTextBox.Name = "startYTextBox";
            this.startYTextBox.Size = new System.Drawing.Size(75, 20);
            this.startYTextBox.TabIndex = 3;
            // 
            // startZTextBox
            // 
            this.startZTextBox.Location = new System.Drawing.Point(270, 95);
            this.startZTextBox.Name = "startZTextBox";
            this.startZTextBox.Size = new System.Drawing.Size(75, 20);
            this.startZTextBox.TabIndex = 4;
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(12, 128);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Text = "Interval [mm]";
            // 
            // intervalXTextBox
            // 
            this.intervalXTextBox.Location = new System.Drawing.Point(110, 125);
            this.intervalXTextBox.Name = "intervalXTextBox";
            this.intervalXTextBox.Size = new System.Drawing.Size(75, 20);
            this.intervalXTextBox.TabIndex = 5;
            // 
            // intervalYTextBox
            // 
            this.intervalYTextBox.Location = new System.Drawing.Point(190, 125);
            this.intervalYTextBox.Name = "intervalYTextBox";
            this.intervalYTextBox.Size = new System.Drawing.Size(75, 20);
            this.intervalYTextBox.TabIndex = 6;
            // 
            // intervalZTextBox
            // 
            this.intervalZTextBox.Location = new System.Drawing.Point(270, 125);
            this.intervalZTextBox.Name = "intervalZTextBox";
            this.intervalZTextBox.Size = new System.Drawing.Size(75, 20);
            this.intervalZTextBox.TabIndex = 7;
            // 
            // pointLabel
            // 
            this.pointLabel.AutoSize = true;
            this.pointLabel.Location = new System.Drawing.Point(12, 158);
            this.pointLabel.Name = "pointLabel";
            this.pointLabel.Text = "Points";
            // 
            // pointXTextBox
            // 
            this.pointXTextBox.Location = new System.Drawing.Point(110, 155);
            this.pointXTextBox.Name = "pointXTextBox";
            this.pointXTextBox.Size = new System.Drawing.Size(75, 20);
            this.pointXTextBox.TabIndex = 8;
            // 
            // pointYTextBox
            // 
            this.pointYTextBox.Location = new System.Drawing.Point(190, 155);
            this.pointYTextBox.Name = "pointYTextBox";
            this.pointYTextBox.Size = new System.Drawing.Size(75, 20);
            this.pointYTextBox.TabIndex = 9;
            // 
            // pointZTextBox
            // 
            this.pointZTextBox.Location = new System.Drawing.Point(270, 155);
            this.pointZTextBox.Name = "pointZTextBox";
            this.pointZTextBox.Size = new System.Drawing.Size(75, 20);
            this.pointZTextBox.TabIndex = 10;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(189, 193);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(270, 193);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "Cancel";
            // 
            // SurfMultiRptDialog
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
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.startXTextBox);
            this.Controls.Add(this.startYTextBox);
            this.Controls.Add(this.startZTextBox);
            this.Controls.Add(this.intervalLabel);
            this.Controls.Add(this.intervalXTextBox);
            this.Controls.Add(this.intervalYTextBox);
            this.Controls.Add(this.intervalZTextBox);
            this.Controls.Add(this.pointLabel);
            this.Controls.Add(this.pointXTextBox);
            this.Controls.Add(this.pointYTextBox);
            this.Controls.Add(this.pointZTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SurfMultiRptDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receive Points on a Plane";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
