/*
 * Handles edits to material constants and boundary conditions on the main form. It parses text
 * boxes, derives stiffness, loss and damping values, stores them in the material selected in
 * MatListListBox and shows them back in E format. Young's moduli, shear moduli and Poisson ratios
 * feed cCalculation. xCalculation then scales the stiffness it stores by loss factor and
 * frequency, and etaCalculation derives damping from density and frequency. Parsed numbers pass
 * through the shared fields tmp and tmp1 to tmp11, which each method overwrites, so values must be
 * copied to locals before another method is called. The shared changingSelectedItems flag is
 * raised while values are written, and every store into a material or surface here is skipped
 * while it is set.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns an isotropic entry into Poisson ratios and then recomputes everything derived from
        /// them. The three Young's moduli must be equal, and the three shear moduli must be equal,
        /// or the anisotropic error is shown. The ratio comes from E = 2G(1 + ν), so E = 200 and G
        /// = 80 give 200 / 2 / 80 − 1 = 0.25.
        /// </summary>
        private void pUpdateButton_Click(object sender, System.EventArgs e)
        {
            // Only non-negative values are accepted. If any box fails to parse, the button does
            // nothing and shows no message.
            if (double.TryParse(exTextBox.Text, out tmp1) && tmp1 >= 0
            && double.TryParse(eyTextBox.Text, out tmp2) && tmp2 >= 0
            && double.TryParse(ezTextBox.Text, out tmp3) && tmp3 >= 0
            && double.TryParse(gyzTextBox.Text, out tmp4) && tmp4 >= 0
            && double.TryParse(gzxTextBox.Text, out tmp5) && tmp5 >= 0
            && double.TryParse(gxyTextBox.Text, out tmp6) && tmp6 >= 0)
            {
                // Exact equality is required, so values that differ only by rounding count as
                // anisotropic.
                if (tmp1 == tmp2 && tmp2 == tmp3 && tmp4 == tmp5 && tmp5 == tmp6)
                {
                    // A zero shear modulus would divide by zero in the ratio below, so that case
                    // is refused as a fluid.
                    if (tmp4 != 0)
                    {
                        // The flag is held while the three Poisson boxes and the material are
                        // rewritten. It is lowered again before cCalculation, which does nothing
                        // while the flag is set. If the flag was already set on entry, the ratios
                        // are not rewritten, but the three recalculations still run.
                        if (!changingSelectedItems)
                        {
                            changingSelectedItems = true;
                            double poisson = tmp1 / 2.0 / tmp4 - 1.0;
                            // When SelectMatConst returns null, the ratio is only shown in the
                            // boxes and is not stored.
                            if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                            {
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).pyz = poisson;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).pzx = poisson;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).pxy = poisson;
                            }
                            pyzTextBox.Text = String.Format("{0:E}", poisson);
                            pzxTextBox.Text = String.Format("{0:E}", poisson);
                            pxyTextBox.Text = String.Format("{0:E}", poisson);
                            changingSelectedItems = false;
                        }
                        // The order matters: cCalculation reads the Poisson boxes just written,
                        // and xCalculation scales the stiffness values that cCalculation stores. A
                        // zero Young's modulus passes the check above, but cCalculation then skips
                        // its work because it requires strictly positive moduli.
                        cCalculation();
                        xCalculation();
                        allUpdate();
                    }
                    else
                    {
                        MessageBox.Show("Fluid can not be updated (#5)", "Update Material Paramter Error");
                    }
                }
                else
                {
                    MessageBox.Show("Anisotropic material can not be updated (#6)", "Update Material Paramter Error");
                }
            }

        }
        /// <summary>
        /// Builds the nine stiffness constants from three Young's moduli, three shear moduli and
        /// three Poisson ratios by inverting the orthotropic compliance in closed form. The Poisson
        /// ratios may be any parsed value, including negative ones. The results are stored in the
        /// selected material when there is one, and they are written to the c boxes in either case.
        /// </summary>
        private void cCalculation()
        {
            // Young's moduli must be strictly positive because they are divisors below, while
            // shear moduli may be zero. The whole method is skipped while the flag is set.
            if (double.TryParse(exTextBox.Text, out tmp1) && tmp1 > 0
            && double.TryParse(eyTextBox.Text, out tmp2) && tmp2 > 0
            && double.TryParse(ezTextBox.Text, out tmp3) && tmp3 > 0
            && double.TryParse(gyzTextBox.Text, out tmp4) && tmp4 >= 0
            && double.TryParse(gzxTextBox.Text, out tmp5) && tmp5 >= 0
            && double.TryParse(gxyTextBox.Text, out tmp6) && tmp6 >= 0
            && double.TryParse(pyzTextBox.Text, out tmp7)
            && double.TryParse(pzxTextBox.Text, out tmp8)
            && double.TryParse(pxyTextBox.Text, out tmp9)
            && !changingSelectedItems)
            {
                // The flag is held until the c boxes have been written. While it is set, this
                // method and the others here that test it skip their work.
                changingSelectedItems = true;
                double v11, v22, v33, v12, v13, v23, v44, v55, v66;
                if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                {
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).ex = tmp1;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).ey = tmp2;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).ez = tmp3;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).gyz = tmp4;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).gzx = tmp5;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).gxy = tmp6;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).pyz = tmp7;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).pzx = tmp8;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).pxy = tmp9;
                    // The parsed values are copied to locals before pCalculation runs.
                    // pCalculation parses again into tmp1 to tmp6 and would overwrite the shared
                    // fields.
                    double ex = tmp1, ey = tmp2, ez = tmp3, gyz = tmp4, gzx = tmp5, gxy = tmp6, pyz = tmp7, pzx = tmp8, pxy = tmp9;
                    // Each factor is a Poisson ratio scaled by a modulus ratio, the same
                    // reciprocal ratio that pCalculation shows, for example c11x = ez / ey · pyz.
                    // For an isotropic material with ν = 0.25, each factor is 0.25.
                    double c11x = ez / ey * pyz;
                    double c22x = ex / ez * pzx;
                    double c33x = ey / ex * pxy;
                    // det is the determinant of the 3×3 compliance block. In the isotropic case E
                    // = 200, ν = 0.25, the numerator is 1 − 3·0.0625 − 2·0.015625 = 0.78125, so
                    // det = 0.78125 / 200³.
                    double det = (1 - pxy * c33x - pyz * c11x - pzx * c22x - 2 * c33x * c11x * c22x) / (ex * ey * ez);
                    // A zero determinant cannot be inverted. The isotropic case ν = 0.5 reaches
                    // it, since 1 − 0.75 − 0.25 = 0, and the else branch then replaces the
                    // inverse.
                    if (det != 0)
                    {
                        // Each term is a cofactor divided by the determinant. Continuing with E =
                        // 200, ν = 0.25: c11 = (1 − 0.0625)·200 / 0.78125 = 240, and c12 = (0.25 +
                        // 0.0625)·200 / 0.78125 = 80. These match λ + 2μ and λ for μ = 80.
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11 = (1 - pyz * c11x) / (ey * ez * det);
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22 = (1 - pzx * c22x) / (ez * ex * det);
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33 = (1 - pxy * c33x) / (ex * ey * det);
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c12 = (pxy + c11x * c22x) / (ez * ex * det);
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c13 = (pzx + c33x * c11x) / (ey * ez * det);
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c23 = (pyz + c22x * c33x) / (ex * ey * det);
                        // The shear stiffnesses are taken straight from the shear moduli, not
                        // derived from Young's modulus and Poisson ratio.
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c44 = gyz;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c55 = gzx;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c66 = gxy;

                        // The same values are kept in locals so that the c boxes can be filled
                        // after the branches, whether or not a material was selected.
                        v11 = (1 - pyz * c11x) / (ey * ez * det);
                        v22 = (1 - pzx * c22x) / (ez * ex * det);
                        v33 = (1 - pxy * c33x) / (ex * ey * det);
                        v12 = (pxy + c11x * c22x) / (ez * ex * det);
                        v13 = (pzx + c33x * c11x) / (ey * ez * det);
                        v23 = (pyz + c22x * c33x) / (ex * ey * det);
                        v44 = gyz;
                        v55 = gzx;
                        v66 = gxy;
                    }
                    else
                    {
                        // When the compliance cannot be inverted, every normal and coupling term
                        // becomes the mean Young's modulus and the shear terms become zero. For E
                        // = 200, 210 and 220, all six become 210.
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11 = (ex + ey + ez) / 3;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22 = (ex + ey + ez) / 3;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33 = (ex + ey + ez) / 3;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c12 = (ex + ey + ez) / 3;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c13 = (ex + ey + ez) / 3;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c23 = (ex + ey + ez) / 3;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c44 = 0;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c55 = 0;
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).c66 = 0;

                        v11 = (ex + ey + ez) / 3;
                        v22 = (ex + ey + ez) / 3;
                        v33 = (ex + ey + ez) / 3;
                        v12 = (ex + ey + ez) / 3;
                        v13 = (ex + ey + ez) / 3;
                        v23 = (ex + ey + ez) / 3;
                        v44 = 0;
                        v55 = 0;
                        v66 = 0;
                    }
                    // Refreshes the reciprocal Poisson labels. It overwrites tmp1 to tmp6, which
                    // is why the locals were taken above.
                    pCalculation();
                }
                else
                {
                    // With no material selected, the same formulas run only to fill the boxes, and
                    // nothing is stored.
                    double ex = tmp1, ey = tmp2, ez = tmp3, gyz = tmp4, gzx = tmp5, gxy = tmp6, pyz = tmp7, pzx = tmp8, pxy = tmp9;
                    double c11x = ez / ey * pyz;
                    double c22x = ex / ez * pzx;
                    double c33x = ey / ex * pxy;
                    double det = (1 - pxy * c33x - pyz * c11x - pzx * c22x - 2 * c33x * c11x * c22x) / (ex * ey * ez);
                    if (det != 0)
                    {
                        v11 = (1 - pyz * c11x) / (ey * ez * det);
                        v22 = (1 - pzx * c22x) / (ez * ex * det);
                        v33 = (1 - pxy * c33x) / (ex * ey * det);
                        v12 = (pxy + c11x * c22x) / (ez * ex * det);
                        v13 = (pzx + c33x * c11x) / (ey * ez * det);
                        v23 = (pyz + c22x * c33x) / (ex * ey * det);
                        v44 = gyz;
                        v55 = gzx;
                        v66 = gxy;
                    }
                    else
                    {
                        v11 = (ex + ey + ez) / 3;
                        v22 = (ex + ey + ez) / 3;
                        v33 = (ex + ey + ez) / 3;
                        v12 = (ex + ey + ez) / 3;
                        v13 = (ex + ey + ez) / 3;
                        v23 = (ex + ey + ez) / 3;
                        v44 = 0;
                        v55 = 0;
                        v66 = 0;
                    }
                    pCalculation();
                }
                // All nine v values are assigned on every path through the branches above, so each
                // c box receives a result in E format.
                c11TextBox.Text = String.Format("{0:E}", v11);
                c22TextBox.Text = String.Format("{0:E}", v22);
                c33TextBox.Text = String.Format("{0:E}", v33);
                c12TextBox.Text = String.Format("{0:E}", v12);
                c13TextBox.Text = String.Format("{0:E}", v13);
                c23TextBox.Text = String.Format("{0:E}", v23);
                c44TextBox.Text = String.Format("{0:E}", v44);
                c55TextBox.Text = String.Format("{0:E}", v55);
                c66TextBox.Text = String.Format("{0:E}", v66);
                changingSelectedItems = false;
            }
        }
        /// <summary>
        /// Any edit to the loss factor or its frequency recomputes the loss terms from the
        /// stiffness already stored.
        /// </summary>
        private void lossfactorTextBox_TextChanged(object sender, System.EventArgs e)
        {
            xCalculation();
            allUpdate();
        }
        private void lossfactorFreqTextBox_TextChanged(object sender, System.EventArgs e)
        {
            xCalculation();
            allUpdate();
        }
        /// <summary>
        /// Shows the reciprocal Poisson ratios pzy = ez / ey · pyz, pxz = ex / ez · pzx and pyx =
        /// ey / ex · pxy in labels. For ex = 100, ey = 200, ez = 300 and pyz = 0.2, pzy = 300 / 200
        /// · 0.2 = 0.3. The labels are left unchanged when a box fails to parse or a modulus is not
        /// positive.
        /// </summary>
        private void pCalculation()
        {
            // When the combo box has no selection, SelectedItem is null and ToString throws. The
            // catch below swallows that exception and leaves the labels as they were.
            try
            {
                // For the fixed entry compared here, all three ratios are shown as zero without
                // reading any box.
                if (matComboBox.SelectedItem.ToString() == "材料なし")
                {
                    pzyLabel.Text = String.Format("{0:E}", 0.0);
                    pxzLabel.Text = String.Format("{0:E}", 0.0);
                    pyxLabel.Text = String.Format("{0:E}", 0.0);
                }
                else
                {
                    if (double.TryParse(exTextBox.Text, out tmp1) && tmp1 > 0
                    && double.TryParse(eyTextBox.Text, out tmp2) && tmp2 > 0
                    && double.TryParse(ezTextBox.Text, out tmp3) && tmp3 > 0
                    && double.TryParse(pyzTextBox.Text, out tmp4)
                    && double.TryParse(pzxTextBox.Text, out tmp5)
                    && double.TryParse(pxyTextBox.Text, out tmp6))
                    {
                        double pzy = tmp3 / tmp2 * tmp4;
                        double pxz = tmp1 / tmp3 * tmp5;
                        double pyx = tmp2 / tmp1 * tmp6;
                        pzyLabel.Text = String.Format("{0:E}", pzy);
                        pxzLabel.Text = String.Format("{0:E}", pxz);
                        pyxLabel.Text = String.Format("{0:E}", pyx);
                    }
                }
            }
            catch (System.NullReferenceException)
            {
            }
        }
        /// <summary>
        /// Derives the nine loss terms x = c · lossfactor / (2πf) from the stiffness constants.
        /// Frequency and loss factor must parse and be non-negative, and a zero in either gives
        /// all-zero terms instead of a division by zero.
        /// </summary>
        private void xCalculation()
        {
            // The frequency is scaled by unitFreq: 2 multiplies it by 1000, 3 by 1 000 000, and
            // any other value leaves it unchanged.
            if (double.TryParse(lossfactorFreqTextBox.Text, out tmp) && tmp >= 0)
            {
                if (unitFreq == 2)
                {
                    tmp = tmp * 1000;
                }
                else if (unitFreq == 3)
                {
                    tmp = tmp * 1000000;
                }
                if (double.TryParse(lossfactorTextBox.Text, out tmp1) && tmp1 >= 0)
                {
                    if (!changingSelectedItems)
                    {
                        changingSelectedItems = true;
                        // The loss factor and the scaled frequency are stored before the terms are
                        // computed, so they persist even when the terms come out as zero.
                        if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                        {
                            matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactor = tmp1;
                        }
                        if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                        {
                            matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactorFreq = tmp;
                        }
                        double v11, v22, v33, v12, v13, v23, v44, v55, v66;
                        if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                        {
                            // Stiffness is read from the stored material rather than from the
                            // boxes. For example, with c11 = 240, loss factor 0.01, and frequency
                            // entered as 1 with unitFreq 2 so that tmp = 1000: x11 = 240 · 0.01 /
                            // 2 / 1000 / π ≈ 3.82e-4.
                            if (tmp1 > 0 && tmp > 0)
                            {
                                double c11x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11;
                                double c22x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22;
                                double c33x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33;
                                double c12x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c12;
                                double c13x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c13;
                                double c23x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c23;
                                double c44x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c44;
                                double c55x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c55;
                                double c66x = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c66;

                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x11 = (c11x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x22 = (c22x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x33 = (c33x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x12 = (c12x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x13 = (c13x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x23 = (c23x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x44 = (c44x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x55 = (c55x) * tmp1 / 2 / tmp / Math.PI;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x66 = (c66x) * tmp1 / 2 / tmp / Math.PI;

                                v11 = (c11x) * tmp1 / 2 / tmp / Math.PI;
                                v22 = (c22x) * tmp1 / 2 / tmp / Math.PI;
                                v33 = (c33x) * tmp1 / 2 / tmp / Math.PI;
                                v12 = (c12x) * tmp1 / 2 / tmp / Math.PI;
                                v13 = (c13x) * tmp1 / 2 / tmp / Math.PI;
                                v23 = (c23x) * tmp1 / 2 / tmp / Math.PI;
                                v44 = (c44x) * tmp1 / 2 / tmp / Math.PI;
                                v55 = (c55x) * tmp1 / 2 / tmp / Math.PI;
                                v66 = (c66x) * tmp1 / 2 / tmp / Math.PI;
                            }
                            else
                            {
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x11 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x22 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x33 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x12 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x13 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x23 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x44 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x55 = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).x66 = 0;

                                v11 = 0;
                                v22 = 0;
                                v33 = 0;
                                v12 = 0;
                                v13 = 0;
                                v23 = 0;
                                v44 = 0;
                                v55 = 0;
                                v66 = 0;
                            }
                        }
                        else if (double.TryParse(c11TextBox.Text, out tmp3)
                            && double.TryParse(c22TextBox.Text, out tmp4)
                            && double.TryParse(c33TextBox.Text, out tmp5)
                            && double.TryParse(c12TextBox.Text, out tmp6)
                            && double.TryParse(c13TextBox.Text, out tmp7)
                            && double.TryParse(c23TextBox.Text, out tmp8)
                            && double.TryParse(c44TextBox.Text, out tmp9)
                            && double.TryParse(c55TextBox.Text, out tmp10)
                            && double.TryParse(c66TextBox.Text, out tmp11)
                            && tmp > 0
                            && tmp1 > 0)
                        {
                            // With no material selected, the c boxes are parsed instead and the
                            // results are only displayed. If any box fails to parse or either
                            // factor is zero, the zero branch below applies.
                            v11 = tmp3 * tmp1 / 2 / tmp / Math.PI;
                            v22 = tmp4 * tmp1 / 2 / tmp / Math.PI;
                            v33 = tmp5 * tmp1 / 2 / tmp / Math.PI;
                            v12 = tmp6 * tmp1 / 2 / tmp / Math.PI;
                            v13 = tmp7 * tmp1 / 2 / tmp / Math.PI;
                            v23 = tmp8 * tmp1 / 2 / tmp / Math.PI;
                            v44 = tmp9 * tmp1 / 2 / tmp / Math.PI;
                            v55 = tmp10 * tmp1 / 2 / tmp / Math.PI;
                            v66 = tmp11 * tmp1 / 2 / tmp / Math.PI;
                        }
                        else
                        {
                            v11 = 0;
                            v22 = 0;
                            v33 = 0;
                            v12 = 0;
                            v13 = 0;
                            v23 = 0;
                            v44 = 0;
                            v55 = 0;
                            v66 = 0;
                        }
                        // The boxes are written while the flag is still set, and it is lowered
                        // only after all nine are filled.
                        x11TextBox.Text = String.Format("{0:E}", v11);
                        x22TextBox.Text = String.Format("{0:E}", v22);
                        x33TextBox.Text = String.Format("{0:E}", v33);
                        x12TextBox.Text = String.Format("{0:E}", v12);
                        x13TextBox.Text = String.Format("{0:E}", v13);
                        x23TextBox.Text = String.Format("{0:E}", v23);
                        x44TextBox.Text = String.Format("{0:E}", v44);
                        x55TextBox.Text = String.Format("{0:E}", v55);
                        x66TextBox.Text = String.Format("{0:E}", v66);
                        changingSelectedItems = false;
                    }
                }
            }
        }
        /// <summary>
        /// Stores a hand-entered etax value in the selected material, and nothing is stored if the
        /// text does not parse. When etaCalculation fills this box it holds the flag, so a store
        /// raised then is skipped. allUpdate runs either way, outside the guard.
        /// </summary>
        private void etaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if(double.TryParse(etaxTextBox.Text, out tmp))
                {
                    if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    {
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).etax = tmp;
                    }
                }
                changingSelectedItems = false;
            }
            allUpdate();
        }
        /// <summary>
        /// Works the same way as the etax handler, for etay.
        /// </summary>
        private void etayTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(etayTextBox.Text, out tmp))
                {
                    if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    {
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).etay = tmp;
                    }
                }
                changingSelectedItems = false;
            }
            allUpdate();
        }
        /// <summary>
        /// Works the same way as the etax handler, for etaz.
        /// </summary>
        private void etazTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(etazTextBox.Text, out tmp))
                {
                    if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    {
                        matConstList.SelectMatConst(MatListListBox.SelectedIndex).etaz = tmp;
                    }
                }
                changingSelectedItems = false;
            }
            allUpdate();
        }
        /// <summary>
        /// Damping is derived from dbm and its frequency, so a change to either box recomputes it.
        /// </summary>
        private void dbmTextBox_TextChanged(object sender, System.EventArgs e)
        {
            etaCalculation();
            allUpdate();
        }
        private void dbmFreqTextBox_TextChanged(object sender, System.EventArgs e)
        {
            etaCalculation();
            allUpdate();
        }
        /// <summary>
        /// Sets all three damping values to dbm · ρ · ω with ω = 2πf. For ρ = 1000, dbm = 0.1 and f
        /// = 100, ω ≈ 628.3 and each eta ≈ 62 832. The normal stiffnesses only gate the result: if
        /// any of them, ρ or ω is not positive, the result is zero.
        /// </summary>
        private void etaCalculation()
        {
            // These start at zero so the boxes show zero when no material is selected and the row
            // or c boxes fail to parse.
            double omega = 0;
            double etaX = 0;
            double etaY = 0;
            double etaZ = 0;
            // The frequency is scaled by unitFreq in the same way as in xCalculation.
            if (double.TryParse(dbmFreqTextBox.Text, out tmp) && tmp >= 0)
            {
                if (unitFreq == 2)
                {
                    tmp = tmp * 1000;
                }
                else if (unitFreq == 3)
                {
                    tmp = tmp * 1000000;
                }
                if (double.TryParse(dbmTextBox.Text, out tmp1) && tmp1 >= 0)
                {
                    if (!changingSelectedItems)
                    {
                        changingSelectedItems = true;
                        // dbm and its scaled frequency are stored even when the damping values end
                        // up zero.
                        if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                        {
                            matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbm = tmp1;
                        }
                        if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                        {
                            matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbmFreq = tmp;
                        }
                        if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                        {
                            // Density is read from the material's row field.
                            double rho = matConstList.SelectMatConst(MatListListBox.SelectedIndex).row;
                            double c11v = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11;
                            double c22v = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22;
                            double c33v = matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33;
                            omega = 2 * Math.PI * tmp;
                            if (omega > 0 && rho > 0 && c11v > 0 && c22v > 0 && c33v > 0)
                            {
                                etaX = tmp1 * rho * omega;
                                etaY = tmp1 * rho * omega;
                                etaZ = tmp1 * rho * omega;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).etax = etaX;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).etay = etaY;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).etaz = etaZ;
                            }
                            else
                            {
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).etax = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).etay = 0;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).etaz = 0;
                            }
                        }
                        else if (double.TryParse(rowTextBox.Text, out tmp2)
                            && double.TryParse(c11TextBox.Text, out tmp3)
                            && double.TryParse(c22TextBox.Text, out tmp4)
                            && double.TryParse(c33TextBox.Text, out tmp5))
                        {
                            // Without a material, density and stiffness come from the row and c
                            // boxes, and the result is only displayed.
                            omega = 2 * Math.PI * tmp;
                            if (omega > 0 && tmp2 > 0 && tmp3 > 0 && tmp4 > 0 && tmp5 > 0)
                            {
                                etaX = tmp1 * tmp2 * omega;
                                etaY = tmp1 * tmp2 * omega;
                                etaZ = tmp1 * tmp2 * omega;
                            }
                            else
                            {
                                etaX = 0;
                                etaY = 0;
                                etaZ = 0;
                            }
                        }
                        // The eta boxes are filled while the flag is held.
                        etaxTextBox.Text = String.Format("{0:E}", etaX);
                        etayTextBox.Text = String.Format("{0:E}", etaY);
                        etazTextBox.Text = String.Format("{0:E}", etaZ);
                        changingSelectedItems = false;
                    }
                }
            }
        }
        /// <summary>
        /// Applies boundary condition 0 to every surface selected in SurfListListBox and clears all
        /// of its PML and mck settings. CheckedChanged is also raised for the button losing its
        /// check, so the Checked test limits the work to the newly chosen button.
        /// </summary>
        private void b0RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (b0RadioButton.Checked)
            {
                if (!changingSelectedItems)
                {
                    foreach (int i in SurfListListBox.SelectedIndices)
                    {
                        surfList.SelectRecSurf(i).boundCon = 0;
                        surfList.SelectRecSurf(i).pmlflag = 0;
                        surfList.SelectRecSurf(i).pmlReduction = 0;
                        surfList.SelectRecSurf(i).pmlLayer = 0;
                        surfList.SelectRecSurf(i).pmlTaper = 0;
                        surfList.SelectRecSurf(i).pmlDelta = 0;
                        surfList.SelectRecSurf(i).mck1 = 0; surfList.SelectRecSurf(i).mck2 = 0; surfList.SelectRecSurf(i).mck3 = 0; surfList.SelectRecSurf(i).mck4 = 0; surfList.SelectRecSurf(i).mck5 = 0; surfList.SelectRecSurf(i).mck6 = 0; surfList.SelectRecSurf(i).mck7 = 0;
                    }
                    // The form fields pmlR and pmlT are reset along with the surfaces. No PML, mck
                    // or mpp input applies to this condition, so all of them are disabled.
                    pmlR = 0;
                    pmlT = 0;
                    pmlLTextBox.Enabled = false;
                    PMLConfigButton.Enabled = false;
                    frTextBox.Enabled = false;
                    sdTextBox.Enabled = false;
                    ziTextBox.Enabled = false;
                    m1TextBox.Enabled = false;
                    m2TextBox.Enabled = false;
                    m3TextBox.Enabled = false;
                    c1TextBox.Enabled = false;
                    c2TextBox.Enabled = false;
                    k1TextBox.Enabled = false;
                    k2TextBox.Enabled = false;
                    mppDTextBox.Enabled = false;
                    mppPTextBox.Enabled = false;
                    mppTTextBox.Enabled = false;
                    mppSDTextBox.Enabled = false;
                    // The cleared inputs are written while the flag is held, and each receives
                    // zero in its display format.
                    changingSelectedItems = true;
                    pmlLTextBox.Text = String.Format("{0:0}", 0);
                    frTextBox.Text = String.Format("{0:E}", 0);
                    sdTextBox.Text = String.Format("{0:E}", 0);
                    ziTextBox.Text = String.Format("{0:E}", 0);
                    m1TextBox.Text = String.Format("{0:E}", 0);
                    m2TextBox.Text = String.Format("{0:E}", 0);
                    m3TextBox.Text = String.Format("{0:E}", 0);
                    c1TextBox.Text = String.Format("{0:E}", 0);
                    c2TextBox.Text = String.Format("{0:E}", 0);
                    k1TextBox.Text = String.Format("{0:E}", 0);
                    k2TextBox.Text = String.Format("{0:E}", 0);
                    mppDTextBox.Text = String.Format("{0:E}", 0);
                    mppPTextBox.Text = String.Format("{0:E}", 0);
                    mppTTextBox.Text = String.Format("{0:E}", 0);
                    mppSDTextBox.Text = String.Format("{0:E}", 0);
                    changingSelectedItems = false;
                    // After the boxes are reset, the display steps run in this order.
                    // samePlaneBoundary is called once per selected surface before the display is
                    // reopened with refocus set.
                    closeDXFDisp();
                    deletePML();
                    selectedGlayed();
                    allUpdate();
                    foreach (int i in SurfListListBox.SelectedIndices)
                    {
                        samePlaneBoundary(i);
                    }
                    refocus = true;
                    reopenDXFDisp();
                }
            }
        }
        /// <summary>
        /// Applies condition 1 only to selected surfaces whose UnitPML, multiplied by one of the
        /// three axis vectors, gives a magnitude within err of 1, and other selected surfaces keep
        /// their settings. Matching surfaces get reduction 1 and taper 4 with mck cleared. Their
        /// pmlflag, pmlLayer and pmlDelta are left unchanged.
        /// </summary>
        private void b1RadioButton_CheckedChanged(object sender, System.EventArgs e) 
        {                                                                            
            if (b1RadioButton.Checked)                                                   
            {
                Vector3D unitX = new Vector3D(1, 0, 0);
                Vector3D unitY = new Vector3D(0, 1, 0);
                Vector3D unitZ = new Vector3D(0, 0, 1);
                if (!changingSelectedItems)
                {
                    foreach (int i in SurfListListBox.SelectedIndices)
                    {
                        if (Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML * unitX) - 1) < err
                        || Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML * unitY) - 1) < err
                        || Math.Abs(Math.Abs(surfList.SelectRecSurf(i).norm.UnitPML * unitZ) - 1) < err)
                        {
                            surfList.SelectRecSurf(i).boundCon = 1;
                            surfList.SelectRecSurf(i).pmlReduction = 1;
                            surfList.SelectRecSurf(i).pmlTaper = 4;
                            surfList.SelectRecSurf(i).mck1 = 0; surfList.SelectRecSurf(i).mck2 = 0; surfList.SelectRecSurf(i).mck3 = 0; surfList.SelectRecSurf(i).mck4 = 0; surfList.SelectRecSurf(i).mck5 = 0; surfList.SelectRecSurf(i).mck6 = 0; surfList.SelectRecSurf(i).mck7 = 0;
                        }
                    }
                    // pmlR and pmlT take the same reduction and taper as the surfaces. The layer
                    // box and PML button are enabled, while the mck and mpp inputs stay disabled.
                    // Unlike conditions 0 and 2, no boxes are rewritten, and only selectedGlayed
                    // and allUpdate follow.
                    pmlR = 1;
                    pmlT = 4;
                    pmlLTextBox.Enabled = true;
                    PMLConfigButton.Enabled = true;
                    frTextBox.Enabled = false;
                    sdTextBox.Enabled = false;
                    ziTextBox.Enabled = false;
                    m1TextBox.Enabled = false;
                    m2TextBox.Enabled = false;
                    m3TextBox.Enabled = false;
                    c1TextBox.Enabled = false;
                    c2TextBox.Enabled = false;
                    k1TextBox.Enabled = false;
                    k2TextBox.Enabled = false;
                    mppDTextBox.Enabled = false;
                    mppPTextBox.Enabled = false;
                    mppTTextBox.Enabled = false;
                    mppSDTextBox.Enabled = false;
                    selectedGlayed();
                    allUpdate();
                }
            }
        }
        /// <summary>
        /// Works the same way as the condition 0 handler except that boundCon is set to 2. All PML
        /// and mck fields are cleared, and the inputs are disabled and zeroed.
        /// </summary>
        private void b2RadioButton_CheckedChanged(object sender, System.EventArgs e) 
        {                                                                            
            if (b2RadioButton.Checked)                                                   
            {
                if (!changingSelectedItems)
                {
                    foreach (int i in SurfListListBox.SelectedIndices)
                    {
                        surfList.SelectRecSurf(i).boundCon = 2;
                        surfList.SelectRecSurf(i).pmlflag = 0;
                        surfList.SelectRecSurf(i).pmlReduction = 0;
                        surfList.SelectRecSurf(i).pmlLayer = 0;
                        surfList.SelectRecSurf(i).pmlTaper = 0;
                        surfList.SelectRecSurf(i).pmlDelta = 0;
                        surfList.SelectRecSurf(i).mck1 = 0; surfList.SelectRecSurf(i).mck2 = 0; surfList.SelectRecSurf(i).mck3 = 0; surfList.SelectRecSurf(i).mck4 = 0; surfList.SelectRecSurf(i).mck5 = 0; surfList.SelectRecSurf(i).mck6 = 0; surfList.SelectRecSurf(i).mck7 = 0;
                    }
                    pmlR = 0;
                    pmlT = 0;
                    pmlLTextBox.Enabled = false;
                    PMLConfigButton.Enabled = false;
                    frTextBox.Enabled = false;
                    sdTextBox.Enabled = false;
                    ziTextBox.Enabled = false;
                    m1TextBox.Enabled = false;
                    m2TextBox.Enabled = false;
                    m3TextBox.Enabled = false;
                    c1TextBox.Enabled = false;
                    c2TextBox.Enabled = false;
                    k1TextBox.Enabled = false;
                    k2TextBox.Enabled = false;
                    mppDTextBox.Enabled = false;
                    mppPTextBox.Enabled = false;
                    mppTTextBox.Enabled = false;
                    mppSDTextBox.Enabled = false;
                    // The flag is held while the zeros are written, as in the condition 0 handler.
                    changingSelectedItems = true;
                    pmlLTextBox.Text = String.Format("{0:0}", 0);
                    frTextBox.Text = String.Format("{0:E}", 0);
                    sdTextBox.Text = String.Format("{0:E}", 0);
                    ziTextBox.Text = String.Format("{0:E}", 0);
                    m1TextBox.Text = String.Format("{0:E}", 0);
                    m2TextBox.Text = String.Format("{0:E}", 0);
                    m3TextBox.Text = String.Format("{0:E}", 0);
                    c1TextBox.Text = String.Format("{0:E}", 0);
                    c2TextBox.Text = String.Format("{0:E}", 0);
                    k1TextBox.Text = String.Format("{0:E}", 0);
                    k2TextBox.Text = String.Format("{0:E}", 0);
                    mppDTextBox.Text = String.Format("{0:E}", 0);
                    mppPTextBox.Text = String.Format("{0:E}", 0);
                    mppTTextBox.Text = String.Format("{0:E}", 0);
                    mppSDTextBox.Text = String.Format("{0:E}", 0);
                    changingSelectedItems = false;
                    closeDXFDisp();
                    deletePML();
                    selectedGlayed();
                    allUpdate();
                    foreach (int i in SurfListListBox.SelectedIndices)
                    {
                        samePlaneBoundary(i);
                    }
                    refocus = true;
                    reopenDXFDisp();
                }
            }
        }
    }
}
