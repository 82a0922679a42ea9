/*
 * Handles the calculate button, which both starts and aborts an export. On a first press it asks
 * for an output path, optionally writes a CSV of receiving points, then writes a binary file to
 * that path. The file holds grid sizes, step count, region and PML bounds, frequency, time span,
 * source, receivers, observation planes, output format, material constants, PML boxes, structures
 * and one spacing record per padded grid cell. It can also write a PML check text file and then
 * offer a shape export. A press while IsCalculating is set only raises IsAborting, which the cell
 * loops poll after Application.DoEvents; an aborted binary file is deleted. The 2D checkbox and
 * the XZ/YZ/XY radio buttons decide which axes each record carries.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX;
using System.IO;
using Microsoft.Win32;
using System.Text;
namespace FDTD_INTERFACE{
	/// <summary>
	/// MainForme_guiCalc の概要の説明です。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form{
		/// <summary>########3.計算ボタンクリック時に呼び出されるサブルーチン#########
		/// </summary>
		private void calcButton_Click(object sender, System.EventArgs e)
		{

			//打抜構造を消去
			closeDXFDisp();
			// This runs on every press, including the cancelled dialog and the abort press, so the
			// list is emptied on every path.
			msdConstList.Clear();

			// When no write is under way, the press starts one. Otherwise the else branch only
			// sets IsAborting, and the write already running picks that flag up at its next poll.
			if (IsCalculating == false)
			{
				// The dialog is pre-filled with currentFileNameTrim. Cancelling skips the whole
				// block, so no flag, control or file changes; only the display is reopened.
				saveFileDialog2.FileName = currentFileNameTrim;
				if (saveFileDialog2.ShowDialog() == DialogResult.OK)
				{
					//計算中フラグをON
					IsCalculating = true;

					// The start and abort commands are swapped so that, while the file is being
					// written, only the abort entries stay usable.
					calcMenu.Enabled = false;		// calcMenu無効
					calcToolButton.Enabled = false;		// calcToolButton無効
					calcExitMenu.Enabled = true;		// calcExitMenu有効
					calcExitToolButton.Enabled = true;	// calcExitToolButton有効

					// This is paired with allControlEnabled(false) near the end, which runs after
					// every output file is written, whether the write succeeded, failed or was
					// aborted.
					allControlDisabled(false);

					this.statusLabel.Text = "Writing fdc file";

					// totalTurn is the number of spacing records the cell loops will emit, with
					// each axis padded by two cells. For example, ix = jx = kx = 10 in 3D gives 12
					// * 12 * 12 = 1728.
					int totalTurn = 0;
					if (this.calc2dCheckBox.Checked == false)
					{
						totalTurn = (this.ix + 2) * (this.jx + 2) * (this.kx + 2);
					}
					else
					{
						// The three radio buttons are tested one after another without else, a
						// pattern used throughout the method. If none is checked in 2D, totalTurn
						// stays 0.
						if (this.surfXZ2dRadioButton.Checked == true)
						{
							totalTurn = (this.ix + 2) * (this.kx + 2);
						}
						if (this.surfYZ2dRadioButton.Checked == true)
						{
							totalTurn = (this.jx + 2) * (this.kx + 2);
						}
						if (this.surfXY2dRadioButton.Checked == true)
						{
							totalTurn = (this.ix + 2) * (this.jx + 2);
						}
					}

					//	progressBarの割合で表示する回数を制限する
					int reso = 1;
					// reso is the number of cells per progress step, so the bar advances about
					// once per percent. With fewer than 100 cells it stays 1, and every cell
					// advances the bar; for example, 64 cells reach only 64 of 100.
					if (totalTurn >= 100)
					{
						// For example, 1728 / 100 = 17.28 rounds to 17, so cells 0, 17, ..., 1717
						// give 102 increments. ProgressBar.Increment stops at Maximum, so the
						// overshoot is clamped at 100.
						reso = (int)Math.Round((double)totalTurn / 100.0);
					}

					// This holds the output of Math.DivRem and is reused by every cell loop below.
					int remainder = 0;
					progressBar.Minimum = 0;
					progressBar.Maximum = 100;
					progressBar.Value = 0;

					progressPercent.Text = "0 %";

					if (this.checkRptCheckBox.Checked == true)
					{
						// The report name is the chosen path up to its last dot, plus "_rpt.csv";
						// for example, "run.fdc" becomes "run_rpt.csv".
						int xx = this.saveFileDialog2.FileName.LastIndexOf('.');
						string rptFileName = (this.saveFileDialog2.FileName.Substring(0, xx)) + "_rpt.csv";
						// The CSV is written before the binary file and outside its try block, so
						// it stays on disk even when the binary write later fails or is aborted.
						using (var fs = new FileStream(rptFileName, FileMode.Create, FileAccess.Write))
						{
							using (var sw = new StreamWriter(fs, Encoding.Default))
							{
								for (int n = 0; n < this.rptList.Count; n++)
								{
									// Each row holds: number, entered x,y,z, the grid indices
									// found for them, then the grid coordinates at those indices (index i is
									// grid point i - 1, as in shapeOutput).
									sw.WriteLine(n + "," + rptList[n].pt.x + "," + rptList[n].pt.y + "," + rptList[n].pt.z + "," + this.xGridList.searchIndex(rptList[n].pt.x) + "," + this.yGridList.searchIndex(rptList[n].pt.y) + "," + this.zGridList.searchIndex(rptList[n].pt.z) + "," + this.xGridList.searchPoint(this.xGridList.searchIndex(rptList[n].pt.x) - 1) + "," + this.yGridList.searchPoint(this.yGridList.searchIndex(rptList[n].pt.y) - 1) + "," + this.zGridList.searchPoint(this.zGridList.searchIndex(rptList[n].pt.z) - 1));

								}
							}
						}
					}

					//出力ファイル名を指定し、ファイルを開く
					FileStream fdcFile = null;
					// This is set only when the cell loops end with IsAborting raised. It then
					// causes the binary file to be deleted and the export question to be skipped.
					bool fdcAborted = false;
					// If opening the file fails, the #31 message is shown and fdcFile stays null.
					// The binary block is then skipped, but the check file and the restoring of
					// controls below still run.
					try
					{
						fdcFile = new FileStream(this.saveFileDialog2.FileName, FileMode.Create, FileAccess.Write);
					}
					catch (IOException)
					{
						MessageBox.Show("Writing fds file failed (#31)", "Write File Error");
					}
					catch (UnauthorizedAccessException)
					{
						MessageBox.Show("Writing fds file failed (#31)", "Write File Error");
					}

					// The BinaryWriter wraps fdcFile, and disposing it at the end of the using
					// block also closes the underlying stream.
					if (fdcFile != null)
					using (var wt = new BinaryWriter(fdcFile))
					{
						// Counts, indices, flags and codes are all cast to double before writing.
						// The order of the writes below is the only structure the file has, so
						// every branch must keep the same sequence.
						try
						{
							//2次元計算
							if (this.calc2dCheckBox.Checked == true)
							{
								// The first value records the dimension, 2.0 or 3.0, and this
								// decides how many axis values every later record holds.
								wt.Write(2.0);
							}

							//3次元計算の場合
							else
							{
								wt.Write(3.0);
							}

							// The cell counts are written only for the axes in the chosen plane in
							// 2D, or for all three axes in 3D.
							if (this.calc2dCheckBox.Checked == true)
							{
								if (this.surfXZ2dRadioButton.Checked == true)
								{
									wt.Write((double)this.ix);
									wt.Write((double)this.kx);
								}
								if (this.surfYZ2dRadioButton.Checked == true)
								{
									wt.Write((double)this.jx);
									wt.Write((double)this.kx);
								}
								if (this.surfXY2dRadioButton.Checked == true)
								{
									wt.Write((double)this.ix);
									wt.Write((double)this.jx);
								}
							}
							//3次元計算の場
							else
							{
								wt.Write((double)this.ix);
								wt.Write((double)this.jx);
								wt.Write((double)this.kx);
							}

							// The step count is tmax / dt truncated toward zero; both text boxes
							// use the same unit, so the unit cancels out. For example, 100 / 0.3 =
							// 333.33 is written as 333. Text that does not parse raises
							// FormatException, which the #30 handler catches.
							wt.Write((double)(int)(double.Parse(this.tmaxTextBox.Text) / double.Parse(this.dtTextBox.Text)));

							//2次元計算の場合
							if (this.calc2dCheckBox.Checked == true)
							{
								//XZ面でカット
								if (this.surfXZ2dRadioButton.Checked == true)
								{
									// The region bounds held by surfList come first, then the PML
									// bounds, each limited to the two in-plane axes, X and Z here.
									wt.Write(surfList.minX);
									wt.Write(surfList.maxX);
									wt.Write(surfList.minZ);
									wt.Write(surfList.maxZ);
									//PML
									wt.Write(surfList.pminX);
									wt.Write(surfList.pmaxX);
									wt.Write(surfList.pminZ);
									wt.Write(surfList.pmaxZ);
								}

								//YZ面でカット
								if (this.surfYZ2dRadioButton.Checked == true)
								{
									// The YZ plane uses the same layout with Y in place of X.
									wt.Write(surfList.minY);
									wt.Write(surfList.maxY);
									wt.Write(surfList.minZ);
									wt.Write(surfList.maxZ);

									//PML
									wt.Write(surfList.pminY);
									wt.Write(surfList.pmaxY);
									wt.Write(surfList.pminZ);
									wt.Write(surfList.pmaxZ);
								}

								//XY面でカット
								if (this.surfXY2dRadioButton.Checked == true)
								{
									// The XY plane writes X and Y bounds, followed by the X and Y
									// PML bounds.
									wt.Write(surfList.minX);
									wt.Write(surfList.maxX);
									wt.Write(surfList.minY);
									wt.Write(surfList.maxY);

									//PML
									wt.Write(surfList.pminX);
									wt.Write(surfList.pmaxX);
									wt.Write(surfList.pminY);
									wt.Write(surfList.pmaxY);
								}
							}
							//3次元計算の場合
							else
							{
								// In 3D the layout is min and max for X, Y and Z, then the PML min
								// and max for X, Y and Z, giving twelve values.
								wt.Write(surfList.minX);
								wt.Write(surfList.maxX);
								wt.Write(surfList.minY);
								wt.Write(surfList.maxY);
								wt.Write(surfList.minZ);
								wt.Write(surfList.maxZ);

								//PML
								wt.Write(surfList.pminX);
								wt.Write(surfList.pmaxX);
								wt.Write(surfList.pminY);
								wt.Write(surfList.pmaxY);
								wt.Write(surfList.pminZ);
								wt.Write(surfList.pmaxZ);
							}

							//最高周波数
							//周波数単位:1(GHz)
							if (this.unitFreq == 1)
							{
								// The frequency is written in the unit of unitFreq 1. For example,
								// unitFreq 2 with 2500 in the box writes 2500 / 1000 = 2.5.
								wt.Write(double.Parse(this.maxFreqTextBox.Text));
							}
							//周波数単位:2(MHz)
							else if (this.unitFreq == 2)
							{
								wt.Write(double.Parse(this.maxFreqTextBox.Text) / 1000);
							}
							//周波数単位:3(Hz)
							else if (this.unitFreq == 3)
							{
								wt.Write(double.Parse(this.maxFreqTextBox.Text) / 1000000);
							}

							//最大計算回数(μs)
							if (this.unitTime == 0)
							{
								// tmax is rescaled by unitTime: 0 divides by 1000000, 1 divides by
								// 1000 and 2 leaves it as is. For example, 50 with unitTime 1
								// writes 0.05. dt uses the same divisors further down.
								wt.Write(double.Parse(this.tmaxTextBox.Text) / 1000000);
							}
							//最大計算回数(ns)
							else if (this.unitTime == 1)
							{
								wt.Write(double.Parse(this.tmaxTextBox.Text) / 1000);
							}
							//最大計算回数(ps)
							else if (this.unitTime == 2)
							{
								wt.Write(double.Parse(this.tmaxTextBox.Text));
							}

							//==========================
							//##### Distexnsion ###### #/
							//==========================
							if (this.distexCheckBox.Checked == true)
							{
								// The checkbox is stored as 1 or 0.
								wt.Write((double)1);
							}
							else
							{
								wt.Write((double)0);
							}

							//励振条件
							if (this.calc2dCheckBox.Checked == true)
							{
								if (surfXZ2dRadioButton.Checked == true)
								{
									// sourceSel uses the same selection index for every plane, and
									// each plane remaps its allowed entries to codes 0 to 4. For
									// XZ, selections 0, 1, 2, 5 and 6 map to 0 to 4, while 3 and 4
									// throw; the general catch reports that throw as an incorrect
									// direction (#32).
									switch (sourceSel)
									{
										case 0:
											wt.Write((double)0);	//定電圧励振　Ex
											break;
										case 1:
											wt.Write((double)1);	//定電圧励振　Ez
											break;
										case 2:
											wt.Write((double)2);	//定電圧励振　Hy
											break;
										case 3:
											throw new System.Exception();
										case 4:
											throw new System.Exception();
										case 5:
											wt.Write((double)3);	//定電圧励振　Hx
											break;
										case 6:
											wt.Write((double)4);	//定電圧励振　Hz
											break;
									}
									// The source point is converted to grid indices on the two
									// in-plane axes through searchIndex.
									int xP = this.xGridList.searchIndex(this.sourcePoint.x);
									int zP = this.zGridList.searchIndex(this.sourcePoint.z);
									wt.Write((double)xP);
									wt.Write((double)zP);
								}

								if (surfYZ2dRadioButton.Checked == true)
								{
									// For YZ, selections 0, 3, 4, 5 and 6 map to codes 0 to 4,
									// while 1 and 2 throw.
									switch (sourceSel)
									{
										case 0:
											wt.Write((double)0);	//定電圧励振　Ey
											break;
										case 1:
											throw new System.Exception();
										case 2:
											throw new System.Exception();
										case 3:
											wt.Write((double)1);	//定電圧励振　Ez
											break;
										case 4:
											wt.Write((double)2);	//定電圧励振　Hy
											break;
										case 5:
											wt.Write((double)3);	//定電圧励振　Hz
											break;
										case 6:
											wt.Write((double)4);	//定電圧励振　Hx
											break;
									}
									int yP = this.yGridList.searchIndex(this.sourcePoint.y);
									int zP = this.zGridList.searchIndex(this.sourcePoint.z);
									wt.Write((double)yP);
									wt.Write((double)zP);
								}

								if (surfXY2dRadioButton.Checked == true)
								{
									// For XY, selections 0 to 4 map directly to codes 0 to 4,
									// while 5 and 6 throw.
									switch (sourceSel)
									{
										case 0:
											wt.Write((double)0);	//定電圧励振　Ex
											break;
										case 1:
											wt.Write((double)1);	//定電圧励振　Ey
											break;
										case 2:
											wt.Write((double)2);	//定電圧励振　Hx
											break;
										case 3:
											wt.Write((double)3);	//定電圧励振　Hy
											break;
										case 4:
											wt.Write((double)4);	//定電圧励振　Hz
											break;
										case 5:
											throw new System.Exception();
										case 6:
											throw new System.Exception();
									}
									int xP = this.xGridList.searchIndex(this.sourcePoint.x);
									int yP = this.yGridList.searchIndex(this.sourcePoint.y);
									wt.Write((double)xP);
									wt.Write((double)yP);
								}
							}
							else
							{
								// In 3D, sourceSel is written unchanged and the source point is
								// written as three grid indices.
								wt.Write((double)this.sourceSel);
								int xP = this.xGridList.searchIndex(this.sourcePoint.x);
								int yP = this.yGridList.searchIndex(this.sourcePoint.y);
								int zP = this.zGridList.searchIndex(this.sourcePoint.z);
								wt.Write((double)xP);
								wt.Write((double)yP);
								wt.Write((double)zP);
							}

							//tdr
							wt.Write((double)(this.tdr));

							//tin
							for (int n = 0; n < this.tdr; n++)
							{
								// The tdr count is written just before these values, so the reader
								// can tell how many tin entries follow.
								wt.Write(this.tin[n]);
							}

							//受信条件
							wt.Write((double)this.rptList.Count);

							// Each receiving point gets a field code followed by its grid indices,
							// two in 2D and three in 3D. Codes that are not valid for the chosen
							// plane throw and end up at the #32 message.
							for (int n = 0; n < this.rptList.Count; n++)
							{
								//2次元計算の場合
								if (this.calc2dCheckBox.Checked == true)
								{
									if (surfXZ2dRadioButton.Checked == true)
									{
										// For XZ, sInt values 0, 1, 3, 4, 6 and 8 map to codes 0
										// to 5, while 2, 5, 7 and 9 throw.
										switch (this.rptList[n].sInt)
										{
											case 0:
												wt.Write((double)0);	//Ex
												break;
											case 1:
												wt.Write((double)1);	//Ey
												break;
											case 2:
												throw new System.Exception();
											case 3:
												wt.Write((double)2);	//Ez
												break;
											case 4:
												wt.Write((double)3);	//Hx
												break;
											case 5:
												throw new System.Exception();
											case 6:
												wt.Write((double)4);	//Hy
												break;
											case 7:
												throw new System.Exception();
											case 8:
												wt.Write((double)5);	//Hz
												break;
											case 9:
												throw new System.Exception();
										}
										wt.Write((double)this.xGridList.searchIndex(this.rptList[n].pt.x));
										wt.Write((double)this.zGridList.searchIndex(this.rptList[n].pt.z));
									}

									if (surfYZ2dRadioButton.Checked == true)
									{
										// For YZ, sInt values 0, 2, 3, 5, 6 and 7 map to codes 0
										// to 5, while 1, 4, 8 and 9 throw.
										switch (this.rptList[n].sInt)
										{
											case 0:
												wt.Write((double)0);	//Ey
												break;
											case 1:
												throw new System.Exception();
											case 2:
												wt.Write((double)1);	//Ez
												break;
											case 3:
												wt.Write((double)2);	//Hx
												break;
											case 4:
												throw new System.Exception();
											case 5:
												wt.Write((double)3);	//Hy
												break;
											case 6:
												wt.Write((double)4);	//Hz
												break;
											case 7:
												wt.Write((double)5);	//Ex
												break;
											case 8:
												throw new System.Exception();
											case 9:
												throw new System.Exception();
										}
										wt.Write((double)this.yGridList.searchIndex(this.rptList[n].pt.y));
										wt.Write((double)this.zGridList.searchIndex(this.rptList[n].pt.z));
									}

									if (surfXY2dRadioButton.Checked == true)
									{
										// For XY, sInt values 0, 1, 2, 4, 5 and 9 map to codes 0
										// to 5, while 3, 6, 7 and 8 throw.
										switch (this.rptList[n].sInt)
										{
											case 0:
												wt.Write((double)0);	//Ex
												break;
											case 1:
												wt.Write((double)1);	//Ey
												break;
											case 2:
												wt.Write((double)2);	//Ez
												break;
											case 3:
												throw new System.Exception();
											case 4:
												wt.Write((double)3);	//Hx
												break;
											case 5:
												wt.Write((double)4);	//Hy
												break;
											case 6:
												throw new System.Exception();
											case 7:
												throw new System.Exception();
											case 8:
												throw new System.Exception();
											case 9:
												wt.Write((double)5);	//Hz
												break;
										}
										wt.Write((double)this.xGridList.searchIndex(this.rptList[n].pt.x));
										wt.Write((double)this.yGridList.searchIndex(this.rptList[n].pt.y));
									}
								}
								//3次元計算の場合
								else
								{
									// In 3D, sInt is written directly, followed by three grid
									// indices.
									wt.Write((double)this.rptList[n].sInt);
									wt.Write((double)this.xGridList.searchIndex(this.rptList[n].pt.x));
									wt.Write((double)this.yGridList.searchIndex(this.rptList[n].pt.y));
									wt.Write((double)this.zGridList.searchIndex(this.rptList[n].pt.z));
								}
							}

							//観測面
							wt.Write((double)this.srfList.Count);

							// Every plane writes its sInt. Only in 3D is it followed by the grid
							// index of val on the axis chosen by sInt: 0 for X, 1 for Y and 2 for
							// Z. Any other sInt writes nothing more.
							for (int n = 0; n < this.srfList.Count; n++)
							{
								//面素性
								wt.Write((double)this.srfList[n].sInt);

								//3次元計算
								if (this.calc2dCheckBox.Checked == false)
								{
									switch (this.srfList[n].sInt)
									{
										//X=const
										case 0:
											//座標値
											wt.Write((double)this.xGridList.searchIndex(this.srfList[n].val));
											break;

										//Y=const
										case 1:
											//座標値
											wt.Write((double)this.yGridList.searchIndex(this.srfList[n].val));
											break;

										//Z=const
										case 2:
											//座標値
											wt.Write((double)this.zGridList.searchIndex(this.srfList[n].val));
											break;
									}
								}
							}

							//ファイルフォーマット指定　matlab+paraview-->0　matlab-->1　paraview-->2
							if (this.matlabparaviewRadioButton.Checked == true)
							{
								// The output format code is 0, 1 or 2, following the inline
								// comment above. If no radio button is checked, no value is
								// written here.
								wt.Write((double)0);
							}
							else if (this.matlabRadioButton.Checked == true)
							{
								wt.Write((double)1);
							}
							else if (this.paraviewRadioButton.Checked == true)
							{
								wt.Write((double)2);
							}

							//ダイナミック電力観測フレーム
							if (int.Parse(this.dframeTextBox.Text) == 0)
							{
								// A frame value of 0 is replaced by round(tmax / dt) + 10, which
								// is larger than the step count written earlier. For example, 100
								// / 0.3 gives 333 + 10 = 343. A non-numeric entry makes int.Parse
								// throw, and the #30 handler catches it.
								wt.Write((double)((int)(Math.Round(double.Parse(this.tmaxTextBox.Text) / double.Parse(this.dtTextBox.Text)) + 10)));
							}
							else
							{
								wt.Write((double)int.Parse(this.dframeTextBox.Text));
							}

							//静錐電力観測フレーム
							if (int.Parse(this.dpframeTextBox.Text) == 0)
							{
								// The second frame box follows the same rule: 0 becomes round(tmax
								// / dt) + 10.
								wt.Write((double)((int)(Math.Round(double.Parse(this.tmaxTextBox.Text) / double.Parse(this.dtTextBox.Text)) + 10)));
							}
							else
							{
								wt.Write((double)int.Parse(this.dpframeTextBox.Text));
							}

							//動画表示割合
							wt.Write(double.Parse(this.ratioTextBox.Text));

							//媒質定数
							wt.Write((double)this.matConstList.Count);

							// Each material record in 2D holds row, four c values, four x values,
							// two eta values and timeskip, which is twelve values. In 3D it holds
							// row, nine c values, nine x values, three eta values and timeskip,
							// which is twenty-three values.
							for (int lcnt = 0; lcnt < this.matConstList.Count; lcnt++)
							{
								if (this.calc2dCheckBox.Checked == true)
								{
									if (surfXZ2dRadioButton.Checked == true)
									{
										// XZ uses the constants indexed by axes 1 and 3 (11, 33,
										// 13, 55) and eta for x and z.
										wt.Write(matConstList.SelectMatConst(lcnt).row);
										wt.Write(matConstList.SelectMatConst(lcnt).c11);
										wt.Write(matConstList.SelectMatConst(lcnt).c33);
										wt.Write(matConstList.SelectMatConst(lcnt).c13);
										wt.Write(matConstList.SelectMatConst(lcnt).c55);

										wt.Write(matConstList.SelectMatConst(lcnt).x11);
										wt.Write(matConstList.SelectMatConst(lcnt).x33);
										wt.Write(matConstList.SelectMatConst(lcnt).x13);
										wt.Write(matConstList.SelectMatConst(lcnt).x55);

										wt.Write(matConstList.SelectMatConst(lcnt).etax);
										wt.Write(matConstList.SelectMatConst(lcnt).etaz);

										wt.Write((double)matConstList.SelectMatConst(lcnt).timeskip);
									}
									if (surfYZ2dRadioButton.Checked == true)
									{
										// YZ uses the constants indexed by axes 2 and 3 (22, 33,
										// 23, 44) and eta for y and z.
										wt.Write(matConstList.SelectMatConst(lcnt).row);
										wt.Write(matConstList.SelectMatConst(lcnt).c22);
										wt.Write(matConstList.SelectMatConst(lcnt).c33);
										wt.Write(matConstList.SelectMatConst(lcnt).c23);
										wt.Write(matConstList.SelectMatConst(lcnt).c44);

										wt.Write(matConstList.SelectMatConst(lcnt).x22);
										wt.Write(matConstList.SelectMatConst(lcnt).x33);
										wt.Write(matConstList.SelectMatConst(lcnt).x23);
										wt.Write(matConstList.SelectMatConst(lcnt).x44);

										wt.Write(matConstList.SelectMatConst(lcnt).etay);
										wt.Write(matConstList.SelectMatConst(lcnt).etaz);
										wt.Write((double)matConstList.SelectMatConst(lcnt).timeskip);
									}
									if (surfXY2dRadioButton.Checked == true)
									{
										// XY uses the constants indexed by axes 1 and 2 (11, 22,
										// 12, 66) and eta for x and y.
										wt.Write(matConstList.SelectMatConst(lcnt).row);
										wt.Write(matConstList.SelectMatConst(lcnt).c11);
										wt.Write(matConstList.SelectMatConst(lcnt).c22);
										wt.Write(matConstList.SelectMatConst(lcnt).c12);
										wt.Write(matConstList.SelectMatConst(lcnt).c66);

										wt.Write(matConstList.SelectMatConst(lcnt).x11);
										wt.Write(matConstList.SelectMatConst(lcnt).x22);
										wt.Write(matConstList.SelectMatConst(lcnt).x12);
										wt.Write(matConstList.SelectMatConst(lcnt).x66);

										wt.Write(matConstList.SelectMatConst(lcnt).etax);
										wt.Write(matConstList.SelectMatConst(lcnt).etay);
										wt.Write((double)matConstList.SelectMatConst(lcnt).timeskip);

									}
								}
								else
								{

									wt.Write(matConstList.SelectMatConst(lcnt).row);

									wt.Write(matConstList.SelectMatConst(lcnt).c11);
									wt.Write(matConstList.SelectMatConst(lcnt).c22);
									wt.Write(matConstList.SelectMatConst(lcnt).c33);
									wt.Write(matConstList.SelectMatConst(lcnt).c12);
									wt.Write(matConstList.SelectMatConst(lcnt).c13);
									wt.Write(matConstList.SelectMatConst(lcnt).c23);
									wt.Write(matConstList.SelectMatConst(lcnt).c44);
									wt.Write(matConstList.SelectMatConst(lcnt).c55);
									wt.Write(matConstList.SelectMatConst(lcnt).c66);

									wt.Write(matConstList.SelectMatConst(lcnt).x11);
									wt.Write(matConstList.SelectMatConst(lcnt).x22);
									wt.Write(matConstList.SelectMatConst(lcnt).x33);
									wt.Write(matConstList.SelectMatConst(lcnt).x12);
									wt.Write(matConstList.SelectMatConst(lcnt).x13);
									wt.Write(matConstList.SelectMatConst(lcnt).x23);
									wt.Write(matConstList.SelectMatConst(lcnt).x44);
									wt.Write(matConstList.SelectMatConst(lcnt).x55);
									wt.Write(matConstList.SelectMatConst(lcnt).x66);

									wt.Write(matConstList.SelectMatConst(lcnt).etax);
									wt.Write(matConstList.SelectMatConst(lcnt).etay);
									wt.Write(matConstList.SelectMatConst(lcnt).etaz);

									wt.Write((double)matConstList.SelectMatConst(lcnt).timeskip);

								}
							}

							//PMLボックス
							wt.Write((double)this.pmlBoxList.Count);
							// Each PML box writes its reductions, then its tapers, then its layer
							// counts, limited to the in-plane axes in 2D (six values) or all three
							// axes in 3D (nine values).
							for (int lcnt = 0; lcnt < pmlBoxList.Count; lcnt++)
							{
								double obj_reductionX_bfr = this.pmlBoxList.SelectPMLBox(lcnt).reductionX;
								double obj_reductionY_bfr = this.pmlBoxList.SelectPMLBox(lcnt).reductionY;
								double obj_reductionZ_bfr = this.pmlBoxList.SelectPMLBox(lcnt).reductionZ;

								double tmpTaperX = this.pmlBoxList.SelectPMLBox(lcnt).taperX;
								double tmpTaperY = this.pmlBoxList.SelectPMLBox(lcnt).taperY;
								double tmpTaperZ = this.pmlBoxList.SelectPMLBox(lcnt).taperZ;

								// A layer count of 0 is written as 1.0, and any other count is
								// written as is. For example, layerX 0 gives 1.0, while layerX 8
								// gives 8.0.
								double tmpLayerX = 1.0;
								double tmpLayerY = 1.0;
								double tmpLayerZ = 1.0;

								if (this.pmlBoxList.SelectPMLBox(lcnt).layerX != 0)
								{
									tmpLayerX = (double)this.pmlBoxList.SelectPMLBox(lcnt).layerX;
								}
								if (this.pmlBoxList.SelectPMLBox(lcnt).layerY != 0)
								{
									tmpLayerY = (double)this.pmlBoxList.SelectPMLBox(lcnt).layerY;
								}
								if (this.pmlBoxList.SelectPMLBox(lcnt).layerZ != 0)
								{
									tmpLayerZ = (double)this.pmlBoxList.SelectPMLBox(lcnt).layerZ;
								}

								if (this.calc2dCheckBox.Checked == true)
								{
									if (surfXZ2dRadioButton.Checked == true)
									{
										wt.Write(obj_reductionX_bfr);
										wt.Write(obj_reductionZ_bfr);
										wt.Write(tmpTaperX);
										wt.Write(tmpTaperZ);
										wt.Write(tmpLayerX);
										wt.Write(tmpLayerZ);
									}

									if (surfYZ2dRadioButton.Checked == true)
									{
										wt.Write(obj_reductionY_bfr);
										wt.Write(obj_reductionZ_bfr);
										wt.Write(tmpTaperY);
										wt.Write(tmpTaperZ);
										wt.Write(tmpLayerY);
										wt.Write(tmpLayerZ);
									}

									if (surfXY2dRadioButton.Checked == true)
									{
										wt.Write(obj_reductionX_bfr);
										wt.Write(obj_reductionY_bfr);
										wt.Write(tmpTaperX);
										wt.Write(tmpTaperY);
										wt.Write(tmpLayerX);
										wt.Write(tmpLayerY);
									}
								}
								else
								{
									wt.Write(obj_reductionX_bfr);
									wt.Write(obj_reductionY_bfr);
									wt.Write(obj_reductionZ_bfr);
									wt.Write(tmpTaperX);
									wt.Write(tmpTaperY);
									wt.Write(tmpTaperZ);
									wt.Write(tmpLayerX);
									wt.Write(tmpLayerY);
									wt.Write(tmpLayerZ);
								}
							}

							//構造物登録
							wt.Write((double)this.surfList.Count);

							// Each structure writes its seven mck values. Breaking out early on
							// abort leaves fewer records than the count just written, but that
							// file is deleted afterwards.
							for (int lcnt=0; lcnt<this.surfList.Count; lcnt++)
							{
								if (IsAborting) break;

								wt.Write(this.surfList.SelectRecSurf(lcnt).mck1);
								wt.Write(this.surfList.SelectRecSurf(lcnt).mck2);
								wt.Write(this.surfList.SelectRecSurf(lcnt).mck3);
								wt.Write(this.surfList.SelectRecSurf(lcnt).mck4);
								wt.Write(this.surfList.SelectRecSurf(lcnt).mck5);
								wt.Write(this.surfList.SelectRecSurf(lcnt).mck6);
								wt.Write(this.surfList.SelectRecSurf(lcnt).mck7);
							}

							//デバイスオブジェクト個数
							if (this.calc2dCheckBox.Checked == true)
							{
								if (this.surfXZ2dRadioButton.Checked == true)
								{
									// The device object count is the product of (count + 1) over
									// the in-plane axes, computed in double. For example, ix = kx
									// = 10 gives 11 * 11 = 121.
									wt.Write((double)(this.ix + 1) * (this.kx + 1));
								}
								if (this.surfYZ2dRadioButton.Checked == true)
								{
									wt.Write((double)(this.jx + 1) * (this.kx + 1));
								}
								if (this.surfXY2dRadioButton.Checked == true)
								{
									wt.Write((double)(this.ix + 1) * (this.jx + 1));
								}
							}
							else
							{
								wt.Write((double)(this.ix + 1) * (this.jx + 1) * (this.kx + 1));
							}


							//計算時間刻み
							//計算時間刻み単位:1(μs)
							if (this.unitTime == 0)
							{
								// dt uses the same unitTime divisors as tmax, so the ratio between
								// them is unchanged.
								wt.Write(double.Parse(this.dtTextBox.Text) / 1000000);
							}
							//計算時間刻み単位:2(ns)
							else if (this.unitTime == 1)
							{
								wt.Write(double.Parse(this.dtTextBox.Text) / 1000);
							}
							//計算時間刻み単位:3(ps)
							else if (this.unitTime == 2)
							{
								wt.Write(double.Parse(this.dtTextBox.Text));
							}

							if (this.calc2dCheckBox.Checked == true)
							{
								if (this.surfXZ2dRadioButton.Checked == true)
								{
									// Padded index 0 and index 1 both read grid point 0, and index
									// ix + 1 reads point ix - 1, the same point as index ix. The
									// border cells therefore repeat their neighbour's spacing. For
									// example, ix = 4 gives indices 0 to 5 reading points 0, 0, 1,
									// 2, 3, 3.
									for (int i_tip = 0; i_tip < this.ix + 2; i_tip++)
									{
										// An abort breaks out of the loops, and the write is
										// then abandoned once the loops have ended.
										if (IsAborting) break;

										// The inner axis varies fastest, so the records are
										// ordered by x first and then by z within each x.
										for (int i_tef = 0; i_tef < this.kx + 2; i_tef++)
										{
											if (IsAborting) break;

											//dx
											if (i_tip == 0)
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip)));
											}
											else if (i_tip == this.ix + 1)
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip - 2)));
											}
											else
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip - 1)));
											}

											//dz
											if (i_tef == 0)
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef)));
											}
											else if (i_tef == this.kx + 1)
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef - 2)));
											}
											else
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef - 1)));
											}

											//progressBAr
											Math.DivRem(i_tip * (this.kx + 2) + i_tef, reso, out remainder);
											if (remainder == 0)
											{
												this.progressBar.Increment(1);	// you can write other kind of value except "1"
												// The text shows the bar value minus one; for
												// example, a value of 50 shows "49 %".
												this.progressPercent.Text = String.Format("{0:0} %", ((double)this.progressBar.Value / (double)this.progressBar.Maximum * 100) - 1);

												// Make the interface more responsive.
												Application.DoEvents();
											}
										}
									}
								}

								if (this.surfYZ2dRadioButton.Checked == true)
								{
									// The YZ loop has the same structure, with y as the outer axis
									// and z as the inner one.
									for (int i_tjp = 0; i_tjp < this.jx + 2; i_tjp++)
									{
										if (IsAborting) break;

										for (int i_tef = 0; i_tef < this.kx + 2; i_tef++)
										{
											if (IsAborting) break;

											//dy
											if (i_tjp == 0)
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp)));
											}
											else if (i_tjp == this.jx + 1)
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp - 2)));
											}
											else
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp - 1)));
											}

											//dz
											if (i_tef == 0)
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef)));
											}
											else if (i_tef == this.kx + 1)
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef - 2)));
											}
											else
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef - 1)));
											}

											//progressBAr
											Math.DivRem(i_tjp * (this.kx + 2) + i_tef, reso, out remainder);
											if (remainder == 0)
											{
												this.progressBar.Increment(1);	// you can write other kind of value except "1"
												this.progressPercent.Text = String.Format("{0:0} %", ((double)this.progressBar.Value / (double)this.progressBar.Maximum * 100) - 1);

												// Make the interface more responsive.
												Application.DoEvents();
											}
										}
									}
								}

								if (this.surfXY2dRadioButton.Checked == true)
								{
									// The XY loop has the same structure, with x as the outer axis
									// and y varying fastest.
									for (int i_tip = 0; i_tip < this.ix + 2; i_tip++)
									{
										if (IsAborting) break;

										for (int i_tjp = 0; i_tjp < this.jx + 2; i_tjp++)
										{
											if (IsAborting) break;

											//dx
											if (i_tip == 0)
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip)));
											}
											else if (i_tip == this.ix + 1)
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip - 2)));
											}
											else
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip - 1)));
											}

											//dy
											if (i_tjp == 0)
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp)));
											}
											else if (i_tjp == this.jx + 1)
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp - 2)));
											}
											else
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp - 1)));
											}

											//progressBAr
											Math.DivRem(i_tip * (this.jx + 2) + i_tjp, reso, out remainder);
											if (remainder == 0)
											{
												this.progressBar.Increment(1);	// you can write other kind of value except "1"
												this.progressPercent.Text = String.Format("{0:0} %", ((double)this.progressBar.Value / (double)this.progressBar.Maximum * 100) - 1);

												// Make the interface more responsive.
												Application.DoEvents();
											}
										}
									}
								}
							}
							else
							{
								//dx,dy,dzの書き出し
								for (int i_tip = 0; i_tip < this.ix + 2; i_tip++)
								{
									// In 3D each cell writes three spacings, dx, dy and dz, with z
									// varying fastest, then y, then x. The same border rule
									// applies on every axis.
									if (IsAborting) break;

									for (int i_tjp = 0; i_tjp < this.jx + 2; i_tjp++)
									{
										if (IsAborting) break;

										for (int i_tef = 0; i_tef < this.kx + 2; i_tef++)
										{
											if (IsAborting) break;

											//dx
											if (i_tip == 0)
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip)));
											}
											else if (i_tip == this.ix + 1)
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip - 2)));
											}
											else
											{
												wt.Write(this.xGridList.searchDelta(this.xGridList.searchPoint(i_tip - 1)));
											}

											//dy
											if (i_tjp == 0)
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp)));
											}
											else if (i_tjp == this.jx + 1)
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp - 2)));
											}
											else
											{
												wt.Write(this.yGridList.searchDelta(this.yGridList.searchPoint(i_tjp - 1)));
											}

											//dz
											if (i_tef == 0)
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef)));
											}
											else if (i_tef == this.kx + 1)
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef - 2)));
											}
											else
											{
												wt.Write(this.zGridList.searchDelta(this.zGridList.searchPoint(i_tef - 1)));
											}

											//progressBAr
											Math.DivRem(i_tip * (this.jx + 2) * (this.kx + 2) + i_tjp * (this.kx + 2) + i_tef, reso, out remainder);
											if (remainder == 0)
											{
												this.progressBar.Increment(1);	// you can write other kind of value except "1"
												this.progressPercent.Text = String.Format("{0:0} %", ((double)this.progressBar.Value / (double)this.progressBar.Maximum * 100) - 1);

												// Make the interface more responsive.
												Application.DoEvents();
											}
										}
									}
								}
							}

							// IsAborting is read after all loops have finished, because any break
							// leaves the file incomplete.
							if (IsAborting)
							{
								fdcAborted = true;
								this.statusLabel.Text = "Writing fdc file aborted";
							}
							else
							{
								this.statusLabel.Text = "Writing fdc file completed";
							}
							// The bar is reset to zero after the write.
							this.progressBar.Value = 0;	//	/100なら0 % 
							this.progressPercent.Text = "0 %";
						}

						catch (System.NullReferenceException)
						{
							MessageBox.Show("Writing fds file failed (#29)", "Write File Error");
						}

						catch (System.FormatException)
						{
							MessageBox.Show("Writing fds file failed (#30)", "Write File Error");
						}

						catch (IOException)
						{
							MessageBox.Show("Writing fds file failed (#31)", "Write File Error");
						}

						catch (System.Exception)
						{
							MessageBox.Show("Direction of excitation or receiving is incorrect (#32)", "Write File Error");
						}

						finally
						{
							if (wt != null)
							{
								wt.Close();
							}
						}
					}

					// This runs after the using block has closed the stream, so the aborted file
					// can be deleted.
					if (fdcAborted)
					{
						File.Delete(this.saveFileDialog2.FileName);
					}

					//PMLチェックファイル出力
					if (this.checkFileCheckBox.Checked == true)
					{
						// The check file is named from the same path with "_checkPML.txt", and it
						// is written even when the binary write failed or was aborted.
						int dot = this.saveFileDialog2.FileName.LastIndexOf('.');
						string checkFileName = (this.saveFileDialog2.FileName.Substring(0, dot)) + "_checkPML.txt";
						using (var fs = new FileStream(checkFileName, FileMode.Create, FileAccess.Write))
						{
							using (var sw = new StreamWriter(fs, Encoding.Default))
							{
								try
								{
									// The values are derived exactly as in the binary PML records,
									// including the rule that a layer count of 0 becomes 1.0, so
									// each text line matches its binary record.
									for (int lcnt = 0; lcnt < this.pmlBoxList.Count; lcnt++)
									{
										double obj_reductionX_bfr = this.pmlBoxList.SelectPMLBox(lcnt).reductionX;
										double obj_reductionY_bfr = this.pmlBoxList.SelectPMLBox(lcnt).reductionY;
										double obj_reductionZ_bfr = this.pmlBoxList.SelectPMLBox(lcnt).reductionZ;

										double tmpTaperX = this.pmlBoxList.SelectPMLBox(lcnt).taperX;
										double tmpTaperY = this.pmlBoxList.SelectPMLBox(lcnt).taperY;
										double tmpTaperZ = this.pmlBoxList.SelectPMLBox(lcnt).taperZ;

										double tmpLayerX = 1.0;
										double tmpLayerY = 1.0;
										double tmpLayerZ = 1.0;

										if (this.pmlBoxList.SelectPMLBox(lcnt).layerX != 0)
										{
											tmpLayerX = (double)this.pmlBoxList.SelectPMLBox(lcnt).layerX;
										}
										if (this.pmlBoxList.SelectPMLBox(lcnt).layerY != 0)
										{
											tmpLayerY = (double)this.pmlBoxList.SelectPMLBox(lcnt).layerY;
										}
										if (this.pmlBoxList.SelectPMLBox(lcnt).layerZ != 0)
										{
											tmpLayerZ = (double)this.pmlBoxList.SelectPMLBox(lcnt).layerZ;
										}

										// The labels start at 2, so the first box is listed as
										// pi=2.
										int pmlIndex = lcnt + 2;

										if (this.calc2dCheckBox.Checked == true)
										{
											if (surfXZ2dRadioButton.Checked == true)
											{
												sw.WriteLine("pi=" + pmlIndex + " : rl(x)=" + obj_reductionX_bfr + " : rl(z)=" + obj_reductionZ_bfr + " : tr(x)=" + tmpTaperX + " : tr(z)=" + tmpTaperZ + " : ld(x)=" + tmpLayerX + " : ld(z)=" + tmpLayerZ);
											}

											if (surfYZ2dRadioButton.Checked == true)
											{
												sw.WriteLine("pi=" + pmlIndex + " : rl(y)=" + obj_reductionY_bfr + " : rl(z)=" + obj_reductionZ_bfr + " : tr(y)=" + tmpTaperY + " : tr(z)=" + tmpTaperZ + " : ld(y)=" + tmpLayerY + " : ld(z)=" + tmpLayerZ);
											}

											if (surfXY2dRadioButton.Checked == true)
											{
												sw.WriteLine("pi=" + pmlIndex + " : rl(x)=" + obj_reductionX_bfr + " : rl(y)=" + obj_reductionY_bfr + " : tr(x)=" + tmpTaperX + " : tr(y)=" + tmpTaperY + " : ld(x)=" + tmpLayerX + " : ld(y)=" + tmpLayerY);
											}
										}
										else
										{
											sw.WriteLine("pi=" + pmlIndex + " : rl(x)=" + obj_reductionX_bfr + " : rl(y)=" + obj_reductionY_bfr + " : rl(z)=" + obj_reductionZ_bfr + " : tr(x)=" + tmpTaperX + " : tr(y)=" + tmpTaperY + " : tr(z)=" + tmpTaperZ + " : ld(x)=" + tmpLayerX + " : ld(y)=" + tmpLayerY + " : ld(z)=" + tmpLayerZ);
										}
									}
								}

								catch (System.NullReferenceException)
								{
									MessageBox.Show("Writing fds file failed (#33)", "Write File Error");
								}

								catch (System.FormatException)
								{
									MessageBox.Show("Writing fds file failed (#34)", "Write File Error");
								}

								catch (IOException)
								{
									MessageBox.Show("Writing fds file failed (#35)", "Write File Error");
								}
							}
						}
					}

					// Controls are restored only after every output file is written.
					allControlEnabled(false);

					//計算中フラグをOFF
					IsAborting = false;
					IsCalculating = false;

					calcMenu.Enabled = true;		// calcMenu有効
					calcToolButton.Enabled = true;		// calcToolButton有効
					calcExitMenu.Enabled = false;		// calcExitMenu無効
					calcExitToolButton.Enabled = false;	// calcExitToolButton無効

					// The export is offered even after a failed write, but not after an aborted
					// one, and it receives the same file name.
					if (!fdcAborted && MessageBox.Show("Export fds File?", "Export fds File", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						shapeOutput(this.saveFileDialog2.FileName);
					}

				} // End of writing FDC File.

			}
			//強制終了処理
			else{
				// The write already running is still on the call stack beneath the
				// Application.DoEvents call that delivered this click. Once this handler returns,
				// it sees the flag at its next poll.
				IsAborting = true;
			}

			//再度 太文字で三次元形状の表示
			refocus = false;

			// This runs on every path: after a write, after a cancelled dialog and after the abort
			// press.
			reopenDXFDisp();

		}



	}
}
