/*
 * Builds and removes PML boxes for the surfaces selected in SurfListListBox. For each selected
 * surface that faces along an axis, createPML adds a grid span reaching the requested number of
 * layers beyond the surface. AddPMLLayer then extrudes the surface into six new faces appended to
 * surfList, and createPML records a PMLBox for them. commonPMLLayer then adds edge and corner
 * boxes where the new box meets earlier ones. Surfaces and boxes point at each other by surfList
 * position: pmlflag and a PMLBox's start and end index name a box's first and last face, and
 * attBox names the box built against a surface. deletePML follows these links three levels deep
 * into DeletePMLLayer, which removes six faces, lowers every stored position above them by six,
 * renumbers later boxes and lets DeletePMLGrid drop outer PML spans.
 */
namespace FDTD_INTERFACE
{
    using Microsoft.DirectX.Direct3D;
    using System;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the boxes of every selected surface from the layer count in pmlLTextBox.
        /// optFlag chooses the built-in taper and reduction; otherwise the passed tmppmlR and
        /// tmppmlT are used. Nothing happens while changingSelectedItems is set, when the count is
        /// not a non-negative integer, or when dtTextBox does not hold a positive number. These
        /// checks come before the display is closed, so returning early leaves it open.
        /// </summary>
        private void createPML(bool optFlag, double tmppmlR, double tmppmlT)
        {
            // Dot products of a surface's unit normal with these axes decide which axis and which
            // side the surface faces, within the tolerance err.
            Vector3D xAxis = new Vector3D(1.0, 0.0, 0.0);
            Vector3D yAxis = new Vector3D(0.0, 1.0, 0.0);
            Vector3D zAxis = new Vector3D(0.0, 0.0, 1.0);
            try
            {
                // tmpi keeps the layer count for the whole run. A count of zero passes this check:
                // the selected surfaces' boxes are still deleted below, but the loop builds
                // nothing, so their PML is cleared.
                if (!this.changingSelectedItems && (int.TryParse(this.pmlLTextBox.Text, out this.tmpi) && (this.tmpi >= 0)))
                {
                    // tmp holds the time step. Non-numeric text or a value of zero or less ends
                    // the method here, before anything has changed.
                    if (!double.TryParse(this.dtTextBox.Text, out this.tmp) || (this.tmp <= 0.0))
                    {
                        return;
                    }
                    // unitTime 0 scales the entered step by 1/1,000,000 and unitTime 1 by 1/1000;
                    // any other value keeps it as entered. Example: 2 with unitTime 0 becomes
                    // 0.000002. Later in this method only its sign is tested.
                    if (this.unitTime == 0)
                    {
                        this.tmp = (this.tmp / 1000.0) / 1000.0;
                    }
                    else if (this.unitTime == 1)
                    {
                        this.tmp /= 1000.0;
                    }
                    // The display is closed while surfaces and grids change and is reopened at the
                    // end. An early exception reopens it in the catch clauses below.
                    this.closeDXFDisp();
                    this.statusLabel.Text = "Constructing PML";
                    this.progressBar.Minimum = 0;
                    // One progress step per selected surface, including surfaces that are skipped
                    // because they do not face an axis.
                    this.progressBar.Maximum = this.SurfListListBox.SelectedIndices.Count;
                    this.progressBar.Value = 0;
                    this.progressPercent.Text = "0 %";
                    // The selected surfaces' old boxes are removed first, so rebuilding never
                    // stacks a second box on the same face. This also shifts surfList positions
                    // before any new faces are appended.
                    this.deletePML();
                    // Per-axis box parameters. They are reset for each surface, so any axis the
                    // surface does not face stays zero in its PMLBox.
                    int dirX;
                    int dirY;
                    int dirZ;
                    double reductionX;
                    double reductionY;
                    double reductionZ;
                    int layerX;
                    int layerY;
                    int layerZ;
                    double taperX;
                    double taperY;
                    double taperZ;
                    foreach (int surfIndex in this.SurfListListBox.SelectedIndices)
                    {
                        this.progressBar.Increment(1);
                        // Percentage of selected surfaces handled so far. Example: the second of
                        // four surfaces shows 50 %.
                        this.progressPercent.Text = String.Format("{0:0} %", ((double)this.progressBar.Value / (double)this.progressBar.Maximum) * 100.0);
                        if ((this.tmpi > 0) && (this.tmp > 0.0))
                        {
                            // A surface gets no box unless its unit normal lies within err of plus
                            // or minus one along some axis. |n·axis| near 1 means the normal
                            // points along that axis.
                            if ((Math.Abs(Math.Abs((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * xAxis)) - 1.0) >= this.err) && ((Math.Abs(Math.Abs((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * yAxis)) - 1.0) >= this.err) && (Math.Abs(Math.Abs((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * zAxis)) - 1.0) >= this.err)))
                            {
                                continue;
                            }
                            // Exactly one of the six branches below runs, chosen by side. A normal
                            // near -x takes the spacing of the first x grid span and +x takes the
                            // last, and likewise for y and z. Only the chosen axis's value among
                            // tmp1..tmp3 is non-zero, so AddPMLLayer moves corners along that axis
                            // alone.
                            if (Math.Abs((double)((this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * xAxis) + 1.0)) < this.err)
                            {
                                this.tmp1 = this.xGridList.SelectGridConf(0).delta;
                                this.tmp2 = 0.0;
                                this.tmp3 = 0.0;
                                // pmlDelta records the spacing used for this surface's box.
                                this.surfList.SelectRecSurf(surfIndex).pmlDelta = this.tmp1;
                                // The new span runs from the surface's centre outward by layers ×
                                // spacing. Example: centre x 0, spacing 0.1 and 10 layers give
                                // -1.0 to 0.0. The flag argument is true for every span built in
                                // this method.
                                GridConf conf = new GridConf(this.surfList.SelectRecSurf(surfIndex).gravPoint.x - (this.tmp1 * this.tmpi), this.surfList.SelectRecSurf(surfIndex).gravPoint.x, this.tmp1, true);
                                this.xGridList.AddGridConfList(conf);
                                // Sorting can move the new span anywhere in the list, so the combo
                                // box is rebuilt from scratch with each span's current index.
                                this.xGridList.sortList();
                                this.xGridComboBox.Items.Clear();
                                for (int index = 0; index < this.xGridList.Count; index++)
                                {
                                    // unitLength 0, 1 and 2 label a span with DataOutmicrom,
                                    // DataOutmm and DataOut. Any other value leaves the list
                                    // empty.
                                    if (this.unitLength == 0)
                                    {
                                        this.xGridComboBox.Items.Add(index.ToString() + " : " + this.xGridList.SelectGridConf(index).DataOutmicrom);
                                    }
                                    else if (this.unitLength == 1)
                                    {
                                        this.xGridComboBox.Items.Add(index.ToString() + " : " + this.xGridList.SelectGridConf(index).DataOutmm);
                                    }
                                    else if (this.unitLength == 2)
                                    {
                                        this.xGridComboBox.Items.Add(index.ToString() + " : " + this.xGridList.SelectGridConf(index).DataOut);
                                    }
                                }
                            }
                            else if (Math.Abs((double)((this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * xAxis) - 1.0)) < this.err)
                            {
                                // Mirror of the -x case: the spacing of the last x span, and a
                                // span that runs from the centre upward by layers × spacing.
                                this.tmp1 = this.xGridList.SelectGridConf(this.xGridList.Count - 1).delta;
                                this.tmp2 = 0.0;
                                this.tmp3 = 0.0;
                                this.surfList.SelectRecSurf(surfIndex).pmlDelta = this.tmp1;
                                GridConf conf = new GridConf(this.surfList.SelectRecSurf(surfIndex).gravPoint.x, this.surfList.SelectRecSurf(surfIndex).gravPoint.x + (this.tmp1 * this.tmpi), this.tmp1, true);
                                this.xGridList.AddGridConfList(conf);
                                this.xGridList.sortList();
                                this.xGridComboBox.Items.Clear();
                                for (int index = 0; index < this.xGridList.Count; index++)
                                {
                                    if (this.unitLength == 0)
                                    {
                                        this.xGridComboBox.Items.Add(index.ToString() + " : " + this.xGridList.SelectGridConf(index).DataOutmicrom);
                                    }
                                    else if (this.unitLength == 1)
                                    {
                                        this.xGridComboBox.Items.Add(index.ToString() + " : " + this.xGridList.SelectGridConf(index).DataOutmm);
                                    }
                                    else if (this.unitLength == 2)
                                    {
                                        this.xGridComboBox.Items.Add(index.ToString() + " : " + this.xGridList.SelectGridConf(index).DataOut);
                                    }
                                }
                            }
                            else if (Math.Abs((double)((this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * yAxis) + 1.0)) < this.err)
                            {
                                // Same pattern on y, facing -y: the spacing of the first y span
                                // goes in tmp2, and the span ends at the centre's y.
                                this.tmp1 = 0.0;
                                this.tmp2 = this.yGridList.SelectGridConf(0).delta;
                                this.tmp3 = 0.0;
                                this.surfList.SelectRecSurf(surfIndex).pmlDelta = this.tmp2;
                                GridConf conf = new GridConf(this.surfList.SelectRecSurf(surfIndex).gravPoint.y - (this.tmp2 * this.tmpi), this.surfList.SelectRecSurf(surfIndex).gravPoint.y, this.tmp2, true);
                                this.yGridList.AddGridConfList(conf);
                                this.yGridList.sortList();
                                this.yGridComboBox.Items.Clear();
                                for (int index = 0; index < this.yGridList.Count; index++)
                                {
                                    if (this.unitLength == 0)
                                    {
                                        this.yGridComboBox.Items.Add(index.ToString() + " : " + this.yGridList.SelectGridConf(index).DataOutmicrom);
                                    }
                                    else if (this.unitLength == 1)
                                    {
                                        this.yGridComboBox.Items.Add(index.ToString() + " : " + this.yGridList.SelectGridConf(index).DataOutmm);
                                    }
                                    else if (this.unitLength == 2)
                                    {
                                        this.yGridComboBox.Items.Add(index.ToString() + " : " + this.yGridList.SelectGridConf(index).DataOut);
                                    }
                                }
                            }
                            else if (Math.Abs((double)((this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * yAxis) - 1.0)) < this.err)
                            {
                                // Facing +y: the spacing of the last y span, and a span that
                                // starts at the centre's y.
                                this.tmp1 = 0.0;
                                this.tmp2 = this.yGridList.SelectGridConf(this.yGridList.Count - 1).delta;
                                this.tmp3 = 0.0;
                                this.surfList.SelectRecSurf(surfIndex).pmlDelta = this.tmp2;
                                GridConf conf = new GridConf(this.surfList.SelectRecSurf(surfIndex).gravPoint.y, this.surfList.SelectRecSurf(surfIndex).gravPoint.y + (this.tmp2 * this.tmpi), this.tmp2, true);
                                this.yGridList.AddGridConfList(conf);
                                this.yGridList.sortList();
                                this.yGridComboBox.Items.Clear();
                                for (int index = 0; index < this.yGridList.Count; index++)
                                {
                                    if (this.unitLength == 0)
                                    {
                                        this.yGridComboBox.Items.Add(index.ToString() + " : " + this.yGridList.SelectGridConf(index).DataOutmicrom);
                                    }
                                    else if (this.unitLength == 1)
                                    {
                                        this.yGridComboBox.Items.Add(index.ToString() + " : " + this.yGridList.SelectGridConf(index).DataOutmm);
                                    }
                                    else if (this.unitLength == 2)
                                    {
                                        this.yGridComboBox.Items.Add(index.ToString() + " : " + this.yGridList.SelectGridConf(index).DataOut);
                                    }
                                }
                            }
                            else if (Math.Abs((double)((this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * zAxis) + 1.0)) < this.err)
                            {
                                // Facing -z: the spacing of the first z span goes in tmp3, and the
                                // span ends at the centre's z.
                                this.tmp1 = 0.0;
                                this.tmp2 = 0.0;
                                this.tmp3 = this.zGridList.SelectGridConf(0).delta;
                                this.surfList.SelectRecSurf(surfIndex).pmlDelta = this.tmp3;
                                GridConf conf = new GridConf(this.surfList.SelectRecSurf(surfIndex).gravPoint.z - (this.tmp3 * this.tmpi), this.surfList.SelectRecSurf(surfIndex).gravPoint.z, this.tmp3, true);
                                this.zGridList.AddGridConfList(conf);
                                this.zGridList.sortList();
                                this.zGridComboBox.Items.Clear();
                                for (int index = 0; index < this.zGridList.Count; index++)
                                {
                                    if (this.unitLength == 0)
                                    {
                                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOutmicrom);
                                    }
                                    else if (this.unitLength == 1)
                                    {
                                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOutmm);
                                    }
                                    else if (this.unitLength == 2)
                                    {
                                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOut);
                                    }
                                }
                            }
                            else if (Math.Abs((double)((this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * zAxis) - 1.0)) < this.err)
                            {
                                // Facing +z: the spacing of the last z span, and a span that
                                // starts at the centre's z.
                                this.tmp1 = 0.0;
                                this.tmp2 = 0.0;
                                this.tmp3 = this.zGridList.SelectGridConf(this.zGridList.Count - 1).delta;
                                this.surfList.SelectRecSurf(surfIndex).pmlDelta = this.tmp3;
                                GridConf conf = new GridConf(this.surfList.SelectRecSurf(surfIndex).gravPoint.z, this.surfList.SelectRecSurf(surfIndex).gravPoint.z + (this.tmp3 * this.tmpi), this.tmp3, true);
                                this.zGridList.AddGridConfList(conf);
                                this.zGridList.sortList();
                                this.zGridComboBox.Items.Clear();
                                for (int index = 0; index < this.zGridList.Count; index++)
                                {
                                    if (this.unitLength == 0)
                                    {
                                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOutmicrom);
                                    }
                                    else if (this.unitLength == 1)
                                    {
                                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOutmm);
                                    }
                                    else if (this.unitLength == 2)
                                    {
                                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOut);
                                    }
                                }
                            }
                            // AddPMLLayer returns the surfList position of the box's first face,
                            // or -1 when it built nothing. That value becomes pmlflag and the
                            // PMLBox start, with the end five further on. The name uses the box
                            // count before this box is added, which is the same number the PMLBox
                            // below receives.
                            this.surfList.SelectRecSurf(surfIndex).pmlflag = this.AddPMLLayer(this.surfList.SelectRecSurf(surfIndex), this.tmpi, this.tmp1, this.tmp2, this.tmp3, "PML" + this.pmlBoxList.Count.ToString(), 1);
                            this.surfList.SelectRecSurf(surfIndex).pmlLayer = this.tmpi;
                            dirX = 0;
                            dirY = 0;
                            dirZ = 0;
                            reductionX = 0.0;
                            reductionY = 0.0;
                            reductionZ = 0.0;
                            layerX = 0;
                            layerY = 0;
                            layerZ = 0;
                            taperX = 0.0;
                            taperY = 0.0;
                            taperZ = 0.0;
                            // With optFlag the taper is fixed at 4, and the reduction falls with
                            // the layer count as 1.1471 × layers^-0.54. Example: 8 layers gives
                            // 1.1471 × 0.3253 ≈ 0.373. Either way, the pmlR and pmlT fields end up
                            // holding the values of the last surface processed.
                            if (optFlag)
                            {
                                this.surfList.SelectRecSurf(surfIndex).pmlTaper = 4.0;
                                this.surfList.SelectRecSurf(surfIndex).pmlReduction = 1.1471 * Math.Pow(tmpi, -0.54);
                                this.pmlT = this.surfList.SelectRecSurf(surfIndex).pmlTaper;
                                this.pmlR = this.surfList.SelectRecSurf(surfIndex).pmlReduction;
                            }
                            else
                            {
                                this.surfList.SelectRecSurf(surfIndex).pmlTaper = tmppmlT;
                                this.surfList.SelectRecSurf(surfIndex).pmlReduction = tmppmlR;
                                this.pmlR = tmppmlR;
                                this.pmlT = tmppmlT;
                            }
                            // The normal is a unit vector along one axis, so only one of these
                            // three blocks fires. dir is the rounded component, +1 or -1, and that
                            // axis receives the surface's reduction, layer count and taper.
                            if (Math.Abs((double)(Math.Abs((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * xAxis)) - 1.0)) < this.err)
                            {
                                dirX = (int)Math.Round((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * xAxis));
                                reductionX = this.surfList.SelectRecSurf(surfIndex).pmlReduction;
                                layerX = this.surfList.SelectRecSurf(surfIndex).pmlLayer;
                                taperX = this.surfList.SelectRecSurf(surfIndex).pmlTaper;
                            }
                            if (Math.Abs((double)(Math.Abs((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * yAxis)) - 1.0)) < this.err)
                            {
                                dirY = (int)Math.Round((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * yAxis));
                                reductionY = this.surfList.SelectRecSurf(surfIndex).pmlReduction;
                                layerY = this.surfList.SelectRecSurf(surfIndex).pmlLayer;
                                taperY = this.surfList.SelectRecSurf(surfIndex).pmlTaper;
                            }
                            if (Math.Abs((double)(Math.Abs((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * zAxis)) - 1.0)) < this.err)
                            {
                                dirZ = (int)Math.Round((double)(this.surfList.SelectRecSurf(surfIndex).norm.UnitPML * zAxis));
                                reductionZ = this.surfList.SelectRecSurf(surfIndex).pmlReduction;
                                layerZ = this.surfList.SelectRecSurf(surfIndex).pmlLayer;
                                taperZ = this.surfList.SelectRecSurf(surfIndex).pmlTaper;
                            }
                            // matIndex becomes the last entry in matConstList whose type equals
                            // the surface's matName, or stays 0 when none matches.
                            int matIndex = 0;
                            for (int k = 0; k < this.matConstList.Count; k++)
                            {
                                if (this.surfList.SelectRecSurf(surfIndex).matName == this.matConstList.SelectMatConst(k).type)
                                {
                                    matIndex = k;
                                }
                            }
                            // The start and end indices pmlflag and pmlflag + 5 cover the six
                            // faces that AddPMLLayer appended.
                            PMLBox box = new PMLBox("PML" + this.pmlBoxList.Count.ToString(), this.surfList.SelectRecSurf(surfIndex).matName, this.surfList.SelectRecSurf(surfIndex).pmlflag, this.surfList.SelectRecSurf(surfIndex).pmlflag + 5, matIndex, dirX, dirY, dirZ, reductionX, reductionY, reductionZ, layerX, layerY, layerZ, taperX, taperY, taperZ);
                            this.pmlBoxList.AddAbsPMLBoxList(box);
                            // This runs after the box is added, so the edge boxes it creates take
                            // numbers after this one. It also runs while tmp1..tmp3 still hold
                            // this surface's spacing.
                            this.commonPMLLayer(this.surfList.SelectRecSurf(surfIndex));
                        }
                    }
                    // The view refresh happens once after all surfaces are done, and the display
                    // is then reopened with a refocus requested.
                    this.selectedGlayed();
                    this.allUpdate();
                    this.statusLabel.Text = "Constructing PML completed";
                    this.progressBar.Value = 0;
                    this.progressPercent.Text = "0 %";
                    this.refocus = true;
                    this.reopenDXFDisp();
                }
            }
            catch (NullReferenceException)
            {
                this.reopenDXFDisp();
                MessageBox.Show("Processing PML failed (#27)", "Prcess PML Error");
            }
            catch (ArgumentOutOfRangeException)
            {
                this.reopenDXFDisp();
                MessageBox.Show("Processing PML failed (#28)", "Process PML Error");
            }
        }

        /// <summary>
        /// Fills the edges and corners where the box just built on rsf meets earlier boxes. Each
        /// face of an earlier box (up to the second level, so deletePML's three levels reach every
        /// box) that lies in rsf's plane, faces the same way, touches rsf and carries no box yet
        /// gets a box of rsf's layers. The new box keeps its parent's directions and adds rsf's.
        /// </summary>
        private void commonPMLLayer(RecSurf rsf)
        {
            Vector3D dir = rsf.norm.UnitPML;
            // Only faces that existed before rsf's box are tested. The boxes added here come after
            // them.
            for (int i = 0; i < rsf.pmlflag; i++)
            {
                RecSurf face = this.surfList.SelectRecSurf(i);
                // Skips faces whose pmlFamily is not 1 or 2 and faces that already carry a box.
                // Also skips faces whose unit normal has a dot product with dir not within err of
                // 1, and faces whose centre lies off rsf's plane, measured as the centre offset
                // projected on dir.
                if ((face.pmlFamily < 1) || (face.pmlFamily > 2) || (face.attBox != 0) || (Math.Abs((face.norm.UnitPML * dir) - 1.0) >= this.err) || (Math.Abs((face.gravPoint - rsf.gravPoint) * dir) >= this.err))
                {
                    continue;
                }
                bool touch = false;
                // A single shared corner is enough, which is the contact an edge or a corner
                // gives.
                foreach (Point3D p in new Point3D[] { face.pt0, face.pt1, face.pt2, face.pt3 })
                {
                    touch |= p.FindSamePoint(rsf.pt0) || p.FindSamePoint(rsf.pt1) || p.FindSamePoint(rsf.pt2) || p.FindSamePoint(rsf.pt3);
                }
                if (!touch)
                {
                    continue;
                }
                PMLBox parent = null;
                // The last box whose FindIndex accepts i becomes the face's parent. A face with no
                // such box is skipped.
                for (int k = 0; k < this.pmlBoxList.Count; k++)
                {
                    if (this.pmlBoxList.SelectPMLBox(k).FindIndex(i))
                    {
                        parent = this.pmlBoxList.SelectPMLBox(k);
                    }
                }
                if (parent == null)
                {
                    continue;
                }
                string name = "PML" + this.pmlBoxList.Count.ToString();
                // tmp1..tmp3 still hold the spacing createPML used for rsf's box.
                face.pmlflag = this.AddPMLLayer(face, rsf.pmlLayer, this.tmp1, this.tmp2, this.tmp3, name, face.pmlFamily + 1);
                face.pmlLayer = rsf.pmlLayer;
                PMLBox box = new PMLBox(name, parent.matName, face.pmlflag, face.pmlflag + 5, parent.matConstIndex, parent.dirX, parent.dirY, parent.dirZ, parent.reductionX, parent.reductionY, parent.reductionZ, parent.layerX, parent.layerY, parent.layerZ, parent.taperX, parent.taperY, parent.taperZ);
                // Components above 0.5 in magnitude pick rsf's axis. That axis's direction and
                // parameters replace the parent's, while the other axes keep the parent's values.
                // Example: a parent with dirX = -1 met by an rsf facing +y gives a box with dirX =
                // -1 and dirY = 1.
                if (Math.Abs(dir.x) > 0.5)
                {
                    box.dirX = (int)Math.Round(dir.x); box.reductionX = rsf.pmlReduction; box.layerX = rsf.pmlLayer; box.taperX = rsf.pmlTaper;
                }
                if (Math.Abs(dir.y) > 0.5)
                {
                    box.dirY = (int)Math.Round(dir.y); box.reductionY = rsf.pmlReduction; box.layerY = rsf.pmlLayer; box.taperY = rsf.pmlTaper;
                }
                if (Math.Abs(dir.z) > 0.5)
                {
                    box.dirZ = (int)Math.Round(dir.z); box.reductionZ = rsf.pmlReduction; box.layerZ = rsf.pmlLayer; box.taperZ = rsf.pmlTaper;
                }
                this.pmlBoxList.AddAbsPMLBoxList(box);
            }
        }

        /// <summary>
        /// Removes the box attached to each selected surface and the boxes built on its faces,
        /// three levels in all. It also resets the surfaces' attBox, pmlflag and pmlLayer, and
        /// always deletes the innermost boxes first.
        /// </summary>
        private void deletePML()
        {
            int attBox;
            foreach (int surfIndex in this.SurfListListBox.SelectedIndices)
            {
                // attBox is the surfList position of the first face of the box built on this
                // surface, or 0 when there is none.
                attBox = this.surfList.SelectRecSurf(surfIndex).attBox;
                this.surfList.SelectRecSurf(surfIndex).attBox = 0;
                this.surfList.SelectRecSurf(surfIndex).pmlflag = 0;
                this.surfList.SelectRecSurf(surfIndex).pmlLayer = 0;
                if (attBox != 0)
                {
                    // Faces are walked from the box's last face down. Each face's attBox is read
                    // just before use, so it already includes any shifts DeletePMLLayer applied.
                    // The local attBox stays valid because boxes built on its faces were appended
                    // after it, at higher positions.
                    for (int i = 5; i >= 0; i--)
                    {
                        int innerBox = this.surfList.SelectRecSurf(attBox + i).attBox;
                        this.surfList.SelectRecSurf(attBox + i).attBox = 0;
                        this.surfList.SelectRecSurf(attBox + i).pmlflag = 0;
                        this.surfList.SelectRecSurf(attBox + i).pmlLayer = 0;
                        if (innerBox != 0)
                        {
                            for (int j = 5; j >= 0; j--)
                            {
                                int nestedBox = this.surfList.SelectRecSurf(innerBox + j).attBox;
                                this.surfList.SelectRecSurf(innerBox + j).attBox = 0;
                                this.surfList.SelectRecSurf(innerBox + j).pmlflag = 0;
                                this.surfList.SelectRecSurf(innerBox + j).pmlLayer = 0;
                                if (nestedBox != 0)
                                {
                                    this.DeletePMLLayer(nestedBox);
                                }
                            }
                            // The middle box is removed after the boxes built on its faces.
                            this.DeletePMLLayer(innerBox);
                        }
                    }
                    // The outer box goes last, once everything built on its faces is gone.
                    this.DeletePMLLayer(attBox);
                }
            }
        }

        /// <summary>
        /// On each axis, drops the first or last grid span when the surface list's min or max on
        /// that axis equals its p-prefixed counterpart and the span's DataOut contains "PML". Each
        /// of the six ends removes at most one span per call, then rebuilds that axis's combo box
        /// and clears its text.
        /// </summary>
        private void DeletePMLGrid()
        {
            if ((this.surfList.minX == this.surfList.pminX) && this.xGridList.SelectGridConf(0).DataOut.Contains("PML"))
            {
                this.xGridComboBox.Items.Clear();
                this.xGridComboBox.Text = "";
                this.xGridList.DeleteGridConfList(0);
                // The list is rebuilt with the same unit-dependent labels that createPML uses.
                for (int i = 0; i < this.xGridList.Count; i++)
                {
                    if (this.unitLength == 0)
                    {
                        this.xGridComboBox.Items.Add(i.ToString() + " : " + this.xGridList.SelectGridConf(i).DataOutmicrom);
                    }
                    else if (this.unitLength == 1)
                    {
                        this.xGridComboBox.Items.Add(i.ToString() + " : " + this.xGridList.SelectGridConf(i).DataOutmm);
                    }
                    else if (this.unitLength == 2)
                    {
                        this.xGridComboBox.Items.Add(i.ToString() + " : " + this.xGridList.SelectGridConf(i).DataOut);
                    }
                }
            }
            // Count - 1 is read after any removal above, so it names the current last span.
            if ((this.surfList.maxX == this.surfList.pmaxX) && this.xGridList.SelectGridConf(this.xGridList.Count - 1).DataOut.Contains("PML"))
            {
                this.xGridComboBox.Items.Clear();
                this.xGridComboBox.Text = "";
                this.xGridList.DeleteGridConfList(this.xGridList.Count - 1);
                for (int j = 0; j < this.xGridList.Count; j++)
                {
                    if (this.unitLength == 0)
                    {
                        this.xGridComboBox.Items.Add(j.ToString() + " : " + this.xGridList.SelectGridConf(j).DataOutmicrom);
                    }
                    else if (this.unitLength == 1)
                    {
                        this.xGridComboBox.Items.Add(j.ToString() + " : " + this.xGridList.SelectGridConf(j).DataOutmm);
                    }
                    else if (this.unitLength == 2)
                    {
                        this.xGridComboBox.Items.Add(j.ToString() + " : " + this.xGridList.SelectGridConf(j).DataOut);
                    }
                }
            }
            // Same two tests on y, using minY/pminY and maxY/pmaxY.
            if ((this.surfList.minY == this.surfList.pminY) && this.yGridList.SelectGridConf(0).DataOut.Contains("PML"))
            {
                this.yGridComboBox.Items.Clear();
                this.yGridComboBox.Text = "";
                this.yGridList.DeleteGridConfList(0);
                for (int k = 0; k < this.yGridList.Count; k++)
                {
                    if (this.unitLength == 0)
                    {
                        this.yGridComboBox.Items.Add(k.ToString() + " : " + this.yGridList.SelectGridConf(k).DataOutmicrom);
                    }
                    else if (this.unitLength == 1)
                    {
                        this.yGridComboBox.Items.Add(k.ToString() + " : " + this.yGridList.SelectGridConf(k).DataOutmm);
                    }
                    else if (this.unitLength == 2)
                    {
                        this.yGridComboBox.Items.Add(k.ToString() + " : " + this.yGridList.SelectGridConf(k).DataOut);
                    }
                }
            }
            if ((this.surfList.maxY == this.surfList.pmaxY) && this.yGridList.SelectGridConf(this.yGridList.Count - 1).DataOut.Contains("PML"))
            {
                this.yGridComboBox.Items.Clear();
                this.yGridComboBox.Text = "";
                this.yGridList.DeleteGridConfList(this.yGridList.Count - 1);
                for (int m = 0; m < this.yGridList.Count; m++)
                {
                    if (this.unitLength == 0)
                    {
                        this.yGridComboBox.Items.Add(m.ToString() + " : " + this.yGridList.SelectGridConf(m).DataOutmicrom);
                    }
                    else if (this.unitLength == 1)
                    {
                        this.yGridComboBox.Items.Add(m.ToString() + " : " + this.yGridList.SelectGridConf(m).DataOutmm);
                    }
                    else if (this.unitLength == 2)
                    {
                        this.yGridComboBox.Items.Add(m.ToString() + " : " + this.yGridList.SelectGridConf(m).DataOut);
                    }
                }
            }
            // Same two tests on z, using minZ/pminZ and maxZ/pmaxZ.
            if ((this.surfList.minZ == this.surfList.pminZ) && this.zGridList.SelectGridConf(0).DataOut.Contains("PML"))
            {
                this.zGridComboBox.Items.Clear();
                this.zGridComboBox.Text = "";
                this.zGridList.DeleteGridConfList(0);
                for (int n = 0; n < this.zGridList.Count; n++)
                {
                    if (this.unitLength == 0)
                    {
                        this.zGridComboBox.Items.Add(n.ToString() + " : " + this.zGridList.SelectGridConf(n).DataOutmicrom);
                    }
                    else if (this.unitLength == 1)
                    {
                        this.zGridComboBox.Items.Add(n.ToString() + " : " + this.zGridList.SelectGridConf(n).DataOutmm);
                    }
                    else if (this.unitLength == 2)
                    {
                        this.zGridComboBox.Items.Add(n.ToString() + " : " + this.zGridList.SelectGridConf(n).DataOut);
                    }
                }
            }
            if ((this.surfList.maxZ == this.surfList.pmaxZ) && this.zGridList.SelectGridConf(this.zGridList.Count - 1).DataOut.Contains("PML"))
            {
                this.zGridComboBox.Items.Clear();
                this.zGridComboBox.Text = "";
                this.zGridList.DeleteGridConfList(this.zGridList.Count - 1);
                for (int index = 0; index < this.zGridList.Count; index++)
                {
                    if (this.unitLength == 0)
                    {
                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOutmicrom);
                    }
                    else if (this.unitLength == 1)
                    {
                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOutmm);
                    }
                    else if (this.unitLength == 2)
                    {
                        this.zGridComboBox.Items.Add(index.ToString() + " : " + this.zGridList.SelectGridConf(index).DataOut);
                    }
                }
            }
        }

        /// <summary>
        /// Extrudes rsf outward along its unit normal by the spacing times pmlLayer and appends the
        /// six faces of the resulting box to surfList, all with the given name and family. It then
        /// copies boundary settings onto those faces from the surfaces they meet. Returns -1 and
        /// adds nothing when pmlLayer is not positive or the normal has zero length.
        /// </summary>
        private int AddPMLLayer(RecSurf rsf, int pmlLayer, double dx, double dy, double dz, string name, int pmlFamily)
        {
            Point3D pd = new Point3D();
            Point3D pd2 = new Point3D();
            Point3D pd3 = new Point3D();
            Point3D pd4 = new Point3D();
            // boxSurfList is a shared field and holds only the six faces from this call.
            this.boxSurfList.Clear();
            if ((pmlLayer > 0) && (rsf.norm.Length > 0.0))
            {
                // Each corner moves on every axis by normal component × spacing × layers. Example:
                // normal (-1, 0, 0), dx 0.5 and 10 layers move x by -5. Callers pass zero spacing
                // on the other axes, so y and z stay unchanged.
                pd.x = rsf.pt0.x + (((rsf.norm.UnitPML.x * dx) * pmlLayer) * 1.0);
                pd.y = rsf.pt0.y + (((rsf.norm.UnitPML.y * dy) * pmlLayer) * 1.0);
                pd.z = rsf.pt0.z + (((rsf.norm.UnitPML.z * dz) * pmlLayer) * 1.0);
                pd2.x = rsf.pt1.x + (((rsf.norm.UnitPML.x * dx) * pmlLayer) * 1.0);
                pd2.y = rsf.pt1.y + (((rsf.norm.UnitPML.y * dy) * pmlLayer) * 1.0);
                pd2.z = rsf.pt1.z + (((rsf.norm.UnitPML.z * dz) * pmlLayer) * 1.0);
                pd3.x = rsf.pt2.x + (((rsf.norm.UnitPML.x * dx) * pmlLayer) * 1.0);
                pd3.y = rsf.pt2.y + (((rsf.norm.UnitPML.y * dy) * pmlLayer) * 1.0);
                pd3.z = rsf.pt2.z + (((rsf.norm.UnitPML.z * dz) * pmlLayer) * 1.0);
                pd4.x = rsf.pt3.x + (((rsf.norm.UnitPML.x * dx) * pmlLayer) * 1.0);
                pd4.y = rsf.pt3.y + (((rsf.norm.UnitPML.y * dy) * pmlLayer) * 1.0);
                pd4.z = rsf.pt3.z + (((rsf.norm.UnitPML.z * dz) * pmlLayer) * 1.0);
                // item takes rsf's corners in reversed winding order, surf2 is the far face, and
                // surf3 to surf6 join each of rsf's edges to the matching far edge.
                RecSurf item = new RecSurf(rsf.pt1, rsf.pt0, rsf.pt3, rsf.pt2, 0, rsf.matColorIndex, name, pmlFamily);
                RecSurf surf2 = new RecSurf(pd, pd2, pd3, pd4, 0, rsf.matColorIndex, name, pmlFamily);
                RecSurf surf3 = new RecSurf(rsf.pt0, rsf.pt1, pd2, pd, 0, rsf.matColorIndex, name, pmlFamily);
                RecSurf surf4 = new RecSurf(rsf.pt2, rsf.pt3, pd4, pd3, 0, rsf.matColorIndex, name, pmlFamily);
                RecSurf surf5 = new RecSurf(rsf.pt3, rsf.pt0, pd, pd4, 0, rsf.matColorIndex, name, pmlFamily);
                RecSurf surf6 = new RecSurf(rsf.pt1, rsf.pt2, pd3, pd2, 0, rsf.matColorIndex, name, pmlFamily);
                // The inner face starts with boundCon 0 and the far face with 2. The matching
                // below may overwrite either.
                item.boundCon = 0;
                surf2.boundCon = 2;
                this.boxSurfList.Add(item);
                this.boxSurfList.Add(surf2);
                this.boxSurfList.Add(surf3);
                this.boxSurfList.Add(surf4);
                this.boxSurfList.Add(surf5);
                this.boxSurfList.Add(surf6);
                // The new faces join surfList before matching, so each is compared with the other
                // new faces and with itself as well as with every earlier surface.
                this.surfList.AddAbsRecSurfList(item);
                this.surfList.AddAbsRecSurfList(surf2);
                this.surfList.AddAbsRecSurfList(surf3);
                this.surfList.AddAbsRecSurfList(surf4);
                this.surfList.AddAbsRecSurfList(surf5);
                this.surfList.AddAbsRecSurfList(surf6);
                foreach (RecSurf boxSurf in this.boxSurfList)
                {
                    bool flag = false;
                    int count0;
                    int count1;
                    int count2;
                    int count3;
                    // count0..count3 count how many of other's corners coincide with each corner
                    // of boxSurf, as judged by FindSamePoint.
                    foreach (RecSurf other in this.surfList.recSurfList)
                    {
                        count0 = 0;
                        count1 = 0;
                        count2 = 0;
                        count3 = 0;
                        if (boxSurf.pt0.FindSamePoint(other.pt0))
                        {
                            count0++;
                        }
                        if (boxSurf.pt0.FindSamePoint(other.pt1))
                        {
                            count0++;
                        }
                        if (boxSurf.pt0.FindSamePoint(other.pt2))
                        {
                            count0++;
                        }
                        if (boxSurf.pt0.FindSamePoint(other.pt3))
                        {
                            count0++;
                        }
                        if (boxSurf.pt1.FindSamePoint(other.pt0))
                        {
                            count1++;
                        }
                        if (boxSurf.pt1.FindSamePoint(other.pt1))
                        {
                            count1++;
                        }
                        if (boxSurf.pt1.FindSamePoint(other.pt2))
                        {
                            count1++;
                        }
                        if (boxSurf.pt1.FindSamePoint(other.pt3))
                        {
                            count1++;
                        }
                        if (boxSurf.pt2.FindSamePoint(other.pt0))
                        {
                            count2++;
                        }
                        if (boxSurf.pt2.FindSamePoint(other.pt1))
                        {
                            count2++;
                        }
                        if (boxSurf.pt2.FindSamePoint(other.pt2))
                        {
                            count2++;
                        }
                        if (boxSurf.pt2.FindSamePoint(other.pt3))
                        {
                            count2++;
                        }
                        if (boxSurf.pt3.FindSamePoint(other.pt0))
                        {
                            count3++;
                        }
                        if (boxSurf.pt3.FindSamePoint(other.pt1))
                        {
                            count3++;
                        }
                        if (boxSurf.pt3.FindSamePoint(other.pt2))
                        {
                            count3++;
                        }
                        if (boxSurf.pt3.FindSamePoint(other.pt3))
                        {
                            count3++;
                        }
                        // A sum of 4 with product 1 means each corner matches exactly one of
                        // other's corners, so the two are the same quadrilateral. In the branch
                        // below, a sum of 6 with product 4 means every corner matches, two of them
                        // twice.
                        if (((((count0 + count1) + count2) + count3) == 4) && (((count0 * count1) * count2) * count3) == 1)
                        {
                            // A coinciding surface counts only when the normals' dot product is
                            // negative, which also rules out the face itself. The other surface's
                            // attBox is set to this box when families differ and to 0 when they
                            // are equal. The box face takes its boundCon and mck1..mck7, and
                            // because the loop never stops early the last match wins.
                            if ((boxSurf.norm * other.norm) < 0.0)
                            {
                                if (boxSurf.pmlFamily == other.pmlFamily)
                                {
                                    other.attBox = 0;
                                }
                                else
                                {
                                    // surfList.Count - 6 is this box's first face, the same value
                                    // this method returns.
                                    other.attBox = this.surfList.Count - 6;
                                }
                                boxSurf.boundCon = other.boundCon;
                                boxSurf.mck1 = other.mck1;
                                boxSurf.mck2 = other.mck2;
                                boxSurf.mck3 = other.mck3;
                                boxSurf.mck4 = other.mck4;
                                boxSurf.mck5 = other.mck5;
                                boxSurf.mck6 = other.mck6;
                                boxSurf.mck7 = other.mck7;
                                flag = true;
                            }
                        }
                        else if (((((count0 + count1) + count2) + count3) == 6) && (((count0 * count1) * count2) * count3) == 4)
                        {
                            if ((boxSurf.norm * other.norm) < 0.0)
                            {
                                if (boxSurf.pmlFamily == other.pmlFamily)
                                {
                                    other.attBox = 0;
                                }
                                else
                                {
                                    other.attBox = this.surfList.Count - 6;
                                }
                                boxSurf.boundCon = other.boundCon;
                                boxSurf.mck1 = other.mck1;
                                boxSurf.mck2 = other.mck2;
                                boxSurf.mck3 = other.mck3;
                                boxSurf.mck4 = other.mck4;
                                boxSurf.mck5 = other.mck5;
                                boxSurf.mck6 = other.mck6;
                                boxSurf.mck7 = other.mck7;
                                flag = true;
                            }
                        }
                    }
                    // With no coinciding surface, the face takes its settings from the first
                    // surface that meets it at shared corners. That surface's normal must be
                    // parallel or opposite, and surfaces with boundCon 0 are passed over.
                    if (!flag)
                    {
                        foreach (RecSurf neighbour in this.surfList.recSurfList)
                        {
                            count0 = 0;
                            count1 = 0;
                            count2 = 0;
                            count3 = 0;
                            if (boxSurf.pt0.FindSamePoint(neighbour.pt0))
                            {
                                count0++;
                            }
                            if (boxSurf.pt0.FindSamePoint(neighbour.pt1))
                            {
                                count0++;
                            }
                            if (boxSurf.pt0.FindSamePoint(neighbour.pt2))
                            {
                                count0++;
                            }
                            if (boxSurf.pt0.FindSamePoint(neighbour.pt3))
                            {
                                count0++;
                            }
                            if (boxSurf.pt1.FindSamePoint(neighbour.pt0))
                            {
                                count1++;
                            }
                            if (boxSurf.pt1.FindSamePoint(neighbour.pt1))
                            {
                                count1++;
                            }
                            if (boxSurf.pt1.FindSamePoint(neighbour.pt2))
                            {
                                count1++;
                            }
                            if (boxSurf.pt1.FindSamePoint(neighbour.pt3))
                            {
                                count1++;
                            }
                            if (boxSurf.pt2.FindSamePoint(neighbour.pt0))
                            {
                                count2++;
                            }
                            if (boxSurf.pt2.FindSamePoint(neighbour.pt1))
                            {
                                count2++;
                            }
                            if (boxSurf.pt2.FindSamePoint(neighbour.pt2))
                            {
                                count2++;
                            }
                            if (boxSurf.pt2.FindSamePoint(neighbour.pt3))
                            {
                                count2++;
                            }
                            if (boxSurf.pt3.FindSamePoint(neighbour.pt0))
                            {
                                count3++;
                            }
                            if (boxSurf.pt3.FindSamePoint(neighbour.pt1))
                            {
                                count3++;
                            }
                            if (boxSurf.pt3.FindSamePoint(neighbour.pt2))
                            {
                                count3++;
                            }
                            if (boxSurf.pt3.FindSamePoint(neighbour.pt3))
                            {
                                count3++;
                            }
                            // Accepted corner counts are two shared corners on different corners
                            // of boxSurf, or a total of 3 or 5. The face itself totals 4 and never
                            // qualifies.
                            if (((((((count0 + count1) + count2) + count3) == 2) && ((((count0 != 2) && (count1 != 2)) && (count2 != 2)) && (count3 != 2))) || (((((count0 + count1) + count2) + count3) == 3) || (((count0 + count1) + count2) + count3) == 5)))
                            {
                                // The three terms are the components of the cross product of the
                                // two unit normals. All three within err means the normals are
                                // parallel or opposite.
                                if ((((Math.Abs((double)((boxSurf.norm.UnitPML.y * neighbour.norm.UnitPML.z) - (boxSurf.norm.UnitPML.z * neighbour.norm.UnitPML.y))) < this.err) && (Math.Abs((double)((boxSurf.norm.UnitPML.z * neighbour.norm.UnitPML.x) - (boxSurf.norm.UnitPML.x * neighbour.norm.UnitPML.z))) < this.err)) && (Math.Abs((double)((boxSurf.norm.UnitPML.x * neighbour.norm.UnitPML.y) - (boxSurf.norm.UnitPML.y * neighbour.norm.UnitPML.x))) < this.err)) && (neighbour.boundCon != 0))
                                {
                                    boxSurf.boundCon = neighbour.boundCon;
                                    boxSurf.mck1 = neighbour.mck1;
                                    boxSurf.mck2 = neighbour.mck2;
                                    boxSurf.mck3 = neighbour.mck3;
                                    boxSurf.mck4 = neighbour.mck4;
                                    boxSurf.mck5 = neighbour.mck5;
                                    boxSurf.mck6 = neighbour.mck6;
                                    boxSurf.mck7 = neighbour.mck7;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Callers store this as pmlflag and as the PMLBox start. The box's faces run from
                // this position to this position + 5.
                return (this.surfList.Count - 6);
            }
            return -1;
        }

        /// <summary>
        /// Removes the box whose first face sits at surfList position Flag, together with its six
        /// faces and its PMLBox. It then closes the gap of six in every stored position and box
        /// number above it, and finally trims grid spans.
        /// </summary>
        private void DeletePMLLayer(int Flag)
        {
            // Faces are removed from the highest position down, so each removal leaves this box's
            // lower faces where they are.
            for (int i = 5; i >= 0; i--)
            {
                this.surfList.DeleteRecSurfList(Flag + i);
            }
            // pmlflag and attBox values above Flag drop by six to follow the faces' new positions.
            // A value equal to Flag pointed at the removed box and becomes 0. Example: with Flag
            // 12, a pmlflag of 18 becomes 12.
            for (int j = 0; j < this.surfList.Count; j++)
            {
                if (this.surfList.SelectRecSurf(j).pmlflag > Flag)
                {
                    this.surfList.SelectRecSurf(j).pmlflag -= 6;
                }
                else if (this.surfList.SelectRecSurf(j).pmlflag == Flag)
                {
                    this.surfList.SelectRecSurf(j).pmlflag = 0;
                }
                if (this.surfList.SelectRecSurf(j).attBox > Flag)
                {
                    this.surfList.SelectRecSurf(j).attBox -= 6;
                }
                else if (this.surfList.SelectRecSurf(j).attBox == Flag)
                {
                    this.surfList.SelectRecSurf(j).attBox = 0;
                }
            }
            // index starts at 0 and is replaced by the first box for which FindIndex(Flag) holds.
            int index = 0;
            for (int k = 0; k < this.pmlBoxList.Count; k++)
            {
                if (this.pmlBoxList.SelectPMLBox(k).FindIndex(Flag))
                {
                    index = k;
                    break;
                }
            }
            this.pmlBoxList.DeletePMLBoxList(index);
            // Boxes starting after Flag are renamed one number down and shifted six positions
            // down. Example: PML4 starting at 30, with Flag 12, becomes PML3 starting at 24. The
            // number is parsed from the name after its three-letter prefix, and surfaces whose
            // matName equals the old name take the new one.
            for (int m = 0; m < this.pmlBoxList.Count; m++)
            {
                if (this.pmlBoxList.SelectPMLBox(m).startSurfIndex > Flag)
                {
                    for (int n = 0; n < this.surfList.Count; n++)
                    {
                        if (this.surfList.SelectRecSurf(n).matName == this.pmlBoxList.SelectPMLBox(m).PMLBoxName)
                        {
                            this.surfList.SelectRecSurf(n).matName = "PML" + string.Format("{0:0}", (int.Parse(this.pmlBoxList.SelectPMLBox(m).PMLBoxName.Substring(3)) - 1));
                        }
                    }
                    this.pmlBoxList.SelectPMLBox(m).PMLBoxName = "PML" + string.Format("{0:0}", (int.Parse(this.pmlBoxList.SelectPMLBox(m).PMLBoxName.Substring(3)) - 1));
                    this.pmlBoxList.SelectPMLBox(m).startSurfIndex -= 6;
                    this.pmlBoxList.SelectPMLBox(m).endSurfIndex -= 6;
                }
            }
            // Every removed box gives DeletePMLGrid a chance to drop an outer PML grid span.
            this.DeletePMLGrid();
        }
    }
}
