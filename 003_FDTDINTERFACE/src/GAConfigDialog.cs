/*
 * Edits twelve GA settings in a modal form. The constructor copies each argument into its public
 * field and writes its text into the matching box; the OK handler parses every box back into that
 * field, using the field's current value as the fallback. The caller reads the fields once
 * ShowDialog returns OK; Cancel closes the form through its DialogResult and leaves the fields as
 * they were constructed.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    /// <summary>
    /// The twelve GA settings: shown from the values passed in, read back from the same public
    /// fields after OK. A box that does not hold a number keeps the value passed in.
    /// </summary>
    public class GAConfigDialog : Form
    {
        /// <summary>
        /// These are public so the caller can read the results after the dialog closes; from
        /// construction until OK they hold the constructor's arguments.
        /// </summary>
        public int gaBitLength;
        public int numberOfParents;
        public int numberOfChildren;
        public double mutationRatio;
        public int generationMax;
        public double mMin;
        public double mMax;
        public double cMin;
        public double cMax;
        public double kMin;
        public double kMax;
        public double combiRatio;

        private Label gaBitLengthLabel;
        private TextBox gaBitLengthTextBox;
        private Label numberOfParentsLabel;
        private TextBox numberOfParentsTextBox;
        private Label numberOfChildrenLabel;
        private TextBox numberOfChildrenTextBox;
        private Label mutationRatioLabel;
        private TextBox mutationRatioTextBox;
        private Label generationMaxLabel;
        private TextBox generationMaxTextBox;
        private Label combiRatioLabel;
        private TextBox combiRatioTextBox;
        private Label mMinLabel;
        private TextBox mMinTextBox;
        private Label mMaxLabel;
        private TextBox mMaxTextBox;
        private Label cMinLabel;
        private TextBox cMinTextBox;
        private Label cMaxLabel;
        private TextBox cMaxTextBox;
        private Label kMinLabel;
        private TextBox kMinTextBox;
        private Label kMaxLabel;
        private TextBox kMaxTextBox;
        private Button okButton;
        private Button cancelButton;

        public GAConfigDialog(int gaBitLength, int numberOfParents, int numberOfChildren, double mutationRatio, int generationMax, double mMin, double mMax, double cMin, double cMax, double kMin, double kMax, double combiRatio)
        {
            // This must come first: it creates the text boxes filled below, which are still null
            // before it runs.
            InitializeComponent();
            this.gaBitLength = gaBitLength;
            this.numberOfParents = numberOfParents;
            this.numberOfChildren = numberOfChildren;
            this.mutationRatio = mutationRatio;
            this.generationMax = generationMax;
            this.mMin = mMin;
            this.mMax = mMax;
            this.cMin = cMin;
            this.cMax = cMax;
            this.kMin = kMin;
            this.kMax = kMax;
            this.combiRatio = combiRatio;
            // ToString here and double.TryParse in ReadDouble both use the current culture, so the
            // decimal separator shown is the one read back.
            gaBitLengthTextBox.Text = gaBitLength.ToString();
            numberOfParentsTextBox.Text = numberOfParents.ToString();
            numberOfChildrenTextBox.Text = numberOfChildren.ToString();
            mutationRatioTextBox.Text = mutationRatio.ToString();
            generationMaxTextBox.Text = generationMax.ToString();
            mMinTextBox.Text = mMin.ToString();
            mMaxTextBox.Text = mMax.ToString();
            cMinTextBox.Text = cMin.ToString();
            cMaxTextBox.Text = cMax.ToString();
            kMinTextBox.Text = kMin.ToString();
            kMaxTextBox.Text = kMax.ToString();
            combiRatioTextBox.Text = combiRatio.ToString();
        }

        /// <summary>
        /// Returns the parsed integer, or current when text is empty, holds a fraction or is
        /// outside the int range: "12" gives 12, while "1.5" and "" give current.
        /// </summary>
        private static int ReadInt(string text, int current)
        {
            int value;
            return int.TryParse(text, out value) ? value : current;
        }

        /// <summary>
        /// Same fallback for doubles: "0.05" gives 0.05 and "abc" gives current; the default number
        /// styles also accept exponent forms such as "1e-3".
        /// </summary>
        private static double ReadDouble(string text, double current)
        {
            double value;
            return double.TryParse(text, out value) ? value : current;
        }

        /// <summary>
        /// Each field is its own fallback, so one unreadable box leaves only that setting unchanged
        /// while the rest update. Setting DialogResult to OK afterwards closes the modal form with
        /// the fields already written.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            gaBitLength = ReadInt(gaBitLengthTextBox.Text, gaBitLength);
            numberOfParents = ReadInt(numberOfParentsTextBox.Text, numberOfParents);
            numberOfChildren = ReadInt(numberOfChildrenTextBox.Text, numberOfChildren);
            mutationRatio = ReadDouble(mutationRatioTextBox.Text, mutationRatio);
            generationMax = ReadInt(generationMaxTextBox.Text, generationMax);
            mMin = ReadDouble(mMinTextBox.Text, mMin);
            mMax = ReadDouble(mMaxTextBox.Text, mMax);
            cMin = ReadDouble(cMinTextBox.Text, cMin);
            cMax = ReadDouble(cMaxTextBox.Text, cMax);
            kMin = ReadDouble(kMinTextBox.Text, kMin);
            kMax = ReadDouble(kMaxTextBox.Text, kMax);
            combiRatio = ReadDouble(combiRatioTextBox.Text, combiRatio);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Lays out two columns of label and box pairs, with tab order 0 to 11 running down the
        /// left column and then the right, followed by OK and Cancel. AcceptButton lets Enter run
        /// the OK handler, and CancelButton lets Esc close the form without reading any box.
        /// </summary>
        private void InitializeComponent()
        {
            this.gaBitLengthLabel = new System.Windows.Forms.Label();
            this.gaBitLengthTextBox = new System.Windows.Forms.TextBox();
            this.numberOfParentsLabel = new System.Windows.Forms.Label();
            this.numberOfParentsTextBox = new System.Windows.Forms.TextBox();
            this.numberOfChildrenLabel = new System.Windows.Forms.Label();
            this.numberOfChildrenTextBox = new System.Windows.Forms.TextBox();
            this.mutationRatioLabel = new System.Windows.Forms.Label();
            this.mutationRatioTextBox = new System.Windows.Forms.TextBox();
            this.generationMaxLabel = new System.Windows.Forms.Label();
            this.generationMaxTextBox = new System.Windows.Forms.TextBox();
            this.combiRatioLabel = new System.Windows.Forms.Label();
            this.combiRatioTextBox = new System.Windows.Forms.TextBox();
            this.mMinLabel = new System.Windows.Forms.Label();
            this.mMinTextBox = new System.Windows.Forms.TextBox();
            this.mMaxLabel = new System.Windows.Forms.Label();
            this.mMaxTextBox = new System.Windows.Forms.TextBox();
            this.cMinLabel = new System.Windows.Forms.Label();
            this.cMinTextBox = new System.Windows.Forms.TextBox();
            this.cMaxLabel = new System.Windows.Forms.Label();
            this.cMaxTextBox = new System.Windows.Forms.TextBox();
            this.kMinLabel = new System.Windows.Forms.Label();
            this.kMinTextBox = new System.Windows.Forms.TextBox();
            this.kMaxLabel = new System.Windows.Forms.Label();
            this.kMaxTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // gaBitLengthLabel
            // 
            this.gaBitLengthLabel.AutoSize = true;
            this.gaBitLengthLabel.Location = new System.Drawing.Point(12, 15);
            this.gaBitLengthLabel.Name = "gaBitLengthLabel";
            this.gaBitLengthLabel.Text = "Bit length";
            // 
            // gaBitLengthTextBox
            // 
            this.gaBitLengthTextBox.Location = new System.Drawing.Point(130, 12);
            this.gaBitLengthTextBox.Name = "gaBitLengthTextBox";
            this.gaBitLengthTextBox.Size = new System.Drawing.Size(100, 20);
            this.gaBitLengthTextBox.TabIndex = 0;
            // 
            // numberOfParentsLabel
            // 
            this.numberOfParentsLabel.AutoSize = true;
            this.numberOfParentsLabel.Location = new System.Drawing.Point(12, 43);
            this.numberOfParentsLabel.Name = "numberOfParentsLabel";
            this.numberOfParentsLabel.Text = "Parents";
            // 
            // numberOfParentsTextBox
            // 
            this.numberOfParentsTextBox.Location = new System.Drawing.Point(130, 40);
            this.numberOfParentsTextBox.Name = "numberOfParentsTextBox";
            this.numberOfParentsTextBox.Size = new System.Drawing.Size(100, 20);
            this.numberOfParentsTextBox.TabIndex = 1;
            // 
            // numberOfChildrenLabel
            // 
            this.numberOfChildrenLabel.AutoSize = true;
            this.numberOfChildrenLabel.Location = new System.Drawing.Point(12, 71);
            this.numberOfChildrenLabel.Name = "numberOfChildrenLabel";
            this.numberOfChildrenLabel.Text = "Children";
            // 
            // numberOfChildrenTextBox
            // 
            this.numberOfChildrenTextBox.Location = new System.Drawing.Point(130, 68);
            this.numberOfChildrenTextBox.Name = "numberOfChildrenTextBox";
            this.numberOfChildrenTextBox.Size = new System.Drawing.Size(100, 20);
            this.numberOfChildrenTextBox.TabIndex = 2;
            // 
            // mutationRatioLabel
            // 
            this.mutationRatioLabel.AutoSize = true;
            this.mutationRatioLabel.Location = new System.Drawing.Point(12, 99);
            this.mutationRatioLabel.Name = "mutationRatioLabel";
            this.mutationRatioLabel.Text = "Mutation ratio";
            // 
            // mutationRatioTextBox
            // 
            this.mutationRatioTextBox.Location = new System.Drawing.Point(130, 96);
            this.mutationRatioTextBox.Name = "mutationRatioTextBox";
            this.mutationRatioTextBox.Size = new System.Drawing.Size(100, 20);
            this.mutationRatioTextBox.TabIndex = 3;
            // 
            // generationMaxLabel
            // 
            this.generationMaxLabel.AutoSize = true;
            this.generationMaxLabel.Location = new System.Drawing.Point(12, 127);
            this.generationMaxLabel.Name = "generationMaxLabel";
            this.generationMaxLabel.Text = "Max generation";
            // 
            // generationMaxTextBox
            // 
            this.generationMaxTextBox.Location = new System.Drawing.Point(130, 124);
            this.generationMaxTextBox.Name = "generationMaxTextBox";
            this.generationMaxTextBox.Size = new System.Drawing.Size(100, 20);
            this.generationMaxTextBox.TabIndex = 4;
            // 
            // combiRatioLabel
            // 
            this.combiRatioLabel.AutoSize = true;
            this.combiRatioLabel.Location = new System.Drawing.Point(12, 155);
            this.combiRatioLabel.Name = "combiRatioLabel";
            this.combiRatioLabel.Text = "Combination ratio";
            // 
            // combiRatioTextBox
            // 
            this.combiRatioTextBox.Location = new System.Drawing.Point(130, 152);
            this.combiRatioTextBox.Name = "combiRatioTextBox";
            this.combiRatioTextBox.Size = new System.Drawing.Size(100, 20);
            this.combiRatioTextBox.TabIndex = 5;
            // 
            // mMinLabel
            // 
            this.mMinLabel.AutoSize = true;
            this.mMinLabel.Location = new System.Drawing.Point(240, 15);
            this.mMinLabel.Name = "mMinLabel";
            this.mMinLabel.Text = "m min";
            // 
            // mMinTextBox
            // 
            this.mMinTextBox.Location = new System.Drawing.Point(300, 12);
            this.mMinTextBox.Name = "mMinTextBox";
            this.mMinTextBox.Size = new System.Drawing.Size(100, 20);
            this.mMinTextBox.TabIndex = 6;
            // 
            // mMaxLabel
            // 
            this.mMaxLabel.AutoSize = true;
            this.mMaxLabel.Location = new System.Drawing.Point(240, 43);
            this.mMaxLabel.Name = "mMaxLabel";
            this.mMaxLabel.Text = "m max";
            // 
            // mMaxTextBox
            // 
            this.mMaxTextBox.Location = new System.Drawing.Point(300, 40);
            this.mMaxTextBox.Name = "mMaxTextBox";
            this.mMaxTextBox.Size = new System.Drawing.Size(100, 20);
            this.mMaxTextBox.TabIndex = 7;
            // 
            // cMinLabel
            // 
            this.cMinLabel.AutoSize = true;
            this.cMinLabel.Location = new System.Drawing.Point(240, 71);
            this.cMinLabel.Name = "cMinLabel";
            this.cMinLabel.Text = "c min";
            // 
            // cMinTextBox
            // 
            this.cMinTextBox.Location = new System.Drawing.Point(300, 68);
            this.cMinTextBox.Name = "cMinTextBox";
            this.cMinTextBox.Size = new System.Drawing.Size(100, 20);
            this.cMinTextBox.TabIndex = 8;
            // 
            // cMaxLabel
            // 
            this.cMaxLabel.AutoSize = true;
            this.cMaxLabel.Location = new System.Drawing.Point(240, 99);
            this.cMaxLabel.Name = "cMaxLabel";
            this.cMaxLabel.Text = "c max";
            // 
            // cMaxTextBox
            // 
            this.cMaxTextBox.Location = new System.Drawing.Point(300, 96);
            this.cMaxTextBox.Name = "cMaxTextBox";
            this.cMaxTextBox.Size = new System.Drawing.Size(100, 20);
            this.cMaxTextBox.TabIndex = 9;
            // 
            // kMinLabel
            // 
            this.kMinLabel.AutoSize = true;
            this.kMinLabel.Location = new System.Drawing.Point(240, 127);
            this.kMinLabel.Name = "kMinLabel";
            this.kMinLabel.Text = "k min";
            // 
            // kMinTextBox
            // 
            this.kMinTextBox.Location = new System.Drawing.Point(300, 124);
            this.kMinTextBox.Name = "kMinTextBox";
            this.kMinTextBox.Size = new System.Drawing.Size(100, 20);
            this.kMinTextBox.TabIndex = 10;
            // 
            // kMaxLabel
            // 
            this.kMaxLabel.AutoSize = true;
            this.kMaxLabel.Location = new System.Drawing.Point(240, 155);
            this.kMaxLabel.Name = "kMaxLabel";
            this.kMaxLabel.Text = "k max";
            // 
            // kMaxTextBox
            // 
            this.kMaxTextBox.Location = new System.Drawing.Point(300, 152);
            this.kMaxTextBox.Name = "kMaxTextBox";
            this.kMaxTextBox.Size = new System.Drawing.Size(100, 20);
            this.kMaxTextBox.TabIndex = 11;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(244, 188);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(325, 188);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Cancel";
            // 
            // GAConfigDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(412, 223);
            this.Controls.Add(this.gaBitLengthLabel);
            this.Controls.Add(this.gaBitLengthTextBox);
            this.Controls.Add(this.numberOfParentsLabel);
            this.Controls.Add(this.numberOfParentsTextBox);
            this.Controls.Add(this.numberOfChildrenLabel);
            this.Controls.Add(this.numberOfChildrenTextBox);
            this.Controls.Add(this.mutationRatioLabel);
            this.Controls.Add(this.mutationRatioTextBox);
            this.Controls.Add(this.generationMaxLabel);
            this.Controls.Add(this.generationMaxTextBox);
            this.Controls.Add(this.combiRatioLabel);
            this.Controls.Add(this.combiRatioTextBox);
            this.Controls.Add(this.mMinLabel);
            this.Controls.Add(this.mMinTextBox);
            this.Controls.Add(this.mMaxLabel);
            this.Controls.Add(this.mMaxTextBox);
            this.Controls.Add(this.cMinLabel);
            this.Controls.Add(this.cMinTextBox);
            this.Controls.Add(this.cMaxLabel);
            this.Controls.Add(this.cMaxTextBox);
            this.Controls.Add(this.kMinLabel);
            this.Controls.Add(this.kMinTextBox);
            this.Controls.Add(this.kMaxLabel);
            this.Controls.Add(this.kMaxTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GAConfigDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GA Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
