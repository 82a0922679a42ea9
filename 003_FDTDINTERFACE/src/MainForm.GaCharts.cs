/*
 * Draws a model's fitted curves against target curves on three frequency charts, two for
 * absorption and one for transmission, and handles the controls around them. Each chart's Paint
 * handler first clears the box and draws a background grid, then the red target polyline, then the
 * blue approximation polyline on top. The polylines come from point arrays held in form fields,
 * with separate dB variants. The six curve routines share errmckFlag: after any of them fails it
 * is set, and all six stop drawing. The display-mode handlers relabel the axes and then call
 * Refresh, which runs the same paint path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FDTD_INTERFACE {
    public partial class MainForm : Form {
        /// <summary>
        /// Clears the transmission box to white and draws a dotted grid on it: vertical lines at
        /// equal divisions of the width, one division per whole octave between minFreq and maxFreq,
        /// and horizontal lines at one to four fifths of the height. nfCount and mckFreq are
        /// accepted but not read here.
        /// </summary>
        private void draw_backline_mckTrn(
            int nfCount,
            double[] mckFreq,
            double minFreq,
            double maxFreq,
            PaintEventArgs e
        ) {
            // The cast truncates log2 of the frequency ratio. For example, minFreq 125 and maxFreq
            // 4000 give a ratio of 32, so numsegf is 5; a ratio of 40 also gives 5. When numsegf
            // is 0 or 1 the vertical loop does not run, so no division by numsegf takes place.
            int numsegf = (int)Math.Log(maxFreq / minFreq, 2);

            e.Graphics.Clear(Color.White);

            Pen ScaleP = new Pen(Color.Gray, 0.5F);

            // Inner lines only: i runs from 1 to numsegf-1, so the chart edges get no line. With
            // width 500 and numsegf 5, the lines fall at x = 100, 200, 300 and 400.
            for (int i = 1; i <= numsegf - 1; i++) {
                // A dotted line is built from one 1-pixel segment every 4 pixels, from y=4j+1 to
                // 4j+2. A height of 200 gives 50 dots per vertical line.
                for (int j = 0; j < pictureBox5.Size.Height / 4; j++) {
                    Point[] p = new Point[2];
                    p[0].X = (int)((double)pictureBox5.Size.Width / numsegf * i);
                    p[1].X = (int)((double)pictureBox5.Size.Width / numsegf * i);
                    p[0].Y = j * 4 + 1;
                    p[1].Y = j * 4 + 2;
                    e.Graphics.DrawLines(ScaleP, p);
                }
            }

            // The four horizontal loops differ only in their y value. Height/5 is an integer
            // division done before the multiply, so a height of 203 gives rows at 40, 80, 120 and
            // 160.
            for (int i = 0; i < pictureBox5.Size.Width / 4; i++) {
                Point[] p = new Point[2];
                p[0].Y = pictureBox5.Size.Height / 5;
                p[1].Y = pictureBox5.Size.Height / 5;
                p[0].X = i * 4 + 1;
                p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(ScaleP, p);
            }

            for (int i = 0; i < pictureBox5.Size.Width / 4; i++) {
                Point[] p = new Point[2];
                p[0].Y = pictureBox5.Size.Height / 5 * 2;
                p[1].Y = pictureBox5.Size.Height / 5 * 2;
                p[0].X = i * 4 + 1;
                p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(ScaleP, p);
            }

            for (int i = 0; i < pictureBox5.Size.Width / 4; i++) {
                Point[] p = new Point[2];
                p[0].Y = pictureBox5.Size.Height / 5 * 3;
                p[1].Y = pictureBox5.Size.Height / 5 * 3;
                p[0].X = i * 4 + 1;
                p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(ScaleP, p);
            }

            for (int i = 0; i < pictureBox5.Size.Width / 4; i++) {
                Point[] p = new Point[2];
                p[0].Y = pictureBox5.Size.Height / 5 * 4;
                p[1].Y = pictureBox5.Size.Height / 5 * 4;
                p[0].X = i * 4 + 1;
                p[1].X = i * 4 + 2;
                e.Graphics.DrawLines(ScaleP, p);
            }
        }

        /// <summary>
        /// Draws the red target absorption curve on the first absorption chart. Drawing is skipped
        /// after an earlier failure, when there are fewer than two frequencies, or when the linear
        /// point array is null or empty. Linear and combined modes draw the linear points, and dB
        /// mode draws the dB points. If none of the three radio buttons is checked, nothing is
        /// drawn.
        /// </summary>
        private void draw_mainline_mckTargetAbs(int nfCount, PaintEventArgs e) {
            if (
                (errmckFlag == false) &&
                (nfCount > 1) &&
                (ps_mckTargetAbs != null && ps_mckTargetAbs.Length > 0)
            ) {
                Pen TargetP = new Pen(Color.Red, 1.5F);
                // Only the linear array is checked above, so the dB array may still be null or too
                // short here. ArgumentNullException derives from ArgumentException, so the catch
                // also covers a null dB array.
                try {
                    if (GALinearRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetAbs);
                    }
                    else if (GAdBRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetAbsdB);
                    }
                    else if (GACombiRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetAbs);
                    }
                } catch (System.ArgumentException) {
                    // Setting the shared flag makes every curve routine skip drawing on later
                    // repaints, so this message appears once instead of on each Paint.
                    errmckFlag = true;
                    MessageBox.Show("Reading file failed (#50)", "Argument Error");
                }
            }
        }

        /// <summary>
        /// Same as the first target routine, but for the second absorption chart, using the second
        /// set of point arrays. The pen turns dark red when GASymFlag is set.
        /// </summary>
        private void draw_mainline_mckTargetAbs2(int nfCount, PaintEventArgs e) {
            if (
                (errmckFlag == false) &&
                (nfCount > 1) &&
                (ps_mckTargetAbs2 != null && ps_mckTargetAbs2.Length > 0)
            ) {
                Pen TargetP = new Pen(Color.Red, 1.5F);
                if (GASymFlag == true) {
                    TargetP.Color = System.Drawing.Color.DarkRed;
                }
                try {
                    if (GALinearRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetAbs2);
                    }
                    else if (GAdBRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetAbs2dB);
                    }
                    else if (GACombiRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetAbs2);
                    }
                } catch (System.ArgumentException) {
                    errmckFlag = true;
                    MessageBox.Show("Reading file failed (#50)", "Argument Error");
                }
            }
        }

        /// <summary>
        /// Draws the transmission target curve. Unlike the absorption routines, combined mode draws
        /// the dB points here. This matches the mode handlers, which label the transmission axis
        /// with maxTrndB in both dB and combined modes.
        /// </summary>
        private void draw_mainline_mckTargetTrn(int nfCount, PaintEventArgs e) {
            if (
                (errmckFlag == false) &&
                (nfCount > 1) &&
                (ps_mckTargetTrn != null && ps_mckTargetTrn.Length > 0)
            ) {
                Pen TargetP = new Pen(Color.Red, 1.5F);
                try {
                    if (GALinearRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetTrn);
                    }
                    else if (GAdBRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetTrndB);
                    }
                    else if (GACombiRadioButton.Checked == true) {
                        e.Graphics.DrawLines(TargetP, ps_mckTargetTrndB);
                    }
                } catch (System.ArgumentException) {
                    errmckFlag = true;
                    MessageBox.Show("Reading file failed (#50)", "Argument Error");
                }
            }
        }

        /// <summary>
        /// Draws the blue approximation curve on the first absorption chart. It uses the same
        /// guards, mode choice and error handling as the target routine, and it is called after it
        /// so the blue line is painted over the red one.
        /// </summary>
        private void draw_mainline_mckApproxAbs(int nfCount, PaintEventArgs e) {
            if (
                (errmckFlag == false) &&
                (nfCount > 1) &&
                (ps_mckApproxAbs != null && ps_mckApproxAbs.Length > 0)
            ) {
                Pen ApproxP = new Pen(Color.Blue, 1.5F);

                try {
                    if (GALinearRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxAbs);
                    }
                    else if (GAdBRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxAbsdB);
                    }
                    else if (GACombiRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxAbs);
                    }
                } catch (System.ArgumentException) {
                    errmckFlag = true;
                    MessageBox.Show("Reading file failed (#50)", "Argument Error");
                }
            }
        }

        /// <summary>
        /// Draws the approximation for the second absorption chart. The pen becomes dark blue when
        /// GASymFlag is set, matching the dark red of the second target curve.
        /// </summary>
        private void draw_mainline_mckApproxAbs2(int nfCount, PaintEventArgs e) {
            if (
                (errmckFlag == false) &&
                (nfCount > 1) &&
                (ps_mckApproxAbs2 != null && ps_mckApproxAbs2.Length > 0)
            ) {
                Pen ApproxP = new Pen(Color.Blue, 1.5F);
                if (GASymFlag == true) {
                    ApproxP.Color = Color.DarkBlue;
                }
                try {
                    if (GALinearRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxAbs2);
                    }
                    else if (GAdBRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxAbs2dB);
                    }
                    else if (GACombiRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxAbs2);
                    }
                } catch (System.ArgumentException) {
                    errmckFlag = true;
                    MessageBox.Show("Reading file failed (#50)", "Argument Error");
                }
            }
        }

        /// <summary>
        /// Draws the transmission approximation curve. As with the transmission target, combined
        /// mode uses the dB points.
        /// </summary>
        private void draw_mainline_mckApproxTrn(int nfCount, PaintEventArgs e) {
            if (
                (errmckFlag == false) &&
                (nfCount > 1) &&
                (ps_mckApproxTrn != null && ps_mckApproxTrn.Length > 0)
            ) {
                Pen ApproxP = new Pen(Color.Blue, 1.5F);

                try {
                    if (GALinearRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxTrn);
                    }
                    else if (GAdBRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxTrndB);
                    }
                    else if (GACombiRadioButton.Checked == true) {
                        e.Graphics.DrawLines(ApproxP, ps_mckApproxTrndB);
                    }
                } catch (System.ArgumentException) {
                    errmckFlag = true;
                    MessageBox.Show("Reading file failed (#50)", "Argument Error");
                }
            }
        }

        /// <summary>
        /// Paint handler for the first absorption chart. Call order matters: the background routine
        /// clears the box, so it must run before both curves. This handler only needs nfCount &gt;
        /// 0, but the curve routines themselves require more than one frequency.
        /// </summary>
        private void pictureBox4_Paint(object sender, PaintEventArgs e) {
            // Absorption

            if (nfCount > 0) {
                draw_backline_mckAbs(nfCount, mckFreq, minFreq, maxFreq, e);
                draw_mainline_mckTargetAbs(nfCount, e);
                draw_mainline_mckApproxAbs(nfCount, e);
            }
        }

        private void pictureBox8_Paint(object sender, PaintEventArgs e) {
            // Absorption

            if (nfCount > 0) {
                draw_backline_mckAbs2(nfCount, mckFreq, minFreq, maxFreq, e);
                draw_mainline_mckTargetAbs2(nfCount, e);
                draw_mainline_mckApproxAbs2(nfCount, e);
            }
        }

        /// <summary>
        /// Paint handler for the transmission chart. The same order applies: grid first, then
        /// target, then approximation.
        /// </summary>
        private void pictureBox5_Paint(object sender, PaintEventArgs e) {
            // Transmission

            if (nfCount > 0) {
                draw_backline_mckTrn(nfCount, mckFreq, minFreq, maxFreq, e);
                draw_mainline_mckTargetTrn(nfCount, e);
                draw_mainline_mckApproxTrn(nfCount, e);
            }
        }

        /// <summary>
        /// When this option becomes checked, it hides the second absorption chart, the transmission
        /// chart and their labels, and disables m3GATextBox. The GASymFlag block is outside the
        /// Checked test, so it runs on every CheckedChanged, including when this button is being
        /// unchecked.
        /// </summary>
        private void wallbackedRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (wallbackedRadioButton.Checked == true) {
                pictureBox8.Visible = false;
                abs2Label1.Visible = false;
                abs2MinLabel.Visible = false;
                abs2MaxLabel.Visible = false;
                abs2ValueMaxLabel.Visible = false;
                abs2ValueMinLabel.Visible = false;

                pictureBox5.Visible = false;
                trnLabel1.Visible = false;
                trnMinLabel.Visible = false;
                trnMaxLabel.Visible = false;
                trnValueMaxLabel.Visible = false;
                trnValueMinLabel.Visible = false;

                m3GATextBox.Enabled = false;
            }

            if (GASymFlag) {
                c2GATextBox.Enabled = true;
                k2GATextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the second absorption chart, the transmission chart and their labels, and enables
        /// m3GATextBox. The GASymFlag block runs afterwards, so under symmetry m3 stays disabled
        /// even though it was just enabled. c2, k2 and m3 are also disabled there; under symmetry
        /// the TextChanged handlers further down fill them from c1, k1 and m1.
        /// </summary>
        private void transmissionRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (transmissionRadioButton.Checked == true) {
                pictureBox8.Visible = true;
                abs2Label1.Visible = true;
                abs2MinLabel.Visible = true;
                abs2MaxLabel.Visible = true;
                abs2ValueMaxLabel.Visible = true;
                abs2ValueMinLabel.Visible = true;

                pictureBox5.Visible = true;
                trnLabel1.Visible = true;
                trnMinLabel.Visible = true;
                trnMaxLabel.Visible = true;
                trnValueMaxLabel.Visible = true;
                trnValueMinLabel.Visible = true;

                m3GATextBox.Enabled = true;
            }

            if (GASymFlag) {
                c2GATextBox.Enabled = false;
                k2GATextBox.Enabled = false;
                m3GATextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Relabels all three charts for the current display mode and repaints them. The two
        /// handlers that follow have the same body, so any radio button in the group gives the same
        /// result.
        /// </summary>
        private void GALinearRadioButton_CheckedChanged(object sender, EventArgs e) {
            // unitFreq chooses the divisor for the frequency-axis labels: 1 for no divisor, 2 for
            // 1000, 3 for 1e6. Any other value leaves the labels unchanged. Format {0:0} rounds to
            // a whole number, so minFreq 125 and maxFreq 4000 with unitFreq 2 display as "0" and
            // "4".
            if (unitFreq == 1) {
                absMinLabel.Text = string.Format("{0:0}", minFreq);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq);
                trnMinLabel.Text = string.Format("{0:0}", minFreq);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq);
            }
            else if (unitFreq == 2) {
                absMinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
                trnMinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
            }
            else if (unitFreq == 3) {
                absMinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
                trnMinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
            }

            // Only the upper value labels are rewritten. Linear mode uses 1 as the top of every
            // chart.
            if (GALinearRadioButton.Checked == true) {
                absValueMaxLabel.Text = string.Format("{0:0}", 1);
                abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                trnValueMaxLabel.Text = string.Format("{0:0}", 1);
            }
            else if (GAdBRadioButton.Checked == true) {
                // GAdBFlag blocks dB display. Checking the linear button raises the group's
                // CheckedChanged handlers again, so the linear branch relabels and repaints before
                // the message box is shown.
                if (GAdBFlag) {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else {
                    absValueMaxLabel.Text = string.Format("{0:0}", maxAbsdB);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", maxAbs2dB);
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }
            else if (GACombiRadioButton.Checked == true) {
                // Combined mode keeps linear scaling, with a top of 1, for both absorption charts
                // and dB scaling for transmission. This matches the point arrays the curve
                // routines choose in combined mode.
                if (GAdBFlag) {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else {
                    absValueMaxLabel.Text = string.Format("{0:0}", 1);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }

            // Refresh repaints at once through the Paint handlers above. The second absorption
            // chart and the transmission chart are refreshed only in transmission mode, because
            // they are hidden otherwise.
            pictureBox4.Refresh();
            if (transmissionRadioButton.Checked == true) {
                pictureBox8.Refresh();
                pictureBox5.Refresh();
            }
        }

        /// <summary>
        /// Identical to the linear handler. Whichever button raised the event, the body reads the
        /// Checked state of all three buttons.
        /// </summary>
        private void GAdBRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (unitFreq == 1) {
                absMinLabel.Text = string.Format("{0:0}", minFreq);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq);
                trnMinLabel.Text = string.Format("{0:0}", minFreq);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq);
            }
            else if (unitFreq == 2) {
                absMinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
                trnMinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
            }
            else if (unitFreq == 3) {
                absMinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
                trnMinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
            }

            if (GALinearRadioButton.Checked == true) {
                absValueMaxLabel.Text = string.Format("{0:0}", 1);
                abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                trnValueMaxLabel.Text = string.Format("{0:0}", 1);
            }
            else if (GAdBRadioButton.Checked == true) {
                if (GAdBFlag) {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else {
                    absValueMaxLabel.Text = string.Format("{0:0}", maxAbsdB);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", maxAbs2dB);
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }
            else if (GACombiRadioButton.Checked == true) {
                if (GAdBFlag) {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else {
                    absValueMaxLabel.Text = string.Format("{0:0}", 1);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }

            pictureBox4.Refresh();
            if (transmissionRadioButton.Checked == true) {
                pictureBox8.Refresh();
                pictureBox5.Refresh();
            }
        }

        /// <summary>
        /// Identical to the linear handler. This keeps the labels and the chosen point arrays in
        /// step for combined mode as well.
        /// </summary>
        private void GACombiRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (unitFreq == 1) {
                absMinLabel.Text = string.Format("{0:0}", minFreq);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq);
                trnMinLabel.Text = string.Format("{0:0}", minFreq);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq);
            }
            else if (unitFreq == 2) {
                absMinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
                trnMinLabel.Text = string.Format("{0:0}", minFreq / 1000);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000);
            }
            else if (unitFreq == 3) {
                absMinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
                trnMinLabel.Text = string.Format("{0:0}", minFreq / 1000000);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq / 1000000);
            }

            if (GALinearRadioButton.Checked == true) {
                absValueMaxLabel.Text = string.Format("{0:0}", 1);
                abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                trnValueMaxLabel.Text = string.Format("{0:0}", 1);
            }
            else if (GAdBRadioButton.Checked == true) {
                if (GAdBFlag) {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else {
                    absValueMaxLabel.Text = string.Format("{0:0}", maxAbsdB);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", maxAbs2dB);
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }
            else if (GACombiRadioButton.Checked == true) {
                if (GAdBFlag) {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else {
                    absValueMaxLabel.Text = string.Format("{0:0}", 1);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }

            pictureBox4.Refresh();
            if (transmissionRadioButton.Checked == true) {
                pictureBox8.Refresh();
                pictureBox5.Refresh();
            }
        }

        /// <summary>
        /// Under GASymFlag, each first-side parameter is copied into its matching second-side box
        /// as it is typed: m1 to m3, c1 to c2, k1 to k2. The second-side boxes are disabled in
        /// transmission mode, so under symmetry they only receive copied values.
        /// </summary>
        private void m1GATextBox_TextChanged(object sender, EventArgs e) {
            if (GASymFlag) {
                m3GATextBox.Text = m1GATextBox.Text;
            }
        }

        private void c1GATextBox_TextChanged(object sender, EventArgs e) {
            if (GASymFlag) {
                c2GATextBox.Text = c1GATextBox.Text;
            }
        }

        private void k1GATextBox_TextChanged(object sender, EventArgs e) {
            if (GASymFlag) {
                k2GATextBox.Text = k1GATextBox.Text;
            }
        }

        /// <summary>
        /// Parses text as a double in the current culture, multiplies it by factor, and formats the
        /// result in "E" notation. For example, "0.005" with factor 1e3 becomes "5.000000E+000".
        /// Text that does not parse, including an empty string, is returned unchanged.
        /// </summary>
        private static string scaleLengthText(string text, double factor) {
            double value;
            if (double.TryParse(text, out value)) {
                return string.Format("{0:E}", value * factor);
            }
            return text;
        }

        /// <summary>
        /// Switches every length field to micrometres. unitLength becomes 0. Values are multiplied
        /// by 1e3 when the previous unit was 1 and by 1e6 when it was 2; any other previous unit
        /// leaves the numbers as they are. For example, with a previous unit of 2, "0.002" becomes
        /// "2.000000E+003". Afterwards the unit labels, the list boxes and the combo boxes are
        /// rebuilt with micrometre text.
        /// </summary>
        private void lengthMicromRadioButton_CheckedChanged(object sender, EventArgs e) {
            // The handler also runs when this button is unchecked, so all the work is kept inside
            // this test. The display unit closed here is reopened at the end, after the lists are
            // rebuilt.
            if (lengthMicromRadioButton.Checked) {
                // Close Dispaly Unit
                closeDXFDispUnit();

                // Change
                prevUnitLength = unitLength;
                // The old unit is saved before it is overwritten, because the scale factor below
                // depends on it.
                unitLength = 0;
                if (prevUnitLength == 1) {
                    // changingSelectedItems is raised while the fields are rewritten, so
                    // TextChanged handlers that check it can tell that a programmatic conversion
                    // is in progress. A box whose text is not a number is left as it is.
                    changingSelectedItems = true;
                    dxMaxLabel.Text = scaleLengthText(dxMaxLabel.Text, 1e+3);
                    dxRefLabel.Text = scaleLengthText(dxRefLabel.Text, 1e+3);
                    dyMaxLabel.Text = scaleLengthText(dyMaxLabel.Text, 1e+3);
                    dyRefLabel.Text = scaleLengthText(dyRefLabel.Text, 1e+3);
                    dzMaxLabel.Text = scaleLengthText(dzMaxLabel.Text, 1e+3);
                    dzRefLabel.Text = scaleLengthText(dzRefLabel.Text, 1e+3);
                    iniPointTextBox.Text = scaleLengthText(iniPointTextBox.Text, 1e+3);
                    endPointTextBox.Text = scaleLengthText(endPointTextBox.Text, 1e+3);
                    deltaTextBox.Text = scaleLengthText(deltaTextBox.Text, 1e+3);
                    Surf2dTextBox.Text = scaleLengthText(Surf2dTextBox.Text, 1e+3);
                    mppDTextBox.Text = scaleLengthText(mppDTextBox.Text, 1e+3);
                    mppPTextBox.Text = scaleLengthText(mppPTextBox.Text, 1e+3);
                    mppTTextBox.Text = scaleLengthText(mppTTextBox.Text, 1e+3);
                    sourceXTextBox.Text = scaleLengthText(sourceXTextBox.Text, 1e+3);
                    sourceYTextBox.Text = scaleLengthText(sourceYTextBox.Text, 1e+3);
                    sourceZTextBox.Text = scaleLengthText(sourceZTextBox.Text, 1e+3);
                    SurfTextBox.Text = scaleLengthText(SurfTextBox.Text, 1e+3);
                    receiveXTextBox.Text = scaleLengthText(receiveXTextBox.Text, 1e+3);
                    receiveYTextBox.Text = scaleLengthText(receiveYTextBox.Text, 1e+3);
                    receiveZTextBox.Text = scaleLengthText(receiveZTextBox.Text, 1e+3);
                    changingSelectedItems = false;
                } else if (prevUnitLength == 2) {
                    changingSelectedItems = true;
                    dxMaxLabel.Text = scaleLengthText(dxMaxLabel.Text, 1e+6);
                    dxRefLabel.Text = scaleLengthText(dxRefLabel.Text, 1e+6);
                    dyMaxLabel.Text = scaleLengthText(dyMaxLabel.Text, 1e+6);
                    dyRefLabel.Text = scaleLengthText(dyRefLabel.Text, 1e+6);
                    dzMaxLabel.Text = scaleLengthText(dzMaxLabel.Text, 1e+6);
                    dzRefLabel.Text = scaleLengthText(dzRefLabel.Text, 1e+6);
                    iniPointTextBox.Text = scaleLengthText(iniPointTextBox.Text, 1e+6);
                    endPointTextBox.Text = scaleLengthText(endPointTextBox.Text, 1e+6);
                    deltaTextBox.Text = scaleLengthText(deltaTextBox.Text, 1e+6);
                    Surf2dTextBox.Text = scaleLengthText(Surf2dTextBox.Text, 1e+6);
                    mppDTextBox.Text = scaleLengthText(mppDTextBox.Text, 1e+6);
                    mppPTextBox.Text = scaleLengthText(mppPTextBox.Text, 1e+6);
                    mppTTextBox.Text = scaleLengthText(mppTTextBox.Text, 1e+6);
                    sourceXTextBox.Text = scaleLengthText(sourceXTextBox.Text, 1e+6);
                    sourceYTextBox.Text = scaleLengthText(sourceYTextBox.Text, 1e+6);
                    sourceZTextBox.Text = scaleLengthText(sourceZTextBox.Text, 1e+6);
                    SurfTextBox.Text = scaleLengthText(SurfTextBox.Text, 1e+6);
                    receiveXTextBox.Text = scaleLengthText(receiveXTextBox.Text, 1e+6);
                    receiveYTextBox.Text = scaleLengthText(receiveYTextBox.Text, 1e+6);
                    receiveZTextBox.Text = scaleLengthText(receiveZTextBox.Text, 1e+6);
                    changingSelectedItems = false;
                }
                // The unit labels are rewritten even when no values were scaled, for example when
                // the previous unit was already 0.
                dxUnitLabel.Text = "[um]";
                dyUnitLabel.Text = "[um]";
                dzUnitLabel.Text = "[um]";
                iniPointUnitLabel.Text = "[um]";
                endPointUnitLabel.Text = "[um]";
                deltaUnitLabel.Text = "[um]";
                Surf2dUnitLabel.Text = "[um]";
                mppDUnitLabel.Text = "[um]";
                mppPUnitLabel.Text = "[um]";
                mppTUnitLabel.Text = "[um]";
                sourceXUnitLabel.Text = "[um]";
                sourceYUnitLabel.Text = "[um]";
                sourceZUnitLabel.Text = "[um]";
                SurfUnitLabel.Text = "[um]";
                receiveXUnitLabel.Text = "[um]";
                receiveYUnitLabel.Text = "[um]";
                receiveZUnitLabel.Text = "[um]";
                maxminUpdate();
                pmlUpdate();
                // GridList can be reflected as the scale unit.. as for surfList
                int[] numSurfList = new int[this.SurfListListBox.SelectedIndices.Count];
                int arrayCount = 0;
                foreach (int i in this.SurfListListBox.SelectedIndices) {
                    numSurfList[arrayCount] = i;
                    arrayCount++;
                }
                SurfListListBox.Items.Clear();
                // Entries whose matName starts with "PML" are skipped. The shown number comes from
                // the list box's running count, not from the surfList index, so surfList entries
                // [A, PML1, B] are listed as "0 : A ..." and "1 : B ...".
                for (int k = 0; k < surfList.Count; k++) {
                    if (!surfList.SelectRecSurf(k).matName.StartsWith("PML")){
                        this.SurfListListBox.Items.Add(
                            SurfListListBox.Items.Count.ToString() + " : " +
                            surfList.SelectRecSurf(k).matName + ' ' +
                            surfList.SelectRecSurf(k).DataOutmicrom
                        );
                    }
                }
                // The saved indices are list-box positions, so they are reapplied to the rebuilt
                // list, which uses the same PML filter.
                foreach (int i in numSurfList) {
                    this.SurfListListBox.SetSelected(i, true);
                }
                // XScaleGridList
                xGridComboBox.Items.Clear();
                for (int i = 0; i < xGridList.Count; i++) {
                    xGridComboBox.Items.Add(i.ToString() + " : " + xGridList.SelectGridConf(i).DataOutmicrom);
                }
                yGridComboBox.Items.Clear();
                for (int i = 0; i < yGridList.Count; i++) {
                    yGridComboBox.Items.Add(i.ToString() + " : " + yGridList.SelectGridConf(i).DataOutmicrom);
                }
                zGridComboBox.Items.Clear();
                for (int i = 0; i < zGridList.Count; i++) {
                    zGridComboBox.Items.Add(i.ToString() + " : " + zGridList.SelectGridConf(i).DataOutmicrom);
                }
                surfComboBox.Items.Clear();
                surfComboBox.Text = "";
                // Each surface entry is labelled with its axis from sInt (0 for x, 1 for y, 2 for
                // z) and its position val times 1e6, shown with three decimals. For example, val
                // 0.0015 with sInt 0 gives "x=1500.000 : " followed by the entry's name. Any other
                // sInt leaves the label empty, so the item reads just "i : ".
                for (int i = 0; i < srfList.Count; i++) {
                    String surfListStr = "";
                    if (srfList[i].sInt == 0) {
                        surfListStr = string.Format(
                            "x={0:0.000} : " + srfList[i].s,
                            (srfList[i].val * 1.0e+6)
                        );
                    }
                    else if (srfList[i].sInt == 1) {
                        surfListStr = string.Format(
                            "y={0:0.000} : " + srfList[i].s,
                            (srfList[i].val * 1.0e+6)
                        );
                    }
                    else if (srfList[i].sInt == 2) {
                        surfListStr = string.Format(
                            "z={0:0.000} : " + srfList[i].s,
                            (srfList[i].val * 1.0e+6)
                        );
                    }
                    surfComboBox.Items.Add(i + " : " + surfListStr);
                }
                receiveComboBox.Items.Clear();
                receiveComboBox.Text = "";
                // Each receiver point's x, y and z are multiplied by 1e6 and shown with three
                // decimals, in the same way as the surface positions above.
                for (int i = 0; i < rptList.Count; i++) {
                    String rptListStr = "";
                    {
                        rptListStr = string.Format(
                            "x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s,
                            (rptList[i].pt.x * 1.0e+6),
                            (rptList[i].pt.y * 1.0e+6),
                            (rptList[i].pt.z * 1.0e+6)
                        );
                    }
                    receiveComboBox.Items.Add(i + " : " + rptListStr);
                }
                // refocus is set before the display unit is reopened, the last step of the
                // conversion.
                refocus = true;
                reopenDXFDispUnit();
            }              
        }
    }
}
