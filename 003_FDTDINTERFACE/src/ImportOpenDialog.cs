/*
 * Collects two import options in a modal form; the caller reads readDigit and readUnderbar after
 * OK, and may call one of the unit methods before showing the form to set the label.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// Import options: the digit to round coordinates to (readDigit, 0 = no rounding, n = n-1
    /// decimals) and whether DXF names lose everything up to the first '_' (readUnderbar). The
    /// unit the file's coordinates are read in is shown, set by the unitLengthChange methods.
    /// </summary>
    public class ImportOpenDialog : Form
    {
        public int readDigit;
        public bool readUnderbar;

        private Label unitLabel;
        private Label digitLabel;
        private TextBox digitTextBox;
        private CheckBox underbarCheckBox;
        private Button okButton;
        private Button cancelButton;

        public ImportOpenDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the label text changes; the dialog stores no unit value.
        /// </summary>
        public void unitLengthChangeMicrom()
        {
            unitLabel.Text = "File unit: um";
        }

        public void unitLengthChangeMm()
        {
            unitLabel.Text = "File unit: mm";
        }

        public void unitLengthChangeM()
        {
            unitLabel.Text = "File unit: m";
        }

        /// <summary>
        /// Both fields are written only here, so after Cancel they keep their earlier values, which
        /// are 0 and false on a new dialog.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // not a number: 0, no rounding
            int.TryParse(digitTextBox.Text, out readDigit);
            readUnderbar = underbarCheckBox.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.unitLabel = new System.Windows.Forms.Label();
            this.digitLabel = new System.Windows.Forms.Label();
            this.digitTextBox = new System.Windows.Forms.TextBox();
            this.underbarCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Location = new System.Drawing.Point(12, 15);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Text = "File unit: mm";
            // 
            // digitLabel
            // 
            this.digitLabel.AutoSize = true;
            this.digitLabel.Location = new System.Drawing.Point(12, 45);
            this.digitLabel.Name = "digitLabel";
            this.digitLabel.Text = "Round to digit (0 = none, n = n-1 decimals)";
            // 
            // digitTextBox
            // 
            this.digitTextBox.Location = new System.Drawing.Point(270, 42);
            this.digitTextBox.Name = "digitTextBox";
            this.digitTextBox.Size = new System.Drawing.Size(60, 20);
            this.digitTextBox.TabIndex = 0;
            this.digitTextBox.Text = "0";
            // 
            // underbarCheckBox
            // 
            this.underbarCheckBox.AutoSize = true;
            this.underbarCheckBox.Location = new System.Drawing.Point(15, 75);
            this.underbarCheckBox.Name = "underbarCheckBox";
            this.underbarCheckBox.TabIndex = 1;
            this.underbarCheckBox.Text = "Drop DXF names up to the first underscore";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(174, 110);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(255, 110);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            // 
            // ImportOpenDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(344, 145);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.digitLabel);
            this.Controls.Add(this.digitTextBox);
            this.Controls.Add(this.underbarCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportOpenDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
