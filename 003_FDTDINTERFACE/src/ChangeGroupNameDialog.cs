/*
 * Copies the caller's fields into the controls on Load and writes the results back into the public
 * fields in the OK handler. The caller reads those fields after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// Renames a group. The caller sets selectedFlag, currentName ("n : name", or a message when
    /// nothing is selected) and newNameText before ShowDialog; OK stays disabled while nothing is
    /// selected. OK returns newName, and currentName as the bare name (the "n : " cut off), which
    /// the caller compares with surface names.
    /// </summary>
    public class ChangeGroupNameDialog : Form
    {
        public bool selectedFlag;
        public string currentName;
        public string newNameText;
        public string newName;

        private Label currentLabel;
        private Label currentNameLabel;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Button okButton;
        private Button cancelButton;

        public ChangeGroupNameDialog()
        {
            InitializeComponent();
        }

        private void ChangeGroupNameDialog_Load(object sender, EventArgs e)
        {
            currentNameLabel.Text = currentName;
            nameTextBox.Text = newNameText;
            // With selectedFlag false, OK cannot be clicked, so the message text never reaches the
            // cut below.
            okButton.Enabled = selectedFlag;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            newName = nameTextBox.Text;
            // The +2 skips the colon and the space after it: "3 : wall" becomes "wall".
            currentName = currentName.Substring(currentName.IndexOf(':') + 2);
            // Setting DialogResult closes the dialog; Cancel leaves newName and currentName
            // untouched.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.currentLabel = new System.Windows.Forms.Label();
            this.currentNameLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // currentLabel
            // 
            this.currentLabel.AutoSize = true;
            this.currentLabel.Location = new System.Drawing.Point(12, 15);
            this.currentLabel.Name = "currentLabel";
            this.currentLabel.Text = "Current group";
            // 
            // currentNameLabel
            // 
            this.currentNameLabel.AutoSize = true;
            this.currentNameLabel.Location = new System.Drawing.Point(120, 15);
            this.currentNameLabel.Name = "currentNameLabel";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 45);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "New name";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(120, 42);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(210, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(174, 80);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(255, 80);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // ChangeGroupNameDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(344, 115);
            this.Controls.Add(this.currentLabel);
            this.Controls.Add(this.currentNameLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeGroupNameDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Group Name";
            this.Load += new System.EventHandler(this.ChangeGroupNameDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
