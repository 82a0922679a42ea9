/*
 * Runs two edits on the main form's surface list and greys the property fields whose values differ
 * across a multi-selection. The first edit puts the selected surfaces under a new material name,
 * either as copies or in place. The second deletes the selected surfaces. Neither edit runs while
 * any surface has boundCon 1, and both wrap their changes in closeDXFDisp and reopenDXFDisp. After
 * each edit, materials that no surface names are purged and every surface is recoloured from its
 * material's position. surfList, matList, matConstList and the two list boxes are kept parallel by
 * index, with rows written as "index : name ..." and renumbered after removals.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows read "index : name" and stay in step with matList and matConstList by position. The
		/// purge loops remove the same index from all three.
		/// </summary>
		private System.Windows.Forms.ListBox MatListListBox;
		private System.Windows.Forms.TextBox c44TextBox;
		private System.Windows.Forms.TextBox c11TextBox;
		private System.Windows.Forms.TextBox rowTextBox;
		private System.Windows.Forms.ComboBox matComboBox;
		private System.Windows.Forms.TextBox pmlLTextBox;
		private System.Windows.Forms.RadioButton b1RadioButton;
		private System.Windows.Forms.RadioButton b4RadioButton;
		private System.Windows.Forms.RadioButton b2RadioButton;
		private System.Windows.Forms.RadioButton b0RadioButton;
		private System.Windows.Forms.RadioButton b7RadioButton;
		private System.Windows.Forms.RadioButton b3RadioButton;
		private System.Windows.Forms.TextBox c66TextBox;
		private System.Windows.Forms.TextBox c55TextBox;
		private System.Windows.Forms.TextBox c23TextBox;
		private System.Windows.Forms.TextBox c13TextBox;
		private System.Windows.Forms.TextBox c12TextBox;
		private System.Windows.Forms.TextBox c33TextBox;
		private System.Windows.Forms.TextBox c22TextBox;
		private System.Windows.Forms.TextBox exTextBox;
		private System.Windows.Forms.TextBox pyzTextBox;
		private System.Windows.Forms.TextBox pxyTextBox;
		private System.Windows.Forms.TextBox pzxTextBox;
		private System.Windows.Forms.TextBox gxyTextBox;
		private System.Windows.Forms.TextBox gzxTextBox;
		private System.Windows.Forms.TextBox gyzTextBox;
		private System.Windows.Forms.TextBox eyTextBox;
		private System.Windows.Forms.TextBox ezTextBox;
		private System.Windows.Forms.TextBox x66TextBox;
		private System.Windows.Forms.TextBox etaxTextBox;
		private System.Windows.Forms.TextBox x55TextBox;
		private System.Windows.Forms.TextBox x23TextBox;
		private System.Windows.Forms.TextBox x11TextBox;
		private System.Windows.Forms.TextBox etayTextBox;
		private System.Windows.Forms.TextBox x13TextBox;
		private System.Windows.Forms.TextBox x44TextBox;
		private System.Windows.Forms.TextBox etazTextBox;
		private System.Windows.Forms.TextBox x12TextBox;
		private System.Windows.Forms.TextBox x33TextBox;
		private System.Windows.Forms.TextBox x22TextBox;
		private System.Windows.Forms.TextBox lossfactorTextBox;
		private System.Windows.Forms.TextBox dbmTextBox;
		private System.Windows.Forms.TextBox lossfactorFreqTextBox;
		private System.Windows.Forms.TextBox dbmFreqTextBox;
		private System.Windows.Forms.TextBox sdTextBox;
		private System.Windows.Forms.TextBox frTextBox;
		private System.Windows.Forms.RadioButton b6RadioButton;
		private System.Windows.Forms.RadioButton b5RadioButton;
		private System.Windows.Forms.RadioButton b8RadioButton;
		private System.Windows.Forms.RadioButton b9RadioButton;
		private System.Windows.Forms.TextBox m3TextBox;
		private System.Windows.Forms.TextBox m2TextBox;
		private System.Windows.Forms.TextBox m1TextBox;
		private System.Windows.Forms.TextBox ziTextBox;
		private System.Windows.Forms.TextBox k2TextBox;
		private System.Windows.Forms.TextBox k1TextBox;
		private System.Windows.Forms.TextBox c2TextBox;
		private System.Windows.Forms.TextBox c1TextBox;
		private System.Windows.Forms.TextBox mppTTextBox;
		private System.Windows.Forms.TextBox mppPTextBox;
		private System.Windows.Forms.TextBox mppDTextBox;
		private System.Windows.Forms.RadioButton b10RadioButton;
		private System.Windows.Forms.TextBox mppSDTextBox;

		/// <summary>
		/// Set to null after surfaces are deleted, because any indices it held would then point at
		/// rows that have moved.
		/// </summary>
		int[] pastSelectedIndices;
		


		/// <summary>
		/// Checks that no surface has boundCon 1, then asks for a name through MakeGroupDialog. It
		/// either appends renamed copies of the selected surfaces (copy) or renames them in place
		/// (move). Afterwards it purges unused materials (move only) and recolours all surfaces
		/// from material positions.
		/// </summary>
		private void makeGroupToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Becomes true if any surface has boundCon 1. In that case the whole edit is refused
			// and the user is told to delete the PMLs first.
			bool pmlCheck = false;
			for(int i=0;i<surfList.Count;i++)
			{
				if(surfList.recSurfList[i].boundCon == 1)
				{
					pmlCheck = true;
				}
			}
			
			if(pmlCheck==false)
			{
				MakeGroupDialog frm = new MakeGroupDialog();

				// With no selection the dialog starts with an empty name. Otherwise it is
				// prefilled with the material name of the last entry in SelectedIndices.
				if(SurfListListBox.SelectedIndex == -1)
				{
					frm.selectedFlag = false;
					frm.newNameText = "";
				}
				else
				{
					frm.selectedFlag = true;
					frm.newNameText = surfList.SelectRecSurf(SurfListListBox.SelectedIndices[SurfListListBox.SelectedIndices.Count-1]).matName;
				}

				frm.ShowDialog(this);

				if(frm.DialogResult==DialogResult.OK)
				{
					// An empty name ends the edit with a message and nothing changes. The display
					// is closed only after this check passes.
					if(frm.newName.Length != 0)
					{
						RecSurf newRecSurf;
						Point3D pt0;
						Point3D pt1;
						Point3D pt2;
						Point3D pt3;
						string tmpname;
						int countnum = 0;
						int tmpcolor = 0;
						int tmpcolorindex = 255;
						System.Collections.Generic.List<int> tmpSelectedIndices;
						MatConst newMatConst;

						// The drawing is closed before any list changes, and both branches fall
						// through to reopenDXFDisp at the end.
						closeDXFDisp();

						// Copy mode keeps every selected surface and appends a new surface per
						// selection. So three selected rows produce three new rows at the end of
						// the list.
						if(frm.checkedCopyRadioButton)
						{
							// tmpcolorindex starts at 255, so the else branch runs: 255 mod 7 is
							// 3, giving colorTrans[3] and index 3. These values are provisional,
							// since the recolouring loop at the end reassigns colours by material
							// position.
							if(tmpcolorindex==-1)
							{
								System.Math.DivRem (matList.Count, 7, out countnum);
								tmpcolor = colorTrans[countnum];
								tmpcolorindex = countnum;
							}
							else
							{
								System.Math.DivRem (tmpcolorindex, 7, out countnum);
								tmpcolor = colorTrans[countnum];
								tmpcolorindex = countnum;
							}

							// The selection is copied first because the loop adds list box items.
							// The snapshot fixes the set of source rows while the list grows.
							tmpSelectedIndices = new System.Collections.Generic.List<int>(); 
							foreach(int i in SurfListListBox.SelectedIndices)
							{	
								tmpSelectedIndices.Add(i);
							}
							
							// The flag stays true across all list box updates in this loop and is
							// cleared as soon as the loop ends.
							changingSelectedItems = true;
							foreach(int j in tmpSelectedIndices)
							{
								pt0 = surfList.SelectRecSurf(j).pt0;
								pt1 = surfList.SelectRecSurf(j).pt1;
								pt2 = surfList.SelectRecSurf(j).pt2;
								pt3 = surfList.SelectRecSurf(j).pt3;

								// Each copy reuses the four corner points of its source and
								// carries the new name. The source surface itself is not modified.
								newRecSurf = new RecSurf(pt0,pt1,pt2,pt3,tmpcolor,tmpcolorindex,frm.newName);
								surfList.AddAbsRecSurfList(newRecSurf);
								tmpname = frm.newName;
						
								// The row number is the item count before the add, which equals
								// the new surface's index while the list box and surfList have
								// equal lengths. unitLength picks the coordinate text: 0 uses
								// DataOutmicrom, 1 DataOutmm and 2 DataOut.
								if(unitLength==0)
									SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString()+" : "+tmpname+' '+newRecSurf.DataOutmicrom);
								else if(unitLength==1)
									SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString()+" : "+tmpname+' '+newRecSurf.DataOutmm);
								else if(unitLength==2)
									SurfListListBox.Items.Add(SurfListListBox.Items.Count.ToString()+" : "+tmpname+' '+newRecSurf.DataOut);
								

								// A material row and a MatConst are added only when AddStringList
								// returns true, so matList, the material list box and matConstList
								// grow together.
								if(matList.AddStringList(tmpname))
								{
									MatListListBox.Items.Add(MatListListBox.Items.Count.ToString()+" : "+tmpname);
									newMatConst = new MatConst(tmpname);
									matConstList.AddAbsMatConstList(newMatConst);
								}
							}
							changingSelectedItems = false;
						}//if(checkedCopy
						else if(frm.checkedMoveRadioButton)
						{
							if(tmpcolorindex==-1)
							{
								System.Math.DivRem (matList.Count, 7, out countnum);
								tmpcolor = colorTrans[countnum];
								tmpcolorindex = countnum;
							}
							else
							{
								System.Math.DivRem (tmpcolorindex, 7, out countnum);
								tmpcolor = colorTrans[countnum];
								tmpcolorindex = countnum;
							}

							// Snapshot of the selection, taken before rows are rewritten and
							// reselected below.
							tmpSelectedIndices = new System.Collections.Generic.List<int>(); 
							foreach(int i in SurfListListBox.SelectedIndices)
							{	
								tmpSelectedIndices.Add(i);
							}
							
							changingSelectedItems = true;
							foreach(int j in tmpSelectedIndices)
							{
								// All three material fields of the surface are overwritten, so its
								// old material may become unused and be purged below.
								surfList.SelectRecSurf(j).matName = frm.newName;
								surfList.SelectRecSurf(j).matColor = tmpcolor;
								surfList.SelectRecSurf(j).matColorIndex = tmpcolorindex;
						
								// The row keeps its index j; only the name and coordinate text are
								// rebuilt.
								if(unitLength==0)
									SurfListListBox.Items[j] = j.ToString()+" : "+frm.newName+' '+surfList.SelectRecSurf(j).DataOutmicrom;
								else if(unitLength==1)
									SurfListListBox.Items[j] = j.ToString()+" : "+frm.newName+' '+surfList.SelectRecSurf(j).DataOutmm;
								else if(unitLength==2)
									SurfListListBox.Items[j] = j.ToString()+" : "+frm.newName+' '+surfList.SelectRecSurf(j).DataOut;

								// Each rewritten row is selected again, so the moved group remains
								// selected after its text is replaced.
								SurfListListBox.SetSelected(j,true);
							}
							changingSelectedItems = false;
							// The new material is added once, after the loop. Its row is selected
							// at matConstList.Count-1, which relies on matConstList and the
							// material list box having the same length.
							if(matList.AddStringList(frm.newName))
							{
								MatListListBox.Items.Add(MatListListBox.Items.Count.ToString()+" : "+frm.newName);
								newMatConst = new MatConst(frm.newName);
								matConstList.AddAbsMatConstList(newMatConst);
								MatListListBox.SetSelected(matConstList.Count-1,true);
							}

							//delete not-used materials
							for(int i=matList.Count-1;i>=0;i--)
							{
								// Materials are scanned from last to first, so removing index i
								// shifts only rows already visited. A material is unused when no
								// surface's matName equals it. An example is the name the moved
								// surfaces had before, if no other surface still uses it.
								bool matUsedFlag = false;
						
								for(int j=0;j<surfList.Count;j++)
								{
									if(matList.SelectString(i) == surfList.SelectRecSurf(j).matName)
									{
										matUsedFlag = true;
									}
								}
						
								if(matUsedFlag==false)
								{	
									// The three parallel lists lose the same index, keeping their
									// positions aligned.
									matList.DeleteStringList(i);
									matConstList.DeleteMatConstList(i);
									MatListListBox.Items.RemoveAt(i);
							
									// Each material row is renumbered by keeping the text after
									// the first colon and the following space. For example, "3 :
									// Steel" has its colon at 2, Substring(4) yields "Steel", and
									// the row becomes "2 : Steel" once an earlier row is gone.
									for(int j=0;j<MatListListBox.Items.Count;j++)
									{
										int index = MatListListBox.Items[j].ToString().IndexOf(':');
										string tmpstr = MatListListBox.Items[j].ToString().Substring(index+2);
										MatListListBox.Items[j] = j.ToString()+" : "+tmpstr;
									}
								}
							}
						}//if(checkedMove

						//reset colors
						for(int i=0;i<matList.Count;i++)
						{
							// Each surface gets the colour of its material's position modulo 7.
							// Material 9, for example, gives 9 mod 7 = 2, so colorTrans[2] and
							// index 2, and colours repeat every seven materials. Surfaces whose
							// name matches no material keep their current colour.
							for(int j=0;j<surfList.Count;j++)
							{
								System.Math.DivRem (i, 7, out countnum);
								tmpcolor = colorTrans[countnum];
								tmpcolorindex = countnum;
								if(surfList.SelectRecSurf(j).matName == matList.SelectString(i))
								{
									surfList.SelectRecSurf(j).matColor = tmpcolor;
									surfList.SelectRecSurf(j).matColorIndex = tmpcolorindex;
								}
							}
						}

						// The drawing is reopened only after surfaces, materials and colours are
						// all updated.
						reopenDXFDisp();
					}
					else
						MessageBox.Show("Input new name","List can not be updated");
				}//if DialogResult is OK
			}
			else
			{
				// Reached when any surface has boundCon 1; nothing is changed.
				MessageBox.Show("Delete all PMLs","List can not be updated");
			}
		}

		/// <summary>
		/// Removes the selected surfaces under the same boundCon 1 guard as grouping. It then
		/// renumbers the rows, purges unused materials, recolours by material position and clears
		/// pastSelectedIndices.
		/// </summary>
		private void deleteSurfaceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			bool pmlCheck = false;
			for(int i=0;i<surfList.Count;i++)
			{
				if(surfList.recSurfList[i].boundCon == 1)
				{
					pmlCheck = true;
				}
			}
			
			if(pmlCheck==false)
			{
				int tmpcolor = 0;
				int tmpcolorindex = 255;
				int resultnum = 0;

				// Selected rows are collected and reversed so deletion runs from the highest index
				// down. With rows 1 and 3 selected, 3 goes first and row 1 still names the right
				// surface. Deleting 1 first would shift the old row 3 to 2.
				System.Collections.Generic.List<int> deleteIndexList = new System.Collections.Generic.List<int>(); 

				foreach(int i in SurfListListBox.SelectedIndices)
				{	
					deleteIndexList.Add(i);
				}
				deleteIndexList.Reverse();
				
				closeDXFDisp();

				// With nothing selected this loop removes nothing, but the steps below still
				// renumber, purge and recolour.
				foreach(int i in deleteIndexList)
				{
					// surfList and the list box lose the same index, keeping them parallel.
					surfList.DeleteRecSurfList(i);
					SurfListListBox.Items.RemoveAt(i);
				}

				// Every remaining row is rewritten so its numbers run from 0 to Count-1 again.
				// unitLength chooses the coordinate text as in the grouping handler.
				for(int i=0;i<surfList.Count;i++)
				{
					if(unitLength==0)
						SurfListListBox.Items[i] = i.ToString()+" : "+surfList.SelectRecSurf(i).matName+' '+surfList.SelectRecSurf(i).DataOutmicrom;
					else if(unitLength==1)
						SurfListListBox.Items[i] = i.ToString()+" : "+surfList.SelectRecSurf(i).matName+' '+surfList.SelectRecSurf(i).DataOutmm;
					else if(unitLength==2)
						SurfListListBox.Items[i] = i.ToString()+" : "+surfList.SelectRecSurf(i).matName+' '+surfList.SelectRecSurf(i).DataOut;
				}

				//delete not-used materials
				for(int i=matList.Count-1;i>=0;i--)
				{
					// This is the same purge as in move mode. A material that no remaining surface
					// names is removed from matList, matConstList and the list box, and the
					// material rows are renumbered.
					bool matUsedFlag = false;
						
					for(int j=0;j<surfList.Count;j++)
					{
						if(matList.SelectString(i) == surfList.SelectRecSurf(j).matName)
						{
							matUsedFlag = true;
						}
					}
						
					if(matUsedFlag==false)
					{	
						matList.DeleteStringList(i);
						matConstList.DeleteMatConstList(i);
						MatListListBox.Items.RemoveAt(i);
							
						for(int j=0;j<MatListListBox.Items.Count;j++)
						{
							int index = MatListListBox.Items[j].ToString().IndexOf(':');
							string tmpstr = MatListListBox.Items[j].ToString().Substring(index+2);
							MatListListBox.Items[j] = j.ToString()+" : "+tmpstr;
						}
					}
				}

				//reset colors
				for(int i=0;i<matList.Count;i++)
				{
					// Colours are reassigned from material position modulo 7, because the purge
					// may have moved materials to new positions.
					for(int j=0;j<surfList.Count;j++)
					{
						System.Math.DivRem (i, 7, out resultnum);
						tmpcolor = colorTrans[resultnum];
						tmpcolorindex = resultnum;
						if(surfList.SelectRecSurf(j).matName == matList.SelectString(i))
						{
							surfList.SelectRecSurf(j).matColor = tmpcolor;
							surfList.SelectRecSurf(j).matColorIndex = tmpcolorindex;
						}
					}
				}

				// Stored selection indices are dropped because the deletions have shifted row
				// positions.
				pastSelectedIndices = null;
				reopenDXFDisp();
			}
			else
			{
				// Same refusal as in grouping when a surface has boundCon 1.
				MessageBox.Show("Delete all PMLs","List can not be updated");
			}
		}

		/// <summary>
		/// Greys a group of controls with InactiveCaption when the selected surfaces do not all
		/// share the first selected surface's value, and uses WindowText otherwise. Each loop sets
		/// WindowText on matches and switches to grey and breaks at the first mismatch, so any
		/// single mismatch greys the group. With an empty selection no loop runs and colours stay
		/// as they were.
		/// </summary>
		void selectedGlayed()
		{
			// Material fields are compared by matColor, not matName. Because colours come from
			// material position modulo 7, two materials whose positions differ by 7 count as equal
			// here.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).matColor != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).matColor)
				{
					rowTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					exTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					eyTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					ezTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					gyzTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					gzxTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					gxyTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					pyzTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					pzxTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					pxyTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c11TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c22TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c33TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c12TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c13TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c23TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c44TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c55TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					c66TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x11TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x22TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x33TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x12TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x13TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x23TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x44TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x55TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					x66TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					matComboBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					etaxTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					etayTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					etazTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					dbmTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					dbmFreqTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					lossfactorTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					lossfactorFreqTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					break;
				}
				else
				{
					rowTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					exTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					eyTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					ezTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					gyzTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					gzxTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					gxyTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					pyzTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					pzxTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					pxyTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c11TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c22TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c33TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c12TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c13TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c23TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c44TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c55TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					c66TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x11TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x22TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x33TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x12TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x13TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x23TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x44TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x55TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					x66TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					matComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
					etaxTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					etayTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					etazTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					dbmTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					dbmFreqTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					lossfactorTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					lossfactorFreqTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}

			// All eleven boundary radio buttons are greyed together when the selected surfaces
			// differ in boundCon.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon)
				{
					b0RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b1RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b2RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b3RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b4RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b5RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b6RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b7RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b8RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b9RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					b10RadioButton.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					break;
				}
				else
				{
					b0RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b1RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b2RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b3RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b4RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b5RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b6RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b7RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b8RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b9RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
					b10RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}

			// The PML layer box follows pmlLayer alone, whatever boundCon the surfaces have.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).pmlLayer != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).pmlLayer)
				{
					pmlLTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					break;
				}
				else
				{
					pmlLTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}

			// mck1 is shown in a different box per boundCon: fr for 6, zi for 7, m1 for 8 or 9 and
			// mppD for 10. On a mismatch in boundCon or mck1, only the box for the mismatching
			// surface's boundCon is greyed. For example, two surfaces with boundCon 8 and
			// different mck1 grey m1.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon || surfList.SelectRecSurf(i).mck1 != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).mck1)
				{
					if(surfList.SelectRecSurf(i).boundCon == 6)
					{
						frTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 7)
					{
						ziTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					else if(surfList.SelectRecSurf(i).boundCon ==  8 || surfList.SelectRecSurf(i).boundCon ==  9)
					{
						m1TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppDTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					// A mismatch on a surface whose boundCon has no mck1 box, such as 0, greys
					// nothing but still ends the loop.
					break;
				}
				else
				{
					// On a match only the box for this surface's boundCon is reset to WindowText;
					// boxes for other boundCon values keep their previous colour.
					if(surfList.SelectRecSurf(i).boundCon == 6)
					{
						frTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 7)
					{
						ziTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
					else if(surfList.SelectRecSurf(i).boundCon ==  8 || surfList.SelectRecSurf(i).boundCon ==  9)
					{
						m1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppDTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
				}
			}
			
			// mck2 maps to sd for boundCon 6, m2 for 8 or 9 and mppP for 10, following the same
			// pattern as the mck1 loop.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon || surfList.SelectRecSurf(i).mck2 != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).mck2)
				{
					if(surfList.SelectRecSurf(i).boundCon == 6)
					{
						sdTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					else if(surfList.SelectRecSurf(i).boundCon ==  8 || surfList.SelectRecSurf(i).boundCon ==  9)
					{
						m2TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppPTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					break;
				}
				else
				{
					if(surfList.SelectRecSurf(i).boundCon == 6)
					{
						sdTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
					else if(surfList.SelectRecSurf(i).boundCon ==  8 || surfList.SelectRecSurf(i).boundCon ==  9)
					{
						m2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppPTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
				}
			}

			// mck3 has a box only for boundCon 9 (m3) and 10 (mppT). Other values grey nothing on
			// a mismatch.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon || surfList.SelectRecSurf(i).mck3 != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).mck3)
				{
					if(surfList.SelectRecSurf(i).boundCon ==  9)
					{
						m3TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppTTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					break;
				}
				else
				{
					if(surfList.SelectRecSurf(i).boundCon ==  9)
					{
						m3TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppTTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
				}
			}

			// mck4 maps to c1 for boundCon 9 and mppSD for 10.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon || surfList.SelectRecSurf(i).mck4 != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).mck4)
				{
					if(surfList.SelectRecSurf(i).boundCon ==  9)
					{
						c1TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppSDTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
						break;
					}
					break;
				}
				else
				{
					if(surfList.SelectRecSurf(i).boundCon ==  9)
					{
						c1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
					else if(surfList.SelectRecSurf(i).boundCon == 10)
					{
						mppSDTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
					}
				}
			}

			// From mck5 on, one box serves every boundCon. A difference in either boundCon or the
			// field greys it, so c2 turns grey for mixed boundaries even if mck5 matches.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon || surfList.SelectRecSurf(i).mck5 != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).mck5)
				{
					c2TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					break;
				}
				else
				{
					c2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}

			// k1 follows mck6 and boundCon in the same way as c2.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon || surfList.SelectRecSurf(i).mck6 != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).mck6)
				{
					k1TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					break;
				}
				else
				{
					k1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}

			// k2 follows mck7 and boundCon in the same way as c2.
			foreach(int i in SurfListListBox.SelectedIndices)
			{
				if(surfList.SelectRecSurf(i).boundCon != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).boundCon || surfList.SelectRecSurf(i).mck7 != surfList.SelectRecSurf(SurfListListBox.SelectedIndices[0]).mck7)
				{
					k2TextBox.ForeColor = System.Drawing.SystemColors.InactiveCaption;
					break;
				}
				else
				{
					k2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}
		}
	}
}
