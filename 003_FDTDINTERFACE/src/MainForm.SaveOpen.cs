/*
 * Saves and loads the form's project settings as a binary fdi file. Both save commands open a file
 * stream and a BinaryWriter and pass them to writeData, which writes a version string and then
 * every setting in a fixed order. That order is the file layout, because the file has no field
 * tags and readData10101 has to read the fields back in exactly that sequence. Loading goes
 * through openMenu_Click, which closes the DirectX display, calls readVersion to choose a reader
 * by version string, and then reopens the display. After a load or a Save As, currentFileName
 * holds the full path and the window title shows the name without directory or extension.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;
using Matrix = Microsoft.DirectX.Matrix;
using Vector3 = Microsoft.DirectX.Vector3;

namespace FDTD_INTERFACE
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Save As: asks for a path, writes the whole project there and makes that path the current
		/// file. Parse errors in the input boxes are caught as FormatException, and IO failures as
		/// IOException.
		/// </summary>
		private void saveMenu_Click(object sender, System.EventArgs e)
		{
			// The dialog is prefilled with the trimmed name from the last save or load.
			saveFileDialog1.FileName = currentFileNameTrim;
			if( saveFileDialog1.ShowDialog()==DialogResult.OK )
			{
				try 
				{
					// FileMode.Create truncates an existing file before anything is written.
					using ( FileStream stream = new FileStream(
								saveFileDialog1.FileName, FileMode.Create, FileAccess.Write ) )
					{
						using ( BinaryWriter writer = new BinaryWriter(stream) )
						{
							try 
							{
								// writeData also re-enables the four save controls and sets the
								// status text when it completes.
								writeData(stream, writer);
								// Only a complete write makes the file current.
								currentFileName = saveFileDialog1.FileName;
								// The title name is taken between the last directory separator and the last
								// dot, so "C:\\dir\\proj.fdi" gives "proj". A name with no dot
								// makes LastIndexOf return -1 and Substring throw, and that
								// exception is not an IOException so it escapes this handler.
								int delim = currentFileName.LastIndexOf('.');
								currentFileNameTrim = currentFileName.Substring(0,delim);
								delim = currentFileName.LastIndexOf(Path.DirectorySeparatorChar);
								// The separator index is taken from the full name but applied to
								// the extension-less name. This works because the separator comes
								// before the last dot: with "C:\dir\proj.fdi" the index is 6, so
								// Substring(7, 11-6-1) on "C:\dir\proj" gives "proj".
								currentFileNameTrim = currentFileNameTrim.Substring(delim+1, currentFileNameTrim.Length - delim - 1);
								this.Text = "VA-FDTD INTERFACE - "+currentFileNameTrim;
							}
							finally
							{
								// The using blocks dispose the writer and stream again, which is
								// harmless.
								if( writer != null )
									writer.Close();
							}	
						}
					}
				}
				catch(IOException )
				{
					// Any IOException raised while creating or writing the file lands here. In
					// that case the partly written file is not deleted.
					MessageBox.Show("Indicated file is busy (#12)","File Read Error");
				}
				catch(FormatException )
				{
					// A box that holds no number stops the write; the part written is deleted.
					File.Delete(saveFileDialog1.FileName);
					MessageBox.Show("Writing fdi file failed (#19)","Write File Error");
				}
			}
		}
		/// <summary>
		/// Save: overwrites currentFileName without a dialog, using the same write path and the
		/// same handlers as Save As. It does not change the title or the current name.
		/// </summary>
		private void saveCurrentMenu_Click(object sender, System.EventArgs e)
		{
			try 
			{
				using ( FileStream stream = new FileStream(
							currentFileName, FileMode.Create, FileAccess.Write ) )
				{
					using ( BinaryWriter writer = new BinaryWriter(stream) )
					{
						try 
						{
							writeData(stream, writer);
						}
						finally
						{
							if( writer != null )
								writer.Close();
						}	
					}
				}
			}
			catch(IOException )
			{
				MessageBox.Show("Indicated file is busy (#13)","File Read Error");
			}
			catch(FormatException )
			{
				File.Delete(currentFileName);
				MessageBox.Show("Writing fdi file failed (#20)","Write File Error");
			}
		}
		/// <summary>
		/// Serialises the form state in one fixed order: a version string, unit codes,
		/// unit-converted numbers parsed from text boxes, grid lists, control states, genetic
		/// algorithm settings, source and signal data, and then count-prefixed lists of points,
		/// surfaces, material constants, PML boxes and material names. Each list is written as its
		/// count followed by its entries.
		/// </summary>
		private void writeData(FileStream fileStream, BinaryWriter writer)
		{
			statusLabel.Text = "Writing fdi file";

			// BinaryWriter writes this string with a length prefix. readVersion compares the
			// string read back against this exact text.
			writer.Write("fdi Ver. 1.01.01");
			// The raw unit codes are stored so the reader can restore the selections. The values
			// written after them have already been converted by those codes.
			writer.Write(unitLength);
			writer.Write( unitTime);
			writer.Write( unitFreq);
			// Frequencies are scaled by unitFreq: 1 keeps the value, 2 multiplies by 1e3 and 3 by
			// 1e6. For example, with unitFreq 2 and "5" in the box, 5000 is written. For any other
			// code, no frequency values are written.
			if(unitFreq==1)
			{
				writer.Write( Double.Parse(minFreqTextBox.Text));
				writer.Write( Double.Parse(maxFreqTextBox.Text));
			}
			else if(unitFreq==2){
				writer.Write( Double.Parse(minFreqTextBox.Text)*1.0e3);
				writer.Write( Double.Parse(maxFreqTextBox.Text)*1.0e3);
			}
			else if(unitFreq==3)
			{
				writer.Write( Double.Parse(minFreqTextBox.Text)*1.0e6);
				writer.Write( Double.Parse(maxFreqTextBox.Text)*1.0e6);
			}
			// Times are scaled by unitTime: 0 divides by 1e6, 1 by 1e3, and 2 keeps the value. For
			// example, "10" with code 0 writes 1e-5. For any other code, nothing is written.
			if(unitTime==0){
				writer.Write( Double.Parse(dtTextBox.Text)/1.0e6);
			}
			else if(unitTime==1){
				writer.Write( Double.Parse(dtTextBox.Text)/1.0e3);
			}
			else if(unitTime==2){
				writer.Write( Double.Parse(dtTextBox.Text));
			}
			if(unitTime==0){
				writer.Write( Double.Parse(tmaxTextBox.Text)/1.0e6);
			}
			else if(unitTime==1){
				writer.Write( Double.Parse(tmaxTextBox.Text)/1.0e3);
			}
			else if(unitTime==2){
				writer.Write( Double.Parse(tmaxTextBox.Text));
			}

			// Each grid list is written as its count followed by six fields per entry. The x, y
			// and z lists share this layout.
			writer.Write( xGridList.Count);
			for( int i=0; i<(xGridList.Count); i++)
			{
				writer.Write( xGridList.SelectGridConf(i).iniPoint);
				writer.Write( xGridList.SelectGridConf(i).endPoint);
				writer.Write( xGridList.SelectGridConf(i).delta);
				writer.Write( xGridList.SelectGridConf(i).pmlGrid);
				writer.Write( xGridList.SelectGridConf(i).previousResidue);
				writer.Write( xGridList.SelectGridConf(i).IsLast);
			}
			writer.Write( yGridList.Count);
			for( int i=0; i<(yGridList.Count); i++)
			{
				writer.Write( yGridList.SelectGridConf(i).iniPoint);
				writer.Write( yGridList.SelectGridConf(i).endPoint);
				writer.Write( yGridList.SelectGridConf(i).delta);
				writer.Write( yGridList.SelectGridConf(i).pmlGrid);
				writer.Write( yGridList.SelectGridConf(i).previousResidue);
				writer.Write( yGridList.SelectGridConf(i).IsLast);
			}
			writer.Write( zGridList.Count);
			for( int i=0; i<(zGridList.Count); i++)
			{
				writer.Write( zGridList.SelectGridConf(i).iniPoint);
				writer.Write( zGridList.SelectGridConf(i).endPoint);
				writer.Write( zGridList.SelectGridConf(i).delta);
				writer.Write( zGridList.SelectGridConf(i).pmlGrid);
				writer.Write( zGridList.SelectGridConf(i).previousResidue);
				writer.Write( zGridList.SelectGridConf(i).IsLast);
			}

			// Radio button and check box states are written as booleans, one byte each.
			writer.Write( xGridRadioButton.Checked);
			writer.Write( yGridRadioButton.Checked);
			writer.Write( zGridRadioButton.Checked);
			writer.Write( NormCheckBox.Checked);
			writer.Write( checkFileCheckBox.Checked);
			writer.Write( checkRptCheckBox.Checked);
			writer.Write( calc2dCheckBox.Checked);
			writer.Write( surfYZ2dRadioButton.Checked);
			writer.Write( surfXZ2dRadioButton.Checked);
			writer.Write( surfXY2dRadioButton.Checked);

			// Surf2dTextBox is scaled by unitLength with the same divisors that unitTime uses.
			if(unitLength==0){
				writer.Write( Double.Parse(Surf2dTextBox.Text)/1.0e6);
			}
			else if(unitLength==1){
				writer.Write( Double.Parse(Surf2dTextBox.Text)/1.0e3);
			}
			else if(unitLength==2){
				writer.Write( Double.Parse(Surf2dTextBox.Text));
			}
			writer.Write( wallbackedRadioButton.Checked);
			writer.Write( transmissionRadioButton.Checked);
			writer.Write( GALinearRadioButton.Checked);
			writer.Write( GAdBRadioButton.Checked);
			writer.Write( GACombiRadioButton.Checked);
			// Double.Parse uses the current culture and throws FormatException on empty or
			// malformed text; the save commands then report it and delete the partial file.
			writer.Write( Double.Parse(m1GATextBox.Text));
			writer.Write( Double.Parse(m2GATextBox.Text));
			writer.Write( Double.Parse(m3GATextBox.Text));
			writer.Write( Double.Parse(c1GATextBox.Text));
			writer.Write( Double.Parse(c2GATextBox.Text));
			writer.Write( Double.Parse(k1GATextBox.Text));
			writer.Write( Double.Parse(k2GATextBox.Text));

			// nfCount entries are taken from seven parallel arrays, one value from each per entry.
			// Each array must hold at least nfCount elements.
			writer.Write( nfCount);
			for(int i=0; i<nfCount; i++)
			{
				writer.Write( mckFreq[i]);
				writer.Write( mckTargetAbs[i]);
				writer.Write( mckTargetAbs2[i]);
				writer.Write( mckTargetTrn[i]);
				writer.Write( mckApproxAbs[i]);
				writer.Write( mckApproxAbs2[i]);
				writer.Write( mckApproxTrn[i]);
			}

			// These genetic algorithm settings come from fields, not from text boxes, so they are
			// written without parsing.
			writer.Write( gaBitLength);
			writer.Write( numberOfParents);
			writer.Write( numberOfChildren);
			writer.Write( mutationRatio);
			writer.Write( generationMax);
			writer.Write( mMin);
			writer.Write( mMax);
			writer.Write( cMin);
			writer.Write( cMax);
			writer.Write( kMin);
			writer.Write( kMax);
			writer.Write( combiRatio);
			writer.Write(GAreadFlag);
			writer.Write(distexCheckBox.Checked);
			// The three source coordinates are followed by the source and signal settings.
			writer.Write(sourcePoint.x);
			writer.Write(sourcePoint.y);
			writer.Write(sourcePoint.z);
			writer.Write(sourceSel);
			writer.Write(mul);
			writer.Write(at);
			writer.Write(t0);
			writer.Write(tdr);
			writer.Write(signalType);
			// tdr is written as a value and also sets how many tin entries follow. For example,
			// tdr 3 writes tin[0] to tin[2].
			for( int n=0; n<tdr; n++)
			{
				writer.Write(tin[n]);
			}
			// ntCount pairs are written, one value each from readT and readTin at the same index.
			writer.Write( ntCount);
			for(int n=0; n<ntCount; n++)
			{
				writer.Write( readT[n]);
				writer.Write( readTin[n]);
			}
			writer.Write( matlabparaviewRadioButton.Checked);
			writer.Write( matlabRadioButton.Checked);
			writer.Write( paraviewRadioButton.Checked);
			// Each rptList entry is written as its sInt followed by its three point coordinates.
			writer.Write( rptList.Count);
			for(int n=0; n<rptList.Count; n++)
			{
				writer.Write( rptList[n].sInt);
				writer.Write( rptList[n].pt.x);
				writer.Write( rptList[n].pt.y);
				writer.Write( rptList[n].pt.z);
			}
			// Each srfList entry is written as its sInt and its val.
			writer.Write( srfList.Count);
			for(int n=0; n<srfList.Count; n++)
			{
				writer.Write( srfList[n].sInt);
				writer.Write( srfList[n].val);
			}
			// int.Parse rejects text such as "2.5" with a FormatException, which the save commands
			// handle like a failed Double.Parse.
			writer.Write ( int.Parse(dframeTextBox.Text));
			writer.Write ( int.Parse(dpframeTextBox.Text));
			writer.Write ( int.Parse(ratioTextBox.Text));
			// Per surface: the four corner points (x, y, z each), then boundary, colour, PML, mck
			// and flag fields, always in this order.
			writer.Write(surfList.Count);
			for(int i=0; i<surfList.Count;++i)
			{
				writer.Write( surfList.SelectRecSurf(i).pt0.x);
				writer.Write( surfList.SelectRecSurf(i).pt0.y);
				writer.Write( surfList.SelectRecSurf(i).pt0.z);
				writer.Write( surfList.SelectRecSurf(i).pt1.x);
				writer.Write( surfList.SelectRecSurf(i).pt1.y);
				writer.Write( surfList.SelectRecSurf(i).pt1.z);
				writer.Write( surfList.SelectRecSurf(i).pt2.x);
				writer.Write( surfList.SelectRecSurf(i).pt2.y);
				writer.Write( surfList.SelectRecSurf(i).pt2.z);
				writer.Write( surfList.SelectRecSurf(i).pt3.x);
				writer.Write( surfList.SelectRecSurf(i).pt3.y);
				writer.Write( surfList.SelectRecSurf(i).pt3.z);
				writer.Write( surfList.SelectRecSurf(i).boundCon);
				writer.Write( surfList.SelectRecSurf(i).matColor);
				writer.Write( surfList.SelectRecSurf(i).matColorIndex);
				writer.Write( surfList.SelectRecSurf(i).pmlLayer);
				writer.Write( surfList.SelectRecSurf(i).pmlReduction);
				writer.Write( surfList.SelectRecSurf(i).pmlTaper);
				writer.Write( surfList.SelectRecSurf(i).pmlDelta);
				writer.Write( surfList.SelectRecSurf(i).mck1);
				writer.Write( surfList.SelectRecSurf(i).mck2);
				writer.Write( surfList.SelectRecSurf(i).mck3);
				writer.Write( surfList.SelectRecSurf(i).mck4);
				writer.Write( surfList.SelectRecSurf(i).mck5);
				writer.Write( surfList.SelectRecSurf(i).mck6);
				writer.Write( surfList.SelectRecSurf(i).mck7);
				writer.Write( surfList.SelectRecSurf(i).matName);
				writer.Write( surfList.SelectRecSurf(i).pmlflag);
				writer.Write( surfList.SelectRecSurf(i).attBox);
			}
			// Per material constant: the type, material and row fields, then the coefficient and
			// loss fields in the order listed.
			writer.Write(matConstList.Count);
			for(int i=0; i<matConstList.Count; ++i)
			{
				writer.Write( matConstList.SelectMatConst(i).type);
				writer.Write( matConstList.SelectMatConst(i).material);
				writer.Write( matConstList.SelectMatConst(i).row);
				writer.Write( matConstList.SelectMatConst(i).ex);
				writer.Write( matConstList.SelectMatConst(i).ey);
				writer.Write( matConstList.SelectMatConst(i).ez);
				writer.Write( matConstList.SelectMatConst(i).gyz);
				writer.Write( matConstList.SelectMatConst(i).gzx);
				writer.Write( matConstList.SelectMatConst(i).gxy);
				writer.Write( matConstList.SelectMatConst(i).pyz);
				writer.Write( matConstList.SelectMatConst(i).pzx);
				writer.Write( matConstList.SelectMatConst(i).pxy);
				writer.Write( matConstList.SelectMatConst(i).c11);
				writer.Write( matConstList.SelectMatConst(i).c22);
				writer.Write( matConstList.SelectMatConst(i).c33);
				writer.Write( matConstList.SelectMatConst(i).c12);
				writer.Write( matConstList.SelectMatConst(i).c13);
				writer.Write( matConstList.SelectMatConst(i).c23);
				writer.Write( matConstList.SelectMatConst(i).c44);
				writer.Write( matConstList.SelectMatConst(i).c55);
				writer.Write( matConstList.SelectMatConst(i).c66);
				writer.Write( matConstList.SelectMatConst(i).x11);
				writer.Write( matConstList.SelectMatConst(i).x22);
				writer.Write( matConstList.SelectMatConst(i).x33);
				writer.Write( matConstList.SelectMatConst(i).x12);
				writer.Write( matConstList.SelectMatConst(i).x13);
				writer.Write( matConstList.SelectMatConst(i).x23);
				writer.Write( matConstList.SelectMatConst(i).x44);
				writer.Write( matConstList.SelectMatConst(i).x55);
				writer.Write( matConstList.SelectMatConst(i).x66);
				writer.Write( matConstList.SelectMatConst(i).lossfactor);
				writer.Write( matConstList.SelectMatConst(i).lossfactorFreq);
				writer.Write( matConstList.SelectMatConst(i).etax);
				writer.Write( matConstList.SelectMatConst(i).etay);
				writer.Write( matConstList.SelectMatConst(i).etaz);
				writer.Write( matConstList.SelectMatConst(i).dbm);
				writer.Write( matConstList.SelectMatConst(i).dbmFreq);
				writer.Write( matConstList.SelectMatConst(i).timeskip);
			}
			// Per PML box: its names, surface and constant indices, then direction, reduction,
			// layer and taper values for x, y and z.
			writer.Write(pmlBoxList.Count);
			for(int i=0; i<pmlBoxList.Count; ++i)
			{
				writer.Write( pmlBoxList.SelectPMLBox(i).PMLBoxName);
				writer.Write( pmlBoxList.SelectPMLBox(i).matName);
				writer.Write( pmlBoxList.SelectPMLBox(i).startSurfIndex);
				writer.Write( pmlBoxList.SelectPMLBox(i).endSurfIndex);
				writer.Write( pmlBoxList.SelectPMLBox(i).matConstIndex);
				writer.Write( pmlBoxList.SelectPMLBox(i).dirX);
				writer.Write( pmlBoxList.SelectPMLBox(i).dirY);
				writer.Write( pmlBoxList.SelectPMLBox(i).dirZ);
				writer.Write( pmlBoxList.SelectPMLBox(i).reductionX);
				writer.Write( pmlBoxList.SelectPMLBox(i).reductionY);
				writer.Write( pmlBoxList.SelectPMLBox(i).reductionZ);
				writer.Write( pmlBoxList.SelectPMLBox(i).layerX);
				writer.Write( pmlBoxList.SelectPMLBox(i).layerY);
				writer.Write( pmlBoxList.SelectPMLBox(i).layerZ);
				writer.Write( pmlBoxList.SelectPMLBox(i).taperX);
				writer.Write( pmlBoxList.SelectPMLBox(i).taperY);
				writer.Write( pmlBoxList.SelectPMLBox(i).taperZ);
			}
			// Material name strings come last in the file.
			writer.Write(matList.Count);
			for(int i=0; i<matList.Count; i++)
			{
				writer.Write( matList.SelectString(i));
			}
			// These lines run only if every earlier write and parse succeeded, because any
			// exception skips them.
			saveMenu.Enabled = true;
			saveButton.Enabled = true;
			saveCurrentMenu.Enabled = true;
			saveCurrentButton.Enabled = true;
			statusLabel.Text = "Writing fdi file completed";
		}
		/// <summary>
		/// Open: lets the user pick a file and loads it through readVersion. The dialog's file name
		/// is cleared first, so no previous name is offered.
		/// </summary>
		private void openMenu_Click(object sender, System.EventArgs e)
		{
			openFileDialog2.FileName="";
			if( openFileDialog2.ShowDialog()==DialogResult.OK )
			{
				try
				{
					// The DirectX display is closed before reading and reopened afterwards, also
					// after an IOException.
					closeDXFDisp();
					readVersion(openFileDialog2.FileName);
					reopenDXFDisp();
				}
				catch(IOException )
				{
					MessageBox.Show("Indicated file is busy (#18)","File Read Error");
					reopenDXFDisp();
				}
			}
		}
		/// <summary>
		/// Opens the file, reads the version string and hands the stream to the matching reader. On
		/// success it makes the file current, updates the title and calls allUpdate and
		/// renewCameraPostition. If the file cannot be opened, the FileStream constructor throws
		/// before the try block, so the exception reaches the caller. openMenu_Click catches that
		/// exception when it is an IOException, for example a missing file.
		/// </summary>
		public void readVersion(string fileName)
		{
			using( FileStream stream = new FileStream(
				       fileName, FileMode.Open, FileAccess.Read ) )
			{
				using( BinaryReader reader = new BinaryReader(stream) )
				{
					try
					{
						statusLabel.Text = "Reading fdi file";
						// statusInitialize runs before reading and again in every failure handler,
						// so a failed read ends in the same state that a fresh read starts from.
						statusInitialize();
						// changingSelectedItems is set back to false only on the success path
						// below.
						changingSelectedItems = true;

						string ver = reader.ReadString();
						// The two older versions share readData10100 and only warn the user about
						// settings to recheck. An unknown version string is a format error.
						if(ver == "fdi Ver. 1.00.00")
						{
							MessageBox.Show("This fdi file conforms to the old version (1.00.00). Please check the PMLs, especially their reduction settings.", "Alert");
							readData10100(stream, reader);
						}
						else if(ver == "fdi Ver. 1.01.00")
						{
							MessageBox.Show("This fdi file conforms to the old version (1.01.00). Please check the CheckRpt Checkbox.", "Alert");
							readData10100(stream, reader);
						}
						else if(ver == "fdi Ver. 1.01.01")
						{
							readData10101(stream, reader);
						}
						else
						{
							// An unknown version string raises a FormatException, which the
							// handler below reports as #16.
							throw new FormatException();
						}

						changingSelectedItems = false;
						saveMenu.Enabled = true;
						saveButton.Enabled = true;
						saveCurrentMenu.Enabled = true;
						saveCurrentButton.Enabled = true;
						// The file becomes current only after its data has been read completely. A
						// failed read keeps the previous name and title.
						currentFileName = fileName;
						int delim = currentFileName.LastIndexOf('.');
						currentFileNameTrim = currentFileName.Substring(0,delim);
						delim = currentFileName.LastIndexOf(Path.DirectorySeparatorChar);
						currentFileNameTrim = currentFileNameTrim.Substring(delim+1, currentFileNameTrim.Length - delim - 1);
						this.Text = "VA-FDTD INTERFACE - "+currentFileNameTrim;
						// allUpdate runs after the state and the name are set, so it sees the
						// loaded data.
						allUpdate();

					
						statusLabel.Text = "Reading fdi file completed";
						renewCameraPostition();
					}
					catch(NullReferenceException )
					{
						if( reader != null )
							reader.Close();
						statusInitialize();
						MessageBox.Show("Reading fdi file failed (#14)","File Read Error");
					}
					catch(EndOfStreamException )
					{
						if( reader != null )
							reader.Close();
						statusInitialize();
						MessageBox.Show("Reading fdi file failed (#15)","File Read Error");
					}
					catch(FormatException )
					{
						if( reader != null )
							reader.Close();
						statusInitialize();
						MessageBox.Show("Reading fdi file failed (#16)","File Read Error");
					}
					catch(IOException )
					{
						if( reader != null )
							reader.Close();
						statusInitialize();
						MessageBox.Show("Reading fdi file failed (#17)","File Read Error");
					}
					finally
					{
						// The finally block closes the reader on every path. Closing it more than
						// once, here, in a handler and again through the using blocks, does no
						// harm.
						if( reader != null )
							reader.Close();
					}
				}
			}
		}
	}
}
