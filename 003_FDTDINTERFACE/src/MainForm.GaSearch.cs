/*
 * Fits an acoustic mass–damper–spring model to target absorption and transmission curves.
 * GACheckButton_Click builds a log-spaced frequency grid, or reuses the grid already loaded. It
 * evaluates WallBackedMCK or TransmissionMCK at each frequency from the parameters typed into the
 * text boxes, turns the results into plot points and labels, and reports an RMS error against the
 * target arrays. GASearchButton_Click runs a binary genetic algorithm that passes the Parent,
 * Child and DcChild arrays through initialization, shuffle, crossover, mutation, decode,
 * evaluation, sort, selection and display each generation. The transmission radio button together
 * with GASymFlag selects a four-gene genome instead of seven, and crossover, mutation and decode
 * each test that same condition so their array shapes match.
 */
namespace FDTD_INTERFACE
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks one hand-entered parameter set. It computes the model curves on the frequency
        /// grid, fills the linear and dB arrays and their screen points, updates the axis labels,
        /// repaints the plots and shows the RMS error against the targets. The target arrays it
        /// compares against are read here but not written.
        /// </summary>
        private void GACheckButton_Click(object sender, System.EventArgs e)
        {
            int nf;

            // With no loaded data the grid comes from fmin, fmax and octn, and the target arrays
            // are freshly allocated (all zeros). With loaded data the existing mckFreq and target
            // arrays are kept and only the plot range is recomputed.
            if (GAreadFlag == false)
            {
                minFreq = (double)fmin;
                maxFreq = (double)fmax;

                // The octave count is truncated to an integer before scaling. For example, fmin
                // 100, fmax 1600 and octn 3 give log2(16) = 4, so nfCount = 3·4 + 1 = 13 points.
                // With fmax ≥ fmin the count is at least 1.
                nfCount = octn * (int)(Math.Log(maxFreq / minFreq, 2)) + 1;

                mckFreq = new double[nfCount];

                for (nf = 0; nf < nfCount; nf++)
                {
                    // Each step multiplies the frequency by 2^(1/octn). With fmin 100 and octn 3
                    // the grid runs 100, 126, 159, 200, …, 1600. When the octave ratio is not a
                    // whole number, the last point can fall below fmax.
                    mckFreq[nf] = minFreq * Math.Pow(2, (double)nf / (double)octn);
                }

                mckTargetAbs = new double[nfCount];
                mckTargetAbs2 = new double[nfCount];
                mckTargetTrn = new double[nfCount];
                ps_mckTargetAbs = new System.Drawing.Point[nfCount];
                ps_mckTargetAbs2 = new System.Drawing.Point[nfCount];
                ps_mckTargetTrn = new System.Drawing.Point[nfCount];
                mckTargetAbsdB = new double[nfCount];
                mckTargetAbs2dB = new double[nfCount];
                mckTargetTrndB = new double[nfCount];
                ps_mckTargetAbsdB = new System.Drawing.Point[nfCount];
                ps_mckTargetAbs2dB = new System.Drawing.Point[nfCount];
                ps_mckTargetTrndB = new System.Drawing.Point[nfCount];
            }
            else
            {

                // Passes the grid's smallest and largest frequencies through searchMinFreq and
                // searchMaxFreq, and uses the results as the plot's left and right edges.
                minFreq = searchMinFreq(double_array_min_func(mckFreq));
                maxFreq = searchMaxFreq(double_array_max_func(mckFreq));
            }

            // The approximation arrays are reallocated on every click. If parsing or validation
            // fails below, they stay all zero, and the plot and error reflect a zero curve.
            mckApproxAbs = new double[nfCount];
            mckApproxAbs2 = new double[nfCount];
            mckApproxTrn = new double[nfCount];
            ps_mckApproxAbs = new System.Drawing.Point[nfCount];
            ps_mckApproxAbs2 = new System.Drawing.Point[nfCount];
            ps_mckApproxTrn = new System.Drawing.Point[nfCount];
            mckApproxAbsdB = new double[nfCount];
            mckApproxAbs2dB = new double[nfCount];
            mckApproxTrndB = new double[nfCount];
            ps_mckApproxAbsdB = new System.Drawing.Point[nfCount];
            ps_mckApproxAbs2dB = new System.Drawing.Point[nfCount];
            ps_mckApproxTrndB = new System.Drawing.Point[nfCount];

            if (wallbackedRadioButton.Checked == true)
            {
                double[] tmpmck = new double[6];

                // All six fields must parse. Masses and stiffnesses must be strictly positive,
                // while dampings may be zero. Any failure skips the computation without a message.
                if (double.TryParse(m1GATextBox.Text, out tmpmck[0]) && double.TryParse(m2GATextBox.Text, out tmpmck[1]) && double.TryParse(c1GATextBox.Text, out tmpmck[2]) && double.TryParse(c2GATextBox.Text, out tmpmck[3]) && double.TryParse(k1GATextBox.Text, out tmpmck[4]) && double.TryParse(k2GATextBox.Text, out tmpmck[5]) && tmpmck[0] > 0 && tmpmck[1] > 0 && tmpmck[2] >= 0 && tmpmck[3] >= 0 && tmpmck[4] > 0 && tmpmck[5] > 0)
                {
                    for (nf = 0; nf < nfCount; nf++)
                    {
                        double tmpappabs;
                        WallBackedMCK(mckFreq[nf], tmpmck[0], tmpmck[1], tmpmck[2], tmpmck[3], tmpmck[4], tmpmck[5], out tmpappabs);
                        mckApproxAbs[nf] = tmpappabs;

                        // The dB value is the loss 10·log10(1/abs). For example, abs 0.5 gives
                        // about 3.01 dB. A non-positive abs would make the logarithm undefined, so
                        // the value 1000 is stored instead.
                        if (tmpappabs > 0.0)
                        {
                            mckApproxAbsdB[nf] = 10.0 * Math.Log10(1 / mckApproxAbs[nf]);
                        }
                        else
                        {
                            mckApproxAbsdB[nf] = 1000;
                        }
                    }
                }
            }
            else if (transmissionRadioButton.Checked == true)
            {
                double[] tmpmck = new double[7];

                // The transmission model takes three masses, two dampers and two springs, in the
                // same order as TransmissionMCK's parameters.
                if (double.TryParse(m1GATextBox.Text, out tmpmck[0]) && double.TryParse(m2GATextBox.Text, out tmpmck[1]) && double.TryParse(m3GATextBox.Text, out tmpmck[2]) && double.TryParse(c1GATextBox.Text, out tmpmck[3]) && double.TryParse(c2GATextBox.Text, out tmpmck[4]) && double.TryParse(k1GATextBox.Text, out tmpmck[5]) && double.TryParse(k2GATextBox.Text, out tmpmck[6]) && tmpmck[0] > 0 && tmpmck[1] > 0 && tmpmck[2] > 0 && tmpmck[3] >= 0 && tmpmck[4] >= 0 && tmpmck[5] > 0 && tmpmck[6] > 0)
                {
                    for (nf = 0; nf < nfCount; nf++)
                    {
                        double tmpappabs;
                        double tmpappabs2;
                        double tmpapptrn;
                        // One call yields three curves for this frequency: absorption, absorption
                        // from the mirrored side (abs2) and transmission. Each is converted to dB
                        // with the same 1000 fallback for non-positive values.
                        TransmissionMCK(mckFreq[nf], tmpmck[0], tmpmck[1], tmpmck[2], tmpmck[3], tmpmck[4], tmpmck[5], tmpmck[6], out tmpappabs, out tmpappabs2, out tmpapptrn);
                        mckApproxAbs[nf] = tmpappabs;
                        mckApproxAbs2[nf] = tmpappabs2;
                        mckApproxTrn[nf] = tmpapptrn;

                        if (tmpappabs > 0.0)
                        {
                            mckApproxAbsdB[nf] = 10.0 * Math.Log10(1 / mckApproxAbs[nf]);
                        }
                        else
                        {
                            mckApproxAbsdB[nf] = 1000;
                        }

                        if (tmpappabs2 > 0.0)
                        {
                            mckApproxAbs2dB[nf] = 10.0 * Math.Log10(1 / mckApproxAbs2[nf]);
                        }
                        else
                        {
                            mckApproxAbs2dB[nf] = 1000;
                        }

                        if (mckApproxTrn[nf] > 0.0)
                        {
                            mckApproxTrndB[nf] = 10.0 * Math.Log10(1 / mckApproxTrn[nf]);
                        }
                        else
                        {
                            mckApproxTrndB[nf] = 1000;
                        }
                    }
                }
            }

            // The dB vertical scale comes from the model's own curves when no data is loaded, and
            // from the targets otherwise, so that loaded targets and the fit share one scale. In
            // wall-backed mode only maxAbsdB is updated.
            if (GAreadFlag == false)
            {
                maxAbsdB = searchMaxdB(double_array_max_func(mckApproxAbsdB));
                if (transmissionRadioButton.Checked == true)
                {
                    maxAbs2dB = searchMaxdB(double_array_max_func(mckApproxAbs2dB));
                    maxTrndB = searchMaxdB(double_array_max_func(mckApproxTrndB));
                }
            }
            else
            {
                maxAbsdB = searchMaxdB(double_array_max_func(mckTargetAbsdB));
                if (transmissionRadioButton.Checked == true)
                {
                    maxAbs2dB = searchMaxdB(double_array_max_func(mckTargetAbs2dB));
                    maxTrndB = searchMaxdB(double_array_max_func(mckTargetTrndB));
                }
            }

            for (nf = 0; nf < nfCount; nf++)
            {
                // Frequencies map logarithmically across the picture width. For example, with min
                // 100, max 1600 and width 400, f = 400 gives log2(4)/log2(16)·400 = 200 px. The
                // same X is used for the linear and dB points.
                ps_mckApproxAbs[nf].X = (int)(Math.Log(mckFreq[nf] / minFreq, 2) * pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2));
                ps_mckApproxAbsdB[nf].X = (int)(Math.Log(mckFreq[nf] / minFreq, 2) * pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2));
                // Linear values are assumed to lie in 0..1: 0 lands on the bottom edge and 1 on
                // the top, since screen Y grows downward.
                ps_mckApproxAbs[nf].Y = pictureBox4.Size.Height - (int)(mckApproxAbs[nf] * pictureBox4.Size.Height);
                // dB values are scaled so that the maximum dB maps to the top edge. For example,
                // height 200, maxAbsdB 20 and a 5 dB value give Y = 200 − 50 = 150.
                ps_mckApproxAbsdB[nf].Y = pictureBox4.Size.Height - (int)(mckApproxAbsdB[nf] * pictureBox4.Size.Height / maxAbsdB);

                if (transmissionRadioButton.Checked == true)
                {
                    ps_mckApproxAbs2[nf].X = (int)(Math.Log(mckFreq[nf] / minFreq, 2) * pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckApproxAbs2dB[nf].X = (int)(Math.Log(mckFreq[nf] / minFreq, 2) * pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckApproxAbs2[nf].Y = pictureBox8.Size.Height - (int)(mckApproxAbs2[nf] * pictureBox8.Size.Height);
                    ps_mckApproxAbs2dB[nf].Y = pictureBox8.Size.Height - (int)(mckApproxAbs2dB[nf] * pictureBox8.Size.Height / maxAbs2dB);
                    ps_mckApproxTrn[nf].X = (int)(Math.Log(mckFreq[nf] / minFreq, 2) * pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckApproxTrndB[nf].X = (int)(Math.Log(mckFreq[nf] / minFreq, 2) * pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2));
                    ps_mckApproxTrn[nf].Y = pictureBox5.Size.Height - (int)(mckApproxTrn[nf] * pictureBox5.Size.Height);
                    ps_mckApproxTrndB[nf].Y = pictureBox5.Size.Height - (int)(mckApproxTrndB[nf] * pictureBox5.Size.Height / maxTrndB);

                }
            }

            // unitFreq selects the divisor for the axis labels: 1 leaves values unchanged, 2
            // divides by 1000 and 3 divides by 1000000. Any other value leaves the labels
            // untouched.
            if (unitFreq == 1)
            {
                absMinLabel.Text = string.Format("{0:0}", minFreq);
                absMaxLabel.Text = string.Format("{0:0}", maxFreq);
                abs2MinLabel.Text = string.Format("{0:0}", minFreq);
                abs2MaxLabel.Text = string.Format("{0:0}", maxFreq);
                trnMinLabel.Text = string.Format("{0:0}", minFreq);
                trnMaxLabel.Text = string.Format("{0:0}", maxFreq);

            }
            else if (unitFreq == 2)
            {
                absMinLabel.Text = string.Format("{0:0}", (minFreq) / 1000);
                absMaxLabel.Text = string.Format("{0:0}", (maxFreq) / 1000);
                abs2MinLabel.Text = string.Format("{0:0}", (minFreq) / 1000);
                abs2MaxLabel.Text = string.Format("{0:0}", (maxFreq) / 1000);
                trnMinLabel.Text = string.Format("{0:0}", (minFreq) / 1000);
                trnMaxLabel.Text = string.Format("{0:0}", (maxFreq) / 1000);
            }
            else if (unitFreq == 3)
            {
                absMinLabel.Text = string.Format("{0:0}", (minFreq) / 1000000);
                absMaxLabel.Text = string.Format("{0:0}", (maxFreq) / 1000000);
                abs2MinLabel.Text = string.Format("{0:0}", (minFreq) / 1000000);
                abs2MaxLabel.Text = string.Format("{0:0}", (maxFreq) / 1000000);
                trnMinLabel.Text = string.Format("{0:0}", (minFreq) / 1000000);
                trnMaxLabel.Text = string.Format("{0:0}", (maxFreq) / 1000000);
            }
            // The top-of-axis labels depend on the display mode. Linear shows 1, dB shows each
            // curve's dB maximum, and combined shows 1 for the absorption plots but the dB maximum
            // for transmission.
            if (GALinearRadioButton.Checked == true)
            {
                absValueMaxLabel.Text = string.Format("{0:0}", 1);
                abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                trnValueMaxLabel.Text = string.Format("{0:0}", 1);
            }
            else if (GAdBRadioButton.Checked == true)
            {
                // When GAdBFlag is set, the dB display is refused and the mode is forced back to
                // linear before the message is shown. The max labels then keep their previous
                // text.
                if (GAdBFlag == true)
                {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else
                {
                    absValueMaxLabel.Text = string.Format("{0:0}", maxAbsdB);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", maxAbs2dB);
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }
            else if (GACombiRadioButton.Checked == true)
            {
                if (GAdBFlag == true)
                {
                    GALinearRadioButton.Checked = true;
                    MessageBox.Show("The data contains zero", "dB expression can not be available");
                }
                else
                {
                    absValueMaxLabel.Text = string.Format("{0:0}", 1);
                    abs2ValueMaxLabel.Text = string.Format("{0:0}", 1);
                    // In combined mode only transmission is drawn in dB, so only its label carries
                    // a dB maximum.
                    trnValueMaxLabel.Text = string.Format("{0:0}", maxTrndB);
                }
            }

            // Repainting draws the point arrays filled above. The second and third plots are
            // refreshed only in transmission mode, because only that mode fills their arrays.
            pictureBox4.Refresh();

            if (transmissionRadioButton.Checked == true)
            {
                pictureBox8.Refresh();
                pictureBox5.Refresh();
            }

            // The error is the RMS difference between the approximation and the target over the
            // grid. The branches differ in which arrays are compared and how the result is scaled.
            // If no display mode is checked, the label is left unchanged.
            double averror = 0;

            int n;

            if (GALinearRadioButton.Checked == true)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    for (n = 0; n < nfCount; n++)
                    {
                        averror += Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2);
                    }
                    avErrorLabel.Text = string.Format("{0:E}", Math.Sqrt(averror / nfCount));
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    for (n = 0; n < nfCount; n++)
                    {
                        averror += Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2);
                        averror += Math.Pow(mckApproxAbs2[n] - mckTargetAbs2[n], 2);
                        averror += Math.Pow(mckApproxTrn[n] - mckTargetTrn[n], 2);
                    }
                    // Squared differences from all three curves are pooled, so the mean divides by
                    // 3·nfCount. Each curve therefore carries equal weight.
                    avErrorLabel.Text = string.Format("{0:E}", Math.Sqrt(averror / 3.0 / nfCount));
                }
            }
            else if (GAdBRadioButton.Checked == true)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    for (n = 0; n < nfCount; n++)
                    {
                        averror += Math.Pow(mckApproxAbsdB[n] - mckTargetAbsdB[n], 2);
                    }
                    // The dB RMS is divided by combiRatio to put it on a scale comparable to the
                    // linear error. For example, a 3 dB RMS with combiRatio 10 reports 0.3.
                    avErrorLabel.Text = string.Format("{0:E}", Math.Sqrt(averror / nfCount) / combiRatio);
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    for (n = 0; n < nfCount; n++)
                    {
                        averror += Math.Pow(mckApproxAbsdB[n] - mckTargetAbsdB[n], 2);
                        averror += Math.Pow(mckApproxAbs2dB[n] - mckTargetAbs2dB[n], 2);
                        averror += Math.Pow(mckApproxTrndB[n] - mckTargetTrndB[n], 2);
                    }
                    avErrorLabel.Text = string.Format("{0:E}", Math.Sqrt(averror / 3.0 / nfCount) / combiRatio);
                }
            }
            else if (GACombiRadioButton.Checked == true)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    for (n = 0; n < nfCount; n++)
                    {
                        averror += Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2);
                    }
                    avErrorLabel.Text = string.Format("{0:E}", Math.Sqrt(averror / nfCount));
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    for (n = 0; n < nfCount; n++)
                    {
                        averror += Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2);
                        averror += Math.Pow(mckApproxAbs2[n] - mckTargetAbs2[n], 2);
                        // Transmission is compared in dB, and its squared error is divided by
                        // combiRatio², so a 3 dB difference with combiRatio 10 counts like a
                        // linear difference of 0.3. Absorption stays linear.
                        averror += Math.Pow(mckApproxTrndB[n] - mckTargetTrndB[n], 2) / Math.Pow(combiRatio, 2);
                    }
                    avErrorLabel.Text = string.Format("{0:E}", Math.Sqrt(averror / 3.0 / nfCount));
                }
            }


            // Processes pending window messages so the repaints and label changes become visible
            // before the handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Computes the absorption of a two-mass, two-damper, two-spring model at one frequency.
        /// The model's impedance term forms a reflection factor R, and abs = 1 − |R|². Callers
        /// store abs and take its dB value only when it is positive.
        /// </summary>
        private void WallBackedMCK(double freq, double m1, double m2, double c1, double c2, double k1, double k2, out double abs)
        {
            // rho and c enter only through Zc = 1/(rho·c). Dividing by Zc below therefore
            // multiplies by rho·c, about 413.9.
            double rho = 1.205;
            double c = 343.5;
            double Zc = 1 / (rho * c);
            // Math.Acos(-1.0) is π, so omega is the angular frequency 2πf.
            double omega = 2.0 * Math.Acos(-1.0) * freq;
            doublecomplex j = new doublecomplex(0.0, 1.0);
            double M1omega2 = m1 * omega * omega;
            double M2omega2 = m2 * omega * omega;
            // Each coupling element is combined as the complex value jωc − k. A zero damping makes
            // it purely real.
            doublecomplex jomegaCK1 = j * omega * c1 - k1;
            doublecomplex jomegaCK2 = j * omega * c2 - k2;
            // tmpA is the two-by-two determinant of the coupled mass system, formed from the
            // diagonal terms minus the square of the shared coupling term.
            doublecomplex tmpA = (M1omega2 + jomegaCK1) * (jomegaCK1 + M2omega2 + jomegaCK2) - jomegaCK1 * jomegaCK1;
            // Z is the air-side term j·ω·rho·c scaled by the second mass's diagonal entry, so it
            // can be compared directly with tmpA.
            doublecomplex Z = j * omega / Zc * (jomegaCK1 + M2omega2 + jomegaCK2);
            // R compares the structure term with the air term. Equal terms give R = 0 and full
            // absorption; for example, |R| = 0.5 gives abs = 0.75.
            doublecomplex R = (tmpA - Z) / (tmpA + Z);
            abs = 1 - R.abs * R.abs;
        }

        /// <summary>
        /// Extends the wall-backed model to three masses, with element 1 coupling m1–m2 and element
        /// 2 coupling m2–m3. It returns the absorption seen from the m1 side, the absorption seen
        /// from the m3 side, and the transmitted power |T|².
        /// </summary>
        private void TransmissionMCK(double freq, double m1, double m2, double m3, double c1, double c2, double k1, double k2, out double abs, out double abs2, out double trn)
        {
            double rho = 1.205;
            double c = 343.5;
            double Zc = 1 / (rho * c);
            double omega = 2.0 * Math.Acos(-1.0) * freq;
            doublecomplex j = new doublecomplex(0.0, 1.0);
            double M1omega2 = m1 * omega * omega;
            double M2omega2 = m2 * omega * omega;
            double M3omega2 = m3 * omega * omega;
            doublecomplex jomegaCK1 = j * omega * c1 - k1;
            doublecomplex jomegaCK2 = j * omega * c2 - k2;
            // tmpA is the product of the squares of both coupling terms and is shared by both
            // reflection formulas.
            doublecomplex tmpA = jomegaCK1 * jomegaCK1 * jomegaCK2 * jomegaCK2;
            // tmpB, tmpC and tmpD build R for incidence on the m1 side, with the air loading
            // attached to m3 in tmpB and to m1 through tmpD.
            doublecomplex tmpB = (M3omega2 + j * omega / Zc) * (jomegaCK1 + M2omega2 + jomegaCK2) + jomegaCK2 * (jomegaCK1 + M2omega2);
            doublecomplex tmpC = (M1omega2 + jomegaCK1) * (jomegaCK1 + M2omega2 + jomegaCK2) - jomegaCK1 * jomegaCK1;
            doublecomplex tmpD = j * omega / Zc * (jomegaCK1 + M2omega2 + jomegaCK2);
            // tmpE, tmpF and tmpG mirror tmpB, tmpC and tmpD with m1 and m3, and coupling elements
            // 1 and 2, exchanged. R2 is therefore the reflection from the opposite side, and it
            // equals R when the model is symmetric.
            doublecomplex tmpE = (M1omega2 + j * omega / Zc) * (jomegaCK2 + M2omega2 + jomegaCK1) + jomegaCK1 * (jomegaCK2 + M2omega2);
            doublecomplex tmpF = (M3omega2 + jomegaCK2) * (jomegaCK2 + M2omega2 + jomegaCK1) - jomegaCK2 * jomegaCK2;
            doublecomplex tmpG = j * omega / Zc * (jomegaCK2 + M2omega2 + jomegaCK1);
            // R and R2 differ from their denominators only in the sign of the air-loading product,
            // in the same way as the wall-backed R.
            doublecomplex R = (tmpA - tmpB * tmpC + tmpB * tmpD) / (tmpA - tmpB * tmpC - tmpB * tmpD);
            doublecomplex R2 = (tmpA - tmpE * tmpF + tmpE * tmpG) / (tmpA - tmpE * tmpF - tmpE * tmpG);
            // T is recovered from R by dividing the m1-side balance by the product of the two
            // coupling terms. A zero coupling term would make this division blow up.
            doublecomplex T = (tmpC * (1 - R) - tmpD * (1 + R)) / (jomegaCK1 * jomegaCK2);
            // abs counts everything not reflected, so transmitted power is included in abs rather
            // than subtracted from it.
            abs = 1 - R.abs * R.abs;
            abs2 = 1 - R2.abs * R2.abs;
            trn = T.abs * T.abs;
        }

        /// <summary>
        /// Opens the GA settings dialog pre-filled with the current values. The values are copied
        /// back only when the dialog closes with OK, so Cancel leaves every setting unchanged.
        /// </summary>
        private void GAConfigButton_Click(object sender, System.EventArgs e)
        {
            GAConfigDialog newGAConfigDialog = new GAConfigDialog(gaBitLength, numberOfParents, numberOfChildren, mutationRatio, generationMax, mMin, mMax, cMin, cMax, kMin, kMax, combiRatio);
            newGAConfigDialog.ShowDialog(this);

            if (newGAConfigDialog.DialogResult == DialogResult.OK)
            {
                gaBitLength = newGAConfigDialog.gaBitLength;
                numberOfParents = newGAConfigDialog.numberOfParents;
                numberOfChildren = newGAConfigDialog.numberOfChildren;
                mutationRatio = newGAConfigDialog.mutationRatio;
                generationMax = newGAConfigDialog.generationMax;
                mMin = newGAConfigDialog.mMin;
                mMax = newGAConfigDialog.mMax;
                cMin = newGAConfigDialog.cMin;
                cMax = newGAConfigDialog.cMax;
                kMin = newGAConfigDialog.kMin;
                kMax = newGAConfigDialog.kMax;
                combiRatio = newGAConfigDialog.combiRatio;
            }
        }

        /// <summary>
        /// Runs the genetic search for generationMax generations, updating the progress bar each
        /// generation. The symmetric transmission case encodes 4 genes per individual; every other
        /// case encodes 7.
        /// </summary>
        private void GASearchButton_Click(object sender, System.EventArgs e)
        {
            // Resets tmpParent, the three step fields and tmpaverror before each run. The final
            // display call in the seven-gene branch reads tmpParent and the step fields.
            tmpParent = new byte[gaBitLength * 4, numberOfParents];
            tmpDTm = tmpDTc = tmpDTk = 0;
            tmpaverror = 1E+50;

            // The four-gene branch runs only in transmission mode with GASymFlag set. It encodes
            // two mass genes plus one damping and one stiffness gene.
            if (transmissionRadioButton.Checked == true && GASymFlag == true)
            {
                int[] numberOfrandom;
                byte[,] Parent;
                byte[,,] Child;
                double[,,] DcChild;
                double[,] evaluationValue;
                int[] rankOfChildrenByEntropy;
                int[] rankOfParentsByEntropy;

                numberOfrandom = new int[numberOfParents];
                Parent = new byte[gaBitLength * 4, numberOfParents];
                // Children are indexed by bit, child number within a pair and parent pair, so
                // numberOfParents/2 pairs each produce numberOfChildren children. The out
                // parameters in the loop replace these initial arrays.
                Child = new byte[gaBitLength * 4, numberOfChildren, numberOfParents / 2];
                DcChild = new double[4, numberOfChildren, numberOfParents / 2];
                evaluationValue = new double[numberOfChildren, numberOfParents / 2];
                rankOfChildrenByEntropy = new int[numberOfChildren];
                rankOfParentsByEntropy = new int[numberOfParents / 2];

                // Step sizes split each range into 2^gaBitLength levels. For example, 10 bits and
                // a mass range of 0..1 give a step of 1/1024. The largest code, 1023, decodes to
                // 0.999, so the upper bound itself is never reached.
                double tmpminmMax = (mMax - mMin) / (Math.Pow(2, gaBitLength));
                double tmpMckconst2 = (cMax - cMin) / (Math.Pow(2, gaBitLength));
                double tmpmckconst3 = (kMax - kMin) / (Math.Pow(2, gaBitLength));

                statusLabel.Text = "Searching MDS Parameters";
                progressBar.Minimum = 0;
                progressBar.Maximum = generationMax;
                progressBar.Value = 0;
                progressPercent.Text = "0 %";

                int countGeneration;

                // initialization always creates seven-gene parents. In this branch crossover reads
                // only the first four gene blocks.
                initialization(numberOfParents, gaBitLength, out Parent);
                // The order within each generation is required. Crossover pairs parents by the
                // fresh shuffle, mutation alters the new children before decoding, evaluation
                // scores the decoded values, and selection builds the next parents from the sort's
                // rankings.
                for (countGeneration = 0; countGeneration < generationMax; countGeneration++)
                {
                    shuffle(numberOfParents, out numberOfrandom);
                    crossover(numberOfParents, numberOfChildren, gaBitLength, ref numberOfrandom, ref Parent, out Child);
                    mutation(numberOfParents, numberOfChildren, gaBitLength, mutationRatio, ref Child);
                    decode(numberOfParents, numberOfChildren, gaBitLength, mMin, mMax, cMin, cMax, kMin, kMax, tmpminmMax, tmpMckconst2, tmpmckconst3, ref Child, out DcChild);
                    evaluation(numberOfParents, numberOfChildren, ref DcChild, ref mckFreq, nfCount, ref mckTargetAbs, ref mckTargetTrn, out evaluationValue);
                    sort(numberOfParents, numberOfChildren, ref evaluationValue, out rankOfChildrenByEntropy, out rankOfParentsByEntropy);
                    selection(numberOfParents, gaBitLength, ref Child, ref rankOfChildrenByEntropy, ref rankOfParentsByEntropy, out Parent);
                    display(gaBitLength, Parent, tmpminmMax, tmpMckconst2, tmpmckconst3);

                    // The percentage is computed from the bar's own value and maximum. For
                    // example, generation 25 of 200 shows 13 %.
                    progressBar.Increment(1);
                    progressPercent.Text = string.Format("{0:0} %", (double)progressBar.Value / (double)progressBar.Maximum * 100.0);

                }
                statusLabel.Text = "Searching Completed";
                progressBar.Value = 0;
                progressPercent.Text = "0 %";
            }
            else
            {
                int[] numberOfrandom;
                byte[,] Parent;
                byte[,,] Child;
                double[,,] DcChild;
                double[,] evaluationValue;
                int[] rankOfChildrenByEntropy;
                int[] rankOfParentsByEntropy;

                numberOfrandom = new int[numberOfParents];
                Parent = new byte[gaBitLength * 7, numberOfParents];
                Child = new byte[gaBitLength * 7, numberOfChildren, numberOfParents / 2];
                DcChild = new double[7, numberOfChildren, numberOfParents / 2];
                evaluationValue = new double[numberOfChildren, numberOfParents / 2];
                rankOfChildrenByEntropy = new int[numberOfChildren];
                rankOfParentsByEntropy = new int[numberOfParents / 2];

                double tmpminmMax = (mMax - mMin) / (Math.Pow(2, gaBitLength));
                double tmpMckconst2 = (cMax - cMin) / (Math.Pow(2, gaBitLength));
                double tmpmckconst3 = (kMax - kMin) / (Math.Pow(2, gaBitLength));

                statusLabel.Text = "Searching MDS Parameters";
                progressBar.Minimum = 0;
                progressBar.Maximum = generationMax;
                progressBar.Value = 0;
                progressPercent.Text = "0 %";

                int countGeneration;

                initialization(numberOfParents, gaBitLength, out Parent);
                for (countGeneration = 0; countGeneration < generationMax; countGeneration++)
                {
                    shuffle(numberOfParents, out numberOfrandom);
                    crossover(numberOfParents, numberOfChildren, gaBitLength, ref numberOfrandom, ref Parent, out Child);
                    mutation(numberOfParents, numberOfChildren, gaBitLength, mutationRatio, ref Child);
                    decode(numberOfParents, numberOfChildren, gaBitLength, mMin, mMax, cMin, cMax, kMin, kMax, tmpminmMax, tmpMckconst2, tmpmckconst3, ref Child, out DcChild);
                    evaluation(numberOfParents, numberOfChildren, ref DcChild, ref mckFreq, nfCount, ref mckTargetAbs, ref mckTargetTrn, out evaluationValue);
                    sort(numberOfParents, numberOfChildren, ref evaluationValue, out rankOfChildrenByEntropy, out rankOfParentsByEntropy);
                    selection(numberOfParents, gaBitLength, ref Child, ref rankOfChildrenByEntropy, ref rankOfParentsByEntropy, out Parent);
                    display(gaBitLength, Parent, tmpminmMax, tmpMckconst2, tmpmckconst3);

                    progressBar.Increment(1);
                    progressPercent.Text = string.Format("{0:0} %", (double)progressBar.Value / (double)progressBar.Maximum * 100.0);

                }
                // After the loop, the seven-gene branch calls display once more with tmpParent and
                // the tmpDTm, tmpDTc and tmpDTk fields. The four-gene branch has no such call.
                display(gaBitLength, tmpParent, tmpDTm, tmpDTc, tmpDTk);
                statusLabel.Text = "Searching Completed";
                progressBar.Value = 0;
                progressPercent.Text = "0 %";
            }


        }

        /// <summary>
        /// Fills a seven-gene population with random bits, each 1 with probability one half. Each
        /// column holds one parent.
        /// </summary>
        private void initialization(int numberOfParents, int gaBitLength, out byte[,] Parent)
        {
            Parent = new byte[gaBitLength * 7, numberOfParents];

            for (int i = 0; i < gaBitLength * 7; i++)
            {
                for (int j = 0; j < numberOfParents; j++)
                {
                    if (rnd.NextDouble() < 0.5)
                        Parent[i, j] = 1;
                    else
                        Parent[i, j] = 0;
                }
            }
        }

        /// <summary>
        /// Produces a random permutation of parent indices by giving each index a random key and
        /// sorting the indices by key.
        /// </summary>
        private void shuffle(int numberOfParents, out int[] numberOfrandom)
        {
            numberOfrandom = new int[numberOfParents];
            double[] randomOfParents = new double[numberOfParents];

            for (int i = 0; i < numberOfParents; i++)
            {
                randomOfParents[i] = (double)rnd.NextDouble();
                numberOfrandom[i] = i;
            }

            // Exchange sort into descending key order, carrying each index along with its key. For
            // example, keys 0.2, 0.9 and 0.5 on indices 0, 1 and 2 yield the order 1, 2, 0. The
            // cost is quadratic in numberOfParents.
            for (int i = 0; i < numberOfParents - 1; i++)
            {
                for (int j = i + 1; j < numberOfParents; j++)
                {
                    if (randomOfParents[i] < randomOfParents[j])
                    {
                        double tmpa = randomOfParents[i];
                        randomOfParents[i] = randomOfParents[j];
                        randomOfParents[j] = tmpa;
                        int tmpi = numberOfrandom[i];
                        numberOfrandom[i] = numberOfrandom[j];
                        numberOfrandom[j] = tmpi;
                    }
                }
            }
        }

        /// <summary>
        /// Uniform crossover. Shuffled parents are taken two at a time, and each child copies every
        /// bit independently from one of its two parents.
        /// </summary>
        private void crossover(int numberOfParents, int numberOfChildren, int gaBitLength, ref int[] numberOfrandom, ref byte[,] Parent, out byte[,,] Child)
        {
            if (transmissionRadioButton.Checked == true && GASymFlag == true)
            {
                Child = new byte[gaBitLength * 4, numberOfChildren, numberOfParents / 2];

                // Pair i uses shuffled positions 2i and 2i+1. With an odd numberOfParents, the
                // last shuffled parent takes no part in that generation.
                for (int i = 0; i < numberOfParents / 2; i++)
                {
                    for (int j = 0; j < numberOfChildren; j++)
                    {
                        for (int k = 0; k < gaBitLength * 4; k++)
                        {
                            // rnd.Next(10) returns 0 to 9, so values up to 4 give an even 5-in-10
                            // chance of taking the bit from the first parent.
                            if (rnd.Next(10) <= 4)
                            {
                                Child[k, j, i] = Parent[k, numberOfrandom[i * 2]];
                            }
                            else
                            {
                                Child[k, j, i] = Parent[k, numberOfrandom[i * 2 + 1]];
                            }
                        }
                    }
                }
            }
            else
            {
                Child = new byte[gaBitLength * 7, numberOfChildren, numberOfParents / 2];

                for (int i = 0; i < numberOfParents / 2; i++)
                {
                    for (int j = 0; j < numberOfChildren; j++)
                    {
                        for (int k = 0; k < gaBitLength * 7; k++)
                        {
                            if (rnd.Next(10) <= 4)
                            {
                                Child[k, j, i] = Parent[k, numberOfrandom[i * 2]];
                            }
                            else
                            {
                                Child[k, j, i] = Parent[k, numberOfrandom[i * 2 + 1]];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips each child bit independently with probability mutationRatio. For example, 0.01
        /// over 40 bits averages 0.4 flips per child.
        /// </summary>
        private void mutation(int numberOfParents, int numberOfChildren, int gaBitLength, double mutationRatio, ref byte[,,] Child)
        {
            if (transmissionRadioButton.Checked == true && GASymFlag == true)
            {
                for (int i = 0; i < numberOfParents / 2; i++)
                {
                    for (int j = 0; j < numberOfChildren; j++)
                    {
                        for (int k = 0; k < gaBitLength * 4; k++)
                        {
                            // Only bytes holding 0 or 1 are flipped. Crossover copies bits only
                            // from parents that initialization fills with 0s and 1s.
                            if (rnd.NextDouble() < mutationRatio)
                            {
                                if (Child[k, j, i] == 1)
                                    Child[k, j, i] = 0;
                                else if (Child[k, j, i] == 0)
                                    Child[k, j, i] = 1;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < numberOfParents / 2; i++)
                {
                    for (int j = 0; j < numberOfChildren; j++)
                    {
                        for (int k = 0; k < gaBitLength * 7; k++)
                        {
                            if (rnd.NextDouble() < mutationRatio)
                            {
                                if (Child[k, j, i] == 1)
                                    Child[k, j, i] = 0;
                                else if (Child[k, j, i] == 0)
                                    Child[k, j, i] = 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns each child's bit blocks into parameter values. Every block of gaBitLength bits is
        /// read as an unsigned binary number and mapped to min + code·step for its parameter type.
        /// </summary>
        private void decode(int numberOfParents, int numberOfChildren, int gaBitLength, double mMin, double mMax, double cMin, double cMax, double kMin, double kMax, double DTm, double DTc, double DTk, ref byte[,,] Child, out double[,,] DcChild)
        {
            if (transmissionRadioButton.Checked == true && GASymFlag == true)
            {
                DcChild = new double[4, numberOfChildren, numberOfParents / 2];

                for (int i = 0; i < numberOfParents / 2; i++)
                {
                    for (int j = 0; j < numberOfChildren; j++)
                    {
                        double tmpbynarytomcka1 = 0;
                        double tmpbynarytomcka2 = 0;
                        double tmpbynarytomck2 = 0;
                        double tmpbynarytomck3 = 0;
                        int k = 0;

                        // Reads the most significant bit first, so the bit at offset k has weight
                        // 2^(gaBitLength−1−k). For example, 4 bits 1011 give 8 + 0 + 2 + 1 = 11,
                        // and the value is 11·step + min.
                        for (int a = gaBitLength; a > 0; a--)
                        {
                            tmpbynarytomcka1 += (double)Child[k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomcka2 += (double)Child[gaBitLength + k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomck2 += (double)Child[gaBitLength * 2 + k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomck3 += (double)Child[gaBitLength * 3 + k, j, i] * Math.Pow(2, a - 1);
                            k++;
                        }

                        // The four-gene layout decodes two masses from the mass range, followed by
                        // one damping and one stiffness.
                        DcChild[0, j, i] = tmpbynarytomcka1 * DTm + mMin;
                        DcChild[1, j, i] = tmpbynarytomcka2 * DTm + mMin;
                        DcChild[2, j, i] = tmpbynarytomck2 * DTc + cMin;
                        DcChild[3, j, i] = tmpbynarytomck3 * DTk + kMin;
                    }
                }
            }
            else
            {
                DcChild = new double[7, numberOfChildren, numberOfParents / 2];

                for (int i = 0; i < numberOfParents / 2; i++)
                {
                    for (int j = 0; j < numberOfChildren; j++)
                    {
                        double tmpbynarytomcka1 = 0;
                        double tmpbynarytomcka2 = 0;
                        double tmpbynarytomcka3 = 0;
                        double tmpbynarytomck1 = 0;
                        double tmpbynarytomck2 = 0;
                        double tmpbynarytomck3 = 0;
                        double tmpbynarytomck4 = 0;
                        int k = 0;

                        for (int a = gaBitLength; a > 0; a--)
                        {
                            tmpbynarytomcka1 += (double)Child[k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomcka2 += (double)Child[gaBitLength + k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomcka3 += (double)Child[gaBitLength * 2 + k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomck1 += (double)Child[gaBitLength * 3 + k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomck2 += (double)Child[gaBitLength * 4 + k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomck3 += (double)Child[gaBitLength * 5 + k, j, i] * Math.Pow(2, a - 1);
                            tmpbynarytomck4 += (double)Child[gaBitLength * 6 + k, j, i] * Math.Pow(2, a - 1);
                            k++;
                        }

                        // In the seven-gene layout the blocks are three masses, two dampings and
                        // two stiffnesses, matching TransmissionMCK's argument order.
                        DcChild[0, j, i] = tmpbynarytomcka1 * DTm + mMin;
                        DcChild[1, j, i] = tmpbynarytomcka2 * DTm + mMin;
                        DcChild[2, j, i] = tmpbynarytomcka3 * DTm + mMin;
                        DcChild[3, j, i] = tmpbynarytomck1 * DTc + cMin;
                        DcChild[4, j, i] = tmpbynarytomck2 * DTc + cMin;
                        DcChild[5, j, i] = tmpbynarytomck3 * DTk + kMin;
                        DcChild[6, j, i] = tmpbynarytomck4 * DTk + kMin;
                    }
                }
            }
        }

    }
}
