/*
 * Loads a pair of binary grid files and prints one plane of a chosen per-cell quantity as a
 * colored table of numbers. openMenu_Click passes the chosen .fdc path to readData. readData reads
 * the header values, all stored as doubles, into fields; it then reads the .fds file with the same
 * base name into the short arrays mi, pi, pl, bc, msd and ag, sized from ix, jx and kx, and only
 * after that enables the Check menu item and tool button. startCheck runs from Check or from Enter
 * in the index box or any radio button; it turns the plane buttons and the index text into sel and
 * num, tests num against the grid size and calls checkConfig, which writes a header and one text
 * row per line of the plane into resultTextBox, picking each cell's color from its value. Both
 * readData and checkConfig call Application.DoEvents inside their loops, so the readingData flag
 * makes Open and Check return at once while a load is running.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace FDTD_CHECKER
{
	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Menu, tool strip and dialog fields are created and wired in InitializeComponent.
		/// openMenu and openToolButton share openMenu_Click, and startMenu and startToolButton
		/// share startMenu_Click, so either entry point runs the same code.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem openMenu;
		private System.Windows.Forms.ToolStripMenuItem procMenu;
		private System.Windows.Forms.ToolStripMenuItem startMenu;
		private System.Windows.Forms.ToolStripButton openToolButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton startToolButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// Grid dimension taken from the first value of the .fdc file. The value 2 selects the
        /// shorter 2-D header, arrays with a third index of size 2, and in startCheck a fixed xy
        /// plane with num 1; any other value is handled as 3-D. The starting value of 3 only
        /// matters before the first file is read.
        /// </summary>
        int dim = 3;

        /// <summary>
        /// Full path last passed to readData. It is the base for the companion .fds path, and
        /// startCheck hands it on to checkConfig.
        /// </summary>
        string currentFileName = "";
        /// <summary>
        /// Path without its directory and extension, set at the start of readData. The progress and
        /// completion titles compare it with the empty string to decide whether to append " - " and
        /// the name.
        /// </summary>
        string currentFileNameTrim = "";
        /// <summary>
        /// True while readData runs. Open and Check do nothing until it is false again.
        /// </summary>
        bool readingData = false;

        /// <summary>
        /// Cell counts along i, j and k from the .fdc header. The .fds arrays are sized ix+1, jx+1
        /// and kx+1, so indices run from 0 to the count; the table views print 1..count and the msd
        /// views print 0..count. A 2-D header has no kx, so kx keeps the value from the previous
        /// file, which is 0 before any 3-D file.
        /// </summary>
        int ix, jx, kx;

        /// <summary>
        /// Plane chosen by startCheck: 1 keeps i fixed (yz), 2 keeps j fixed (xz), 3 keeps k fixed
        /// (xy). checkConfig takes a parameter of the same name, which hides this field inside that
        /// method.
        /// </summary>
        int sel;

        /// <summary>
        /// Fixed index of the plane, parsed from ijkTextBox. For 2-D files startCheck overwrites it
        /// with 1 before it reaches checkConfig.
        /// </summary>
        int num;

        /// <summary>
        /// Per-cell values from the .fds file, one short each, indexed [i, j, k]. readData
        /// allocates new arrays every time it reaches the .fds step, so checkConfig reads the
        /// arrays of the last file whose .fds part was started.
        /// </summary>
        short[,,] mi;
        short[,,] pi;
        /// <summary>
        /// Per-cell values with a trailing component index of 0, 1 or 2 for x, y and z. In 2-D the
        /// third index has size 2, and only layer 1 with components 0 and 1 is filled from the
        /// file. Reading ag moves the stream past its part of each record, so the next record
        /// starts at the right place.
        /// </summary>
        short[,,,] pl;
        short[,,,] bc;
        short[,,,] msd;
        short[,,,] ag;

        //fdfile
        double[] row = new double[256];
        /// <summary>
        /// Material coefficient tables indexed by material number from 1. readData writes entries
        /// 1..matCount and never writes index 0. A 2-D file fills only c11, c22, c12 and c44, and
        /// the other arrays keep their earlier values. The fixed length of 256 leaves room for
        /// material numbers up to 255.
        /// </summary>
        double[] c11 = new double[256];
        double[] c22 = new double[256];
        double[] c33 = new double[256];
        double[] c12 = new double[256];
        double[] c13 = new double[256];
        double[] c23 = new double[256];
        double[] c44 = new double[256];
        double[] c55 = new double[256];
        double[] c66 = new double[256];

        /// <summary>
        /// Second set of per-material coefficients, filled in the same order and with the same
        /// 1-based index as the c arrays. 2-D files fill x11, x22, x12 and x44.
        /// </summary>
        double[] x11 = new double[256];
        double[] x22 = new double[256];
        double[] x33 = new double[256];
        double[] x12 = new double[256];
        double[] x13 = new double[256];
        double[] x23 = new double[256];
        double[] x44 = new double[256];
        double[] x55 = new double[256];
        double[] x66 = new double[256];

        /// <summary>
        /// Per-entry tables with one column per axis. eta is indexed by material number from 1. rl,
        /// tr and ld are indexed by PML entry from row 2, so the file's first PML entry lands in
        /// row 2. readData casts each rl, tr and ld value to int before storing it, so 3.7 is kept
        /// as 3.0. A 2-D file fills columns 0 and 1 only.
        /// </summary>
        double[,] eta = new double[256,3];
        double[,] rl = new double[256,3];
        double[,] tr = new double[256,3];
        double[,] ld = new double[256,3];

        /// <summary>
        /// Seven doubles per surface entry, stored from row 1 upward, which leaves room for 131071
        /// entries.
        /// </summary>
        double[,] mck = new double[131072,7];

        /// <summary>
        /// Per-material value read last in each material record, at the same 1-based index as row
        /// and the coefficient arrays.
        /// </summary>
        double[] timeskip = new double[256];

        /// <summary>
        /// Per-entry integers from the .fdc list counted by rptCount, filled from index 0. Each is
        /// stored in the file as a double and truncated by the cast. 2-D files do not fill rptk.
        /// </summary>
        int[] rpts = new int[65536];
        int[] rpti = new int[65536];
        int[] rptj = new int[65536];
        int[] rptk = new int[65536];

        /// <summary>
        /// Values from the list counted by srfCount, filled from index 0. A 3-D entry is an srfs,
        /// srfv pair; a 2-D entry is a single value stored in srfv.
        /// </summary>
        int[] srfs = new int[65536];
        int[] srfv = new int[65536];

        /// <summary>
        /// Integers read near the start of the header. tdr also sets the length of tin, and kdr is
        /// read only for 3-D files.
        /// </summary>
        int idr, jdr, kdr, tdr;

        /// <summary>
        /// Header integers read right after tmax, ahead of idr.
        /// </summary>
        int distex;
        int sosel;

        /// <summary>
        /// Header integers read after the srf list, in the order outputSelect, dframe, dpframe.
        /// </summary>
        int outputSelect;
        int dframe, dpframe;

        /// <summary>
        /// ratio is read as a raw double right after dpframe. tin is reallocated on every load with
        /// tdr entries, so a tdr of 0 gives an empty array.
        /// </summary>
        double ratio;
        double[] tin;

        /// <summary>
        /// Domain bounds and PML bounds from the header, kept as raw doubles. 2-D files set only
        /// the X and Y values, and the Z fields keep their previous values.
        /// </summary>
        double minX, maxX, minY, maxY, minZ, maxZ;
        double pmlMinX, pmlMaxX, pmlMinY, pmlMaxY, pmlMinZ, pmlMaxZ;

        /// <summary>
        /// Two doubles read after the PML bounds and before distex, kept without conversion.
        /// </summary>
        double fmax, tmax;

        /// <summary>
        /// Counts from the .fdc file that bound the loops over material, PML and surface records.
        /// ptCount, the last header value, is the number of cell records readData then reads from
        /// the .fds file.
        /// </summary>
        int matCount;
        int pmlCount;
        int surfCount;
        int ptCount;

        /// <summary>
        /// Lengths of the rpt and srf lists, each read just before its own list.
        /// </summary>
        int rptCount;
        int srfCount;

        //
        // check 用
        //
        int tx, i, j, k;

        /// <summary>
        /// Plane and index controls. The three plane buttons and ijkTextBox sit in groupBox1, which
        /// readData disables for 2-D files, and the item buttons in groupBox2 choose which array
        /// checkConfig prints. Each of these radio buttons and the text box sends Enter to
        /// startCheck.
        /// </summary>
        private System.Windows.Forms.RadioButton xyRadioButton;
		private System.Windows.Forms.RadioButton xzRadioButton;
		private System.Windows.Forms.RadioButton yzRadioButton;
		private System.Windows.Forms.TextBox ijkTextBox;
		private System.Windows.Forms.Label ijkLabel;
		private System.Windows.Forms.Label kxLabel;
		private System.Windows.Forms.Label jxLabel;
		private System.Windows.Forms.Label ixLabel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton piRadioButton;
		private System.Windows.Forms.RadioButton miRadioButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton plxRadioButton;
		private System.Windows.Forms.RadioButton plyRadioButton;
		private System.Windows.Forms.RadioButton bczRadioButton;
		private System.Windows.Forms.RadioButton bcyRadioButton;
		private System.Windows.Forms.RadioButton bcxRadioButton;
		private System.Windows.Forms.RadioButton plzRadioButton;
		/// <summary>
		/// Output area. InitializeComponent sets it to 6-point Courier New with word wrap off and
		/// both scroll bars forced, so each table row stays on one line in fixed-width columns.
		/// </summary>
		private System.Windows.Forms.RichTextBox resultTextBox;
		private System.Windows.Forms.StatusStrip statusStrip1;
		/// <summary>
		/// statusLabel, progressBar and progressPercent are shared by readData and checkConfig.
		/// Each method sets the bar to 0 of 100 before its loop and back to 0 when it finishes.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripProgressBar progressBar;
		private System.Windows.Forms.ToolStripStatusLabel progressPercent;
		private System.Windows.Forms.ToolStripButton helpEnToolButton;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripMenuItem helpEnSubMenu;
		private System.Windows.Forms.ToolStripMenuItem verinfoMenu;
		private System.Windows.Forms.ToolStripMenuItem exitMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.RadioButton msdzRadioButton;
		private System.Windows.Forms.RadioButton msdyRadioButton;
		private System.Windows.Forms.RadioButton msdxRadioButton;
		private System.Windows.Forms.ToolStripButton helpJpToolButton;
		private System.Windows.Forms.ToolStripMenuItem helpJpSubMenu;

		/// <summary>
		/// Designer container, disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent leaves startMenu and startToolButton disabled, so Check is not
		/// available from the menu or tool strip until readData has read both files.
		/// </summary>
		public MainForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		/// <summary>
		/// Exit menu handler. Close raises the normal FormClosing and FormClosed events before the
		/// form goes away.
		/// </summary>
		private void exitMenu_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shared by openMenu and openToolButton. The dialog filter lists .fdc files first, and the
		/// chosen path goes to readData, which derives the .fds path from it.
		/// </summary>
		private void openMenu_Click(object sender, System.EventArgs e)
		{
            // readData calls Application.DoEvents in its loops, so a second Open click can arrive
            // while a load is running. Returning here keeps two loads from writing the same fields
            // at once.
            if (readingData) { return; }
            //ダイアログを表示する
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // readData reports its own errors with message boxes, so nothing here checks
                // whether the load succeeded.
                readData(openFileDialog1.FileName);
                // Lets queued window messages, such as repaints caused by the load, run before the
                // handler returns.
                Application.DoEvents();
			}
		}

        /// <summary>
        /// Reads the .fdc header at currentFileName, then the .fds cell file at the same path with
        /// extension .fds, into this form's fields and arrays. A read error in either file shows a
        /// message box, disables Check and returns early. Only a run through both files enables
        /// Check. The outer finally clears readingData on every path, early returns included.
        /// </summary>
        public void readData(string currentFileName)
        {
            // Outer try. Opening either file can throw IOException, handled below with "Opening
            // file failed". A NullReferenceException that escapes the inner blocks ends the load
            // without a message. The finally always resets readingData.
            try
            {
                // Set before any work, so the DoEvents calls below cannot start another load or a
                // check while fields are half written.
                readingData = true;
                this.currentFileName = currentFileName;

                // Removes the extension first; the directory part is then cut from this shortened
                // string below.
                int pos = currentFileName.LastIndexOf('.');
                currentFileNameTrim = currentFileName.Substring(0, pos);

                // The directory is cut at the last directory separator of the full path. With none,
                // pos is -1 and the whole name is kept. For example, C:\m\wave.fdc becomes "wave".
                pos = currentFileName.LastIndexOf(Path.DirectorySeparatorChar);
                // The start is pos + 1 and the length is Length - pos - 1, which is everything
                // after the separator. With pos at -1 this becomes start 0 and the whole length.
                currentFileNameTrim = currentFileNameTrim.Substring(pos + 1, currentFileNameTrim.Length - pos - 1);

                // The title shows the base name until the .fds loop replaces it with progress
                // text.
                this.Text = "VA-FDTD CHECKER - " + currentFileNameTrim;

                // The previous table is cleared at once, so it is never shown next to a newly
                // loaded file's sizes.
                resultTextBox.Clear();

                // A missing or locked .fdc file throws from this constructor. By then only the
                // name fields, the title and the output box set above have changed.
                using (System.IO.FileStream nfdc = new System.IO.FileStream(currentFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // BinaryReader reads little-endian values: 8 bytes per ReadDouble here and 2
                    // bytes per ReadInt16 in the .fds step.
                    using (System.IO.BinaryReader br = new System.IO.BinaryReader(nfdc))
                    {
                        // Inner try over the .fdc reads only. Its catch clauses disable Check and
                        // return, and the return still leaves through both using blocks, which
                        // dispose the reader and the stream.
                        try
                        {
                            // Every .fdc value, counts and indices included, is an 8-byte double.
                            // The int cast truncates toward zero, so 2.0 gives 2 and 2.9 also
                            // gives 2.
                            dim = (int)br.ReadDouble();

                            // 2-D header. It has the same order as the 3-D header below with every
                            // z item dropped: kx, minZ, maxZ, pmlMinZ, pmlMaxZ, kdr, rptk, srfs,
                            // the z coefficients and the third eta, rl, tr and ld columns.
                            if (dim == 2)
                            {
                                // A 2-D grid has a single plane, so the plane group and the z
                                // items are disabled; the 3-D branch enables them again.
                                groupBox1.Enabled = false;
                                plzRadioButton.Enabled = false;
                                bczRadioButton.Enabled = false;
                                msdzRadioButton.Enabled = false;

                                // tx goes into the check field of the same name. kx is not part of
                                // the 2-D header and keeps its old value.
                                ix = (int)br.ReadDouble();
                                jx = (int)br.ReadDouble();
                                tx = (int)br.ReadDouble();

                                // Domain bounds, four doubles stored as read.
                                minX = br.ReadDouble();
                                maxX = br.ReadDouble();
                                minY = br.ReadDouble();
                                maxY = br.ReadDouble();

                                // PML bounds, four doubles stored as read.
                                pmlMinX = br.ReadDouble();
                                pmlMaxX = br.ReadDouble();
                                pmlMinY = br.ReadDouble();
                                pmlMaxY = br.ReadDouble();

                                fmax = br.ReadDouble();
                                tmax = br.ReadDouble();

                                // Five integer settings, each a truncated double. tdr is also the
                                // length of the tin list that follows.
                                distex = (int)br.ReadDouble();
                                sosel = (int)br.ReadDouble();
                                idr = (int)br.ReadDouble();
                                jdr = (int)br.ReadDouble();
                                tdr = (int)br.ReadDouble();

                                // tin gets exactly tdr entries, read in file order; a tdr of 0
                                // reads nothing.
                                tin = new double[tdr];
                                for (int l = 0; l < tdr; l++)
                                {
                                    tin[l] = br.ReadDouble();
                                }

                                // Each 2-D rpt entry is three doubles, stored into rpts, rpti and
                                // rptj at the same index.
                                rptCount = (int)br.ReadDouble();
                                for (int l = 0; l < rptCount; l++)
                                {
                                    rpts[l] = (int)br.ReadDouble();
                                    rpti[l] = (int)br.ReadDouble();
                                    rptj[l] = (int)br.ReadDouble();
                                }

                                // Each 2-D srf entry is a single double, stored into srfv.
                                srfCount = (int)br.ReadDouble();
                                for (int l = 0; l < srfCount; l++)
                                {
                                    srfv[l] = (int)br.ReadDouble();
                                }

                                // Three integers and one raw double follow the lists, in the order
                                // outputSelect, dframe, dpframe, ratio.
                                outputSelect = (int)br.ReadDouble();

                                dframe = (int)br.ReadDouble();
                                dpframe = (int)br.ReadDouble();

                                ratio = br.ReadDouble();

                                // Each 2-D material record is 12 doubles: row, c11, c22, c12, c44,
                                // x11, x22, x12, x44, two eta values and timeskip. Record l goes
                                // to index l + 1, so the first material is number 1.
                                matCount = (int)br.ReadDouble();
                                for (int l = 0; l < matCount; l++)
                                {
                                    row[l + 1] = br.ReadDouble();
                                    c11[l + 1] = br.ReadDouble();
                                    c22[l + 1] = br.ReadDouble();
                                    c12[l + 1] = br.ReadDouble();
                                    c44[l + 1] = br.ReadDouble();

                                    x11[l + 1] = br.ReadDouble();
                                    x22[l + 1] = br.ReadDouble();
                                    x12[l + 1] = br.ReadDouble();
                                    x44[l + 1] = br.ReadDouble();

                                    eta[l + 1, 0] = br.ReadDouble();
                                    eta[l + 1, 1] = br.ReadDouble();

                                    timeskip[l + 1] = br.ReadDouble();

                                }

                                // Each 2-D PML entry is six doubles, two each for rl, tr and ld,
                                // stored from row 2. For example, a pmlCount of 3 fills rows 2, 3
                                // and 4.
                                pmlCount = (int)br.ReadDouble();
                                for (int l = 0; l < pmlCount; l++)
                                {
                                    // The int cast drops any fraction before the value is stored
                                    // back as a double.
                                    rl[l + 2, 0] = (int)br.ReadDouble();
                                    rl[l + 2, 1] = (int)br.ReadDouble();
                                    tr[l + 2, 0] = (int)br.ReadDouble();
                                    tr[l + 2, 1] = (int)br.ReadDouble();
                                    ld[l + 2, 0] = (int)br.ReadDouble();
                                    ld[l + 2, 1] = (int)br.ReadDouble();
                                }

                                // Each surface entry is seven raw doubles stored into mck row l +
                                // 1. The layout is the same in 2-D and 3-D.
                                surfCount = (int)br.ReadDouble();
                                for (int l = 0; l < surfCount; l++)
                                {
                                    mck[l + 1, 0] = br.ReadDouble();
                                    mck[l + 1, 1] = br.ReadDouble();
                                    mck[l + 1, 2] = br.ReadDouble();
                                    mck[l + 1, 3] = br.ReadDouble();
                                    mck[l + 1, 4] = br.ReadDouble();
                                    mck[l + 1, 5] = br.ReadDouble();
                                    mck[l + 1, 6] = br.ReadDouble();
                                }

                                // The .fds loop reads exactly ptCount records. A file with fewer
                                // records ends in EndOfStreamException and the fds failure
                                // message.
                                ptCount = (int)br.ReadDouble();
                            }
                            else
                            {
                                // Re-enables the controls that a previous 2-D file may have
                                // disabled.
                                groupBox1.Enabled = true;
                                plzRadioButton.Enabled = true;
                                bczRadioButton.Enabled = true;
                                msdzRadioButton.Enabled = true;

                                // 3-D sizes in the order ix, jx, kx, then tx.
                                ix = (int)br.ReadDouble();
                                jx = (int)br.ReadDouble();
                                kx = (int)br.ReadDouble();
                                tx = (int)br.ReadDouble();

                                // Six domain bounds, then six PML bounds, as x, y and z pairs in
                                // that order.
                                minX = br.ReadDouble();
                                maxX = br.ReadDouble();
                                minY = br.ReadDouble();
                                maxY = br.ReadDouble();
                                minZ = br.ReadDouble();
                                maxZ = br.ReadDouble();

                                pmlMinX = br.ReadDouble();
                                pmlMaxX = br.ReadDouble();
                                pmlMinY = br.ReadDouble();
                                pmlMaxY = br.ReadDouble();
                                pmlMinZ = br.ReadDouble();
                                pmlMaxZ = br.ReadDouble();

                                fmax = br.ReadDouble();
                                tmax = br.ReadDouble();

                                // Six integer settings in 3-D; kdr sits between jdr and tdr.
                                distex = (int)br.ReadDouble();
                                sosel = (int)br.ReadDouble();
                                idr = (int)br.ReadDouble();
                                jdr = (int)br.ReadDouble();
                                kdr = (int)br.ReadDouble();
                                tdr = (int)br.ReadDouble();

                                tin = new double[tdr];
                                for (int l = 0; l < tdr; l++)
                                {
                                    tin[l] = br.ReadDouble();
                                }

                                // Each 3-D rpt entry is four doubles, one each for rpts, rpti,
                                // rptj and rptk.
                                rptCount = (int)br.ReadDouble();
                                for (int l = 0; l < rptCount; l++)
                                {
                                    rpts[l] = (int)br.ReadDouble();
                                    rpti[l] = (int)br.ReadDouble();
                                    rptj[l] = (int)br.ReadDouble();
                                    rptk[l] = (int)br.ReadDouble();
                                }

                                // Each 3-D srf entry is two doubles, srfs then srfv.
                                srfCount = (int)br.ReadDouble();
                                for (int l = 0; l < srfCount; l++)
                                {
                                    srfs[l] = (int)br.ReadDouble();
                                    srfv[l] = (int)br.ReadDouble();
                                }

                                // Same trailing order as in 2-D: outputSelect, dframe, dpframe,
                                // ratio.
                                outputSelect = (int)br.ReadDouble();

                                dframe = (int)br.ReadDouble();
                                dpframe = (int)br.ReadDouble();

                                ratio = br.ReadDouble();

                                // Each 3-D material record is 23 doubles. They are row, then nine
                                // c values in the order c11, c22, c33, c12, c13, c23, c44, c55,
                                // c66, then nine x values in the same order, then three eta values
                                // and timeskip.
                                matCount = (int)br.ReadDouble();
                                for (int l = 0; l < matCount; l++)
                                {
                                    row[l + 1] = br.ReadDouble();
                                    c11[l + 1] = br.ReadDouble();
                                    c22[l + 1] = br.ReadDouble();
                                    c33[l + 1] = br.ReadDouble();
                                    c12[l + 1] = br.ReadDouble();
                                    c13[l + 1] = br.ReadDouble();
                                    c23[l + 1] = br.ReadDouble();
                                    c44[l + 1] = br.ReadDouble();
                                    c55[l + 1] = br.ReadDouble();
                                    c66[l + 1] = br.ReadDouble();

                                    x11[l + 1] = br.ReadDouble();
                                    x22[l + 1] = br.ReadDouble();
                                    x33[l + 1] = br.ReadDouble();
                                    x12[l + 1] = br.ReadDouble();
                                    x13[l + 1] = br.ReadDouble();
                                    x23[l + 1] = br.ReadDouble();
                                    x44[l + 1] = br.ReadDouble();
                                    x55[l + 1] = br.ReadDouble();
                                    x66[l + 1] = br.ReadDouble();

                                    eta[l + 1, 0] = br.ReadDouble();
                                    eta[l + 1, 1] = br.ReadDouble();
                                    eta[l + 1, 2] = br.ReadDouble();

                                    timeskip[l + 1] = br.ReadDouble();

                                }

                                // Each 3-D PML entry is nine doubles, three each for rl, tr and
                                // ld, truncated to int and stored from row 2.
                                pmlCount = (int)br.ReadDouble();
                                for (int l = 0; l < pmlCount; l++)
                                {
                                    rl[l + 2, 0] = (int)br.ReadDouble();
                                    rl[l + 2, 1] = (int)br.ReadDouble();
                                    rl[l + 2, 2] = (int)br.ReadDouble();
                                    tr[l + 2, 0] = (int)br.ReadDouble();
                                    tr[l + 2, 1] = (int)br.ReadDouble();
                                    tr[l + 2, 2] = (int)br.ReadDouble();
                                    ld[l + 2, 0] = (int)br.ReadDouble();
                                    ld[l + 2, 1] = (int)br.ReadDouble();
                                    ld[l + 2, 2] = (int)br.ReadDouble();
                                }

                                // Surface records have the same seven-double layout as in 2-D.
                                surfCount = (int)br.ReadDouble();
                                for (int l = 0; l < surfCount; l++)
                                {
                                    mck[l + 1, 0] = br.ReadDouble();
                                    mck[l + 1, 1] = br.ReadDouble();
                                    mck[l + 1, 2] = br.ReadDouble();
                                    mck[l + 1, 3] = br.ReadDouble();
                                    mck[l + 1, 4] = br.ReadDouble();
                                    mck[l + 1, 5] = br.ReadDouble();
                                    mck[l + 1, 6] = br.ReadDouble();
                                }

                                // Last header value; it sets how many records the .fds loop reads.
                                ptCount = (int)br.ReadDouble();
                            }
                        }
                        catch (System.NullReferenceException)
                        {
                            // A NullReferenceException during the header read is reported as a
                            // read failure, the same as the two cases below.
                            System.Windows.Forms.MessageBox.Show("Reading fdc file failed",
                                "Read File Error");
                            // Disabling Check keeps the menu and tool button from running a check
                            // over header fields that now come partly from this file and partly
                            // from the previous one. return skips the .fds step, and the outer
                            // finally still clears readingData.
                            if (br != null) { br.Close(); startMenu.Enabled = false; startToolButton.Enabled = false; }
                            return;
                        }
                        catch (System.IO.EndOfStreamException)
                        {
                            // Raised when the file ends before a ReadDouble can get its 8 bytes,
                            // for example when a count in the header is larger than the number of
                            // records that follow.
                            System.Windows.Forms.MessageBox.Show("Reading fdc file failed",
                                "Read File Error");
                            if (br != null) { br.Close(); startMenu.Enabled = false; startToolButton.Enabled = false; }
                            return;
                        }
                        catch (System.FormatException)
                        {
                            // FormatException is handled the same way: message, close, disable
                            // Check, return.
                            System.Windows.Forms.MessageBox.Show("Reading fdc file failed",
                                "Read File Error");
                            if (br != null) { br.Close(); startMenu.Enabled = false; startToolButton.Enabled = false; }
                            return;
                        }
                        finally
                        {
                            // Also runs after the catch clauses, so on an error path the reader is
                            // closed a second time here, and the using blocks dispose it again on
                            // exit.
                            if (br != null)
                            {
                                br.Close();
                            }
                        }
                    }
                }

                // Lets the UI process queued messages between reading the header and reading the
                // cell file.
                Application.DoEvents();

                // The .fds path keeps the full path and replaces only the part after the last dot.
                // For example, D:\run\case1.fdc gives D:\run\case1.fds.
                pos = currentFileName.LastIndexOf('.');
                string currentFileName2 = currentFileName.Substring(0, pos) + ".fds";

                // A missing .fds file throws an IOException here, which the outer catch turns into
                // "Opening file failed". The header fields stay loaded, but Check is disabled.
                using (System.IO.FileStream nfdc = new System.IO.FileStream(currentFileName2, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (System.IO.BinaryReader bs = new System.IO.BinaryReader(nfdc))
                    {
                        // Inner try over the cell records. Each catch shows a message, disables
                        // Check and returns.
                        try
                        {
                            // Both branches use the same progress setup. They differ in array
                            // shape, index mapping and record length.
                            if (dim == 2)
                            {
                                // Status text for the cell read; the completion text replaces it
                                // at the end.
                                statusLabel.Text = "Reading fds file";

                                // tpn2 is the number of records per progress step, aiming for 100
                                // steps. ptCount 2,500 gives Round(25.0) = 25. ptCount 250 gives
                                // Round(2.5) = 2, because Math.Round rounds halves to even, so the
                                // bar would take 125 steps and stops at its maximum of 100. Below
                                // 100 records tpn2 stays 1.
                                int tpn1 = ptCount;
                                int tpn2 = 1; ;
                                if (tpn1 >= 100) { tpn2 = (int)System.Math.Round(ptCount / 100d); } // progressbar 関連
                                // dn receives n modulo tpn2, and a progress step happens whenever
                                // it is 0.
                                int dn = 0;

                                // The bar always runs from 0 to 100 whatever the record count, and
                                // the percent label starts at 0 %.
                                progressBar.Minimum = 0;
                                progressBar.Maximum = 100;
                                progressBar.Value = 0;
                                progressPercent.Text = "0 %";

                                // Grid sizes are shown before the long read, so they are visible
                                // while it runs. kx is shown as NA because a 2-D file has no k
                                // size.
                                ixLabel.Text = String.Format("{0:0}", ix);
                                jxLabel.Text = String.Format("{0:0}", jx);
                                kxLabel.Text = "NA";

                                // 2-D arrays keep the 3-D shape with a third index of size 2. Only
                                // layer 1 is written below, and checkConfig reads that layer
                                // because startCheck sets num to 1 for 2-D files. Layer 0 stays
                                // all zeros.
                                mi = new short[ix + 1, jx + 1, 2];
                                pi = new short[ix + 1, jx + 1, 2];
                                pl = new short[ix + 1, jx + 1, 2, 3];
                                bc = new short[ix + 1, jx + 1, 2, 3];
                                msd = new short[ix + 1, jx + 1, 2, 3];
                                ag = new short[ix + 1, jx + 1, 2, 3];

                                // Records are numbered from 1 and cover the grid with j changing
                                // fastest: record n maps to i = (n-1) / (jx+1) and j = (n-1) mod
                                // (jx+1). With jx = 4, record 7 gives i = 1 and j = 1.
                                for (int n = 1; n <= ptCount; n++)
                                {

                                    i = (int)((n - 1) / (jx + 1));
                                    // Math.DivRem's quotient is discarded; only the remainder
                                    // written into j is kept.
                                    Math.DivRem(n - 1, jx + 1, out j);

                                    // Each 2-D record is ten Int16 values (20 bytes): mi, pi, then
                                    // pl, bc, msd and ag, each as an x and a y value.
                                    mi[i, j, 1] = bs.ReadInt16();
                                    pi[i, j, 1] = bs.ReadInt16();
                                    pl[i, j, 1, 0] = bs.ReadInt16();
                                    pl[i, j, 1, 1] = bs.ReadInt16();
                                    bc[i, j, 1, 0] = bs.ReadInt16();
                                    bc[i, j, 1, 1] = bs.ReadInt16();
                                    msd[i, j, 1, 0] = bs.ReadInt16();
                                    msd[i, j, 1, 1] = bs.ReadInt16();
                                    ag[i, j, 1, 0] = bs.ReadInt16();
                                    ag[i, j, 1, 1] = bs.ReadInt16();

                                    // Progress is tested on every record but updated only when n
                                    // is a multiple of tpn2, which keeps UI work to about 100
                                    // updates.
                                    Math.DivRem(n, tpn2, out dn); // progrssbar関連
                                    if (dn == 0)
                                    {
                                        progressBar.Increment(1);
                                        // The label shows Value / Maximum * 100 - 1, so it reads 0
                                        // % after the first step and 99 % after the hundredth.
                                        progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
                                        // The title shows the percentage, followed by the base
                                        // name when there is one.
                                        if (currentFileNameTrim == "")
                                        {
                                            this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " FDTD CHECKER";
                                        }
                                        else
                                        {
                                            this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " FDTD CHECKER - " + currentFileNameTrim;
                                        }
                                        // DoEvents repaints the bar and title. It also runs other
                                        // queued clicks, which readingData turns away.
                                        Application.DoEvents();
                                    }
                                }

                            }
                            else
                            {
                                // 3-D branch. Progress handling is the same as in 2-D, with full
                                // (ix+1)(jx+1)(kx+1) arrays.
                                statusLabel.Text = "Reading fds file";

                                int tpn1 = ptCount;
                                int tpn2 = 1;
                                if (tpn1 >= 100) { tpn2 = (int)System.Math.Round(ptCount / 100d); } // progressbar関連
                                int dn = 0;

                                progressBar.Minimum = 0;
                                progressBar.Maximum = 100;
                                progressBar.Value = 0;
                                progressPercent.Text = "0 %";

                                // All three sizes are shown, replacing any NA left by a 2-D file.
                                ixLabel.Text = String.Format("{0:0}", ix);
                                jxLabel.Text = String.Format("{0:0}", jx);
                                kxLabel.Text = String.Format("{0:0}", kx);

                                // Memory grows with the product of the sizes. With ix = jx = kx =
                                // 200 there are 201^3 = 8,120,601 cells: about 16 MB for mi and
                                // about 49 MB for each three-component array. An allocation that
                                // cannot be met throws OutOfMemoryException, which is caught
                                // below.
                                mi = new short[ix + 1, jx + 1, kx + 1];
                                pi = new short[ix + 1, jx + 1, kx + 1];
                                pl = new short[ix + 1, jx + 1, kx + 1, 3];
                                bc = new short[ix + 1, jx + 1, kx + 1, 3];
                                msd = new short[ix + 1, jx + 1, kx + 1, 3];
                                ag = new short[ix + 1, jx + 1, kx + 1, 3];

                                // Records run with k changing fastest, then j, then i: i = (n-1) /
                                // ((jx+1)(kx+1)), j = ((n-1) / (kx+1)) mod (jx+1), k = (n-1) mod
                                // (kx+1). With jx = 2 and kx = 3, record 15 gives n-1 = 14, i = 14
                                // / 12 = 1, j = (14 / 4) mod 3 = 0 and k = 14 mod 4 = 2.
                                for (int n = 1; n <= ptCount; n++)
                                {
                                    i = (int)((n - 1) / ((jx + 1) * (kx + 1)));
                                    // Dividing by kx+1 first removes the k part; the remainder
                                    // after dividing that by jx+1 is j.
                                    Math.DivRem((int)((n - 1) / (kx + 1)), jx + 1, out j);
                                    Math.DivRem(n - 1, kx + 1, out k);

                                    // Each 3-D record is 14 Int16 values (28 bytes): mi, pi, then
                                    // x, y and z values for pl, bc, msd and ag.
                                    mi[i, j, k] = bs.ReadInt16();
                                    pi[i, j, k] = bs.ReadInt16();
                                    pl[i, j, k, 0] = bs.ReadInt16();
                                    pl[i, j, k, 1] = bs.ReadInt16();
                                    pl[i, j, k, 2] = bs.ReadInt16();
                                    bc[i, j, k, 0] = bs.ReadInt16();
                                    bc[i, j, k, 1] = bs.ReadInt16();
                                    bc[i, j, k, 2] = bs.ReadInt16();
                                    msd[i, j, k, 0] = bs.ReadInt16();
                                    msd[i, j, k, 1] = bs.ReadInt16();
                                    msd[i, j, k, 2] = bs.ReadInt16();
                                    ag[i, j, k, 0] = bs.ReadInt16();
                                    ag[i, j, k, 1] = bs.ReadInt16();
                                    ag[i, j, k, 2] = bs.ReadInt16();

                                    // Same progress step rule as in the 2-D loop.
                                    Math.DivRem(n, tpn2, out dn); // progrssbar関連
                                    if (dn == 0)
                                    {
                                        progressBar.Increment(1);
                                        progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
                                        if (currentFileNameTrim == "")
                                        {
                                            this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " FDTD CHECKER";
                                        }
                                        else
                                        {
                                            this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1) + " FDTD CHECKER - " + currentFileNameTrim;
                                        }
                                        Application.DoEvents();
                                    }
                                }
                            }
                        }
                        catch (System.NullReferenceException)
                        {
                            // Read failures in the cell file get their own message, separate from
                            // .fdc failures. The partly filled arrays stay in place, but Check is
                            // disabled.
                            System.Windows.Forms.MessageBox.Show("Reading fds file failed",
                                "Read File Error");
                            if (bs != null)
                            {
                                bs.Close();
                                startMenu.Enabled = false;
                                startToolButton.Enabled = false;
                            }
                            return;
                        }
                        catch (System.IO.EndOfStreamException)
                        {
                            System.Windows.Forms.MessageBox.Show("Reading fds file failed",
                                "Read File Error");
                            if (bs != null)
                            {
                                bs.Close();
                                startMenu.Enabled = false;
                                startToolButton.Enabled = false;
                            }
                            return;
                        }
                        catch (System.FormatException)
                        {
                            System.Windows.Forms.MessageBox.Show("Reading fds file failed",
                                "Read File Error");
                            if (bs != null)
                            {
                                bs.Close();
                                startMenu.Enabled = false;
                                startToolButton.Enabled = false;
                            }
                            return;
                        }
                        catch (OutOfMemoryException)
                        {
                            // An OutOfMemoryException here comes from the array allocations or
                            // reads above. It gets its own message and the same clean-up as a read
                            // failure.
                            System.Windows.Forms.MessageBox.Show("Out of memory",
                                "Memory Allocation Error");
                            if (bs != null)
                            {
                                bs.Close();
                                startMenu.Enabled = false;
                                startToolButton.Enabled = false;
                            }
                            return;
                        }
                        finally
                        {
                            // Closes the reader on every path out of the inner try, including the
                            // returns above.
                            if (bs != null)
                            {
                                bs.Close();
                            }
                        }
                    }
                }
                    //
                    // 正常に処理が終了した場合
                    //
                    statusLabel.Text = "Reading fds file completed";
                    // Reached only when both files were read without an exception; progress is
                    // reset before Check is enabled.
                    progressBar.Value = 0;
                    progressPercent.Text = "0 %";
                    // The final title is "FDTD CHECKER - " plus the base name, replacing the
                    // progress title.
                    this.Text = "FDTD CHECKER" + " - " + currentFileNameTrim;
                    // Only this path enables the Check menu item and tool button.
                    startToolButton.Enabled = true;
                    startMenu.Enabled = true;
            }
            catch (System.IO.IOException)
            {
                // Handles failures to open either file; for example, a file that does not exist
                // raises FileNotFoundException, which is an IOException. Check is disabled.
                // EndOfStreamException is also an IOException, but the inner clauses catch it
                // first.
                System.Windows.Forms.MessageBox.Show("Opening file failed",
                    "Read File Error");
                startMenu.Enabled = false;
                startToolButton.Enabled = false;
            }
            catch (System.NullReferenceException)
            {
            }
            finally
            {
                // Always cleared, so Open and Check respond again whatever the outcome of the
                // load.
                readingData = false;
            }
        }

		/// <summary>
		/// CheckedChanged fires when yz is checked or unchecked. The label names the index that
		/// ijkTextBox holds for this plane, i for yz.
		/// </summary>
		private void yzRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ijkLabel.Text = "i =";
		}

		/// <summary>
		/// The xz plane keeps j fixed, so the index box is labeled j.
		/// </summary>
		private void xzRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ijkLabel.Text = "j =";
		}

		/// <summary>
		/// The xy plane keeps k fixed; it is also the plane used for every 2-D file.
		/// </summary>
		private void xyRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ijkLabel.Text = "k =";
		}

		/// <summary>
		/// Shared by startMenu and startToolButton, both of which stay disabled until readData
		/// completes.
		/// </summary>
		private void startMenu_Click(object sender, System.EventArgs e)
		{
			startCheck();
		}

		/// <summary>
		/// Enter in the index box runs the check, so a new index can be typed and shown without
		/// using the menu.
		/// </summary>
		private void ijkTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		/// <summary>
		/// Each plane and item radio button has the same Enter handler, so after choosing with the
		/// keyboard, Enter draws the table.
		/// </summary>
		private void yzRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void xzRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void xyRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		/// <summary>
		/// Item buttons use the same Enter handling. checkConfig reads the item to print from the
		/// Checked state of the buttons, not from the sender.
		/// </summary>
		private void miRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void piRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void plxRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void plyRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		/// <summary>
		/// plz, bcz and msdz are disabled after a 2-D file is loaded, so their handlers only
		/// receive keys while a 3-D grid is loaded.
		/// </summary>
		private void plzRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void bcxRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void bcyRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void bczRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		/// <summary>
		/// The three msd item buttons also change the index range startCheck accepts, 0..n instead
		/// of 1..n.
		/// </summary>
		private void msdxRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void msdyRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}
		private void msdzRadioButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				startCheck();
			}
		}

		
		/// <summary>
		/// Turns the UI state into a plane number and an index, checks the index against the grid
		/// size, and calls checkConfig. Invalid or non-numeric input returns without a message and
		/// leaves the output unchanged.
		/// </summary>
		private void startCheck()
		{
			// A check during a load would read arrays that readData is still allocating or
			// filling.
			if(readingData){return;}
			// A 2-D grid has only the xy plane, so the plane buttons are ignored.
			if(dim == 2)
			{ // 2次元の場合
				sel  = 3;
			}
			else
			{
				// The buttons share one group box, so at most one is checked; yz is checked at
				// start.
				if(yzRadioButton.Checked)
				{
					sel = 1;
				}
				else if(xzRadioButton.Checked)
				{
					sel = 2;
				}
				else if(xyRadioButton.Checked)
				{
					sel = 3;
				}
			}

			// TryParse rejects empty text and non-numbers, and then nothing happens.
			if(int.TryParse(ijkTextBox.Text, out num))
			{
				// msd views include index 0 on every axis, so 0 is accepted. For example, with ix
				// = 50 on the yz plane, msd accepts 0..50 and the other items accept 1..50.
				if(msdxRadioButton.Checked || msdyRadioButton.Checked || msdzRadioButton.Checked )
				{
					// The upper bound is the size of the axis the plane keeps fixed: ix for yz, jx
					// for xz, kx for xy. Any number passes for a 2-D file.
					if((sel == 1 && num >= 0 && num <= ix) || (sel == 2 && num >= 0 && num <= jx) ||
						(sel == 3 && num >= 0 && num <= kx) || dim == 2)
					{
						if(dim == 2)
						{ // 2次元の場合
							// Layer 1 is the only layer readData fills for 2-D files.
							num = 1;
						}
						checkConfig(sel, num,currentFileName);
					}
				}
				else
				{
					// Other items start at index 1, so 0 and negative numbers are rejected.
					if((sel == 1 && num >= 1 && num <= ix) || (sel == 2 && num >= 1 && num <= jx) ||
						(sel == 3 && num >= 1 && num <= kx) || dim == 2)
					{
						if(dim == 2)
						{ // 2次元の場合
							num = 1;
						}
						// Same call as on the msd path, with num at least 1, or exactly 1 for a
						// 2-D file.
						checkConfig(sel, num,currentFileName);
					}
				}
			}
		}

		/// <summary>
		/// Clears resultTextBox and writes one plane of the chosen array as a text table: a header
		/// of column numbers, a dashed line, then one row per line of the plane from the highest
		/// index down, with each cell 4 characters wide in a color picked from its value. At most
		/// one item branch runs, chosen by the first checked item button, and inside it the block
		/// that matches sel. Progress and title are updated about 100 times during output.
		/// </summary>
		private void checkConfig(int sel, int num, string currentFileName)
		{
			// OutOfMemoryException is reported with a message box. ObjectDisposedException ends
			// the method silently; it can arise when a message handled inside DoEvents has closed
			// the form and disposed its controls.
			try
			{
				// 最初に実行
				resultTextBox.Clear();

				// The status stays "Checking" until all rows are written.
				statusLabel.Text = "Checking";

				// tpn1 is the number of cells in the plane, used only to size the progress step.
				int tpn1 = 0;

				if(sel == 1)
				{
					// msd planes include index 0, so they have one more column and row:
					// (jx+1)(kx+1) cells instead of jx*kx. With jx = 40 and kx = 30 that is 1271
					// instead of 1200.
					if(  msdxRadioButton.Checked || msdyRadioButton.Checked || msdzRadioButton.Checked )
					{
						tpn1 = (jx + 1)*(kx+1);
					}
					else
					{
						tpn1 = jx*kx;
					}
					// Columns are 4 characters wide. When jx reaches 999 the right margin is set
					// to jx*20+40, so 1000 columns give 20040. Otherwise it is set back to 0, so
					// an earlier wide table's margin does not carry over.
					if(jx >= 999)
					{
						resultTextBox.RightMargin = (jx*20+40);
					}
					else
					{
						resultTextBox.RightMargin = 0;
					}
				}
				else if(sel == 2)
				{
					// xz plane: i across and k down; msd adds the row and column for index 0.
					if( msdxRadioButton.Checked || msdyRadioButton.Checked || msdzRadioButton.Checked  )
					{
						tpn1 = (ix + 1)*(kx+1);
					}
					else
					{
						tpn1 = ix*kx;
					}
					// On the xz plane the width depends on ix, the column axis.
					if(ix >= 999)
					{
						resultTextBox.RightMargin = (ix*20+40);
					}
					else
					{
						resultTextBox.RightMargin = 0;
					}
				}
				else if(sel == 3)
				{
					// xy plane, also used for every 2-D file: i across and j down.
					if( msdxRadioButton.Checked || msdyRadioButton.Checked || msdzRadioButton.Checked )
					{
						tpn1 = (ix + 1)*(jx+1);
					}
					else
					{
						tpn1 = ix*jx;
					}
					// The margin rule again follows ix, the column axis of the xy plane.
					if(ix >= 999)
					{
						resultTextBox.RightMargin = (ix*20+40);
					}
					else
					{
						resultTextBox.RightMargin = 0;
					}
				}

				int tpn2 = 1;
				// Same rule as in readData: tpn2 cells per progress step. tpn1 1200 gives 12, and
				// tpn1 1271 gives Round(12.71) = 13.
				if(tpn1 >= 100){tpn2 = (int)System.Math.Round(tpn1 / 100d);} // progressbar関連

				int dn = 0;

				// The bar is reset here because checkConfig can run many times after one load.
				progressBar.Minimum = 0;
				progressBar.Maximum = 100;
				progressBar.Value = 0;
				progressPercent.Text = "0 %";
				
				// Material view: each exact value from 0 to 9 has its own color, 0 is light gray,
				// and any other value is black.
				if(miRadioButton.Checked)
				{
					// yz plane at i = num: columns are j from 1 to jx and rows are k from kx down
					// to 1, so the highest k is printed at the top.
					if(sel == 1)
					{
						// Header text is black; each column number is right-aligned in 4
						// characters after a 5-space indent that matches the row labels.
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						// One "----" per column draws the rule under the header.
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						// A kx of 0 prints only the header and rule, because the row loop needs l
						// > 0.
						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							// Row label: k right-aligned in 4 characters plus "|", 5 characters in
							// all.
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(jx+1);m++)
							{
								// The progress test uses a running value (l-kx)*jx+m. It is
								// positive only in the top row and zero or negative below, but
								// Math.DivRem also gives remainder 0 for negative multiples, so a
								// step still fires every tpn2 values. With jx = 10, kx = 5 and
								// tpn2 = 3, the top row fires at m = 3, 6 and 9; the next row runs
								// from -9 to 0 and fires at -9, -6, -3 and 0.
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								// tpn2 is at least 1 in every case, so the remainder is always
								// defined.
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									// DoEvents lets the bar, label and title repaint while rows
									// are appended.
									Application.DoEvents();
								}
								// Cell value mi[num, m, l]: i is fixed, j = m and k = l.
								switch(mi[num,m,l])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Aqua;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									// Values outside 0..9, negative ones included, are printed in
									// black.
									default:
										resultTextBox.SelectionColor = Color.Black;
										break;
								}
								// {0,4:0} sets a minimum width, so a value that needs 5
								// characters, such as -1000, widens its cell and shifts the rest
								// of that row to the right.
								resultTextBox.AppendText(String.Format("{0,4:0}", mi[num,m,l]));
							}
							// Each row ends with a newline, and the next row label sets the color
							// back to black.
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						// xz plane at j = num: columns are i from 1 to ix and rows are k from kx
						// down to 1.
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								// Same progress test, with ix as the row length.
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value mi[m, num, l]: i = m, j is fixed and k = l.
								switch(mi[m,num,l])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Aqua;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									default:
										resultTextBox.SelectionColor = Color.Black;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", mi[m,num,l]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// A plain if rather than else if; sel holds a single value, so only one of the
					// three blocks runs.
					if(sel == 3)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						// xy plane at k = num: columns are i from 1 to ix and rows are j from jx
						// down to 1. For a 2-D file num is 1, the layer readData filled.
						for(int l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value mi[m, l, num]: i = m, j = l and k is fixed.
								switch(mi[m,l,num])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Aqua;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									default:
										resultTextBox.SelectionColor = Color.Black;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", mi[m,l,num]));
							}
							resultTextBox.AppendText("\n");
						}
					}

				}
				else if(piRadioButton.Checked)
				{
					// PML material view: the same three plane layouts as the material view, with a
					// different coloring rule.
					if(sel == 1)
					{
						// m and l are declared here instead of in the for statements; they serve
						// only as loop counters.
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// w holds the cell value; exactly 1 is shown in light gray.
								w = pi[num,m,l];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									// Any other value is colored by its last decimal digit,
									// computed as value - 10 * (int)(value / 10d): 23 gives 3 and
									// green, 10 gives 0 and dark orange, and 11 gives 1 and blue.
									// A negative value gives a negative result; -7 stays -7, which
									// matches no case, so no color is set for that cell.
									switch(pi[num,m,l] - 10*(int)(pi[num,m,l]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								// The printed number is the full value, not the digit used for the
								// color.
								resultTextBox.AppendText(String.Format("{0,4:0}", pi[num,m,l]));
							}
							resultTextBox.AppendText("\n");
						}

					}
					else if(sel == 2)
					{
						// xz plane of pi: i across and k down, with j fixed at num.
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value pi[m, num, l]. A 1 is gray, and other values are
								// colored by their last digit.
								w = pi[m,num,l];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pi[m,num,l] - 10*(int)(pi[m,num,l]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pi[m,num,l]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane of pi: i across and j down, with k fixed at num.
					if(sel == 3)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value pi[m, l, num].
								w = pi[m,l,num];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pi[m,l,num] - 10*(int)(pi[m,l,num]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pi[m,l,num]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(plxRadioButton.Checked)
				{
					// x PML depth view: pl component 0 with the pi coloring rule, where 1 is gray
					// and other values are colored by their last digit.
					if(sel == 1)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value pl[num, m, l, 0] on the yz plane.
								w = pl[num,m,l,0];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[num,m,l,0] - 10*(int)(pl[num,m,l,0]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[num,m,l,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: pl[m, num, l, 0].
								w = pl[m,num,l,0];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[m,num,l,0] - 10*(int)(pl[m,num,l,0]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[m,num,l,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane of component 0; for a 2-D file this reads layer 1, the only one
					// filled.
					if(sel == 3)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value pl[m, l, num, 0].
								w = pl[m,l,num,0];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[m,l,num,0] - 10*(int)(pl[m,l,num,0]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[m,l,num,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(plyRadioButton.Checked)
				{
					// y PML depth view: pl component 1, with the same layouts and coloring as the
					// x view.
					if(sel == 1)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value pl[num, m, l, 1].
								w = pl[num,m,l,1];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[num,m,l,1] - 10*(int)(pl[num,m,l,1]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[num,m,l,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: pl[m, num, l, 1].
								w = pl[m,num,l,1];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[m,num,l,1] - 10*(int)(pl[m,num,l,1]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[m,num,l,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane of component 1, which is also the 2-D view of this item.
					if(sel == 3)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value pl[m, l, num, 1].
								w = pl[m,l,num,1];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[m,l,num,1] - 10*(int)(pl[m,l,num,1]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[m,l,num,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(plzRadioButton.Checked)
				{
					// z PML depth view: pl component 2. Its button is disabled while a 2-D file is
					// loaded.
					if(sel == 1)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value pl[num, m, l, 2].
								w = pl[num,m,l,2];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[num,m,l,2] - 10*(int)(pl[num,m,l,2]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[num,m,l,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: pl[m, num, l, 2].
								w = pl[m,num,l,2];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[m,num,l,2] - 10*(int)(pl[m,num,l,2]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[m,num,l,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					if(sel == 3)
					{
						int m,l;
						short w;

						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xy plane: pl[m, l, num, 2].
								w = pl[m,l,num,2];
								if(w == 1)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(pl[m,l,num,2] - 10*(int)(pl[m,l,num,2]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", pl[m,l,num,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(bcxRadioButton.Checked)
				{
					// x boundary view: bc component 0, colored by exact value. 0 is light gray,
					// and for n from 1 to 10 the values -n, n and n+10 share a color, so -3, 3 and
					// 13 are all green. Values outside that set, such as 21 or -11, match no case
					// and get no color of their own.
					if(sel == 1)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value bc[num, m, l, 0] on the yz plane.
								switch(bc[num,m,l,0])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									// The group for 10 is -10, 10 and 20, the last pairing of n
									// with n+10.
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[num,m,l,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: bc[m, num, l, 0], with i across and k down.
								switch(bc[m,num,l,0])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[m,num,l,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane: i across and j down; for a 2-D file it reads the layer filled from
					// the file.
					if(sel == 3)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value bc[m, l, num, 0].
								switch(bc[m,l,num,0])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[m,l,num,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(bcyRadioButton.Checked)
				{
					// y boundary view: bc component 1, with the same value-to-color table as the x
					// view.
					if(sel == 1)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value bc[num, m, l, 1].
								switch(bc[num,m,l,1])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[num,m,l,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: bc[m, num, l, 1].
								switch(bc[m,num,l,1])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[m,num,l,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane of component 1, the plane shown for 2-D files.
					if(sel == 3)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value bc[m, l, num, 1].
								switch(bc[m,l,num,1])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[m,l,num,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(bczRadioButton.Checked)
				{
					// z boundary view: bc component 2, with the same color table. Its button is
					// disabled while a 2-D file is loaded.
					if(sel == 1)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value bc[num, m, l, 2].
								switch(bc[num,m,l,2])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[num,m,l,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: bc[m, num, l, 2].
								switch(bc[m,num,l,2])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[m,num,l,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane of component 2.
					if(sel == 3)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=1;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=jx;l>0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=1;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value bc[m, l, num, 2].
								switch(bc[m,l,num,2])
								{
									case 0:
										resultTextBox.SelectionColor = Color.LightGray;
										break;
									case -1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 1:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case 11:
										resultTextBox.SelectionColor = Color.Red;
										break;
									case -2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 2:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case 12:
										resultTextBox.SelectionColor = Color.Blue;
										break;
									case -3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 3:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case 13:
										resultTextBox.SelectionColor = Color.Green;
										break;
									case -4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 4:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case 14:
										resultTextBox.SelectionColor = Color.Orange;
										break;
									case -5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 5:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case 15:
										resultTextBox.SelectionColor = Color.Purple;
										break;
									case -6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 6:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case 16:
										resultTextBox.SelectionColor = Color.DarkRed;
										break;
									case -7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 7:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case 17:
										resultTextBox.SelectionColor = Color.DarkBlue;
										break;
									case -8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 8:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case 18:
										resultTextBox.SelectionColor = Color.DarkGreen;
										break;
									case -9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 9:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case 19:
										resultTextBox.SelectionColor = Color.DarkOrange;
										break;
									case -10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 10:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
									case 20:
										resultTextBox.SelectionColor = Color.DeepPink;
										break;
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", bc[m,l,num,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(msdxRadioButton.Checked)
				{
					// x boundary constant view: msd component 0. Unlike the other items it also
					// prints index 0, and the value shown in light gray is 0 instead of 1.
					if(sel == 1)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						// Header columns start at 0, so there are jx + 1 of them.
						for(int m=0;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						// Rows run from kx down to 0 inclusive, kx + 1 rows in all.
						for(int l=kx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(jx+1);m++)
							{
								// Same progress formula as the other yz views. Because m starts at
								// 0, the top row's first value is 0, which fires a step at once.
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value msd[num, m, l, 0]; exactly 0 is shown in light gray.
								short w = msd[num,m,l,0];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									// Nonzero values follow the last-digit color rule: 10 is dark
									// orange and 12 is red, while negative values match no case.
									switch(msd[num,m,l,0] - 10*(int)(msd[num,m,l,0]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[num,m,l,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						// xz plane: columns are i from 0 to ix and rows are k from kx down to 0.
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value msd[m, num, l, 0].
								short w = msd[m,num,l,0];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[m,num,l,0] - 10*(int)(msd[m,num,l,0]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[m,num,l,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane: columns are i from 0 to ix and rows are j from jx down to 0; for
					// 2-D files this is layer 1.
					if(sel == 3)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=jx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value msd[m, l, num, 0].
								short w = msd[m,l,num,0];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[m,l,num,0] - 10*(int)(msd[m,l,num,0]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[m,l,num,0]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(msdyRadioButton.Checked)
				{
					// y boundary constant view: msd component 1, with the same ranges and coloring
					// as the x view.
					if(sel == 1)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value msd[num, m, l, 1].
								short w = msd[num,m,l,1];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[num,m,l,1] - 10*(int)(msd[num,m,l,1]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[num,m,l,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: msd[m, num, l, 1].
								short w = msd[m,num,l,1];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[m,num,l,1] - 10*(int)(msd[m,num,l,1]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[m,num,l,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					// xy plane of component 1, the one shown for 2-D files.
					if(sel == 3)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=jx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value msd[m, l, num, 1].
								short w = msd[m,l,num,1];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[m,l,num,1] - 10*(int)(msd[m,l,num,1]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[m,l,num,1]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}
				else if(msdzRadioButton.Checked)
				{
					// z boundary constant view: msd component 2. Its button is disabled while a
					// 2-D file is loaded.
					if(sel == 1)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(jx+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(jx+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(jx+1);m++)
							{
								Math.DivRem((l-kx)*jx+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value msd[num, m, l, 2].
								short w = msd[num,m,l,2];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[num,m,l,2] - 10*(int)(msd[num,m,l,2]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[num,m,l,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}
					else if(sel == 2)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=kx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(ix+1);m++)
							{
								Math.DivRem((l-kx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// xz plane: msd[m, num, l, 2].
								short w = msd[m,num,l,2];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[m,num,l,2] - 10*(int)(msd[m,num,l,2]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[m,num,l,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}

					if(sel == 3)
					{
						resultTextBox.SelectionColor = Color.Black;
						resultTextBox.AppendText("     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText(String.Format("{0,4}",m));
						}
						resultTextBox.AppendText("\n"+"     ");
						for(int m=0;m<(ix+1);m++)
						{
							resultTextBox.AppendText("----");
						}
						resultTextBox.AppendText("\n");

						for(int l=jx;l>=0;l--)
						{
							resultTextBox.SelectionColor = Color.Black;
							resultTextBox.AppendText(String.Format("{0,4}",l)+"|");
							for(int m=0;m<(ix+1);m++)
							{
								Math.DivRem((l-jx)*ix+m, tpn2, out dn);
								if(dn == 0)
								{
									progressBar.Increment(1);
									progressPercent.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1);
									if(currentFileNameTrim == "")
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER";
									}
									else
									{
										this.Text = String.Format("{0:0} %", progressBar.Value / (double)progressBar.Maximum * 100 - 1)+ " FDTD CHECKER - " + currentFileNameTrim;
									}
									Application.DoEvents();
								}
								// Cell value msd[m, l, num, 2] on the xy plane.
								short w = msd[m,l,num,2];
								if(w == 0)
								{
									resultTextBox.SelectionColor = Color.LightGray;
								}
								else
								{
									switch(msd[m,l,num,2] - 10*(int)(msd[m,l,num,2]/10d))
									{
										case 0:
											resultTextBox.SelectionColor = Color.DarkOrange;
											break;
										case 1:
											resultTextBox.SelectionColor = Color.Blue;
											break;
										case 2:
											resultTextBox.SelectionColor = Color.Red;
											break;
										case 3:
											resultTextBox.SelectionColor = Color.Green;
											break;
										case 4:
											resultTextBox.SelectionColor = Color.Orange;
											break;
										case 5:
											resultTextBox.SelectionColor = Color.Aqua;
											break;
										case 6:
											resultTextBox.SelectionColor = Color.Purple;
											break;
										case 7:
											resultTextBox.SelectionColor = Color.DarkBlue;
											break;
										case 8:
											resultTextBox.SelectionColor = Color.DarkRed;
											break;
										case 9:
											resultTextBox.SelectionColor = Color.DarkGreen;
											break;
									}
								}
								resultTextBox.AppendText(String.Format("{0,4:0}", msd[m,l,num,2]));
							}
							resultTextBox.AppendText("\n");
						}
					}
				}

				// Reached after any item, or after none if no item button was checked. The table
				// stays in resultTextBox and progress is reset.
				statusLabel.Text = "Output completed";
				progressBar.Value = 0;
				progressPercent.Text = "0 %";
				// The finished title starts with a space, " FDTD CHECKER", and adds " - " and the
				// base name when one is set.
				if(currentFileNameTrim == "")
				{
					this.Text = " FDTD CHECKER";
				}
				else
				{
					this.Text =" FDTD CHECKER" + " - " + currentFileNameTrim;
				}
			}
			catch (OutOfMemoryException)
			{
				// An OutOfMemoryException while building the table is reported. The text written
				// so far stays in the box, and progress is not reset on this path.
				System.Windows.Forms.MessageBox.Show("Out of memory",
					"Memory Allocation Error");
			}
			catch (System.ObjectDisposedException)
			{
			}
		}

		/// <summary>
		/// Opens the English help file through Help.ShowHelp; helpEnSubMenu and helpEnToolButton
		/// share this handler. The file name is given without a directory.
		/// </summary>
		private void helpEnSubMenu_Click(object sender, System.EventArgs e)
		{
            Help.ShowHelp(this, "VA-FDTD_CHECKER_HELP_en.chm");
		}

		/// <summary>
		/// Japanese help, shared by helpJpSubMenu and helpJpToolButton.
		/// </summary>
		private void helpJpSubMenu_Click(object sender, System.EventArgs e)
		{
            Help.ShowHelp(this, "VA-FDTD_CHECKER_HELP_jp.chm");
		}
		/// <summary>
		/// Shows the version form modally with this form as its owner, so the main window is
		/// blocked until the version form closes.
		/// </summary>
		private void verinfoMenu_Click(object sender, System.EventArgs e)
		{
			// A new VerinfoForm is created on each click.
			VerinfoForm verinfoForm = new VerinfoForm();
			verinfoForm.ShowDialog(this);
		}

		/// <summary>
		/// Selecting the whole index when the box gets focus lets a typed number replace the old
		/// one; an empty box has nothing to select.
		/// </summary>
		private void ijkTextBox_Enter(object sender, System.EventArgs e)
		{
			if(ijkTextBox.Text.Length > 0){ijkTextBox.SelectAll();}
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form then releases its own resources and child controls.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.procMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpEnSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpJpSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.verinfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.startToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.helpEnToolButton = new System.Windows.Forms.ToolStripButton();
            this.helpJpToolButton = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.xyRadioButton = new System.Windows.Forms.RadioButton();
            this.yzRadioButton = new System.Windows.Forms.RadioButton();
            this.xzRadioButton = new System.Windows.Forms.RadioButton();
            this.ijkLabel = new System.Windows.Forms.Label();
            this.ijkTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ixLabel = new System.Windows.Forms.Label();
            this.jxLabel = new System.Windows.Forms.Label();
            this.kxLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.msdzRadioButton = new System.Windows.Forms.RadioButton();
            this.bczRadioButton = new System.Windows.Forms.RadioButton();
            this.msdyRadioButton = new System.Windows.Forms.RadioButton();
            this.bcyRadioButton = new System.Windows.Forms.RadioButton();
            this.msdxRadioButton = new System.Windows.Forms.RadioButton();
            this.bcxRadioButton = new System.Windows.Forms.RadioButton();
            this.plzRadioButton = new System.Windows.Forms.RadioButton();
            this.plyRadioButton = new System.Windows.Forms.RadioButton();
            this.plxRadioButton = new System.Windows.Forms.RadioButton();
            this.piRadioButton = new System.Windows.Forms.RadioButton();
            this.miRadioButton = new System.Windows.Forms.RadioButton();
            this.resultTextBox = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.progressPercent = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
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
            this.menuStrip1.Size = new System.Drawing.Size(712, 24);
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
            this.openMenu.Image = ((System.Drawing.Image)(resources.GetObject("openMenu.Image")));
            this.openMenu.Name = "openMenu";
            this.openMenu.Size = new System.Drawing.Size(120, 22);
            this.openMenu.Text = "Open(&O)";
            this.openMenu.ToolTipText = "Open";
            this.openMenu.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // exitMenu
            // 
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size(120, 22);
            this.exitMenu.Text = "Exit(&X)";
            this.exitMenu.ToolTipText = "Exit";
            this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
            // 
            // procMenu
            // 
            this.procMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startMenu});
            this.procMenu.Name = "procMenu";
            this.procMenu.Size = new System.Drawing.Size(74, 20);
            this.procMenu.Text = "Process(&P)";
            this.procMenu.ToolTipText = "Process";
            // 
            // startMenu
            // 
            this.startMenu.Enabled = false;
            this.startMenu.Image = ((System.Drawing.Image)(resources.GetObject("startMenu.Image")));
            this.startMenu.Name = "startMenu";
            this.startMenu.Size = new System.Drawing.Size(121, 22);
            this.startMenu.Text = "Check(&C)";
            this.startMenu.ToolTipText = "Check";
            this.startMenu.Click += new System.EventHandler(this.startMenu_Click);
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
            this.helpEnSubMenu.Image = ((System.Drawing.Image)(resources.GetObject("helpEnSubMenu.Image")));
            this.helpEnSubMenu.Name = "helpEnSubMenu";
            this.helpEnSubMenu.Size = new System.Drawing.Size(166, 22);
            this.helpEnSubMenu.Text = "Help(English)(&E)";
            this.helpEnSubMenu.ToolTipText = "Help(English)";
            this.helpEnSubMenu.Click += new System.EventHandler(this.helpEnSubMenu_Click);
            // 
            // helpJpSubMenu
            // 
            this.helpJpSubMenu.Image = ((System.Drawing.Image)(resources.GetObject("helpJpSubMenu.Image")));
            this.helpJpSubMenu.Name = "helpJpSubMenu";
            this.helpJpSubMenu.Size = new System.Drawing.Size(166, 22);
            this.helpJpSubMenu.Text = "Help(Japanese)(&J)";
            this.helpJpSubMenu.ToolTipText = "Help(Japanese)";
            this.helpJpSubMenu.Click += new System.EventHandler(this.helpJpSubMenu_Click);
            // 
            // verinfoMenu
            // 
            this.verinfoMenu.Name = "verinfoMenu";
            this.verinfoMenu.Size = new System.Drawing.Size(166, 22);
            this.verinfoMenu.Text = "Version(&V)";
            this.verinfoMenu.ToolTipText = "Version";
            this.verinfoMenu.Click += new System.EventHandler(this.verinfoMenu_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolButton,
            this.toolStripSeparator1,
            this.startToolButton,
            this.toolStripSeparator3,
            this.helpEnToolButton,
            this.helpJpToolButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(712, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // openToolButton
            // 
            this.openToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolButton.Image")));
            this.openToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolButton.Name = "openToolButton";
            this.openToolButton.Size = new System.Drawing.Size(23, 22);
            this.openToolButton.Text = "Open";
            this.openToolButton.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // startToolButton
            // 
            this.startToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.startToolButton.Enabled = false;
            this.startToolButton.Image = ((System.Drawing.Image)(resources.GetObject("startToolButton.Image")));
            this.startToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startToolButton.Name = "startToolButton";
            this.startToolButton.Size = new System.Drawing.Size(23, 22);
            this.startToolButton.Text = "Check";
            this.startToolButton.Click += new System.EventHandler(this.startMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // helpEnToolButton
            // 
            this.helpEnToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpEnToolButton.Image = ((System.Drawing.Image)(resources.GetObject("helpEnToolButton.Image")));
            this.helpEnToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpEnToolButton.Name = "helpEnToolButton";
            this.helpEnToolButton.Size = new System.Drawing.Size(23, 22);
            this.helpEnToolButton.Text = "Help(English)";
            this.helpEnToolButton.ToolTipText = "Help(English)";
            this.helpEnToolButton.Click += new System.EventHandler(this.helpEnSubMenu_Click);
            // 
            // helpJpToolButton
            // 
            this.helpJpToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpJpToolButton.Image = ((System.Drawing.Image)(resources.GetObject("helpJpToolButton.Image")));
            this.helpJpToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpJpToolButton.Name = "helpJpToolButton";
            this.helpJpToolButton.Size = new System.Drawing.Size(23, 22);
            this.helpJpToolButton.Text = "Help(Japanese)";
            this.helpJpToolButton.Click += new System.EventHandler(this.helpJpSubMenu_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Configuration files (*.fdc)|*.fdc|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Read Configuration File (.fdc)";
            // 
            // xyRadioButton
            // 
            this.xyRadioButton.AutoSize = true;
            this.xyRadioButton.Location = new System.Drawing.Point(91, 16);
            this.xyRadioButton.Name = "xyRadioButton";
            this.xyRadioButton.Size = new System.Drawing.Size(35, 16);
            this.xyRadioButton.TabIndex = 3;
            this.xyRadioButton.Text = "xy";
            this.xyRadioButton.UseVisualStyleBackColor = true;
            this.xyRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xyRadioButton_KeyPress);
            this.xyRadioButton.CheckedChanged += new System.EventHandler(this.xyRadioButton_CheckedChanged);
            // 
            // yzRadioButton
            // 
            this.yzRadioButton.AutoSize = true;
            this.yzRadioButton.Checked = true;
            this.yzRadioButton.Location = new System.Drawing.Point(11, 16);
            this.yzRadioButton.Name = "yzRadioButton";
            this.yzRadioButton.Size = new System.Drawing.Size(34, 16);
            this.yzRadioButton.TabIndex = 1;
            this.yzRadioButton.TabStop = true;
            this.yzRadioButton.Text = "yz";
            this.yzRadioButton.UseVisualStyleBackColor = true;
            this.yzRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.yzRadioButton_KeyPress);
            this.yzRadioButton.CheckedChanged += new System.EventHandler(this.yzRadioButton_CheckedChanged);
            // 
            // xzRadioButton
            // 
            this.xzRadioButton.AutoSize = true;
            this.xzRadioButton.Location = new System.Drawing.Point(51, 16);
            this.xzRadioButton.Name = "xzRadioButton";
            this.xzRadioButton.Size = new System.Drawing.Size(34, 16);
            this.xzRadioButton.TabIndex = 2;
            this.xzRadioButton.Text = "xz";
            this.xzRadioButton.UseVisualStyleBackColor = true;
            this.xzRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xzRadioButton_KeyPress);
            this.xzRadioButton.CheckedChanged += new System.EventHandler(this.xzRadioButton_CheckedChanged);
            // 
            // ijkLabel
            // 
            this.ijkLabel.AutoSize = true;
            this.ijkLabel.Location = new System.Drawing.Point(132, 18);
            this.ijkLabel.Name = "ijkLabel";
            this.ijkLabel.Size = new System.Drawing.Size(18, 12);
            this.ijkLabel.TabIndex = 5;
            this.ijkLabel.Text = "i =";
            this.ijkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ijkTextBox
            // 
            this.ijkTextBox.Location = new System.Drawing.Point(153, 15);
            this.ijkTextBox.Name = "ijkTextBox";
            this.ijkTextBox.Size = new System.Drawing.Size(56, 19);
            this.ijkTextBox.TabIndex = 4;
            this.ijkTextBox.Text = "1";
            this.ijkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ijkTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ijkTextBox_KeyPress);
            this.ijkTextBox.Enter += new System.EventHandler(this.ijkTextBox_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(246, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "ix =";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(306, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "jx =";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(366, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "kx =";
            // 
            // ixLabel
            // 
            this.ixLabel.AutoSize = true;
            this.ixLabel.Location = new System.Drawing.Point(271, 137);
            this.ixLabel.Name = "ixLabel";
            this.ixLabel.Size = new System.Drawing.Size(11, 12);
            this.ixLabel.TabIndex = 11;
            this.ixLabel.Text = "0";
            this.ixLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jxLabel
            // 
            this.jxLabel.AutoSize = true;
            this.jxLabel.Location = new System.Drawing.Point(331, 137);
            this.jxLabel.Name = "jxLabel";
            this.jxLabel.Size = new System.Drawing.Size(11, 12);
            this.jxLabel.TabIndex = 12;
            this.jxLabel.Text = "0";
            this.jxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kxLabel
            // 
            this.kxLabel.AutoSize = true;
            this.kxLabel.Location = new System.Drawing.Point(391, 137);
            this.kxLabel.Name = "kxLabel";
            this.kxLabel.Size = new System.Drawing.Size(11, 12);
            this.kxLabel.TabIndex = 13;
            this.kxLabel.Text = "0";
            this.kxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.yzRadioButton);
            this.groupBox1.Controls.Add(this.xzRadioButton);
            this.groupBox1.Controls.Add(this.xyRadioButton);
            this.groupBox1.Controls.Add(this.ijkLabel);
            this.groupBox1.Controls.Add(this.ijkTextBox);
            this.groupBox1.Location = new System.Drawing.Point(5, 119);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 40);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Surface";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.msdzRadioButton);
            this.groupBox2.Controls.Add(this.bczRadioButton);
            this.groupBox2.Controls.Add(this.msdyRadioButton);
            this.groupBox2.Controls.Add(this.bcyRadioButton);
            this.groupBox2.Controls.Add(this.msdxRadioButton);
            this.groupBox2.Controls.Add(this.bcxRadioButton);
            this.groupBox2.Controls.Add(this.plzRadioButton);
            this.groupBox2.Controls.Add(this.plyRadioButton);
            this.groupBox2.Controls.Add(this.plxRadioButton);
            this.groupBox2.Controls.Add(this.piRadioButton);
            this.groupBox2.Controls.Add(this.miRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(5, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(702, 60);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Check Item";
            // 
            // msdzRadioButton
            // 
            this.msdzRadioButton.AutoSize = true;
            this.msdzRadioButton.Location = new System.Drawing.Point(585, 38);
            this.msdzRadioButton.Name = "msdzRadioButton";
            this.msdzRadioButton.Size = new System.Drawing.Size(100, 16);
            this.msdzRadioButton.TabIndex = 11;
            this.msdzRadioButton.Text = "z Bount. Const.";
            this.msdzRadioButton.UseVisualStyleBackColor = true;
            this.msdzRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msdzRadioButton_KeyPress);
            // 
            // bczRadioButton
            // 
            this.bczRadioButton.AutoSize = true;
            this.bczRadioButton.Location = new System.Drawing.Point(240, 38);
            this.bczRadioButton.Name = "bczRadioButton";
            this.bczRadioButton.Size = new System.Drawing.Size(80, 16);
            this.bczRadioButton.TabIndex = 8;
            this.bczRadioButton.Text = "z Boundary";
            this.bczRadioButton.UseVisualStyleBackColor = true;
            this.bczRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bczRadioButton_KeyPress);
            // 
            // msdyRadioButton
            // 
            this.msdyRadioButton.AutoSize = true;
            this.msdyRadioButton.Location = new System.Drawing.Point(470, 38);
            this.msdyRadioButton.Name = "msdyRadioButton";
            this.msdyRadioButton.Size = new System.Drawing.Size(103, 16);
            this.msdyRadioButton.TabIndex = 10;
            this.msdyRadioButton.Text = "y Bound. Const.";
            this.msdyRadioButton.UseVisualStyleBackColor = true;
            this.msdyRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msdyRadioButton_KeyPress);
            // 
            // bcyRadioButton
            // 
            this.bcyRadioButton.AutoSize = true;
            this.bcyRadioButton.Location = new System.Drawing.Point(125, 38);
            this.bcyRadioButton.Name = "bcyRadioButton";
            this.bcyRadioButton.Size = new System.Drawing.Size(81, 16);
            this.bcyRadioButton.TabIndex = 7;
            this.bcyRadioButton.Text = "y Boundary";
            this.bcyRadioButton.UseVisualStyleBackColor = true;
            this.bcyRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bcyRadioButton_KeyPress);
            // 
            // msdxRadioButton
            // 
            this.msdxRadioButton.AutoSize = true;
            this.msdxRadioButton.Location = new System.Drawing.Point(355, 38);
            this.msdxRadioButton.Name = "msdxRadioButton";
            this.msdxRadioButton.Size = new System.Drawing.Size(103, 16);
            this.msdxRadioButton.TabIndex = 9;
            this.msdxRadioButton.Text = "x Bound. Const.";
            this.msdxRadioButton.UseVisualStyleBackColor = true;
            this.msdxRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msdxRadioButton_KeyPress);
            // 
            // bcxRadioButton
            // 
            this.bcxRadioButton.AutoSize = true;
            this.bcxRadioButton.Location = new System.Drawing.Point(10, 38);
            this.bcxRadioButton.Name = "bcxRadioButton";
            this.bcxRadioButton.Size = new System.Drawing.Size(81, 16);
            this.bcxRadioButton.TabIndex = 6;
            this.bcxRadioButton.Text = "x Boundary";
            this.bcxRadioButton.UseVisualStyleBackColor = true;
            this.bcxRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bcxRadioButton_KeyPress);
            // 
            // plzRadioButton
            // 
            this.plzRadioButton.AutoSize = true;
            this.plzRadioButton.Location = new System.Drawing.Point(470, 16);
            this.plzRadioButton.Name = "plzRadioButton";
            this.plzRadioButton.Size = new System.Drawing.Size(88, 16);
            this.plzRadioButton.TabIndex = 5;
            this.plzRadioButton.Text = "z PML Depth";
            this.plzRadioButton.UseVisualStyleBackColor = true;
            this.plzRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plzRadioButton_KeyPress);
            // 
            // plyRadioButton
            // 
            this.plyRadioButton.AutoSize = true;
            this.plyRadioButton.Location = new System.Drawing.Point(355, 16);
            this.plyRadioButton.Name = "plyRadioButton";
            this.plyRadioButton.Size = new System.Drawing.Size(89, 16);
            this.plyRadioButton.TabIndex = 4;
            this.plyRadioButton.Text = "y PML Depth";
            this.plyRadioButton.UseVisualStyleBackColor = true;
            this.plyRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plyRadioButton_KeyPress);
            // 
            // plxRadioButton
            // 
            this.plxRadioButton.AutoSize = true;
            this.plxRadioButton.Location = new System.Drawing.Point(240, 16);
            this.plxRadioButton.Name = "plxRadioButton";
            this.plxRadioButton.Size = new System.Drawing.Size(89, 16);
            this.plxRadioButton.TabIndex = 3;
            this.plxRadioButton.Text = "x PML Depth";
            this.plxRadioButton.UseVisualStyleBackColor = true;
            this.plxRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plxRadioButton_KeyPress);
            // 
            // piRadioButton
            // 
            this.piRadioButton.AutoSize = true;
            this.piRadioButton.Location = new System.Drawing.Point(125, 16);
            this.piRadioButton.Name = "piRadioButton";
            this.piRadioButton.Size = new System.Drawing.Size(90, 16);
            this.piRadioButton.TabIndex = 2;
            this.piRadioButton.Text = "PML Material";
            this.piRadioButton.UseVisualStyleBackColor = true;
            this.piRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.piRadioButton_KeyPress);
            // 
            // miRadioButton
            // 
            this.miRadioButton.AutoSize = true;
            this.miRadioButton.Checked = true;
            this.miRadioButton.Location = new System.Drawing.Point(10, 16);
            this.miRadioButton.Name = "miRadioButton";
            this.miRadioButton.Size = new System.Drawing.Size(64, 16);
            this.miRadioButton.TabIndex = 1;
            this.miRadioButton.TabStop = true;
            this.miRadioButton.Text = "Material";
            this.miRadioButton.UseVisualStyleBackColor = true;
            this.miRadioButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.miRadioButton_KeyPress);
            // 
            // resultTextBox
            // 
            this.resultTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resultTextBox.Font = new System.Drawing.Font("Courier New", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultTextBox.Location = new System.Drawing.Point(5, 165);
            this.resultTextBox.MaxLength = 0;
            this.resultTextBox.Name = "resultTextBox";
            this.resultTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.resultTextBox.Size = new System.Drawing.Size(703, 414);
            this.resultTextBox.TabIndex = 23;
            this.resultTextBox.TabStop = false;
            this.resultTextBox.Text = "";
            this.resultTextBox.WordWrap = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.progressBar,
            this.progressPercent});
            this.statusStrip1.Location = new System.Drawing.Point(0, 585);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(712, 22);
            this.statusStrip1.TabIndex = 24;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(150, 17);
            this.statusLabel.Text = "Ready";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(450, 16);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // progressPercent
            // 
            this.progressPercent.AutoSize = false;
            this.progressPercent.Name = "progressPercent";
            this.progressPercent.Size = new System.Drawing.Size(50, 17);
            this.progressPercent.Text = "0 %";
            this.progressPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 607);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.resultTextBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.kxLabel);
            this.Controls.Add(this.jxLabel);
            this.Controls.Add(this.ixLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "VA-FDTD CHECKER";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
