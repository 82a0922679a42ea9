/*
 * A fixed-size dialog whose two labels get the running program's name and version at construction.
 * Enter and Esc both close it through the OK button, which returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Version dialog shared by FDTD_CHECKER and FDTD_INTERFACE (one file, compiled into both): the
/// running program's name and version and an OK button.
/// </summary>
public class VerinfoForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label nameLabel;
	private System.Windows.Forms.Label versionLabel;
	private System.Windows.Forms.Button okButton;

	public VerinfoForm()
	{
		// The labels must exist before their text is set below.
		InitializeComponent();
		// The program that is running, not the assembly this class was compiled into.
		AssemblyName an = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
		nameLabel.Text = an.Name;
		versionLabel.Text = "Version " + an.Version;
	}

	private void InitializeComponent()
	{
		this.nameLabel = new System.Windows.Forms.Label();
		this.versionLabel = new System.Windows.Forms.Label();
		this.okButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// nameLabel
		// 
		this.nameLabel.Location = new System.Drawing.Point(16, 16);
		this.nameLabel.Name = "nameLabel";
		this.nameLabel.Size = new System.Drawing.Size(256, 20);
		this.nameLabel.TabIndex = 0;
		// 
		// versionLabel
		// 
		this.versionLabel.Location = new System.Drawing.Point(16, 40);
		this.versionLabel.Name = "versionLabel";
		this.versionLabel.Size = new System.Drawing.Size(256, 20);
		this.versionLabel.TabIndex = 1;
		// 
		// okButton
		// 
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(197, 72);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 2;
		this.okButton.Text = "OK";
		// 
		// VerinfoForm
		// 
		this.AcceptButton = this.okButton;
		this.CancelButton = this.okButton;
		this.ClientSize = new System.Drawing.Size(288, 108);
		this.Controls.Add(this.nameLabel);
		this.Controls.Add(this.versionLabel);
		this.Controls.Add(this.okButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "VerinfoForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Version";
		this.ResumeLayout(false);
	}
}
