/*
 * Loads a simulation's size header from a binary ".fdc" file, shows the grid dimensions and an
 * estimated memory need, and drives a run/pause/stop cycle for a 2D or 3D FDTD solver. A file is
 * picked through the open menu, and readData parses the header into the grid fields (dim, ix, jx,
 * kx, tx, tdr). Only a successful parse enables Play. Play then runs the solver on the UI thread.
 * Pause spins a message-pumping wait loop that Play (while calculating) or Stop ends through the
 * shared PauseBreak flag.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.IO;

#endregion

#region Namespace production

namespace FDTD_SOLVER
{
    /// <summary>
    /// Windows form.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Process of initializing
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays 3 until a header is read, so the 3D branch is the default; readData overwrites it
        /// with the file's first value.
        /// </summary>
        private int dim = 3; // 2D-CASE OR 3D-CASE
        private int ix;  // x軸方向の要素数
        private int jx;  // y軸方向の要素数
        private int kx;  // z軸方向の要素数
        private int tx;  // 時刻ステップ数
        private int tdr; // PMLの厚さの最大値　PMLに於いて、深さdのPMLによる反射係数rは
                         // r=exp[-2α(d/l)^2]⇒r=exp[-8γ(d/l)^2]で表される
        private double dammy;
        private int idammy;
        /// <summary>
        /// Estimated bytes the solver needs, derived from the grid size in readData and used only
        /// to fill reqMemLabel.
        /// </summary>
        private double requiredMemory;
        /// <summary>
        /// Set by Stop and never cleared by the handlers shown here.
        /// </summary>
        private bool IsAborting;
        /// <summary>
        /// True only while playToolButton_Click is inside the solver call; it decides whether a
        /// Play click starts a run or resumes a pause.
        /// </summary>
        private bool IsCalculating;
        /// <summary>
        /// Wait flag for pauseToolButton_Click: cleared when a pause starts, set by Play during a
        /// run or by Stop to end the wait.
        /// </summary>
        private bool PauseBreak;
        /// <summary>
        /// Full path of the last chosen file; readData also overwrites it, so outside callers
        /// update it too.
        /// </summary>
        private string currentFileName = "";
        /// <summary>
        /// File name with no directory and no extension, shown in the window title.
        /// </summary>
        private string currentFileNameTrim = "";

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem openMenu;
        private ToolStrip toolStrip1;
        private ToolStripButton openToolButton;
        private OpenFileDialog openFileDialog1;
        private ToolStripButton playToolButton;
        private ToolStripButton pauseToolButton;
        private ToolStripButton stopToolButton;
        private ProgressBar progressBarAll;
        private Label progressLabelAll;
        private Label ixLabel;
        private Label jxLabel;
        private Label kxLabel;
        private Label label49;
        private Label label48;
        private Label label14;
        private Label reqMemLabel;
        private Label label3;
        private ToolStripMenuItem procMenu;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem helpEnSubMenu;
        private ToolStripMenuItem verinfoMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton helpEnToolButton;
        private ToolStripMenuItem playMenu;
        private ToolStripMenuItem pauseMenu;
        private ToolStripMenuItem stopMenu;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label finishDateLabel;
        private Label predictedTimeLabel;
        private Label timeAllLabel;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem exitMenu;
        private ToolStripMenuItem helpJpSubMenu;
        private ToolStripButton helpJpToolButton;

        private void exitMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A cancelled dialog leaves the current file and all grid fields untouched.
        /// </summary>
        private void openMenu_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                currentFileName = openFileDialog1.FileName;
                readData(currentFileName);
            }
        }

        /// <summary>
        /// Application programming interface of reading data
        /// </summary>
        /// <param name="currentFileName">specified file name</param>
        public void readData(string currentFileName)
        {
            // Reads the header from the ".fdc" file that shares the given path's base name,
            // whatever extension was passed. Labels are set and Play is enabled only when the
            // whole header parses. On failure a message box is shown, and fields read before the
            // error keep their new values.
            this.currentFileName = currentFileName;
            // The path must contain a dot, or Substring throws. For "C:\sim\model.fdx" the trimmed
            // name becomes "model". With no separator, ii is -1 and the whole name before the dot
            // is kept.
            int ii = currentFileName.LastIndexOf('.');
            currentFileNameTrim = currentFileName.Substring(0, ii);
            // Strips the directory by taking everything after the last separator of the full path.
            ii = currentFileName.LastIndexOf(Path.DirectorySeparatorChar);
            currentFileNameTrim = currentFileNameTrim.Substring(ii + 1, currentFileNameTrim.Length - ii - 1);

            this.Text = "VA-FDTD SOLVER - " + currentFileNameTrim;

            int iii = currentFileName.LastIndexOf('.');
            // For "C:\sim\model.fdx" this opens "C:\sim\model.fdc", beside the chosen file.
            string current_fdc_filename = currentFileName.Substring(0, iii) + ".fdc";


            try
            {
            using (FileStream binary_file_stream_fdc = new FileStream(current_fdc_filename, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binary_reader_fdc = new BinaryReader(binary_file_stream_fdc))
                {
                    try
                    {
                        // Every header value is stored as a double and truncated to int where an
                        // integer is needed. Any value other than 2 takes the 3D layout.
                        dim  = (int)binary_reader_fdc.ReadDouble();
                        if (dim == 2)
                        {
                            // The 2D header holds 19 doubles after dim: ix, jx, tx, ten skipped
                            // doubles, four skipped integers, then tdr. kx is not read, so it
                            // keeps its earlier value.
                            ix  = (int)binary_reader_fdc.ReadDouble();
                            jx  = (int)binary_reader_fdc.ReadDouble();
                            tx  = (int)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            tdr = (int)binary_reader_fdc.ReadDouble();

                            ixLabel.Text = string.Format("{0:0}", ix);
                            jxLabel.Text = string.Format("{0:0}", jx);
                            kxLabel.Text = "NA";

                            // Uses 428 bytes per cell over a grid padded by one cell on each side,
                            // plus 10%. For ix = jx = 100 that is 428 * 102 * 102 = 4,452,912,
                            // then 4,898,203.2 bytes, shown as "About 4.67 [MByte]".
                            requiredMemory = 428.0 * (ix + 2) * (jx + 2);
                            requiredMemory = requiredMemory + requiredMemory / 10.0;
                        }
                        else
                        {
                            // The 3D header holds 25 doubles after dim: ix, jx, kx, tx, fourteen
                            // skipped doubles, five skipped integers, then tdr. The reader must
                            // consume exactly this sequence, or tdr lands on the wrong value.
                            ix  = (int)binary_reader_fdc.ReadDouble();
                            jx  = (int)binary_reader_fdc.ReadDouble();
                            kx  = (int)binary_reader_fdc.ReadDouble();
                            tx  = (int)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            dammy = (double)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            idammy = (int)binary_reader_fdc.ReadDouble();
                            tdr = (int)binary_reader_fdc.ReadDouble();

                            ixLabel.Text = string.Format("{0:0}", ix);
                            jxLabel.Text = string.Format("{0:0}", jx);
                            kxLabel.Text = string.Format("{0:0}", kx);

                            // Uses 732 bytes per padded cell, plus 10%. For 200 cells per axis:
                            // 732 * 202^3 = 6,033,442,656, then about 6.64e9 bytes, shown as
                            // "About 6.18 [GByte]".
                            requiredMemory = 732.0 * (ix + 2) * (jx + 2) * (kx + 2);
                            requiredMemory = requiredMemory + requiredMemory / 10.0;
                        }

                        // Picks the largest binary unit the value strictly exceeds, so exactly
                        // 1024 bytes still prints as "About 1024.00 [Byte]".
                        if (requiredMemory > 1024.0 * 1024.0 * 1024.0 * 1024.0)
                        {
                            reqMemLabel.Text = string.Format("About {0:0.00} [TByte]", (requiredMemory) / 1024.0 / 1024.0 / 1024.0 / 1024.0);
                        }
                        else if (requiredMemory > 1024.0 * 1024.0 * 1024.0)
                        {
                            reqMemLabel.Text = string.Format("About {0:0.00} [GByte]", (requiredMemory) / 1024.0 / 1024.0 / 1024.0);
                        }
                        else if (requiredMemory > 1024.0 * 1024.0)
                        {
                            reqMemLabel.Text = string.Format("About {0:0.00} [MByte]", (requiredMemory) / 1024.0 / 1024.0);
                        }
                        else if (requiredMemory > 1024.0)
                        {
                            reqMemLabel.Text = string.Format("About {0:0.00} [KByte]", (requiredMemory) / 1024.0);
                        }
                        else
                        {
                            reqMemLabel.Text = string.Format("About {0:0.00} [Byte]", (requiredMemory));
                        }

                        this.Text = "VA-FDTD SOLVER - " + currentFileNameTrim;

                        // Reached only after the whole header and all labels succeed, so a failed
                        // read never enables a run.
                        playToolButton.Enabled = true;
                        playMenu.Enabled = true;

                    }
                    catch (NullReferenceException)
                    {
                        // Each catch shows the same message; the reader is closed again in
                        // finally, which is harmless after Close.
                        MessageBox.Show("Reading fdc file failed", "Read File Error");
                        if (binary_reader_fdc != null) { binary_reader_fdc.Close(); }
                    }
                    catch (EndOfStreamException)
                    {
                        MessageBox.Show("Reading fdc file failed", "Read File Error");
                        if (binary_reader_fdc != null) { binary_reader_fdc.Close(); }
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Reading fdc file failed", "Read File Error");
                        if (binary_reader_fdc != null) { binary_reader_fdc.Close(); }
                    }
                    finally
                    {
                        if (binary_reader_fdc != null) { binary_reader_fdc.Close(); }
                    }
                }
            }
            }
            catch (IOException)
            {
                // Catches a missing or locked ".fdc" file. EndOfStreamException is an IOException
                // too, but the inner handler catches it first.
                MessageBox.Show("Reading fdc file failed", "Read File Error");
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("Reading fdc file failed", "Read File Error");
            }
        }

        private void playToolButton_Click(object sender, EventArgs e)
        {
            // A first click starts a run; a click during a run can only come while paused, because
            // Pause re-enables Play, and it resumes.
            if (IsCalculating == false)
            {
                timeAllLabel.Text = "00.00:00:00";
                predictedTimeLabel.Text = "00.00:00:00";
                finishDateLabel.Text = "0000/00/00 00:00:00";

                // Locks file and help actions and exposes Pause/Stop for the length of the solver
                // call, which blocks this handler until it returns.
                openToolButton.Enabled = false;
                fileMenu.Enabled = false;
                helpEnToolButton.Enabled = false;
                helpJpToolButton.Enabled = false;
                helpMenu.Enabled = false;
                playToolButton.Enabled = false;
                playMenu.Enabled = false;
                pauseToolButton.Enabled = true;
                pauseMenu.Enabled = true;
                stopToolButton.Enabled = true;
                stopMenu.Enabled = true;

                IsCalculating = true;

                // Uses the dimension from the last successful (or partly successful) header read.
                if (dim == 2) 
                { 
                    FDTD_2D(); 
                } 
                else 
                { 
                    FDTD_3D(); 
                }

                // Runs once the solver call returns, whether it finished or stopped, and restores
                // the idle button state.
                IsCalculating = false;

                openToolButton.Enabled = true;
                fileMenu.Enabled = true;
                helpEnToolButton.Enabled = true;
                helpJpToolButton.Enabled = true;
                helpMenu.Enabled = true;
                playToolButton.Enabled = true;
                playMenu.Enabled = true;
                pauseToolButton.Enabled = false;
                pauseMenu.Enabled = false;
                stopToolButton.Enabled = false;
                stopMenu.Enabled = false;
            }
            else
            {
                // Ends the wait loop in pauseToolButton_Click so the paused run continues.
                PauseBreak = true;
            }
        }

        private void stopToolButton_Click(object sender, EventArgs e)
        {
            // Setting PauseBreak too releases a pending pause wait, so Stop works while paused.
            IsAborting = true;
            PauseBreak = true;
        }

        private void pauseToolButton_Click(object sender, EventArgs e)
        {
            // Swaps the buttons so Play can resume during the pause.
            playToolButton.Enabled = true;
            playMenu.Enabled = true;
            pauseToolButton.Enabled = false;
            pauseMenu.Enabled = false;

            // 計算を一時停止する(「再生」または「停止」ボタンが押されるまで待機する)
            PauseBreak = false;
            // Sleep(1) keeps the wait from busy-spinning, and DoEvents lets Play, Stop or closing
            // the window be handled. The loop also ends when the form is no longer Created, so
            // closing the window does not leave it waiting.
            do
            {
                System.Threading.Thread.Sleep(1);//ビジー状態を避ける
                Application.DoEvents();
            }
            while (!PauseBreak && this.Created);

            // Restores the running-state buttons before returning to whatever code was pumping
            // messages when Pause was clicked.
            playToolButton.Enabled = false;
            playMenu.Enabled = false;
            pauseToolButton.Enabled = true;
            pauseMenu.Enabled = true;
        }
    }
}

#endregion
