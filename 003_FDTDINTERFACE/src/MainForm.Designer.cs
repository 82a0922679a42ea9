using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    public partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.normMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dispMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calcMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calcExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpEnSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpJpSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.verinfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.saveCurrentButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.importButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.normButton = new System.Windows.Forms.ToolStripButton();
            this.dispToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.calcToolButton = new System.Windows.Forms.ToolStripButton();
            this.calcExitToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.helpEnToolButton = new System.Windows.Forms.ToolStripButton();
            this.helpJpToolButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.progressPercent = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripAlert = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.makeGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeMaterialNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog4 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SurfListListBox = new System.Windows.Forms.ListBox();
            this.NormCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MatListListBox = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.minXLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pmlMinXLabel = new System.Windows.Forms.Label();
            this.minXUnitLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.maxXLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pmlMaxXLabel = new System.Windows.Forms.Label();
            this.maxXUnitLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.minYLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pmlMinYLabel = new System.Windows.Forms.Label();
            this.minYUnitLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.maxYLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pmlMaxYLabel = new System.Windows.Forms.Label();
            this.maxYUnitLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.minZLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pmlMinZLabel = new System.Windows.Forms.Label();
            this.minZUnitLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.maxZLabel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pmlMaxZLabel = new System.Windows.Forms.Label();
            this.maxZUnitLabel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.matComboBox = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.timeskipTextBox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.rowTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.exTextBox = new System.Windows.Forms.TextBox();
            this.eyTextBox = new System.Windows.Forms.TextBox();
            this.ezTextBox = new System.Windows.Forms.TextBox();
            this.eUpdateButton = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.gyzTextBox = new System.Windows.Forms.TextBox();
            this.gzxTextBox = new System.Windows.Forms.TextBox();
            this.gxyTextBox = new System.Windows.Forms.TextBox();
            this.gUpdateButton = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.pyzTextBox = new System.Windows.Forms.TextBox();
            this.pzxTextBox = new System.Windows.Forms.TextBox();
            this.pxyTextBox = new System.Windows.Forms.TextBox();
            this.pUpdateButton = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.pzyLabel = new System.Windows.Forms.Label();
            this.pxzLabel = new System.Windows.Forms.Label();
            this.pyxLabel = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.c11TextBox = new System.Windows.Forms.TextBox();
            this.c22TextBox = new System.Windows.Forms.TextBox();
            this.c33TextBox = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.c12TextBox = new System.Windows.Forms.TextBox();
            this.c13TextBox = new System.Windows.Forms.TextBox();
            this.c23TextBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.c44TextBox = new System.Windows.Forms.TextBox();
            this.c55TextBox = new System.Windows.Forms.TextBox();
            this.c66TextBox = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.x11TextBox = new System.Windows.Forms.TextBox();
            this.x22TextBox = new System.Windows.Forms.TextBox();
            this.x33TextBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.x12TextBox = new System.Windows.Forms.TextBox();
            this.x13TextBox = new System.Windows.Forms.TextBox();
            this.x23TextBox = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.x44TextBox = new System.Windows.Forms.TextBox();
            this.x55TextBox = new System.Windows.Forms.TextBox();
            this.x66TextBox = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.etaxTextBox = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.etayTextBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.etazTextBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.lossfactorTextBox = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.lossfactorFreqTextBox = new System.Windows.Forms.TextBox();
            this.lossfactorFreqUnitLabel = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.dbmTextBox = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.dbmFreqTextBox = new System.Windows.Forms.TextBox();
            this.dbmFreqUnitLabel = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lfMinLabel = new System.Windows.Forms.Label();
            this.lfUnitLabel = new System.Windows.Forms.Label();
            this.lfMaxLabel = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.b0RadioButton = new System.Windows.Forms.RadioButton();
            this.b1RadioButton = new System.Windows.Forms.RadioButton();
            this.b2RadioButton = new System.Windows.Forms.RadioButton();
            this.b3RadioButton = new System.Windows.Forms.RadioButton();
            this.b4RadioButton = new System.Windows.Forms.RadioButton();
            this.b5RadioButton = new System.Windows.Forms.RadioButton();
            this.b6RadioButton = new System.Windows.Forms.RadioButton();
            this.b7RadioButton = new System.Windows.Forms.RadioButton();
            this.b8RadioButton = new System.Windows.Forms.RadioButton();
            this.b9RadioButton = new System.Windows.Forms.RadioButton();
            this.b10RadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.pmlLTextBox = new System.Windows.Forms.TextBox();
            this.PMLConfigButton = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.frTextBox = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.sdTextBox = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.ziTextBox = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.m1TextBox = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.m2TextBox = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.c1TextBox = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.c2TextBox = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.k1TextBox = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.k2TextBox = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.m3TextBox = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.mppDTextBox = new System.Windows.Forms.TextBox();
            this.mppDUnitLabel = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.mppPTextBox = new System.Windows.Forms.TextBox();
            this.mppPUnitLabel = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.mppTTextBox = new System.Windows.Forms.TextBox();
            this.mppTUnitLabel = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.mppSDTextBox = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.xGridRadioButton = new System.Windows.Forms.RadioButton();
            this.yGridRadioButton = new System.Windows.Forms.RadioButton();
            this.zGridRadioButton = new System.Windows.Forms.RadioButton();
            this.label54 = new System.Windows.Forms.Label();
            this.iniPointTextBox = new System.Windows.Forms.TextBox();
            this.iniPointUnitLabel = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.endPointTextBox = new System.Windows.Forms.TextBox();
            this.endPointUnitLabel = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.deltaTextBox = new System.Windows.Forms.TextBox();
            this.deltaUnitLabel = new System.Windows.Forms.Label();
            this.gridAddButton = new System.Windows.Forms.Button();
            this.gridDelButton = new System.Windows.Forms.Button();
            this.gridAllDelButton = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.xGridComboBox = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.yGridComboBox = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.zGridComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.calc2dCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.surfYZ2dRadioButton = new System.Windows.Forms.RadioButton();
            this.surfXZ2dRadioButton = new System.Windows.Forms.RadioButton();
            this.surfXY2dRadioButton = new System.Windows.Forms.RadioButton();
            this.label60 = new System.Windows.Forms.Label();
            this.Surf2dTextBox = new System.Windows.Forms.TextBox();
            this.Surf2dUnitLabel = new System.Windows.Forms.Label();
            this.matlabPointGroupBox = new System.Windows.Forms.GroupBox();
            this.s0RadioButton = new System.Windows.Forms.RadioButton();
            this.s1RadioButton = new System.Windows.Forms.RadioButton();
            this.s2RadioButton = new System.Windows.Forms.RadioButton();
            this.s3RadioButton = new System.Windows.Forms.RadioButton();
            this.s4RadioButton = new System.Windows.Forms.RadioButton();
            this.s5RadioButton = new System.Windows.Forms.RadioButton();
            this.s6RadioButton = new System.Windows.Forms.RadioButton();
            this.s7RadioButton = new System.Windows.Forms.RadioButton();
            this.s8RadioButton = new System.Windows.Forms.RadioButton();
            this.s9RadioButton = new System.Windows.Forms.RadioButton();
            this.label61 = new System.Windows.Forms.Label();
            this.receiveXTextBox = new System.Windows.Forms.TextBox();
            this.receiveXUnitLabel = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.receiveYTextBox = new System.Windows.Forms.TextBox();
            this.receiveYUnitLabel = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.receiveZTextBox = new System.Windows.Forms.TextBox();
            this.receiveZUnitLabel = new System.Windows.Forms.Label();
            this.receiveAddButton = new System.Windows.Forms.Button();
            this.receiveDelButton = new System.Windows.Forms.Button();
            this.receiveAllDelButton = new System.Windows.Forms.Button();
            this.receiveComboBox = new System.Windows.Forms.ComboBox();
            this.surfMultiRptButton = new System.Windows.Forms.Button();
            this.circMultiRptButton = new System.Windows.Forms.Button();
            this.fibonacciMultiRptButton = new System.Windows.Forms.Button();
            this.matlabSurfGroupBox = new System.Windows.Forms.GroupBox();
            this.surfYZRadioButton = new System.Windows.Forms.RadioButton();
            this.surfXZRadioButton = new System.Windows.Forms.RadioButton();
            this.surfXYRadioButton = new System.Windows.Forms.RadioButton();
            this.label64 = new System.Windows.Forms.Label();
            this.SurfTextBox = new System.Windows.Forms.TextBox();
            this.SurfUnitLabel = new System.Windows.Forms.Label();
            this.surfAddButton = new System.Windows.Forms.Button();
            this.surfDelButton = new System.Windows.Forms.Button();
            this.surfAllDelButton = new System.Windows.Forms.Button();
            this.surfComboBox = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.dframeTextBox = new System.Windows.Forms.TextBox();
            this.paraviewGroupBox = new System.Windows.Forms.GroupBox();
            this.label66 = new System.Windows.Forms.Label();
            this.dpframeTextBox = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.ratioTextBox = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.matlabparaviewRadioButton = new System.Windows.Forms.RadioButton();
            this.matlabRadioButton = new System.Windows.Forms.RadioButton();
            this.paraviewRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.checkRptCheckBox = new System.Windows.Forms.CheckBox();
            this.checkFileCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.label68 = new System.Windows.Forms.Label();
            this.sourceXTextBox = new System.Windows.Forms.TextBox();
            this.sourceXUnitLabel = new System.Windows.Forms.Label();
            this.idrLabel = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.sourceYTextBox = new System.Windows.Forms.TextBox();
            this.sourceYUnitLabel = new System.Windows.Forms.Label();
            this.jdrLabel = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.sourceZTextBox = new System.Windows.Forms.TextBox();
            this.sourceZUnitLabel = new System.Windows.Forms.Label();
            this.kdrLabel = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.ssRadioButton = new System.Windows.Forms.RadioButton();
            this.xpRadioButton = new System.Windows.Forms.RadioButton();
            this.xmRadioButton = new System.Windows.Forms.RadioButton();
            this.ypRadioButton = new System.Windows.Forms.RadioButton();
            this.ymRadioButton = new System.Windows.Forms.RadioButton();
            this.zpRadioButton = new System.Windows.Forms.RadioButton();
            this.zmRadioButton = new System.Windows.Forms.RadioButton();
            this.distexCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.gaussianButton = new System.Windows.Forms.Button();
            this.iplsButton = new System.Windows.Forms.Button();
            this.sineButton = new System.Windows.Forms.Button();
            this.sourceOpenButton = new System.Windows.Forms.Button();
            this.mulLabel = new System.Windows.Forms.Label();
            this.sourceMulTextBox = new System.Windows.Forms.TextBox();
            this.mulUnitLabel = new System.Windows.Forms.Label();
            this.atLabel = new System.Windows.Forms.Label();
            this.sourceAtTextBox = new System.Windows.Forms.TextBox();
            this.atUnitLabel = new System.Windows.Forms.Label();
            this.t0Label = new System.Windows.Forms.Label();
            this.sourceT0TextBox = new System.Windows.Forms.TextBox();
            this.t0UnitLabel = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.Y0Label = new System.Windows.Forms.Label();
            this.Y1Label = new System.Windows.Forms.Label();
            this.Y2Label = new System.Windows.Forms.Label();
            this.Y3Label = new System.Windows.Forms.Label();
            this.Y4Label = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.X0Label = new System.Windows.Forms.Label();
            this.X1Label = new System.Windows.Forms.Label();
            this.X2Label = new System.Windows.Forms.Label();
            this.X3Label = new System.Windows.Forms.Label();
            this.X4Label = new System.Windows.Forms.Label();
            this.yUnitLabel = new System.Windows.Forms.Label();
            this.xUnitLabel = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.fXMinLabel = new System.Windows.Forms.Label();
            this.fxUnitLabel = new System.Windows.Forms.Label();
            this.fXMaxLabel = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.label71 = new System.Windows.Forms.Label();
            this.minFreqTextBox = new System.Windows.Forms.TextBox();
            this.minFreqUnitLabel = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.maxFreqTextBox = new System.Windows.Forms.TextBox();
            this.maxFreqUnitLabel = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.label73 = new System.Windows.Forms.Label();
            this.dtTextBox = new System.Windows.Forms.TextBox();
            this.dtUnitLabel = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.dtRefLabel = new System.Windows.Forms.Label();
            this.dtLimit = new System.Windows.Forms.Button();
            this.label75 = new System.Windows.Forms.Label();
            this.tmaxTextBox = new System.Windows.Forms.TextBox();
            this.tmaxUnitLabel = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.txLabel = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.fsLabel = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.label78 = new System.Windows.Forms.Label();
            this.cpxMinLabel = new System.Windows.Forms.Label();
            this.cpxMaxLabel = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.cpyMinLabel = new System.Windows.Forms.Label();
            this.cpyMaxLabel = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.cpzMinLabel = new System.Windows.Forms.Label();
            this.cpzMaxLabel = new System.Windows.Forms.Label();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.label81 = new System.Windows.Forms.Label();
            this.dxMaxLabel = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.dxRefLabel = new System.Windows.Forms.Label();
            this.dxUnitLabel = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.dyMaxLabel = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.dyRefLabel = new System.Windows.Forms.Label();
            this.dyUnitLabel = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.dzMaxLabel = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.dzRefLabel = new System.Windows.Forms.Label();
            this.dzUnitLabel = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.ixLabel = new System.Windows.Forms.Label();
            this.jxLabel = new System.Windows.Forms.Label();
            this.kxLabel = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.reqMemLabel = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelAlert = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.wallbackedRadioButton = new System.Windows.Forms.RadioButton();
            this.transmissionRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.GALinearRadioButton = new System.Windows.Forms.RadioButton();
            this.GAdBRadioButton = new System.Windows.Forms.RadioButton();
            this.GACombiRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.label89 = new System.Windows.Forms.Label();
            this.m1GATextBox = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.c1GATextBox = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.k1GATextBox = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.m2GATextBox = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.c2GATextBox = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.k2GATextBox = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.m3GATextBox = new System.Windows.Forms.TextBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.GAReadButton = new System.Windows.Forms.Button();
            this.GACheckButton = new System.Windows.Forms.Button();
            this.GAConfigButton = new System.Windows.Forms.Button();
            this.GASearchButton = new System.Windows.Forms.Button();
            this.GAImportButton = new System.Windows.Forms.Button();
            this.GAExportButton = new System.Windows.Forms.Button();
            this.label96 = new System.Windows.Forms.Label();
            this.avErrorLabel = new System.Windows.Forms.Label();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.targetLabel = new System.Windows.Forms.Label();
            this.approxLabel = new System.Windows.Forms.Label();
            this.mdsUnitLabel = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.absValueMaxLabel = new System.Windows.Forms.Label();
            this.absMinLabel = new System.Windows.Forms.Label();
            this.absMaxLabel = new System.Windows.Forms.Label();
            this.abs2Label1 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.abs2ValueMaxLabel = new System.Windows.Forms.Label();
            this.abs2ValueMinLabel = new System.Windows.Forms.Label();
            this.abs2MinLabel = new System.Windows.Forms.Label();
            this.abs2MaxLabel = new System.Windows.Forms.Label();
            this.trnLabel1 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.trnValueMaxLabel = new System.Windows.Forms.Label();
            this.trnValueMinLabel = new System.Windows.Forms.Label();
            this.trnMinLabel = new System.Windows.Forms.Label();
            this.trnMaxLabel = new System.Windows.Forms.Label();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.lengthMicromRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthMmRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthMRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.timeMicrosRadioButton = new System.Windows.Forms.RadioButton();
            this.timeMsRadioButton = new System.Windows.Forms.RadioButton();
            this.timeSRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.freqHzRadioButton = new System.Windows.Forms.RadioButton();
            this.freqKHzRadioButton = new System.Windows.Forms.RadioButton();
            this.freqMHzRadioButton = new System.Windows.Forms.RadioButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.matlabPointGroupBox.SuspendLayout();
            this.matlabSurfGroupBox.SuspendLayout();
            this.paraviewGroupBox.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.groupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.normMenu,
            this.dispMenu,
            this.calcMenu,
            this.calcExitMenu,
            this.helpMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenu,
            this.saveCurrentMenu,
            this.saveMenu,
            this.importMenu,
            this.toolStripMenuItem1,
            this.exitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(90, 20);
            this.fileMenu.Text = "File(&F)";
            this.fileMenu.ToolTipText = "File";
            // 
            // openMenu
            // 
            this.openMenu.Name = "openMenu";
            this.openMenu.Size = new System.Drawing.Size(180, 22);
            this.openMenu.Text = "Open(&O)";
            this.openMenu.ToolTipText = "Open";
            this.openMenu.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // saveCurrentMenu
            // 
            this.saveCurrentMenu.Enabled = false;
            this.saveCurrentMenu.Name = "saveCurrentMenu";
            this.saveCurrentMenu.Size = new System.Drawing.Size(180, 22);
            this.saveCurrentMenu.Text = "Save(&S)";
            this.saveCurrentMenu.ToolTipText = "Save";
            this.saveCurrentMenu.Click += new System.EventHandler(this.saveCurrentMenu_Click);
            // 
            // saveMenu
            // 
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Size = new System.Drawing.Size(180, 22);
            this.saveMenu.Text = "Save As(&A)";
            this.saveMenu.ToolTipText = "Save As";
            this.saveMenu.Click += new System.EventHandler(this.saveMenu_Click);
            // 
            // importMenu
            // 
            this.importMenu.Name = "importMenu";
            this.importMenu.Size = new System.Drawing.Size(180, 22);
            this.importMenu.Text = "Import(&I)";
            this.importMenu.ToolTipText = "Import";
            this.importMenu.Click += new System.EventHandler(this.importMenu_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // exitMenu
            // 
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size(180, 22);
            this.exitMenu.Text = "Exit(&X)";
            this.exitMenu.ToolTipText = "Exit";
            this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
            // 
            // normMenu
            // 
            this.normMenu.Name = "normMenu";
            this.normMenu.Size = new System.Drawing.Size(90, 20);
            this.normMenu.Text = "Flip Normals(&N)";
            this.normMenu.ToolTipText = "Flip Normals";
            this.normMenu.Click += new System.EventHandler(this.normChangeButton_Click);
            // 
            // dispMenu
            // 
            this.dispMenu.Name = "dispMenu";
            this.dispMenu.Size = new System.Drawing.Size(90, 20);
            this.dispMenu.Text = "3D View(&D)";
            this.dispMenu.ToolTipText = "3D View";
            this.dispMenu.Click += new System.EventHandler(this.dispButton_Click);
            // 
            // calcMenu
            // 
            this.calcMenu.Name = "calcMenu";
            this.calcMenu.Size = new System.Drawing.Size(90, 20);
            this.calcMenu.Text = "Calc(&C)";
            this.calcMenu.ToolTipText = "Calc";
            this.calcMenu.Click += new System.EventHandler(this.calcButton_Click);
            // 
            // calcExitMenu
            // 
            this.calcExitMenu.Enabled = false;
            this.calcExitMenu.Name = "calcExitMenu";
            this.calcExitMenu.Size = new System.Drawing.Size(90, 20);
            this.calcExitMenu.Text = "Abort(&B)";
            this.calcExitMenu.ToolTipText = "Abort";
            this.calcExitMenu.Click += new System.EventHandler(this.calcButton_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpEnSubMenu,
            this.helpJpSubMenu,
            this.verinfoMenu});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(90, 20);
            this.helpMenu.Text = "Help(&H)";
            this.helpMenu.ToolTipText = "Help";
            // 
            // helpEnSubMenu
            // 
            this.helpEnSubMenu.Name = "helpEnSubMenu";
            this.helpEnSubMenu.Size = new System.Drawing.Size(180, 22);
            this.helpEnSubMenu.Text = "Help(English)(&E)";
            this.helpEnSubMenu.ToolTipText = "Help(English)";
            this.helpEnSubMenu.Click += new System.EventHandler(this.helpEnSubMenu_Click);
            // 
            // helpJpSubMenu
            // 
            this.helpJpSubMenu.Name = "helpJpSubMenu";
            this.helpJpSubMenu.Size = new System.Drawing.Size(180, 22);
            this.helpJpSubMenu.Text = "Help(Japanese)(&J)";
            this.helpJpSubMenu.ToolTipText = "Help(Japanese)";
            this.helpJpSubMenu.Click += new System.EventHandler(this.helpJpSubMenu_Click);
            // 
            // verinfoMenu
            // 
            this.verinfoMenu.Name = "verinfoMenu";
            this.verinfoMenu.Size = new System.Drawing.Size(180, 22);
            this.verinfoMenu.Text = "Version(&V)";
            this.verinfoMenu.ToolTipText = "Version";
            this.verinfoMenu.Click += new System.EventHandler(this.verinfoMenu_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openButton,
            this.saveCurrentButton,
            this.saveButton,
            this.importButton,
            this.toolStripSeparator1,
            this.normButton,
            this.dispToolButton,
            this.toolStripSeparator2,
            this.calcToolButton,
            this.calcExitToolButton,
            this.toolStripSeparator3,
            this.helpEnToolButton,
            this.helpJpToolButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.Text = "toolStrip1";
            // 
            // openButton
            // 
            this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(36, 22);
            this.openButton.Text = "Open";
            this.openButton.ToolTipText = "Open";
            this.openButton.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // saveCurrentButton
            // 
            this.saveCurrentButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveCurrentButton.Enabled = false;
            this.saveCurrentButton.Name = "saveCurrentButton";
            this.saveCurrentButton.Size = new System.Drawing.Size(36, 22);
            this.saveCurrentButton.Text = "Save";
            this.saveCurrentButton.ToolTipText = "Save";
            this.saveCurrentButton.Click += new System.EventHandler(this.saveCurrentMenu_Click);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(57, 22);
            this.saveButton.Text = "Save As";
            this.saveButton.ToolTipText = "Save As";
            this.saveButton.Click += new System.EventHandler(this.saveMenu_Click);
            // 
            // importButton
            // 
            this.importButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(50, 22);
            this.importButton.Text = "Import";
            this.importButton.ToolTipText = "Import";
            this.importButton.Click += new System.EventHandler(this.importMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // normButton
            // 
            this.normButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.normButton.Name = "normButton";
            this.normButton.Size = new System.Drawing.Size(92, 22);
            this.normButton.Text = "Flip Normals";
            this.normButton.ToolTipText = "Flip Normals";
            this.normButton.Click += new System.EventHandler(this.normChangeButton_Click);
            // 
            // dispToolButton
            // 
            this.dispToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dispToolButton.Name = "dispToolButton";
            this.dispToolButton.Size = new System.Drawing.Size(57, 22);
            this.dispToolButton.Text = "3D View";
            this.dispToolButton.ToolTipText = "3D View";
            this.dispToolButton.Click += new System.EventHandler(this.dispButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // calcToolButton
            // 
            this.calcToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.calcToolButton.Name = "calcToolButton";
            this.calcToolButton.Size = new System.Drawing.Size(36, 22);
            this.calcToolButton.Text = "Calc";
            this.calcToolButton.ToolTipText = "Calc";
            this.calcToolButton.Click += new System.EventHandler(this.calcButton_Click);
            // 
            // calcExitToolButton
            // 
            this.calcExitToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.calcExitToolButton.Enabled = false;
            this.calcExitToolButton.Name = "calcExitToolButton";
            this.calcExitToolButton.Size = new System.Drawing.Size(43, 22);
            this.calcExitToolButton.Text = "Abort";
            this.calcExitToolButton.ToolTipText = "Abort";
            this.calcExitToolButton.Click += new System.EventHandler(this.calcButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // helpEnToolButton
            // 
            this.helpEnToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpEnToolButton.Name = "helpEnToolButton";
            this.helpEnToolButton.Size = new System.Drawing.Size(99, 22);
            this.helpEnToolButton.Text = "Help(English)";
            this.helpEnToolButton.ToolTipText = "Help(English)";
            this.helpEnToolButton.Click += new System.EventHandler(this.helpEnSubMenu_Click);
            // 
            // helpJpToolButton
            // 
            this.helpJpToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpJpToolButton.Name = "helpJpToolButton";
            this.helpJpToolButton.Size = new System.Drawing.Size(106, 22);
            this.helpJpToolButton.Text = "Help(Japanese)";
            this.helpJpToolButton.ToolTipText = "Help(Japanese)";
            this.helpJpToolButton.Click += new System.EventHandler(this.helpJpSubMenu_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.progressBar,
            this.progressPercent,
            this.toolStripAlert});
            this.statusStrip1.Location = new System.Drawing.Point(0, 598);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(200, 17);
            this.statusLabel.Text = "Ready";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(150, 16);
            // 
            // progressPercent
            // 
            this.progressPercent.Name = "progressPercent";
            this.progressPercent.Text = "0 %";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Text = "Alert";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeGroupToolStripMenuItem,
            this.deleteSurfaceToolStripMenuItem,
            this.changeMaterialNameToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(190, 70);
            // 
            // makeGroupToolStripMenuItem
            // 
            this.makeGroupToolStripMenuItem.Name = "makeGroupToolStripMenuItem";
            this.makeGroupToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.makeGroupToolStripMenuItem.Text = "Make group...";
            this.makeGroupToolStripMenuItem.Click += new System.EventHandler(this.makeGroupToolStripMenuItem_Click);
            // 
            // deleteSurfaceToolStripMenuItem
            // 
            this.deleteSurfaceToolStripMenuItem.Name = "deleteSurfaceToolStripMenuItem";
            this.deleteSurfaceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteSurfaceToolStripMenuItem.Text = "Delete surfaces";
            this.deleteSurfaceToolStripMenuItem.Click += new System.EventHandler(this.deleteSurfaceToolStripMenuItem_Click);
            // 
            // changeMaterialNameToolStripMenuItem
            // 
            this.changeMaterialNameToolStripMenuItem.Name = "changeMaterialNameToolStripMenuItem";
            this.changeMaterialNameToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.changeMaterialNameToolStripMenuItem.Text = "Change group name...";
            this.changeMaterialNameToolStripMenuItem.Click += new System.EventHandler(this.changeMaterialNameToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 549);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(792, 523);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Surfaces";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SurfListListBox);
            this.groupBox1.Controls.Add(this.NormCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 400);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Surfaces";
            // 
            // SurfListListBox
            // 
            this.SurfListListBox.ContextMenuStrip = this.contextMenuStrip1;
            this.SurfListListBox.FormattingEnabled = true;
            this.SurfListListBox.HorizontalScrollbar = true;
            this.SurfListListBox.IntegralHeight = false;
            this.SurfListListBox.Location = new System.Drawing.Point(8, 18);
            this.SurfListListBox.Name = "SurfListListBox";
            this.SurfListListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.SurfListListBox.Size = new System.Drawing.Size(454, 350);
            this.SurfListListBox.TabIndex = 0;
            this.SurfListListBox.SelectedIndexChanged += new System.EventHandler(this.SurfListListBox_SelectedIndexChanged);
            // 
            // NormCheckBox
            // 
            this.NormCheckBox.Checked = true;
            this.NormCheckBox.Location = new System.Drawing.Point(8, 374);
            this.NormCheckBox.Name = "NormCheckBox";
            this.NormCheckBox.Size = new System.Drawing.Size(200, 18);
            this.NormCheckBox.TabIndex = 1;
            this.NormCheckBox.Text = "Show normals";
            this.NormCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MatListListBox);
            this.groupBox2.Location = new System.Drawing.Point(482, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 400);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "Materials (groups)";
            // 
            // MatListListBox
            // 
            this.MatListListBox.ContextMenuStrip = this.contextMenuStrip1;
            this.MatListListBox.FormattingEnabled = true;
            this.MatListListBox.HorizontalScrollbar = true;
            this.MatListListBox.IntegralHeight = false;
            this.MatListListBox.Location = new System.Drawing.Point(8, 18);
            this.MatListListBox.Name = "MatListListBox";
            this.MatListListBox.Size = new System.Drawing.Size(284, 374);
            this.MatListListBox.TabIndex = 0;
            this.MatListListBox.SelectedIndexChanged += new System.EventHandler(this.MatListListBox_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.minXLabel);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.pmlMinXLabel);
            this.groupBox3.Controls.Add(this.minXUnitLabel);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.maxXLabel);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.pmlMaxXLabel);
            this.groupBox3.Controls.Add(this.maxXUnitLabel);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.minYLabel);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.pmlMinYLabel);
            this.groupBox3.Controls.Add(this.minYUnitLabel);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.maxYLabel);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.pmlMaxYLabel);
            this.groupBox3.Controls.Add(this.maxYUnitLabel);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.minZLabel);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.pmlMinZLabel);
            this.groupBox3.Controls.Add(this.minZUnitLabel);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.maxZLabel);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.pmlMaxZLabel);
            this.groupBox3.Controls.Add(this.maxZUnitLabel);
            this.groupBox3.Location = new System.Drawing.Point(6, 410);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(776, 96);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "Model extent  min / max  (with PML)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "X :";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(34, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "min";
            // 
            // minXLabel
            // 
            this.minXLabel.Location = new System.Drawing.Point(66, 19);
            this.minXLabel.Name = "minXLabel";
            this.minXLabel.Size = new System.Drawing.Size(80, 15);
            this.minXLabel.TabIndex = 2;
            this.minXLabel.Text = "0.000";
            this.minXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(148, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "(";
            // 
            // pmlMinXLabel
            // 
            this.pmlMinXLabel.Location = new System.Drawing.Point(160, 19);
            this.pmlMinXLabel.Name = "pmlMinXLabel";
            this.pmlMinXLabel.Size = new System.Drawing.Size(80, 15);
            this.pmlMinXLabel.TabIndex = 4;
            this.pmlMinXLabel.Text = "0.000";
            this.pmlMinXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minXUnitLabel
            // 
            this.minXUnitLabel.Location = new System.Drawing.Point(242, 19);
            this.minXUnitLabel.Name = "minXUnitLabel";
            this.minXUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.minXUnitLabel.TabIndex = 5;
            this.minXUnitLabel.Text = ") [mm]";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(320, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "max";
            // 
            // maxXLabel
            // 
            this.maxXLabel.Location = new System.Drawing.Point(352, 19);
            this.maxXLabel.Name = "maxXLabel";
            this.maxXLabel.Size = new System.Drawing.Size(80, 15);
            this.maxXLabel.TabIndex = 7;
            this.maxXLabel.Text = "0.000";
            this.maxXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(434, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "(";
            // 
            // pmlMaxXLabel
            // 
            this.pmlMaxXLabel.Location = new System.Drawing.Point(446, 19);
            this.pmlMaxXLabel.Name = "pmlMaxXLabel";
            this.pmlMaxXLabel.Size = new System.Drawing.Size(80, 15);
            this.pmlMaxXLabel.TabIndex = 9;
            this.pmlMaxXLabel.Text = "0.000";
            this.pmlMaxXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maxXUnitLabel
            // 
            this.maxXUnitLabel.Location = new System.Drawing.Point(528, 19);
            this.maxXUnitLabel.Name = "maxXUnitLabel";
            this.maxXUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.maxXUnitLabel.TabIndex = 10;
            this.maxXUnitLabel.Text = ") [mm]";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Y :";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(34, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 15);
            this.label7.TabIndex = 12;
            this.label7.Text = "min";
            // 
            // minYLabel
            // 
            this.minYLabel.Location = new System.Drawing.Point(66, 43);
            this.minYLabel.Name = "minYLabel";
            this.minYLabel.Size = new System.Drawing.Size(80, 15);
            this.minYLabel.TabIndex = 13;
            this.minYLabel.Text = "0.000";
            this.minYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(148, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 15);
            this.label8.TabIndex = 14;
            this.label8.Text = "(";
            // 
            // pmlMinYLabel
            // 
            this.pmlMinYLabel.Location = new System.Drawing.Point(160, 43);
            this.pmlMinYLabel.Name = "pmlMinYLabel";
            this.pmlMinYLabel.Size = new System.Drawing.Size(80, 15);
            this.pmlMinYLabel.TabIndex = 15;
            this.pmlMinYLabel.Text = "0.000";
            this.pmlMinYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minYUnitLabel
            // 
            this.minYUnitLabel.Location = new System.Drawing.Point(242, 43);
            this.minYUnitLabel.Name = "minYUnitLabel";
            this.minYUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.minYUnitLabel.TabIndex = 16;
            this.minYUnitLabel.Text = ") [mm]";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(320, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 15);
            this.label9.TabIndex = 17;
            this.label9.Text = "max";
            // 
            // maxYLabel
            // 
            this.maxYLabel.Location = new System.Drawing.Point(352, 43);
            this.maxYLabel.Name = "maxYLabel";
            this.maxYLabel.Size = new System.Drawing.Size(80, 15);
            this.maxYLabel.TabIndex = 18;
            this.maxYLabel.Text = "0.000";
            this.maxYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(434, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 15);
            this.label10.TabIndex = 19;
            this.label10.Text = "(";
            // 
            // pmlMaxYLabel
            // 
            this.pmlMaxYLabel.Location = new System.Drawing.Point(446, 43);
            this.pmlMaxYLabel.Name = "pmlMaxYLabel";
            this.pmlMaxYLabel.Size = new System.Drawing.Size(80, 15);
            this.pmlMaxYLabel.TabIndex = 20;
            this.pmlMaxYLabel.Text = "0.000";
            this.pmlMaxYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maxYUnitLabel
            // 
            this.maxYUnitLabel.Location = new System.Drawing.Point(528, 43);
            this.maxYUnitLabel.Name = "maxYUnitLabel";
            this.maxYUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.maxYUnitLabel.TabIndex = 21;
            this.maxYUnitLabel.Text = ") [mm]";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 67);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 15);
            this.label11.TabIndex = 22;
            this.label11.Text = "Z :";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(34, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 15);
            this.label12.TabIndex = 23;
            this.label12.Text = "min";
            // 
            // minZLabel
            // 
            this.minZLabel.Location = new System.Drawing.Point(66, 67);
            this.minZLabel.Name = "minZLabel";
            this.minZLabel.Size = new System.Drawing.Size(80, 15);
            this.minZLabel.TabIndex = 24;
            this.minZLabel.Text = "0.000";
            this.minZLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(148, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 15);
            this.label13.TabIndex = 25;
            this.label13.Text = "(";
            // 
            // pmlMinZLabel
            // 
            this.pmlMinZLabel.Location = new System.Drawing.Point(160, 67);
            this.pmlMinZLabel.Name = "pmlMinZLabel";
            this.pmlMinZLabel.Size = new System.Drawing.Size(80, 15);
            this.pmlMinZLabel.TabIndex = 26;
            this.pmlMinZLabel.Text = "0.000";
            this.pmlMinZLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minZUnitLabel
            // 
            this.minZUnitLabel.Location = new System.Drawing.Point(242, 67);
            this.minZUnitLabel.Name = "minZUnitLabel";
            this.minZUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.minZUnitLabel.TabIndex = 27;
            this.minZUnitLabel.Text = ") [mm]";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(320, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 15);
            this.label14.TabIndex = 28;
            this.label14.Text = "max";
            // 
            // maxZLabel
            // 
            this.maxZLabel.Location = new System.Drawing.Point(352, 67);
            this.maxZLabel.Name = "maxZLabel";
            this.maxZLabel.Size = new System.Drawing.Size(80, 15);
            this.maxZLabel.TabIndex = 29;
            this.maxZLabel.Text = "0.000";
            this.maxZLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(434, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 15);
            this.label15.TabIndex = 30;
            this.label15.Text = "(";
            // 
            // pmlMaxZLabel
            // 
            this.pmlMaxZLabel.Location = new System.Drawing.Point(446, 67);
            this.pmlMaxZLabel.Name = "pmlMaxZLabel";
            this.pmlMaxZLabel.Size = new System.Drawing.Size(80, 15);
            this.pmlMaxZLabel.TabIndex = 31;
            this.pmlMaxZLabel.Text = "0.000";
            this.pmlMaxZLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maxZUnitLabel
            // 
            this.maxZUnitLabel.Location = new System.Drawing.Point(528, 67);
            this.maxZUnitLabel.Name = "maxZUnitLabel";
            this.maxZUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.maxZUnitLabel.TabIndex = 32;
            this.maxZUnitLabel.Text = ") [mm]";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.matComboBox);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.timeskipTextBox);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(792, 523);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Materials";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "Preset";
            // 
            // matComboBox
            // 
            this.matComboBox.DropDownWidth = 300;
            this.matComboBox.FormattingEnabled = true;
            this.matComboBox.Items.AddRange(new object[] {
            "Concrete",
            "Isotropic ρ600 E5.4e9 ν0.3",
            "Isotropic ρ1150 E5.6e9 ν0.3",
            "Isotropic ρ600 E2e9 ν0.2",
            "Isotropic ρ750 E1.8e9 ν0.2",
            "Isotropic ρ1050 E3e8 ν0.3",
            "Isotropic ρ1000 E5.4e9 ν0.3",
            "Glass",
            "Aluminium",
            "Steel",
            "Cast iron",
            "Copper",
            "Isotropic ρ1800 E1.8e10 ν0.2",
            "Isotropic ρ1000 E1.8e6 ν0.4997",
            "Rigid",
            "Air",
            "Water",
            "材料なし",
            "Wood ρ467 (x:L y:R z:T)",
            "Wood ρ467 (x:L y:T z:R)",
            "Wood ρ467 (x:T y:L z:R)",
            "Wood ρ467 (x:T y:R z:L)",
            "Wood ρ467 (x:R y:T z:L)",
            "Wood ρ467 (x:R y:L z:T)",
            "Wood ρ390 (x:L y:R z:T)",
            "Wood ρ390 (x:L y:T z:R)",
            "Wood ρ390 (x:T y:L z:R)",
            "Wood ρ390 (x:T y:R z:L)",
            "Wood ρ390 (x:R y:T z:L)",
            "Wood ρ390 (x:R y:L z:T)",
            "Wood ρ330 (x:L y:R z:T)",
            "Wood ρ330 (x:L y:T z:R)",
            "Wood ρ330 (x:T y:L z:R)",
            "Wood ρ330 (x:T y:R z:L)",
            "Wood ρ330 (x:R y:T z:L)",
            "Wood ρ330 (x:R y:L z:T)"});
            this.matComboBox.Location = new System.Drawing.Point(60, 8);
            this.matComboBox.Name = "matComboBox";
            this.matComboBox.Size = new System.Drawing.Size(260, 20);
            this.matComboBox.TabIndex = 1;
            this.matComboBox.Text = "Material Name";
            this.matComboBox.SelectedIndexChanged += new System.EventHandler(this.matComboBox_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(340, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 15);
            this.label17.TabIndex = 2;
            this.label17.Text = "Time skip";
            // 
            // timeskipTextBox
            // 
            this.timeskipTextBox.Location = new System.Drawing.Point(402, 8);
            this.timeskipTextBox.Name = "timeskipTextBox";
            this.timeskipTextBox.Size = new System.Drawing.Size(50, 20);
            this.timeskipTextBox.TabIndex = 3;
            this.timeskipTextBox.Text = "1";
            this.timeskipTextBox.Enter += new System.EventHandler(this.timeskipTextBox_Enter);
            this.timeskipTextBox.TextChanged += new System.EventHandler(this.timeskipTextBox_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.rowTextBox);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.exTextBox);
            this.groupBox4.Controls.Add(this.eyTextBox);
            this.groupBox4.Controls.Add(this.ezTextBox);
            this.groupBox4.Controls.Add(this.eUpdateButton);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.gyzTextBox);
            this.groupBox4.Controls.Add(this.gzxTextBox);
            this.groupBox4.Controls.Add(this.gxyTextBox);
            this.groupBox4.Controls.Add(this.gUpdateButton);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.pyzTextBox);
            this.groupBox4.Controls.Add(this.pzxTextBox);
            this.groupBox4.Controls.Add(this.pxyTextBox);
            this.groupBox4.Controls.Add(this.pUpdateButton);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.pzyLabel);
            this.groupBox4.Controls.Add(this.pxzLabel);
            this.groupBox4.Controls.Add(this.pyxLabel);
            this.groupBox4.Location = new System.Drawing.Point(6, 34);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(476, 160);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.Text = "Density, moduli, Poisson ratios";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(100, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 15);
            this.label18.TabIndex = 0;
            this.label18.Text = "x / yz";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(196, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 15);
            this.label19.TabIndex = 1;
            this.label19.Text = "y / zx";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(292, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 15);
            this.label20.TabIndex = 2;
            this.label20.Text = "z / xy";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 15);
            this.label21.TabIndex = 3;
            this.label21.Text = "ρ [kg/m^3]";
            // 
            // rowTextBox
            // 
            this.rowTextBox.Location = new System.Drawing.Point(100, 32);
            this.rowTextBox.Name = "rowTextBox";
            this.rowTextBox.Size = new System.Drawing.Size(90, 20);
            this.rowTextBox.TabIndex = 4;
            this.rowTextBox.Text = "0.000000E+000";
            this.rowTextBox.Enter += new System.EventHandler(this.rowTextBox_Enter);
            this.rowTextBox.TextChanged += new System.EventHandler(this.rowTextBox_TextChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 59);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 15);
            this.label22.TabIndex = 5;
            this.label22.Text = "E [Pa]";
            // 
            // exTextBox
            // 
            this.exTextBox.Location = new System.Drawing.Point(100, 56);
            this.exTextBox.Name = "exTextBox";
            this.exTextBox.Size = new System.Drawing.Size(90, 20);
            this.exTextBox.TabIndex = 6;
            this.exTextBox.Text = "0.000000E+000";
            this.exTextBox.Enter += new System.EventHandler(this.exTextBox_Enter);
            this.exTextBox.TextChanged += new System.EventHandler(this.exTextbox_TextChanged);
            // 
            // eyTextBox
            // 
            this.eyTextBox.Location = new System.Drawing.Point(196, 56);
            this.eyTextBox.Name = "eyTextBox";
            this.eyTextBox.Size = new System.Drawing.Size(90, 20);
            this.eyTextBox.TabIndex = 7;
            this.eyTextBox.Text = "0.000000E+000";
            this.eyTextBox.Enter += new System.EventHandler(this.eyTextBox_Enter);
            this.eyTextBox.TextChanged += new System.EventHandler(this.eyTextBox_TextChanged);
            // 
            // ezTextBox
            // 
            this.ezTextBox.Location = new System.Drawing.Point(292, 56);
            this.ezTextBox.Name = "ezTextBox";
            this.ezTextBox.Size = new System.Drawing.Size(90, 20);
            this.ezTextBox.TabIndex = 8;
            this.ezTextBox.Text = "0.000000E+000";
            this.ezTextBox.Enter += new System.EventHandler(this.ezTextBox_Enter);
            this.ezTextBox.TextChanged += new System.EventHandler(this.ezTextBox_TextChanged);
            // 
            // eUpdateButton
            // 
            this.eUpdateButton.Location = new System.Drawing.Point(390, 55);
            this.eUpdateButton.Name = "eUpdateButton";
            this.eUpdateButton.Size = new System.Drawing.Size(80, 23);
            this.eUpdateButton.TabIndex = 9;
            this.eUpdateButton.Text = "E from G, ν";
            this.eUpdateButton.UseVisualStyleBackColor = true;
            this.eUpdateButton.Click += new System.EventHandler(this.eUpdateButton_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 83);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 15);
            this.label23.TabIndex = 10;
            this.label23.Text = "G [Pa]";
            // 
            // gyzTextBox
            // 
            this.gyzTextBox.Location = new System.Drawing.Point(100, 80);
            this.gyzTextBox.Name = "gyzTextBox";
            this.gyzTextBox.Size = new System.Drawing.Size(90, 20);
            this.gyzTextBox.TabIndex = 11;
            this.gyzTextBox.Text = "0.000000E+000";
            this.gyzTextBox.Enter += new System.EventHandler(this.gyzTextBox_Enter);
            this.gyzTextBox.TextChanged += new System.EventHandler(this.gyzTextBox_TextChanged);
            // 
            // gzxTextBox
            // 
            this.gzxTextBox.Location = new System.Drawing.Point(196, 80);
            this.gzxTextBox.Name = "gzxTextBox";
            this.gzxTextBox.Size = new System.Drawing.Size(90, 20);
            this.gzxTextBox.TabIndex = 12;
            this.gzxTextBox.Text = "0.000000E+000";
            this.gzxTextBox.Enter += new System.EventHandler(this.gzxTextBox_Enter);
            this.gzxTextBox.TextChanged += new System.EventHandler(this.gzxTextBox_TextChanged);
            // 
            // gxyTextBox
            // 
            this.gxyTextBox.Location = new System.Drawing.Point(292, 80);
            this.gxyTextBox.Name = "gxyTextBox";
            this.gxyTextBox.Size = new System.Drawing.Size(90, 20);
            this.gxyTextBox.TabIndex = 13;
            this.gxyTextBox.Text = "0.000000E+000";
            this.gxyTextBox.Enter += new System.EventHandler(this.gxyTextBox_Enter);
            this.gxyTextBox.TextChanged += new System.EventHandler(this.gxyTextBox_TextChanged);
            // 
            // gUpdateButton
            // 
            this.gUpdateButton.Location = new System.Drawing.Point(390, 79);
            this.gUpdateButton.Name = "gUpdateButton";
            this.gUpdateButton.Size = new System.Drawing.Size(80, 23);
            this.gUpdateButton.TabIndex = 14;
            this.gUpdateButton.Text = "G from E, ν";
            this.gUpdateButton.UseVisualStyleBackColor = true;
            this.gUpdateButton.Click += new System.EventHandler(this.gUpdateButton_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 107);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 15);
            this.label24.TabIndex = 15;
            this.label24.Text = "ν";
            // 
            // pyzTextBox
            // 
            this.pyzTextBox.Location = new System.Drawing.Point(100, 104);
            this.pyzTextBox.Name = "pyzTextBox";
            this.pyzTextBox.Size = new System.Drawing.Size(90, 20);
            this.pyzTextBox.TabIndex = 16;
            this.pyzTextBox.Text = "0.000000E+000";
            this.pyzTextBox.Enter += new System.EventHandler(this.pyzTextBox_Enter);
            this.pyzTextBox.TextChanged += new System.EventHandler(this.pyzTextBox_TextChanged);
            // 
            // pzxTextBox
            // 
            this.pzxTextBox.Location = new System.Drawing.Point(196, 104);
            this.pzxTextBox.Name = "pzxTextBox";
            this.pzxTextBox.Size = new System.Drawing.Size(90, 20);
            this.pzxTextBox.TabIndex = 17;
            this.pzxTextBox.Text = "0.000000E+000";
            this.pzxTextBox.Enter += new System.EventHandler(this.pzxTextBox_Enter);
            this.pzxTextBox.TextChanged += new System.EventHandler(this.pzxTextBox_TextChanged);
            // 
            // pxyTextBox
            // 
            this.pxyTextBox.Location = new System.Drawing.Point(292, 104);
            this.pxyTextBox.Name = "pxyTextBox";
            this.pxyTextBox.Size = new System.Drawing.Size(90, 20);
            this.pxyTextBox.TabIndex = 18;
            this.pxyTextBox.Text = "0.000000E+000";
            this.pxyTextBox.Enter += new System.EventHandler(this.pxyTextBox_Enter);
            this.pxyTextBox.TextChanged += new System.EventHandler(this.pxyTextBox_TextChanged);
            // 
            // pUpdateButton
            // 
            this.pUpdateButton.Location = new System.Drawing.Point(390, 103);
            this.pUpdateButton.Name = "pUpdateButton";
            this.pUpdateButton.Size = new System.Drawing.Size(80, 23);
            this.pUpdateButton.TabIndex = 19;
            this.pUpdateButton.Text = "ν from E, G";
            this.pUpdateButton.UseVisualStyleBackColor = true;
            this.pUpdateButton.Click += new System.EventHandler(this.pUpdateButton_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 131);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 15);
            this.label25.TabIndex = 20;
            this.label25.Text = "ν (reciprocal)";
            // 
            // pzyLabel
            // 
            this.pzyLabel.Location = new System.Drawing.Point(100, 131);
            this.pzyLabel.Name = "pzyLabel";
            this.pzyLabel.Size = new System.Drawing.Size(90, 15);
            this.pzyLabel.TabIndex = 21;
            this.pzyLabel.Text = "0.000000E+000";
            // 
            // pxzLabel
            // 
            this.pxzLabel.Location = new System.Drawing.Point(196, 131);
            this.pxzLabel.Name = "pxzLabel";
            this.pxzLabel.Size = new System.Drawing.Size(90, 15);
            this.pxzLabel.TabIndex = 22;
            this.pxzLabel.Text = "0.000000E+000";
            // 
            // pyxLabel
            // 
            this.pyxLabel.Location = new System.Drawing.Point(292, 131);
            this.pyxLabel.Name = "pyxLabel";
            this.pyxLabel.Size = new System.Drawing.Size(90, 15);
            this.pyxLabel.TabIndex = 23;
            this.pyxLabel.Text = "0.000000E+000";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.c11TextBox);
            this.groupBox5.Controls.Add(this.c22TextBox);
            this.groupBox5.Controls.Add(this.c33TextBox);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.c12TextBox);
            this.groupBox5.Controls.Add(this.c13TextBox);
            this.groupBox5.Controls.Add(this.c23TextBox);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.c44TextBox);
            this.groupBox5.Controls.Add(this.c55TextBox);
            this.groupBox5.Controls.Add(this.c66TextBox);
            this.groupBox5.Location = new System.Drawing.Point(6, 198);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(476, 100);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.Text = "Stiffness c [Pa]";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 15);
            this.label26.TabIndex = 0;
            this.label26.Text = "c11, c22, c33";
            // 
            // c11TextBox
            // 
            this.c11TextBox.Location = new System.Drawing.Point(100, 18);
            this.c11TextBox.Name = "c11TextBox";
            this.c11TextBox.Size = new System.Drawing.Size(90, 20);
            this.c11TextBox.TabIndex = 1;
            this.c11TextBox.Text = "0.000000E+000";
            this.c11TextBox.Enter += new System.EventHandler(this.c11TextBox_Enter);
            this.c11TextBox.TextChanged += new System.EventHandler(this.c11TextBox_TextChanged);
            // 
            // c22TextBox
            // 
            this.c22TextBox.Location = new System.Drawing.Point(196, 18);
            this.c22TextBox.Name = "c22TextBox";
            this.c22TextBox.Size = new System.Drawing.Size(90, 20);
            this.c22TextBox.TabIndex = 2;
            this.c22TextBox.Text = "0.000000E+000";
            this.c22TextBox.Enter += new System.EventHandler(this.c22TextBox_Enter);
            this.c22TextBox.TextChanged += new System.EventHandler(this.c22TextBox_TextChanged);
            // 
            // c33TextBox
            // 
            this.c33TextBox.Location = new System.Drawing.Point(292, 18);
            this.c33TextBox.Name = "c33TextBox";
            this.c33TextBox.Size = new System.Drawing.Size(90, 20);
            this.c33TextBox.TabIndex = 3;
            this.c33TextBox.Text = "0.000000E+000";
            this.c33TextBox.Enter += new System.EventHandler(this.c33TextBox_Enter);
            this.c33TextBox.TextChanged += new System.EventHandler(this.c33TextBox_TextChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 45);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(90, 15);
            this.label27.TabIndex = 4;
            this.label27.Text = "c12, c13, c23";
            // 
            // c12TextBox
            // 
            this.c12TextBox.Location = new System.Drawing.Point(100, 42);
            this.c12TextBox.Name = "c12TextBox";
            this.c12TextBox.Size = new System.Drawing.Size(90, 20);
            this.c12TextBox.TabIndex = 5;
            this.c12TextBox.Text = "0.000000E+000";
            this.c12TextBox.Enter += new System.EventHandler(this.c12TextBox_Enter);
            this.c12TextBox.TextChanged += new System.EventHandler(this.c12TextBox_TextChanged);
            // 
            // c13TextBox
            // 
            this.c13TextBox.Location = new System.Drawing.Point(196, 42);
            this.c13TextBox.Name = "c13TextBox";
            this.c13TextBox.Size = new System.Drawing.Size(90, 20);
            this.c13TextBox.TabIndex = 6;
            this.c13TextBox.Text = "0.000000E+000";
            this.c13TextBox.Enter += new System.EventHandler(this.c13TextBox_Enter);
            this.c13TextBox.TextChanged += new System.EventHandler(this.c13TextBox_TextChanged);
            // 
            // c23TextBox
            // 
            this.c23TextBox.Location = new System.Drawing.Point(292, 42);
            this.c23TextBox.Name = "c23TextBox";
            this.c23TextBox.Size = new System.Drawing.Size(90, 20);
            this.c23TextBox.TabIndex = 7;
            this.c23TextBox.Text = "0.000000E+000";
            this.c23TextBox.Enter += new System.EventHandler(this.c23TextBox_Enter);
            this.c23TextBox.TextChanged += new System.EventHandler(this.c23TextBox_TextChanged);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 15);
            this.label28.TabIndex = 8;
            this.label28.Text = "c44, c55, c66";
            // 
            // c44TextBox
            // 
            this.c44TextBox.Location = new System.Drawing.Point(100, 66);
            this.c44TextBox.Name = "c44TextBox";
            this.c44TextBox.Size = new System.Drawing.Size(90, 20);
            this.c44TextBox.TabIndex = 9;
            this.c44TextBox.Text = "0.000000E+000";
            this.c44TextBox.Enter += new System.EventHandler(this.c44TextBox_Enter);
            this.c44TextBox.TextChanged += new System.EventHandler(this.c44TextBox_TextChanged);
            // 
            // c55TextBox
            // 
            this.c55TextBox.Location = new System.Drawing.Point(196, 66);
            this.c55TextBox.Name = "c55TextBox";
            this.c55TextBox.Size = new System.Drawing.Size(90, 20);
            this.c55TextBox.TabIndex = 10;
            this.c55TextBox.Text = "0.000000E+000";
            this.c55TextBox.Enter += new System.EventHandler(this.c55TextBox_Enter);
            this.c55TextBox.TextChanged += new System.EventHandler(this.c55TextBox_TextChanged);
            // 
            // c66TextBox
            // 
            this.c66TextBox.Location = new System.Drawing.Point(292, 66);
            this.c66TextBox.Name = "c66TextBox";
            this.c66TextBox.Size = new System.Drawing.Size(90, 20);
            this.c66TextBox.TabIndex = 11;
            this.c66TextBox.Text = "0.000000E+000";
            this.c66TextBox.Enter += new System.EventHandler(this.c66TextBox_Enter);
            this.c66TextBox.TextChanged += new System.EventHandler(this.c66TextBox_TextChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.x11TextBox);
            this.groupBox7.Controls.Add(this.x22TextBox);
            this.groupBox7.Controls.Add(this.x33TextBox);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.x12TextBox);
            this.groupBox7.Controls.Add(this.x13TextBox);
            this.groupBox7.Controls.Add(this.x23TextBox);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.x44TextBox);
            this.groupBox7.Controls.Add(this.x55TextBox);
            this.groupBox7.Controls.Add(this.x66TextBox);
            this.groupBox7.Location = new System.Drawing.Point(6, 302);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(476, 100);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.Text = "Viscosity x [Pa s]";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 21);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 15);
            this.label29.TabIndex = 0;
            this.label29.Text = "x11, x22, x33";
            // 
            // x11TextBox
            // 
            this.x11TextBox.Location = new System.Drawing.Point(100, 18);
            this.x11TextBox.Name = "x11TextBox";
            this.x11TextBox.Size = new System.Drawing.Size(90, 20);
            this.x11TextBox.TabIndex = 1;
            this.x11TextBox.Text = "0.000000E+000";
            this.x11TextBox.Enter += new System.EventHandler(this.x11TextBox_Enter);
            this.x11TextBox.TextChanged += new System.EventHandler(this.x11TextBox_TextChanged);
            // 
            // x22TextBox
            // 
            this.x22TextBox.Location = new System.Drawing.Point(196, 18);
            this.x22TextBox.Name = "x22TextBox";
            this.x22TextBox.Size = new System.Drawing.Size(90, 20);
            this.x22TextBox.TabIndex = 2;
            this.x22TextBox.Text = "0.000000E+000";
            this.x22TextBox.Enter += new System.EventHandler(this.x22TextBox_Enter);
            this.x22TextBox.TextChanged += new System.EventHandler(this.x22TextBox_TextChanged);
            // 
            // x33TextBox
            // 
            this.x33TextBox.Location = new System.Drawing.Point(292, 18);
            this.x33TextBox.Name = "x33TextBox";
            this.x33TextBox.Size = new System.Drawing.Size(90, 20);
            this.x33TextBox.TabIndex = 3;
            this.x33TextBox.Text = "0.000000E+000";
            this.x33TextBox.Enter += new System.EventHandler(this.x33TextBox_Enter);
            this.x33TextBox.TextChanged += new System.EventHandler(this.x33TextBox_TextChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 45);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 15);
            this.label30.TabIndex = 4;
            this.label30.Text = "x12, x13, x23";
            // 
            // x12TextBox
            // 
            this.x12TextBox.Location = new System.Drawing.Point(100, 42);
            this.x12TextBox.Name = "x12TextBox";
            this.x12TextBox.Size = new System.Drawing.Size(90, 20);
            this.x12TextBox.TabIndex = 5;
            this.x12TextBox.Text = "0.000000E+000";
            this.x12TextBox.Enter += new System.EventHandler(this.x12TextBox_Enter);
            this.x12TextBox.TextChanged += new System.EventHandler(this.x12TextBox_TextChanged);
            // 
            // x13TextBox
            // 
            this.x13TextBox.Location = new System.Drawing.Point(196, 42);
            this.x13TextBox.Name = "x13TextBox";
            this.x13TextBox.Size = new System.Drawing.Size(90, 20);
            this.x13TextBox.TabIndex = 6;
            this.x13TextBox.Text = "0.000000E+000";
            this.x13TextBox.Enter += new System.EventHandler(this.x13TextBox_Enter);
            this.x13TextBox.TextChanged += new System.EventHandler(this.x13TextBox_TextChanged);
            // 
            // x23TextBox
            // 
            this.x23TextBox.Location = new System.Drawing.Point(292, 42);
            this.x23TextBox.Name = "x23TextBox";
            this.x23TextBox.Size = new System.Drawing.Size(90, 20);
            this.x23TextBox.TabIndex = 7;
            this.x23TextBox.Text = "0.000000E+000";
            this.x23TextBox.Enter += new System.EventHandler(this.x23TextBox_Enter);
            this.x23TextBox.TextChanged += new System.EventHandler(this.x23TextBox_TextChanged);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 69);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(90, 15);
            this.label31.TabIndex = 8;
            this.label31.Text = "x44, x55, x66";
            // 
            // x44TextBox
            // 
            this.x44TextBox.Location = new System.Drawing.Point(100, 66);
            this.x44TextBox.Name = "x44TextBox";
            this.x44TextBox.Size = new System.Drawing.Size(90, 20);
            this.x44TextBox.TabIndex = 9;
            this.x44TextBox.Text = "0.000000E+000";
            this.x44TextBox.Enter += new System.EventHandler(this.x44TextBox_Enter);
            this.x44TextBox.TextChanged += new System.EventHandler(this.x44TextBox_TextChanged);
            // 
            // x55TextBox
            // 
            this.x55TextBox.Location = new System.Drawing.Point(196, 66);
            this.x55TextBox.Name = "x55TextBox";
            this.x55TextBox.Size = new System.Drawing.Size(90, 20);
            this.x55TextBox.TabIndex = 10;
            this.x55TextBox.Text = "0.000000E+000";
            this.x55TextBox.Enter += new System.EventHandler(this.x55TextBox_Enter);
            this.x55TextBox.TextChanged += new System.EventHandler(this.x55TextBox_TextChanged);
            // 
            // x66TextBox
            // 
            this.x66TextBox.Location = new System.Drawing.Point(292, 66);
            this.x66TextBox.Name = "x66TextBox";
            this.x66TextBox.Size = new System.Drawing.Size(90, 20);
            this.x66TextBox.TabIndex = 11;
            this.x66TextBox.Text = "0.000000E+000";
            this.x66TextBox.Enter += new System.EventHandler(this.x66TextBox_Enter);
            this.x66TextBox.TextChanged += new System.EventHandler(this.x66TextBox_TextChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Controls.Add(this.etaxTextBox);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.etayTextBox);
            this.groupBox8.Controls.Add(this.label34);
            this.groupBox8.Controls.Add(this.etazTextBox);
            this.groupBox8.Controls.Add(this.label35);
            this.groupBox8.Controls.Add(this.lossfactorTextBox);
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.Controls.Add(this.lossfactorFreqTextBox);
            this.groupBox8.Controls.Add(this.lossfactorFreqUnitLabel);
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Controls.Add(this.dbmTextBox);
            this.groupBox8.Controls.Add(this.label38);
            this.groupBox8.Controls.Add(this.dbmFreqTextBox);
            this.groupBox8.Controls.Add(this.dbmFreqUnitLabel);
            this.groupBox8.Location = new System.Drawing.Point(488, 34);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(294, 170);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.Text = "Damping";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 19);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 15);
            this.label32.TabIndex = 0;
            this.label32.Text = "η x";
            // 
            // etaxTextBox
            // 
            this.etaxTextBox.Location = new System.Drawing.Point(80, 16);
            this.etaxTextBox.Name = "etaxTextBox";
            this.etaxTextBox.Size = new System.Drawing.Size(90, 20);
            this.etaxTextBox.TabIndex = 1;
            this.etaxTextBox.Text = "0.000000E+000";
            this.etaxTextBox.Enter += new System.EventHandler(this.etaxTextBox_Enter);
            this.etaxTextBox.TextChanged += new System.EventHandler(this.etaxTextBox_TextChanged);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 43);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 15);
            this.label33.TabIndex = 2;
            this.label33.Text = "η y";
            // 
            // etayTextBox
            // 
            this.etayTextBox.Location = new System.Drawing.Point(80, 40);
            this.etayTextBox.Name = "etayTextBox";
            this.etayTextBox.Size = new System.Drawing.Size(90, 20);
            this.etayTextBox.TabIndex = 3;
            this.etayTextBox.Text = "0.000000E+000";
            this.etayTextBox.Enter += new System.EventHandler(this.etayTextBox_Enter);
            this.etayTextBox.TextChanged += new System.EventHandler(this.etayTextBox_TextChanged);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 67);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(70, 15);
            this.label34.TabIndex = 4;
            this.label34.Text = "η z";
            // 
            // etazTextBox
            // 
            this.etazTextBox.Location = new System.Drawing.Point(80, 64);
            this.etazTextBox.Name = "etazTextBox";
            this.etazTextBox.Size = new System.Drawing.Size(90, 20);
            this.etazTextBox.TabIndex = 5;
            this.etazTextBox.Text = "0.000000E+000";
            this.etazTextBox.Enter += new System.EventHandler(this.etazTextBox_Enter);
            this.etazTextBox.TextChanged += new System.EventHandler(this.etazTextBox_TextChanged);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 93);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 15);
            this.label35.TabIndex = 6;
            this.label35.Text = "Loss factor";
            // 
            // lossfactorTextBox
            // 
            this.lossfactorTextBox.Location = new System.Drawing.Point(80, 90);
            this.lossfactorTextBox.Name = "lossfactorTextBox";
            this.lossfactorTextBox.Size = new System.Drawing.Size(90, 20);
            this.lossfactorTextBox.TabIndex = 7;
            this.lossfactorTextBox.Text = "0.000000E+000";
            this.lossfactorTextBox.Enter += new System.EventHandler(this.lossfactorTextBox_Enter);
            this.lossfactorTextBox.TextChanged += new System.EventHandler(this.lossfactorTextBox_TextChanged);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 117);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(70, 15);
            this.label36.TabIndex = 8;
            this.label36.Text = "at";
            // 
            // lossfactorFreqTextBox
            // 
            this.lossfactorFreqTextBox.Location = new System.Drawing.Point(80, 114);
            this.lossfactorFreqTextBox.Name = "lossfactorFreqTextBox";
            this.lossfactorFreqTextBox.Size = new System.Drawing.Size(90, 20);
            this.lossfactorFreqTextBox.TabIndex = 9;
            this.lossfactorFreqTextBox.Text = "0.000000E+000";
            this.lossfactorFreqTextBox.Enter += new System.EventHandler(this.lossfactorFreqTextBox_Enter);
            this.lossfactorFreqTextBox.TextChanged += new System.EventHandler(this.lossfactorFreqTextBox_TextChanged);
            // 
            // lossfactorFreqUnitLabel
            // 
            this.lossfactorFreqUnitLabel.Location = new System.Drawing.Point(174, 117);
            this.lossfactorFreqUnitLabel.Name = "lossfactorFreqUnitLabel";
            this.lossfactorFreqUnitLabel.Size = new System.Drawing.Size(50, 15);
            this.lossfactorFreqUnitLabel.TabIndex = 10;
            this.lossfactorFreqUnitLabel.Text = "[Hz]";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 141);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(70, 15);
            this.label37.TabIndex = 11;
            this.label37.Text = "dbm";
            // 
            // dbmTextBox
            // 
            this.dbmTextBox.Location = new System.Drawing.Point(80, 138);
            this.dbmTextBox.Name = "dbmTextBox";
            this.dbmTextBox.Size = new System.Drawing.Size(90, 20);
            this.dbmTextBox.TabIndex = 12;
            this.dbmTextBox.Text = "0.000000E+000";
            this.dbmTextBox.Enter += new System.EventHandler(this.dbmTextBox_Enter);
            this.dbmTextBox.TextChanged += new System.EventHandler(this.dbmTextBox_TextChanged);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(174, 141);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(18, 15);
            this.label38.TabIndex = 13;
            this.label38.Text = "at";
            // 
            // dbmFreqTextBox
            // 
            this.dbmFreqTextBox.Location = new System.Drawing.Point(194, 138);
            this.dbmFreqTextBox.Name = "dbmFreqTextBox";
            this.dbmFreqTextBox.Size = new System.Drawing.Size(60, 20);
            this.dbmFreqTextBox.TabIndex = 14;
            this.dbmFreqTextBox.Text = "0.000000E+000";
            this.dbmFreqTextBox.Enter += new System.EventHandler(this.dbmFreqTextBox_Enter);
            this.dbmFreqTextBox.TextChanged += new System.EventHandler(this.dbmFreqTextBox_TextChanged);
            // 
            // dbmFreqUnitLabel
            // 
            this.dbmFreqUnitLabel.Location = new System.Drawing.Point(256, 141);
            this.dbmFreqUnitLabel.Name = "dbmFreqUnitLabel";
            this.dbmFreqUnitLabel.Size = new System.Drawing.Size(36, 15);
            this.dbmFreqUnitLabel.TabIndex = 15;
            this.dbmFreqUnitLabel.Text = "[Hz]";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pictureBox2);
            this.groupBox9.Controls.Add(this.lfMinLabel);
            this.groupBox9.Controls.Add(this.lfUnitLabel);
            this.groupBox9.Controls.Add(this.lfMaxLabel);
            this.groupBox9.Location = new System.Drawing.Point(488, 208);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(294, 194);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.Text = "Loss factor  (x red, y blue, z green)";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(8, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(278, 140);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            // 
            // lfMinLabel
            // 
            this.lfMinLabel.Location = new System.Drawing.Point(8, 163);
            this.lfMinLabel.Name = "lfMinLabel";
            this.lfMinLabel.Size = new System.Drawing.Size(60, 15);
            this.lfMinLabel.TabIndex = 1;
            this.lfMinLabel.Text = "16";
            // 
            // lfUnitLabel
            // 
            this.lfUnitLabel.Location = new System.Drawing.Point(120, 163);
            this.lfUnitLabel.Name = "lfUnitLabel";
            this.lfUnitLabel.Size = new System.Drawing.Size(50, 15);
            this.lfUnitLabel.TabIndex = 2;
            this.lfUnitLabel.Text = "[Hz]";
            // 
            // lfMaxLabel
            // 
            this.lfMaxLabel.Location = new System.Drawing.Point(226, 163);
            this.lfMaxLabel.Name = "lfMaxLabel";
            this.lfMaxLabel.Size = new System.Drawing.Size(60, 15);
            this.lfMaxLabel.TabIndex = 3;
            this.lfMaxLabel.Text = "4000";
            this.lfMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(792, 523);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Boundary";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.b0RadioButton);
            this.groupBox10.Controls.Add(this.b1RadioButton);
            this.groupBox10.Controls.Add(this.b2RadioButton);
            this.groupBox10.Controls.Add(this.b3RadioButton);
            this.groupBox10.Controls.Add(this.b4RadioButton);
            this.groupBox10.Controls.Add(this.b5RadioButton);
            this.groupBox10.Controls.Add(this.b6RadioButton);
            this.groupBox10.Controls.Add(this.b7RadioButton);
            this.groupBox10.Controls.Add(this.b8RadioButton);
            this.groupBox10.Controls.Add(this.b9RadioButton);
            this.groupBox10.Controls.Add(this.b10RadioButton);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(300, 300);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.Text = "Boundary condition of the selected surfaces";
            // 
            // b0RadioButton
            // 
            this.b0RadioButton.Checked = true;
            this.b0RadioButton.Location = new System.Drawing.Point(12, 20);
            this.b0RadioButton.Name = "b0RadioButton";
            this.b0RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b0RadioButton.TabIndex = 0;
            this.b0RadioButton.Text = "None (0)";
            this.b0RadioButton.UseVisualStyleBackColor = true;
            this.b0RadioButton.CheckedChanged += new System.EventHandler(this.b0RadioButton_CheckedChanged);
            // 
            // b1RadioButton
            // 
            this.b1RadioButton.Location = new System.Drawing.Point(12, 44);
            this.b1RadioButton.Name = "b1RadioButton";
            this.b1RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b1RadioButton.TabIndex = 1;
            this.b1RadioButton.Text = "PML (1)";
            this.b1RadioButton.UseVisualStyleBackColor = true;
            this.b1RadioButton.CheckedChanged += new System.EventHandler(this.b1RadioButton_CheckedChanged);
            // 
            // b2RadioButton
            // 
            this.b2RadioButton.Location = new System.Drawing.Point(12, 68);
            this.b2RadioButton.Name = "b2RadioButton";
            this.b2RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b2RadioButton.TabIndex = 2;
            this.b2RadioButton.Text = "Type 2";
            this.b2RadioButton.UseVisualStyleBackColor = true;
            this.b2RadioButton.CheckedChanged += new System.EventHandler(this.b2RadioButton_CheckedChanged);
            // 
            // b3RadioButton
            // 
            this.b3RadioButton.Location = new System.Drawing.Point(12, 92);
            this.b3RadioButton.Name = "b3RadioButton";
            this.b3RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b3RadioButton.TabIndex = 3;
            this.b3RadioButton.Text = "Free (3)";
            this.b3RadioButton.UseVisualStyleBackColor = true;
            this.b3RadioButton.CheckedChanged += new System.EventHandler(this.b3RadioButton_CheckedChanged);
            // 
            // b4RadioButton
            // 
            this.b4RadioButton.Location = new System.Drawing.Point(12, 116);
            this.b4RadioButton.Name = "b4RadioButton";
            this.b4RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b4RadioButton.TabIndex = 4;
            this.b4RadioButton.Text = "Type 4";
            this.b4RadioButton.UseVisualStyleBackColor = true;
            this.b4RadioButton.CheckedChanged += new System.EventHandler(this.b4RadioButton_CheckedChanged);
            // 
            // b5RadioButton
            // 
            this.b5RadioButton.Location = new System.Drawing.Point(12, 140);
            this.b5RadioButton.Name = "b5RadioButton";
            this.b5RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b5RadioButton.TabIndex = 5;
            this.b5RadioButton.Text = "Type 5";
            this.b5RadioButton.UseVisualStyleBackColor = true;
            this.b5RadioButton.CheckedChanged += new System.EventHandler(this.b5RadioButton_CheckedChanged);
            // 
            // b6RadioButton
            // 
            this.b6RadioButton.Location = new System.Drawing.Point(12, 164);
            this.b6RadioButton.Name = "b6RadioButton";
            this.b6RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b6RadioButton.TabIndex = 6;
            this.b6RadioButton.Text = "fr, sd (6)";
            this.b6RadioButton.UseVisualStyleBackColor = true;
            this.b6RadioButton.CheckedChanged += new System.EventHandler(this.b6RadioButton_CheckedChanged);
            // 
            // b7RadioButton
            // 
            this.b7RadioButton.Location = new System.Drawing.Point(12, 188);
            this.b7RadioButton.Name = "b7RadioButton";
            this.b7RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b7RadioButton.TabIndex = 7;
            this.b7RadioButton.Text = "Zi (7)";
            this.b7RadioButton.UseVisualStyleBackColor = true;
            this.b7RadioButton.CheckedChanged += new System.EventHandler(this.b7RadioButton_CheckedChanged);
            // 
            // b8RadioButton
            // 
            this.b8RadioButton.Location = new System.Drawing.Point(12, 212);
            this.b8RadioButton.Name = "b8RadioButton";
            this.b8RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b8RadioButton.TabIndex = 8;
            this.b8RadioButton.Text = "Two-mass MSD (8)";
            this.b8RadioButton.UseVisualStyleBackColor = true;
            this.b8RadioButton.CheckedChanged += new System.EventHandler(this.b8RadioButton_CheckedChanged);
            // 
            // b9RadioButton
            // 
            this.b9RadioButton.Location = new System.Drawing.Point(12, 236);
            this.b9RadioButton.Name = "b9RadioButton";
            this.b9RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b9RadioButton.TabIndex = 9;
            this.b9RadioButton.Text = "Three-mass MSD (9)";
            this.b9RadioButton.UseVisualStyleBackColor = true;
            this.b9RadioButton.CheckedChanged += new System.EventHandler(this.b9RadioButton_CheckedChanged);
            // 
            // b10RadioButton
            // 
            this.b10RadioButton.Location = new System.Drawing.Point(12, 260);
            this.b10RadioButton.Name = "b10RadioButton";
            this.b10RadioButton.Size = new System.Drawing.Size(200, 18);
            this.b10RadioButton.TabIndex = 10;
            this.b10RadioButton.Text = "MPP (10)";
            this.b10RadioButton.UseVisualStyleBackColor = true;
            this.b10RadioButton.CheckedChanged += new System.EventHandler(this.b10RadioButton_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label39);
            this.groupBox11.Controls.Add(this.pmlLTextBox);
            this.groupBox11.Controls.Add(this.PMLConfigButton);
            this.groupBox11.Controls.Add(this.label40);
            this.groupBox11.Controls.Add(this.frTextBox);
            this.groupBox11.Controls.Add(this.label41);
            this.groupBox11.Controls.Add(this.sdTextBox);
            this.groupBox11.Controls.Add(this.label42);
            this.groupBox11.Controls.Add(this.ziTextBox);
            this.groupBox11.Controls.Add(this.label43);
            this.groupBox11.Controls.Add(this.m1TextBox);
            this.groupBox11.Controls.Add(this.label44);
            this.groupBox11.Controls.Add(this.m2TextBox);
            this.groupBox11.Controls.Add(this.label45);
            this.groupBox11.Controls.Add(this.c1TextBox);
            this.groupBox11.Controls.Add(this.label46);
            this.groupBox11.Controls.Add(this.c2TextBox);
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.k1TextBox);
            this.groupBox11.Controls.Add(this.label48);
            this.groupBox11.Controls.Add(this.k2TextBox);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.m3TextBox);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.mppDTextBox);
            this.groupBox11.Controls.Add(this.mppDUnitLabel);
            this.groupBox11.Controls.Add(this.label51);
            this.groupBox11.Controls.Add(this.mppPTextBox);
            this.groupBox11.Controls.Add(this.mppPUnitLabel);
            this.groupBox11.Controls.Add(this.label52);
            this.groupBox11.Controls.Add(this.mppTTextBox);
            this.groupBox11.Controls.Add(this.mppTUnitLabel);
            this.groupBox11.Controls.Add(this.label53);
            this.groupBox11.Controls.Add(this.mppSDTextBox);
            this.groupBox11.Location = new System.Drawing.Point(312, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(470, 300);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.Text = "Boundary parameters";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 21);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 15);
            this.label39.TabIndex = 0;
            this.label39.Text = "PML layers";
            // 
            // pmlLTextBox
            // 
            this.pmlLTextBox.Enabled = false;
            this.pmlLTextBox.Location = new System.Drawing.Point(90, 18);
            this.pmlLTextBox.Name = "pmlLTextBox";
            this.pmlLTextBox.Size = new System.Drawing.Size(60, 20);
            this.pmlLTextBox.TabIndex = 1;
            this.pmlLTextBox.Text = "0";
            this.pmlLTextBox.TextChanged += new System.EventHandler(this.pmlLTextBox_TextChanged);
            this.pmlLTextBox.Enter += new System.EventHandler(this.pmlLTextBox_Enter);
            // 
            // PMLConfigButton
            // 
            this.PMLConfigButton.Enabled = false;
            this.PMLConfigButton.Location = new System.Drawing.Point(160, 17);
            this.PMLConfigButton.Name = "PMLConfigButton";
            this.PMLConfigButton.Size = new System.Drawing.Size(90, 23);
            this.PMLConfigButton.TabIndex = 2;
            this.PMLConfigButton.Text = "PML config";
            this.PMLConfigButton.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(8, 49);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(80, 15);
            this.label40.TabIndex = 3;
            this.label40.Text = "fr";
            // 
            // frTextBox
            // 
            this.frTextBox.Enabled = false;
            this.frTextBox.Location = new System.Drawing.Point(90, 46);
            this.frTextBox.Name = "frTextBox";
            this.frTextBox.Size = new System.Drawing.Size(90, 20);
            this.frTextBox.TabIndex = 4;
            this.frTextBox.Text = "0.000000E+000";
            this.frTextBox.Enter += new System.EventHandler(this.frTextBox_Enter);
            this.frTextBox.TextChanged += new System.EventHandler(this.frTextBox_TextChanged);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(200, 49);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(30, 15);
            this.label41.TabIndex = 5;
            this.label41.Text = "sd";
            // 
            // sdTextBox
            // 
            this.sdTextBox.Enabled = false;
            this.sdTextBox.Location = new System.Drawing.Point(232, 46);
            this.sdTextBox.Name = "sdTextBox";
            this.sdTextBox.Size = new System.Drawing.Size(90, 20);
            this.sdTextBox.TabIndex = 6;
            this.sdTextBox.Text = "0.000000E+000";
            this.sdTextBox.Enter += new System.EventHandler(this.sdTextBox_Enter);
            this.sdTextBox.TextChanged += new System.EventHandler(this.sdTextBox_TextChanged);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 73);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(80, 15);
            this.label42.TabIndex = 7;
            this.label42.Text = "Zi";
            // 
            // ziTextBox
            // 
            this.ziTextBox.Enabled = false;
            this.ziTextBox.Location = new System.Drawing.Point(90, 70);
            this.ziTextBox.Name = "ziTextBox";
            this.ziTextBox.Size = new System.Drawing.Size(90, 20);
            this.ziTextBox.TabIndex = 8;
            this.ziTextBox.Text = "0.000000E+000";
            this.ziTextBox.Enter += new System.EventHandler(this.ziTextBox_Enter);
            this.ziTextBox.TextChanged += new System.EventHandler(this.ziTextBox_TextChanged);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 101);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(80, 15);
            this.label43.TabIndex = 9;
            this.label43.Text = "m1";
            // 
            // m1TextBox
            // 
            this.m1TextBox.Enabled = false;
            this.m1TextBox.Location = new System.Drawing.Point(90, 98);
            this.m1TextBox.Name = "m1TextBox";
            this.m1TextBox.Size = new System.Drawing.Size(90, 20);
            this.m1TextBox.TabIndex = 10;
            this.m1TextBox.Text = "0.000000E+000";
            this.m1TextBox.Enter += new System.EventHandler(this.m1TextBox_Enter);
            this.m1TextBox.TextChanged += new System.EventHandler(this.m1TextBox_TextChanged);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(200, 101);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(30, 15);
            this.label44.TabIndex = 11;
            this.label44.Text = "m2";
            // 
            // m2TextBox
            // 
            this.m2TextBox.Enabled = false;
            this.m2TextBox.Location = new System.Drawing.Point(232, 98);
            this.m2TextBox.Name = "m2TextBox";
            this.m2TextBox.Size = new System.Drawing.Size(90, 20);
            this.m2TextBox.TabIndex = 12;
            this.m2TextBox.Text = "0.000000E+000";
            this.m2TextBox.Enter += new System.EventHandler(this.m2TextBox_Enter);
            this.m2TextBox.TextChanged += new System.EventHandler(this.m2TextBox_TextChanged);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 125);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(80, 15);
            this.label45.TabIndex = 13;
            this.label45.Text = "c1";
            // 
            // c1TextBox
            // 
            this.c1TextBox.Enabled = false;
            this.c1TextBox.Location = new System.Drawing.Point(90, 122);
            this.c1TextBox.Name = "c1TextBox";
            this.c1TextBox.Size = new System.Drawing.Size(90, 20);
            this.c1TextBox.TabIndex = 14;
            this.c1TextBox.Text = "0.000000E+000";
            this.c1TextBox.Enter += new System.EventHandler(this.c1TextBox_Enter);
            this.c1TextBox.TextChanged += new System.EventHandler(this.c1TextBox_TextChanged);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(200, 125);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(30, 15);
            this.label46.TabIndex = 15;
            this.label46.Text = "c2";
            // 
            // c2TextBox
            // 
            this.c2TextBox.Enabled = false;
            this.c2TextBox.Location = new System.Drawing.Point(232, 122);
            this.c2TextBox.Name = "c2TextBox";
            this.c2TextBox.Size = new System.Drawing.Size(90, 20);
            this.c2TextBox.TabIndex = 16;
            this.c2TextBox.Text = "0.000000E+000";
            this.c2TextBox.Enter += new System.EventHandler(this.c2TextBox_Enter);
            this.c2TextBox.TextChanged += new System.EventHandler(this.c2TextBox_TextChanged);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(8, 149);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(80, 15);
            this.label47.TabIndex = 17;
            this.label47.Text = "k1";
            // 
            // k1TextBox
            // 
            this.k1TextBox.Enabled = false;
            this.k1TextBox.Location = new System.Drawing.Point(90, 146);
            this.k1TextBox.Name = "k1TextBox";
            this.k1TextBox.Size = new System.Drawing.Size(90, 20);
            this.k1TextBox.TabIndex = 18;
            this.k1TextBox.Text = "0.000000E+000";
            this.k1TextBox.Enter += new System.EventHandler(this.k1TextBox_Enter);
            this.k1TextBox.TextChanged += new System.EventHandler(this.k1TextBox_TextChanged);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(200, 149);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(30, 15);
            this.label48.TabIndex = 19;
            this.label48.Text = "k2";
            // 
            // k2TextBox
            // 
            this.k2TextBox.Enabled = false;
            this.k2TextBox.Location = new System.Drawing.Point(232, 146);
            this.k2TextBox.Name = "k2TextBox";
            this.k2TextBox.Size = new System.Drawing.Size(90, 20);
            this.k2TextBox.TabIndex = 20;
            this.k2TextBox.Text = "0.000000E+000";
            this.k2TextBox.Enter += new System.EventHandler(this.k2TextBox_Enter);
            this.k2TextBox.TextChanged += new System.EventHandler(this.k2TextBox_TextChanged);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 173);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(80, 15);
            this.label49.TabIndex = 21;
            this.label49.Text = "m3";
            // 
            // m3TextBox
            // 
            this.m3TextBox.Enabled = false;
            this.m3TextBox.Location = new System.Drawing.Point(90, 170);
            this.m3TextBox.Name = "m3TextBox";
            this.m3TextBox.Size = new System.Drawing.Size(90, 20);
            this.m3TextBox.TabIndex = 22;
            this.m3TextBox.Text = "0.000000E+000";
            this.m3TextBox.Enter += new System.EventHandler(this.m3TextBox_Enter);
            this.m3TextBox.TextChanged += new System.EventHandler(this.m3TextBox_TextChanged);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 201);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(80, 15);
            this.label50.TabIndex = 23;
            this.label50.Text = "MPP hole d";
            // 
            // mppDTextBox
            // 
            this.mppDTextBox.Enabled = false;
            this.mppDTextBox.Location = new System.Drawing.Point(90, 198);
            this.mppDTextBox.Name = "mppDTextBox";
            this.mppDTextBox.Size = new System.Drawing.Size(90, 20);
            this.mppDTextBox.TabIndex = 24;
            this.mppDTextBox.Text = "0.000000E+000";
            this.mppDTextBox.Enter += new System.EventHandler(this.mppDTextBox_Enter);
            this.mppDTextBox.TextChanged += new System.EventHandler(this.mppDTextBox_TextChanged);
            // 
            // mppDUnitLabel
            // 
            this.mppDUnitLabel.Location = new System.Drawing.Point(184, 201);
            this.mppDUnitLabel.Name = "mppDUnitLabel";
            this.mppDUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.mppDUnitLabel.TabIndex = 25;
            this.mppDUnitLabel.Text = "[mm]";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 225);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 15);
            this.label51.TabIndex = 26;
            this.label51.Text = "MPP pitch";
            // 
            // mppPTextBox
            // 
            this.mppPTextBox.Enabled = false;
            this.mppPTextBox.Location = new System.Drawing.Point(90, 222);
            this.mppPTextBox.Name = "mppPTextBox";
            this.mppPTextBox.Size = new System.Drawing.Size(90, 20);
            this.mppPTextBox.TabIndex = 27;
            this.mppPTextBox.Text = "0.000000E+000";
            this.mppPTextBox.Enter += new System.EventHandler(this.mppPTextBox_Enter);
            this.mppPTextBox.TextChanged += new System.EventHandler(this.mppPTextBox_TextChanged);
            // 
            // mppPUnitLabel
            // 
            this.mppPUnitLabel.Location = new System.Drawing.Point(184, 225);
            this.mppPUnitLabel.Name = "mppPUnitLabel";
            this.mppPUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.mppPUnitLabel.TabIndex = 28;
            this.mppPUnitLabel.Text = "[mm]";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(8, 249);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 15);
            this.label52.TabIndex = 29;
            this.label52.Text = "MPP thickness";
            // 
            // mppTTextBox
            // 
            this.mppTTextBox.Enabled = false;
            this.mppTTextBox.Location = new System.Drawing.Point(90, 246);
            this.mppTTextBox.Name = "mppTTextBox";
            this.mppTTextBox.Size = new System.Drawing.Size(90, 20);
            this.mppTTextBox.TabIndex = 30;
            this.mppTTextBox.Text = "0.000000E+000";
            this.mppTTextBox.Enter += new System.EventHandler(this.mppTTextBox_Enter);
            this.mppTTextBox.TextChanged += new System.EventHandler(this.mppTTextBox_TextChanged);
            // 
            // mppTUnitLabel
            // 
            this.mppTUnitLabel.Location = new System.Drawing.Point(184, 249);
            this.mppTUnitLabel.Name = "mppTUnitLabel";
            this.mppTUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.mppTUnitLabel.TabIndex = 31;
            this.mppTUnitLabel.Text = "[mm]";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(232, 201);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(70, 15);
            this.label53.TabIndex = 32;
            this.label53.Text = "MPP sd";
            // 
            // mppSDTextBox
            // 
            this.mppSDTextBox.Enabled = false;
            this.mppSDTextBox.Location = new System.Drawing.Point(304, 198);
            this.mppSDTextBox.Name = "mppSDTextBox";
            this.mppSDTextBox.Size = new System.Drawing.Size(90, 20);
            this.mppSDTextBox.TabIndex = 33;
            this.mppSDTextBox.Text = "0.000000E+000";
            this.mppSDTextBox.Enter += new System.EventHandler(this.mppSDTextBox_Enter);
            this.mppSDTextBox.TextChanged += new System.EventHandler(this.mppSDTextBox_TextChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox12);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(792, 523);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "PML / Grid";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.groupBox13);
            this.groupBox12.Controls.Add(this.label54);
            this.groupBox12.Controls.Add(this.iniPointTextBox);
            this.groupBox12.Controls.Add(this.iniPointUnitLabel);
            this.groupBox12.Controls.Add(this.label55);
            this.groupBox12.Controls.Add(this.endPointTextBox);
            this.groupBox12.Controls.Add(this.endPointUnitLabel);
            this.groupBox12.Controls.Add(this.label56);
            this.groupBox12.Controls.Add(this.deltaTextBox);
            this.groupBox12.Controls.Add(this.deltaUnitLabel);
            this.groupBox12.Controls.Add(this.gridAddButton);
            this.groupBox12.Controls.Add(this.gridDelButton);
            this.groupBox12.Controls.Add(this.gridAllDelButton);
            this.groupBox12.Controls.Add(this.label57);
            this.groupBox12.Controls.Add(this.xGridComboBox);
            this.groupBox12.Controls.Add(this.label58);
            this.groupBox12.Controls.Add(this.yGridComboBox);
            this.groupBox12.Controls.Add(this.label59);
            this.groupBox12.Controls.Add(this.zGridComboBox);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(470, 190);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.Text = "Grid segments";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.xGridRadioButton);
            this.groupBox13.Controls.Add(this.yGridRadioButton);
            this.groupBox13.Controls.Add(this.zGridRadioButton);
            this.groupBox13.Location = new System.Drawing.Point(8, 16);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(180, 44);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.Text = "Axis";
            // 
            // xGridRadioButton
            // 
            this.xGridRadioButton.Checked = true;
            this.xGridRadioButton.Location = new System.Drawing.Point(8, 18);
            this.xGridRadioButton.Name = "xGridRadioButton";
            this.xGridRadioButton.Size = new System.Drawing.Size(50, 18);
            this.xGridRadioButton.TabIndex = 0;
            this.xGridRadioButton.Text = "x";
            this.xGridRadioButton.UseVisualStyleBackColor = true;
            // 
            // yGridRadioButton
            // 
            this.yGridRadioButton.Location = new System.Drawing.Point(62, 18);
            this.yGridRadioButton.Name = "yGridRadioButton";
            this.yGridRadioButton.Size = new System.Drawing.Size(50, 18);
            this.yGridRadioButton.TabIndex = 1;
            this.yGridRadioButton.Text = "y";
            this.yGridRadioButton.UseVisualStyleBackColor = true;
            // 
            // zGridRadioButton
            // 
            this.zGridRadioButton.Location = new System.Drawing.Point(116, 18);
            this.zGridRadioButton.Name = "zGridRadioButton";
            this.zGridRadioButton.Size = new System.Drawing.Size(50, 18);
            this.zGridRadioButton.TabIndex = 2;
            this.zGridRadioButton.Text = "z";
            this.zGridRadioButton.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 69);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(60, 15);
            this.label54.TabIndex = 1;
            this.label54.Text = "Start";
            // 
            // iniPointTextBox
            // 
            this.iniPointTextBox.Location = new System.Drawing.Point(70, 66);
            this.iniPointTextBox.Name = "iniPointTextBox";
            this.iniPointTextBox.Size = new System.Drawing.Size(90, 20);
            this.iniPointTextBox.TabIndex = 2;
            this.iniPointTextBox.Text = "0.000000E+000";
            this.iniPointTextBox.Enter += new System.EventHandler(this.iniPointTextBox_Enter);
            // 
            // iniPointUnitLabel
            // 
            this.iniPointUnitLabel.Location = new System.Drawing.Point(164, 69);
            this.iniPointUnitLabel.Name = "iniPointUnitLabel";
            this.iniPointUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.iniPointUnitLabel.TabIndex = 3;
            this.iniPointUnitLabel.Text = "[mm]";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(8, 93);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(60, 15);
            this.label55.TabIndex = 4;
            this.label55.Text = "End";
            // 
            // endPointTextBox
            // 
            this.endPointTextBox.Location = new System.Drawing.Point(70, 90);
            this.endPointTextBox.Name = "endPointTextBox";
            this.endPointTextBox.Size = new System.Drawing.Size(90, 20);
            this.endPointTextBox.TabIndex = 5;
            this.endPointTextBox.Text = "0.000000E+000";
            this.endPointTextBox.Enter += new System.EventHandler(this.endPointTextBox_Enter);
            // 
            // endPointUnitLabel
            // 
            this.endPointUnitLabel.Location = new System.Drawing.Point(164, 93);
            this.endPointUnitLabel.Name = "endPointUnitLabel";
            this.endPointUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.endPointUnitLabel.TabIndex = 6;
            this.endPointUnitLabel.Text = "[mm]";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(8, 117);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(60, 15);
            this.label56.TabIndex = 7;
            this.label56.Text = "Step";
            // 
            // deltaTextBox
            // 
            this.deltaTextBox.Location = new System.Drawing.Point(70, 114);
            this.deltaTextBox.Name = "deltaTextBox";
            this.deltaTextBox.Size = new System.Drawing.Size(90, 20);
            this.deltaTextBox.TabIndex = 8;
            this.deltaTextBox.Text = "0.000000E+000";
            this.deltaTextBox.Enter += new System.EventHandler(this.deltaTextBox_Enter);
            // 
            // deltaUnitLabel
            // 
            this.deltaUnitLabel.Location = new System.Drawing.Point(164, 117);
            this.deltaUnitLabel.Name = "deltaUnitLabel";
            this.deltaUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.deltaUnitLabel.TabIndex = 9;
            this.deltaUnitLabel.Text = "[mm]";
            // 
            // gridAddButton
            // 
            this.gridAddButton.Location = new System.Drawing.Point(8, 140);
            this.gridAddButton.Name = "gridAddButton";
            this.gridAddButton.Size = new System.Drawing.Size(80, 23);
            this.gridAddButton.TabIndex = 10;
            this.gridAddButton.Text = "Add";
            this.gridAddButton.UseVisualStyleBackColor = true;
            this.gridAddButton.Click += new System.EventHandler(this.gridAddButton_Click);
            // 
            // gridDelButton
            // 
            this.gridDelButton.Location = new System.Drawing.Point(94, 140);
            this.gridDelButton.Name = "gridDelButton";
            this.gridDelButton.Size = new System.Drawing.Size(80, 23);
            this.gridDelButton.TabIndex = 11;
            this.gridDelButton.Text = "Delete";
            this.gridDelButton.UseVisualStyleBackColor = true;
            this.gridDelButton.Click += new System.EventHandler(this.gridDelButton_Click);
            // 
            // gridAllDelButton
            // 
            this.gridAllDelButton.Location = new System.Drawing.Point(180, 140);
            this.gridAllDelButton.Name = "gridAllDelButton";
            this.gridAllDelButton.Size = new System.Drawing.Size(80, 23);
            this.gridAllDelButton.TabIndex = 12;
            this.gridAllDelButton.Text = "Delete all";
            this.gridAllDelButton.UseVisualStyleBackColor = true;
            this.gridAllDelButton.Click += new System.EventHandler(this.gridAllDelButton_Click);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(216, 21);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(20, 15);
            this.label57.TabIndex = 13;
            this.label57.Text = "x";
            // 
            // xGridComboBox
            // 
            this.xGridComboBox.FormattingEnabled = true;
            this.xGridComboBox.Location = new System.Drawing.Point(238, 18);
            this.xGridComboBox.Name = "xGridComboBox";
            this.xGridComboBox.Size = new System.Drawing.Size(224, 20);
            this.xGridComboBox.TabIndex = 14;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(216, 45);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(20, 15);
            this.label58.TabIndex = 15;
            this.label58.Text = "y";
            // 
            // yGridComboBox
            // 
            this.yGridComboBox.FormattingEnabled = true;
            this.yGridComboBox.Location = new System.Drawing.Point(238, 42);
            this.yGridComboBox.Name = "yGridComboBox";
            this.yGridComboBox.Size = new System.Drawing.Size(224, 20);
            this.yGridComboBox.TabIndex = 16;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(216, 69);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(20, 15);
            this.label59.TabIndex = 17;
            this.label59.Text = "z";
            // 
            // zGridComboBox
            // 
            this.zGridComboBox.FormattingEnabled = true;
            this.zGridComboBox.Location = new System.Drawing.Point(238, 66);
            this.zGridComboBox.Name = "zGridComboBox";
            this.zGridComboBox.Size = new System.Drawing.Size(224, 20);
            this.zGridComboBox.TabIndex = 18;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.calc2dCheckBox);
            this.groupBox14.Controls.Add(this.groupBox15);
            this.groupBox14.Controls.Add(this.label60);
            this.groupBox14.Controls.Add(this.Surf2dTextBox);
            this.groupBox14.Controls.Add(this.Surf2dUnitLabel);
            this.groupBox14.Location = new System.Drawing.Point(6, 200);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(470, 110);
            this.groupBox14.TabIndex = 1;
            this.groupBox14.Text = "2D calculation";
            // 
            // calc2dCheckBox
            // 
            this.calc2dCheckBox.Location = new System.Drawing.Point(8, 18);
            this.calc2dCheckBox.Name = "calc2dCheckBox";
            this.calc2dCheckBox.Size = new System.Drawing.Size(200, 18);
            this.calc2dCheckBox.TabIndex = 0;
            this.calc2dCheckBox.Text = "Calculate in 2D";
            this.calc2dCheckBox.UseVisualStyleBackColor = true;
            this.calc2dCheckBox.CheckedChanged += new System.EventHandler(this.calc2dCheckBox_CheckedChanged);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.surfYZ2dRadioButton);
            this.groupBox15.Controls.Add(this.surfXZ2dRadioButton);
            this.groupBox15.Controls.Add(this.surfXY2dRadioButton);
            this.groupBox15.Location = new System.Drawing.Point(8, 40);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(260, 44);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.Text = "Plane";
            // 
            // surfYZ2dRadioButton
            // 
            this.surfYZ2dRadioButton.Checked = true;
            this.surfYZ2dRadioButton.Enabled = false;
            this.surfYZ2dRadioButton.Location = new System.Drawing.Point(8, 18);
            this.surfYZ2dRadioButton.Name = "surfYZ2dRadioButton";
            this.surfYZ2dRadioButton.Size = new System.Drawing.Size(70, 18);
            this.surfYZ2dRadioButton.TabIndex = 0;
            this.surfYZ2dRadioButton.Text = "YZ";
            this.surfYZ2dRadioButton.UseVisualStyleBackColor = true;
            this.surfYZ2dRadioButton.CheckedChanged += new System.EventHandler(this.surfYZ2dRadioButton_CheckedChanged);
            // 
            // surfXZ2dRadioButton
            // 
            this.surfXZ2dRadioButton.Enabled = false;
            this.surfXZ2dRadioButton.Location = new System.Drawing.Point(88, 18);
            this.surfXZ2dRadioButton.Name = "surfXZ2dRadioButton";
            this.surfXZ2dRadioButton.Size = new System.Drawing.Size(70, 18);
            this.surfXZ2dRadioButton.TabIndex = 1;
            this.surfXZ2dRadioButton.Text = "XZ";
            this.surfXZ2dRadioButton.UseVisualStyleBackColor = true;
            this.surfXZ2dRadioButton.CheckedChanged += new System.EventHandler(this.surfXZ2dRadioButton_CheckedChanged);
            // 
            // surfXY2dRadioButton
            // 
            this.surfXY2dRadioButton.Enabled = false;
            this.surfXY2dRadioButton.Location = new System.Drawing.Point(168, 18);
            this.surfXY2dRadioButton.Name = "surfXY2dRadioButton";
            this.surfXY2dRadioButton.Size = new System.Drawing.Size(70, 18);
            this.surfXY2dRadioButton.TabIndex = 2;
            this.surfXY2dRadioButton.Text = "XY";
            this.surfXY2dRadioButton.UseVisualStyleBackColor = true;
            this.surfXY2dRadioButton.CheckedChanged += new System.EventHandler(this.surfXY2dRadioButton_CheckedChanged);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(280, 61);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(60, 15);
            this.label60.TabIndex = 2;
            this.label60.Text = "Position";
            // 
            // Surf2dTextBox
            // 
            this.Surf2dTextBox.Enabled = false;
            this.Surf2dTextBox.Location = new System.Drawing.Point(280, 80);
            this.Surf2dTextBox.Name = "Surf2dTextBox";
            this.Surf2dTextBox.Size = new System.Drawing.Size(90, 20);
            this.Surf2dTextBox.TabIndex = 3;
            this.Surf2dTextBox.Text = "0.000000E+000";
            this.Surf2dTextBox.Enter += new System.EventHandler(this.Surf2dTextBox_Enter);
            // 
            // Surf2dUnitLabel
            // 
            this.Surf2dUnitLabel.Location = new System.Drawing.Point(374, 83);
            this.Surf2dUnitLabel.Name = "Surf2dUnitLabel";
            this.Surf2dUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.Surf2dUnitLabel.TabIndex = 4;
            this.Surf2dUnitLabel.Text = "[mm]";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.matlabPointGroupBox);
            this.tabPage5.Controls.Add(this.matlabSurfGroupBox);
            this.tabPage5.Controls.Add(this.paraviewGroupBox);
            this.tabPage5.Controls.Add(this.groupBox16);
            this.tabPage5.Controls.Add(this.groupBox17);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(792, 523);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Receivers / Output";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // matlabPointGroupBox
            // 
            this.matlabPointGroupBox.Controls.Add(this.s0RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s1RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s2RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s3RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s4RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s5RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s6RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s7RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s8RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.s9RadioButton);
            this.matlabPointGroupBox.Controls.Add(this.label61);
            this.matlabPointGroupBox.Controls.Add(this.receiveXTextBox);
            this.matlabPointGroupBox.Controls.Add(this.receiveXUnitLabel);
            this.matlabPointGroupBox.Controls.Add(this.label62);
            this.matlabPointGroupBox.Controls.Add(this.receiveYTextBox);
            this.matlabPointGroupBox.Controls.Add(this.receiveYUnitLabel);
            this.matlabPointGroupBox.Controls.Add(this.label63);
            this.matlabPointGroupBox.Controls.Add(this.receiveZTextBox);
            this.matlabPointGroupBox.Controls.Add(this.receiveZUnitLabel);
            this.matlabPointGroupBox.Controls.Add(this.receiveAddButton);
            this.matlabPointGroupBox.Controls.Add(this.receiveDelButton);
            this.matlabPointGroupBox.Controls.Add(this.receiveAllDelButton);
            this.matlabPointGroupBox.Controls.Add(this.receiveComboBox);
            this.matlabPointGroupBox.Controls.Add(this.surfMultiRptButton);
            this.matlabPointGroupBox.Controls.Add(this.circMultiRptButton);
            this.matlabPointGroupBox.Controls.Add(this.fibonacciMultiRptButton);
            this.matlabPointGroupBox.Location = new System.Drawing.Point(6, 6);
            this.matlabPointGroupBox.Name = "matlabPointGroupBox";
            this.matlabPointGroupBox.Size = new System.Drawing.Size(440, 330);
            this.matlabPointGroupBox.TabIndex = 0;
            this.matlabPointGroupBox.Text = "Receive points (MATLAB)";
            // 
            // s0RadioButton
            // 
            this.s0RadioButton.Checked = true;
            this.s0RadioButton.Location = new System.Drawing.Point(8, 18);
            this.s0RadioButton.Name = "s0RadioButton";
            this.s0RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s0RadioButton.TabIndex = 0;
            this.s0RadioButton.Text = "Sound Pressure";
            this.s0RadioButton.UseVisualStyleBackColor = true;
            // 
            // s1RadioButton
            // 
            this.s1RadioButton.Location = new System.Drawing.Point(8, 40);
            this.s1RadioButton.Name = "s1RadioButton";
            this.s1RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s1RadioButton.TabIndex = 1;
            this.s1RadioButton.Text = "x Velocity";
            this.s1RadioButton.UseVisualStyleBackColor = true;
            // 
            // s2RadioButton
            // 
            this.s2RadioButton.Location = new System.Drawing.Point(8, 62);
            this.s2RadioButton.Name = "s2RadioButton";
            this.s2RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s2RadioButton.TabIndex = 2;
            this.s2RadioButton.Text = "y Velocity";
            this.s2RadioButton.UseVisualStyleBackColor = true;
            // 
            // s3RadioButton
            // 
            this.s3RadioButton.Location = new System.Drawing.Point(8, 84);
            this.s3RadioButton.Name = "s3RadioButton";
            this.s3RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s3RadioButton.TabIndex = 3;
            this.s3RadioButton.Text = "z Velocity";
            this.s3RadioButton.UseVisualStyleBackColor = true;
            // 
            // s4RadioButton
            // 
            this.s4RadioButton.Location = new System.Drawing.Point(148, 18);
            this.s4RadioButton.Name = "s4RadioButton";
            this.s4RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s4RadioButton.TabIndex = 4;
            this.s4RadioButton.Text = "x Normal Stress";
            this.s4RadioButton.UseVisualStyleBackColor = true;
            // 
            // s5RadioButton
            // 
            this.s5RadioButton.Location = new System.Drawing.Point(148, 40);
            this.s5RadioButton.Name = "s5RadioButton";
            this.s5RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s5RadioButton.TabIndex = 5;
            this.s5RadioButton.Text = "y Normal Stress";
            this.s5RadioButton.UseVisualStyleBackColor = true;
            // 
            // s6RadioButton
            // 
            this.s6RadioButton.Location = new System.Drawing.Point(148, 62);
            this.s6RadioButton.Name = "s6RadioButton";
            this.s6RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s6RadioButton.TabIndex = 6;
            this.s6RadioButton.Text = "z Normal Stress";
            this.s6RadioButton.UseVisualStyleBackColor = true;
            // 
            // s7RadioButton
            // 
            this.s7RadioButton.Location = new System.Drawing.Point(148, 84);
            this.s7RadioButton.Name = "s7RadioButton";
            this.s7RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s7RadioButton.TabIndex = 7;
            this.s7RadioButton.Text = "yz Shear Stress";
            this.s7RadioButton.UseVisualStyleBackColor = true;
            // 
            // s8RadioButton
            // 
            this.s8RadioButton.Location = new System.Drawing.Point(288, 18);
            this.s8RadioButton.Name = "s8RadioButton";
            this.s8RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s8RadioButton.TabIndex = 8;
            this.s8RadioButton.Text = "zx Shear Stress";
            this.s8RadioButton.UseVisualStyleBackColor = true;
            // 
            // s9RadioButton
            // 
            this.s9RadioButton.Location = new System.Drawing.Point(288, 40);
            this.s9RadioButton.Name = "s9RadioButton";
            this.s9RadioButton.Size = new System.Drawing.Size(136, 18);
            this.s9RadioButton.TabIndex = 9;
            this.s9RadioButton.Text = "xy Shear Stress";
            this.s9RadioButton.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(8, 113);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(20, 15);
            this.label61.TabIndex = 10;
            this.label61.Text = "x";
            // 
            // receiveXTextBox
            // 
            this.receiveXTextBox.Location = new System.Drawing.Point(30, 110);
            this.receiveXTextBox.Name = "receiveXTextBox";
            this.receiveXTextBox.Size = new System.Drawing.Size(90, 20);
            this.receiveXTextBox.TabIndex = 11;
            this.receiveXTextBox.Text = "0.000000E+000";
            this.receiveXTextBox.Enter += new System.EventHandler(this.receiveXTextBox_Enter);
            // 
            // receiveXUnitLabel
            // 
            this.receiveXUnitLabel.Location = new System.Drawing.Point(124, 113);
            this.receiveXUnitLabel.Name = "receiveXUnitLabel";
            this.receiveXUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.receiveXUnitLabel.TabIndex = 12;
            this.receiveXUnitLabel.Text = "[mm]";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 137);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(20, 15);
            this.label62.TabIndex = 13;
            this.label62.Text = "y";
            // 
            // receiveYTextBox
            // 
            this.receiveYTextBox.Location = new System.Drawing.Point(30, 134);
            this.receiveYTextBox.Name = "receiveYTextBox";
            this.receiveYTextBox.Size = new System.Drawing.Size(90, 20);
            this.receiveYTextBox.TabIndex = 14;
            this.receiveYTextBox.Text = "0.000000E+000";
            this.receiveYTextBox.Enter += new System.EventHandler(this.receiveYTextBox_Enter);
            // 
            // receiveYUnitLabel
            // 
            this.receiveYUnitLabel.Location = new System.Drawing.Point(124, 137);
            this.receiveYUnitLabel.Name = "receiveYUnitLabel";
            this.receiveYUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.receiveYUnitLabel.TabIndex = 15;
            this.receiveYUnitLabel.Text = "[mm]";
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(8, 161);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(20, 15);
            this.label63.TabIndex = 16;
            this.label63.Text = "z";
            // 
            // receiveZTextBox
            // 
            this.receiveZTextBox.Location = new System.Drawing.Point(30, 158);
            this.receiveZTextBox.Name = "receiveZTextBox";
            this.receiveZTextBox.Size = new System.Drawing.Size(90, 20);
            this.receiveZTextBox.TabIndex = 17;
            this.receiveZTextBox.Text = "0.000000E+000";
            this.receiveZTextBox.Enter += new System.EventHandler(this.receiveZTextBox_Enter);
            // 
            // receiveZUnitLabel
            // 
            this.receiveZUnitLabel.Location = new System.Drawing.Point(124, 161);
            this.receiveZUnitLabel.Name = "receiveZUnitLabel";
            this.receiveZUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.receiveZUnitLabel.TabIndex = 18;
            this.receiveZUnitLabel.Text = "[mm]";
            // 
            // receiveAddButton
            // 
            this.receiveAddButton.Location = new System.Drawing.Point(8, 184);
            this.receiveAddButton.Name = "receiveAddButton";
            this.receiveAddButton.Size = new System.Drawing.Size(80, 23);
            this.receiveAddButton.TabIndex = 19;
            this.receiveAddButton.Text = "Add";
            this.receiveAddButton.UseVisualStyleBackColor = true;
            this.receiveAddButton.Click += new System.EventHandler(this.receiveAddButton_Click);
            // 
            // receiveDelButton
            // 
            this.receiveDelButton.Location = new System.Drawing.Point(94, 184);
            this.receiveDelButton.Name = "receiveDelButton";
            this.receiveDelButton.Size = new System.Drawing.Size(80, 23);
            this.receiveDelButton.TabIndex = 20;
            this.receiveDelButton.Text = "Delete";
            this.receiveDelButton.UseVisualStyleBackColor = true;
            this.receiveDelButton.Click += new System.EventHandler(this.receiveDelButton_Click);
            // 
            // receiveAllDelButton
            // 
            this.receiveAllDelButton.Location = new System.Drawing.Point(180, 184);
            this.receiveAllDelButton.Name = "receiveAllDelButton";
            this.receiveAllDelButton.Size = new System.Drawing.Size(80, 23);
            this.receiveAllDelButton.TabIndex = 21;
            this.receiveAllDelButton.Text = "Delete all";
            this.receiveAllDelButton.UseVisualStyleBackColor = true;
            this.receiveAllDelButton.Click += new System.EventHandler(this.receiveAllDelButton_Click);
            // 
            // receiveComboBox
            // 
            this.receiveComboBox.FormattingEnabled = true;
            this.receiveComboBox.Location = new System.Drawing.Point(8, 214);
            this.receiveComboBox.Name = "receiveComboBox";
            this.receiveComboBox.Size = new System.Drawing.Size(424, 20);
            this.receiveComboBox.TabIndex = 22;
            // 
            // surfMultiRptButton
            // 
            this.surfMultiRptButton.Location = new System.Drawing.Point(8, 244);
            this.surfMultiRptButton.Name = "surfMultiRptButton";
            this.surfMultiRptButton.Size = new System.Drawing.Size(130, 23);
            this.surfMultiRptButton.TabIndex = 23;
            this.surfMultiRptButton.Text = "Grid of points...";
            this.surfMultiRptButton.UseVisualStyleBackColor = true;
            this.surfMultiRptButton.Click += new System.EventHandler(this.surfMultiRptButton_Click);
            // 
            // circMultiRptButton
            // 
            this.circMultiRptButton.Location = new System.Drawing.Point(144, 244);
            this.circMultiRptButton.Name = "circMultiRptButton";
            this.circMultiRptButton.Size = new System.Drawing.Size(130, 23);
            this.circMultiRptButton.TabIndex = 24;
            this.circMultiRptButton.Text = "Circle of points...";
            this.circMultiRptButton.UseVisualStyleBackColor = true;
            this.circMultiRptButton.Click += new System.EventHandler(this.circMultiRptButton_Click);
            // 
            // fibonacciMultiRptButton
            // 
            this.fibonacciMultiRptButton.Location = new System.Drawing.Point(280, 244);
            this.fibonacciMultiRptButton.Name = "fibonacciMultiRptButton";
            this.fibonacciMultiRptButton.Size = new System.Drawing.Size(130, 23);
            this.fibonacciMultiRptButton.TabIndex = 25;
            this.fibonacciMultiRptButton.Text = "Sphere (Fibonacci)...";
            this.fibonacciMultiRptButton.UseVisualStyleBackColor = true;
            this.fibonacciMultiRptButton.Click += new System.EventHandler(this.fibonacciMultiRptButton_Click);
            // 
            // matlabSurfGroupBox
            // 
            this.matlabSurfGroupBox.Controls.Add(this.surfYZRadioButton);
            this.matlabSurfGroupBox.Controls.Add(this.surfXZRadioButton);
            this.matlabSurfGroupBox.Controls.Add(this.surfXYRadioButton);
            this.matlabSurfGroupBox.Controls.Add(this.label64);
            this.matlabSurfGroupBox.Controls.Add(this.SurfTextBox);
            this.matlabSurfGroupBox.Controls.Add(this.SurfUnitLabel);
            this.matlabSurfGroupBox.Controls.Add(this.surfAddButton);
            this.matlabSurfGroupBox.Controls.Add(this.surfDelButton);
            this.matlabSurfGroupBox.Controls.Add(this.surfAllDelButton);
            this.matlabSurfGroupBox.Controls.Add(this.surfComboBox);
            this.matlabSurfGroupBox.Controls.Add(this.label65);
            this.matlabSurfGroupBox.Controls.Add(this.dframeTextBox);
            this.matlabSurfGroupBox.Location = new System.Drawing.Point(452, 6);
            this.matlabSurfGroupBox.Name = "matlabSurfGroupBox";
            this.matlabSurfGroupBox.Size = new System.Drawing.Size(330, 230);
            this.matlabSurfGroupBox.TabIndex = 1;
            this.matlabSurfGroupBox.Text = "Output planes (MATLAB)";
            // 
            // surfYZRadioButton
            // 
            this.surfYZRadioButton.Checked = true;
            this.surfYZRadioButton.Location = new System.Drawing.Point(8, 18);
            this.surfYZRadioButton.Name = "surfYZRadioButton";
            this.surfYZRadioButton.Size = new System.Drawing.Size(60, 18);
            this.surfYZRadioButton.TabIndex = 0;
            this.surfYZRadioButton.Text = "YZ";
            this.surfYZRadioButton.UseVisualStyleBackColor = true;
            // 
            // surfXZRadioButton
            // 
            this.surfXZRadioButton.Location = new System.Drawing.Point(72, 18);
            this.surfXZRadioButton.Name = "surfXZRadioButton";
            this.surfXZRadioButton.Size = new System.Drawing.Size(60, 18);
            this.surfXZRadioButton.TabIndex = 1;
            this.surfXZRadioButton.Text = "XZ";
            this.surfXZRadioButton.UseVisualStyleBackColor = true;
            // 
            // surfXYRadioButton
            // 
            this.surfXYRadioButton.Location = new System.Drawing.Point(136, 18);
            this.surfXYRadioButton.Name = "surfXYRadioButton";
            this.surfXYRadioButton.Size = new System.Drawing.Size(60, 18);
            this.surfXYRadioButton.TabIndex = 2;
            this.surfXYRadioButton.Text = "XY";
            this.surfXYRadioButton.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(8, 45);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(60, 15);
            this.label64.TabIndex = 3;
            this.label64.Text = "Position";
            // 
            // SurfTextBox
            // 
            this.SurfTextBox.Location = new System.Drawing.Point(70, 42);
            this.SurfTextBox.Name = "SurfTextBox";
            this.SurfTextBox.Size = new System.Drawing.Size(90, 20);
            this.SurfTextBox.TabIndex = 4;
            this.SurfTextBox.Text = "0.000000E+000";
            this.SurfTextBox.Enter += new System.EventHandler(this.SurfTextBox_Enter);
            // 
            // SurfUnitLabel
            // 
            this.SurfUnitLabel.Location = new System.Drawing.Point(164, 45);
            this.SurfUnitLabel.Name = "SurfUnitLabel";
            this.SurfUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.SurfUnitLabel.TabIndex = 5;
            this.SurfUnitLabel.Text = "[mm]";
            // 
            // surfAddButton
            // 
            this.surfAddButton.Location = new System.Drawing.Point(8, 70);
            this.surfAddButton.Name = "surfAddButton";
            this.surfAddButton.Size = new System.Drawing.Size(80, 23);
            this.surfAddButton.TabIndex = 6;
            this.surfAddButton.Text = "Add";
            this.surfAddButton.UseVisualStyleBackColor = true;
            this.surfAddButton.Click += new System.EventHandler(this.surfAddButton_Click);
            // 
            // surfDelButton
            // 
            this.surfDelButton.Location = new System.Drawing.Point(94, 70);
            this.surfDelButton.Name = "surfDelButton";
            this.surfDelButton.Size = new System.Drawing.Size(80, 23);
            this.surfDelButton.TabIndex = 7;
            this.surfDelButton.Text = "Delete";
            this.surfDelButton.UseVisualStyleBackColor = true;
            this.surfDelButton.Click += new System.EventHandler(this.surfDelButton_Click);
            // 
            // surfAllDelButton
            // 
            this.surfAllDelButton.Location = new System.Drawing.Point(180, 70);
            this.surfAllDelButton.Name = "surfAllDelButton";
            this.surfAllDelButton.Size = new System.Drawing.Size(80, 23);
            this.surfAllDelButton.TabIndex = 8;
            this.surfAllDelButton.Text = "Delete all";
            this.surfAllDelButton.UseVisualStyleBackColor = true;
            this.surfAllDelButton.Click += new System.EventHandler(this.surfAllDelButton_Click);
            // 
            // surfComboBox
            // 
            this.surfComboBox.FormattingEnabled = true;
            this.surfComboBox.Location = new System.Drawing.Point(8, 100);
            this.surfComboBox.Name = "surfComboBox";
            this.surfComboBox.Size = new System.Drawing.Size(314, 20);
            this.surfComboBox.TabIndex = 9;
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(8, 133);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(110, 15);
            this.label65.TabIndex = 10;
            this.label65.Text = "Frame interval";
            // 
            // dframeTextBox
            // 
            this.dframeTextBox.Location = new System.Drawing.Point(120, 130);
            this.dframeTextBox.Name = "dframeTextBox";
            this.dframeTextBox.Size = new System.Drawing.Size(60, 20);
            this.dframeTextBox.TabIndex = 11;
            this.dframeTextBox.Text = "0";
            this.dframeTextBox.TextChanged += new System.EventHandler(this.dframeTextBox_TextChanged);
            this.dframeTextBox.Enter += new System.EventHandler(this.dframeTextBox_Enter);
            // 
            // paraviewGroupBox
            // 
            this.paraviewGroupBox.Controls.Add(this.label66);
            this.paraviewGroupBox.Controls.Add(this.dpframeTextBox);
            this.paraviewGroupBox.Controls.Add(this.label67);
            this.paraviewGroupBox.Controls.Add(this.ratioTextBox);
            this.paraviewGroupBox.Location = new System.Drawing.Point(452, 240);
            this.paraviewGroupBox.Name = "paraviewGroupBox";
            this.paraviewGroupBox.Size = new System.Drawing.Size(330, 96);
            this.paraviewGroupBox.TabIndex = 2;
            this.paraviewGroupBox.Text = "ParaView";
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(8, 21);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(110, 15);
            this.label66.TabIndex = 0;
            this.label66.Text = "Frame interval";
            // 
            // dpframeTextBox
            // 
            this.dpframeTextBox.Location = new System.Drawing.Point(120, 18);
            this.dpframeTextBox.Name = "dpframeTextBox";
            this.dpframeTextBox.Size = new System.Drawing.Size(60, 20);
            this.dpframeTextBox.TabIndex = 1;
            this.dpframeTextBox.Text = "0";
            this.dpframeTextBox.TextChanged += new System.EventHandler(this.dpframeTextBox_TextChanged);
            this.dpframeTextBox.Enter += new System.EventHandler(this.dpframeTextBox_Enter);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(8, 47);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(110, 15);
            this.label67.TabIndex = 2;
            this.label67.Text = "Displacement scale";
            // 
            // ratioTextBox
            // 
            this.ratioTextBox.Location = new System.Drawing.Point(120, 44);
            this.ratioTextBox.Name = "ratioTextBox";
            this.ratioTextBox.Size = new System.Drawing.Size(60, 20);
            this.ratioTextBox.TabIndex = 3;
            this.ratioTextBox.Text = "1";
            this.ratioTextBox.TextChanged += new System.EventHandler(this.ratioTextBox_TextChanged);
            this.ratioTextBox.Enter += new System.EventHandler(this.ratioTextBox_Enter);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.matlabparaviewRadioButton);
            this.groupBox16.Controls.Add(this.matlabRadioButton);
            this.groupBox16.Controls.Add(this.paraviewRadioButton);
            this.groupBox16.Location = new System.Drawing.Point(6, 340);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(440, 50);
            this.groupBox16.TabIndex = 3;
            this.groupBox16.Text = "Output format";
            // 
            // matlabparaviewRadioButton
            // 
            this.matlabparaviewRadioButton.Location = new System.Drawing.Point(8, 20);
            this.matlabparaviewRadioButton.Name = "matlabparaviewRadioButton";
            this.matlabparaviewRadioButton.Size = new System.Drawing.Size(150, 18);
            this.matlabparaviewRadioButton.TabIndex = 0;
            this.matlabparaviewRadioButton.Text = "MATLAB + ParaView";
            this.matlabparaviewRadioButton.UseVisualStyleBackColor = true;
            this.matlabparaviewRadioButton.CheckedChanged += new System.EventHandler(this.matlabparaviewRadioButton_CheckedChanged);
            // 
            // matlabRadioButton
            // 
            this.matlabRadioButton.Checked = true;
            this.matlabRadioButton.Location = new System.Drawing.Point(164, 20);
            this.matlabRadioButton.Name = "matlabRadioButton";
            this.matlabRadioButton.Size = new System.Drawing.Size(100, 18);
            this.matlabRadioButton.TabIndex = 1;
            this.matlabRadioButton.Text = "MATLAB";
            this.matlabRadioButton.UseVisualStyleBackColor = true;
            this.matlabRadioButton.CheckedChanged += new System.EventHandler(this.matlabRadioButton_CheckedChanged);
            // 
            // paraviewRadioButton
            // 
            this.paraviewRadioButton.Location = new System.Drawing.Point(270, 20);
            this.paraviewRadioButton.Name = "paraviewRadioButton";
            this.paraviewRadioButton.Size = new System.Drawing.Size(100, 18);
            this.paraviewRadioButton.TabIndex = 2;
            this.paraviewRadioButton.Text = "ParaView";
            this.paraviewRadioButton.UseVisualStyleBackColor = true;
            this.paraviewRadioButton.CheckedChanged += new System.EventHandler(this.paraviewRadioButton_CheckedChanged);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.checkRptCheckBox);
            this.groupBox17.Controls.Add(this.checkFileCheckBox);
            this.groupBox17.Location = new System.Drawing.Point(452, 340);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(330, 70);
            this.groupBox17.TabIndex = 4;
            this.groupBox17.Text = "Check files";
            // 
            // checkRptCheckBox
            // 
            this.checkRptCheckBox.Location = new System.Drawing.Point(8, 18);
            this.checkRptCheckBox.Name = "checkRptCheckBox";
            this.checkRptCheckBox.Size = new System.Drawing.Size(310, 18);
            this.checkRptCheckBox.TabIndex = 0;
            this.checkRptCheckBox.Text = "Write receive points file (rpt.csv)";
            this.checkRptCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkFileCheckBox
            // 
            this.checkFileCheckBox.Location = new System.Drawing.Point(8, 42);
            this.checkFileCheckBox.Name = "checkFileCheckBox";
            this.checkFileCheckBox.Size = new System.Drawing.Size(310, 18);
            this.checkFileCheckBox.TabIndex = 1;
            this.checkFileCheckBox.Text = "Write check files (checkPML, checkSURF)";
            this.checkFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox18);
            this.tabPage6.Controls.Add(this.groupBox19);
            this.tabPage6.Controls.Add(this.groupBox20);
            this.tabPage6.Controls.Add(this.groupBox21);
            this.tabPage6.Controls.Add(this.groupBox22);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(792, 523);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Source";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.label68);
            this.groupBox18.Controls.Add(this.sourceXTextBox);
            this.groupBox18.Controls.Add(this.sourceXUnitLabel);
            this.groupBox18.Controls.Add(this.idrLabel);
            this.groupBox18.Controls.Add(this.label69);
            this.groupBox18.Controls.Add(this.sourceYTextBox);
            this.groupBox18.Controls.Add(this.sourceYUnitLabel);
            this.groupBox18.Controls.Add(this.jdrLabel);
            this.groupBox18.Controls.Add(this.label70);
            this.groupBox18.Controls.Add(this.sourceZTextBox);
            this.groupBox18.Controls.Add(this.sourceZUnitLabel);
            this.groupBox18.Controls.Add(this.kdrLabel);
            this.groupBox18.Location = new System.Drawing.Point(6, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(300, 100);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.Text = "Position  (cell index)";
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(8, 21);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(20, 15);
            this.label68.TabIndex = 0;
            this.label68.Text = "x";
            // 
            // sourceXTextBox
            // 
            this.sourceXTextBox.Location = new System.Drawing.Point(30, 18);
            this.sourceXTextBox.Name = "sourceXTextBox";
            this.sourceXTextBox.Size = new System.Drawing.Size(90, 20);
            this.sourceXTextBox.TabIndex = 1;
            this.sourceXTextBox.Text = "0.000000E+000";
            this.sourceXTextBox.TextChanged += new System.EventHandler(this.sourceXTextBox_TextChanged);
            this.sourceXTextBox.Enter += new System.EventHandler(this.sourceXTextBox_Enter);
            // 
            // sourceXUnitLabel
            // 
            this.sourceXUnitLabel.Location = new System.Drawing.Point(124, 21);
            this.sourceXUnitLabel.Name = "sourceXUnitLabel";
            this.sourceXUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.sourceXUnitLabel.TabIndex = 2;
            this.sourceXUnitLabel.Text = "[mm]";
            // 
            // idrLabel
            // 
            this.idrLabel.Location = new System.Drawing.Point(170, 21);
            this.idrLabel.Name = "idrLabel";
            this.idrLabel.Size = new System.Drawing.Size(80, 15);
            this.idrLabel.TabIndex = 3;
            this.idrLabel.Text = "(0)";
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(8, 45);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(20, 15);
            this.label69.TabIndex = 4;
            this.label69.Text = "y";
            // 
            // sourceYTextBox
            // 
            this.sourceYTextBox.Location = new System.Drawing.Point(30, 42);
            this.sourceYTextBox.Name = "sourceYTextBox";
            this.sourceYTextBox.Size = new System.Drawing.Size(90, 20);
            this.sourceYTextBox.TabIndex = 5;
            this.sourceYTextBox.Text = "0.000000E+000";
            this.sourceYTextBox.TextChanged += new System.EventHandler(this.sourceYTextBox_TextChanged);
            this.sourceYTextBox.Enter += new System.EventHandler(this.sourceYTextBox_Enter);
            // 
            // sourceYUnitLabel
            // 
            this.sourceYUnitLabel.Location = new System.Drawing.Point(124, 45);
            this.sourceYUnitLabel.Name = "sourceYUnitLabel";
            this.sourceYUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.sourceYUnitLabel.TabIndex = 6;
            this.sourceYUnitLabel.Text = "[mm]";
            // 
            // jdrLabel
            // 
            this.jdrLabel.Location = new System.Drawing.Point(170, 45);
            this.jdrLabel.Name = "jdrLabel";
            this.jdrLabel.Size = new System.Drawing.Size(80, 15);
            this.jdrLabel.TabIndex = 7;
            this.jdrLabel.Text = "(0)";
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(8, 69);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(20, 15);
            this.label70.TabIndex = 8;
            this.label70.Text = "z";
            // 
            // sourceZTextBox
            // 
            this.sourceZTextBox.Location = new System.Drawing.Point(30, 66);
            this.sourceZTextBox.Name = "sourceZTextBox";
            this.sourceZTextBox.Size = new System.Drawing.Size(90, 20);
            this.sourceZTextBox.TabIndex = 9;
            this.sourceZTextBox.Text = "0.000000E+000";
            this.sourceZTextBox.TextChanged += new System.EventHandler(this.sourceZTextBox_TextChanged);
            this.sourceZTextBox.Enter += new System.EventHandler(this.sourceZTextBox_Enter);
            // 
            // sourceZUnitLabel
            // 
            this.sourceZUnitLabel.Location = new System.Drawing.Point(124, 69);
            this.sourceZUnitLabel.Name = "sourceZUnitLabel";
            this.sourceZUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.sourceZUnitLabel.TabIndex = 10;
            this.sourceZUnitLabel.Text = "[mm]";
            // 
            // kdrLabel
            // 
            this.kdrLabel.Location = new System.Drawing.Point(170, 69);
            this.kdrLabel.Name = "kdrLabel";
            this.kdrLabel.Size = new System.Drawing.Size(80, 15);
            this.kdrLabel.TabIndex = 11;
            this.kdrLabel.Text = "(0)";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.ssRadioButton);
            this.groupBox19.Controls.Add(this.xpRadioButton);
            this.groupBox19.Controls.Add(this.xmRadioButton);
            this.groupBox19.Controls.Add(this.ypRadioButton);
            this.groupBox19.Controls.Add(this.ymRadioButton);
            this.groupBox19.Controls.Add(this.zpRadioButton);
            this.groupBox19.Controls.Add(this.zmRadioButton);
            this.groupBox19.Controls.Add(this.distexCheckBox);
            this.groupBox19.Location = new System.Drawing.Point(6, 110);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(300, 130);
            this.groupBox19.TabIndex = 1;
            this.groupBox19.Text = "Type";
            // 
            // ssRadioButton
            // 
            this.ssRadioButton.Checked = true;
            this.ssRadioButton.Location = new System.Drawing.Point(8, 18);
            this.ssRadioButton.Name = "ssRadioButton";
            this.ssRadioButton.Size = new System.Drawing.Size(92, 18);
            this.ssRadioButton.TabIndex = 0;
            this.ssRadioButton.Text = "Stress";
            this.ssRadioButton.UseVisualStyleBackColor = true;
            this.ssRadioButton.CheckedChanged += new System.EventHandler(this.ssRadioButton_CheckedChanged);
            // 
            // xpRadioButton
            // 
            this.xpRadioButton.Location = new System.Drawing.Point(8, 42);
            this.xpRadioButton.Name = "xpRadioButton";
            this.xpRadioButton.Size = new System.Drawing.Size(92, 18);
            this.xpRadioButton.TabIndex = 1;
            this.xpRadioButton.Text = "+x force";
            this.xpRadioButton.UseVisualStyleBackColor = true;
            this.xpRadioButton.CheckedChanged += new System.EventHandler(this.xpRadioButton_CheckedChanged);
            // 
            // xmRadioButton
            // 
            this.xmRadioButton.Location = new System.Drawing.Point(104, 42);
            this.xmRadioButton.Name = "xmRadioButton";
            this.xmRadioButton.Size = new System.Drawing.Size(92, 18);
            this.xmRadioButton.TabIndex = 2;
            this.xmRadioButton.Text = "-x force";
            this.xmRadioButton.UseVisualStyleBackColor = true;
            this.xmRadioButton.CheckedChanged += new System.EventHandler(this.xmRadioButton_CheckedChanged);
            // 
            // ypRadioButton
            // 
            this.ypRadioButton.Location = new System.Drawing.Point(8, 64);
            this.ypRadioButton.Name = "ypRadioButton";
            this.ypRadioButton.Size = new System.Drawing.Size(92, 18);
            this.ypRadioButton.TabIndex = 3;
            this.ypRadioButton.Text = "+y force";
            this.ypRadioButton.UseVisualStyleBackColor = true;
            this.ypRadioButton.CheckedChanged += new System.EventHandler(this.ypRadioButton_CheckedChanged);
            // 
            // ymRadioButton
            // 
            this.ymRadioButton.Location = new System.Drawing.Point(104, 64);
            this.ymRadioButton.Name = "ymRadioButton";
            this.ymRadioButton.Size = new System.Drawing.Size(92, 18);
            this.ymRadioButton.TabIndex = 4;
            this.ymRadioButton.Text = "-y force";
            this.ymRadioButton.UseVisualStyleBackColor = true;
            this.ymRadioButton.CheckedChanged += new System.EventHandler(this.ymRadioButton_CheckedChanged);
            // 
            // zpRadioButton
            // 
            this.zpRadioButton.Location = new System.Drawing.Point(8, 86);
            this.zpRadioButton.Name = "zpRadioButton";
            this.zpRadioButton.Size = new System.Drawing.Size(92, 18);
            this.zpRadioButton.TabIndex = 5;
            this.zpRadioButton.Text = "+z force";
            this.zpRadioButton.UseVisualStyleBackColor = true;
            this.zpRadioButton.CheckedChanged += new System.EventHandler(this.zpRadioButton_CheckedChanged);
            // 
            // zmRadioButton
            // 
            this.zmRadioButton.Location = new System.Drawing.Point(104, 86);
            this.zmRadioButton.Name = "zmRadioButton";
            this.zmRadioButton.Size = new System.Drawing.Size(92, 18);
            this.zmRadioButton.TabIndex = 6;
            this.zmRadioButton.Text = "-z force";
            this.zmRadioButton.UseVisualStyleBackColor = true;
            this.zmRadioButton.CheckedChanged += new System.EventHandler(this.zmRadioButton_CheckedChanged);
            // 
            // distexCheckBox
            // 
            this.distexCheckBox.Enabled = false;
            this.distexCheckBox.Location = new System.Drawing.Point(200, 18);
            this.distexCheckBox.Name = "distexCheckBox";
            this.distexCheckBox.Size = new System.Drawing.Size(90, 18);
            this.distexCheckBox.TabIndex = 7;
            this.distexCheckBox.Text = "Distex";
            this.distexCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.gaussianButton);
            this.groupBox20.Controls.Add(this.iplsButton);
            this.groupBox20.Controls.Add(this.sineButton);
            this.groupBox20.Controls.Add(this.sourceOpenButton);
            this.groupBox20.Controls.Add(this.mulLabel);
            this.groupBox20.Controls.Add(this.sourceMulTextBox);
            this.groupBox20.Controls.Add(this.mulUnitLabel);
            this.groupBox20.Controls.Add(this.atLabel);
            this.groupBox20.Controls.Add(this.sourceAtTextBox);
            this.groupBox20.Controls.Add(this.atUnitLabel);
            this.groupBox20.Controls.Add(this.t0Label);
            this.groupBox20.Controls.Add(this.sourceT0TextBox);
            this.groupBox20.Controls.Add(this.t0UnitLabel);
            this.groupBox20.Location = new System.Drawing.Point(6, 244);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(300, 150);
            this.groupBox20.TabIndex = 2;
            this.groupBox20.Text = "Waveform";
            // 
            // gaussianButton
            // 
            this.gaussianButton.Location = new System.Drawing.Point(8, 18);
            this.gaussianButton.Name = "gaussianButton";
            this.gaussianButton.Size = new System.Drawing.Size(66, 23);
            this.gaussianButton.TabIndex = 0;
            this.gaussianButton.Text = "Gaussian";
            this.gaussianButton.UseVisualStyleBackColor = true;
            this.gaussianButton.Click += new System.EventHandler(this.gaussianButton_Click);
            // 
            // iplsButton
            // 
            this.iplsButton.Location = new System.Drawing.Point(78, 18);
            this.iplsButton.Name = "iplsButton";
            this.iplsButton.Size = new System.Drawing.Size(66, 23);
            this.iplsButton.TabIndex = 1;
            this.iplsButton.Text = "Impulse";
            this.iplsButton.UseVisualStyleBackColor = true;
            this.iplsButton.Click += new System.EventHandler(this.iplsButton_Click);
            // 
            // sineButton
            // 
            this.sineButton.Location = new System.Drawing.Point(148, 18);
            this.sineButton.Name = "sineButton";
            this.sineButton.Size = new System.Drawing.Size(66, 23);
            this.sineButton.TabIndex = 2;
            this.sineButton.Text = "Sine";
            this.sineButton.UseVisualStyleBackColor = true;
            this.sineButton.Click += new System.EventHandler(this.sineButton_Click);
            // 
            // sourceOpenButton
            // 
            this.sourceOpenButton.Location = new System.Drawing.Point(218, 18);
            this.sourceOpenButton.Name = "sourceOpenButton";
            this.sourceOpenButton.Size = new System.Drawing.Size(74, 23);
            this.sourceOpenButton.TabIndex = 3;
            this.sourceOpenButton.Text = "CSV file...";
            this.sourceOpenButton.UseVisualStyleBackColor = true;
            this.sourceOpenButton.Click += new System.EventHandler(this.sourceOpenButton_Click);
            // 
            // mulLabel
            // 
            this.mulLabel.Location = new System.Drawing.Point(8, 53);
            this.mulLabel.Name = "mulLabel";
            this.mulLabel.Size = new System.Drawing.Size(36, 15);
            this.mulLabel.TabIndex = 4;
            this.mulLabel.Text = "";
            this.mulLabel.Visible = false;
            // 
            // sourceMulTextBox
            // 
            this.sourceMulTextBox.Location = new System.Drawing.Point(46, 50);
            this.sourceMulTextBox.Name = "sourceMulTextBox";
            this.sourceMulTextBox.Size = new System.Drawing.Size(90, 20);
            this.sourceMulTextBox.TabIndex = 5;
            this.sourceMulTextBox.Text = "0.000000E+000";
            this.sourceMulTextBox.Visible = false;
            this.sourceMulTextBox.TextChanged += new System.EventHandler(this.sourceMulTextBox_TextChanged);
            this.sourceMulTextBox.Enter += new System.EventHandler(this.sourceMulTextBox_Enter);
            // 
            // mulUnitLabel
            // 
            this.mulUnitLabel.Location = new System.Drawing.Point(140, 53);
            this.mulUnitLabel.Name = "mulUnitLabel";
            this.mulUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.mulUnitLabel.TabIndex = 6;
            this.mulUnitLabel.Text = "[N/m^2]";
            this.mulUnitLabel.Visible = false;
            // 
            // atLabel
            // 
            this.atLabel.Location = new System.Drawing.Point(8, 77);
            this.atLabel.Name = "atLabel";
            this.atLabel.Size = new System.Drawing.Size(36, 15);
            this.atLabel.TabIndex = 7;
            this.atLabel.Text = "";
            this.atLabel.Visible = false;
            // 
            // sourceAtTextBox
            // 
            this.sourceAtTextBox.Location = new System.Drawing.Point(46, 74);
            this.sourceAtTextBox.Name = "sourceAtTextBox";
            this.sourceAtTextBox.Size = new System.Drawing.Size(90, 20);
            this.sourceAtTextBox.TabIndex = 8;
            this.sourceAtTextBox.Text = "0.000000E+000";
            this.sourceAtTextBox.Visible = false;
            this.sourceAtTextBox.TextChanged += new System.EventHandler(this.sourceAtTextBox_TextChanged);
            this.sourceAtTextBox.Enter += new System.EventHandler(this.sourceAtTextBox_Enter);
            // 
            // atUnitLabel
            // 
            this.atUnitLabel.Location = new System.Drawing.Point(140, 77);
            this.atUnitLabel.Name = "atUnitLabel";
            this.atUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.atUnitLabel.TabIndex = 9;
            this.atUnitLabel.Text = "[Hz]";
            this.atUnitLabel.Visible = false;
            // 
            // t0Label
            // 
            this.t0Label.Location = new System.Drawing.Point(8, 101);
            this.t0Label.Name = "t0Label";
            this.t0Label.Size = new System.Drawing.Size(36, 15);
            this.t0Label.TabIndex = 10;
            this.t0Label.Text = "";
            this.t0Label.Visible = false;
            // 
            // sourceT0TextBox
            // 
            this.sourceT0TextBox.Location = new System.Drawing.Point(46, 98);
            this.sourceT0TextBox.Name = "sourceT0TextBox";
            this.sourceT0TextBox.Size = new System.Drawing.Size(90, 20);
            this.sourceT0TextBox.TabIndex = 11;
            this.sourceT0TextBox.Text = "0.000000E+000";
            this.sourceT0TextBox.Visible = false;
            this.sourceT0TextBox.TextChanged += new System.EventHandler(this.sourceT0TextBox_TextChanged);
            this.sourceT0TextBox.Enter += new System.EventHandler(this.sourceT0TextBox_Enter);
            // 
            // t0UnitLabel
            // 
            this.t0UnitLabel.Location = new System.Drawing.Point(140, 101);
            this.t0UnitLabel.Name = "t0UnitLabel";
            this.t0UnitLabel.Size = new System.Drawing.Size(60, 15);
            this.t0UnitLabel.TabIndex = 12;
            this.t0UnitLabel.Text = "[ms]";
            this.t0UnitLabel.Visible = false;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.Y0Label);
            this.groupBox21.Controls.Add(this.Y1Label);
            this.groupBox21.Controls.Add(this.Y2Label);
            this.groupBox21.Controls.Add(this.Y3Label);
            this.groupBox21.Controls.Add(this.Y4Label);
            this.groupBox21.Controls.Add(this.pictureBox1);
            this.groupBox21.Controls.Add(this.X0Label);
            this.groupBox21.Controls.Add(this.X1Label);
            this.groupBox21.Controls.Add(this.X2Label);
            this.groupBox21.Controls.Add(this.X3Label);
            this.groupBox21.Controls.Add(this.X4Label);
            this.groupBox21.Controls.Add(this.yUnitLabel);
            this.groupBox21.Controls.Add(this.xUnitLabel);
            this.groupBox21.Location = new System.Drawing.Point(312, 6);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(470, 220);
            this.groupBox21.TabIndex = 3;
            this.groupBox21.Text = "Time signal";
            // 
            // Y0Label
            // 
            this.Y0Label.Location = new System.Drawing.Point(4, 159);
            this.Y0Label.Name = "Y0Label";
            this.Y0Label.Size = new System.Drawing.Size(40, 15);
            this.Y0Label.TabIndex = 0;
            this.Y0Label.Text = "0.00";
            this.Y0Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Y1Label
            // 
            this.Y1Label.Location = new System.Drawing.Point(4, 124);
            this.Y1Label.Name = "Y1Label";
            this.Y1Label.Size = new System.Drawing.Size(40, 15);
            this.Y1Label.TabIndex = 1;
            this.Y1Label.Text = "0.00";
            this.Y1Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Y2Label
            // 
            this.Y2Label.Location = new System.Drawing.Point(4, 89);
            this.Y2Label.Name = "Y2Label";
            this.Y2Label.Size = new System.Drawing.Size(40, 15);
            this.Y2Label.TabIndex = 2;
            this.Y2Label.Text = "0.00";
            this.Y2Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Y3Label
            // 
            this.Y3Label.Location = new System.Drawing.Point(4, 54);
            this.Y3Label.Name = "Y3Label";
            this.Y3Label.Size = new System.Drawing.Size(40, 15);
            this.Y3Label.TabIndex = 3;
            this.Y3Label.Text = "0.00";
            this.Y3Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Y4Label
            // 
            this.Y4Label.Location = new System.Drawing.Point(4, 19);
            this.Y4Label.Name = "Y4Label";
            this.Y4Label.Size = new System.Drawing.Size(40, 15);
            this.Y4Label.TabIndex = 4;
            this.Y4Label.Text = "0.00";
            this.Y4Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(48, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(410, 140);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // X0Label
            // 
            this.X0Label.Location = new System.Drawing.Point(48, 173);
            this.X0Label.Name = "X0Label";
            this.X0Label.Size = new System.Drawing.Size(60, 15);
            this.X0Label.TabIndex = 6;
            this.X0Label.Text = "0.00";
            this.X0Label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // X1Label
            // 
            this.X1Label.Location = new System.Drawing.Point(120, 173);
            this.X1Label.Name = "X1Label";
            this.X1Label.Size = new System.Drawing.Size(60, 15);
            this.X1Label.TabIndex = 7;
            this.X1Label.Text = "0.00";
            this.X1Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // X2Label
            // 
            this.X2Label.Location = new System.Drawing.Point(223, 173);
            this.X2Label.Name = "X2Label";
            this.X2Label.Size = new System.Drawing.Size(60, 15);
            this.X2Label.TabIndex = 8;
            this.X2Label.Text = "0.00";
            this.X2Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // X3Label
            // 
            this.X3Label.Location = new System.Drawing.Point(325, 173);
            this.X3Label.Name = "X3Label";
            this.X3Label.Size = new System.Drawing.Size(60, 15);
            this.X3Label.TabIndex = 9;
            this.X3Label.Text = "0.00";
            this.X3Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // X4Label
            // 
            this.X4Label.Location = new System.Drawing.Point(398, 173);
            this.X4Label.Name = "X4Label";
            this.X4Label.Size = new System.Drawing.Size(60, 15);
            this.X4Label.TabIndex = 10;
            this.X4Label.Text = "0.00";
            this.X4Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // yUnitLabel
            // 
            this.yUnitLabel.Location = new System.Drawing.Point(4, 193);
            this.yUnitLabel.Name = "yUnitLabel";
            this.yUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.yUnitLabel.TabIndex = 11;
            this.yUnitLabel.Text = "[N/m^2]";
            // 
            // xUnitLabel
            // 
            this.xUnitLabel.Location = new System.Drawing.Point(400, 193);
            this.xUnitLabel.Name = "xUnitLabel";
            this.xUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.xUnitLabel.TabIndex = 12;
            this.xUnitLabel.Text = "[ms]";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.pictureBox3);
            this.groupBox22.Controls.Add(this.fXMinLabel);
            this.groupBox22.Controls.Add(this.fxUnitLabel);
            this.groupBox22.Controls.Add(this.fXMaxLabel);
            this.groupBox22.Location = new System.Drawing.Point(312, 230);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(470, 200);
            this.groupBox22.TabIndex = 4;
            this.groupBox22.Text = "Spectrum";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(48, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(410, 150);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
            // 
            // fXMinLabel
            // 
            this.fXMinLabel.Location = new System.Drawing.Point(48, 173);
            this.fXMinLabel.Name = "fXMinLabel";
            this.fXMinLabel.Size = new System.Drawing.Size(60, 15);
            this.fXMinLabel.TabIndex = 1;
            this.fXMinLabel.Text = "16";
            // 
            // fxUnitLabel
            // 
            this.fxUnitLabel.Location = new System.Drawing.Point(220, 173);
            this.fxUnitLabel.Name = "fxUnitLabel";
            this.fxUnitLabel.Size = new System.Drawing.Size(50, 15);
            this.fxUnitLabel.TabIndex = 2;
            this.fxUnitLabel.Text = "[Hz]";
            // 
            // fXMaxLabel
            // 
            this.fXMaxLabel.Location = new System.Drawing.Point(398, 173);
            this.fXMaxLabel.Name = "fXMaxLabel";
            this.fXMaxLabel.Size = new System.Drawing.Size(60, 15);
            this.fXMaxLabel.TabIndex = 3;
            this.fXMaxLabel.Text = "4000";
            this.fXMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox23);
            this.tabPage7.Controls.Add(this.groupBox24);
            this.tabPage7.Controls.Add(this.groupBox25);
            this.tabPage7.Controls.Add(this.groupBox26);
            this.tabPage7.Controls.Add(this.groupBox6);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(792, 523);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Checks / dt";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.label71);
            this.groupBox23.Controls.Add(this.minFreqTextBox);
            this.groupBox23.Controls.Add(this.minFreqUnitLabel);
            this.groupBox23.Controls.Add(this.label72);
            this.groupBox23.Controls.Add(this.maxFreqTextBox);
            this.groupBox23.Controls.Add(this.maxFreqUnitLabel);
            this.groupBox23.Location = new System.Drawing.Point(6, 6);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(380, 80);
            this.groupBox23.TabIndex = 0;
            this.groupBox23.Text = "Frequency range";
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(8, 21);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(60, 15);
            this.label71.TabIndex = 0;
            this.label71.Text = "min";
            // 
            // minFreqTextBox
            // 
            this.minFreqTextBox.Location = new System.Drawing.Point(70, 18);
            this.minFreqTextBox.Name = "minFreqTextBox";
            this.minFreqTextBox.Size = new System.Drawing.Size(90, 20);
            this.minFreqTextBox.TabIndex = 1;
            this.minFreqTextBox.Text = "1.562500E+001";
            this.minFreqTextBox.TextChanged += new System.EventHandler(this.minFreqTextBox_TextChanged);
            this.minFreqTextBox.Enter += new System.EventHandler(this.minFreqTextBox_Enter);
            // 
            // minFreqUnitLabel
            // 
            this.minFreqUnitLabel.Location = new System.Drawing.Point(164, 21);
            this.minFreqUnitLabel.Name = "minFreqUnitLabel";
            this.minFreqUnitLabel.Size = new System.Drawing.Size(50, 15);
            this.minFreqUnitLabel.TabIndex = 2;
            this.minFreqUnitLabel.Text = "[Hz]";
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(8, 47);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(60, 15);
            this.label72.TabIndex = 3;
            this.label72.Text = "max";
            // 
            // maxFreqTextBox
            // 
            this.maxFreqTextBox.Location = new System.Drawing.Point(70, 44);
            this.maxFreqTextBox.Name = "maxFreqTextBox";
            this.maxFreqTextBox.Size = new System.Drawing.Size(90, 20);
            this.maxFreqTextBox.TabIndex = 4;
            this.maxFreqTextBox.Text = "4.000000E+003";
            this.maxFreqTextBox.TextChanged += new System.EventHandler(this.maxFreqTextBox_TextChanged);
            this.maxFreqTextBox.Enter += new System.EventHandler(this.maxFreqTextBox_Enter);
            // 
            // maxFreqUnitLabel
            // 
            this.maxFreqUnitLabel.Location = new System.Drawing.Point(164, 47);
            this.maxFreqUnitLabel.Name = "maxFreqUnitLabel";
            this.maxFreqUnitLabel.Size = new System.Drawing.Size(50, 15);
            this.maxFreqUnitLabel.TabIndex = 5;
            this.maxFreqUnitLabel.Text = "[Hz]";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.label73);
            this.groupBox24.Controls.Add(this.dtTextBox);
            this.groupBox24.Controls.Add(this.dtUnitLabel);
            this.groupBox24.Controls.Add(this.label74);
            this.groupBox24.Controls.Add(this.dtRefLabel);
            this.groupBox24.Controls.Add(this.dtLimit);
            this.groupBox24.Controls.Add(this.label75);
            this.groupBox24.Controls.Add(this.tmaxTextBox);
            this.groupBox24.Controls.Add(this.tmaxUnitLabel);
            this.groupBox24.Controls.Add(this.label76);
            this.groupBox24.Controls.Add(this.txLabel);
            this.groupBox24.Controls.Add(this.label77);
            this.groupBox24.Controls.Add(this.fsLabel);
            this.groupBox24.Location = new System.Drawing.Point(6, 90);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(380, 160);
            this.groupBox24.TabIndex = 1;
            this.groupBox24.Text = "Time step";
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(8, 21);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(60, 15);
            this.label73.TabIndex = 0;
            this.label73.Text = "dt";
            // 
            // dtTextBox
            // 
            this.dtTextBox.Location = new System.Drawing.Point(70, 18);
            this.dtTextBox.Name = "dtTextBox";
            this.dtTextBox.Size = new System.Drawing.Size(90, 20);
            this.dtTextBox.TabIndex = 1;
            this.dtTextBox.Text = "0.000000E+000";
            this.dtTextBox.TextChanged += new System.EventHandler(this.dtTextBox_TextChanged);
            this.dtTextBox.Enter += new System.EventHandler(this.dtTextBox_Enter);
            // 
            // dtUnitLabel
            // 
            this.dtUnitLabel.Location = new System.Drawing.Point(164, 21);
            this.dtUnitLabel.Name = "dtUnitLabel";
            this.dtUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.dtUnitLabel.TabIndex = 2;
            this.dtUnitLabel.Text = "[ms]";
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(8, 47);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(60, 15);
            this.label74.TabIndex = 3;
            this.label74.Text = "dt limit";
            // 
            // dtRefLabel
            // 
            this.dtRefLabel.Location = new System.Drawing.Point(70, 47);
            this.dtRefLabel.Name = "dtRefLabel";
            this.dtRefLabel.Size = new System.Drawing.Size(90, 15);
            this.dtRefLabel.TabIndex = 4;
            this.dtRefLabel.Text = "0.000000E+000";
            // 
            // dtLimit
            // 
            this.dtLimit.Location = new System.Drawing.Point(210, 43);
            this.dtLimit.Name = "dtLimit";
            this.dtLimit.Size = new System.Drawing.Size(100, 23);
            this.dtLimit.TabIndex = 5;
            this.dtLimit.Text = "Use dt limit";
            this.dtLimit.UseVisualStyleBackColor = true;
            this.dtLimit.Click += new System.EventHandler(this.dtLimit_Click);
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(8, 73);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(60, 15);
            this.label75.TabIndex = 6;
            this.label75.Text = "tmax";
            // 
            // tmaxTextBox
            // 
            this.tmaxTextBox.Location = new System.Drawing.Point(70, 70);
            this.tmaxTextBox.Name = "tmaxTextBox";
            this.tmaxTextBox.Size = new System.Drawing.Size(90, 20);
            this.tmaxTextBox.TabIndex = 7;
            this.tmaxTextBox.Text = "0.000000E+000";
            this.tmaxTextBox.TextChanged += new System.EventHandler(this.tmaxTextBox_TextChanged);
            this.tmaxTextBox.Enter += new System.EventHandler(this.tmaxTextBox_Enter);
            // 
            // tmaxUnitLabel
            // 
            this.tmaxUnitLabel.Location = new System.Drawing.Point(164, 73);
            this.tmaxUnitLabel.Name = "tmaxUnitLabel";
            this.tmaxUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.tmaxUnitLabel.TabIndex = 8;
            this.tmaxUnitLabel.Text = "[ms]";
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(8, 99);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(60, 15);
            this.label76.TabIndex = 9;
            this.label76.Text = "Steps";
            // 
            // txLabel
            // 
            this.txLabel.Location = new System.Drawing.Point(70, 99);
            this.txLabel.Name = "txLabel";
            this.txLabel.Size = new System.Drawing.Size(120, 15);
            this.txLabel.TabIndex = 10;
            this.txLabel.Text = "0";
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(8, 123);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(60, 15);
            this.label77.TabIndex = 11;
            this.label77.Text = "fs";
            // 
            // fsLabel
            // 
            this.fsLabel.Location = new System.Drawing.Point(70, 123);
            this.fsLabel.Name = "fsLabel";
            this.fsLabel.Size = new System.Drawing.Size(160, 15);
            this.fsLabel.TabIndex = 12;
            this.fsLabel.Text = "0";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.label78);
            this.groupBox25.Controls.Add(this.cpxMinLabel);
            this.groupBox25.Controls.Add(this.cpxMaxLabel);
            this.groupBox25.Controls.Add(this.label79);
            this.groupBox25.Controls.Add(this.cpyMinLabel);
            this.groupBox25.Controls.Add(this.cpyMaxLabel);
            this.groupBox25.Controls.Add(this.label80);
            this.groupBox25.Controls.Add(this.cpzMinLabel);
            this.groupBox25.Controls.Add(this.cpzMaxLabel);
            this.groupBox25.Location = new System.Drawing.Point(6, 254);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(380, 100);
            this.groupBox25.TabIndex = 2;
            this.groupBox25.Text = "Wave speed  min / max";
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(8, 21);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(20, 15);
            this.label78.TabIndex = 0;
            this.label78.Text = "x";
            // 
            // cpxMinLabel
            // 
            this.cpxMinLabel.Location = new System.Drawing.Point(30, 21);
            this.cpxMinLabel.Name = "cpxMinLabel";
            this.cpxMinLabel.Size = new System.Drawing.Size(120, 15);
            this.cpxMinLabel.TabIndex = 1;
            this.cpxMinLabel.Text = "0.00 [m/s]";
            // 
            // cpxMaxLabel
            // 
            this.cpxMaxLabel.Location = new System.Drawing.Point(160, 21);
            this.cpxMaxLabel.Name = "cpxMaxLabel";
            this.cpxMaxLabel.Size = new System.Drawing.Size(120, 15);
            this.cpxMaxLabel.TabIndex = 2;
            this.cpxMaxLabel.Text = "0.00 [m/s]";
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(8, 45);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(20, 15);
            this.label79.TabIndex = 3;
            this.label79.Text = "y";
            // 
            // cpyMinLabel
            // 
            this.cpyMinLabel.Location = new System.Drawing.Point(30, 45);
            this.cpyMinLabel.Name = "cpyMinLabel";
            this.cpyMinLabel.Size = new System.Drawing.Size(120, 15);
            this.cpyMinLabel.TabIndex = 4;
            this.cpyMinLabel.Text = "0.00 [m/s]";
            // 
            // cpyMaxLabel
            // 
            this.cpyMaxLabel.Location = new System.Drawing.Point(160, 45);
            this.cpyMaxLabel.Name = "cpyMaxLabel";
            this.cpyMaxLabel.Size = new System.Drawing.Size(120, 15);
            this.cpyMaxLabel.TabIndex = 5;
            this.cpyMaxLabel.Text = "0.00 [m/s]";
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(8, 69);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(20, 15);
            this.label80.TabIndex = 6;
            this.label80.Text = "z";
            // 
            // cpzMinLabel
            // 
            this.cpzMinLabel.Location = new System.Drawing.Point(30, 69);
            this.cpzMinLabel.Name = "cpzMinLabel";
            this.cpzMinLabel.Size = new System.Drawing.Size(120, 15);
            this.cpzMinLabel.TabIndex = 7;
            this.cpzMinLabel.Text = "0.00 [m/s]";
            // 
            // cpzMaxLabel
            // 
            this.cpzMaxLabel.Location = new System.Drawing.Point(160, 69);
            this.cpzMaxLabel.Name = "cpzMaxLabel";
            this.cpzMaxLabel.Size = new System.Drawing.Size(120, 15);
            this.cpzMaxLabel.TabIndex = 8;
            this.cpzMaxLabel.Text = "0.00 [m/s]";
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.label81);
            this.groupBox26.Controls.Add(this.dxMaxLabel);
            this.groupBox26.Controls.Add(this.label82);
            this.groupBox26.Controls.Add(this.dxRefLabel);
            this.groupBox26.Controls.Add(this.dxUnitLabel);
            this.groupBox26.Controls.Add(this.label83);
            this.groupBox26.Controls.Add(this.dyMaxLabel);
            this.groupBox26.Controls.Add(this.label84);
            this.groupBox26.Controls.Add(this.dyRefLabel);
            this.groupBox26.Controls.Add(this.dyUnitLabel);
            this.groupBox26.Controls.Add(this.label85);
            this.groupBox26.Controls.Add(this.dzMaxLabel);
            this.groupBox26.Controls.Add(this.label86);
            this.groupBox26.Controls.Add(this.dzRefLabel);
            this.groupBox26.Controls.Add(this.dzUnitLabel);
            this.groupBox26.Controls.Add(this.label87);
            this.groupBox26.Controls.Add(this.ixLabel);
            this.groupBox26.Controls.Add(this.jxLabel);
            this.groupBox26.Controls.Add(this.kxLabel);
            this.groupBox26.Controls.Add(this.label88);
            this.groupBox26.Controls.Add(this.reqMemLabel);
            this.groupBox26.Location = new System.Drawing.Point(392, 6);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(390, 170);
            this.groupBox26.TabIndex = 3;
            this.groupBox26.Text = "Grid step  max / recommended";
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(8, 21);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(24, 15);
            this.label81.TabIndex = 0;
            this.label81.Text = "dx";
            // 
            // dxMaxLabel
            // 
            this.dxMaxLabel.Location = new System.Drawing.Point(34, 21);
            this.dxMaxLabel.Name = "dxMaxLabel";
            this.dxMaxLabel.Size = new System.Drawing.Size(100, 15);
            this.dxMaxLabel.TabIndex = 1;
            this.dxMaxLabel.Text = "0.000000E+000";
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(136, 21);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(10, 15);
            this.label82.TabIndex = 2;
            this.label82.Text = "/";
            // 
            // dxRefLabel
            // 
            this.dxRefLabel.Location = new System.Drawing.Point(148, 21);
            this.dxRefLabel.Name = "dxRefLabel";
            this.dxRefLabel.Size = new System.Drawing.Size(100, 15);
            this.dxRefLabel.TabIndex = 3;
            this.dxRefLabel.Text = "0.000000E+000";
            // 
            // dxUnitLabel
            // 
            this.dxUnitLabel.Location = new System.Drawing.Point(250, 21);
            this.dxUnitLabel.Name = "dxUnitLabel";
            this.dxUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.dxUnitLabel.TabIndex = 4;
            this.dxUnitLabel.Text = "[mm]";
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(8, 45);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(24, 15);
            this.label83.TabIndex = 5;
            this.label83.Text = "dy";
            // 
            // dyMaxLabel
            // 
            this.dyMaxLabel.Location = new System.Drawing.Point(34, 45);
            this.dyMaxLabel.Name = "dyMaxLabel";
            this.dyMaxLabel.Size = new System.Drawing.Size(100, 15);
            this.dyMaxLabel.TabIndex = 6;
            this.dyMaxLabel.Text = "0.000000E+000";
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(136, 45);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(10, 15);
            this.label84.TabIndex = 7;
            this.label84.Text = "/";
            // 
            // dyRefLabel
            // 
            this.dyRefLabel.Location = new System.Drawing.Point(148, 45);
            this.dyRefLabel.Name = "dyRefLabel";
            this.dyRefLabel.Size = new System.Drawing.Size(100, 15);
            this.dyRefLabel.TabIndex = 8;
            this.dyRefLabel.Text = "0.000000E+000";
            // 
            // dyUnitLabel
            // 
            this.dyUnitLabel.Location = new System.Drawing.Point(250, 45);
            this.dyUnitLabel.Name = "dyUnitLabel";
            this.dyUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.dyUnitLabel.TabIndex = 9;
            this.dyUnitLabel.Text = "[mm]";
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(8, 69);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(24, 15);
            this.label85.TabIndex = 10;
            this.label85.Text = "dz";
            // 
            // dzMaxLabel
            // 
            this.dzMaxLabel.Location = new System.Drawing.Point(34, 69);
            this.dzMaxLabel.Name = "dzMaxLabel";
            this.dzMaxLabel.Size = new System.Drawing.Size(100, 15);
            this.dzMaxLabel.TabIndex = 11;
            this.dzMaxLabel.Text = "0.000000E+000";
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(136, 69);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(10, 15);
            this.label86.TabIndex = 12;
            this.label86.Text = "/";
            // 
            // dzRefLabel
            // 
            this.dzRefLabel.Location = new System.Drawing.Point(148, 69);
            this.dzRefLabel.Name = "dzRefLabel";
            this.dzRefLabel.Size = new System.Drawing.Size(100, 15);
            this.dzRefLabel.TabIndex = 13;
            this.dzRefLabel.Text = "0.000000E+000";
            // 
            // dzUnitLabel
            // 
            this.dzUnitLabel.Location = new System.Drawing.Point(250, 69);
            this.dzUnitLabel.Name = "dzUnitLabel";
            this.dzUnitLabel.Size = new System.Drawing.Size(40, 15);
            this.dzUnitLabel.TabIndex = 14;
            this.dzUnitLabel.Text = "[mm]";
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(8, 97);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(70, 15);
            this.label87.TabIndex = 15;
            this.label87.Text = "Cells i j k";
            // 
            // ixLabel
            // 
            this.ixLabel.Location = new System.Drawing.Point(80, 97);
            this.ixLabel.Name = "ixLabel";
            this.ixLabel.Size = new System.Drawing.Size(60, 15);
            this.ixLabel.TabIndex = 16;
            this.ixLabel.Text = "0";
            // 
            // jxLabel
            // 
            this.jxLabel.Location = new System.Drawing.Point(142, 97);
            this.jxLabel.Name = "jxLabel";
            this.jxLabel.Size = new System.Drawing.Size(60, 15);
            this.jxLabel.TabIndex = 17;
            this.jxLabel.Text = "0";
            // 
            // kxLabel
            // 
            this.kxLabel.Location = new System.Drawing.Point(204, 97);
            this.kxLabel.Name = "kxLabel";
            this.kxLabel.Size = new System.Drawing.Size(60, 15);
            this.kxLabel.TabIndex = 18;
            this.kxLabel.Text = "0";
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(8, 123);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(70, 15);
            this.label88.TabIndex = 19;
            this.label88.Text = "Memory";
            // 
            // reqMemLabel
            // 
            this.reqMemLabel.Location = new System.Drawing.Point(80, 123);
            this.reqMemLabel.Name = "reqMemLabel";
            this.reqMemLabel.Size = new System.Drawing.Size(200, 15);
            this.reqMemLabel.TabIndex = 20;
            this.reqMemLabel.Text = "0 [Byte]";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.labelAlert);
            this.groupBox6.Location = new System.Drawing.Point(392, 180);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(390, 80);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.Text = "Alert";
            // 
            // labelAlert
            // 
            this.labelAlert.AutoSize = false;
            this.labelAlert.Location = new System.Drawing.Point(8, 19);
            this.labelAlert.Name = "labelAlert";
            this.labelAlert.Size = new System.Drawing.Size(374, 56);
            this.labelAlert.TabIndex = 0;
            this.labelAlert.Text = "Nothing";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox27);
            this.tabPage8.Controls.Add(this.groupBox28);
            this.tabPage8.Controls.Add(this.groupBox29);
            this.tabPage8.Controls.Add(this.groupBox30);
            this.tabPage8.Controls.Add(this.groupBox31);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(792, 523);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "GA fitting";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.wallbackedRadioButton);
            this.groupBox27.Controls.Add(this.transmissionRadioButton);
            this.groupBox27.Location = new System.Drawing.Point(6, 6);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(250, 70);
            this.groupBox27.TabIndex = 0;
            this.groupBox27.Text = "Mode";
            // 
            // wallbackedRadioButton
            // 
            this.wallbackedRadioButton.Location = new System.Drawing.Point(8, 18);
            this.wallbackedRadioButton.Name = "wallbackedRadioButton";
            this.wallbackedRadioButton.Size = new System.Drawing.Size(200, 18);
            this.wallbackedRadioButton.TabIndex = 0;
            this.wallbackedRadioButton.Text = "Wall-backed";
            this.wallbackedRadioButton.UseVisualStyleBackColor = true;
            this.wallbackedRadioButton.CheckedChanged += new System.EventHandler(this.wallbackedRadioButton_CheckedChanged);
            // 
            // transmissionRadioButton
            // 
            this.transmissionRadioButton.Checked = true;
            this.transmissionRadioButton.Location = new System.Drawing.Point(8, 42);
            this.transmissionRadioButton.Name = "transmissionRadioButton";
            this.transmissionRadioButton.Size = new System.Drawing.Size(200, 18);
            this.transmissionRadioButton.TabIndex = 1;
            this.transmissionRadioButton.Text = "Transmission";
            this.transmissionRadioButton.UseVisualStyleBackColor = true;
            this.transmissionRadioButton.CheckedChanged += new System.EventHandler(this.transmissionRadioButton_CheckedChanged);
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.GALinearRadioButton);
            this.groupBox28.Controls.Add(this.GAdBRadioButton);
            this.groupBox28.Controls.Add(this.GACombiRadioButton);
            this.groupBox28.Location = new System.Drawing.Point(6, 80);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(250, 94);
            this.groupBox28.TabIndex = 1;
            this.groupBox28.Text = "Error scale";
            // 
            // GALinearRadioButton
            // 
            this.GALinearRadioButton.Checked = true;
            this.GALinearRadioButton.Location = new System.Drawing.Point(8, 18);
            this.GALinearRadioButton.Name = "GALinearRadioButton";
            this.GALinearRadioButton.Size = new System.Drawing.Size(200, 18);
            this.GALinearRadioButton.TabIndex = 0;
            this.GALinearRadioButton.Text = "Linear";
            this.GALinearRadioButton.UseVisualStyleBackColor = true;
            this.GALinearRadioButton.CheckedChanged += new System.EventHandler(this.GALinearRadioButton_CheckedChanged);
            // 
            // GAdBRadioButton
            // 
            this.GAdBRadioButton.Location = new System.Drawing.Point(8, 42);
            this.GAdBRadioButton.Name = "GAdBRadioButton";
            this.GAdBRadioButton.Size = new System.Drawing.Size(200, 18);
            this.GAdBRadioButton.TabIndex = 1;
            this.GAdBRadioButton.Text = "dB";
            this.GAdBRadioButton.UseVisualStyleBackColor = true;
            this.GAdBRadioButton.CheckedChanged += new System.EventHandler(this.GAdBRadioButton_CheckedChanged);
            // 
            // GACombiRadioButton
            // 
            this.GACombiRadioButton.Location = new System.Drawing.Point(8, 66);
            this.GACombiRadioButton.Name = "GACombiRadioButton";
            this.GACombiRadioButton.Size = new System.Drawing.Size(200, 18);
            this.GACombiRadioButton.TabIndex = 2;
            this.GACombiRadioButton.Text = "Combined";
            this.GACombiRadioButton.UseVisualStyleBackColor = true;
            this.GACombiRadioButton.CheckedChanged += new System.EventHandler(this.GACombiRadioButton_CheckedChanged);
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.label89);
            this.groupBox29.Controls.Add(this.m1GATextBox);
            this.groupBox29.Controls.Add(this.label90);
            this.groupBox29.Controls.Add(this.c1GATextBox);
            this.groupBox29.Controls.Add(this.label91);
            this.groupBox29.Controls.Add(this.k1GATextBox);
            this.groupBox29.Controls.Add(this.label92);
            this.groupBox29.Controls.Add(this.m2GATextBox);
            this.groupBox29.Controls.Add(this.label93);
            this.groupBox29.Controls.Add(this.c2GATextBox);
            this.groupBox29.Controls.Add(this.label94);
            this.groupBox29.Controls.Add(this.k2GATextBox);
            this.groupBox29.Controls.Add(this.label95);
            this.groupBox29.Controls.Add(this.m3GATextBox);
            this.groupBox29.Location = new System.Drawing.Point(6, 178);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(250, 200);
            this.groupBox29.TabIndex = 2;
            this.groupBox29.Text = "MSD parameters";
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(8, 21);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(30, 15);
            this.label89.TabIndex = 0;
            this.label89.Text = "m1";
            // 
            // m1GATextBox
            // 
            this.m1GATextBox.Location = new System.Drawing.Point(40, 18);
            this.m1GATextBox.Name = "m1GATextBox";
            this.m1GATextBox.Size = new System.Drawing.Size(110, 20);
            this.m1GATextBox.TabIndex = 1;
            this.m1GATextBox.Text = "0.000000E+000";
            this.m1GATextBox.TextChanged += new System.EventHandler(this.m1GATextBox_TextChanged);
            this.m1GATextBox.Enter += new System.EventHandler(this.m1GATextBox_Enter);
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(8, 45);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(30, 15);
            this.label90.TabIndex = 2;
            this.label90.Text = "c1";
            // 
            // c1GATextBox
            // 
            this.c1GATextBox.Location = new System.Drawing.Point(40, 42);
            this.c1GATextBox.Name = "c1GATextBox";
            this.c1GATextBox.Size = new System.Drawing.Size(110, 20);
            this.c1GATextBox.TabIndex = 3;
            this.c1GATextBox.Text = "0.000000E+000";
            this.c1GATextBox.TextChanged += new System.EventHandler(this.c1GATextBox_TextChanged);
            this.c1GATextBox.Enter += new System.EventHandler(this.c1GATextBox_Enter);
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(8, 69);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(30, 15);
            this.label91.TabIndex = 4;
            this.label91.Text = "k1";
            // 
            // k1GATextBox
            // 
            this.k1GATextBox.Location = new System.Drawing.Point(40, 66);
            this.k1GATextBox.Name = "k1GATextBox";
            this.k1GATextBox.Size = new System.Drawing.Size(110, 20);
            this.k1GATextBox.TabIndex = 5;
            this.k1GATextBox.Text = "0.000000E+000";
            this.k1GATextBox.TextChanged += new System.EventHandler(this.k1GATextBox_TextChanged);
            this.k1GATextBox.Enter += new System.EventHandler(this.k1GATextBox_Enter);
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(8, 93);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(30, 15);
            this.label92.TabIndex = 6;
            this.label92.Text = "m2";
            // 
            // m2GATextBox
            // 
            this.m2GATextBox.Location = new System.Drawing.Point(40, 90);
            this.m2GATextBox.Name = "m2GATextBox";
            this.m2GATextBox.Size = new System.Drawing.Size(110, 20);
            this.m2GATextBox.TabIndex = 7;
            this.m2GATextBox.Text = "0.000000E+000";
            this.m2GATextBox.Enter += new System.EventHandler(this.m2GATextBox_Enter);
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(8, 117);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(30, 15);
            this.label93.TabIndex = 8;
            this.label93.Text = "c2";
            // 
            // c2GATextBox
            // 
            this.c2GATextBox.Location = new System.Drawing.Point(40, 114);
            this.c2GATextBox.Name = "c2GATextBox";
            this.c2GATextBox.Size = new System.Drawing.Size(110, 20);
            this.c2GATextBox.TabIndex = 9;
            this.c2GATextBox.Text = "0.000000E+000";
            this.c2GATextBox.Enter += new System.EventHandler(this.c2GATextBox_Enter);
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(8, 141);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(30, 15);
            this.label94.TabIndex = 10;
            this.label94.Text = "k2";
            // 
            // k2GATextBox
            // 
            this.k2GATextBox.Location = new System.Drawing.Point(40, 138);
            this.k2GATextBox.Name = "k2GATextBox";
            this.k2GATextBox.Size = new System.Drawing.Size(110, 20);
            this.k2GATextBox.TabIndex = 11;
            this.k2GATextBox.Text = "0.000000E+000";
            this.k2GATextBox.Enter += new System.EventHandler(this.k2GATextBox_Enter);
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(8, 165);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(30, 15);
            this.label95.TabIndex = 12;
            this.label95.Text = "m3";
            // 
            // m3GATextBox
            // 
            this.m3GATextBox.Location = new System.Drawing.Point(40, 162);
            this.m3GATextBox.Name = "m3GATextBox";
            this.m3GATextBox.Size = new System.Drawing.Size(110, 20);
            this.m3GATextBox.TabIndex = 13;
            this.m3GATextBox.Text = "0.000000E+000";
            this.m3GATextBox.Enter += new System.EventHandler(this.m3GATextBox_Enter);
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.GAReadButton);
            this.groupBox30.Controls.Add(this.GACheckButton);
            this.groupBox30.Controls.Add(this.GAConfigButton);
            this.groupBox30.Controls.Add(this.GASearchButton);
            this.groupBox30.Controls.Add(this.GAImportButton);
            this.groupBox30.Controls.Add(this.GAExportButton);
            this.groupBox30.Controls.Add(this.label96);
            this.groupBox30.Controls.Add(this.avErrorLabel);
            this.groupBox30.Location = new System.Drawing.Point(6, 382);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(250, 124);
            this.groupBox30.TabIndex = 3;
            this.groupBox30.Text = "Fitting";
            // 
            // GAReadButton
            // 
            this.GAReadButton.Location = new System.Drawing.Point(8, 18);
            this.GAReadButton.Name = "GAReadButton";
            this.GAReadButton.Size = new System.Drawing.Size(114, 23);
            this.GAReadButton.TabIndex = 0;
            this.GAReadButton.Text = "Read target...";
            this.GAReadButton.UseVisualStyleBackColor = true;
            this.GAReadButton.Click += new System.EventHandler(this.GAReadButton_Click);
            // 
            // GACheckButton
            // 
            this.GACheckButton.Location = new System.Drawing.Point(128, 18);
            this.GACheckButton.Name = "GACheckButton";
            this.GACheckButton.Size = new System.Drawing.Size(114, 23);
            this.GACheckButton.TabIndex = 1;
            this.GACheckButton.Text = "Check";
            this.GACheckButton.UseVisualStyleBackColor = true;
            this.GACheckButton.Click += new System.EventHandler(this.GACheckButton_Click);
            // 
            // GAConfigButton
            // 
            this.GAConfigButton.Location = new System.Drawing.Point(8, 44);
            this.GAConfigButton.Name = "GAConfigButton";
            this.GAConfigButton.Size = new System.Drawing.Size(114, 23);
            this.GAConfigButton.TabIndex = 2;
            this.GAConfigButton.Text = "Config...";
            this.GAConfigButton.UseVisualStyleBackColor = true;
            this.GAConfigButton.Click += new System.EventHandler(this.GAConfigButton_Click);
            // 
            // GASearchButton
            // 
            this.GASearchButton.Location = new System.Drawing.Point(128, 44);
            this.GASearchButton.Name = "GASearchButton";
            this.GASearchButton.Size = new System.Drawing.Size(114, 23);
            this.GASearchButton.TabIndex = 3;
            this.GASearchButton.Text = "Search";
            this.GASearchButton.UseVisualStyleBackColor = true;
            this.GASearchButton.Click += new System.EventHandler(this.GASearchButton_Click);
            // 
            // GAImportButton
            // 
            this.GAImportButton.Location = new System.Drawing.Point(8, 70);
            this.GAImportButton.Name = "GAImportButton";
            this.GAImportButton.Size = new System.Drawing.Size(114, 23);
            this.GAImportButton.TabIndex = 4;
            this.GAImportButton.Text = "From surface";
            this.GAImportButton.UseVisualStyleBackColor = true;
            this.GAImportButton.Click += new System.EventHandler(this.GAImportButton_Click);
            // 
            // GAExportButton
            // 
            this.GAExportButton.Location = new System.Drawing.Point(128, 70);
            this.GAExportButton.Name = "GAExportButton";
            this.GAExportButton.Size = new System.Drawing.Size(114, 23);
            this.GAExportButton.TabIndex = 5;
            this.GAExportButton.Text = "To surface";
            this.GAExportButton.UseVisualStyleBackColor = true;
            this.GAExportButton.Click += new System.EventHandler(this.GAExportButton_Click);
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(8, 101);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(80, 15);
            this.label96.TabIndex = 6;
            this.label96.Text = "Mean error";
            // 
            // avErrorLabel
            // 
            this.avErrorLabel.Location = new System.Drawing.Point(90, 101);
            this.avErrorLabel.Name = "avErrorLabel";
            this.avErrorLabel.Size = new System.Drawing.Size(150, 15);
            this.avErrorLabel.TabIndex = 7;
            this.avErrorLabel.Text = "0.000000E+000";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.targetLabel);
            this.groupBox31.Controls.Add(this.approxLabel);
            this.groupBox31.Controls.Add(this.mdsUnitLabel);
            this.groupBox31.Controls.Add(this.label97);
            this.groupBox31.Controls.Add(this.pictureBox4);
            this.groupBox31.Controls.Add(this.absValueMaxLabel);
            this.groupBox31.Controls.Add(this.absMinLabel);
            this.groupBox31.Controls.Add(this.absMaxLabel);
            this.groupBox31.Controls.Add(this.abs2Label1);
            this.groupBox31.Controls.Add(this.pictureBox8);
            this.groupBox31.Controls.Add(this.abs2ValueMaxLabel);
            this.groupBox31.Controls.Add(this.abs2ValueMinLabel);
            this.groupBox31.Controls.Add(this.abs2MinLabel);
            this.groupBox31.Controls.Add(this.abs2MaxLabel);
            this.groupBox31.Controls.Add(this.trnLabel1);
            this.groupBox31.Controls.Add(this.pictureBox5);
            this.groupBox31.Controls.Add(this.trnValueMaxLabel);
            this.groupBox31.Controls.Add(this.trnValueMinLabel);
            this.groupBox31.Controls.Add(this.trnMinLabel);
            this.groupBox31.Controls.Add(this.trnMaxLabel);
            this.groupBox31.Location = new System.Drawing.Point(262, 6);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(520, 500);
            this.groupBox31.TabIndex = 4;
            this.groupBox31.Text = "Absorption / transmission";
            // 
            // targetLabel
            // 
            this.targetLabel.ForeColor = System.Drawing.Color.Red;
            this.targetLabel.Location = new System.Drawing.Point(8, 17);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(60, 15);
            this.targetLabel.TabIndex = 0;
            this.targetLabel.Text = "Target";
            // 
            // approxLabel
            // 
            this.approxLabel.ForeColor = System.Drawing.Color.Blue;
            this.approxLabel.Location = new System.Drawing.Point(70, 17);
            this.approxLabel.Name = "approxLabel";
            this.approxLabel.Size = new System.Drawing.Size(80, 15);
            this.approxLabel.TabIndex = 1;
            this.approxLabel.Text = "Approx.";
            // 
            // mdsUnitLabel
            // 
            this.mdsUnitLabel.Location = new System.Drawing.Point(440, 17);
            this.mdsUnitLabel.Name = "mdsUnitLabel";
            this.mdsUnitLabel.Size = new System.Drawing.Size(60, 15);
            this.mdsUnitLabel.TabIndex = 2;
            this.mdsUnitLabel.Text = "[Hz]";
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(48, 32);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(200, 15);
            this.label97.TabIndex = 3;
            this.label97.Text = "Absorption";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(48, 50);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(464, 110);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            // 
            // absValueMaxLabel
            // 
            this.absValueMaxLabel.Location = new System.Drawing.Point(4, 50);
            this.absValueMaxLabel.Name = "absValueMaxLabel";
            this.absValueMaxLabel.Size = new System.Drawing.Size(40, 15);
            this.absValueMaxLabel.TabIndex = 5;
            this.absValueMaxLabel.Text = "1";
            this.absValueMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // absMinLabel
            // 
            this.absMinLabel.Location = new System.Drawing.Point(48, 163);
            this.absMinLabel.Name = "absMinLabel";
            this.absMinLabel.Size = new System.Drawing.Size(80, 15);
            this.absMinLabel.TabIndex = 6;
            this.absMinLabel.Text = "0";
            // 
            // absMaxLabel
            // 
            this.absMaxLabel.Location = new System.Drawing.Point(432, 163);
            this.absMaxLabel.Name = "absMaxLabel";
            this.absMaxLabel.Size = new System.Drawing.Size(80, 15);
            this.absMaxLabel.TabIndex = 7;
            this.absMaxLabel.Text = "0";
            this.absMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // abs2Label1
            // 
            this.abs2Label1.Location = new System.Drawing.Point(48, 187);
            this.abs2Label1.Name = "abs2Label1";
            this.abs2Label1.Size = new System.Drawing.Size(200, 15);
            this.abs2Label1.TabIndex = 8;
            this.abs2Label1.Text = "Absorption (back)";
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.White;
            this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox8.Location = new System.Drawing.Point(48, 202);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(464, 110);
            this.pictureBox8.TabIndex = 9;
            this.pictureBox8.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox8_Paint);
            // 
            // abs2ValueMaxLabel
            // 
            this.abs2ValueMaxLabel.Location = new System.Drawing.Point(4, 202);
            this.abs2ValueMaxLabel.Name = "abs2ValueMaxLabel";
            this.abs2ValueMaxLabel.Size = new System.Drawing.Size(40, 15);
            this.abs2ValueMaxLabel.TabIndex = 10;
            this.abs2ValueMaxLabel.Text = "1";
            this.abs2ValueMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // abs2ValueMinLabel
            // 
            this.abs2ValueMinLabel.Location = new System.Drawing.Point(4, 299);
            this.abs2ValueMinLabel.Name = "abs2ValueMinLabel";
            this.abs2ValueMinLabel.Size = new System.Drawing.Size(40, 15);
            this.abs2ValueMinLabel.TabIndex = 11;
            this.abs2ValueMinLabel.Text = "0";
            this.abs2ValueMinLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // abs2MinLabel
            // 
            this.abs2MinLabel.Location = new System.Drawing.Point(48, 315);
            this.abs2MinLabel.Name = "abs2MinLabel";
            this.abs2MinLabel.Size = new System.Drawing.Size(80, 15);
            this.abs2MinLabel.TabIndex = 12;
            this.abs2MinLabel.Text = "0";
            // 
            // abs2MaxLabel
            // 
            this.abs2MaxLabel.Location = new System.Drawing.Point(432, 315);
            this.abs2MaxLabel.Name = "abs2MaxLabel";
            this.abs2MaxLabel.Size = new System.Drawing.Size(80, 15);
            this.abs2MaxLabel.TabIndex = 13;
            this.abs2MaxLabel.Text = "0";
            this.abs2MaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trnLabel1
            // 
            this.trnLabel1.Location = new System.Drawing.Point(48, 339);
            this.trnLabel1.Name = "trnLabel1";
            this.trnLabel1.Size = new System.Drawing.Size(200, 15);
            this.trnLabel1.TabIndex = 14;
            this.trnLabel1.Text = "Transmission";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.White;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(48, 354);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(464, 110);
            this.pictureBox5.TabIndex = 15;
            this.pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox5_Paint);
            // 
            // trnValueMaxLabel
            // 
            this.trnValueMaxLabel.Location = new System.Drawing.Point(4, 354);
            this.trnValueMaxLabel.Name = "trnValueMaxLabel";
            this.trnValueMaxLabel.Size = new System.Drawing.Size(40, 15);
            this.trnValueMaxLabel.TabIndex = 16;
            this.trnValueMaxLabel.Text = "1";
            this.trnValueMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trnValueMinLabel
            // 
            this.trnValueMinLabel.Location = new System.Drawing.Point(4, 451);
            this.trnValueMinLabel.Name = "trnValueMinLabel";
            this.trnValueMinLabel.Size = new System.Drawing.Size(40, 15);
            this.trnValueMinLabel.TabIndex = 17;
            this.trnValueMinLabel.Text = "0";
            this.trnValueMinLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trnMinLabel
            // 
            this.trnMinLabel.Location = new System.Drawing.Point(48, 467);
            this.trnMinLabel.Name = "trnMinLabel";
            this.trnMinLabel.Size = new System.Drawing.Size(80, 15);
            this.trnMinLabel.TabIndex = 18;
            this.trnMinLabel.Text = "0";
            // 
            // trnMaxLabel
            // 
            this.trnMaxLabel.Location = new System.Drawing.Point(432, 467);
            this.trnMaxLabel.Name = "trnMaxLabel";
            this.trnMaxLabel.Size = new System.Drawing.Size(80, 15);
            this.trnMaxLabel.TabIndex = 19;
            this.trnMaxLabel.Text = "0";
            this.trnMaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox32);
            this.tabPage9.Controls.Add(this.groupBox33);
            this.tabPage9.Controls.Add(this.groupBox34);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(792, 523);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Units";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.lengthMicromRadioButton);
            this.groupBox32.Controls.Add(this.lengthMmRadioButton);
            this.groupBox32.Controls.Add(this.lengthMRadioButton);
            this.groupBox32.Location = new System.Drawing.Point(6, 6);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(150, 100);
            this.groupBox32.TabIndex = 0;
            this.groupBox32.Text = "Length";
            // 
            // lengthMicromRadioButton
            // 
            this.lengthMicromRadioButton.Location = new System.Drawing.Point(8, 18);
            this.lengthMicromRadioButton.Name = "lengthMicromRadioButton";
            this.lengthMicromRadioButton.Size = new System.Drawing.Size(130, 18);
            this.lengthMicromRadioButton.TabIndex = 0;
            this.lengthMicromRadioButton.Text = "um";
            this.lengthMicromRadioButton.UseVisualStyleBackColor = true;
            this.lengthMicromRadioButton.CheckedChanged += new System.EventHandler(this.lengthMicromRadioButton_CheckedChanged);
            // 
            // lengthMmRadioButton
            // 
            this.lengthMmRadioButton.Checked = true;
            this.lengthMmRadioButton.Location = new System.Drawing.Point(8, 42);
            this.lengthMmRadioButton.Name = "lengthMmRadioButton";
            this.lengthMmRadioButton.Size = new System.Drawing.Size(130, 18);
            this.lengthMmRadioButton.TabIndex = 1;
            this.lengthMmRadioButton.Text = "mm";
            this.lengthMmRadioButton.UseVisualStyleBackColor = true;
            this.lengthMmRadioButton.CheckedChanged += new System.EventHandler(this.LengthMmRadioButton_CheckedChanged);
            // 
            // lengthMRadioButton
            // 
            this.lengthMRadioButton.Location = new System.Drawing.Point(8, 66);
            this.lengthMRadioButton.Name = "lengthMRadioButton";
            this.lengthMRadioButton.Size = new System.Drawing.Size(130, 18);
            this.lengthMRadioButton.TabIndex = 2;
            this.lengthMRadioButton.Text = "m";
            this.lengthMRadioButton.UseVisualStyleBackColor = true;
            this.lengthMRadioButton.CheckedChanged += new System.EventHandler(this.lengthMRadioButton_CheckedChanged);
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.timeMicrosRadioButton);
            this.groupBox33.Controls.Add(this.timeMsRadioButton);
            this.groupBox33.Controls.Add(this.timeSRadioButton);
            this.groupBox33.Location = new System.Drawing.Point(162, 6);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(150, 100);
            this.groupBox33.TabIndex = 1;
            this.groupBox33.Text = "Time";
            // 
            // timeMicrosRadioButton
            // 
            this.timeMicrosRadioButton.Location = new System.Drawing.Point(8, 18);
            this.timeMicrosRadioButton.Name = "timeMicrosRadioButton";
            this.timeMicrosRadioButton.Size = new System.Drawing.Size(130, 18);
            this.timeMicrosRadioButton.TabIndex = 0;
            this.timeMicrosRadioButton.Text = "us";
            this.timeMicrosRadioButton.UseVisualStyleBackColor = true;
            this.timeMicrosRadioButton.CheckedChanged += new System.EventHandler(this.timeMicrosRadioButton_CheckedChanged);
            // 
            // timeMsRadioButton
            // 
            this.timeMsRadioButton.Checked = true;
            this.timeMsRadioButton.Location = new System.Drawing.Point(8, 42);
            this.timeMsRadioButton.Name = "timeMsRadioButton";
            this.timeMsRadioButton.Size = new System.Drawing.Size(130, 18);
            this.timeMsRadioButton.TabIndex = 1;
            this.timeMsRadioButton.Text = "ms";
            this.timeMsRadioButton.UseVisualStyleBackColor = true;
            this.timeMsRadioButton.CheckedChanged += new System.EventHandler(this.timeMsRadioButton_CheckedChanged);
            // 
            // timeSRadioButton
            // 
            this.timeSRadioButton.Location = new System.Drawing.Point(8, 66);
            this.timeSRadioButton.Name = "timeSRadioButton";
            this.timeSRadioButton.Size = new System.Drawing.Size(130, 18);
            this.timeSRadioButton.TabIndex = 2;
            this.timeSRadioButton.Text = "s";
            this.timeSRadioButton.UseVisualStyleBackColor = true;
            this.timeSRadioButton.CheckedChanged += new System.EventHandler(this.timeSRadioButton_CheckedChanged);
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.freqHzRadioButton);
            this.groupBox34.Controls.Add(this.freqKHzRadioButton);
            this.groupBox34.Controls.Add(this.freqMHzRadioButton);
            this.groupBox34.Location = new System.Drawing.Point(318, 6);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(150, 100);
            this.groupBox34.TabIndex = 2;
            this.groupBox34.Text = "Frequency";
            // 
            // freqHzRadioButton
            // 
            this.freqHzRadioButton.Checked = true;
            this.freqHzRadioButton.Location = new System.Drawing.Point(8, 18);
            this.freqHzRadioButton.Name = "freqHzRadioButton";
            this.freqHzRadioButton.Size = new System.Drawing.Size(130, 18);
            this.freqHzRadioButton.TabIndex = 0;
            this.freqHzRadioButton.Text = "Hz";
            this.freqHzRadioButton.UseVisualStyleBackColor = true;
            this.freqHzRadioButton.CheckedChanged += new System.EventHandler(this.freqHzRadioButton_CheckedChanged);
            // 
            // freqKHzRadioButton
            // 
            this.freqKHzRadioButton.Location = new System.Drawing.Point(8, 42);
            this.freqKHzRadioButton.Name = "freqKHzRadioButton";
            this.freqKHzRadioButton.Size = new System.Drawing.Size(130, 18);
            this.freqKHzRadioButton.TabIndex = 1;
            this.freqKHzRadioButton.Text = "kHz";
            this.freqKHzRadioButton.UseVisualStyleBackColor = true;
            this.freqKHzRadioButton.CheckedChanged += new System.EventHandler(this.freqKHzRadioButton_CheckedChanged);
            // 
            // freqMHzRadioButton
            // 
            this.freqMHzRadioButton.Location = new System.Drawing.Point(8, 66);
            this.freqMHzRadioButton.Name = "freqMHzRadioButton";
            this.freqMHzRadioButton.Size = new System.Drawing.Size(130, 18);
            this.freqMHzRadioButton.TabIndex = 2;
            this.freqMHzRadioButton.Text = "MHz";
            this.freqMHzRadioButton.UseVisualStyleBackColor = true;
            this.freqMHzRadioButton.CheckedChanged += new System.EventHandler(this.freqMHzRadioButton_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Shape files (*.dxf;*.stl;*.fdo)|*.dxf;*.DXF;*.stl;*.STL;*.fdo;*.FDO|DXF files (*.dxf)|*.dxf;*.DXF|STL files (*.stl)|*.stl;*.STL|FDO files (*.fdo)|*.fdo;*.FDO|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Import shape file (.dxf, .stl, .fdo)";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "Interface files (*.fdi)|*.fdi|All files (*.*)|*.*";
            this.openFileDialog2.Title = "Open interface file (.fdi)";
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            this.openFileDialog3.Title = "Open source waveform (.csv)";
            // 
            // openFileDialog4
            // 
            this.openFileDialog4.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            this.openFileDialog4.Title = "Open target characteristics (.csv)";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "fdi";
            this.saveFileDialog1.Filter = "Interface files (*.fdi)|*.fdi|All files (*.*)|*.*";
            this.saveFileDialog1.Title = "Save interface file (.fdi)";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "fdc";
            this.saveFileDialog2.Filter = "Calculation files (*.fdc)|*.fdc";
            this.saveFileDialog2.Title = "Export calculation file (.fdc)";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 620);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "FDTD INTERFACE";
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.paraviewGroupBox.ResumeLayout(false);
            this.paraviewGroupBox.PerformLayout();
            this.matlabSurfGroupBox.ResumeLayout(false);
            this.matlabSurfGroupBox.PerformLayout();
            this.matlabPointGroupBox.ResumeLayout(false);
            this.matlabPointGroupBox.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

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
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenu;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentMenu;
        private System.Windows.Forms.ToolStripMenuItem saveMenu;
        private System.Windows.Forms.ToolStripMenuItem importMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitMenu;
        private System.Windows.Forms.ToolStripMenuItem normMenu;
        private System.Windows.Forms.ToolStripMenuItem dispMenu;
        private System.Windows.Forms.ToolStripMenuItem calcMenu;
        private System.Windows.Forms.ToolStripMenuItem calcExitMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpEnSubMenu;
        private System.Windows.Forms.ToolStripMenuItem helpJpSubMenu;
        private System.Windows.Forms.ToolStripMenuItem verinfoMenu;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton saveCurrentButton;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.ToolStripButton importButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton normButton;
        private System.Windows.Forms.ToolStripButton dispToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton calcToolButton;
        private System.Windows.Forms.ToolStripButton calcExitToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton helpEnToolButton;
        private System.Windows.Forms.ToolStripButton helpJpToolButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel progressPercent;
        private System.Windows.Forms.ToolStripStatusLabel toolStripAlert;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem makeGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSurfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeMaterialNameToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.OpenFileDialog openFileDialog3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label minXLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label pmlMinXLabel;
        private System.Windows.Forms.Label minXUnitLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label maxXLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label pmlMaxXLabel;
        private System.Windows.Forms.Label maxXUnitLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label minYLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label pmlMinYLabel;
        private System.Windows.Forms.Label minYUnitLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label maxYLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label pmlMaxYLabel;
        private System.Windows.Forms.Label maxYUnitLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label minZLabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label pmlMinZLabel;
        private System.Windows.Forms.Label minZUnitLabel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label maxZLabel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label pmlMaxZLabel;
        private System.Windows.Forms.Label maxZUnitLabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox timeskipTextBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button eUpdateButton;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button gUpdateButton;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button pUpdateButton;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label pzyLabel;
        private System.Windows.Forms.Label pxzLabel;
        private System.Windows.Forms.Label pyxLabel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lossfactorFreqUnitLabel;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label dbmFreqUnitLabel;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lfMinLabel;
        private System.Windows.Forms.Label lfUnitLabel;
        private System.Windows.Forms.Label lfMaxLabel;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label mppDUnitLabel;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label mppPUnitLabel;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label mppTUnitLabel;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton xGridRadioButton;
        private System.Windows.Forms.RadioButton yGridRadioButton;
        private System.Windows.Forms.RadioButton zGridRadioButton;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox iniPointTextBox;
        private System.Windows.Forms.Label iniPointUnitLabel;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox endPointTextBox;
        private System.Windows.Forms.Label endPointUnitLabel;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox deltaTextBox;
        private System.Windows.Forms.Label deltaUnitLabel;
        private System.Windows.Forms.Button gridAddButton;
        private System.Windows.Forms.Button gridDelButton;
        private System.Windows.Forms.Button gridAllDelButton;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox xGridComboBox;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.ComboBox yGridComboBox;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ComboBox zGridComboBox;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.CheckBox calc2dCheckBox;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.RadioButton surfYZ2dRadioButton;
        private System.Windows.Forms.RadioButton surfXZ2dRadioButton;
        private System.Windows.Forms.RadioButton surfXY2dRadioButton;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox Surf2dTextBox;
        private System.Windows.Forms.Label Surf2dUnitLabel;
        private System.Windows.Forms.GroupBox matlabPointGroupBox;
        private System.Windows.Forms.RadioButton s0RadioButton;
        private System.Windows.Forms.RadioButton s1RadioButton;
        private System.Windows.Forms.RadioButton s2RadioButton;
        private System.Windows.Forms.RadioButton s3RadioButton;
        private System.Windows.Forms.RadioButton s4RadioButton;
        private System.Windows.Forms.RadioButton s5RadioButton;
        private System.Windows.Forms.RadioButton s6RadioButton;
        private System.Windows.Forms.RadioButton s7RadioButton;
        private System.Windows.Forms.RadioButton s8RadioButton;
        private System.Windows.Forms.RadioButton s9RadioButton;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox receiveXTextBox;
        private System.Windows.Forms.Label receiveXUnitLabel;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox receiveYTextBox;
        private System.Windows.Forms.Label receiveYUnitLabel;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox receiveZTextBox;
        private System.Windows.Forms.Label receiveZUnitLabel;
        private System.Windows.Forms.Button receiveAddButton;
        private System.Windows.Forms.Button receiveDelButton;
        private System.Windows.Forms.Button receiveAllDelButton;
        private System.Windows.Forms.ComboBox receiveComboBox;
        private System.Windows.Forms.Button surfMultiRptButton;
        private System.Windows.Forms.Button circMultiRptButton;
        private System.Windows.Forms.Button fibonacciMultiRptButton;
        private System.Windows.Forms.GroupBox matlabSurfGroupBox;
        private System.Windows.Forms.RadioButton surfYZRadioButton;
        private System.Windows.Forms.RadioButton surfXZRadioButton;
        private System.Windows.Forms.RadioButton surfXYRadioButton;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox SurfTextBox;
        private System.Windows.Forms.Label SurfUnitLabel;
        private System.Windows.Forms.Button surfAddButton;
        private System.Windows.Forms.Button surfDelButton;
        private System.Windows.Forms.Button surfAllDelButton;
        private System.Windows.Forms.ComboBox surfComboBox;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox dframeTextBox;
        private System.Windows.Forms.GroupBox paraviewGroupBox;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox dpframeTextBox;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox ratioTextBox;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.RadioButton matlabparaviewRadioButton;
        private System.Windows.Forms.RadioButton matlabRadioButton;
        private System.Windows.Forms.RadioButton paraviewRadioButton;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.CheckBox checkRptCheckBox;
        private System.Windows.Forms.CheckBox checkFileCheckBox;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox sourceXTextBox;
        private System.Windows.Forms.Label sourceXUnitLabel;
        private System.Windows.Forms.Label idrLabel;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox sourceYTextBox;
        private System.Windows.Forms.Label sourceYUnitLabel;
        private System.Windows.Forms.Label jdrLabel;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox sourceZTextBox;
        private System.Windows.Forms.Label sourceZUnitLabel;
        private System.Windows.Forms.Label kdrLabel;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.RadioButton ssRadioButton;
        private System.Windows.Forms.RadioButton xpRadioButton;
        private System.Windows.Forms.RadioButton xmRadioButton;
        private System.Windows.Forms.RadioButton ypRadioButton;
        private System.Windows.Forms.RadioButton ymRadioButton;
        private System.Windows.Forms.RadioButton zpRadioButton;
        private System.Windows.Forms.RadioButton zmRadioButton;
        private System.Windows.Forms.CheckBox distexCheckBox;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Button gaussianButton;
        private System.Windows.Forms.Button iplsButton;
        private System.Windows.Forms.Button sineButton;
        private System.Windows.Forms.Button sourceOpenButton;
        private System.Windows.Forms.Label mulLabel;
        private System.Windows.Forms.TextBox sourceMulTextBox;
        private System.Windows.Forms.Label mulUnitLabel;
        private System.Windows.Forms.Label atLabel;
        private System.Windows.Forms.TextBox sourceAtTextBox;
        private System.Windows.Forms.Label atUnitLabel;
        private System.Windows.Forms.Label t0Label;
        private System.Windows.Forms.TextBox sourceT0TextBox;
        private System.Windows.Forms.Label t0UnitLabel;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Label X0Label;
        private System.Windows.Forms.Label yUnitLabel;
        private System.Windows.Forms.Label xUnitLabel;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Label fXMinLabel;
        private System.Windows.Forms.Label fxUnitLabel;
        private System.Windows.Forms.Label fXMaxLabel;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox minFreqTextBox;
        private System.Windows.Forms.Label minFreqUnitLabel;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox maxFreqTextBox;
        private System.Windows.Forms.Label maxFreqUnitLabel;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox dtTextBox;
        private System.Windows.Forms.Label dtUnitLabel;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label dtRefLabel;
        private System.Windows.Forms.Button dtLimit;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox tmaxTextBox;
        private System.Windows.Forms.Label tmaxUnitLabel;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label txLabel;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label fsLabel;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label cpxMinLabel;
        private System.Windows.Forms.Label cpxMaxLabel;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label cpyMinLabel;
        private System.Windows.Forms.Label cpyMaxLabel;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label cpzMinLabel;
        private System.Windows.Forms.Label cpzMaxLabel;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label dxMaxLabel;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label dxRefLabel;
        private System.Windows.Forms.Label dxUnitLabel;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label dyMaxLabel;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label dyRefLabel;
        private System.Windows.Forms.Label dyUnitLabel;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label dzMaxLabel;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label dzRefLabel;
        private System.Windows.Forms.Label dzUnitLabel;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label ixLabel;
        private System.Windows.Forms.Label jxLabel;
        private System.Windows.Forms.Label kxLabel;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label reqMemLabel;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label labelAlert;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.RadioButton wallbackedRadioButton;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.Button GAReadButton;
        private System.Windows.Forms.Button GACheckButton;
        private System.Windows.Forms.Button GAConfigButton;
        private System.Windows.Forms.Button GASearchButton;
        private System.Windows.Forms.Button GAImportButton;
        private System.Windows.Forms.Button GAExportButton;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label avErrorLabel;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.Label approxLabel;
        private System.Windows.Forms.Label mdsUnitLabel;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label abs2Label1;
        private System.Windows.Forms.Label abs2ValueMinLabel;
        private System.Windows.Forms.Label trnLabel1;
        private System.Windows.Forms.Label trnValueMinLabel;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.RadioButton lengthMicromRadioButton;
        private System.Windows.Forms.RadioButton lengthMmRadioButton;
        private System.Windows.Forms.RadioButton lengthMRadioButton;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.RadioButton timeMicrosRadioButton;
        private System.Windows.Forms.RadioButton timeMsRadioButton;
        private System.Windows.Forms.RadioButton timeSRadioButton;
        private System.Windows.Forms.GroupBox groupBox34;
        private System.Windows.Forms.RadioButton freqHzRadioButton;
        private System.Windows.Forms.RadioButton freqKHzRadioButton;
        private System.Windows.Forms.RadioButton freqMHzRadioButton;
    }
}
