namespace FDTD_SOLVER
{
    partial class MainForm
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.procMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.playMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.stopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpEnSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpJpSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.verinfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.playToolButton = new System.Windows.Forms.ToolStripButton();
            this.pauseToolButton = new System.Windows.Forms.ToolStripButton();
            this.stopToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpEnToolButton = new System.Windows.Forms.ToolStripButton();
            this.helpJpToolButton = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ixLabel = new System.Windows.Forms.Label();
            this.jxLabel = new System.Windows.Forms.Label();
            this.kxLabel = new System.Windows.Forms.Label();
            this.reqMemLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.timeAllLabel = new System.Windows.Forms.Label();
            this.predictedTimeLabel = new System.Windows.Forms.Label();
            this.finishDateLabel = new System.Windows.Forms.Label();
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.progressLabelAll = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.procMenu,
            this.helpMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(400, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenu,
            this.exitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(51, 20);
            this.fileMenu.Text = "File(&F)";
            this.fileMenu.ToolTipText = "File";
            // 
            // openMenu
            // 
            this.openMenu.Name = "openMenu";
            this.openMenu.Size = new System.Drawing.Size(152, 22);
            this.openMenu.Text = "Open(&O)";
            this.openMenu.ToolTipText = "Open";
            this.openMenu.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // exitMenu
            // 
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size(152, 22);
            this.exitMenu.Text = "Exit(&X)";
            this.exitMenu.ToolTipText = "Exit";
            this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
            // 
            // procMenu
            // 
            this.procMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playMenu,
            this.pauseMenu,
            this.stopMenu});
            this.procMenu.Name = "procMenu";
            this.procMenu.Size = new System.Drawing.Size(74, 20);
            this.procMenu.Text = "Process(&P)";
            this.procMenu.ToolTipText = "Process";
            // 
            // playMenu
            // 
            this.playMenu.Enabled = false;
            this.playMenu.Name = "playMenu";
            this.playMenu.Size = new System.Drawing.Size(152, 22);
            this.playMenu.Text = "Play(&P)";
            this.playMenu.ToolTipText = "Play";
            this.playMenu.Click += new System.EventHandler(this.playToolButton_Click);
            // 
            // pauseMenu
            // 
            this.pauseMenu.Enabled = false;
            this.pauseMenu.Name = "pauseMenu";
            this.pauseMenu.Size = new System.Drawing.Size(152, 22);
            this.pauseMenu.Text = "Pause(&A)";
            this.pauseMenu.ToolTipText = "Pause";
            this.pauseMenu.Click += new System.EventHandler(this.pauseToolButton_Click);
            // 
            // stopMenu
            // 
            this.stopMenu.Enabled = false;
            this.stopMenu.Name = "stopMenu";
            this.stopMenu.Size = new System.Drawing.Size(152, 22);
            this.stopMenu.Text = "Stop(&S)";
            this.stopMenu.ToolTipText = "Stop";
            this.stopMenu.Click += new System.EventHandler(this.stopToolButton_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpEnSubMenu,
            this.helpJpSubMenu,
            this.verinfoMenu});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(61, 20);
            this.helpMenu.Text = "Help(&H)";
            this.helpMenu.ToolTipText = "Help";
            // 
            // helpEnSubMenu
            // 
            this.helpEnSubMenu.Name = "helpEnSubMenu";
            this.helpEnSubMenu.Size = new System.Drawing.Size(166, 22);
            this.helpEnSubMenu.Text = "Help(English)(&E)";
            this.helpEnSubMenu.ToolTipText = "Help(English)";
            // 
            // helpJpSubMenu
            // 
            this.helpJpSubMenu.Name = "helpJpSubMenu";
            this.helpJpSubMenu.Size = new System.Drawing.Size(166, 22);
            this.helpJpSubMenu.Text = "Help(Japanese)(&J)";
            this.helpJpSubMenu.ToolTipText = "Help(Japanese)";
            // 
            // verinfoMenu
            // 
            this.verinfoMenu.Name = "verinfoMenu";
            this.verinfoMenu.Size = new System.Drawing.Size(166, 22);
            this.verinfoMenu.Text = "Version(&V)";
            this.verinfoMenu.ToolTipText = "Version";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolButton,
            this.toolStripSeparator1,
            this.playToolButton,
            this.pauseToolButton,
            this.stopToolButton,
            this.toolStripSeparator2,
            this.helpEnToolButton,
            this.helpJpToolButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(400, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // openToolButton
            // 
            this.openToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolButton.Name = "openToolButton";
            this.openToolButton.Text = "Open";
            this.openToolButton.ToolTipText = "Open";
            this.openToolButton.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // playToolButton
            // 
            this.playToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.playToolButton.Enabled = false;
            this.playToolButton.Name = "playToolButton";
            this.playToolButton.Text = "Play";
            this.playToolButton.ToolTipText = "Play";
            this.playToolButton.Click += new System.EventHandler(this.playToolButton_Click);
            // 
            // pauseToolButton
            // 
            this.pauseToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pauseToolButton.Enabled = false;
            this.pauseToolButton.Name = "pauseToolButton";
            this.pauseToolButton.Text = "Pause";
            this.pauseToolButton.ToolTipText = "Pause";
            this.pauseToolButton.Click += new System.EventHandler(this.pauseToolButton_Click);
            // 
            // stopToolButton
            // 
            this.stopToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.stopToolButton.Enabled = false;
            this.stopToolButton.Name = "stopToolButton";
            this.stopToolButton.Text = "Stop";
            this.stopToolButton.ToolTipText = "Stop";
            this.stopToolButton.Click += new System.EventHandler(this.stopToolButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // helpEnToolButton
            // 
            this.helpEnToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpEnToolButton.Name = "helpEnToolButton";
            this.helpEnToolButton.Text = "Help(English)";
            this.helpEnToolButton.ToolTipText = "Help(English)";
            // 
            // helpJpToolButton
            // 
            this.helpJpToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpJpToolButton.Name = "helpJpToolButton";
            this.helpJpToolButton.Text = "Help(Japanese)";
            this.helpJpToolButton.ToolTipText = "Help(Japanese)";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Configuration files (*.fdc)|*.fdc|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Read Configuration File (.fdc)";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = true;
            this.saveFileDialog1.DefaultExt = "dat";
            this.saveFileDialog1.Filter = "Result files (*.dat)|*.dat|All files (*.*)|*.*";
            this.saveFileDialog1.Title = "Save Result File";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(12, 64);
            this.label49.Name = "label49";
            this.label49.TabIndex = 2;
            this.label49.Text = "ix";
            // 
            // ixLabel
            // 
            this.ixLabel.AutoSize = true;
            this.ixLabel.Location = new System.Drawing.Point(130, 64);
            this.ixLabel.Name = "ixLabel";
            this.ixLabel.TabIndex = 3;
            this.ixLabel.Text = "-";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(12, 86);
            this.label48.Name = "label48";
            this.label48.TabIndex = 4;
            this.label48.Text = "jx";
            // 
            // jxLabel
            // 
            this.jxLabel.AutoSize = true;
            this.jxLabel.Location = new System.Drawing.Point(130, 86);
            this.jxLabel.Name = "jxLabel";
            this.jxLabel.TabIndex = 5;
            this.jxLabel.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 108);
            this.label14.Name = "label14";
            this.label14.TabIndex = 6;
            this.label14.Text = "kx";
            // 
            // kxLabel
            // 
            this.kxLabel.AutoSize = true;
            this.kxLabel.Location = new System.Drawing.Point(130, 108);
            this.kxLabel.Name = "kxLabel";
            this.kxLabel.TabIndex = 7;
            this.kxLabel.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 130);
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "Required memory";
            // 
            // reqMemLabel
            // 
            this.reqMemLabel.AutoSize = true;
            this.reqMemLabel.Location = new System.Drawing.Point(130, 130);
            this.reqMemLabel.Name = "reqMemLabel";
            this.reqMemLabel.TabIndex = 9;
            this.reqMemLabel.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 152);
            this.label1.Name = "label1";
            this.label1.TabIndex = 10;
            this.label1.Text = "Elapsed time";
            // 
            // timeAllLabel
            // 
            this.timeAllLabel.AutoSize = true;
            this.timeAllLabel.Location = new System.Drawing.Point(130, 152);
            this.timeAllLabel.Name = "timeAllLabel";
            this.timeAllLabel.TabIndex = 11;
            this.timeAllLabel.Text = "00.00:00:00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 174);
            this.label2.Name = "label2";
            this.label2.TabIndex = 12;
            this.label2.Text = "Predicted time";
            // 
            // predictedTimeLabel
            // 
            this.predictedTimeLabel.AutoSize = true;
            this.predictedTimeLabel.Location = new System.Drawing.Point(130, 174);
            this.predictedTimeLabel.Name = "predictedTimeLabel";
            this.predictedTimeLabel.TabIndex = 13;
            this.predictedTimeLabel.Text = "00.00:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 196);
            this.label4.Name = "label4";
            this.label4.TabIndex = 14;
            this.label4.Text = "Finish date";
            // 
            // finishDateLabel
            // 
            this.finishDateLabel.AutoSize = true;
            this.finishDateLabel.Location = new System.Drawing.Point(130, 196);
            this.finishDateLabel.Name = "finishDateLabel";
            this.finishDateLabel.TabIndex = 15;
            this.finishDateLabel.Text = "0000/00/00 00:00:00";
            // 
            // progressBarAll
            // 
            this.progressBarAll.Location = new System.Drawing.Point(12, 224);
            this.progressBarAll.Name = "progressBarAll";
            this.progressBarAll.Size = new System.Drawing.Size(300, 20);
            this.progressBarAll.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarAll.TabIndex = 16;
            // 
            // progressLabelAll
            // 
            this.progressLabelAll.AutoSize = true;
            this.progressLabelAll.Location = new System.Drawing.Point(320, 228);
            this.progressLabelAll.Name = "progressLabelAll";
            this.progressLabelAll.TabIndex = 17;
            this.progressLabelAll.Text = "";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 258);
            this.Controls.Add(this.progressLabelAll);
            this.Controls.Add(this.progressBarAll);
            this.Controls.Add(this.finishDateLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.predictedTimeLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.timeAllLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.reqMemLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.kxLabel);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.jxLabel);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.ixLabel);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "FDTD SOLVER";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
