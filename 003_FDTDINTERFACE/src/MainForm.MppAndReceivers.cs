/*
 * Handles edits to three parameters of the selected surfaces, and the lists of receiver points and
 * receiver planes. Each parameter box converts its input by unitLength and writes it to each
 * selected RecSurf. samePlaneBoundary then copies the boundary settings to matching PML surfaces,
 * and allUpdate runs afterwards. Receiver points (rptList) and receiver planes (srfList) each have
 * a combo box whose item i is labelled "i : ..." and stands for list element i; every add and
 * delete keeps that alignment. Coordinates are stored after division by 1e6 (unitLength 0), by 1e3
 * (1) or unchanged (2), and multiplied back by the same factor for display.
 */
namespace FDTD_INTERFACE {
	using System;
	using System.Windows.Forms;

	public partial class MainForm : System.Windows.Forms.Form {
		// similar value boundary condition
		private void mppPTextBox_TextChanged(object sender, EventArgs e) {
			// Skipped while changingSelectedItems is true, so filling this box from a selection
			// change does not write back into the surfaces.
			if(this.changingSelectedItems == false) {
				double buffer = 0.0;
				// Unparsable or negative text leaves every surface unchanged; selectedGlayed below
				// still runs either way.
				if(double.TryParse(mppPTextBox.Text, out buffer) && buffer >= 0.0) {
					foreach(int i in SurfListListBox.SelectedIndices) {
						// Converts the entered value by unitLength: with 1, typing 2.5 stores
						// 0.0025; with 0 it is divided by 1e6; with 2 it is stored as typed; any
						// other unitLength leaves mck2 untouched.
						if(unitLength == 0) {
							surfList.SelectRecSurf(i).mck2 = buffer / 1.0e+06;
						} else if(unitLength == 1) {
							surfList.SelectRecSurf(i).mck2 = buffer / 1.0e+03;
						} else if(unitLength == 2) {
							surfList.SelectRecSurf(i).mck2 = buffer;
						}
						// Propagation and allUpdate run once per selected index, so selecting n
						// surfaces triggers n full updates.
						this.samePlaneBoundary(i);
						this.allUpdate();
					}
				}
				this.selectedGlayed();
			}
		}

		/// <summary>
		/// Same flow as the mppP handler, but the converted value goes to mck3.
		/// </summary>
		private void mppTTextBox_TextChanged(object sender, EventArgs e) {
			if(this.changingSelectedItems == false) {
				double buffer = 0.0;
				if(double.TryParse(this.mppTTextBox.Text, out buffer) && buffer >= 0.0) {
					foreach(int i in SurfListListBox.SelectedIndices) {
						if(unitLength == 0) {
							// Same scale factors as for mck2, so a maintainer changing units must
							// change both handlers.
							surfList.SelectRecSurf(i).mck3 = buffer / 1.0e+06;
						} else if(unitLength == 1) {
							surfList.SelectRecSurf(i).mck3 = buffer / 1.0e+03;
						} else if(unitLength == 2) {
							surfList.SelectRecSurf(i).mck3 = buffer;
						}
						this.samePlaneBoundary(i);
						this.allUpdate();
					}
				}
				this.selectedGlayed();
			}
		}

		/// <summary>
		/// Same flow again, but the value goes to mck4 with no unit conversion, so it is stored
		/// exactly as typed.
		/// </summary>
		private void mppSDTextBox_TextChanged(object sender, EventArgs e) {
			if(this.changingSelectedItems == false) {
				double buffer = 0.0;
				if(double.TryParse(this.mppSDTextBox.Text, out buffer) && buffer >= 0.0) {
					foreach(int i in SurfListListBox.SelectedIndices) {
						surfList.SelectRecSurf(i).mck4 = buffer;
						this.samePlaneBoundary(i);
						this.allUpdate();
					}
				}
				this.selectedGlayed();
			}
		}

		/// <summary>
		/// Copies boundCon and mck1 through mck7 from the surface at index to each surface that
		/// meets three tests. The candidate's material name starts with "PML", its UnitPML normal
		/// matches the source component by component within err, and its pt0 lies on the same plane
		/// along the axis that normal points down. The source surface itself qualifies when it
		/// passes these tests, in which case the copy changes nothing.
		/// </summary>
		private void samePlaneBoundary(int index) {//same plane boundary condition
			double distbuffer;
			Vector3D dist1, dist2, dist3;
			foreach(RecSurf surfbuffer in this.surfList.recSurfList) {
				// Reset for every candidate, so any matching candidate nearer than 1e50 receives
				// the copy; the distance test does not pick one nearest surface across the whole
				// list.
				distbuffer = 1.0e+50;
				// All three components must agree, so a PML surface with the opposite normal, such
				// as -x against +x, is not matched.
				if(surfbuffer.matName.StartsWith("PML") && Math.Abs(surfList.SelectRecSurf(index).norm.UnitPML.x - surfbuffer.norm.UnitPML.x) < this.err && Math.Abs(surfList.SelectRecSurf(index).norm.UnitPML.y - surfbuffer.norm.UnitPML.y) < this.err && Math.Abs(surfList.SelectRecSurf(index).norm.UnitPML.z - surfbuffer.norm.UnitPML.z) < this.err) {//は,明示した通り全部一致ではダメ.つまり,向かいあっていないってこと.
					// A normal whose |x| is within err of 1 faces along x, so coplanarity is
					// decided by the pt0 x-coordinates alone.
					if(Math.Abs(Math.Abs(surfbuffer.norm.UnitPML.x) - 1.0) < this.err && Math.Abs(surfList.SelectRecSurf(index).pt0.x - surfbuffer.pt0.x) < this.err) {
						// Distance between the gravity points of source and candidate; the later
						// axis branches measure the same pair, so once one branch has copied,
						// their strict less-than test fails.
						dist1 = new Vector3D(surfList.SelectRecSurf(index).gravPoint, surfbuffer.gravPoint);
						if(dist1.Length < distbuffer) {
							distbuffer = dist1.Length;
							surfbuffer.boundCon = surfList.SelectRecSurf(index).boundCon;
							surfbuffer.mck1 = surfList.SelectRecSurf(index).mck1;
							surfbuffer.mck2 = surfList.SelectRecSurf(index).mck2;
							surfbuffer.mck3 = surfList.SelectRecSurf(index).mck3;
							surfbuffer.mck4 = surfList.SelectRecSurf(index).mck4;
							surfbuffer.mck5 = surfList.SelectRecSurf(index).mck5;
							surfbuffer.mck6 = surfList.SelectRecSurf(index).mck6;
							surfbuffer.mck7 = surfList.SelectRecSurf(index).mck7;
						}
					}
					// Same test for a normal along y, comparing pt0 y-coordinates.
					if(Math.Abs(Math.Abs(surfbuffer.norm.UnitPML.y) - 1.0) < this.err && Math.Abs(surfList.SelectRecSurf(index).pt0.y - surfbuffer.pt0.y) < this.err) {
						dist2 = new Vector3D(surfList.SelectRecSurf(index).gravPoint, surfbuffer.gravPoint);
						if(dist2.Length < distbuffer) {
							distbuffer = dist2.Length;
							surfbuffer.boundCon = surfList.SelectRecSurf(index).boundCon;
							surfbuffer.mck1 = surfList.SelectRecSurf(index).mck1;
							surfbuffer.mck2 = surfList.SelectRecSurf(index).mck2;
							surfbuffer.mck3 = surfList.SelectRecSurf(index).mck3;
							surfbuffer.mck4 = surfList.SelectRecSurf(index).mck4;
							surfbuffer.mck5 = surfList.SelectRecSurf(index).mck5;
							surfbuffer.mck6 = surfList.SelectRecSurf(index).mck6;
							surfbuffer.mck7 = surfList.SelectRecSurf(index).mck7;
						}
					}
					// Same test for a normal along z, comparing pt0 z-coordinates.
					if(Math.Abs(Math.Abs(surfbuffer.norm.UnitPML.z) - 1.0) < this.err && Math.Abs(surfList.SelectRecSurf(index).pt0.z - surfbuffer.pt0.z) < this.err) {
						dist3 = new Vector3D(surfList.SelectRecSurf(index).gravPoint, surfbuffer.gravPoint);
						if(dist3.Length < distbuffer) {
							distbuffer = dist3.Length;
							surfbuffer.boundCon = surfList.SelectRecSurf(index).boundCon;
							surfbuffer.mck1 = surfList.SelectRecSurf(index).mck1;
							surfbuffer.mck2 = surfList.SelectRecSurf(index).mck2;
							surfbuffer.mck3 = surfList.SelectRecSurf(index).mck3;
							surfbuffer.mck4 = surfList.SelectRecSurf(index).mck4;
							surfbuffer.mck5 = surfList.SelectRecSurf(index).mck5;
							surfbuffer.mck6 = surfList.SelectRecSurf(index).mck6;
							surfbuffer.mck7 = surfList.SelectRecSurf(index).mck7;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds one receiver point from the three coordinate boxes and the checked s radio button.
		/// It rejects unparsable text, points outside the surfList bounds, and points that eq
		/// reports as already present.
		/// </summary>
		private void receiveAddButton_Click(object sender, EventArgs e) {
			int sBuffer = 0;
			double valXBuffer = 0.0;
			double valYBuffer = 0.0;
			double valZBuffer = 0.0;
			bool flagAdd = true;
			// Buttons are tested in order 0 to 9 and a later checked one overwrites an earlier
			// one; with none checked the value stays 0.
			if(this.s0RadioButton.Checked) {
				sBuffer = 0;
			}
			if(this.s1RadioButton.Checked) {
				sBuffer = 1;
			}
			if(this.s2RadioButton.Checked) {
				sBuffer = 2;
			}
			if(this.s3RadioButton.Checked) {
				sBuffer = 3;
			}
			if(this.s4RadioButton.Checked) {
				sBuffer = 4;
			}
			if(this.s5RadioButton.Checked) {
				sBuffer = 5;
			}
			if(this.s6RadioButton.Checked) {
				sBuffer = 6;
			}
			if(this.s7RadioButton.Checked) {
				sBuffer = 7;
			}
			if(this.s8RadioButton.Checked) {
				sBuffer = 8;
			}
			if(this.s9RadioButton.Checked) {
				sBuffer = 9;
			}
			// Any unparsable coordinate ends the handler with nothing changed and the display
			// never closed.
			if(Double.TryParse(this.receiveXTextBox.Text, out valXBuffer) && Double.TryParse(this.receiveYTextBox.Text, out valYBuffer) && Double.TryParse(this.receiveZTextBox.Text, out valZBuffer)) {
				// Converts to stored units as the parameter boxes do; unitLength 2 needs no branch
				// because the value is already in stored units.
				if(this.unitLength == 0) {
					valXBuffer /= 1.0e+06;
					valYBuffer /= 1.0e+06;
					valZBuffer /= 1.0e+06;
				} else if(this.unitLength == 1) {
					valXBuffer /= 1.0e+03;
					valYBuffer /= 1.0e+03;
					valZBuffer /= 1.0e+03;
				}
				// Bounds are inclusive, so a point lying exactly on a min or max value is
				// accepted.
				if(valXBuffer >= this.surfList.minX && valXBuffer <= this.surfList.maxX && valYBuffer >= this.surfList.minY && valYBuffer <= this.surfList.maxY && valZBuffer >= this.surfList.minZ && valZBuffer <= this.surfList.maxZ) {
					// Closed before the list changes and reopened at the end; the reopen also
					// happens when the point is rejected as a duplicate.
					closeDXFDisp();
					Point3D ptBuffer = new Point3D(valXBuffer, valYBuffer, valZBuffer);
					receivePoint3D rptBuffer = new receivePoint3D(sBuffer, ptBuffer);
					// An empty list has nothing to compare against, so the else branch adds
					// directly with the same label format.
					if(this.rptList.Count != 0) {
						foreach(receivePoint3D item in this.rptList) {
							// eq decides sameness, and the scan stops at the first match.
							if(item.eq(rptBuffer)) {
								flagAdd = false;
								break;
							}
						}
						if(flagAdd) {
							string sBoxBuffer = "";
							if(this.unitLength == 0) {
								// Multiplies back to entered units with three decimals, then
								// appends the rptBuffer.s text; stored 0.0025 with unitLength 1
								// shows x=2.500.
								sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
							} else if(this.unitLength == 1) {
								sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
							} else if(this.unitLength == 2) {
								sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
							}
							// The prefix uses Count before the Add, so the new label's number
							// equals the point's index in rptList.
							this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer);
							rptList.Add(rptBuffer);
						}
					} else {
						string sBoxBuffer2 = "";
						if(this.unitLength == 0) {
							sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
						} else if(this.unitLength == 1) {
							sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
						} else if(this.unitLength == 2) {
							sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
						}
						this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer2);
						rptList.Add(rptBuffer);
					}
					this.refocus = true;
					reopenDXFDisp();
				}
			}
		}

		/// <summary>
		/// Removes the selected receiver point and rebuilds every label so the numbers run 0 to
		/// Count-1 again and still match rptList positions.
		/// </summary>
		private void receiveDelButton_Click(object sender, EventArgs e) {
			if(this.receiveComboBox.SelectedIndex != -1) {
				closeDXFDisp();
				// Read before Items.Clear, which drops the selection.
				int indexBuffer = this.receiveComboBox.SelectedIndex;
				this.receiveComboBox.Items.Clear();
				this.receiveComboBox.Text = "";
				this.rptList.RemoveAt(indexBuffer);
				for(int i = 0; i < this.rptList.Count; i++) {
					string sBuffer = "";
					if(this.unitLength == 0) {
						sBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s, rptList[i].pt.x * 1.0e+06, rptList[i].pt.y * 1.0e+06, rptList[i].pt.z * 1.0e+06);
					} else if(this.unitLength == 1) {
						sBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s, rptList[i].pt.x * 1.0e+03, rptList[i].pt.y * 1.0e+03, rptList[i].pt.z * 1.0e+03);
					} else if(this.unitLength == 2) {
						sBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptList[i].s, rptList[i].pt.x, rptList[i].pt.y, rptList[i].pt.z);
					}
					// The label format matches the one used when points are added.
					this.receiveComboBox.Items.Add(i + " : " + sBuffer);
				}
				this.refocus = true;
				reopenDXFDisp();
			}
		}

		/// <summary>
		/// Empties the combo box and rptList together so their indexes stay aligned.
		/// </summary>
		private void receiveAllDelButton_Click(object sender, EventArgs e) {
			this.receiveComboBox.Items.Clear();
			this.receiveComboBox.Text = "";
			this.rptList.Clear();
		}

		/// <summary>
		/// Adds one receiver plane. The radio buttons pick the orientation code (0 for YZ, 1 for
		/// XZ, 2 for XY), and the text box gives the plane's position along the remaining axis.
		/// </summary>
		private void surfAddButton_Click(object sender, EventArgs e) {
			int surfIntBuffer = 0;
			double valBuffer = 0.0;
			bool flagAdd = true;
			if(this.surfYZRadioButton.Checked) {
				surfIntBuffer = 0;
			}
			if(this.surfXZRadioButton.Checked) {
				surfIntBuffer = 1;
			}
			if(this.surfXYRadioButton.Checked) {
				surfIntBuffer = 2;
			}
			// allUpdate at the end runs even when parsing fails or the value is out of range.
			if(Double.TryParse(this.SurfTextBox.Text, out valBuffer)) {
				if(this.unitLength == 0) {
					valBuffer /= 1.0e+06;
				} else if(this.unitLength == 1) {
					valBuffer /= 1.0e+03;
				}
				// Each orientation is range-checked against its own axis: code 0 against
				// minX..maxX, code 1 against the Y bounds, code 2 against the Z bounds.
				if((surfIntBuffer == 0 && valBuffer >= this.surfList.minX && valBuffer <= this.surfList.maxX) || (surfIntBuffer == 1 && valBuffer >= this.surfList.minY && valBuffer <= this.surfList.maxY) || (surfIntBuffer == 2 && valBuffer >= this.surfList.minZ && valBuffer <= this.surfList.maxZ)) {
					receiveSurf rsBuffer = new receiveSurf(surfIntBuffer, valBuffer);
					// Duplicate handling mirrors the receiver point handler, with eq on
					// receiveSurf.
					if(this.srfList.Count != 0) {
						foreach(receiveSurf item in this.srfList) {
							if(item.eq(rsBuffer)) {
								flagAdd = false;
								break;
							}
						}
						if(flagAdd) {
							string sBoxBuffer = "";
							if(this.unitLength == 0) {
								// The axis letter follows the sInt stored in the new receiveSurf,
								// and the value is converted back to entered units.
								if(rsBuffer.sInt == 0) {
									sBoxBuffer = string.Format("x={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+06);
								} else if(rsBuffer.sInt == 1) {
									sBoxBuffer = string.Format("y={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+06);
								} else if(rsBuffer.sInt == 2) {
									sBoxBuffer = string.Format("z={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+06);
								}
							} else if(this.unitLength == 1) {
								if(rsBuffer.sInt == 0) {
									sBoxBuffer = string.Format("x={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+03);
								} else if(rsBuffer.sInt == 1) {
									sBoxBuffer = string.Format("y={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+03);
								} else if(rsBuffer.sInt == 2) {
									sBoxBuffer = string.Format("z={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+03);
								}
							} else if(this.unitLength == 2) {
								if(rsBuffer.sInt == 0) {
									sBoxBuffer = string.Format("x={0:0.000} : " + rsBuffer.s, rsBuffer.val);
								} else if(rsBuffer.sInt == 1) {
									sBoxBuffer = string.Format("y={0:0.000} : " + rsBuffer.s, rsBuffer.val);
								} else if(rsBuffer.sInt == 2) {
									sBoxBuffer = string.Format("z={0:0.000} : " + rsBuffer.s, rsBuffer.val);
								}
							}
							// Count before Add gives the label the plane's index in srfList.
							this.surfComboBox.Items.Add(this.srfList.Count + " : " + sBoxBuffer);
							this.srfList.Add(rsBuffer);
						}
					} else {
						string sBoxBuffer2 = "";
						if(this.unitLength == 0) {
							if(rsBuffer.sInt == 0) {
								sBoxBuffer2 = string.Format("x={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+06);
							} else if(rsBuffer.sInt == 1) {
								sBoxBuffer2 = string.Format("y={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+06);
							} else if(rsBuffer.sInt == 2) {
								sBoxBuffer2 = string.Format("z={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+06);
							}
						} else if(this.unitLength == 1) {
							if(rsBuffer.sInt == 0) {
								sBoxBuffer2 = string.Format("x={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+03);
							} else if(rsBuffer.sInt == 1) {
								sBoxBuffer2 = string.Format("y={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+03);
							} else if(rsBuffer.sInt == 2) {
								sBoxBuffer2 = string.Format("z={0:0.000} : " + rsBuffer.s, rsBuffer.val * 1.0e+03);
							}
						} else if(this.unitLength == 2) {
							if(rsBuffer.sInt == 0) {
								sBoxBuffer2 = string.Format("x={0:0.000} : " + rsBuffer.s, rsBuffer.val);
							} else if(rsBuffer.sInt == 1) {
								sBoxBuffer2 = string.Format("y={0:0.000} : " + rsBuffer.s, rsBuffer.val);
							} else if(rsBuffer.sInt == 2) {
								sBoxBuffer2 = string.Format("z={0:0.000} : " + rsBuffer.s, rsBuffer.val);
							}
						}
						this.surfComboBox.Items.Add(this.srfList.Count + " : " + sBoxBuffer2);
						this.srfList.Add(rsBuffer);
					}
				}
			}
			allUpdate();
		}

		/// <summary>
		/// Removes the selected plane and renumbers the remaining labels as the receiver point
		/// delete does; allUpdate runs whether or not anything was selected.
		/// </summary>
		private void surfDelButton_Click(object sender, EventArgs e) {
			if(this.surfComboBox.SelectedIndex != -1) {
				// Read before the items are cleared, since clearing loses the selection.
				int indexBuffer = this.surfComboBox.SelectedIndex;
				this.surfComboBox.Items.Clear();
				this.surfComboBox.Text = "";
				this.srfList.RemoveAt(indexBuffer);
				for(int i = 0; i < this.srfList.Count; i++) {
					string sBuffer = "";
					if(this.unitLength == 0) {
						if(this.srfList[i].sInt == 0) {
							sBuffer = string.Format("x={0:0.000} : " + this.srfList[i].s, this.srfList[i].val * 1.0e+06);
						} else if(this.srfList[i].sInt == 1) {
							sBuffer = string.Format("y={0:0.000} : " + this.srfList[i].s, this.srfList[i].val * 1.0e+06);
						} else if(this.srfList[i].sInt == 2) {
							sBuffer = string.Format("z={0:0.000} : " + this.srfList[i].s, this.srfList[i].val * 1.0e+06);
						}
					} else if(this.unitLength == 1) {
						if(this.srfList[i].sInt == 0) {
							sBuffer = string.Format("x={0:0.000} : " + this.srfList[i].s, this.srfList[i].val * 1.0e+03);
						} else if(this.srfList[i].sInt == 1) {
							sBuffer = string.Format("y={0:0.000} : " + this.srfList[i].s, this.srfList[i].val * 1.0e+03);
						} else if(this.srfList[i].sInt == 2) {
							sBuffer = string.Format("z={0:0.000} : " + this.srfList[i].s, this.srfList[i].val * 1.0e+03);
						}
					} else if(this.unitLength == 2) {
						if(this.srfList[i].sInt == 0) {
							sBuffer = string.Format("x={0:0.000} : " + this.srfList[i].s, this.srfList[i].val);
						} else if(this.srfList[i].sInt == 1) {
							sBuffer = string.Format("y={0:0.000} : " + this.srfList[i].s, this.srfList[i].val);
						} else if(this.srfList[i].sInt == 2) {
							sBuffer = string.Format("z={0:0.000} : " + this.srfList[i].s, this.srfList[i].val);
						}
					}
					this.surfComboBox.Items.Add(i + " : " + sBuffer);
				}
			}
			allUpdate();
		}

		/// <summary>
		/// Clears the combo box and srfList together, then refreshes.
		/// </summary>
		private void surfAllDelButton_Click(object sender, EventArgs e) {
			this.surfComboBox.Items.Clear();
			this.surfComboBox.Text = "";
			this.srfList.Clear();
			allUpdate();
		}

		/// <summary>
		/// Opens SurfMultiRptDialog seeded with the remembered grid settings. On OK it stores
		/// everything the dialog returns, then adds a rectangular grid of receiver points on the
		/// chosen plane.
		/// </summary>
		private void surfMultiRptButton_Click(object sender, EventArgs e) {
			SurfMultiRptDialog smrd = new SurfMultiRptDialog(this.unitLength, this.surfMultiSInt, this.surfMultiSurfInt, this.surfMultiStartX, this.surfMultiStartY, this.surfMultiStartZ, this.surfMultiIntervalX, this.surfMultiIntervalY, this.surfMultiIntervalZ, this.surfMultiPointX, this.surfMultiPointY, this.surfMultiPointZ);
			// ShowDialog blocks until the dialog closes, so DialogResult is final when it is
			// checked.
			smrd.ShowDialog(this);
			if(smrd.DialogResult == DialogResult.OK) {
				double valXBuffer = 0.0;
				double valYBuffer = 0.0;
				double valZBuffer = 0.0;
				bool flagAdd = true;
				// Stored before validation, so values that fail the checks below are still shown
				// the next time the dialog opens.
				this.surfMultiSInt = smrd.readsInt;
				this.surfMultiSurfInt = smrd.readsurfInt;
				this.surfMultiStartX = smrd.startX;
				this.surfMultiStartY = smrd.startY;
				this.surfMultiStartZ = smrd.startZ;
				this.surfMultiIntervalX = smrd.intervalX;
				this.surfMultiIntervalY = smrd.intervalY;
				this.surfMultiIntervalZ = smrd.intervalZ;
				this.surfMultiPointX = smrd.pointX;
				this.surfMultiPointY = smrd.pointY;
				this.surfMultiPointZ = smrd.pointZ;
				// A -1 in either code skips all generation, and the display is neither closed nor
				// reopened.
				if(this.surfMultiSInt != -1 && this.surfMultiSurfInt != -1) {
					closeDXFDisp();
					// Plane code 0 fixes x at startX and steps y and z. The run needs none of the
					// start values equal to 99999.0, both in-plane intervals nonzero, and both
					// point counts other than -1.
					if(surfMultiSurfInt == 0 && surfMultiStartX != 99999.0 && surfMultiStartY != 99999.0 && surfMultiStartZ != 99999.0 && surfMultiIntervalY != 0.0 && surfMultiIntervalZ != 0.0 && surfMultiPointY != -1 && surfMultiPointZ != -1) {
						double inter1Buffer = surfMultiIntervalY;
						double inter2Buffer = surfMultiIntervalZ;
						// Produces pointY × pointZ candidates; startY 0, intervalY 0.001 and
						// pointY 3 give y = 0, 0.001, 0.002. A count of 0 produces nothing.
						for(int i = 0; i < surfMultiPointY; i++) {
							for(int j = 0; j < surfMultiPointZ; j++) {
								// Start and interval values are used as the dialog returned them,
								// with no unitLength division here.
								valXBuffer = surfMultiStartX;
								valYBuffer = surfMultiStartY + inter1Buffer * i;
								valZBuffer = surfMultiStartZ + inter2Buffer * j;
								// Grid points outside the bounds are skipped one by one; the rest
								// of the grid is still added.
								if(valXBuffer >= this.surfList.minX && valXBuffer <= this.surfList.maxX && valYBuffer >= this.surfList.minY && valYBuffer <= this.surfList.maxY && valZBuffer >= this.surfList.minZ && valZBuffer <= this.surfList.maxZ) {
									Point3D ptBuffer = new Point3D(valXBuffer, valYBuffer, valZBuffer);
									receivePoint3D rptBuffer = new receivePoint3D(surfMultiSInt, ptBuffer);
									if(this.rptList.Count != 0) {
										// flagAdd is shared across all grid points, so it must be
										// reset before each scan; otherwise one duplicate would
										// block every later point.
										flagAdd = true;
										foreach(receivePoint3D item in this.rptList) {
											// New points are also compared against points added
											// earlier in this same run.
											if(item.eq(rptBuffer)) {
												flagAdd = false;
												break;
											}
										}
										if(flagAdd) {
											string sBoxBuffer = "";
											if(this.unitLength == 0) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
											} else if(this.unitLength == 1) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
											} else if(this.unitLength == 2) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
											}
											// Count before Add keeps each label number equal to
											// the point's rptList index.
											this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer);
											rptList.Add(rptBuffer);
										}
									} else {
										string sBoxBuffer2 = "";
										if(this.unitLength == 0) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
										} else if(this.unitLength == 1) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
										} else if(this.unitLength == 2) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
										}
										this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer2);
										rptList.Add(rptBuffer);
									}
								}
							}
						}
					}
					// Plane code 1 fixes y at startY and steps x over pointX and z over pointZ,
					// with the same validity checks on its own pair of intervals and counts.
					if(surfMultiSurfInt == 1 && surfMultiStartX != 99999.0 && surfMultiStartY != 99999.0 && surfMultiStartZ != 99999.0 && surfMultiIntervalX != 0.0 && surfMultiIntervalZ != 0.0 && surfMultiPointX != -1 && surfMultiPointZ != -1) {
						double inter1Buffer = surfMultiIntervalX;
						double inter2Buffer = surfMultiIntervalZ;
						for(int i = 0; i < surfMultiPointX; i++) {
							for(int j = 0; j < surfMultiPointZ; j++) {
								valXBuffer = surfMultiStartX + inter1Buffer * i;
								valYBuffer = surfMultiStartY;
								valZBuffer = surfMultiStartZ + inter2Buffer * j;
								if(valXBuffer >= this.surfList.minX && valXBuffer <= this.surfList.maxX && valYBuffer >= this.surfList.minY && valYBuffer <= this.surfList.maxY && valZBuffer >= this.surfList.minZ && valZBuffer <= this.surfList.maxZ) {
									Point3D ptBuffer = new Point3D(valXBuffer, valYBuffer, valZBuffer);
									receivePoint3D rptBuffer = new receivePoint3D(surfMultiSInt, ptBuffer);
									if(this.rptList.Count != 0) {
										flagAdd = true;
										foreach(receivePoint3D item in this.rptList) {
											if(item.eq(rptBuffer)) {
												flagAdd = false;
												break;
											}
										}
										if(flagAdd) {
											string sBoxBuffer = "";
											if(this.unitLength == 0) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
											} else if(this.unitLength == 1) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
											} else if(this.unitLength == 2) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
											}
											this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer);
											rptList.Add(rptBuffer);
										}
									} else {
										string sBoxBuffer2 = "";
										if(this.unitLength == 0) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
										} else if(this.unitLength == 1) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
										} else if(this.unitLength == 2) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
										}
										this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer2);
										rptList.Add(rptBuffer);
									}
								}
							}
						}
					}
					// Plane code 2 fixes z at startZ and steps x over pointX and y over pointY.
					if(surfMultiSurfInt == 2 && surfMultiStartX != 99999.0 && surfMultiStartY != 99999.0 && surfMultiStartZ != 99999.0 && surfMultiIntervalX != 0.0 && surfMultiIntervalY != 0.0 && surfMultiPointX != -1 && surfMultiPointY != -1) {
						double inter1Buffer = surfMultiIntervalX;
						double inter2Buffer = surfMultiIntervalY;
						for(int i = 0; i < surfMultiPointX; i++) {
							for(int j = 0; j < surfMultiPointY; j++) {
								valXBuffer = surfMultiStartX + inter1Buffer * i;
								valYBuffer = surfMultiStartY + inter2Buffer * j;
								valZBuffer = surfMultiStartZ;
								if(valXBuffer >= this.surfList.minX && valXBuffer <= this.surfList.maxX && valYBuffer >= this.surfList.minY && valYBuffer <= this.surfList.maxY && valZBuffer >= this.surfList.minZ && valZBuffer <= this.surfList.maxZ) {
									Point3D ptBuffer = new Point3D(valXBuffer, valYBuffer, valZBuffer);
									receivePoint3D rptBuffer = new receivePoint3D(surfMultiSInt, ptBuffer);
									if(this.rptList.Count != 0) {
										flagAdd = true;
										foreach(receivePoint3D item in this.rptList) {
											if(item.eq(rptBuffer)) {
												flagAdd = false;
												break;
											}
										}
										if(flagAdd) {
											string sBoxBuffer = "";
											if(this.unitLength == 0) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
											} else if(this.unitLength == 1) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
											} else if(this.unitLength == 2) {
												sBoxBuffer = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
											}
											this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer);
											rptList.Add(rptBuffer);
										}
									} else {
										string sBoxBuffer2 = "";
										if(this.unitLength == 0) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+06, rptBuffer.pt.y * 1.0e+06, rptBuffer.pt.z * 1.0e+06);
										} else if(this.unitLength == 1) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x * 1.0e+03, rptBuffer.pt.y * 1.0e+03, rptBuffer.pt.z * 1.0e+03);
										} else if(this.unitLength == 2) {
											sBoxBuffer2 = string.Format("x={0:0.000}, y={1:0.000}, z={2:0.000} : " + rptBuffer.s, rptBuffer.pt.x, rptBuffer.pt.y, rptBuffer.pt.z);
										}
										this.receiveComboBox.Items.Add(rptList.Count + " : " + sBoxBuffer2);
										rptList.Add(rptBuffer);
									}
								}
							}
						}
					}
					// Runs once after the branches, even when no branch matched and no point was
					// added.
					this.refocus = true;
					reopenDXFDisp();
				}
			}
		}
	}
}
