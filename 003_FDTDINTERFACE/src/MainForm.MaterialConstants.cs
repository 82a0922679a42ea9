/*
 * Turns a chosen preset material, or edits to single constant text boxes, into elastic stiffness,
 * loss and damping constants stored on the selected entry of matConstList and shown in the form's
 * text boxes. Picking a preset loads raw density, moduli and Poisson ratios and converts them to
 * c11–c66 with isotropic-solid, fluid or orthotropic formulas. It then derives x11–x66 from a loss
 * factor and etax–etaz from a damping value, writes everything back and calls the recalculation
 * and refresh methods. Per-field TextChanged handlers store one parsed box and rerun only the
 * dependent calculations. The shared changingSelectedItems flag is raised around programmatic
 * writes so that handlers which test it ignore text set by code.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each SelectedIndex from 0 to 35 loads one fixed parameter set. Any other index,
        /// including -1 when nothing is selected, matches no case. All inputs then stay zero with
        /// isotropic and isSolid true, which leads to all-zero constants below.
        /// </summary>
        private void matComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // row is stored as the entry's row and multiplies omega in the eta terms. young and
            // poisson are read only by the isotropic solid branch and bulk only by the fluid
            // branch, so each case sets just the inputs its branch uses.
            double row = 0, young = 0, poisson = 0, bulk = 0;
            // Orthotropic inputs: three Young's moduli, three shear moduli and three Poisson
            // ratios. The anisotropic branch reads them directly; both isotropic branches
            // overwrite them.
            double ex = 0, ey = 0, ez = 0, gyz = 0, gzx = 0, gxy = 0, pyz = 0, pzx = 0, pxy = 0;
            // Stiffness outputs in Voigt order; c44, c55 and c66 are the shear terms paired with
            // gyz, gzx and gxy.
            double c11 = 0, c22 = 0, c33 = 0, c12 = 0, c13 = 0, c23 = 0, c44 = 0, c55 = 0, c66 = 0;
            // true selects the closed-form isotropic formulas and false the orthotropic compliance
            // inversion; isSolid is only consulted when this is true.
            bool isotropic = true;
            bool isSolid = true;
            switch (matComboBox.SelectedIndex)
            {
                // Cases 0 to 14 are isotropic solids given only by density, Young's modulus and
                // Poisson ratio; the conversion to stiffness happens after the switch.
                case 0:
                    row = 2400;
                    young = 2.4e10;
                    poisson = 0.2;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 1:
                    row = 600;
                    young = 5.4e9;
                    poisson = 0.3;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 2:
                    row = 1150;
                    young = 5.6e9;
                    poisson = 0.3;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 3:
                    row = 600;
                    young = 2e9;
                    poisson = 0.2;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 4:
                    row = 750;
                    young = 1.8e9;
                    poisson = 0.2;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 5:
                    row = 1050;
                    young = 3e8;
                    poisson = 0.3;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 6:
                    row = 1000;
                    young = 5.4e9;
                    poisson = 0.3;
                    isSolid = true;
                    isotropic = true;
                    break;
                case 7:
                    row = 2500;
                    young = 7e10;
                    poisson = 0.22;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 8:
                    row = 2700;
                    young = 7e10;
                    poisson = 0.34;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 9:
                    row = 7890;
                    young = 2.1e11;
                    poisson = 0.3;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 10:
                    row = 7200;
                    young = 1.3e11;
                    poisson = 0.25;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 11:
                    row = 8900;
                    young = 1.25e11;
                    poisson = 0.35;
                    isotropic = true;
                    isSolid = true;
                    break;
                case 12:
                    row = 1800;
                    young = 1.8e10;
                    poisson = 0.2;
                    isotropic = true;
                    isSolid = true;
                    break;
                // This Poisson ratio sits just below 0.5, where 1 - 2 * poisson nears zero. c12
                // therefore comes out near 1e9 while the shear terms are only about 6e5.
                case 13:
                    row = 1000;
                    young = 1.79964e6;
                    poisson = 0.49970006;
                    isotropic = true;
                    isSolid = true;
                    break;
                // Both density and modulus are 1e30. The formulas below stay within double range
                // and give stiffness values of order 1e29 to 1e30.
                case 14:
                    row = 1e30;
                    young = 1e30;
                    poisson = 0.1;
                    isotropic = true;
                    isSolid = true;
                    break;
                // Cases 15 and 16 are fluids: only density and bulk are set, and isSolid false
                // routes them to the branch that zeros shear. Here bulk is derived from row:
                // 115600 * 1.2 = 138720.
                case 15:
                    row = 1.2;
                    bulk = 115600 * row;
                    isotropic = true;
                    isSolid = false;
                    break;
                case 16:
                    row = 1000;
                    bulk = 2.25e9;
                    isotropic = true;
                    isSolid = false;
                    break;
                // Every input is zero, but the case is flagged an isotropic solid. The isotropic
                // branch therefore runs with young and poisson zero and yields zero for every
                // constant. row 0 also keeps the eta terms at zero.
                case 17:
                    row = 0;
                    ex = 0;
                    ey = 0;
                    ez = 0;
                    gyz = 0;
                    gzx = 0;
                    gxy = 0;
                    pyz = 0;
                    pzx = 0;
                    pxy = 0;
                    isotropic = true;
                    isSolid = true;
                    break;
                // Cases 18 to 35 are orthotropic and come in groups of six: 18–23, 24–29 and
                // 30–35. Each group shares one density, one set of three Young's moduli and one
                // set of three shear moduli, assigned to different axes in each case. The Poisson
                // ratios vary per case.
                case 18:
                    row = 467;
                    ex = 1.43e10;
                    ey = 1.25e9;
                    ez = 4.5e8;
                    gyz = 6.2e7;
                    gzx = 7e8;
                    gxy = 8e8;
                    pyz = 0.65;
                    pzx = 0.019;
                    pxy = 0.4;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 19:
                    row = 467;
                    ex = 1.43e10;
                    ey = 4.5e8;
                    ez = 1.25e9;
                    gyz = 6.2e7;
                    gzx = 8e8;
                    gxy = 7e8;
                    pyz = 0.234;
                    pzx = 0.035;
                    pxy = 0.6;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 20:
                    row = 467;
                    ex = 4.5e8;
                    ey = 1.43e10;
                    ez = 1.25e9;
                    gyz = 8e8;
                    gzx = 6.2e7;
                    gxy = 7e8;
                    pyz = 0.4;
                    pzx = 0.65;
                    pxy = 0.019;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 21:
                    row = 467;
                    ex = 4.5e8;
                    ey = 1.25e9;
                    ez = 1.43e10;
                    gyz = 8e8;
                    gzx = 7e8;
                    gxy = 6.2e7;
                    pyz = 0.035;
                    pzx = 0.6;
                    pxy = 0.234;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 22:
                    row = 467;
                    ex = 1.25e9;
                    ey = 4.5e8;
                    ez = 1.43e10;
                    gyz = 7e8;
                    gzx = 8e8;
                    gxy = 6.2e7;
                    pyz = 0.019;
                    pzx = 0.4;
                    pxy = 0.65;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 23:
                    row = 467;
                    ex = 1.25e9;
                    ey = 1.43e10;
                    ez = 4.5e8;
                    gyz = 7e8;
                    gzx = 6.2e7;
                    gxy = 8e8;
                    pyz = 0.6;
                    pzx = 0.234;
                    pxy = 0.035;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 24:
                    row = 390;
                    ex = 1.079e10;
                    ey = 8.3e8;
                    ez = 4.4e8;
                    gyz = 2e7;
                    gzx = 4.41e8;
                    gxy = 5.39e8;
                    pyz = 0.65;
                    pzx = 0.024;
                    pxy = 0.4;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 25:
                    row = 390;
                    ex = 1.079e10;
                    ey = 4.4e8;
                    ez = 8.3e8;
                    gyz = 2e7;
                    gzx = 5.39e8;
                    gxy = 4.41e8;
                    pyz = 0.345;
                    pzx = 0.031;
                    pxy = 0.6;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 26:
                    row = 390;
                    ex = 4.4e8;
                    ey = 1.079e10;
                    ez = 8.3e8;
                    gyz = 5.39e8;
                    gzx = 2e7;
                    gxy = 4.41e8;
                    pyz = 0.4;
                    pzx = 0.65;
                    pxy = 0.024;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 27:
                    row = 390;
                    ex = 4.4e8;
                    ey = 8.3e8;
                    ez = 1.079e10;
                    gyz = 5.39e8;
                    gzx = 4.41e8;
                    gxy = 2e7;
                    pyz = 0.031;
                    pzx = 0.6;
                    pxy = 0.345;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 28:
                    row = 390;
                    ex = 8.3e8;
                    ey = 4.4e8;
                    ez = 1.079e10;
                    gyz = 4.41e8;
                    gzx = 5.39e8;
                    gxy = 2e7;
                    pyz = 0.024;
                    pzx = 0.4;
                    pxy = 0.65;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 29:
                    row = 390;
                    ex = 8.3e8;
                    ey = 1.079e10;
                    ez = 4.4e8;
                    gyz = 4.41e8;
                    gzx = 2e7;
                    gxy = 5.39e8;
                    pyz = 0.6;
                    pzx = 0.345;
                    pxy = 0.031;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 30:
                    row = 330;
                    ex = 7.35e9;
                    ey = 5.9e8;
                    ez = 2.9e8;
                    gyz = 1.5e7;
                    gzx = 3.43e8;
                    gxy = 6.37e8;
                    pyz = 0.9;
                    pzx = 0.024;
                    pxy = 0.4;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 31:
                    row = 330;
                    ex = 7.35e9;
                    ey = 2.9e8;
                    ez = 5.9e8;
                    gyz = 1.5e7;
                    gzx = 6.37e8;
                    gxy = 3.43e8;
                    pyz = 0.442;
                    pzx = 0.032;
                    pxy = 0.6;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 32:
                    row = 330;
                    ex = 2.9e8;
                    ey = 7.35e9;
                    ez = 5.9e8;
                    gyz = 6.37e8;
                    gzx = 1.5e7;
                    gxy = 3.43e8;
                    pyz = 0.4;
                    pzx = 0.9;
                    pxy = 0.024;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 33:
                    row = 330;
                    ex = 2.9e8;
                    ey = 5.9e8;
                    ez = 7.35e9;
                    gyz = 6.37e8;
                    gzx = 3.43e8;
                    gxy = 1.5e7;
                    pyz = 0.032;
                    pzx = 0.6;
                    pxy = 0.442;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 34:
                    row = 330;
                    ex = 5.9e8;
                    ey = 2.9e8;
                    ez = 7.35e9;
                    gyz = 3.43e8;
                    gzx = 6.37e8;
                    gxy = 1.5e7;
                    pyz = 0.024;
                    pzx = 0.4;
                    pxy = 0.9;
                    isotropic = false;
                    isSolid = true;
                    break;
                case 35:
                    row = 330;
                    ex = 5.9e8;
                    ey = 7.35e9;
                    ez = 2.9e8;
                    gyz = 3.43e8;
                    gzx = 1.5e7;
                    gxy = 6.37e8;
                    pyz = 0.6;
                    pzx = 0.442;
                    pxy = 0.032;
                    isotropic = false;
                    isSolid = true;
                    break;
            }
            // Reciprocal Poisson ratios and the compliance determinant, assigned only in the
            // orthotropic branch.
            double pzy, pxz, pyx, delta;
            if (isotropic)
            {
                // c12 is E·ν/((1+ν)(1−2ν)), each shear term is E/(2(1+ν)), and each diagonal term
                // is c12 plus twice a shear term. For case 0 (E = 2.4e10, ν = 0.2): shear = 1e10,
                // c12 = 4.8e9 / 0.72 ≈ 6.667e9, and c11 = c22 = c33 ≈ 2.667e10.
                if (isSolid)
                {
                    // The nine orthotropic fields are filled with equal values, so isotropic
                    // materials show in the same boxes the orthotropic cases use. That equality is
                    // what both update buttons test for.
                    ex = young;
                    ey = young;
                    ez = young;
                    gyz = young / (2 * (1 + poisson));
                    gzx = young / (2 * (1 + poisson));
                    gxy = young / (2 * (1 + poisson));
                    pyz = poisson;
                    pzx = poisson;
                    pxy = poisson;
                    // At poisson = 0.5 the denominator is zero, and double division gives infinity
                    // rather than throwing.
                    c12 = young * poisson / ((1 + poisson) * (1 - 2 * poisson));
                    c13 = young * poisson / ((1 + poisson) * (1 - 2 * poisson));
                    c23 = young * poisson / ((1 + poisson) * (1 - 2 * poisson));
                    c44 = young / (2 * (1 + poisson));
                    c55 = young / (2 * (1 + poisson));
                    c66 = young / (2 * (1 + poisson));
                    c11 = c12 + 2 * c44;
                    c22 = c12 + 2 * c55;
                    c33 = c12 + 2 * c66;
                }
                else
                {
                    // All six normal and coupling terms equal bulk and all shear terms are zero.
                    // Poisson ratios of -1 mark the entry as a fluid; both update buttons refuse
                    // to run when they read -1.
                    ex = bulk;
                    ey = bulk;
                    ez = bulk;
                    gyz = 0;
                    gzx = 0;
                    gxy = 0;
                    pyz = -1;
                    pzx = -1;
                    pxy = -1;
                    c11 = bulk;
                    c22 = bulk;
                    c33 = bulk;
                    c12 = bulk;
                    c13 = bulk;
                    c23 = bulk;
                    c44 = 0;
                    c55 = 0;
                    c66 = 0;
                }
            }
            else
            {
                // The reciprocal ratios follow from the symmetry ν_ji = (E_j / E_i) · ν_ij. For
                // case 18: pzy = 4.5e8 / 1.25e9 * 0.65 = 0.234, pxz ≈ 0.604 and pyx ≈ 0.035.
                pzy = ez / ey * pyz;
                pxz = ex / ez * pzx;
                pyx = ey / ex * pxy;
                // delta is the determinant of the 3x3 normal compliance block, and the c terms
                // below are its inverse entries. For case 18 the numerator is about 1 − 0.014 −
                // 0.152 − 0.011 − 0.010 ≈ 0.813. A zero delta gives infinite c values under double
                // arithmetic.
                delta = (1 - pxy * pyx - pyz * pzy - pzx * pxz - 2 * pyx * pzy * pxz) / (ex * ey * ez);
                c11 = (1 - pyz * pzy) / (ey * ez * delta);
                c22 = (1 - pzx * pxz) / (ez * ex * delta);
                c33 = (1 - pxy * pyx) / (ex * ey * delta);
                c12 = (pxy + pzy * pxz) / (ez * ex * delta);
                c13 = (pzx + pyx * pzy) / (ey * ez * delta);
                c23 = (pyz + pxz * pyx) / (ex * ey * delta);
                // In the orthotropic case the shear stiffness terms are the shear moduli
                // themselves.
                c44 = gyz;
                c55 = gzx;
                c66 = gxy;
            }
            // The damping terms stay zero unless both the damping value and its frequency parse as
            // positive numbers.
            double omega = 0, etax = 0, etay = 0, etaz = 0;
            // tmp1 and tmp are form fields used as out targets, so the values parsed here remain
            // after the handler returns.
            if (double.TryParse(dbmTextBox.Text, out tmp1)
                && tmp1 > 0
                && double.TryParse(dbmFreqTextBox.Text, out tmp)
                && tmp > 0)
            {
                // unitFreq 2 scales the typed frequency by 1000 and 3 by 1,000,000; any other
                // value uses the number as typed.
                if (unitFreq == 2)
                    tmp *= 1000;
                else if (unitFreq == 3)
                    tmp *= 1000000;
                // Each eta is value · row · 2πf. Example: value 0.01, row 1000 and frequency 100
                // give omega ≈ 628.3 and each eta ≈ 6283. The inner guard keeps eta at zero when
                // density or any diagonal stiffness is not positive, as in case 17 or for an
                // unmatched index.
                omega = 2 * Math.PI * tmp;
                if (omega > 0 && row > 0 && c11 > 0 && c22 > 0 && c33 > 0)
                {
                    etax = tmp1 * row * omega;
                    etay = tmp1 * row * omega;
                    etaz = tmp1 * row * omega;
                }
            }
            // Each loss term is its c term scaled by lossfactor / (2πf), and all stay zero unless
            // both boxes parse as positive.
            double x11 = 0, x22 = 0, x33 = 0, x12 = 0, x13 = 0, x23 = 0, x44 = 0, x55 = 0, x66 = 0;
            if (double.TryParse(lossfactorTextBox.Text, out tmp1)
                && tmp1 > 0
                && double.TryParse(lossfactorFreqTextBox.Text, out tmp)
                && tmp > 0)
            {
                if (unitFreq == 2)
                    tmp *= 1000;
                else if (unitFreq == 3)
                    tmp *= 1000000;
                // For case 0 with loss factor 0.01 at frequency 1000: x11 = 2.667e10 * 0.01 / 2 /
                // 1000 / π ≈ 4.24e4. Fluids keep x44–x66 at zero because their shear terms are
                // zero.
                x11 = c11 * tmp1 / 2 / tmp / Math.PI;
                x22 = c22 * tmp1 / 2 / tmp / Math.PI;
                x33 = c33 * tmp1 / 2 / tmp / Math.PI;
                x12 = c12 * tmp1 / 2 / tmp / Math.PI;
                x13 = c13 * tmp1 / 2 / tmp / Math.PI;
                x23 = c23 * tmp1 / 2 / tmp / Math.PI;
                x44 = c44 * tmp1 / 2 / tmp / Math.PI;
                x55 = c55 * tmp1 / 2 / tmp / Math.PI;
                x66 = c66 * tmp1 / 2 / tmp / Math.PI;
            }
            // イベントの発火を防ぐ
            if (!changingSelectedItems)
            {
                // The flag is raised before any text box is written, so TextChanged handlers that
                // test it skip storing. The ex through pxy handlers below do not test it.
                changingSelectedItems = true;
                // If no entry exists at the selected list index, only the text boxes are filled
                // and nothing is stored.
                if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                {
                    // The preset's display text becomes the material name, and every derived value
                    // overwrites what the entry held, including values typed by hand.
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).material = matComboBox.SelectedItem.ToString();
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).row = row;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).ex = ex;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).ey = ey;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).ez = ez;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).gyz = gyz;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).gzx = gzx;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).gxy = gxy;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).pyz = pyz;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).pzx = pzx;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).pxy = pxy;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11 = c11;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22 = c22;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33 = c33;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c12 = c12;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c13 = c13;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c23 = c23;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c44 = c44;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c55 = c55;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c66 = c66;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x11 = x11;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x22 = x22;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x33 = x33;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x12 = x12;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x13 = x13;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x23 = x23;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x44 = x44;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x55 = x55;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x66 = x66;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).etax = etax;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).etay = etay;
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).etaz = etaz;
                }
                // "{0:E}" writes scientific notation with six decimals, e.g. 2.4e10 shows as
                // 2.400000E+010. Values read back from these boxes are therefore rounded to seven
                // significant digits.
                rowTextBox.Text = string.Format("{0:E}", row);
                exTextBox.Text = string.Format("{0:E}", ex);
                eyTextBox.Text = string.Format("{0:E}", ey);
                ezTextBox.Text = string.Format("{0:E}", ez);
                gyzTextBox.Text = string.Format("{0:E}", gyz);
                gzxTextBox.Text = string.Format("{0:E}", gzx);
                gxyTextBox.Text = string.Format("{0:E}", gxy);
                pyzTextBox.Text = string.Format("{0:E}", pyz);
                pzxTextBox.Text = string.Format("{0:E}", pzx);
                pxyTextBox.Text = string.Format("{0:E}", pxy);
                c11TextBox.Text = string.Format("{0:E}", c11);
                c22TextBox.Text = string.Format("{0:E}", c22);
                c33TextBox.Text = string.Format("{0:E}", c33);
                c12TextBox.Text = string.Format("{0:E}", c12);
                c13TextBox.Text = string.Format("{0:E}", c13);
                c23TextBox.Text = string.Format("{0:E}", c23);
                c44TextBox.Text = string.Format("{0:E}", c44);
                c55TextBox.Text = string.Format("{0:E}", c55);
                c66TextBox.Text = string.Format("{0:E}", c66);
                x11TextBox.Text = string.Format("{0:E}", x11);
                x22TextBox.Text = string.Format("{0:E}", x22);
                x33TextBox.Text = string.Format("{0:E}", x33);
                x12TextBox.Text = string.Format("{0:E}", x12);
                x13TextBox.Text = string.Format("{0:E}", x13);
                x23TextBox.Text = string.Format("{0:E}", x23);
                x44TextBox.Text = string.Format("{0:E}", x44);
                x55TextBox.Text = string.Format("{0:E}", x55);
                x66TextBox.Text = string.Format("{0:E}", x66);
                // The eta boxes are written last, after all stiffness and loss boxes, while the
                // flag is still raised.
                etaxTextBox.Text = string.Format("{0:E}", etax);
                etayTextBox.Text = string.Format("{0:E}", etay);
                etazTextBox.Text = string.Format("{0:E}", etaz);
                // The flag is lowered before the calls below so that any handlers they trigger
                // respond normally.
                changingSelectedItems = false;
            }
            // These run even when the block above was skipped. If an outer update already held the
            // flag, the values computed here are discarded, but recalculation and refresh still
            // happen.
            pCalculation();
            xCalculation();
            etaCalculation();
            allUpdate();
        }

        /// <summary>
        /// Density edits affect only the eta terms, which the preset handler builds from row times
        /// omega, so only etaCalculation runs before the refresh.
        /// </summary>
        private void rowTextBox_TextChanged(object sender, EventArgs e)
        {
            // The guard makes this handler ignore text written by code, such as the preset
            // handler's assignment to rowTextBox.
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                // Text that does not parse, such as a partly typed number, leaves the stored value
                // unchanged.
                if (double.TryParse(rowTextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).row = tmp;
                changingSelectedItems = false;
                etaCalculation();
                allUpdate();
            }
        }

        /// <summary>
        /// timeskip is stored as an integer and feeds no derived constant, so only allUpdate
        /// follows. Decimal or non-numeric text is ignored.
        /// </summary>
        private void timeskipTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (int.TryParse(timeskipTextBox.Text, out tmpi)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).timeskip = tmpi;
                changingSelectedItems = false;
                allUpdate();
            }
        }

        /// <summary>
        /// Stiffness edits rerun xCalculation because the loss terms are derived from the c values,
        /// then refresh. The eight handlers for c22 through c66 below follow the same pattern for
        /// their own field.
        /// </summary>
        private void c11TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c11TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11 = tmp;
                changingSelectedItems = false;
                // This and allUpdate sit inside the guard, so they do not run when code writes
                // this box.
                xCalculation();
                allUpdate();
            }
        }

        private void c22TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c22TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        private void c33TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c33TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        private void c12TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c12TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c12 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        private void c13TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c13TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c13 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        private void c23TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c23TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c23 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        private void c44TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c44TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c44 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        private void c55TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c55TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c55 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        private void c66TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(c66TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).c66 = tmp;
                changingSelectedItems = false;
                xCalculation();
                allUpdate();
            }
        }

        /// <summary>
        /// Loss-term edits only store the value and refresh. Unlike the c handlers, allUpdate sits
        /// outside the guard, so it also runs when code writes this box. The eight handlers for x22
        /// through x66 below follow the same pattern.
        /// </summary>
        private void x11TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x11TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x11 = tmp;
                changingSelectedItems = false;
            }
            // Runs on every text change, parsed or not.
            allUpdate();
        }

        private void x22TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x22TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x22 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        private void x33TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x33TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x33 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        private void x12TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x12TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x12 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        private void x13TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x13TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x13 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        private void x23TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x23TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x23 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        private void x44TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x44TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x44 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        private void x55TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x55TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x55 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        private void x66TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!changingSelectedItems)
            {
                changingSelectedItems = true;
                if (double.TryParse(x66TextBox.Text, out tmp)
                    && matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                    matConstList.SelectMatConst(MatListListBox.SelectedIndex).x66 = tmp;
                changingSelectedItems = false;
            }
            allUpdate();
        }

        /// <summary>
        /// The ex through pxy handlers neither parse their box nor test changingSelectedItems. Each
        /// calls cCalculation before xCalculation, the same order in which the preset handler
        /// derives c before x, then refreshes. The eight handlers from eyTextBox_TextChanged to
        /// pxyTextBox_TextChanged below are identical.
        /// </summary>
        private void exTextbox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void eyTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void ezTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void gyzTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void gzxTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void gxyTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void pyzTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void pzxTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        private void pxyTextBox_TextChanged(object sender, EventArgs e)
        {
            cCalculation();
            xCalculation();
            allUpdate();
        }

        /// <summary>
        /// Recomputes all three Young's moduli from the shear modulus and Poisson ratio with E =
        /// 2(1+ν)G, which inverts the preset handler's isotropic shear formula. Example: G = 1e10
        /// and ν = 0.2 give E = 2.4e10.
        /// </summary>
        private void eUpdateButton_Click(object sender, EventArgs e)
        {
            // All six boxes must parse and the shear moduli must be non-negative. Otherwise the
            // click does nothing and shows no message. tmp1 to tmp6 are form fields.
            if (double.TryParse(gyzTextBox.Text, out tmp1 ) && tmp1 >= 0
                && double.TryParse(gzxTextBox.Text, out tmp2 ) && tmp2 >= 0
                && double.TryParse(gxyTextBox.Text, out tmp3 ) && tmp3 >= 0
                && double.TryParse(pyzTextBox.Text, out tmp4 )
                && double.TryParse(pzxTextBox.Text, out tmp5 )
                && double.TryParse(pxyTextBox.Text, out tmp6 )
                )
            {
                // Equal shear moduli and equal Poisson ratios serve as the isotropic test. Any
                // difference, even from rounding in hand-typed text, leads to the anisotropic
                // message.
                if( tmp1 == tmp2 && tmp2 == tmp3 && tmp4 == tmp5 && tmp5 == tmp6 )
                {
                    // -1 is the Poisson value the preset handler writes for fluids, so it produces
                    // the fluid message instead.
                    if (tmp4 != -1)
                    {
                        // If an outer update holds the flag, storing and text writes are skipped,
                        // but the calculations below still run.
                        if (!changingSelectedItems)
                        {
                            changingSelectedItems = true;
                            // This local tmp shadows the form field of the same name inside this
                            // block only.
                            double tmp = 2.0 * (1 + tmp4) * tmp1;
                            if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                            {
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).ex = tmp;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).ey = tmp;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).ez = tmp;
                            }
                            // Each changed box raises TextChanged while the flag is still up, so
                            // handlers that test the flag skip storing.
                            exTextBox.Text = string.Format("{0:E}", tmp);
                            eyTextBox.Text = string.Format("{0:E}", tmp);
                            ezTextBox.Text = string.Format("{0:E}", tmp);
                            changingSelectedItems = false;
                        }
                        // The Young's moduli just changed, so stiffness and loss terms are
                        // recomputed before the refresh.
                        cCalculation();
                        xCalculation();
                        allUpdate();
                    }
                    else
                    {
                        // The numbers #1 to #4 in the messages tell which button and which check
                        // rejected the update.
                        MessageBox.Show("Fluid can not be updated (#1)", "Update Material Paramter Error");
                    }
                }
                else
                {
                    MessageBox.Show("Anisotropic material can not be updated (#2)", "Update Material Paramter Error");
                }
            }
        }

        /// <summary>
        /// Mirrors eUpdateButton_Click but recomputes the three shear moduli from Young's modulus
        /// and Poisson ratio with G = E / (2(1+ν)). Example: E = 2.4e10 and ν = 0.2 give 2.4e10 / 2
        /// / 1.2 = 1e10. Here the Young's moduli must be non-negative; the equality test, fluid
        /// marker and flag handling work the same way.
        /// </summary>
        private void gUpdateButton_Click(object sender, EventArgs e)
        {
            if (double.TryParse(exTextBox.Text, out tmp1 ) && tmp1 >= 0
                && double.TryParse(eyTextBox.Text, out tmp2 ) && tmp2 >= 0
                && double.TryParse(ezTextBox.Text, out tmp3 ) && tmp3 >= 0
                && double.TryParse(pyzTextBox.Text, out tmp4 )
                && double.TryParse(pzxTextBox.Text, out tmp5 )
                && double.TryParse(pxyTextBox.Text, out tmp6 )
                )
            {
                if( tmp1 == tmp2 && tmp2 == tmp3 && tmp4 == tmp5 && tmp5 == tmp6 )
                {
                    if (tmp4 != -1)
                    {
                        if (!changingSelectedItems)
                        {
                            changingSelectedItems = true;
                            // ν = -1 would make this divide by zero, but the fluid check above
                            // excludes exactly that value.
                            double tmp = tmp1 / 2 / (1 + tmp4);
                            if (matConstList.SelectMatConst(MatListListBox.SelectedIndex) != null)
                            {
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).gyz = tmp;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).gzx = tmp;
                                matConstList.SelectMatConst(MatListListBox.SelectedIndex).gxy = tmp;
                            }
                            gyzTextBox.Text = string.Format("{0:E}", tmp);
                            gzxTextBox.Text = string.Format("{0:E}", tmp);
                            gxyTextBox.Text = string.Format("{0:E}", tmp);
                            changingSelectedItems = false;
                        }
                        // The shear moduli just changed, so stiffness and loss terms are
                        // recomputed before the refresh, even when the flag check above skipped
                        // the writes.
                        cCalculation();
                        xCalculation();
                        allUpdate();
                    }
                    else
                    {
                        MessageBox.Show("Fluid can not be updated (#3)", "Update Material Paramter Error");
                    }
                }
                else
                {
                    MessageBox.Show("Anisotropic material can not be updated (#4)", "Update Material Paramter Error");
                }
            }
        }
    }
}
