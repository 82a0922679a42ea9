/*
 * Keeps the material list and the surface list in step and fills the form's editors from the
 * stored data. When a material entry is chosen, the selection handler finds every surface whose
 * list text names that material and selects those surfaces. It loads the first match's boundary
 * condition into the radio buttons and parameter boxes, then writes the chosen material's
 * constants into the text boxes, scaling lengths and frequencies to the current display units. The
 * shared flag changingSelectedItems marks a call made while this handler is already changing
 * selections, so that nested call only refreshes the material fields. The rename handler takes a
 * new material name from a dialog, refuses a name that a surface already uses, and writes it into
 * surfList, matList, matConstList and the text of both list boxes, in the "index : name ..." item
 * format that the selection handler parses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
 

namespace FDTD_INTERFACE
{
    public partial class MainForm : Form 
    {
        #region "Show Material Selection"

        /// <summary>
        /// Runs whenever the material list selection changes. It has two paths chosen by
        /// changingSelectedItems: a full path that also reselects the matching surfaces and shows
        /// their boundary settings, and a short path that only refreshes the material constant
        /// boxes. Both paths read their values from matConstList at MatListListBox.SelectedIndex,
        /// so matConstList must be indexed in the same order as the items of MatListListBox.
        /// </summary>
        private void MatListListBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // A cleared selection also raises this event with SelectedItem null; in that case
            // nothing is read, so the boxes keep showing the last material.
            if (MatListListBox.SelectedItem != null)
            {
                // The flag is raised before the loop below changes the surface list's selection.
                // Any handler that re-enters this one during those changes therefore takes the
                // short else path instead of starting a second scan.
                if (!changingSelectedItems)
                {
                    // Must be reset to false at the end of this branch. If an exception escapes
                    // before that reset, every later selection takes the short path.
                    changingSelectedItems = true;
                    // Collects the surface list positions whose material name equals the selected
                    // material. An empty list means no surface uses it.
                    List<Int32> selectedSurfIndex = new List<Int32>();
                    Int32 i, index1, index2, index3;
                    // Selects each surface item alone in turn, so that SelectedItem can be read as
                    // that item's text. Each SetSelected call raises the surface list's own
                    // selection events, which is why the guard flag is already set.
                    for (i = 0; i < SurfListListBox.Items.Count; i++)
                    {
                        SurfListListBox.ClearSelected();
                        SurfListListBox.SetSelected(i, true);
                        // Surface items read "i : name data". index1 finds the colon, index2 the
                        // first '(' after the name, and index3 the colon of the material item "j :
                        // name".
                        index1 = SurfListListBox.SelectedItem.ToString().IndexOf(':');
                        index2 = SurfListListBox.SelectedItem.ToString().IndexOf('(');
                        index3 = MatListListBox.SelectedItem.ToString().IndexOf(':');
                        // The surface name is the text from two characters after the colon up to
                        // the space before '('. Example: "3 : Steel (..." has ':' at 2 and '(' at
                        // 10, so Substring(4, 10 - 2 - 3) gives "Steel". The material name is
                        // everything after "j : ". A name that itself holds '(' would be cut short
                        // here.
                        if (MatListListBox.SelectedItem.ToString().Substring(index3 + 2).Equals(SurfListListBox.SelectedItem.ToString().Substring(index1 + 2, index2 - index1 - 3)))
                        {
                            selectedSurfIndex.Add(i);
                        }
                    }
                    // Clears the one-at-a-time selection left by the scan and selects all matching
                    // surfaces together. When nothing matched, the surface list ends with no
                    // selection.
                    SurfListListBox.ClearSelected();
                    foreach (Int32 index in selectedSurfIndex)
                    {
                        SurfListListBox.SetSelected(index, true);
                    }
                    // The break at the end of this loop body means only the first matching surface
                    // supplies the boundary settings shown. When there is no match the loop does
                    // not run, and every boundary control keeps its previous state.
                    foreach (Int32 index in selectedSurfIndex)
                    {
                        // Axis unit vectors used only to test whether the surface normal lies
                        // along x, y or z.
                        Vector3D unit1 = new Vector3D(1, 0, 0);
                        Vector3D unit2 = new Vector3D(0, 1, 0);
                        Vector3D unit3 = new Vector3D(0, 0, 1);
                        // b1, b4 and b5 are disabled first and re-enabled only when the normal
                        // passes the axis test below.
                        b1RadioButton.Enabled = false; b4RadioButton.Enabled = false; b5RadioButton.Enabled = false;
                        // The product of two Vector3D values is used as a dot product here. A unit
                        // normal along an axis gives a magnitude within err of 1. Example: UnitPML
                        // (0, 0, -1) times unit3 gives -1, abs 1, difference 0 < err, so the three
                        // buttons are enabled. A tilted normal such as (0.6, 0.8, 0) fails all
                        // three tests.
                        if (Math.Abs(Math.Abs(surfList.SelectRecSurf(index).norm.UnitPML * unit1) - 1) < err || Math.Abs(Math.Abs(surfList.SelectRecSurf(index).norm.UnitPML * unit2) - 1) < err || Math.Abs(Math.Abs(surfList.SelectRecSurf(index).norm.UnitPML * unit3) - 1) < err)
                        {
                            b1RadioButton.Enabled = true; b4RadioButton.Enabled = true; b5RadioButton.Enabled = true;
                        }
                        // boundCon selects which radio button is checked and which parameter boxes
                        // can be edited. Each case sets the Enabled state of all sixteen parameter
                        // controls, so nothing left over from the last surface stays enabled. A
                        // value outside 0 to 10 matches no case and leaves these controls and the
                        // checked button unchanged.
                        switch (surfList.SelectRecSurf(index).boundCon) 
                        {
                            // Cases 0, 2, 3, 4 and 5 only check their radio button and disable
                            // every parameter control; none of them loads values.
                            case 0:
                                b0RadioButton.Checked = true;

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
                                break;
                            // Case 1 enables only the PML layer box and the PML configuration
                            // button. The PML values themselves are loaded after the switch for
                            // every case.
                            case 1:
                                b1RadioButton.Checked = true;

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
                                break;
                            case 2:
                                b2RadioButton.Checked = true;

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
                                break;
                            case 3:
                                b3RadioButton.Checked = true;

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
                                break;
                            case 4:
                                b4RadioButton.Checked = true;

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
                                break;
                            case 5:
                                b5RadioButton.Checked = true;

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
                                break;
                            // Case 6 enables the fr and sd boxes and fills them from mck1 and
                            // mck2.
                            case 6:
                                b6RadioButton.Checked = true;

                                pmlLTextBox.Enabled = false;
                                PMLConfigButton.Enabled = false;
                                frTextBox.Enabled = true;
                                sdTextBox.Enabled = true;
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
                                // "{0:E}" writes scientific notation with six decimals, for
                                // example 1500 shows as 1.500000E+003.
                                frTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck1);
                                sdTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck2);
                                break;
                            // Case 7 enables only the zi box, filled from mck1.
                            case 7:
                                b7RadioButton.Checked = true;

                                pmlLTextBox.Enabled = false;
                                PMLConfigButton.Enabled = false;
                                frTextBox.Enabled = false;
                                sdTextBox.Enabled = false;
                                ziTextBox.Enabled = true;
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
                                ziTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck1);
                                break;
                            // Case 8 enables m1, m2, c1, c2, k1 and k2 but not m3. Its values come
                            // from mck1, mck2 and mck4 to mck7, and mck3 is not shown.
                            case 8:
                                b8RadioButton.Checked = true;

                                pmlLTextBox.Enabled = false;
                                PMLConfigButton.Enabled = false;
                                frTextBox.Enabled = false;
                                sdTextBox.Enabled = false;
                                ziTextBox.Enabled = false;
                                m1TextBox.Enabled = true;
                                m2TextBox.Enabled = true;
                                m3TextBox.Enabled = false;
                                c1TextBox.Enabled = true;
                                c2TextBox.Enabled = true;
                                k1TextBox.Enabled = true;
                                k2TextBox.Enabled = true;
                                mppDTextBox.Enabled = false;
                                mppPTextBox.Enabled = false;
                                mppTTextBox.Enabled = false;
                                mppSDTextBox.Enabled = false;
                                m1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck1);
                                m2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck2);
                                c1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck4);
                                c2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck5);
                                k1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck6);
                                k2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck7);
                                break;
                            // Case 9 is case 8 plus m3, which is filled from mck3, so all seven
                            // mck values are shown.
                            case 9:
                                b9RadioButton.Checked = true;

                                pmlLTextBox.Enabled = false;
                                PMLConfigButton.Enabled = false;
                                frTextBox.Enabled = false;
                                sdTextBox.Enabled = false;
                                ziTextBox.Enabled = false;
                                m1TextBox.Enabled = true;
                                m2TextBox.Enabled = true;
                                m3TextBox.Enabled = true;
                                c1TextBox.Enabled = true;
                                c2TextBox.Enabled = true;
                                k1TextBox.Enabled = true;
                                k2TextBox.Enabled = true;
                                mppDTextBox.Enabled = false;
                                mppPTextBox.Enabled = false;
                                mppTTextBox.Enabled = false;
                                mppSDTextBox.Enabled = false;
                                m1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck1);
                                m2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck2);
                                m3TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck3);
                                c1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck4);
                                c2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck5);
                                k1TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck6);
                                k2TextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck7);
                                break;
                            // Case 10 enables the four mpp boxes. Their first three values are
                            // stored in base units and scaled to the display length unit.
                            case 10:
                                b10RadioButton.Checked = true;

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
                                mppDTextBox.Enabled = true;
                                mppPTextBox.Enabled = true;
                                mppTTextBox.Enabled = true;
                                mppSDTextBox.Enabled = true;
                                // unitLength 0 multiplies by 1e6, 1 by 1e3, and 2 shows the stored
                                // value unchanged. Example: a stored 2e-6 shows as 2.000000E+000
                                // when unitLength is 0. Any other unitLength leaves these three
                                // boxes holding their old text.
                                if (unitLength == 0)
                                {
                                    mppDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck1 * 1e6);
                                    mppPTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck2 * 1e6);
                                    mppTTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck3 * 1e6);
                                }
                                else if (unitLength == 1)
                                {
                                    mppDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck1 * 1e3);
                                    mppPTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck2 * 1e3);
                                    mppTTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck3 * 1e3);
                                }
                                else if (unitLength == 2)
                                {
                                    mppDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck1);
                                    mppPTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck2);
                                    mppTTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck3);
                                }
                                // mck4 is shown without length scaling whatever the unit.
                                mppSDTextBox.Text = string.Format("{0:E}", surfList.SelectRecSurf(index).mck4);
                                break;
                        }
                        //PML
                        pmlR = surfList.SelectRecSurf(index).pmlReduction;
                        // pmlR and pmlT are form fields rather than boxes. They take the surface's
                        // PML reduction and taper whatever its boundary type, probably so the PML
                        // configuration button can use them later.
                        pmlT = surfList.SelectRecSurf(index).pmlTaper;
                        // "{0:0}" rounds the layer count to a whole number with no decimals.
                        pmlLTextBox.Text = string.Format("{0:0}", surfList.SelectRecSurf(index).pmlLayer);

                        // Leaves the foreach after the first matching surface, as noted above.
                        break;
                    }
                    // Called once after the boundary controls are set, whether or not any surface
                    // matched.
                    selectedGlayed();
                    // From here on, the material's own constants fill their boxes. This block
                    // repeats the else branch below, except that allUpdate is also called inside
                    // it.
                    matComboBox.Text = matConstList.SelectMatConst(MatListListBox.SelectedIndex).material;
                    rowTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).row);
                    exTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).ex);
                    eyTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).ey);
                    ezTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).ez);
                    gyzTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).gyz);
                    gzxTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).gzx);
                    gxyTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).gxy);
                    pyzTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).pyz);
                    pzxTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).pzx);
                    pxyTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).pxy);
                    //Cij
                    c11TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11);
                    c22TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22);
                    c33TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33);
                    c12TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c12);
                    c13TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c13);
                    c23TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c23);
                    c44TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c44);
                    c55TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c55);
                    c66TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c66);
                    //Xij
                    x11TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x11);
                    x22TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x22);
                    x33TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x33);
                    x12TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x12);
                    x13TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x13);
                    x23TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x23);
                    x44TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x44);
                    x55TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x55);
                    x66TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x66);
                    //eta
                    etaxTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).etax);
                    etayTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).etay);
                    etazTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).etaz);
                    //Dielectric
                    lossfactorTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactor);
                    // lossfactorFreq is stored in the base frequency unit. unitFreq 1 shows it
                    // unchanged, 2 divides by 1e3 and 3 by 1e6. Example: 2e6 with unitFreq 3 shows
                    // 2.000000E+000. Any other unitFreq leaves the box's old text.
                    if (unitFreq == 1)
                    {
                        lossfactorFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactorFreq);
                    }
                    else if (unitFreq == 2)
                    {
                        lossfactorFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactorFreq / 1e3);
                    }
                    else if (unitFreq == 3)
                    {
                        lossfactorFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactorFreq / 1e6);
                    }
                    //DBM
                    dbmTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbm);
                    // dbmFreq uses the same unitFreq scaling as lossfactorFreq above.
                    if (unitFreq == 1)
                    {
                        dbmFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbmFreq);
                    }
                    else if (unitFreq == 2)
                    {
                        dbmFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbmFreq / 1e3);
                    }
                    else if (unitFreq == 3)
                    {
                        dbmFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbmFreq / 1e6);
                    }
                    // pCalculation runs after every constant box is filled, and before allUpdate.
                    pCalculation();
                    allUpdate();
                    //TimeSkip
                    timeskipTextBox.Text = string.Format("{0:0}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).timeskip);
                    // Clears the guard only after all selection changes and box updates made by
                    // this branch are done.
                    changingSelectedItems = false;
                }
                else
                {
                    // Short path taken when this handler is reached during a selection change made
                    // by the full path. It refreshes only the material constant boxes and does not
                    // touch the surface list or the boundary controls.
                    matComboBox.Text = matConstList.SelectMatConst(MatListListBox.SelectedIndex).material;
                    rowTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).row);
                    exTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).ex);
                    eyTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).ey);
                    ezTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).ez);
                    gyzTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).gyz);
                    gzxTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).gzx);
                    gxyTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).gxy);
                    pyzTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).pyz);
                    pzxTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).pzx);
                    pxyTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).pxy);
                    //Cij
                    c11TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c11);
                    c22TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c22);
                    c33TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c33);
                    c12TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c12);
                    c13TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c13);
                    c23TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c23);
                    c44TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c44);
                    c55TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c55);
                    c66TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).c66);
                    //Xij
                    x11TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x11);
                    x22TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x22);
                    x33TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x33);
                    x12TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x12);
                    x13TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x13);
                    x23TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x23);
                    x44TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x44);
                    x55TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x55);
                    x66TextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).x66);
                    //eta
                    etaxTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).etax);
                    etayTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).etay);
                    etazTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).etaz);
                    //Dielectric
                    lossfactorTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactor);
                    if (unitFreq == 1)
                    {
                        lossfactorFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactorFreq);
                    }
                    else if (unitFreq == 2)
                    {
                        lossfactorFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactorFreq / 1e3);
                    }
                    else if (unitFreq == 3)
                    {
                        lossfactorFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).lossfactorFreq / 1e6);
                    }
                    //DBM
                    dbmTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbm);
                    if (unitFreq == 1)
                    {
                        dbmFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbmFreq);
                    }
                    else if (unitFreq == 2)
                    {
                        dbmFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbmFreq / 1e3);
                    }
                    else if (unitFreq == 3)
                    {
                        dbmFreqTextBox.Text = string.Format("{0:E}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).dbmFreq / 1e6);
                    }
                    // Same order as the full path, except that allUpdate is left to the common
                    // call after the branch, and the time-skip box is filled before that call.
                    pCalculation();
                    //TimeSkip
                    timeskipTextBox.Text = string.Format("{0:0}", matConstList.SelectMatConst(MatListListBox.SelectedIndex).timeskip);
                }
                // Runs on both paths whenever a material is selected, so the full path reaches
                // allUpdate a second time here.
                allUpdate();
            }
        }

        /// <summary>
        /// Renames a material across the surface data, the material lists and both list boxes,
        /// using ChangeGroupNameDialog to show the current name and take the new one.
        /// </summary>
        private void changeMaterialNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeGroupNameDialog frm = new ChangeGroupNameDialog();
            // The check looks at the surface list. With no surface selected, the dialog is told
            // with selectedFlag false and gets a placeholder current name and an empty new name.
            if (SurfListListBox.SelectedIndex == -1)
            {
                frm.selectedFlag = false;
                frm.currentName = "Group is not selected";
                frm.newNameText = "";
            }
            else
            {
                frm.selectedFlag = true;
                // The current name is built from the material list index and the material name of
                // the last selected surface, in the same "index : name" form as a material item.
                // newNameText starts as that surface's plain material name.
                frm.currentName = MatListListBox.SelectedIndex + " : " + surfList.SelectRecSurf(SurfListListBox.SelectedIndices[SurfListListBox.SelectedIndices.Count - 1]).matName;
                frm.newNameText = surfList.SelectRecSurf(SurfListListBox.SelectedIndices[SurfListListBox.SelectedIndices.Count - 1]).matName;
            }
            // The dialog is modal, so the code below runs only after it closes. newName and
            // currentName are read back from it afterwards.
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                // An empty new name is rejected with a message and nothing is changed.
                if (frm.newName.Length > 0)
                {
                    bool flag = false;
                    Int32 i;
                    // Looks for any surface that already carries the new name. The loop is bounded
                    // by the surface list box item count, so it relies on surfList having at least
                    // as many entries as the box.
                    for (i = 0; i < SurfListListBox.Items.Count; i++)
                    {
                        if (surfList.SelectRecSurf(i).matName == frm.newName)
                        {
                            flag = true;
                        }
                    }
                    // If the name is taken, a message is shown and no list or box is changed.
                    if (flag)
                    {
                        MessageBox.Show("Same name already exists", "Name can not be updated");
                    }
                    else
                    {
                        // Each of the three stores that match currentName is renamed in place: the
                        // surface records' matName, the matList strings and the matConstList type
                        // fields. An entry whose text differs from currentName is left alone.
                        for (i = 0; i < surfList.Count; i++)
                        {
                            if (surfList.SelectRecSurf(i).matName == frm.currentName)
                            {
                                surfList.SelectRecSurf(i).matName = frm.newName;
                            }
                        }
                        for (i = 0; i < matList.Count; i++)
                        {
                            if (matList.SelectString(i) == frm.currentName)
                            {
                                matList.ChangeString(i, frm.newName);
                            }
                        }
                        for (i = 0; i < matConstList.Count; i++)
                        {
                            if (matConstList.SelectMatConst(i).type == frm.currentName)
                            {
                                matConstList.SelectMatConst(i).type = frm.newName;
                            }
                        }

                        Int32 j, index1, index2;
                        string matStr;
                        // Rebuilds the text of every surface item whose parsed material name
                        // matches, keeping the "i : name data" format that
                        // MatListListBox_SelectedIndexChanged parses.
                        for (i = 0; i < SurfListListBox.Items.Count; i++)
                        {
                            index1 = SurfListListBox.Items[i].ToString().IndexOf(':');
                            index2 = SurfListListBox.Items[i].ToString().IndexOf('(');
                            // Same extraction as in the selection handler: the name is the text
                            // between ": " and the space before the first '('.
                            matStr = SurfListListBox.Items[i].ToString().Substring(index1 + 2, index2 - index1 - 3);
                            if (matStr == frm.currentName)
                            {
                                // The data text follows whichever length unit radio button is
                                // checked: metres, millimetres or micrometres. If none is checked,
                                // the item keeps its old text.
                                if (lengthMRadioButton.Checked)
                                {
                                    SurfListListBox.Items[i] = i.ToString() + " : " + frm.newName + " " + surfList.SelectRecSurf(i).DataOut;
                                }
                                else if (lengthMmRadioButton.Checked)
                                {
                                    SurfListListBox.Items[i] = i.ToString() + " : " + frm.newName + " " + surfList.SelectRecSurf(i).DataOutmm;
                                }
                                else if (lengthMicromRadioButton.Checked)
                                {
                                    SurfListListBox.Items[i] = i.ToString() + " : " + frm.newName + " " + surfList.SelectRecSurf(i).DataOutmicrom;
                                }
                            }
                        }
                        // Material items are rebuilt as "j : newName" when the text after their ":
                        // " equals currentName.
                        for (j = 0; j < MatListListBox.Items.Count; j++)
                        {
                            index1 = MatListListBox.Items[j].ToString().IndexOf(':');
                            matStr = MatListListBox.Items[j].ToString().Substring(index1 + 2);
                            if (matStr == frm.currentName)
                            {
                                MatListListBox.Items[j] = j.ToString() + " : " + frm.newName;
                            }
                        }
                    }
                }
                else
                {
                    // Reached when OK was pressed with an empty new name.
                    MessageBox.Show("Input new name", "Name can not be updated");
                }
            }
        }
        #endregion

    }
}
