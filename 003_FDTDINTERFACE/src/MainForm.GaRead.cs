/*
 * Reads a comma-separated target spectrum file, evaluates the TransmissionMCK model at the same
 * frequencies using the seven parameters typed into the GA text boxes, and turns both data sets
 * into pixel points for up to three plots. The file is read twice. The first pass counts the rows
 * whose first field is numeric so every array can be sized, and the second pass fills those
 * arrays. The transmission radio button decides whether columns 2 and 3 are read and whether the
 * second and third plots (pictureBox8, pictureBox5) are computed and refreshed. All results are
 * kept in the form fields declared here, and the picture boxes are refreshed once the fields are
 * filled.
 */
namespace FDTD_INTERFACE
{
	public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Plot area for the third value column. Its size scales ps_mckTargetTrn, ps_mckTargetTrndB
        /// and their model counterparts, and it is only recomputed and refreshed in transmission
        /// mode.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox5;
        /// <summary>
        /// Plot area for the first value column. Its width and height scale both the target points
        /// and the model points for that column.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// Top-of-axis value label for the first column: "1" in linear and combination display, the
        /// rounded maximum dB value in dB display.
        /// </summary>
        private System.Windows.Forms.Label absValueMaxLabel;
        private System.Windows.Forms.RadioButton transmissionRadioButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog4;
        /// <summary>
        /// The min and max labels show the ends of the frequency axis, converted back into the unit
        /// selected by unitFreq.
        /// </summary>
        private System.Windows.Forms.Label trnMinLabel;
        private System.Windows.Forms.Label absMaxLabel;
        private System.Windows.Forms.Label absMinLabel;
        private System.Windows.Forms.Label trnMaxLabel;
        /// <summary>
        /// The seven model-parameter boxes are parsed in the order m1, m2, m3, c1, c2, k1, k2.
        /// Masses and stiffnesses must be greater than zero and damping must be zero or more, or
        /// the model is not evaluated.
        /// </summary>
        private System.Windows.Forms.TextBox m2GATextBox;
        private System.Windows.Forms.TextBox k1GATextBox;
        private System.Windows.Forms.TextBox c1GATextBox;
        private System.Windows.Forms.TextBox m1GATextBox;
        private System.Windows.Forms.TextBox m3GATextBox;
        private System.Windows.Forms.TextBox k2GATextBox;
        private System.Windows.Forms.TextBox c2GATextBox;
        /// <summary>
        /// Choose how the value axis is labelled: linear, dB, or combination (linear for columns 1
        /// and 2, dB for column 3).
        /// </summary>
        private System.Windows.Forms.RadioButton GAdBRadioButton;
        private System.Windows.Forms.RadioButton GALinearRadioButton;
        private System.Windows.Forms.RadioButton GACombiRadioButton;
        private System.Windows.Forms.Label trnValueMaxLabel;
        private System.Windows.Forms.Label abs2MaxLabel;
        private System.Windows.Forms.Label abs2MinLabel;
        private System.Windows.Forms.Label abs2ValueMaxLabel;
        /// <summary>
        /// Plot area for the second value column, used only in transmission mode.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox8;
        /// <summary>
        /// Number of rows whose first field parses as a number. Every data and point array below is
        /// sized to it on each load.
        /// </summary>
        private int nfCount;
        /// <summary>
        /// Frequency per numeric row, scaled by unitFreq: 1 keeps the value, 2 multiplies by 1000
        /// (10.0E+2), 3 multiplies by 1,000,000 (10.0E+5).
        /// </summary>
        private double[] mckFreq;
        /// <summary>
        /// Target linear values from file columns 1, 2 and 3. The second and third are filled only
        /// in transmission mode; otherwise they remain zero.
        /// </summary>
        private double[] mckTargetAbs;
        private double[] mckTargetAbs2;
        private double[] mckTargetTrn;
        /// <summary>
        /// Model values returned by TransmissionMCK. They stay zero when the parameter boxes fail
        /// validation.
        /// </summary>
        private double[] mckApproxAbs;
        private double[] mckApproxAbs2;
        private double[] mckApproxTrn;
        /// <summary>
        /// dB form of each value, computed as 10·log10(1/v). The value 1000 is stored instead
        /// whenever v is zero or negative.
        /// </summary>
        private double[] mckTargetAbsdB;
        private double[] mckTargetAbs2dB;
        private double[] mckTargetTrndB;
        private double[] mckApproxAbsdB;
        private double[] mckApproxAbs2dB;
        private double[] mckApproxTrndB;
        /// <summary>
        /// Ends of the logarithmic frequency axis, derived from the smallest and largest
        /// frequencies through searchMinFreq and searchMaxFreq.
        /// </summary>
        private double minFreq;
        private double maxFreq;
        /// <summary>
        /// Top of each dB axis. Each dB point's height is divided by the matching field.
        /// </summary>
        private double maxAbsdB;
        private double maxAbs2dB;
        private double maxTrndB;
        /// <summary>
        /// Pixel points for each curve, computed from the matching data array and picture box size.
        /// The index equals the data row.
        /// </summary>
        private System.Drawing.Point[] ps_mckTargetAbs;
        private System.Drawing.Point[] ps_mckTargetAbs2;
        private System.Drawing.Point[] ps_mckTargetTrn;
        private System.Drawing.Point[] ps_mckApproxAbs;
        private System.Drawing.Point[] ps_mckApproxAbs2;
        private System.Drawing.Point[] ps_mckApproxTrn;
        private System.Drawing.Point[] ps_mckTargetAbsdB;
        private System.Drawing.Point[] ps_mckTargetAbs2dB;
        private System.Drawing.Point[] ps_mckTargetTrndB;
        private System.Drawing.Point[] ps_mckApproxAbsdB;
        private System.Drawing.Point[] ps_mckApproxAbs2dB;
        private System.Drawing.Point[] ps_mckApproxTrndB;
        /// <summary>
        /// Set to true only at the end of a load that raised no exception.
        /// </summary>
        private bool GAreadFlag;
        /// <summary>
        /// Set when any target or model value is zero or negative, so its dB value could not be
        /// computed and dB display is refused.
        /// </summary>
        private bool GAdBFlag;
        /// <summary>
        /// True when file columns 1 and 2 are equal on every numeric row in transmission mode. In
        /// that case the c2, k2 and m3 boxes are disabled.
        /// </summary>
        private bool GASymFlag;
        #region GA
        /// <summary>
        /// Handles the GA read button. Cancelling the dialog does nothing and leaves all previously
        /// loaded data in place.
        /// </summary>
        private void GAReadButton_Click(object sender, System.EventArgs e)
        {
            if (this.openFileDialog4.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // imckFreqlinePeek counts every line, including headers and blank lines, so the
                // second pass can call ReadLine exactly that many times.
                this.nfCount = 0;
                int imckFreqlinePeek = 0;
                using (System.IO.FileStream fs = new System.IO.FileStream(
                    this.openFileDialog4.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The file is decoded as Shift_JIS in both passes.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(
                       fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        try
                        {
                            while (sr.Peek() >= 0)
                            {
                                string line = sr.ReadLine();
                                // Splitting a blank line yields a single empty field, which fails
                                // TryParse, so the line is skipped like a header.
                                string[] numbers = line.Split(new char[] { ',' });

                                double freqTmp = 0.0;
                                // Only the first field is tested here. Missing or bad later
                                // columns surface as exceptions in the second pass.
                                if (System.Double.TryParse(numbers[0], out freqTmp))
                                {
                                    this.nfCount++;
                                }

                                // Incremented for every line, parseable or not, so it equals the
                                // total line count.
                                imckFreqlinePeek++;
                            }
                        }
                        catch (System.IO.EndOfStreamException eof)
                        {
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                        catch (System.NullReferenceException en)
                        {
                            System.Windows.Forms.MessageBox.Show("Reading file failed (#80)", "File Read Error");
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                        catch (System.FormatException efor)
                        {
                            System.Windows.Forms.MessageBox.Show("Reading file failed (#81)", "File Read Error");
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                        finally
                        {
                            //ストリームをクローズ
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                    }
                }

                // The file is reopened so the second pass starts from the first line again.
                using (System.IO.FileStream fs = new System.IO.FileStream(
                    this.openFileDialog4.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(
                       fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        
                        try
                        {
                            // Cleared on every load. From here on, any non-positive target or
                            // model value sets it again.
                            this.GAdBFlag = false;             

                            // Arrays are replaced on each load, so data from an earlier file never
                            // mixes with the new one.
                            this.mckFreq = new double[this.nfCount];
                            this.mckTargetAbs = new double[this.nfCount];
                            this.mckTargetAbs2 = new double[this.nfCount];
                            this.mckTargetTrn = new double[this.nfCount];
                            this.ps_mckTargetAbs = new System.Drawing.Point[this.nfCount];
                            this.ps_mckTargetAbs2 = new System.Drawing.Point[this.nfCount];
                            this.ps_mckTargetTrn = new System.Drawing.Point[this.nfCount];

                            this.mckTargetAbsdB = new double[this.nfCount];
                            this.mckTargetAbs2dB = new double[this.nfCount];
                            this.mckTargetTrndB = new double[this.nfCount];
                            this.ps_mckTargetAbsdB = new System.Drawing.Point[this.nfCount];
                            this.ps_mckTargetAbs2dB = new System.Drawing.Point[this.nfCount];
                            this.ps_mckTargetTrndB = new System.Drawing.Point[this.nfCount];

                            // i advances only on numeric rows, so it stays below nfCount while
                            // imckFreqline walks every line.
                            int i = 0;
                            double combiAbs = 0.0;
                            double combiAbs2 = 0.0;
                            double combiTrndB = 0.0;
                            // Holds the sum of |column 2 − column 1| over all rows. For example,
                            // rows (0.3, 0.3) and (0.5, 0.5) give exactly 0, which marks the data
                            // as symmetric.
                            double symmetricCan = 0.0;
                            // Looping imckFreqlinePeek times means ReadLine is called once per
                            // line counted in the first pass.
                            for (int imckFreqline = 0; imckFreqline < imckFreqlinePeek; imckFreqline++)
                            {
                                string line = sr.ReadLine();
                                string[] numbers = line.Split(new char[] { ',' });

                                double freqTmp = 0.0;
                                if (System.Double.TryParse(numbers[0], out freqTmp))
                                {
                                    // Example: a field "2.5" with unitFreq 2 becomes 2500. With a
                                    // unitFreq other than 1, 2 or 3, the entry is left at 0.
                                    if (this.unitFreq == 1)
                                    {
                                        this.mckFreq[i] = System.Double.Parse(numbers[0]);
                                    }
                                    else if (this.unitFreq == 2)
                                    {
                                        this.mckFreq[i] = System.Double.Parse(numbers[0]) * 10.0E+2;
                                    }
                                    else if (this.unitFreq == 3)
                                    {
                                        this.mckFreq[i] = System.Double.Parse(numbers[0]) * 10.0E+5;
                                    }

                                    // A row with too few columns throws IndexOutOfRangeException
                                    // (#80). A non-numeric value throws FormatException (#81).
                                    this.mckTargetAbs[i] = System.Double.Parse(numbers[1]);
                                    if (System.Double.Parse(numbers[1]) > 0.0)
                                    {
                                        // Example: 0.1 gives 10·log10(10) = 10 dB, and 0.5 gives
                                        // about 3.01 dB. Larger values give smaller dB values.
                                        this.mckTargetAbsdB[i] = 10.0 * System.Math.Log10(1.0 / System.Double.Parse(numbers[1]));
                                    }
                                    else
                                    {
                                        this.GAdBFlag = true;
                                        // Records that this value has no dB form. The 1000
                                        // placeholder keeps the array filled, but dB display is
                                        // blocked later.
                                        this.mckTargetAbsdB[i] = 1000.0;
                                    }
                                    // Columns 2 and 3 are read only in transmission mode, so a
                                    // two-column file is enough otherwise.
                                    if (this.transmissionRadioButton.Checked)
                                    {
                                        this.mckTargetAbs2[i] = System.Double.Parse(numbers[2]);
                                        if (System.Double.Parse(numbers[2]) > 0.0)
                                        {
                                            this.mckTargetAbs2dB[i] = 10.0 * System.Math.Log10(1.0 / System.Double.Parse(numbers[2]));
                                        }
                                        else
                                        {
                                            this.GAdBFlag = true;
                                            this.mckTargetAbs2dB[i] = 1000.0;
                                        }
                                        symmetricCan += System.Math.Abs(System.Double.Parse(numbers[2]) - System.Double.Parse(numbers[1]));

                                        this.mckTargetTrn[i] = System.Double.Parse(numbers[3]);
                                        if (System.Double.Parse(numbers[3]) > 0.0)
                                        {
                                            this.mckTargetTrndB[i] = 10.0 * System.Math.Log10(1.0 / System.Double.Parse(numbers[3]));
                                        }
                                        else
                                        {
                                            this.GAdBFlag = true;
                                            this.mckTargetTrndB[i] = 1000.0;
                                        }

                                        // These sums feed combiRatio. The transmission side is
                                        // summed in dB, while the two absorption sides are summed
                                        // in linear form.
                                        combiTrndB += this.mckTargetTrndB[i];
                                        combiAbs += this.mckTargetAbs[i];
                                        combiAbs2 += this.mckTargetAbs2[i];
                                    }
                                    i++;
                                }
                            }
                            if (this.transmissionRadioButton.Checked)
                            {
                                // Example: transmission dB values 10 and 20 sum to 30; column-1
                                // values 0.4 and 0.6 sum to 1.0; column-2 values 0.2 and 0.8 sum
                                // to 1.0. The ratio is then 30 / ((1.0 + 1.0) / 2) = 30.
                                this.combiRatio = combiTrndB / ((combiAbs + combiAbs2) / 2.0);
                            }
                            // In the symmetric case, c2, k2 and m3 are disabled. They are still
                            // parsed and range-checked below, so they must keep valid values for
                            // the model to run.
                            if (this.transmissionRadioButton.Checked && symmetricCan == 0.0)
                            {
                                this.GASymFlag = true;
                                this.c2GATextBox.Enabled = false;
                                this.k2GATextBox.Enabled = false;
                                this.m3GATextBox.Enabled = false;
                            }
                            else
                            {
                                this.GASymFlag = false;
                                this.c2GATextBox.Enabled = true;
                                this.k2GATextBox.Enabled = true;
                                // c2 and k2 are re-enabled in this branch, but m3 is enabled only
                                // in transmission mode. Outside it, m3 keeps whatever Enabled
                                // state it already had.
                                if (this.transmissionRadioButton.Checked)
                                {
                                    this.m3GATextBox.Enabled = true;
                                }
                            }

                            // Reading is finished here. The remaining work uses only the filled
                            // arrays.
                            if (sr != null)
                            {
                                sr.Close();
                            }

                            // The axis limits must be set before the pixel mapping, because both
                            // the X formula and the dB Y formula divide by them.
                            this.minFreq = this.searchMinFreq(this.double_array_min_func(this.mckFreq));
                            this.maxFreq = this.searchMaxFreq(this.double_array_max_func(this.mckFreq));
                            // maxAbs2dB and maxTrndB are computed even outside transmission mode;
                            // there they come from the all-zero arrays.
                            this.maxAbsdB = this.searchMaxdB(this.double_array_max_func(this.mckTargetAbsdB));
                            this.maxAbs2dB = this.searchMaxdB(this.double_array_max_func(this.mckTargetAbs2dB));
                            this.maxTrndB = this.searchMaxdB(this.double_array_max_func(this.mckTargetTrndB));

                            for (int k = 0; k < this.nfCount; k++)
                            {
                                // Frequency is mapped on a log2 scale. Example: minFreq 100,
                                // maxFreq 1600, width 400 and f = 400 give log2(4) · 400 /
                                // log2(16) = 2 · 400 / 4 = 200 px.
                                this.ps_mckTargetAbs[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox4.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));
                                this.ps_mckTargetAbsdB[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox4.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));

                                // Linear Y is measured from the bottom edge, with 1.0 at the top.
                                // Example: value 0.25 and height 200 give 200 − 50 = 150.
                                this.ps_mckTargetAbs[k].Y = (int)(this.pictureBox4.Size.Height - (int)(this.mckTargetAbs[k] * this.pictureBox4.Size.Height));
                                // dB Y is scaled by the axis maximum. Example: 10 dB with maxAbsdB
                                // 20 and height 200 gives 200 − 100 = 100.
                                this.ps_mckTargetAbsdB[k].Y = (int)(this.pictureBox4.Size.Height - (int)(this.mckTargetAbsdB[k] * this.pictureBox4.Size.Height / this.maxAbsdB));

                                // Points for the second and third columns are computed only in
                                // transmission mode, each against its own picture box.
                                if (this.transmissionRadioButton.Checked)
                                {
                                    this.ps_mckTargetAbs2[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox8.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));
                                    this.ps_mckTargetAbs2dB[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox8.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));

                                    this.ps_mckTargetAbs2[k].Y = (int)(this.pictureBox8.Size.Height - (int)(this.mckTargetAbs2[k] * this.pictureBox8.Size.Height));
                                    this.ps_mckTargetAbs2dB[k].Y = (int)(this.pictureBox8.Size.Height - (int)(this.mckTargetAbs2dB[k] * this.pictureBox8.Size.Height / this.maxAbs2dB));

                                    this.ps_mckTargetTrn[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox5.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));
                                    this.ps_mckTargetTrndB[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox5.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));

                                    this.ps_mckTargetTrn[k].Y = (int)(this.pictureBox5.Size.Height - (int)(this.mckTargetTrn[k] * this.pictureBox5.Size.Height));
                                    this.ps_mckTargetTrndB[k].Y = (int)(this.pictureBox5.Size.Height - (int)(this.mckTargetTrndB[k] * this.pictureBox5.Size.Height / this.maxTrndB));
                                }
                            }

                            // Model arrays are freshly zeroed. If the parameter check below fails,
                            // they stay zero and are still mapped to points along the bottom edge.
                            this.mckApproxAbs = new double[this.nfCount];
                            this.mckApproxAbs2 = new double[this.nfCount];
                            this.mckApproxTrn = new double[this.nfCount];
                            this.ps_mckApproxAbs = new System.Drawing.Point[this.nfCount];
                            this.ps_mckApproxAbs2 = new System.Drawing.Point[this.nfCount];
                            this.ps_mckApproxTrn = new System.Drawing.Point[this.nfCount];

                            this.mckApproxAbsdB = new double[this.nfCount];
                            this.mckApproxAbs2dB = new double[this.nfCount];
                            this.mckApproxTrndB = new double[this.nfCount];
                            this.ps_mckApproxAbsdB = new System.Drawing.Point[this.nfCount];
                            this.ps_mckApproxAbs2dB = new System.Drawing.Point[this.nfCount];
                            this.ps_mckApproxTrndB = new System.Drawing.Point[this.nfCount];

                            // Order is m1, m2, m3, c1, c2, k1, k2, matching the argument order
                            // passed to TransmissionMCK.
                            double[] mckParams = new double[7];


                            // All seven boxes must parse, masses and stiffnesses must be greater
                            // than zero, and damping must be zero or more. A failure skips the
                            // model evaluation without any message.
                            if (System.Double.TryParse(this.m1GATextBox.Text, out mckParams[0]) && System.Double.TryParse(this.m2GATextBox.Text, out mckParams[1]) && System.Double.TryParse(this.m3GATextBox.Text, out mckParams[2]) && System.Double.TryParse(this.c1GATextBox.Text, out mckParams[3]) && System.Double.TryParse(this.c2GATextBox.Text, out mckParams[4]) && System.Double.TryParse(this.k1GATextBox.Text, out mckParams[5]) && System.Double.TryParse(this.k2GATextBox.Text, out mckParams[6]) && (mckParams[0] > 0.0) && (mckParams[1] > 0.0) && (mckParams[2] > 0.0) && (mckParams[3] >= 0.0) && (mckParams[4] >= 0.0) && (mckParams[5] > 0.0) && (mckParams[6] > 0.0))
                            {
                                for (int k = 0; k < this.nfCount; k++)
                                {
                                    double ApproxAbsTmp = 0.0;
                                    double ApproxAbs2Tmp = 0.0;
                                    double ApproxTrnTmp = 0.0;
                                    // Called once per frequency with the parameters in the stored
                                    // order. It returns one model value for each of the three
                                    // columns.
                                    this.TransmissionMCK(this.mckFreq[k], mckParams[0], mckParams[1], mckParams[2], mckParams[3], mckParams[4], mckParams[5], mckParams[6], out ApproxAbsTmp, out ApproxAbs2Tmp, out ApproxTrnTmp);

                                    this.mckApproxAbs[k] = ApproxAbsTmp;
                                    // Model values follow the same dB rule as the file values, so
                                    // a non-positive model output also blocks dB display.
                                    if (ApproxAbsTmp > 0.0)
                                    {
                                        this.mckApproxAbsdB[k] = 10.0 * System.Math.Log10(1.0 / this.mckApproxAbs[k]);
                                    }
                                    else
                                    {
                                        this.GAdBFlag = true;
                                        this.mckApproxAbsdB[k] = 1000.0;
                                    }

                                    // The second and third model outputs are kept only in
                                    // transmission mode.
                                    if (this.transmissionRadioButton.Checked)
                                    {
                                        this.mckApproxAbs2[k] = ApproxAbs2Tmp;
                                        if (ApproxAbs2Tmp > 0.0)
                                        {
                                            this.mckApproxAbs2dB[k] = 10.0 * System.Math.Log10(1.0 / this.mckApproxAbs2[k]);
                                        }
                                        else
                                        {
                                            this.GAdBFlag = true;
                                            this.mckApproxAbs2dB[k] = 1000.0;
                                        }

                                        this.mckApproxTrn[k] = ApproxTrnTmp;
                                        if (this.mckApproxTrn[k] > 0.0)
                                        {
                                            this.mckApproxTrndB[k] = 10.0 * System.Math.Log10(1.0 / this.mckApproxTrn[k]);
                                        }
                                        else
                                        {
                                            this.GAdBFlag = true;
                                            this.mckApproxTrndB[k] = 1000.0;
                                        }
                                    }
                                }
                            }

                            // Model points use the same formulas and axis limits as the target
                            // points, so both curves overlay on the same scale.
                            for (int k = 0; k < this.nfCount; k++)
                            {
                                this.ps_mckApproxAbs[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox4.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));
                                this.ps_mckApproxAbsdB[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox4.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));

                                this.ps_mckApproxAbs[k].Y = (int)(this.pictureBox4.Size.Height - (int)(this.mckApproxAbs[k] * this.pictureBox4.Size.Height));
                                this.ps_mckApproxAbsdB[k].Y = (int)(this.pictureBox4.Size.Height - (int)(this.mckApproxAbsdB[k] * this.pictureBox4.Size.Height / this.maxAbsdB));

                                if (this.transmissionRadioButton.Checked)
                                {
                                    this.ps_mckApproxAbs2[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox8.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));
                                    this.ps_mckApproxAbs2dB[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox8.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));

                                    this.ps_mckApproxAbs2[k].Y = (int)(this.pictureBox8.Size.Height - (int)(this.mckApproxAbs2[k] * this.pictureBox8.Size.Height));
                                    this.ps_mckApproxAbs2dB[k].Y = (int)(this.pictureBox8.Size.Height - (int)(this.mckApproxAbs2dB[k] * this.pictureBox8.Size.Height / this.maxAbs2dB));

                                    this.ps_mckApproxTrn[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox5.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));
                                    this.ps_mckApproxTrndB[k].X = (int)(System.Math.Log(this.mckFreq[k] / this.minFreq, 2.0) * this.pictureBox5.Size.Width / System.Math.Log(this.maxFreq / this.minFreq, 2.0));

                                    this.ps_mckApproxTrn[k].Y = (int)(this.pictureBox5.Size.Height - (int)(this.mckApproxTrn[k] * this.pictureBox5.Size.Height));
                                    this.ps_mckApproxTrndB[k].Y = (int)(this.pictureBox5.Size.Height - (int)(this.mckApproxTrndB[k] * this.pictureBox5.Size.Height / this.maxTrndB));
                                }
                            }

                            
                            // Frequencies are divided by the same factor used when reading, so the
                            // labels show the file's unit. "{0:0}" rounds to whole numbers; for
                            // example, 1234 Hz with unitFreq 2 is shown as "1".
                            if (this.unitFreq == 1)
                            {
                                this.absMinLabel.Text = System.String.Format("{0:0}", this.minFreq);
                                this.absMaxLabel.Text = System.String.Format("{0:0}", this.maxFreq);
                                this.abs2MinLabel.Text = System.String.Format("{0:0}", this.minFreq);
                                this.abs2MaxLabel.Text = System.String.Format("{0:0}", this.maxFreq);
                                this.trnMinLabel.Text = System.String.Format("{0:0}", this.minFreq);
                                this.trnMaxLabel.Text = System.String.Format("{0:0}", this.maxFreq);
                            }
                            else if (this.unitFreq == 2)
                            {
                                this.absMinLabel.Text = System.String.Format("{0:0}", this.minFreq / 10.0E+2);
                                this.absMaxLabel.Text = System.String.Format("{0:0}", this.maxFreq / 10.0E+2);
                                this.abs2MinLabel.Text = System.String.Format("{0:0}", this.minFreq / 10.0E+2);
                                this.abs2MaxLabel.Text = System.String.Format("{0:0}", this.maxFreq / 10.0E+2);
                                this.trnMinLabel.Text = System.String.Format("{0:0}", this.minFreq / 10.0E+2);
                                this.trnMaxLabel.Text = System.String.Format("{0:0}", this.maxFreq / 10.0E+2);
                            }
                            else if (this.unitFreq == 3)
                            {
                                this.absMinLabel.Text = System.String.Format("{0:0}", this.minFreq / 10.0E+5);
                                this.absMaxLabel.Text = System.String.Format("{0:0}", this.maxFreq / 10.0E+5);
                                this.abs2MinLabel.Text = System.String.Format("{0:0}", this.minFreq / 10.0E+5);
                                this.abs2MaxLabel.Text = System.String.Format("{0:0}", this.maxFreq / 10.0E+5);
                                this.trnMinLabel.Text = System.String.Format("{0:0}", this.minFreq / 10.0E+5);
                                this.trnMaxLabel.Text = System.String.Format("{0:0}", this.maxFreq / 10.0E+5);
                            }
                           
                            // Only the top-of-axis value labels depend on the chosen display mode.
                            if (this.GALinearRadioButton.Checked)
                            {
                                this.absValueMaxLabel.Text = System.String.Format("{0:0}", 1);
                                this.abs2ValueMaxLabel.Text = System.String.Format("{0:0}", 1);
                                this.trnValueMaxLabel.Text = System.String.Format("{0:0}", 1);

                            }
                            else if (this.GAdBRadioButton.Checked)
                            {
                                // When any value had no dB form, the form switches to linear
                                // display and shows a warning. The value labels are not updated by
                                // this call in that case.
                                if (this.GAdBFlag)
                                {
                                    this.GALinearRadioButton.Checked = true;
                                    System.Windows.Forms.MessageBox.Show("The data contains zero", "dB expression can not be available");
                                }
                                else
                                {
                                    this.absValueMaxLabel.Text = System.String.Format("{0:0}", this.maxAbsdB);
                                    this.abs2ValueMaxLabel.Text = System.String.Format("{0:0}", this.maxAbs2dB);
                                    this.trnValueMaxLabel.Text = System.String.Format("{0:0}", this.maxTrndB);
                                }
                            }
                            else if (this.GACombiRadioButton.Checked)
                            {
                                // Combination display keeps columns 1 and 2 on the linear scale
                                // (top label 1) and shows column 3 in dB.
                                if (this.GAdBFlag)
                                {
                                    this.GALinearRadioButton.Checked = true;
                                    System.Windows.Forms.MessageBox.Show("The data contains zero", "dB expression can not be available");
                                }
                                else
                                {
                                    this.absValueMaxLabel.Text = System.String.Format("{0:0}", 1);
                                    this.abs2ValueMaxLabel.Text = System.String.Format("{0:0}", 1);
                                    this.trnValueMaxLabel.Text = System.String.Format("{0:0}", this.maxTrndB);
                                }
                            }

                            // Refresh forces the picture boxes to repaint from the new point
                            // arrays. The second and third plots are refreshed only in
                            // transmission mode.
                            this.pictureBox4.Refresh();
                            if (this.transmissionRadioButton.Checked)
                            {
                                this.pictureBox8.Refresh();
                                this.pictureBox5.Refresh();
                            }
                            // Reached only when nothing above threw an exception. A failed load
                            // skips this line, so the flag keeps its earlier value.
                            this.GAreadFlag = true;
                        }
                        catch (System.IndexOutOfRangeException ei)
                        {
                            System.Windows.Forms.MessageBox.Show("Reading file failed (#80)", "File Read Error");
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                        catch (System.OutOfMemoryException oem)
                        {
                            System.Windows.Forms.MessageBox.Show("Out of memory (#82)", "Memory Allocation Error");
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                        catch (System.FormatException efor)
                        {
                            System.Windows.Forms.MessageBox.Show("Reading file failed (#81)", "File Read Error");
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                        finally
                        {
                            //ストリームをクローズ
                            if (sr != null)
                            {
                                sr.Close();
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
