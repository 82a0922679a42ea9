/*
 * Runs a two-dimensional grid time-stepping solve from the form. It reads a binary .fdc parameter
 * file and a .fds per-cell file that sit beside the current file, then fixes the outer ring of
 * cells. Depending on outputMode it either writes a run header with source and receiver files, or
 * builds quad meshes of the solid and fluid cells for VTK snapshots. It then calls
 * Function.pml_setting_2D once and, for each of tx steps, calls the Function update methods in a
 * fixed order on shared local arrays, writing receiver, plane and VTK output as it goes. The
 * fields ix, jx, tx and tdr are overwritten from the .fdc header, stage times are logged to a .out
 * file, and IsAborting or a disposed form ends the loops early.
 */
using System;
using System.IO;
using System.Windows.Forms;

using FDTD_CORE;

namespace FDTD_SOLVER
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Everything below, including reading the inputs, runs only when the save dialog returns
		/// OK; cancelling changes nothing. Every output path is built from the chosen file name,
		/// and every input path from currentFileName.
		/// </summary>
		private void FDTD_2D()
		{
			this.saveFileDialog1.FileName=currentFileNameTrim;
			if (saveFileDialog1.ShowDialog()==DialogResult.OK){
			// At this level only OutOfMemoryException is caught; after it, the label and title
			// updates at the end of the method still run.
			try{
				this.progressLabelAll.Text="Initializing";
				// DoEvents lets the form repaint the new label text before the long allocation and
				// reading work blocks the thread.
				Application.DoEvents();
				// All grid arrays, and source and sourceSum, are sized from the ix, jx and tx
				// values held before the .fdc header is read. Later loops run to the header's
				// ix+1, jx+1 and tx, so the values read must not exceed the ones used here.
				// Indices 0 and ix+1 (jx+1) form a ring of border cells around the interior 1..ix
				// by 1..jx.
				short [,]		mat = new short[ix+2,jx+2];
				short [,]		active = new short[ix+2,jx+2];
				short [,,]		boundary = new short[ix+2,jx+2,2];
				short [,,]		face = new short[ix+2,jx+2,2];
				short [,,]		surfIdx = new short[ix+2,jx+2,2];
				short [,,]		surfSub = new short[ix+2,jx+2,2];
				// The material tables have 257 slots. Slot 0 holds defaults set after reading, and
				// slots 1..polyUCount come from the file. Every value stored in mat is used
				// directly as an index into them, so it must lie between 0 and 256.
				double []		polyU0 = new double[257];
				double []		polyU1 = new double[257];
				double []		polyU2 = new double[257];
				double []		polyU3 = new double[257];
				double []		polyU4 = new double[257];
				double []		polyU5 = new double[257];
				double []		polyU6 = new double[257];
				double []		polyU7 = new double[257];
				double []		polyU8 = new double[257];
				double [,]		polyUPair = new double[257,2];
				// The polyV tables are filled from slot 2 upward. Slot 1 gets fixed defaults after
				// reading, and slot 0 is never written.
				double [,]		polyV0 = new double[257,2];
				double [,]		polyV1 = new double[257,2];
				double [,]		polyV2 = new double[257,2];
				// Surface rows are stored from index 1, so the reader below allows at most 131070
				// of them in this 131072-row array.
				double [,]		surf = new double[131072,7];
				int []			matMode = new int[257];
				double [,]		vxA = new double[ix+2,jx+2];
				double [,]		vxB = new double[ix+2,jx+2];
				double [,]		vyA = new double[ix+2,jx+2];
				double [,]		vyB = new double[ix+2,jx+2];
				double [,]		vxC = new double[ix+2,jx+2];
				double [,]		vyC = new double[ix+2,jx+2];
				// Each cell holds three components by two sides in memA, memB and memC. All are
				// zeroed below before the first Function call receives them.
				double [,,,]	memA = new double[ix+2,jx+2,3,2];
				double [,,,]	memB = new double[ix+2,jx+2,3,2];
				double [,,,]	memC = new double[ix+2,jx+2,3,2];
				double [,]		fieldA = new double[ix+2,jx+2];
				double [,]		fieldB = new double[ix+2,jx+2];
				double [,]		fieldC = new double[ix+2,jx+2];
				double [,]		fieldD = new double[ix+2,jx+2];
				double [,]		fieldE = new double[ix+2,jx+2];
				double [,]		fieldF = new double[ix+2,jx+2];
				double [,,]		pmlCoef = new double[ix+2,jx+2,2];
				double [,,,]	pmlCoef2 = new double[ix+2,jx+2,2,2];
				double [,,]		normWork = new double[ix+2,jx+2,2];
				double [,,]		stored = new double[ix+2,jx+2,2];
				double [,]		pressure = new double[ix+2,jx+2];
				double []		source = new double[tx];
				double []		sourceSum = new double[tx];
				double [,,]		cellSize = new double[ix+2,jx+2,2];
				double [,,]		velocity = new double[ix+2,jx+2,2];
				double [,,]		displacement = new double[ix+2,jx+2,2];
				double [,,]		solidEdge = new double[ix+2,jx+2,2];
				double [,,]		deformed = new double[ix+2,jx+2,2];
				double []		coordX = new double[ix+2];
				double []		coordY = new double[jx+2];
				// These index arrays are allocated only after the counting passes. When outputMode
				// is 1 no counting runs, so they end up with zero rows.
				int [,]			solidPoints;
				int [,]			solidCells;
				int [,]			fluidPoints;
				int [,]			fluidCells;
				int [,]			fluidCellIndex;
				double			hdr1=0.0e0;
				double			hdr2=0.0e0;
				double			hdr3=0.0e0;
				double			hdr4=0.0e0;
				double			originX=0.0e0;
				double			hdr6=0.0e0;
				double			originY=0.0e0;
				double			hdr8=0.0e0;
				int				polyUCount=0;
				int				polyVCount=0;
				int				surfCount=0;
				int				cellCount=0;
				int				recvCount=0;
				int				planeCount=0;
				int				step=0;
				int				xi=0;
				int				yj=0;
				int				setting3=0;
				int				setting4=0;
				int				setting1=0;
				int				setting2=0;
				int				outputMode=0;
				int				fileInterval=0;
				int				vtkInterval=0;
				double			scale=0.0e0;
				int				side=0;
				int				comp=0;
				int				progressRem=0;
				double			dt=0.0e0;
				double			posX=0.0e0;
				double			posY=0.0e0;
				int				fileRem=0;
				int				solidCellCount=0;
				int				fluidCellCount=0;
				int				solidPointCount=0;
				int				fluidPointCount=0;
				int				solidCellNo=0;
				int				fluidCellNo=0;
				int				solidPointNo=0;
				int				fluidPointNo=0;
				// The receiver and plane lists have 65536 slots each, so recvCount and planeCount
				// read from the file must stay within that.
				int [] recvId = new int[65536];
				int [] recvX = new int[65536];
				int [] recvY = new int[65536];
				int [] planeIdx = new int[65536];
				double [] recvValue = new double[65536];
				int				mode=0;
				int				sepIndex=0;
				String			stem="";
				String			dirPart="";
				String			basePath="";

				Application.DoEvents();
				// The log path replaces the chosen file's last extension with .out. A name without
				// '.' makes LastIndexOf return -1, and Substring then throws.
				int		dotIndex=saveFileDialog1.FileName.LastIndexOf('.');
				string	logPath=saveFileDialog1.FileName.Substring(0,dotIndex)+".out";
				// The log writer stays open for the whole run and is closed by the outer finally,
				// so each stage can append a timestamped line.
				System.IO.TextWriter	sw=System.IO.File.CreateText(logPath);
				try{
					sw.WriteLine("VA-FDTD SOLVER 2D");
					sw.WriteLine("Process           start     : "+System.DateTime.Now.ToString());

					//-----------------------------------------------------------
					//																		
					//	reading fdc-file
					//																		
					//-----------------------------------------------------------
					int fdcDot=currentFileName.LastIndexOf('.');
					string	fdcPath=currentFileName.Substring(0,fdcDot)+".fdc";
					FileStream inFile2 = new FileStream(fdcPath,FileMode.Open,FileAccess.Read);

					try{
						BinaryReader br = new BinaryReader(inFile2);
						try{
							this.progressLabelAll.Text="Reading";
							// Every .fdc value is stored as a double, and counts and indices are
							// cast to int. The header holds one skipped value, then ix, jx and tx,
							// which overwrite the form fields. Next come eight geometry values, of
							// which two become originX and originY, then two skipped values and
							// four integer settings.
							br.ReadDouble();				ix=(int)br.ReadDouble();	jx=(int)br.ReadDouble();	tx=(int)br.ReadDouble();
							hdr1=br.ReadDouble();		hdr2=br.ReadDouble();		hdr3=br.ReadDouble();		hdr4=br.ReadDouble();		originX=br.ReadDouble();	hdr6=br.ReadDouble();		originY=br.ReadDouble();	hdr8=br.ReadDouble();
							br.ReadDouble();	br.ReadDouble();
							setting1=(int)br.ReadDouble();	setting2=(int)br.ReadDouble();	setting3=(int)br.ReadDouble();	setting4=(int)br.ReadDouble();

							//	source
							tdr=(int)br.ReadDouble();
							// Only min(tdr, tx) samples are consumed, so the layout assumes tdr
							// does not exceed tx. Past tdr the source is zero while sourceSum
							// keeps the running total. Example: samples 1 and 2 with tdr=2 and
							// tx=3 give source 1,2,0 and sourceSum 1,3,3.
							double sum=0.0e0;
							for (int ts=0; ts<tx; ts++){
								if (ts<tdr){source[ts]=br.ReadDouble(); sum+=source[ts]; sourceSum[ts]=sum;}else{source[ts]=0.0e0;sourceSum[ts]=sum;}
							}
							// recievers
							recvCount=(int)br.ReadDouble();
							// Each receiver record is three doubles: an id, then the x and y cell
							// indices that later select its material for the header.
							for (int rc=0; rc<recvCount; rc++){
								recvId[rc]=(int)br.ReadDouble();						recvX[rc]=(int)br.ReadDouble();						recvY[rc]	=(int)br.ReadDouble();	}

							// xs
							planeCount=(int)br.ReadDouble();
							for (int pl=0; pl<planeCount; pl++){
								planeIdx[pl]=(int)br.ReadDouble();						}

							outputMode=(int)br.ReadDouble();
							fileInterval=(int)br.ReadDouble();
							vtkInterval=(int)br.ReadDouble();
							scale=br.ReadDouble();

							// poly_u
							polyUCount=(int)br.ReadDouble();
							// Material records start at slot 1, with twelve values each: nine
							// polyU columns, a pair and the mode. Slot 0 is left for the defaults
							// written after the file is closed.
							for (int pu=0; pu<polyUCount; pu++){
								polyU0[pu+1]=br.ReadDouble();				polyU1[pu+1]=br.ReadDouble();				polyU2[pu+1]=br.ReadDouble();				polyU3[pu+1]=br.ReadDouble();				polyU4[pu+1]=br.ReadDouble();			polyU5[pu+1]=br.ReadDouble();				polyU6[pu+1]=br.ReadDouble();				polyU7[pu+1]=br.ReadDouble();				polyU8[pu+1]=br.ReadDouble();				polyUPair[pu+1,0]=br.ReadDouble();				polyUPair[pu+1,1]=br.ReadDouble();				matMode[pu+1]=(int)br.ReadDouble();	}

							// poly_v
							polyVCount=(int)br.ReadDouble();
							for (int pv=0; pv<polyVCount; pv++){
								polyV0[pv+2,0]=br.ReadDouble();				polyV0[pv+2,1]=br.ReadDouble();				polyV1[pv+2,0]=br.ReadDouble();				polyV1[pv+2,1]=br.ReadDouble();				polyV2[pv+2,0]=br.ReadDouble();				polyV2[pv+2,1]=br.ReadDouble();	}

							// rs
							surfCount=(int)br.ReadDouble();
							// The limit keeps surf[sf+1,...] inside the array. The thrown
							// FormatException is caught by the handler just below, so a second
							// message box follows and IsAborting stays set.
							if (surfCount>131070){MessageBox.Show("Reading fdc file failed","surfCount overflow");IsAborting=true;throw new System.FormatException();}
							for (int sf=0; sf<surfCount; sf++){
								surf[sf+1,0]=br.ReadDouble();				surf[sf+1,1]=br.ReadDouble();				surf[sf+1,2]=br.ReadDouble();				surf[sf+1,3]=br.ReadDouble();				surf[sf+1,4]=br.ReadDouble();				surf[sf+1,5]=br.ReadDouble();				surf[sf+1,6]=br.ReadDouble();	}

							// poly_k
							cellCount=(int)br.ReadDouble();
							// cellCount is the number of records the .fds reader will consume, and
							// dt is passed to every Function call. Cell extents follow for the
							// whole padded grid, x index outer, two per cell.
							dt=br.ReadDouble();
							for (int gx=0; gx<=ix+1; gx++){
								for (int gy=0; gy<=jx+1; gy++){
									cellSize[gx,gy,0]=br.ReadDouble();
									cellSize[gx,gy,1]=br.ReadDouble();
								}
							}
						}
						catch (System.NullReferenceException){ MessageBox.Show("Reading fdc file failed","Read File Error"); IsAborting = true; if (br!=null) br.Close(); }
						catch (System.IO.EndOfStreamException){ MessageBox.Show("Reading fdc file failed","Read File Error"); IsAborting = true; if (br!=null) br.Close(); }
						catch (System.FormatException){ MessageBox.Show("Reading fdc file failed","Read File Error"); IsAborting = true; if (br!=null) br.Close(); }
						finally{ if (br!=null) br.Close(); }
					}
					finally{ if (inFile2 !=null) inFile2.Close(); }
					// A caught read error does not leave the method. The flag is set, and the
					// later stages still run on whatever values were read until a loop that checks
					// IsAborting stops.
					Application.DoEvents();
					// Slot 0 receives its defaults after reading, so the border ring, which is
					// forced to material 0 below, always looks up these values. polyU4[0]=1 makes
					// slot 0 nonzero, but the mesh tests also require mat!=0, which keeps border
					// cells out of both meshes.
					polyU0[0]=0.0e0;					polyU1[0]=0.0e0;						polyU2[0]=0.0e0;						polyU3[0]=0.0e0;						polyU4[0]=1.0e0;					polyU5[0]=0.0e0;						polyU6[0]=0.0e0;						polyU7[0]=0.0e0;						polyU8[0]=1.0e0;						polyUPair[0,0]=0.0e0;					polyUPair[0,1]=0.0e0;					matMode[0]=1000000;
					// polyV slot 1 receives its defaults here; the file's rows start at slot 2.
					polyV0[1,0]=0.0e0;				polyV0[1,1]=0.0e0;					polyV1[1,0]=0.0e0;					polyV1[1,1]=0.0e0;					polyV2[1,0]=1.0e0;				polyV2[1,1]=1.0e0;

					//-----------------------------------------------------------
					//																		
					//	reading fds-file
					//																		
					//-----------------------------------------------------------
					try{
						// The .fds path swaps currentFileName's extension for .fds. A missing file
						// is caught below and sets IsAborting, and read errors are caught inside.
						int fdsDot=currentFileName.LastIndexOf('.');
						string fdsPath=currentFileName.Substring(0,fdsDot)+".fds";
						FileStream inFile = new FileStream(fdsPath,FileMode.Open,FileAccess.Read);
						try{
							BinaryReader br = new BinaryReader(inFile);
							try{
								// Records are numbered from 1 with jx+1 records per x index.
								// Record cn therefore goes to xi=(cn-1)/(jx+1) and yj=(cn-1) mod
								// (jx+1); for example, jx=4 and cn=7 give xi=1, yj=1. Each record
								// holds ten Int16 values: material, active flag, and two each of
								// boundary, face, surface index and surface sub-index.
								for (int cn=1; cn<=cellCount; cn++){
									xi=(int)(((double)(cn-1))/((double)(jx+1)));				System.Math.DivRem(cn-1,jx+1,out yj);
									mat[xi,yj]=br.ReadInt16();		active[xi,yj]=br.ReadInt16();		boundary[xi,yj,0]=br.ReadInt16();		boundary[xi,yj,1]=br.ReadInt16();		face[xi,yj,0]=br.ReadInt16();		face[xi,yj,1]=br.ReadInt16();	surfIdx[xi,yj,0]=br.ReadInt16();	surfIdx[xi,yj,1]=br.ReadInt16();	surfSub[xi,yj,0]=br.ReadInt16();	surfSub[xi,yj,1]=br.ReadInt16();
								}
							}
							catch (System.NullReferenceException){ MessageBox.Show("Reading fds file failed","Read File Error"); IsAborting = true; if (br!=null) br.Close(); }
							catch (System.IO.EndOfStreamException){ MessageBox.Show("Reading fds file failed","Read File Error"); IsAborting = true; if (br!=null) br.Close(); }
							catch (System.FormatException){ MessageBox.Show("Reading fds file failed","Read File Error"); IsAborting = true; if (br!=null) br.Close(); }
							finally{ if (br!=null) br.Close(); }
						}
						finally{ if (inFile !=null) inFile.Close(); }
					}
					catch (System.IO.FileNotFoundException){ MessageBox.Show("Reading fds file failed","Read File Error"); IsAborting = true; }
					Application.DoEvents();

					//-----------------------------------------------------------
					//																		
					//	initializing work arrays and boundaries
					//																		
					//-----------------------------------------------------------
					for (xi=0; xi<=ix+1; xi++){
						for (yj=0; yj<=jx+1; yj++){
							for (comp=0; comp<=2; comp++){
								for (side=0; side<=1; side++){
									// Every cell, component and side starts at zero, so the first
									// update reads zeros.
									memA[xi,yj,comp,side]=0.0e0;		memB[xi,yj,comp,side]=0.0e0;		memC[xi,yj,comp,side]=0.0e0;
								}
							}
						}
					}
					// The four outer lines of cells get zero face values in both components,
					// overwriting whatever the .fds file held there. Corner cells are written
					// twice with the same value.
					xi=0;
					for (yj=0; yj<=jx+1; yj++){
						for (comp=0; comp<=1; comp++){
							face[xi,yj,comp]=0;
						}
					}
					xi=ix+1;
					for (yj=0; yj<=jx+1; yj++){
						for (comp=0; comp<=1; comp++){
							face[xi,yj,comp]=0;
						}
					}
					yj=0;
					for (xi=0; xi<=ix+1; xi++){
						for (comp=0; comp<=1; comp++){
							face[xi,yj,comp]=0;
						}
					}
					yj=jx+1;
					for (xi=0; xi<=ix+1; xi++){
						for (comp=0; comp<=1; comp++){
							face[xi,yj,comp]=0;
						}
					}
					// The same ring is then given material 0, active 1 and boundary 1 in both
					// components. With mat at 0, these cells never enter the solid or fluid meshes
					// and always read the slot-0 defaults.
					xi=0;
					for (yj=0; yj<=jx+1; yj++){
						mat[xi,yj]=0;			active[xi,yj]=1;
						for (comp=0; comp<=1; comp++){
							boundary[xi,yj,comp]=1;
						}
					}
					xi=ix+1;
					for (yj=0; yj<=jx+1; yj++){
						mat[xi,yj]=0;			active[xi,yj]=1;
						for (comp=0; comp<=1; comp++){
							boundary[xi,yj,comp]=1;
						}
					}
					yj=0;
					for (xi=0; xi<=ix+1; xi++){
						mat[xi,yj]=0;			active[xi,yj]=1;
						for (comp=0; comp<=1; comp++){
							boundary[xi,yj,comp]=1;
						}
					}
					yj=jx+1;
					for (xi=0; xi<=ix+1; xi++){
						mat[xi,yj]=0;			active[xi,yj]=1;
						for (comp=0; comp<=1; comp++){
							boundary[xi,yj,comp]=1;
						}
					}
					Application.DoEvents();

					//-----------------------------------------------------------
					//																		
					//	making a data file for source
					//																		
					//-----------------------------------------------------------
					if (outputMode==0 || outputMode==1){
						// With outputMode 0 or 1, raw binary files are written beside the chosen
						// output; first, the first tdr source samples go to name_source as
						// doubles.
						int srcDot=saveFileDialog1.FileName.LastIndexOf('.');
						string srcPath=saveFileDialog1.FileName.Substring(0,srcDot)+"_source";
						FileStream outFile1 = new FileStream(srcPath,FileMode.Create,FileAccess.Write);
						try{
							BinaryWriter bw = new BinaryWriter(outFile1);
							try{
								for(int ts=0; ts<tdr; ts++){
									bw.Write(source[ts]);
								}
							}
							catch (System.NullReferenceException){ MessageBox.Show("Writing source file failed","Write File Error"); IsAborting = true; }
							finally{ if (bw!=null) bw.Close(); }
						}
						finally{ if (outFile1 !=null) outFile1.Close(); }

						// The chosen file itself receives doubles in this order: dt, ix, jx, a
						// constant 2, tx, fileInterval, hdr1 to hdr4, two zeros, originX, hdr6,
						// originY, hdr8, two more zeros, and recvCount. After that come the
						// receiver ids, each receiver cell's matMode, planeCount with a 2 per
						// plane, ix widths along row 1, jx heights along column 1, and two closing
						// 1.0 values.
						FileStream outFile2 = new FileStream(saveFileDialog1.FileName,FileMode.Create,FileAccess.Write);
						try{
							BinaryWriter bw = new BinaryWriter(outFile2);
							try{
								bw.Write(dt);				bw.Write((double)ix);				bw.Write((double)jx);				bw.Write(2.0e0);					bw.Write((double)tx);				bw.Write((double)fileInterval);		bw.Write(hdr1);						bw.Write(hdr2);						bw.Write(hdr3);						bw.Write(hdr4);						bw.Write(0.0e0);	bw.Write(0.0e0);	bw.Write(originX);				bw.Write(hdr6);				bw.Write(originY);				bw.Write(hdr8);				bw.Write(0.0e0);	bw.Write(0.0e0);	bw.Write((double)recvCount);

								for(int rc=0; rc<recvCount; rc++){
									bw.Write((double)recvId[rc]);	
								}
								// Receiver coordinates index mat directly, so they must lie within
								// 0..ix+1 and 0..jx+1; the material found there then selects the
								// matMode entry.
								for(int rc=0; rc<recvCount; rc++){
									bw.Write((double)matMode[(int)mat[recvX[rc],recvY[rc]]]);	
								}
								bw.Write((double)planeCount);
								for(int pl=0; pl<planeCount; pl++){
									bw.Write(2.0e0);	
								}
								for(int gx=1; gx<=ix; gx++){
									bw.Write(cellSize[gx,1,0]);					
								}
								for(int gy=1; gy<=jx; gy++){
									bw.Write(cellSize[1,gy,1]);					
								}
								bw.Write(1.0e0);				bw.Write(1.0e0);
							}
							catch (System.NullReferenceException){ MessageBox.Show("Writing ini file failed","Write File Error"); IsAborting = true; }
							finally{ if (bw!=null) bw.Close(); }
						}
						finally{ if (outFile2 !=null) outFile2.Close(); }

						// One file per receiver (name_rpt0, name_rpt1 and so on) is created or
						// truncated here, so the per-step appends in the time loop start from an
						// empty file on each run.
						for(int rc=0; rc<recvCount; rc++){
							int rptDot=saveFileDialog1.FileName.LastIndexOf('.');
							string rptPath=saveFileDialog1.FileName.Substring(0,rptDot)+"_rpt"+rc;
							FileStream outFile3 = new FileStream(rptPath,FileMode.Create,FileAccess.Write);
							try{
							}
							finally{ if (outFile3 !=null) outFile3.Close(); }
						}
					}

					//-----------------------------------------------------------
					//																		
					//	vtk - initializing
					//																		
					//-----------------------------------------------------------
					if (outputMode==0 || outputMode==2){
						// With outputMode 0 or 2, quad meshes of the solid and fluid cells are
						// built for the VTK snapshots. solidEdge is cleared first because the
						// marking below only ever sets flags to 1.
						for(xi=0; xi<=ix+1; xi++){
							for (yj=0; yj<=jx+1; yj++){
								for (comp=0; comp<=1; comp++){
									solidEdge[xi,yj,comp]=0.0e0;
								}
							}
						}
						Application.DoEvents();
						sw.WriteLine("Preprocess for ParaView out : "+System.DateTime.Now.ToString());

						// making coordinate array
						coordX[0]=originX;
						// Node coordinates accumulate cell extents from the origin, taking widths
						// along row 1 and heights along column 1, so the grid is treated as a
						// tensor product. Example: originX 0 with widths 0.1 and 0.2 gives coordX
						// 0, 0.1, 0.3.
						for (xi=1; xi<=ix; xi++){
							coordX[xi]=coordX[xi-1]+cellSize[xi,1,0];
						}
						coordY[0]=originY;
						for (yj=1; yj<=jx; yj++){
							coordY[yj]=coordY[yj-1]+cellSize[1,yj,1];
						}
						Application.DoEvents();
						sw.WriteLine("ParaView-solid cell  count  : "+System.DateTime.Now.ToString());

						// re-indexing
						solidCellCount=0;
						// A cell counts as solid when its material's polyU4 is nonzero, its
						// material is not 0 and it is active. The fluid test further down differs
						// only in requiring polyU4 to be zero.
						for (xi=1; xi<=ix; xi++){
							for (yj=1; yj<=jx; yj++){
								if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){solidCellCount++;}
							}
						}
						Application.DoEvents();
						sw.WriteLine("ParaView-solid point count  : "+System.DateTime.Now.ToString());

						// Nodes run over 0..ix by 0..jx, and node (xi,yj) is the shared corner of
						// cells xi..xi+1 by yj..yj+1. A node is kept when any of those cells
						// passes the solid test. The branches narrow the test on the outer node
						// lines: corner (0,0) sees only cell (1,1), corner (ix,jx) sees only cell
						// (ix,jx), and edge nodes see two cells.
						solidPointCount=0;
						for (xi=0; xi<=ix; xi++){
							for (yj=0; yj<=jx; yj++){
								if (xi==0 && yj==0){
									if (polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){solidPointCount++;}
								}
								else if (xi==ix && yj==jx){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){solidPointCount++;}
								}
								else if (yj==0){
									if (polyU4[(int)mat[xi,yj+1]]!=0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){solidPointCount++;}
								}
								else if (xi==0){
									if (polyU4[(int)mat[xi+1,yj]]!=0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){solidPointCount++;}
								}
								else if (yj==jx){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi+1,yj]]!=0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1){solidPointCount++;}
								}
								else if (xi==ix){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi,yj+1]]!=0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1){solidPointCount++;}
								}
								else if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || (polyU4[(int)mat[xi+1,yj]]!=0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || (polyU4[(int)mat[xi,yj+1]]!=0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1))){solidPointCount++;}
							}
						}
					}
					Application.DoEvents();

					// The arrays are sized from the counts. The fill pass below repeats the count
					// tests exactly, so its running number ends equal to solidPointCount. Points
					// are stored with x outer and y inner.
					solidPoints=new int[solidPointCount,2];
					solidCells=new int[solidCellCount,4];
					if(outputMode==0 || outputMode==2){
						sw.WriteLine("ParaView-solid point index  : "+System.DateTime.Now.ToString());
						solidPointNo=0;
						for (xi=0; xi<=ix; xi++){
							for (yj=0; yj<=jx; yj++){
								if (xi==0 && yj==0){
									if (polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){
										solidPointNo++;			solidPoints[solidPointNo-1,0]=xi;		solidPoints[solidPointNo-1,1]=yj;
									}
								}
								else if (xi==ix && yj==jx){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){
										solidPointNo++;			solidPoints[solidPointNo-1,0]=xi;		solidPoints[solidPointNo-1,1]=yj;
									}
								}
								else if (yj==0){
									if (polyU4[(int)mat[xi,yj+1]]!=0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){
										solidPointNo++;			solidPoints[solidPointNo-1,0]=xi;		solidPoints[solidPointNo-1,1]=yj;
									}
								}
								else if (xi==0){
									if (polyU4[(int)mat[xi+1,yj]]!=0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){
										solidPointNo++;			solidPoints[solidPointNo-1,0]=xi;		solidPoints[solidPointNo-1,1]=yj;
									}
								}
								else if (yj==jx){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi+1,yj]]!=0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1){
										solidPointNo++;			solidPoints[solidPointNo-1,0]=xi;		solidPoints[solidPointNo-1,1]=yj;
									}
								}
								else if (xi==ix){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi,yj+1]]!=0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1){
										solidPointNo++;			solidPoints[solidPointNo-1,0]=xi;		solidPoints[solidPointNo-1,1]=yj;
									}
								}
								else if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || (polyU4[(int)mat[xi+1,yj]]!=0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || (polyU4[(int)mat[xi,yj+1]]!=0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]!=0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1))){
									solidPointNo++;			solidPoints[solidPointNo-1,0]=xi;		solidPoints[solidPointNo-1,1]=yj;
								}
							}
						}
						Application.DoEvents();
						progressBarAll.Minimum=0;	progressBarAll.Maximum=ix;		progressBarAll.Value=0;
						progressLabelAll.Text="Solid";
						sw.WriteLine("ParaView-solid point assoc. : "+System.DateTime.Now.ToString());
						solidCellNo=0;
						// Each solid cell's corners are found by linear search for nodes
						// (xi-1,yj-1), (xi,yj-1), (xi,yj) and (xi-1,yj), which is
						// counter-clockwise quad order. Every corner of a solid cell passed the
						// node test, so each search finds a match. The cost grows with cells times
						// points.
						for (xi=1; xi<=ix; xi++){
							for (yj=1; yj<=jx; yj++){
								if (polyU4[(int)mat[xi,yj]]!=0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){
									solidCellNo++;
									for (int pt=1; pt<=solidPointCount; pt++){
										if (solidPoints[pt-1,0]==xi-1 && solidPoints[pt-1,1]==yj-1){solidCells[solidCellNo-1,0]=pt-1;	break;}
									}
									for (int pt=1; pt<=solidPointCount; pt++){
										if (solidPoints[pt-1,0]==xi && solidPoints[pt-1,1]==yj-1){solidCells[solidCellNo-1,1]=pt-1;	break;}
									}
									for (int pt=1; pt<=solidPointCount; pt++){
										if (solidPoints[pt-1,0]==xi && solidPoints[pt-1,1]==yj){solidCells[solidCellNo-1,2]=pt-1;		break;}
									}
									for (int pt=1; pt<=solidPointCount; pt++){
										if (solidPoints[pt-1,0]==xi-1 && solidPoints[pt-1,1]==yj){solidCells[solidCellNo-1,3]=pt-1;	break;}
									}
								}
							}
							Application.DoEvents();
							// Aborting or closing the form stops the association after the current
							// x column, but the fluid passes that follow still run.
							if (IsAborting || this.Created==false){break;}
						}
						sw.WriteLine("ParaView-fluid cell  count  : "+System.DateTime.Now.ToString());
						// The fluid passes mirror the solid ones using the polyU4==0 test,
						// producing the node and quad lists for the pressure mesh.
						fluidCellCount=0;
						for (xi=1; xi<=ix; xi++){
							for (yj=1; yj<=jx; yj++){
								if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){fluidCellCount++;}
							}
						}
						Application.DoEvents();
						sw.WriteLine("ParaView-fluid point count  : "+System.DateTime.Now.ToString());
						fluidPointCount=0;
						for (xi=0; xi<=ix; xi++){
							for (yj=0; yj<=jx; yj++){
								if (xi==0 && yj==0){
									if (polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){fluidPointCount++;}
								}
								else if (xi==ix && yj==jx){
									if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){fluidPointCount++;}
								}
								else if (yj==0){
									if (polyU4[(int)mat[xi,yj+1]]==0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){fluidPointCount++;}
								}
								else if (xi==0){
									if (polyU4[(int)mat[xi+1,yj]]==0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){fluidPointCount++;}
								}
								else if (yj==jx){
									if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi+1,yj]]==0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1){fluidPointCount++;}
								}
								else if (xi==ix){
									if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi,yj+1]]==0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1){fluidPointCount++;}
								}
								else if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || (polyU4[(int)mat[xi+1,yj]]==0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || (polyU4[(int)mat[xi,yj+1]]==0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1))){
									fluidPointCount++;
								}
							}
						}
						Application.DoEvents();
					}

					// These arrays are sized from the fluid counts, which stay zero when
					// outputMode is 1.
					fluidPoints=new int[fluidPointCount,2];
					fluidCells=new int[fluidCellCount,4];
					fluidCellIndex=new int[fluidCellCount,2];
					if(outputMode==0 || outputMode==2){
						sw.WriteLine("ParaView-fluid point index  : "+System.DateTime.Now.ToString());
						fluidPointNo=0;
						for (xi=0; xi<=ix; xi++){
							for (yj=0; yj<=jx; yj++){
								if (xi==0 && yj==0){
									if (polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){
										fluidPointNo++;			fluidPoints[fluidPointNo-1,0]=xi;		fluidPoints[fluidPointNo-1,1]=yj;
									}
								}
								else if (xi==ix && yj==jx){
									if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){
										fluidPointNo++;			fluidPoints[fluidPointNo-1,0]=xi;		fluidPoints[fluidPointNo-1,1]=yj;
									}
								}
								else if (yj==0){
									if (polyU4[(int)mat[xi,yj+1]]==0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){
										fluidPointNo++;			fluidPoints[fluidPointNo-1,0]=xi;		fluidPoints[fluidPointNo-1,1]=yj;
									}
								}
								else if (xi==0){
									if (polyU4[(int)mat[xi+1,yj]]==0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1){
										fluidPointNo++;			fluidPoints[fluidPointNo-1,0]=xi;		fluidPoints[fluidPointNo-1,1]=yj;
									}
								}
								else if (yj==jx){
									if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi+1,yj]]==0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1){
										fluidPointNo++;			fluidPoints[fluidPointNo-1,0]=xi;		fluidPoints[fluidPointNo-1,1]=yj;
									}
								}
								else if (xi==ix){
									if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || polyU4[(int)mat[xi,yj+1]]==0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1){
										fluidPointNo++;			fluidPoints[fluidPointNo-1,0]=xi;		fluidPoints[fluidPointNo-1,1]=yj;
									}
								}
								else if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1 || (polyU4[(int)mat[xi+1,yj]]==0.0e0 && mat[xi+1,yj]!=0 && active[xi+1,yj]==1 || (polyU4[(int)mat[xi,yj+1]]==0.0e0 && mat[xi,yj+1]!=0 && active[xi,yj+1]==1 || polyU4[(int)mat[xi+1,yj+1]]==0.0e0 && mat[xi+1,yj+1]!=0 && active[xi+1,yj+1]==1))){
									fluidPointNo++;			fluidPoints[fluidPointNo-1,0]=xi;		fluidPoints[fluidPointNo-1,1]=yj;
								}
							}
						}
						Application.DoEvents();
						progressBarAll.Minimum=0;	progressBarAll.Maximum=ix;		progressBarAll.Value=0;
						progressLabelAll.Text="Fluid";
						sw.WriteLine("ParaView-fluid point assoc. : "+System.DateTime.Now.ToString());
						fluidCellNo=0;
						for (xi=1; xi<=ix; xi++){
							for (yj=1; yj<=jx; yj++){
								if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){
									fluidCellNo++;
									for (int pt=1; pt<=fluidPointCount; pt++){
										if (fluidPoints[pt-1,0]==xi-1 && fluidPoints[pt-1,1]==yj-1){fluidCells[fluidCellNo-1,0]=pt-1;	break;}
									}
									for (int pt=1; pt<=fluidPointCount; pt++){
										if (fluidPoints[pt-1,0]==xi && fluidPoints[pt-1,1]==yj-1){fluidCells[fluidCellNo-1,1]=pt-1;	break;}
									}
									for (int pt=1; pt<=fluidPointCount; pt++){
										if (fluidPoints[pt-1,0]==xi && fluidPoints[pt-1,1]==yj){fluidCells[fluidCellNo-1,2]=pt-1;		break;}
									}
									for (int pt=1; pt<=fluidPointCount; pt++){
										if (fluidPoints[pt-1,0]==xi-1 && fluidPoints[pt-1,1]==yj){fluidCells[fluidCellNo-1,3]=pt-1;	break;}
									}
								}
							}
							Application.DoEvents();
							if (IsAborting || this.Created==false){break;}
						}
						sw.WriteLine("ParaView-fluid cell  index  : "+System.DateTime.Now.ToString());
						fluidCellNo=0;
						// This pass uses the same loop order and test as the fluid association
						// pass. As a result, entry n of fluidCellIndex holds the (xi,yj) of quad n
						// in fluidCells, and pressure values written per cell later line up with
						// the cell list.
						for (xi=1; xi<=ix; xi++){
							for (yj=1; yj<=jx; yj++){
								if (polyU4[(int)mat[xi,yj]]==0.0e0 && mat[xi,yj]!=0 && active[xi,yj]==1){
									fluidCellNo++;
									fluidCellIndex[fluidCellNo-1,0]=xi;	fluidCellIndex[fluidCellNo-1,1]=yj;
								}
							}
						}
						Application.DoEvents();
						sw.WriteLine("ParaView-solid/fluid judge  : "+System.DateTime.Now.ToString());
						// Component 0 flags the x-faces between cells xi and xi+1 on rows 1..jx
						// when either neighbour has nonzero polyU4; mat and active are not tested
						// here. At xi=0 and xi=ix only the interior neighbour is checked.
						// Component 1 below does the same for y-faces.
						for (xi=0; xi<=ix; xi++){
							for (yj=1; yj<=jx; yj++){
								if (xi==0){
									if (polyU4[(int)mat[xi+1,yj]]!=0){solidEdge[xi,yj,0]=1.0e0;}
								}
								else if (xi==ix){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0){solidEdge[xi,yj,0]=1.0e0;}
								}
								else if (polyU4[(int)mat[xi,yj]]!=0.0e0 || polyU4[(int)mat[xi+1,yj]]!=0.0e0){solidEdge[xi,yj,0]=1.0e0;}
							}
						}
						for (xi=1; xi<=ix; xi++){
							for (yj=0; yj<=jx; yj++){
								if (yj==0){
									if (polyU4[(int)mat[xi,yj+1]]!=0.0e0){solidEdge[xi,yj,1]=1.0e0;}
								}
								else if (yj==jx){
									if (polyU4[(int)mat[xi,yj]]!=0.0e0){solidEdge[xi,yj,1]=1.0e0;}
								}
								else if (polyU4[(int)mat[xi,yj]]!=0.0e0 || polyU4[(int)mat[xi,yj+1]]!=0.0e0){solidEdge[xi,yj,1]=1.0e0;}
							}
						}
						Application.DoEvents();
					}

					//-----------------------------------------------------------
					//																		
					//	pml_setting_2D
					//																		
					//-----------------------------------------------------------
					Function.pml_setting_2D(ix,jx,dt,mat,active,boundary,polyU0,polyU1,polyU2,polyUPair,polyV0,polyV1,polyV2,pmlCoef,pmlCoef2,cellSize,matMode);

					//-----------------------------------------------------------
					//																		
					//	time loop start
					//																		
					//-----------------------------------------------------------
					this.progressBarAll.Minimum=0;	this.progressBarAll.Maximum=100;	this.progressBarAll.Value=0;
					// Progress is shown in percent from here on, and startTime anchors the elapsed
					// and predicted time estimates.
					this.progressLabelAll.Text="Start";
					System.DateTime startTime=System.DateTime.Now;
					System.DateTime nowTime=System.DateTime.Now;
					System.TimeSpan elapsed=System.TimeSpan.Zero;
					double allSteps=(double)tx;					// all time steps
					double doneSteps=0.0e0;						// executed time steps
					int elapsedSeconds=0;
					int predictedSeconds=0;
					System.DateTime finishTime=System.DateTime.Now;

					//-----------------------------------------------------------
					//																		
					//	start simulaion
					//																		
					//-----------------------------------------------------------
					sw.WriteLine("Preprocess        completed : "+System.DateTime.Now.ToString());
					sw.WriteLine("Calculation       start     : "+System.DateTime.Now.ToString());
					// Steps are numbered 1..tx. Each step calls, in fixed order: x velocity, y
					// velocity, the normal update (which receives pressure, velocity and the
					// receiver arrays), the shear coupling, and the two stores. Each block ends
					// with DoEvents to keep the form responsive, then a check that leaves the loop
					// when IsAborting is set or the form is gone.
					for(step=1; step<=tx; step++){

						//	velocity - u-direction
						Function.vx_update_2D(step,ix,jx,setting1,setting2,setting3,setting4,tdr,dt,mat,polyU0,polyU1,surf,face,surfIdx,surfSub,pmlCoef2,vxA,vxB,vxC,memA,memB,memC,fieldA,fieldB,fieldE,fieldF,source,cellSize,matMode);
						Application.DoEvents();
						if (IsAborting || this.Created==false){break;}

						//	velocity - v-direction
						Function.vy_update_2D(step,ix,jx,setting1,setting2,setting3,setting4,tdr,dt,mat,polyU0,polyU2,surf,face,surfIdx,surfSub,pmlCoef2,vyA,vyB,vyC,memA,memB,memC,fieldC,fieldD,fieldE,fieldF,source,cellSize,matMode);
						Application.DoEvents();
						if (IsAborting || this.Created==false){break;}

						// velocity - triaxial normal
						Function.tnorm_update_2D(step,ix,jx,setting2,setting3,setting4,tx,dt,mat,polyU0,active,pmlCoef,polyU1,polyU2,polyU3,polyU4,polyU5,polyU6,polyU7,polyU8,face,vxA,vxB,vyA,vyB,vxC,vyC,fieldA,fieldB,fieldC,fieldD,fieldE,fieldF,velocity,normWork,pressure,sourceSum,recvCount,recvX,recvY,recvId,recvValue,cellSize,matMode,outputMode);
						// For each receiver, one double is appended per step, taken from recvValue
						// slot rc+1, so receiver rc's file grows by eight bytes each step. The
						// file is opened and closed on every append.
						if(outputMode==0 || outputMode==1){								// 0 - file+ParaView, 1 - file, 2 - ParaView
							for(int rc=0; rc<recvCount; rc++){
								int rptDot=saveFileDialog1.FileName.LastIndexOf('.');
								string rptPath=saveFileDialog1.FileName.Substring(0,rptDot)+"_rpt"+rc;
								FileStream outFile4 = new FileStream(rptPath,FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter rptWriter = new BinaryWriter(outFile4);
									try{
										rptWriter.Write(recvValue[rc+1]);
									}
									finally{ if (rptWriter!=null) rptWriter.Close(); }
								}
								finally{ if (outFile4 !=null) outFile4.Close(); }
							}
						}
						// Displacement is integrated from the velocity arrays as they stand after
						// the normal update: each face adds (vxA+vxB) or (vyA+vyB) times dt times
						// the matMode of the cell's material. It runs only for VTK output, over
						// the same face ranges as solidEdge.
						if (outputMode==0 || outputMode==2){					// 0 - file+ParaView, 1 - file, 2 - ParaView
							for(int xa=0; xa<=ix; xa++){
								for (int ya=1; ya<=jx; ya++){
									mode=matMode[(int)mat[xa,ya]];
									displacement[xa,ya,0]=displacement[xa,ya,0]+(vxA[xa,ya]+vxB[xa,ya])*dt*(double)mode;
								}
							}
							for(int xa=1; xa<=ix; xa++){
								for (int ya=0; ya<=jx; ya++){
									mode=matMode[(int)mat[xa,ya]];
									displacement[xa,ya,1]=displacement[xa,ya,1]+(vyA[xa,ya]+vyB[xa,ya])*dt*(double)mode;
								}
							}
						}
						Application.DoEvents();
						if (IsAborting || this.Created==false){break;}

						//	conjunction of normal stresses with shear stress on the staggered
						//  grid for 2D TM and 3D
						Function.txy_update_2D(step,ix,jx,dt,mat,active,face,pmlCoef,polyU4,polyU8,vxA,vxB,vyA,vyB,fieldE,fieldF,stored,cellSize,matMode);
						Application.DoEvents();
						if (IsAborting || this.Created==false){break;}

						//	store acoustic variables
						Function.vx_store_2D(step,ix,jx,vxA,vxB,stored,matMode,mat);
						// Both store calls come after txy_update_2D in each step and receive the
						// stored array that it also receives.
						Function.vy_store_2D(step,ix,jx,vyA,vyB,stored,matMode,mat);
						Application.DoEvents();
						if (IsAborting || this.Created==false){break;}

						if(outputMode==0 || outputMode==1){								// 0 - file+ParaView, 1 - file, 2 - ParaView
							// Plane files are written every fileInterval steps, so fileInterval
							// must be nonzero here or DivRem throws. The step is zero-padded to
							// eight digits: step 42 gives the suffix _00000042. The file names
							// differ only by the plane number pl.
							System.Math.DivRem(step,fileInterval,out fileRem);
							if (fileRem==0){
								for (int pl=0; pl<planeCount; pl++){
									int outDot=saveFileDialog1.FileName.LastIndexOf('.');
									string pStem=saveFileDialog1.FileName.Substring(0,outDot)+"_p_"+pl;
									string uStem=saveFileDialog1.FileName.Substring(0,outDot)+"_u_"+pl;
									String pPath="";
									String uPath="";
									if (step<=9){
										pPath=pStem+"_0000000"+step;
										uPath=uStem+"_0000000"+step;
									}
									else if (step<=99){
										pPath=pStem+"_000000"+step;
										uPath=uStem+"_000000"+step;
									}
									else if (step<=999){
										pPath=pStem+"_00000"+step;
										uPath=uStem+"_00000"+step;
									}
									else if (step<=9999){
										pPath=pStem+"_0000"+step;
										uPath=uStem+"_0000"+step;
									}
									else if (step<=99999){
										pPath=pStem+"_000"+step;
										uPath=uStem+"_000"+step;
									}
									else if (step<=999999){
										pPath=pStem+"_00"+step;
										uPath=uStem+"_00"+step;
									}
									else if (step<=9999999){
										pPath=pStem+"_0"+step;
										uPath=uStem+"_0"+step;
									}
									else{
										pPath=pStem+"_"+step;
										uPath=uStem+"_"+step;
									}

									// The pressure file holds ix*jx doubles, x index outer. Fluid
									// cells (polyU4 zero, material not 0) write their pressure and
									// every other cell writes 1.0e30, so each value's position
									// alone identifies its cell.
									FileStream outFile6 = new FileStream(pPath,FileMode.Create,FileAccess.Write);
									try{
										BinaryWriter pWriter = new BinaryWriter(outFile6);
										try{
											for(int xa=1; xa<=ix; xa++){
												for (int ya=1; ya<=jx; ya++){
													if (polyU4[(int)mat[xa,ya]]==0.0e0 && mat[xa,ya]!=0){
														pWriter.Write(pressure[xa,ya]);
													}
													else{
														pWriter.Write((double)1.0e30);
													}
												}
											}
										}
										finally{ if (pWriter!=null) pWriter.Close(); }
									}
									finally{ if (outFile6 !=null) outFile6.Close(); }

									// The velocity file holds only solid cells, four doubles each:
									// x and y position plus originX and originY, then the two
									// velocity components. Positions start half a first cell back
									// and add each width, so uniform 0.01 cells give 0.005, 0.015
									// and so on. Only x 1..ix-1 and y 1..jx-1 are visited.
									FileStream outFile7 = new FileStream(uPath,FileMode.Create,FileAccess.Write);
									try{
										BinaryWriter uWriter = new BinaryWriter(outFile7);
										try{
											posX=-cellSize[1,1,0]/2.0e0;
											for (int xa=1; xa<=ix-1; xa++){
												posX+=cellSize[xa,1,0];
												posY=-cellSize[1,1,1]/2.0e0;
												for (int ya=1; ya<=jx-1; ya++){
													posY+=cellSize[1,ya,1];
													if (mat[xa,ya]!=0 && polyU4[(int)mat[xa,ya]]!=0.0e0){
														uWriter.Write(posX+originX);
														uWriter.Write(posY+originY);
														uWriter.Write(velocity[xa,ya,0]);
														uWriter.Write(velocity[xa,ya,1]);
													}
												}
											}
										}
										finally{ if (uWriter!=null) uWriter.Close(); }
									}
									finally{ if (outFile7 !=null) outFile7.Close(); }
								}
							}
						}
						if (outputMode==0 || outputMode==2){								// 0 - file+ParaView, 1 - file, 2 - ParaView
							// VTK snapshots use vtkInterval, which must be nonzero. The snapshot
							// number is step/vtkInterval, so step 300 with an interval of 100
							// writes number 3.
							if (step%vtkInterval==0){
								// Each node's displayed position is its grid coordinate plus the
								// flag-weighted mean of its two adjacent face displacements, times
								// scale. Example: in x, if only face (xi,yj) is flagged with
								// displacement 0.002 and scale is 100, the node shifts by 0.2;
								// with both faces flagged, the two values are averaged. Nodes with
								// no flagged face get 0.
								for (xi=0; xi<=ix; xi++){
									for (yj=0; yj<=jx; yj++){
										if (solidEdge[xi,yj,0]+solidEdge[xi,yj+1,0]!=0.0e0){
											deformed[xi,yj,0]=coordX[xi]+(solidEdge[xi,yj,0]*displacement[xi,yj,0]+solidEdge[xi,yj+1,0]*displacement[xi,yj+1,0])/(solidEdge[xi,yj,0]+solidEdge[xi,yj+1,0])*scale;
										}
										else{
											deformed[xi,yj,0]=0.0e0;
										}
										if (solidEdge[xi,yj,1]+solidEdge[xi+1,yj,1]!=0.0e0){
											deformed[xi,yj,1]=coordY[yj]+(solidEdge[xi,yj,1]*displacement[xi,yj,1]+solidEdge[xi+1,yj,1]*displacement[xi+1,yj,1])/(solidEdge[xi,yj,1]+solidEdge[xi+1,yj,1])*scale;
										}
										else{
											deformed[xi,yj,1]=0.0e0;
										}
									}
								}

								// dirPart keeps the trailing separator, and stem is the chosen
								// file name without its extension. For "case.dat" at snapshot 3,
								// the u file is "pv_case_u_00000003.vtk" in the same folder.
								sepIndex=saveFileDialog1.FileName.LastIndexOf('.');
								stem=saveFileDialog1.FileName.Substring(0,sepIndex);
								sepIndex=stem.LastIndexOf(Path.DirectorySeparatorChar);
								dirPart=stem.Substring(0,sepIndex+1);
								stem=stem.Substring(sepIndex+1,stem.Length-sepIndex-1);
								basePath="";

								// The snapshot number is zero-padded to eight digits in the same
								// way as the plane files.
								if (step/vtkInterval<=9){
									basePath=dirPart+"pv_"+stem+"_u_0000000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=99){
									basePath=dirPart+"pv_"+stem+"_u_000000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=999){
									basePath=dirPart+"pv_"+stem+"_u_00000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=9999){
									basePath=dirPart+"pv_"+stem+"_u_0000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=99999){
									basePath=dirPart+"pv_"+stem+"_u_000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=999999){
									basePath=dirPart+"pv_"+stem+"_u_00"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=9999999){
									basePath=dirPart+"pv_"+stem+"_u_0"+(step/vtkInterval);
								}
								else{
									basePath=dirPart+"pv_"+stem+"_u_"+(step/vtkInterval);
								}
								// making _u.vtk file
								FileStream uHeadFile = new FileStream(basePath+".vtk",FileMode.Create,FileAccess.Write);
								// The .vtk file is built by reopening it for each section: text
								// headers go through a StreamWriter and binary blocks through a
								// BinaryWriter in Append mode. Each writer is closed before the
								// next stream opens, which flushes its buffer so the sections land
								// in order.
								try{
									StreamWriter vtkText = new StreamWriter(uHeadFile);
									try{															// file name
										// The title line uses the base name without its folder,
										// taken after the last directory separator.
										int length=basePath.LastIndexOf(Path.DirectorySeparatorChar);
										string name=basePath.Substring(length+1,basePath.Length-length-1);

										vtkText.WriteLine("# vtk DataFile Version 2.0");
										vtkText.WriteLine(name+"_u.vtk");
										vtkText.WriteLine("BINARY");
										vtkText.WriteLine("DATASET UNSTRUCTURED_GRID");
										vtkText.WriteLine("POINTS {0:d} float",solidPointCount);

										vtkText.Close();
									}
									finally{ if (vtkText !=null) vtkText.Close(); }
								}
								finally{ if (uHeadFile !=null) uHeadFile.Close(); }

								// writing point data
								FileStream uPointFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter vtkBin = new BinaryWriter(uPointFile);
									try{
										// The legacy VTK binary format expects big-endian values,
										// so every value passes through convertEndianDouble. Each
										// point gets three coordinates, with z fixed at 0 for the
										// flat mesh.
										for(xi=0; xi<solidPointCount; xi++){
											vtkBin.Write(convertEndianDouble(deformed[solidPoints[xi,0],solidPoints[xi,1],0]));		vtkBin.Write(convertEndianDouble(deformed[solidPoints[xi,0],solidPoints[xi,1],1]));		vtkBin.Write(convertEndianDouble(0.0e0));
										}
										vtkBin.Close();
									}
									finally{ if (vtkBin !=null) vtkBin.Close(); }
								}
								finally{ if (uPointFile !=null) uPointFile.Close(); }

								FileStream uCellHeadFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									StreamWriter vtkText = new StreamWriter(uCellHeadFile);
									try{
										vtkText.WriteLine();
										// In the CELLS section each quad takes five integers, the
										// count 4 followed by four point indices, hence the size
										// 5*solidCellCount.
										vtkText.WriteLine("CELLS {0:d} {1:d}",solidCellCount,5*solidCellCount);
										vtkText.Close();
									}
									finally{ if (vtkText !=null) vtkText.Close(); }
								}
								finally{ if (uCellHeadFile !=null) uCellHeadFile.Close(); }

								FileStream uCellFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter vtkBin = new BinaryWriter(uCellFile);
									try{
										for(xi=0; xi<solidCellCount; xi++){
											vtkBin.Write(convertEndianInt(4));		vtkBin.Write(convertEndianInt(solidCells[xi,0]));		vtkBin.Write(convertEndianInt(solidCells[xi,1]));		vtkBin.Write(convertEndianInt(solidCells[xi,2]));		vtkBin.Write(convertEndianInt(solidCells[xi,3]));
										}
										vtkBin.Close();
									}
									finally{ if (vtkBin !=null) vtkBin.Close(); }
								}
								finally{ if (uCellFile !=null) uCellFile.Close(); }

								FileStream uTypeHeadFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									StreamWriter vtkText = new StreamWriter(uTypeHeadFile);
									try{
										vtkText.WriteLine();
										vtkText.WriteLine("CELL_TYPES {0:d}",solidCellCount);
										vtkText.Close();
									}
									finally{ if (vtkText !=null) vtkText.Close(); }
								}
								finally{ if (uTypeHeadFile !=null) uTypeHeadFile.Close(); }

								FileStream uTypeFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter vtkBin = new BinaryWriter(uTypeFile);
									try{
										for(xi=0; xi<solidCellCount; xi++){
											// Cell type 9 is the VTK quad type, written once per
											// cell.
											vtkBin.Write(convertEndianInt(9));
										}
										vtkBin.Close();
									}
									finally{ if (vtkBin !=null) vtkBin.Close(); }
								}
								finally{ if (uTypeFile !=null) uTypeFile.Close(); }
								
								// making _p.vtk file
								sepIndex=saveFileDialog1.FileName.LastIndexOf('.');
								stem=saveFileDialog1.FileName.Substring(0,sepIndex);
								sepIndex=stem.LastIndexOf(Path.DirectorySeparatorChar);
								dirPart=stem.Substring(0,sepIndex+1);
								stem=stem.Substring(sepIndex+1,stem.Length-sepIndex-1);
								basePath="";

								if (step/vtkInterval<=9){
									basePath=dirPart+"pv_"+stem+"_p_0000000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=99){
									basePath=dirPart+"pv_"+stem+"_p_000000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=999){
									basePath=dirPart+"pv_"+stem+"_p_00000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=9999){
									basePath=dirPart+"pv_"+stem+"_p_0000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=99999){
									basePath=dirPart+"pv_"+stem+"_p_000"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=999999){
									basePath=dirPart+"pv_"+stem+"_p_00"+(step/vtkInterval);
								}
								else if (step/vtkInterval<=9999999){
									basePath=dirPart+"pv_"+stem+"_p_0"+(step/vtkInterval);
								}
								else{
									basePath=dirPart+"pv_"+stem+"_"+(step/vtkInterval);
								}
								// The pressure snapshot mirrors the solid one, but its points are
								// the undeformed coordinates of the fluid nodes, and it ends with
								// a CELL_DATA block holding one pressure value per fluid cell.
								FileStream pHeadFile = new FileStream(basePath+".vtk",FileMode.Create,FileAccess.Write);
								try{																	// file name
									StreamWriter vtkText = new StreamWriter(pHeadFile);
									try{
										int length=basePath.LastIndexOf(Path.DirectorySeparatorChar);
										string name=basePath.Substring(length+1,basePath.Length-length-1);

										vtkText.WriteLine("# vtk DataFile Version 2.0");
										vtkText.WriteLine(name+"_p.vtk");
										vtkText.WriteLine("BINARY");
										vtkText.WriteLine("DATASET UNSTRUCTURED_GRID");
										vtkText.WriteLine("POINTS {0:d} float",fluidPointCount);

										vtkText.Close();
									}
									finally{ if (vtkText !=null) vtkText.Close(); }
								}
								finally{ if (pHeadFile !=null) pHeadFile.Close(); }

								// writing point data
								FileStream pPointFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter vtkBin = new BinaryWriter(pPointFile);
									try{
										for(xi=0; xi<fluidPointCount; xi++){
											vtkBin.Write(convertEndianDouble(coordX[fluidPoints[xi,0]]));
											vtkBin.Write(convertEndianDouble(coordY[fluidPoints[xi,1]]));
											vtkBin.Write(convertEndianDouble(0.0e0));
										}
										vtkBin.Close();
									}
									finally{ if (vtkBin !=null) vtkBin.Close(); }
								}
								finally{ if (pPointFile !=null) pPointFile.Close(); }

								FileStream pCellHeadFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									StreamWriter vtkText = new StreamWriter(pCellHeadFile);
									try{
										vtkText.WriteLine();
										vtkText.WriteLine("CELLS {0:d} {1:d}",fluidCellCount,5*fluidCellCount);
										vtkText.Close();
									}
									finally{ if (vtkText !=null) vtkText.Close(); }
								}
								finally{ if (pCellHeadFile !=null) pCellHeadFile.Close(); }

								FileStream pCellFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter vtkBin = new BinaryWriter(pCellFile);
									try{
										for(xi=0; xi<fluidCellCount; xi++){
											vtkBin.Write(convertEndianInt(4));		vtkBin.Write(convertEndianInt(fluidCells[xi,0]));		vtkBin.Write(convertEndianInt(fluidCells[xi,1]));		vtkBin.Write(convertEndianInt(fluidCells[xi,2]));		vtkBin.Write(convertEndianInt(fluidCells[xi,3]));
										}
										vtkBin.Close();
									}
									finally{ if (vtkBin !=null) vtkBin.Close(); }
								}
								finally{ if (pCellFile !=null) pCellFile.Close(); }

								FileStream pTypeHeadFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									StreamWriter vtkText = new StreamWriter(pTypeHeadFile);
									try{
										vtkText.WriteLine();
										vtkText.WriteLine("CELL_TYPES {0:d}",fluidCellCount);
										vtkText.Close();
									}
									finally{ if (vtkText !=null) vtkText.Close(); }
								}
								finally{ if (pTypeHeadFile !=null) pTypeHeadFile.Close(); }

								FileStream pTypeFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter vtkBin = new BinaryWriter(pTypeFile);
									try{
										for(xi=0; xi<fluidCellCount; xi++){
											vtkBin.Write(convertEndianInt(9));
										}
										vtkBin.Close();
									}
									finally{ if (vtkBin !=null) vtkBin.Close(); }
								}
								finally{ if (pTypeFile !=null) pTypeFile.Close(); }

								// The scalar block follows the CELL_TYPES section. Its values are
								// taken in fluidCellIndex order so they match the cells listed
								// above.
								FileStream pDataHeadFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									StreamWriter vtkText = new StreamWriter(pDataHeadFile);
									try{
										vtkText.WriteLine("CELL_DATA {0:d}",fluidCellCount);
										vtkText.WriteLine("SCALARS Sound_Pressure float");
										vtkText.WriteLine("LOOKUP_TABLE default");
										vtkText.Close();
									}
									finally{ if (vtkText !=null) vtkText.Close(); }
								}
								finally{ if (pDataHeadFile !=null) pDataHeadFile.Close(); }

								FileStream pDataFile = new FileStream(basePath+".vtk",FileMode.Append,FileAccess.Write);
								try{
									BinaryWriter vtkBin = new BinaryWriter(pDataFile);
									try{
										for(xi=0; xi<fluidCellCount; xi++){
											vtkBin.Write(convertEndianDouble(pressure[fluidCellIndex[xi,0],fluidCellIndex[xi,1]]));
										}
										vtkBin.Close();
									}
									finally{ if (vtkBin !=null) vtkBin.Close(); }
								}
								finally{ if (pDataFile !=null) pDataFile.Close(); }
							}
						}
						// For tx of 100 or more, the display refreshes every (int)(tx/100) steps;
						// shorter runs refresh every step. Example: tx=250 refreshes every 2
						// steps, and step 2 shows (int)(0.8)+1 = 1 %. The cap at 100 matters
						// because the +1 would give 101 at the last step.
						if(tx>=100){
							System.Math.DivRem(step,(int)(tx/100.0e0),out progressRem);
							if (progressRem==0){
								this.progressBarAll.Value=System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1);
								this.progressLabelAll.Text=string.Format("{0:0} %",System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1));
								this.Text=string.Format("{0:0} %",System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1))+" VA-FDTD SOLVER - "+this.currentFileNameTrim;
								nowTime=System.DateTime.Now;
								elapsed=nowTime-startTime;
								elapsedSeconds=(int)elapsed.TotalSeconds;
								this.timeAllLabel.Text=sec2date(elapsedSeconds);
								doneSteps=((double)(step));
								// The predicted total scales elapsed time by tx over the steps
								// done: 30 s after 50 of 200 steps predicts 120 s.
								predictedSeconds=(int)(elapsed.TotalSeconds/doneSteps*allSteps);
								this.predictedTimeLabel.Text=sec2date(predictedSeconds);
								// The finish time parses sec2date's text back with TimeSpan.Parse,
								// so that text must be in a form Parse accepts.
								finishTime=startTime.Add(System.TimeSpan.Parse(sec2date(predictedSeconds)));
								this.finishDateLabel.Text=finishTime.ToString();
								sw.WriteLine(string.Format("Calculation {0,3} % completed : "+System.DateTime.Now.ToString(),System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1)));
							}
						}
						else{
							// This branch repeats the refresh block above on every step of a short
							// run.
							this.progressBarAll.Value=System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1);
							this.progressLabelAll.Text=string.Format("{0:0} %",System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1));
							this.Text=string.Format("{0:0} %",System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1))+" VA-FDTD SOLVER - "+this.currentFileNameTrim;
							nowTime=System.DateTime.Now;
							elapsed=nowTime-startTime;
							elapsedSeconds=(int)elapsed.TotalSeconds;
							this.timeAllLabel.Text=sec2date(elapsedSeconds);
							doneSteps=((double)(step));
							predictedSeconds=(int)(elapsed.TotalSeconds/doneSteps*allSteps);
							this.predictedTimeLabel.Text=sec2date(predictedSeconds);
							finishTime=startTime.Add(System.TimeSpan.Parse(sec2date(predictedSeconds)));
							this.finishDateLabel.Text=finishTime.ToString();
							sw.WriteLine(string.Format("Calculation {0,3} % completed : "+System.DateTime.Now.ToString(),System.Math.Min(100,(int)(((double)(step))/((double)tx)*100.0e0)+1)));
						}
						Application.DoEvents();
						if (IsAborting || this.Created==false){break;}
					}
					// This line is written both when the loop runs to tx and when it breaks early.
					sw.WriteLine("Process           completed : "+System.DateTime.Now.ToString());
				}
				finally{ if (sw !=null) sw.Close(); }
			}
			catch (System.OutOfMemoryException)
			{ MessageBox.Show("Out of memory","Memory Allocation Error");}

			// This runs after the log is closed. The abort flag is reset here so the next run
			// starts clear, and the title drops its percentage.
			if(this.IsAborting){this.progressLabelAll.Text="Aborted"; this.IsAborting=false;}
			else{this.progressLabelAll.Text="Completed";}
			this.Text="VA-FDTD SOLVER - "+this.currentFileNameTrim;
			}
		}

	}
}
