/*
 * Asks for a group name and a copy-or-move choice. On Load it moves the caller's preset values
 * into the controls, and on OK it moves the control values back into public fields.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// Groups the selected surfaces under a new name, by copying them (Copy) or renaming them in
    /// place (Move). The caller sets selectedFlag and newNameText before ShowDialog; OK stays
    /// disabled while nothing is selected.
    /// </summary>
    public class MakeGroupDialog : Form
    {
        public bool selectedFlag;
        public string newNameText;
        public string newName;
        public bool checkedCopyRadioButton;
        public bool checkedMoveRadioButton;

        private Label nameLabel;
        private TextBox nameTextBox;
        private RadioButton copyRadioButton;
        private RadioButton moveRadioButton;
        private Button okButton;
        private Button cancelButton;

        public MakeGroupDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, after the constructor, so fields set between construction and ShowDialog
        /// still reach the controls.
        /// </summary>
        private void MakeGroupDialog_Load(object sender, EventArgs e)
        {
            nameTextBox.Text = newNameText;
            okButton.Enabled = selectedFlag;
        }

        /// <summary>
        /// The two bools come from one radio pair with Copy checked at the start, so exactly one is
        /// true after OK. An empty box gives an empty newName, and after Cancel newName stays null.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            newName = nameTextBox.Text;
            checkedCopyRadioButton = copyRadioButton.Checked;
            checkedMoveRadioButton = moveRadioButton.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.copyRadioButton = new System.Windows.Forms.RadioButton();
            this.moveRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "New group name";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(120, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(210, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // copyRadioButton
            // 
            this.copyRadioButton.AutoSize = true;
            this.copyRadioButton.Checked = true;
            this.copyRadioButton.Location = new System.Drawing.Point(15, 45);
            this.copyRadioButton.Name = "copyRadioButton";
            this.copyRadioButton.TabIndex = 1;
            this.copyRadioButton.TabStop = true;
            this.copyRadioButton.Text = "Copy";
            // 
            // moveRadioButton
            // 
            this.moveRadioButton.AutoSize = true;
            this.moveRadioButton.Location = new System.Drawing.Point(120, 45);
            this.moveRadioButton.Name = "moveRadioButton";
            this.moveRadioButton.TabIndex = 2;
            this.moveRadioButton.Text = "Move";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(174, 80);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(255, 80);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            // 
            // MakeGroupDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(344, 115);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.copyRadioButton);
            this.Controls.Add(this.moveRadioButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeGroupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Make Group";
            this.Load += new System.EventHandler(this.MakeGroupDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
