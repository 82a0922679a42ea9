/*
 * Scores, ranks and keeps genetic-algorithm candidates for mass-spring-damper boundary parameters,
 * then decodes and plots the best one. evaluation turns each child's decoded values in DcChild
 * into modeled absorption and transmission curves (via WallBackedMCK or TransmissionMCK) and into
 * a negative RMS-error fitness in EvChild. sort flattens EvChild into a descending ranking that
 * carries child and pair indices in cn and dn, and selection copies the top-ranked bit strings
 * from Child into Parent. display decodes Parent column 0, redraws the curves and records the
 * lowest error seen so far in the tmp fields, while the approximation arrays and their dB forms
 * are form fields that both evaluation and display overwrite as each candidate is computed. The
 * remaining methods copy parameters between text boxes, round axis limits to powers of two or
 * multiples of ten, and draw dashed background grids.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Fills EvChild[child, pair] with a fitness for every child of every parent pair, where 0
        /// is a perfect fit and values grow more negative as the error grows. DcChild is indexed
        /// [gene, child, pair] and holds already-scaled physical values. The wall-backed or
        /// transmission radio button selects the model, and the linear, dB or combined radio button
        /// selects how the error is measured. If neither model button is checked, every fitness
        /// keeps the 0.0 it gets when EvChild is allocated.
        /// </summary>
        private void evaluation(int numberOfParents, int numberOfChildren, ref double[,,] DcChild, ref double[] mckFreq, int nfCount,
                                ref double[] mckTargetAbs, ref double[] mckTargetTrn,
                                out double[,] EvChild)
        {
            int f;
            int i, j, n;
            double sumError, sumError2, sumError3;
            int inequDataFlag, inequDataFlag2, inequDataFlag3;
            double ap_mckAbs;
            double ap_mckAbs2;
            double ap_mckTrn;

            // Child error evaluation
            EvChild = new double[numberOfChildren, numberOfParents / 2];
            // These locals receive the out values of the model calls; they are reassigned for each
            // frequency before they are read.
            ap_mckAbs = 0.0;
            ap_mckAbs2 = 0.0;
            ap_mckTrn = 0.0;

            // There are numberOfParents / 2 pairs, using integer division, so 5 parents give 2
            // pairs. Each pair has numberOfChildren children, and every child is scored on its
            // own.
            for (i = 0; i < (numberOfParents / 2); i++)
            {
                for (j = 0; j < numberOfChildren; j++)
                {
                    // The wall-backed model produces only one absorption curve, so only
                    // mckApproxAbs and mckApproxAbsdB are written in this branch.
                    if (wallbackedRadioButton.Checked == true) // Wall-backed Case
                    {
                        for (f = 0; f < nfCount; f++)
                        {
                            // Gene 2 is skipped here: genes 0 and 1 go in as the two masses and
                            // genes 3 to 6 as the two dampers and two springs, matching the six
                            // values display passes for the wall-backed case.
                            WallBackedMCK(mckFreq[f], DcChild[0, j, i], DcChild[1, j, i],
                                                DcChild[3, j, i], DcChild[4, j, i], DcChild[5, j, i], DcChild[6, j, i],
                                                out ap_mckAbs);
                            mckApproxAbs[f] = ap_mckAbs;
                            // The curve is stored as 10·log10(1/value), so a value of 0.5 becomes
                            // about 3.01 dB and 0.1 becomes 10 dB. Values of zero or below would
                            // make the logarithm undefined, so they take the 1000 sentinel
                            // instead.
                            if (ap_mckAbs > 0.0)
                            {
                                mckApproxAbsdB[f] = 10.0 * Math.Log10(1.0 / ap_mckAbs);
                            }
                            else
                            {
                                mckApproxAbsdB[f] = 1000.0;
                            }
                        }

                        // The error sum and the out-of-range flag are reset for each child, so one
                        // child's misfit never carries over into the next child's fitness.
                        sumError = 0.0;
                        inequDataFlag = 0;

                        for (n = 0; n < nfCount; n++)
                        {

                            // Linear and combined modes compare the raw curve, while dB mode
                            // compares the dB curve. With only one curve in the wall-backed case,
                            // combined mode behaves like linear mode.
                            if (GALinearRadioButton.Checked == true)
                            {
                                sumError = sumError + Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2.0);
                            }
                            else if (GAdBRadioButton.Checked == true)
                            {
                                sumError = sumError + Math.Pow(mckApproxAbsdB[n] - mckTargetAbsdB[n], 2.0);
                            }
                            else if (GACombiRadioButton.Checked == true)
                            {
                                sumError = sumError + Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2.0);
                            }

                            // The 5 dB check runs in every error mode. One frequency that misses
                            // its target by more than 5 dB is enough to mark the whole child.
                            if (Math.Abs(mckApproxAbsdB[n] - mckTargetAbsdB[n]) > 5.0)
                            {
                                inequDataFlag = 1;
                            }
                        }

                        if (GALinearRadioButton.Checked == true)
                        {
                            // Fitness is minus the RMS error, minus 1e10 when flagged. For
                            // example, squared errors summing to 0.08 over 8 frequencies give
                            // -sqrt(0.01) = -0.1. A flagged child gets about -1e10, so it ranks
                            // below every unflagged child when sort orders the values.
                            EvChild[j, i] = -Math.Sqrt(sumError / nfCount) - 1.0E+010 * inequDataFlag;
                        }
                        else if (GAdBRadioButton.Checked == true)
                        {
                            // In dB mode the RMS error is divided by combiRatio. This puts it on
                            // the same scale that display uses for the dB error it shows and
                            // compares.
                            EvChild[j, i] = -Math.Sqrt(sumError / nfCount) / combiRatio - 1.0E+010 * inequDataFlag;
                        }
                        else if (GACombiRadioButton.Checked == true)
                        {
                            EvChild[j, i] = -Math.Sqrt(sumError / nfCount) - 1.0E+010 * inequDataFlag;
                        }

                    }

                    else if (transmissionRadioButton.Checked == true)  // Transmission Case
                    {

                        // With GASymFlag set, only four genes are used: gene 0 serves as both
                        // outer masses, and genes 2 and 3 each serve both of their damper or
                        // spring slots. This matches the four-gene layout in selection and the
                        // symmetric decoding in display.
                        if (GASymFlag == true)
                        {
                            for (f = 0; f < nfCount; f++)
                            {
                                TransmissionMCK(mckFreq[f], DcChild[0, j, i], DcChild[1, j, i], DcChild[0, j, i],
                                                       DcChild[2, j, i], DcChild[2, j, i],
                                                       DcChild[3, j, i], DcChild[3, j, i],
                                                       out ap_mckAbs, out ap_mckAbs2, out ap_mckTrn);

                                // Each of the three outputs (two absorption curves and one
                                // transmission curve) is stored in both raw and dB form. The same
                                // positive-value rule and 1000 sentinel apply to each one.
                                mckApproxAbs[f] = ap_mckAbs;
                                mckApproxAbs2[f] = ap_mckAbs2;
                                if (ap_mckAbs > 0.0)
                                {
                                    mckApproxAbsdB[f] = 10.0 * Math.Log10(1.0 / ap_mckAbs);
                                }
                                else
                                {
                                    mckApproxAbsdB[f] = 1000.0;
                                }
                                if (ap_mckAbs2 > 0.0)
                                {
                                    mckApproxAbs2dB[f] = 10.0 * Math.Log10(1.0 / ap_mckAbs2);
                                }
                                else
                                {
                                    mckApproxAbs2dB[f] = 1000.0;
                                }

                                mckApproxTrn[f] = ap_mckTrn;
                                if (ap_mckTrn > 0.0)
                                {
                                    mckApproxTrndB[f] = 10.0 * Math.Log10(1.0 / ap_mckTrn);
                                }
                                else
                                {
                                    mckApproxTrndB[f] = 1000.0;
                                }
                            }
                        }
                        else // GASymFlag==false
                        {
                            // Without symmetry, each of the seven genes 0 to 6 goes to its own
                            // model argument, in the same order display uses for m1, m2, m3, c1,
                            // c2, k1 and k2.
                            for (f = 0; f < nfCount; f++)
                            {
                                TransmissionMCK(mckFreq[f], DcChild[0, j, i], DcChild[1, j, i],
                                                       DcChild[2, j, i], DcChild[3, j, i],
                                                       DcChild[4, j, i], DcChild[5, j, i],
                                                       DcChild[6, j, i],
                                                       out ap_mckAbs, out ap_mckAbs2, out ap_mckTrn);

                                mckApproxAbs[f] = ap_mckAbs;
                                mckApproxAbs2[f] = ap_mckAbs2;
                                if (ap_mckAbs > 0.0)
                                {
                                    mckApproxAbsdB[f] = 10.0 * Math.Log10(1.0 / ap_mckAbs);
                                }
                                else
                                {
                                    mckApproxAbsdB[f] = 1000.0;
                                }
                                if (ap_mckAbs2 > 0.0)
                                {
                                    mckApproxAbs2dB[f] = 10.0 * Math.Log10(1.0 / ap_mckAbs2);
                                }
                                else
                                {
                                    mckApproxAbs2dB[f] = 1000.0;
                                }

                                mckApproxTrn[f] = ap_mckTrn;
                                if (ap_mckTrn > 0.0)
                                {
                                    mckApproxTrndB[f] = 10.0 * Math.Log10(1.0 / ap_mckTrn);
                                }
                                else
                                {
                                    mckApproxTrndB[f] = 1000.0;
                                }
                            }

                        }
                        // There are three separate sums and three separate flags, so each curve's
                        // misfit is measured on its own before they are combined.
                        sumError = 0.0;
                        sumError2 = 0.0;
                        sumError3 = 0.0;

                        inequDataFlag = 0;
                        inequDataFlag2 = 0;
                        inequDataFlag3 = 0;


                        // All three curves share the same frequency grid, so index n refers to the
                        // same frequency in every target and approximation array.
                        for (n = 0; n < nfCount; n++)
                        {
                            if (GALinearRadioButton.Checked == true)
                            {
                                sumError = sumError + Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2.0);
                                sumError2 = sumError2 + Math.Pow(mckApproxAbs2[n] - mckTargetAbs2[n], 2.0);
                                sumError3 = sumError3 + Math.Pow(mckApproxTrn[n] - mckTargetTrn[n], 2.0);
                            }
                            else if (GAdBRadioButton.Checked == true)
                            {
                                sumError = sumError + Math.Pow(mckApproxAbsdB[n] - mckTargetAbsdB[n], 2.0);
                                sumError2 = sumError2 + Math.Pow(mckApproxAbs2dB[n] - mckTargetAbs2dB[n], 2.0);
                                sumError3 = sumError3 + Math.Pow(mckApproxTrndB[n] - mckTargetTrndB[n], 2.0);
                            }
                            else if (GACombiRadioButton.Checked == true)
                            {
                                // Combined mode compares the two absorption curves linearly and
                                // the transmission curve in dB. The dB part is rescaled when the
                                // fitness is formed.
                                sumError = sumError + Math.Pow(mckApproxAbs[n] - mckTargetAbs[n], 2.0);
                                sumError2 = sumError2 + Math.Pow(mckApproxAbs2[n] - mckTargetAbs2[n], 2.0);
                                sumError3 = sumError3 + Math.Pow(mckApproxTrndB[n] - mckTargetTrndB[n], 2.0);
                            }

                            // Each curve that strays more than 5 dB at any frequency adds its own
                            // 1e10 penalty, so a child that fails on all three curves scores about
                            // -3e10.
                            if (Math.Abs(mckApproxAbsdB[n] - mckTargetAbsdB[n]) > 5.0)
                            {
                                inequDataFlag = 1;
                            }
                            if (Math.Abs(mckApproxAbs2dB[n] - mckTargetAbs2dB[n]) > 5.0)
                            {
                                inequDataFlag2 = 1;
                            }
                            if (Math.Abs(mckApproxTrndB[n] - mckTargetTrndB[n]) > 5.0)
                            {
                                inequDataFlag3 = 1;
                            }
                        }

                        if (GALinearRadioButton.Checked == true)
                        {
                            // The three sums are pooled into a single RMS over 3·nfCount samples.
                            // For example, sums of 0.03, 0.03 and 0.06 over 4 frequencies give
                            // -sqrt(0.12/12) = -0.1.
                            EvChild[j, i] = -Math.Sqrt((sumError + sumError2 + sumError3) / 3.0 / nfCount) - 1.0E+010 * inequDataFlag - 1.0E+010 * inequDataFlag2 - 1.0E+010 * inequDataFlag3;
                        }
                        else if (GAdBRadioButton.Checked == true)
                        {
                            EvChild[j, i] = -Math.Sqrt((sumError + sumError2 + sumError3) / 3.0 / nfCount) / combiRatio - 1.0E+010 * inequDataFlag - 1.0E+010 * inequDataFlag2 - 1.0E+010 * inequDataFlag3;
                        }
                        else if (GACombiRadioButton.Checked == true)
                        {
                            // Dividing the transmission dB sum by combiRatio² before the square
                            // root is the same as dividing that curve's dB errors by combiRatio.
                            // This brings them onto a scale comparable to the linear absorption
                            // errors.
                            EvChild[j, i] = -Math.Sqrt((sumError + sumError2 + sumError3 / Math.Pow(combiRatio, 2.0)) / 3.0 / nfCount) - 1.0E+010 * inequDataFlag - 1.0E+010 * inequDataFlag2 - 1.0E+010 * inequDataFlag3;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Ranks all numberOfChildren × numberOfParents/2 fitness values from best (largest) to
        /// worst. cn[k] and dn[k] give the child index and pair index of the candidate at rank k,
        /// and EvChild itself is left unchanged.
        /// </summary>
        private void sort(int numberOfParents, int numberOfChildren,
                                ref double[,] EvChild,
                                out int[] cn, out int[] dn)
        {
            double[] EvChild_linear;
            double tmpd;
            int tmpcn, tmpdn;
            int i, j;

            // sorting
            cn = new int[numberOfChildren * numberOfParents / 2];
            dn = new int[numberOfChildren * numberOfParents / 2];
            // The 2-D table is flattened into one array so a single sort can rank candidates
            // across all pairs at once.
            EvChild_linear = new double[numberOfChildren * numberOfParents / 2];

            for (i = 0; i < (numberOfParents / 2); i++)
            {
                for (j = 0; j < numberOfChildren; j++)
                {
                    // The flat index is pair × numberOfChildren + child. With 4 children, child 2
                    // of pair 1 lands at index 6, and cn[6] = 2 and dn[6] = 1 are recorded so
                    // selection can find it again.
                    EvChild_linear[i * numberOfChildren + j] = EvChild[j, i];
                    cn[i * numberOfChildren + j] = j;
                    dn[i * numberOfChildren + j] = i;
                }
            }


            // This is an exchange sort: position i ends up holding the largest value among
            // positions i onward. It runs in quadratic time in the number of candidates.
            for (i = 0; i < (numberOfChildren * numberOfParents / 2) - 1; i++)
            {
                for (j = i + 1; j < (numberOfChildren * numberOfParents / 2); j++)
                {
                    // The strict less-than comparison gives descending order, so the least
                    // negative (best) fitness ends up at index 0.
                    if (EvChild_linear[i] < EvChild_linear[j])
                    {
                        tmpd = EvChild_linear[i];
                        EvChild_linear[i] = EvChild_linear[j];
                        EvChild_linear[j] = tmpd;

                        // cn and dn are swapped together with the value, which keeps all three
                        // arrays describing the same candidate at each rank.
                        tmpcn = cn[i];
                        cn[i] = cn[j];
                        cn[j] = tmpcn;

                        tmpdn = dn[i];
                        dn[i] = dn[j];
                        dn[j] = tmpdn;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the bit strings of the numberOfParents best-ranked candidates into Parent[bit,
        /// parent], with parent 0 being the best. numberOfParents must not exceed the length of cn
        /// and dn, so it needs at least two children per pair.
        /// </summary>
        private void selection(int numberOfParents, int gaBitLength,
                                ref byte[,,] Child, ref int[] cn, ref int[] dn,
                                out byte[,] Parent)
        {
            int i, j;

            // Parent 
            if (transmissionRadioButton.Checked == true)
            {
                // The symmetric transmission genome has 4 genes of gaBitLength bits each. Every
                // other case copies 7 genes, and the wall-backed case uses 6 of those 7 when
                // decoding.
                if (GASymFlag == true)
                {
                    Parent = new byte[gaBitLength * 4, numberOfParents];
                    for (i = 0; i < numberOfParents; i++)
                    {
                        for (j = 0; j < (gaBitLength * 4); j++)
                        {
                            // cn[i] and dn[i] locate the i-th ranked child inside the [bit, child,
                            // pair] Child array, so Parent's columns come out in fitness order.
                            Parent[j, i] = Child[j, cn[i], dn[i]];
                        }
                    }
                }
                else
                { // GASymFlag==false
                    Parent = new byte[gaBitLength * 7, numberOfParents];
                    for (i = 0; i < numberOfParents; i++)
                    {
                        for (j = 0; j < (gaBitLength * 7); j++)
                        {
                            Parent[j, i] = Child[j, cn[i], dn[i]];
                        }
                    }
                }
            }
            else
            {
                Parent = new byte[gaBitLength * 7, numberOfParents];
                for (i = 0; i < numberOfParents; i++)
                {
                    for (j = 0; j < (gaBitLength * 7); j++)
                    {
                        Parent[j, i] = Child[j, cn[i], dn[i]];
                    }
                }
            }

        }

        /// <summary>
        /// Decodes Parent column 0, which is the top-ranked candidate after selection, into
        /// physical parameters. It then recomputes and plots that candidate's curves, shows its RMS
        /// error, and saves it into the tmp fields if its error beats tmpaverror. DTm, DTc and DTk
        /// are the step sizes per integer count for mass, damping and stiffness.
        /// </summary>
        private void display(int gaBitLength, byte[,] Parent, double DTm, double DTc, double DTk)
        {
            double m1v, m2v, m3v, c1a, c2a, k1a, k2a;
            double ap_mckAbs;
            double ap_mckAbs2;
            double ap_mckTrn;
            int f;
            int i;
            int bitIndex;

            // input parameter m, c, k
            m1v = 0.0;
            m2v = 0.0;
            m3v = 0.0;
            c1a = 0.0;
            c2a = 0.0;
            k1a = 0.0;
            k2a = 0.0;

            bitIndex = 0;
            // The symmetric decoding is used only for transmission. A wall-backed run with
            // GASymFlag set still goes through the seven-gene branch below.
            if ((GASymFlag == true) && (transmissionRadioButton.Checked == true))
            {
                for (i = gaBitLength; i > 0; i--)
                {
                    m1v = m1v + Parent[bitIndex, 0] * Math.Pow(2.0, i - 1);
                    m2v = m2v + Parent[gaBitLength + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    // Symmetric decoding reuses the first mass gene for m3 and shares one gene
                    // each for the two dampers and the two springs. This mirrors the symmetric
                    // TransmissionMCK call in evaluation.
                    m3v = m3v + Parent[bitIndex, 0] * Math.Pow(2.0, i - 1);
                    c1a = c1a + Parent[gaBitLength * 2 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    c2a = c2a + Parent[gaBitLength * 2 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    k1a = k1a + Parent[gaBitLength * 3 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    k2a = k2a + Parent[gaBitLength * 3 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    bitIndex++;
                }
            }
            else
            {
                // Bits are read most-significant first. With gaBitLength 3 and bits 1,0,1, the
                // counts are 4 + 0 + 1 = 5, and the mass becomes 5·DTm + mMin.
                for (i = gaBitLength; i > 0; i--)
                {
                    m1v = m1v + Parent[bitIndex, 0] * Math.Pow(2.0, i - 1);
                    m2v = m2v + Parent[gaBitLength + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    m3v = m3v + Parent[gaBitLength * 2 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    c1a = c1a + Parent[gaBitLength * 3 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    c2a = c2a + Parent[gaBitLength * 4 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    k1a = k1a + Parent[gaBitLength * 5 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    k2a = k2a + Parent[gaBitLength * 6 + bitIndex, 0] * Math.Pow(2.0, i - 1);
                    bitIndex++;
                }
            }

            // approximation calculation
            ap_mckAbs = 0.0;
            ap_mckAbs2 = 0.0;
            ap_mckTrn = 0.0;
            // The model is evaluated at each target frequency using the decoded values, and the
            // resulting curves are stored in the shared approximation arrays that the drawing step
            // reads.
            for (f = 0; f < nfCount; f++)
            {
                if (wallbackedRadioButton.Checked == true)
                    WallBackedMCK(mckFreq[f], m1v * DTm + mMin, m2v * DTm + mMin, c1a * DTc + cMin, c2a * DTc + cMin, k1a * DTk + kMin, k2a * DTk + kMin, out ap_mckAbs);
                else
                    TransmissionMCK(mckFreq[f],
                                                       m1v * DTm + mMin, m2v * DTm + mMin,
                                                       m3v * DTm + mMin, c1a * DTc + cMin,
                                                       c2a * DTc + cMin, k1a * DTk + kMin,
                                                       k2a * DTk + kMin,
                                                       out ap_mckAbs, out ap_mckAbs2, out ap_mckTrn);

                // The text boxes are written inside the frequency loop, but they show the same
                // decoded parameters on every pass.
                m1GATextBox.Text = String.Format("{0:E}", m1v * DTm + mMin);
                m2GATextBox.Text = String.Format("{0:E}", m2v * DTm + mMin);
                if (wallbackedRadioButton.Checked == true)
                {
                    // The wall-backed model has no third mass, so its box shows zero.
                    m3GATextBox.Text = String.Format("{0:E}", 0);
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    m3GATextBox.Text = String.Format("{0:E}", m3v * DTm + mMin);
                }
                c1GATextBox.Text = String.Format("{0:E}", c1a * DTc + cMin);
                c2GATextBox.Text = String.Format("{0:E}", c2a * DTc + cMin);
                k1GATextBox.Text = String.Format("{0:E}", k1a * DTk + kMin);
                k2GATextBox.Text = String.Format("{0:E}", k2a * DTk + kMin);

                // In the wall-backed case ap_mckAbs2 and ap_mckTrn stay at 0.0, so their dB arrays
                // receive the 1000 sentinel. Those arrays are plotted only in transmission mode.
                mckApproxAbs[f] = ap_mckAbs;
                if (ap_mckAbs > 0.0)
                {
                    mckApproxAbsdB[f] = 10.0 * Math.Log10(1.0 / mckApproxAbs[f]);
                }
                else
                {
                    mckApproxAbsdB[f] = 1000.0;
                }

                mckApproxAbs2[f] = ap_mckAbs2;
                if (ap_mckAbs2 > 0.0)
                {
                    mckApproxAbs2dB[f] = 10.0 * Math.Log10(1.0 / mckApproxAbs2[f]);
                }
                else
                {
                    mckApproxAbs2dB[f] = 1000.0;
                }

                mckApproxTrn[f] = ap_mckTrn;
                if (ap_mckTrn > 0.0)
                {
                    mckApproxTrndB[f] = 10.0 * Math.Log10(1.0 / mckApproxTrn[f]);
                }
                else
                {
                    mckApproxTrndB[f] = 1000.0;
                }
            }

            //drawing
            for (i = 0; i < nfCount; i++)
            {
                // for linear vertical axis graph
                ps_mckApproxAbs[i].X = (int)((Math.Log(mckFreq[i] / minFreq, 2.0)) * this.pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2.0));
                // Frequency is placed on a log2 axis. With minFreq 62.5, maxFreq 1000 (four
                // octaves) and f = 250 (two octaves up), X comes out at half the picture width.
                ps_mckApproxAbsdB[i].X = (int)((Math.Log(mckFreq[i] / minFreq, 2.0)) * this.pictureBox4.Size.Width / Math.Log(maxFreq / minFreq, 2.0));

                // A linear value of 0 maps to the bottom edge and 1 maps to the top edge. In the
                // dB plot, 0 dB maps to the bottom and maxAbsdB maps to the top.
                ps_mckApproxAbs[i].Y = this.pictureBox4.Size.Height - (int)(mckApproxAbs[i] * this.pictureBox4.Size.Height);
                ps_mckApproxAbsdB[i].Y = this.pictureBox4.Size.Height - (int)(mckApproxAbsdB[i] * this.pictureBox4.Size.Height / maxAbsdB);

                // The second absorption curve and the transmission curve exist only for the
                // transmission model, so their point arrays are updated only in that mode.
                if (transmissionRadioButton.Checked == true)
                {
                    ps_mckApproxAbs2[i].X = (int)((Math.Log(mckFreq[i] / minFreq, 2.0)) * this.pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2.0));
                    ps_mckApproxAbs2dB[i].X = (int)((Math.Log(mckFreq[i] / minFreq, 2.0)) * this.pictureBox8.Size.Width / Math.Log(maxFreq / minFreq, 2.0));

                    ps_mckApproxAbs2[i].Y = this.pictureBox8.Size.Height - (int)(mckApproxAbs2[i] * this.pictureBox8.Size.Height);
                    ps_mckApproxAbs2dB[i].Y = this.pictureBox8.Size.Height - (int)(mckApproxAbs2dB[i] * this.pictureBox8.Size.Height / maxAbs2dB);

                    ps_mckApproxTrn[i].X = (int)((Math.Log(mckFreq[i] / minFreq, 2.0)) * this.pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2.0));
                    ps_mckApproxTrndB[i].X = (int)((Math.Log(mckFreq[i] / minFreq, 2.0)) * this.pictureBox5.Size.Width / Math.Log(maxFreq / minFreq, 2.0));
                    ps_mckApproxTrn[i].Y = this.pictureBox5.Size.Height - (int)(mckApproxTrn[i] * this.pictureBox5.Size.Height);
                    ps_mckApproxTrndB[i].Y = this.pictureBox5.Size.Height - (int)(mckApproxTrndB[i] * this.pictureBox5.Size.Height / maxTrndB);
                }
            }

            // Calling Refresh triggers a repaint, so the pictures' paint handlers draw the point
            // arrays that were just updated.
            this.pictureBox4.Refresh();
            if (transmissionRadioButton.Checked == true)
            {
                this.pictureBox8.Refresh();
                this.pictureBox5.Refresh();
            }

            // judgment
            double sumError;

            // The error is recomputed here in the same way evaluation computes it, but without the
            // 5 dB penalty, so the label shows a plain RMS value.
            sumError = 0.0;

            if (GALinearRadioButton.Checked == true)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    for (i = 0; i < nfCount; i++)
                    {
                        sumError = sumError + Math.Pow(mckApproxAbs[i] - mckTargetAbs[i], 2.0);
                    }
                    avErrorLabel.Text = String.Format("{0:E}", Math.Sqrt(sumError / nfCount));

                    // tmpaverror holds the lowest error found so far. When this candidate beats
                    // it, its genome and step sizes are stored so it can be decoded again later.
                    if (Math.Sqrt(sumError / nfCount) < tmpaverror)
                    {
                        tmpParent = Parent;
                        tmpDTm = DTm;
                        tmpDTc = DTc;
                        tmpDTk = DTk;
                        tmpaverror = Math.Sqrt(sumError / nfCount);
                    }
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    for (i = 0; i < nfCount; i++)
                    {
                        sumError = sumError + Math.Pow(mckApproxAbs[i] - mckTargetAbs[i], 2.0);
                        sumError = sumError + Math.Pow(mckApproxAbs2[i] - mckTargetAbs2[i], 2.0);
                        sumError = sumError + Math.Pow(mckApproxTrn[i] - mckTargetTrn[i], 2.0);
                    }
                    // In transmission mode the three curves are pooled over 3·nfCount samples, as
                    // in evaluation.
                    avErrorLabel.Text = String.Format("{0:E}", Math.Sqrt(sumError / 3.0 / nfCount));

                    if (Math.Sqrt(sumError / 3.0 / nfCount) < tmpaverror)
                    {
                        tmpParent = Parent;
                        tmpDTm = DTm;
                        tmpDTc = DTc;
                        tmpDTk = DTk;
                        tmpaverror = Math.Sqrt(sumError / 3.0 / nfCount);
                    }
                }
            }
            else if (GAdBRadioButton.Checked == true)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    for (i = 0; i < nfCount; i++)
                    {
                        sumError = sumError + Math.Pow(mckApproxAbsdB[i] - mckTargetAbsdB[i], 2.0);
                    }
                    // In dB mode the RMS error shown and compared is divided by combiRatio,
                    // matching the scale evaluation uses in that mode.
                    avErrorLabel.Text = String.Format("{0:E}", Math.Sqrt(sumError / nfCount) / combiRatio);

                    if (Math.Sqrt(sumError / nfCount) / combiRatio < tmpaverror)
                    {
                        tmpParent = Parent;
                        tmpDTm = DTm;
                        tmpDTc = DTc;
                        tmpDTk = DTk;
                        tmpaverror = Math.Sqrt(sumError / nfCount) / combiRatio;
                    }
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    for (i = 0; i < nfCount; i++)
                    {
                        sumError = sumError + Math.Pow(mckApproxAbsdB[i] - mckTargetAbsdB[i], 2.0);
                        sumError = sumError + Math.Pow(mckApproxAbs2dB[i] - mckTargetAbs2dB[i], 2.0);
                        sumError = sumError + Math.Pow(mckApproxTrndB[i] - mckTargetTrndB[i], 2.0);
                    }
                    avErrorLabel.Text = String.Format("{0:E}", Math.Sqrt(sumError / 3.0 / nfCount) / combiRatio);

                    if (Math.Sqrt(sumError / 3.0 / nfCount) / combiRatio < tmpaverror)
                    {
                        tmpParent = Parent;
                        tmpDTm = DTm;
                        tmpDTc = DTc;
                        tmpDTk = DTk;
                        tmpaverror = Math.Sqrt(sumError / 3.0 / nfCount) / combiRatio;
                    }
                }
            }
            else if (GACombiRadioButton.Checked == true)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    for (i = 0; i < nfCount; i++)
                    {
                        sumError = sumError + Math.Pow(mckApproxAbs[i] - mckTargetAbs[i], 2.0);
                    }
                    avErrorLabel.Text = String.Format("{0:E}", Math.Sqrt(sumError / nfCount));

                    if (Math.Sqrt(sumError / nfCount) < tmpaverror)
                    {
                        tmpParent = Parent;
                        tmpDTm = DTm;
                        tmpDTc = DTc;
                        tmpDTk = DTk;
                        tmpaverror = Math.Sqrt(sumError / nfCount);
                    }
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    for (i = 0; i < nfCount; i++)
                    {
                        sumError = sumError + Math.Pow(mckApproxAbs[i] - mckTargetAbs[i], 2.0);
                        sumError = sumError + Math.Pow(mckApproxAbs2[i] - mckTargetAbs2[i], 2.0);
                        // Dividing each transmission dB term by combiRatio² reproduces
                        // evaluation's combined-mode weighting inside the pooled sum.
                        sumError = sumError + Math.Pow(mckApproxTrndB[i] - mckTargetTrndB[i], 2.0) / Math.Pow(combiRatio, 2.0);
                    }
                    avErrorLabel.Text = String.Format("{0:E}", Math.Sqrt(sumError / 3.0 / nfCount));

                    if (Math.Sqrt(sumError / 3.0 / nfCount) < tmpaverror)
                    {
                        tmpParent = Parent;
                        tmpDTm = DTm;
                        tmpDTc = DTc;
                        tmpDTk = DTk;
                        tmpaverror = Math.Sqrt(sumError / 3.0 / nfCount);
                    }
                }
            }

            // DoEvents processes pending window messages, so the refreshed plots and labels become
            // visible while the caller is still working.
            Application.DoEvents();
        }

        /// <summary>
        /// Copies the boundary parameter text boxes into the GA boxes. This happens only when a
        /// surface is selected and the boundary type chosen for it (b8 for wall-backed, b9 for
        /// transmission) matches the GA model; otherwise a message box is shown.
        /// </summary>
        private void GAImportButton_Click(object sender, System.EventArgs e)
        {
            // A surface must be selected first, since the parameter boxes belong to that surface.
            if (SurfListListBox.SelectedItem != null)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    if (b8RadioButton.Checked == true)
                    {
                        m1GATextBox.Text = m1TextBox.Text;
                        m2GATextBox.Text = m2TextBox.Text;
                        c1GATextBox.Text = c1TextBox.Text;
                        c2GATextBox.Text = c2TextBox.Text;
                        k1GATextBox.Text = k1TextBox.Text;
                        k2GATextBox.Text = k2TextBox.Text;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Wall-backed MSD boundary is not chosen for the selected surface",
                            "Parameters can not be copied"); ;
                    }
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    // The transmission model has a third mass, so m3 is copied as well.
                    if (b9RadioButton.Checked == true)
                    {
                        m1GATextBox.Text = m1TextBox.Text;
                        m2GATextBox.Text = m2TextBox.Text;
                        m3GATextBox.Text = m3TextBox.Text;
                        c1GATextBox.Text = c1TextBox.Text;
                        c2GATextBox.Text = c2TextBox.Text;
                        k1GATextBox.Text = k1TextBox.Text;
                        k2GATextBox.Text = k2TextBox.Text;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Transmission MSD boundary is not chosen for the selected surface",
                            "Parameters can not be copied"); ;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No surface is selected",
                    "Parameters can not be copied"); ;
            }
        }

        /// <summary>
        /// This is the reverse of GAImportButton_Click: the GA result boxes are written into the
        /// surface's boundary parameter boxes, under the same selection and boundary-type checks.
        /// </summary>
        private void GAExportButton_Click(object sender, System.EventArgs e)
        {
            if (SurfListListBox.SelectedItem != null)
            {
                if (wallbackedRadioButton.Checked == true)
                {
                    if (b8RadioButton.Checked == true)
                    {
                        m1TextBox.Text = m1GATextBox.Text;
                        m2TextBox.Text = m2GATextBox.Text;
                        c1TextBox.Text = c1GATextBox.Text;
                        c2TextBox.Text = c2GATextBox.Text;
                        k1TextBox.Text = k1GATextBox.Text;
                        k2TextBox.Text = k2GATextBox.Text;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Wall-backed MSD boundary is not chosen for the selected surface",
                            "Parameters can not be copied"); ;
                    }
                }
                else if (transmissionRadioButton.Checked == true)
                {
                    if (b9RadioButton.Checked == true)
                    {
                        m1TextBox.Text = m1GATextBox.Text;
                        m2TextBox.Text = m2GATextBox.Text;
                        m3TextBox.Text = m3GATextBox.Text;
                        c1TextBox.Text = c1GATextBox.Text;
                        c2TextBox.Text = c2GATextBox.Text;
                        k1TextBox.Text = k1GATextBox.Text;
                        k2TextBox.Text = k2GATextBox.Text;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Transmission MSD boundary is not chosen for the selected surface",
                            "Parameters can not be copied"); ;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No surface is selected",
                    "Parameters can not be copied"); ;
            }
        }

        /// <summary>
        /// Rounds a lower frequency bound down onto the grid 0.9765625·2^k. It finds the first k
        /// for which the grid value exceeds minfreq and returns the grid value one step below. For
        /// example, 100 gives k = 7 (125), so the result is 62.5.
        /// </summary>
        private double searchMinFreq(double minfreq)
        {
            int t;
            double tmp;


            // A bound of zero or below has no logarithmic position, so the base grid value is
            // returned instead.
            if (minfreq <= 0.0)
            {
                tmp = 0.9765625;
            }
            else
            {
                t = 0;
                for (int i = 0; i < 100; i++)
                {
                    tmp = 0.9765625 * Math.Pow(2.0, i);
                    if (minfreq < tmp)
                    {
                        t = i;
                        break;
                    }
                }
                // If no grid value up to 2^99 exceeds minfreq, t stays 0 and the result is half
                // the base value.
                tmp = 0.9765625 * Math.Pow(2.0, t - 1);
            }

            return tmp;
        }

        /// <summary>
        /// Rounds an upper frequency bound up onto the same power-of-two grid. It finds the highest
        /// grid value below maxfreq and returns the next one up. For example, 100 finds 62.5 (k =
        /// 6), so the result is 125.
        /// </summary>
        private double searchMaxFreq(double maxfreq)
        {
            int t;
            double tmp;

            if (maxfreq <= 0.0)
            {
                tmp = 0.9765625;
            }
            else
            {
                t = 0;
                // The search runs from the top down, so the first match is the largest grid value
                // still below maxfreq.
                for (int i = 100; i > 0; i--)
                {
                    tmp = 0.9765625 * Math.Pow(2.0, i);
                    if (maxfreq > tmp)
                    {
                        t = i;
                        break;
                    }
                }
                // If no grid value lies below maxfreq, t stays 0 and the result is twice the base
                // value.
                tmp = 0.9765625 * Math.Pow(2.0, t + 1);
            }

            return tmp;
        }

        /// <summary>
        /// Rounds a dB maximum up to the next multiple of 10 above it, using a search from 1000
        /// downward. For example, 37 gives 40, exactly 30 gives 30, and anything at or below 10
        /// gives 10.
        /// </summary>
        private double searchMaxdB(double maxdB)
        {
            int t;
            double tmp = 0.0;

            t = 0;
            for (int i = 100; i > 0; i--)
            {
                tmp = 10.0 * i;
                if (maxdB > tmp)
                {
                    t = i;
                    break;
                }
            }
            tmp = 10.0 * (t + 1);


            return tmp;
        }

        /// <summary>
        /// Returns the smallest element. A null or empty array returns 1e100, which is larger than
        /// any value expected in these arrays.
        /// </summary>
        private double double_array_min_func(double[] array)
        {
            double min = 1.0E+100;

            if (array != null && array.Length > 0)
            {
                min = array[0];
                for (int i = 1; i < array.Length; i++)
                    if (array[i] < min) min = array[i];
            }

            return min;
        }

        /// <summary>
        /// Returns the largest element. A null or empty array returns -1e100.
        /// </summary>
        private double double_array_max_func(double[] array)
        {
            double max = -1.0E+100;

            if (array != null && array.Length > 0)
            {
                max = array[0];
                for (int i = 1; i < array.Length; i++)
                    if (array[i] > max) max = array[i];
            }

            return max;
        }


        /// <summary>
        /// Clears the first absorption picture and draws its dashed grid. The grid has one vertical
        /// line per interior octave boundary between minFreq and maxFreq and four horizontal lines
        /// at fifths of the height. nfCount and mckFreq are not read.
        /// </summary>
        private void draw_backline_mckAbs(int nfCount, double[] mckFreq, double minFreq, double maxFreq, System.Windows.Forms.PaintEventArgs e)
        {
            int n;
            // n is the whole number of octaves in the range. For example, 62.5 to 1000 gives 4,
            // which places vertical lines at 1/4, 2/4 and 3/4 of the width.
            n = (int)(Math.Log(maxFreq / minFreq, 2.0));
            e.Graphics.Clear(Color.White);

            //Drawing Grid
            Pen gridPen;
            gridPen = new Pen(Color.Gray, 0.5f);
            // Each vertical line is drawn as short segments from y = 4j+1 to 4j+2, which produces
            // a dotted line with a 4-pixel period.
            for (int i = 1; i <= n - 1; i++)
            {
                //大区域纵线
                for (int j = 0; j < this.pictureBox4.Size.Height / 4; j++)
                {
                    Point[] ppsgrid1_max = new Point[2];
                    ppsgrid1_max[0].X = (int)(this.pictureBox4.Size.Width / (double)n * i);
                    ppsgrid1_max[1].X = (int)(this.pictureBox4.Size.Width / (double)n * i);
                    ppsgrid1_max[0].Y = j * 4 + 1;
                    ppsgrid1_max[1].Y = j * 4 + 2;
                    e.Graphics.DrawLines(gridPen, ppsgrid1_max);
                }

            }



            //第1水平分割线

            for (int i = 0; i < this.pictureBox4.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                // Integer division sets the row, so a height of 203 puts this line at 40 and the
                // later lines at 80, 120 and 160.
                ppsgrid2_max[0].Y = this.pictureBox4.Size.Height / 5;
                ppsgrid2_max[1].Y = this.pictureBox4.Size.Height / 5;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }



            //第2水平分割线
            for (int i = 0; i < this.pictureBox4.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                ppsgrid2_max[0].Y = this.pictureBox4.Size.Height / 5 * 2;
                ppsgrid2_max[1].Y = this.pictureBox4.Size.Height / 5 * 2;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }



            //第3水平分割线
            for (int i = 0; i < this.pictureBox4.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                ppsgrid2_max[0].Y = this.pictureBox4.Size.Height / 5 * 3;
                ppsgrid2_max[1].Y = this.pictureBox4.Size.Height / 5 * 3;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }



            //第4水平分割线
            for (int i = 0; i < this.pictureBox4.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                ppsgrid2_max[0].Y = this.pictureBox4.Size.Height / 5 * 4;
                ppsgrid2_max[1].Y = this.pictureBox4.Size.Height / 5 * 4;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }
        }


        /// <summary>
        /// Draws the same grid as draw_backline_mckAbs on the second absorption picture, using
        /// pictureBox8's size.
        /// </summary>
        private void draw_backline_mckAbs2(int nfCount, double[] mckFreq, double minFreq, double maxFreq, System.Windows.Forms.PaintEventArgs e)
        {
            int n;
            n = (int)(Math.Log(maxFreq / minFreq, 2.0));
            // With GASymFlag set, the background is light gray instead of white.
            if (GASymFlag == true)
            {
                e.Graphics.Clear(Color.LightGray);
            }
            else
            {
                e.Graphics.Clear(Color.White);
            }

            //Drawing Grid
            Pen gridPen;
            gridPen = new Pen(Color.Gray, 0.5f);
            for (int i = 1; i <= n - 1; i++)
            {
                //大区域纵线
                for (int j = 0; j < this.pictureBox8.Size.Height / 4; j++)
                {
                    Point[] ppsgrid1_max = new Point[2];
                    ppsgrid1_max[0].X = (int)(this.pictureBox8.Size.Width / (double)n * i);
                    ppsgrid1_max[1].X = (int)(this.pictureBox8.Size.Width / (double)n * i);
                    ppsgrid1_max[0].Y = j * 4 + 1;
                    ppsgrid1_max[1].Y = j * 4 + 2;
                    e.Graphics.DrawLines(gridPen, ppsgrid1_max);
                }
            }



            //第1水平分割线
            for (int i = 0; i < this.pictureBox8.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                ppsgrid2_max[0].Y = this.pictureBox8.Size.Height / 5;
                ppsgrid2_max[1].Y = this.pictureBox8.Size.Height / 5;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }



            //第2水平分割线
            for (int i = 0; i < this.pictureBox8.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                ppsgrid2_max[0].Y = this.pictureBox8.Size.Height / 5 * 2;
                ppsgrid2_max[1].Y = this.pictureBox8.Size.Height / 5 * 2;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }



            //第3水平分割线
            for (int i = 0; i < this.pictureBox8.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                ppsgrid2_max[0].Y = this.pictureBox8.Size.Height / 5 * 3;
                ppsgrid2_max[1].Y = this.pictureBox8.Size.Height / 5 * 3;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }



            //第4水平分割线
            for (int i = 0; i < this.pictureBox8.Size.Width / 4; i++)
            {
                //大水平虚线

                Point[] ppsgrid2_max = new Point[2];

                ppsgrid2_max[0].Y = this.pictureBox8.Size.Height / 5 * 4;
                ppsgrid2_max[1].Y = this.pictureBox8.Size.Height / 5 * 4;

                ppsgrid2_max[0].X = i * 4 + 1;
                ppsgrid2_max[1].X = i * 4 + 2;
                e.Graphics.DrawLines(gridPen, ppsgrid2_max);
            }

        }



    }
}
