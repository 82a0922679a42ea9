/*
 * Builds the source waveform shown in two picture boxes, along with its decibel spectrum. The
 * waveform comes either from resampling a comma-separated time/value file or from computing a
 * Gaussian pulse, a windowed band-limited sinc, or a sine from the parameter text boxes. Each
 * button handler first saves signalType, tin and tdr into the tmp fields, then sets signalType and
 * calls sourceUpdate and allUpdate, so that sourceUpdate's catch blocks can restore the previous
 * waveform. sourceUpdate converts inputs to seconds and Hz and fills tin with tdr samples, which
 * it maps to ps. It then pads or cuts the signal to a power-of-two length ftdr, runs FFT, turns
 * the first half into peak-normalized decibels in ftin, maps that to fps, and calls Refresh so the
 * Paint handlers redraw. The file loader reads the file twice, first counting valid records and
 * then filling readT and readTin, before switching to signalType 0 and rebuilding.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace FDTD_INTERFACE
{
	/// <summary>
	/// 波形設定画面
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 波形パネルを更新するメソッド
		/// </summary>
		private void sourceUpdate()
		{
			// Each branch first sets which parameter labels, boxes and unit labels are visible,
			// and only then validates input; invalid input leaves every waveform field unchanged,
			// so the panels keep showing the previous curve.
			if( signalType == 0 )	//波形がファイルに保存されている場合
			{
				mulLabel.Visible = false;	//パラメータ1ラベルを表示しない
				atLabel.Visible = false;	//パラメータ2ラベルを表示しない
				t0Label.Visible = false;	//パラメータ3ラベルを表示しない
				mulLabel.Text = "";	//パラメータ1ラベルにテキストを表示しない
				atLabel.Text = "";	//パラメータ2ラベルにテキストを表示しない
				t0Label.Text = "";	//パラメータ3ラベルにテキストを表示しない
				sourceMulTextBox.Visible = false;	//パラメータ1テキストボックスを表示しない
				sourceAtTextBox.Visible = false;	//パラメータ2テキストボックスを表示しない
				sourceT0TextBox.Visible = false;	//パラメータ3テキストボックスを表示しない
				mulUnitLabel.Visible = false;	//単位1ラベルを表示しない
				atUnitLabel.Visible = false;	//単位2ラベルを表示しない
				t0UnitLabel.Visible = false;	//単位3ラベルを表示しない
				// Only OverflowException and OutOfMemoryException are caught here; any other
				// exception from the resampling or FFT steps propagates to the caller.
				try
				{
					//入力されたdtが数値（空は無効）であり、
					//かつ0より大きい（0しい以下なら無効）場合
					if( double.TryParse( dtTextBox.Text, out tmp1 ) && tmp1 > 0.0 )
					{
						// unitTime values other than 0 and 1 leave the typed value as seconds; the
						// same rule is applied to tmax and t0 below.
						if( unitTime == 0 )	//μs単位で入力した場合
						{
							tmp1 /= 1.0e6;	//dtをμ秒単位からs単位に変換
						}
						else if( unitTime == 1 )	//ms単位で入力した場合
						{
							tmp1 /= 1.0e3;	//dtをms単位からs単位に変換
						}
						//入力されたtmaxが数値（空は無効）であり、
						//かつ0より大きい（0しい以下なら無効）場合
						if( double.TryParse( tmaxTextBox.Text, out tmp2 ) && tmp2 > 0.0 )
						{
							if( unitTime == 0 )	//μs単位で入力した場合
							{
								tmp2 /= 1.0e6;	//tmaxをμ秒単位からs単位に変換
							}
							else if( unitTime == 1 )	//ms単位で入力した場合
							{
								tmp2 /= 1.0e3;	//tmaxをms単位からs単位に変換
							}
							// readT and readTin are filled by sourceOpenButton_Click, so this
							// branch does nothing until a file has been loaded at least once.
							if( readT != null && readTin != null )	//波形が存在する場合
							{
								statusLabel.Text = "Updating source wave";	//ステータスバーのテキストを更新
								progressBar.Minimum = 0;	//プログレスバーを初期化
								progressBar.Maximum = 100;	//プログレスバーを初期化
								progressBar.Value = 0;	//プログレスバーを初期化
								// The percentage is Value divided by Maximum times 100, formatted
								// with no decimals, so 40 of 100 shows as "40 %".
								progressPercent.Text = string.Format( "{0:0} %", (double) progressBar.Value / (double) progressBar.Maximum*100.0 );	//プログレスパーセントを更新
								dt = tmp1;	//時間考察幅を取得
								tmax = tmp2;	//最大時間を取得
								// tMax caps the number of samples that can be resampled, and tMin
								// decides when the linear ramp before the first record ends.
								double_array_max( readT, out tMax, out tMaxt );	//読み込んだデータ列の時間の最大値と最大値の番号を取得
								double_array_min( readT, out tMin, out tMint );	//読み込んだデータ列の時間の最小値と最小値の番号を取得
								//時間考察幅が正で、そのとき、読み込んだデータの最大時間が入力された最大時間より長い時、
								//tdrを計算（tdrは入力したデータのサンプル数）
								if( tMax > tmax && dt > 0.0 )
								{
									// The sample count is the shorter of the file span and the
									// requested tmax, divided by dt and truncated; for example
									// tMax 0.01 s, tmax 0.005 s and dt 1e-6 s give 5000 samples.
									tdr = (int) ( tmax / dt );
								}
								//でなくて、時間考察幅が正で、そのとき、読み込んだデータの最大時間が入力された最大時間より短い時、
								//tdrを計算（tdrは入力したデータのサンプル数）
								else if( tMax <= tmax && dt > 0.0 )
								{
									tdr = (int) ( tMax / dt );
								}
								// The array is replaced rather than reused, so any earlier tin
								// that was saved in tmptin stays intact for a later restore.
								tin = new double[ tdr ];	//入力信号配列を初期化
								// j holds the index of the last matching record, so the search for
								// the next sample starts there instead of at zero.
								int j = 0;
								for( int i=0; i<tdr; i++ )	//入力信号配列の数だけ繰り返す
								{
									double t = dt * i;	//現在の時刻を計算
									// Times before the first record are filled by a straight line
									// from zero at t = 0 to readTin[0] at readT[0]; for example,
									// readT[0] = 2e-6, readTin[0] = 4 and t = 1e-6 give 2.
									if( t < tMin )	//現在の時刻が読み込んだデータの最小時間より小さい時
									{
										tin[ i ] = t / readT[ 0 ] * readTin[ 0 ];	//最初のデータ点までを線形に補間
									}
									else	//でなければ
									{
										// The forward-only scan from j relies on readT rising from
										// row to row; a sample whose time falls in no interval
										// keeps the default value 0.
										for( int k=j; k<ntCount; k++ )	//前回見つけた位置から最終行まで繰り返す
										{
											//現在時刻を含む読み込んだ時間の区間を探す
											if( readT[ k ] <= t && t < readT[ k + 1 ] )
											{
												//データを読み込まなかった時刻に対する入力信号の値を1次補間
												tin[ i ] = ( t - readT[ k ] ) / ( readT[ k + 1 ] - readT[ k ] ) * ( readTin[ k + 1 ] - readTin[ k ] ) + readTin[ k ];
												j = k;	//k値を保存
												break;	//forループを抜ける
											}
										}
									}
								}
								// The stages add 20, 20, 20, 20 and 19 percent, reaching 99 before
								// the bar is reset to zero at the end.
								progressBar.Increment( 20 );	//プログレスバーの20%を増加
								progressPercent.Text = string.Format( "{0:0} %", (double) progressBar.Value / (double) progressBar.Maximum*100.0 );	//プログレスパーセントを更新
								// DoEvents lets the form process pending messages, so the status
								// text and bar repaint while this long method is running on the UI
								// thread.
								Application.DoEvents();	//イベント処理
								double_array_max( tin, out tinMax, out tinMaxt );	//入力信号配列の最大値と最大値の番号を取得
								double_array_min( tin, out tinMin, out tinMint );	//入力信号配列の最小値と最小値の番号を取得
								// ps holds one screen point per sample; pictureBox1 draws it after
								// the Refresh call below.
								ps = new Point[ tdr ];	//入力信号配列の座標を計算する配列を初期化
								for( int i=0; i<tdr; i++ )	//入力信号配列の座標を計算する配列の数だけ繰り返す
								{
									// When every sample is equal, the division would be by zero,
									// so the points keep their default (0,0).
									if( Math.Abs( tinMax - tinMin ) > 0.0 )	//入力信号配列の最大値-最小値の絶対値が0より大きい時
									{
										//画面上にプロットされる座標を計算
										ps[ i ].X = (int) ( (double) i / (double) tdr * pictureBox1.Size.Width );
										// The minimum maps to the bottom edge and the maximum to
										// the top; with height 200 and min −1, max 1, a value of 0
										// gives Y = 100.
										ps[ i ].Y = pictureBox1.Size.Height - (int) ( ( tin[ i ] - tinMin ) / ( tinMax - tinMin ) * pictureBox1.Size.Height );
									}
								}
								pictureBox1.Refresh();	//画面描画
								progressBar.Increment( 20 );	//プログレスバーの20%を増加
								progressPercent.Text = string.Format( "{0:0} %", (double) progressBar.Value / (double) progressBar.Maximum*100.0 );//プログレスパーセントを更新
								Application.DoEvents();	//イベント処理
								if( dt > 0.0 )	//時間考察幅が正の時
								{
									// The FFT length is 2 to the power n from searchBitSize; the
									// loop below copies tin into the first tdr slots and pads the
									// rest with zeros, or copies only ftdr samples if ftdr is
									// smaller.
									int n = searchBitSize( tdr );	//28ビット以下で最大の2ベキ値を探して取得するメソッドを呼ぶ
									ftdr = 1 << n;	//考察幅を設定
									double[] tmpin = new double[ ftdr ];	//仮入力信号配列の初期化（入力信号配列の実数部）
									double[] re = new double[ ftdr ];	//高速フーリエ変換後の配列の初期化（実数部）
									double[] im = new double[ ftdr ];	//高速フーリエ変換後の配列の初期化（虚数部）
									for( int i=0; i<ftdr; i++ )	//考察幅の数だけ繰り返す
									{
										if( i < tdr )	//現在位置が入力信号配列の数より小さい時
										{
											tmpin[ i ] = tin[ i ];	//入力信号配列を入力する
										}
										else	//でなければ
										{
											tmpin[ i ] = 0.0;	//入力しない
										}
									}
									progressBar.Increment( 20 );	//プログレスバーの20%を増加
									progressPercent.Text = string.Format( "{0:0} %", (double) progressBar.Value / (double) progressBar.Maximum*100.0 );//プログレスパーセントを更新
									Application.DoEvents();	//イベント処理
									// FFT takes the padded real signal and the still-zero im array
									// as input, and hands back new real and imaginary arrays
									// through the out parameters.
									FFT( tmpin, im, out re, out im, n );	//高速フーリエ変換を行うメソッドを呼ぶ
									progressBar.Increment( 20 );	//プログレスバーの20%を増加
									progressPercent.Text = string.Format( "{0:0} %", (double) progressBar.Value / (double) progressBar.Maximum*100.0 );	//プログレスパーセントを更新
									Application.DoEvents();	//イベント処理
									// Only the first half of the bins is kept, covering the
									// frequencies from 0 up to half the sampling rate.
									ftin = new double[ ftdr / 2 ];	//フーリエ級数配列を初期化
									for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の数だけ繰り返す
									{
										double r = Math.Sqrt( re[ i ]*re[ i ] + im[ i ]*im[ i ] );	//配列の二乗和平方根を計算
										// A zero magnitude has no logarithm, so −1000 marks that
										// bin instead; any nonzero magnitude r becomes
										// 20·log10(r), so r = 10 gives 20 dB.
										if( r == 0.0 )	//計算した値が0の時
										{
											ftin[ i ] = - 1000.0;	//フーリエ級数配列の該当位置に-1000.0を代入
										}
										else	//でなければ
										{
											ftin[ i ] = 20.0 * Math.Log10( r );	//フーリエ級数配列に計算した値の常用対数*20.0を代入
										}
									}
									progressBar.Increment( 19 );	//プログレスバーの19%を増加
									progressPercent.Text = string.Format( "{0:0} %", (double) progressBar.Value / (double) progressBar.Maximum*100.0 );	//プログレスパーセントを更新
									Application.DoEvents();	//イベント処理
									double_array_max( ftin, out ftinMax, out ftinMaxt );	//フーリエ級数配列の最大値と最大値の位置を取得
									double_array_min( ftin, out ftinMin, out ftinMint );	//フーリエ級数配列の最小値と最小値の位置を取得
									// Subtracting the peak puts the largest bin at 0 dB and the
									// others below it; the check skips this step when every bin is
									// the −1000 marker.
									if( ftinMax != -1000.0 )	//フーリエ級数配列の最大値が-1000.0でない時
									{
										//フーリエ級数配列の値からフーリエ級数配列の最大値を引く
										for( int i=0; i<ftdr / 2; i++ )
										{
											ftin[ i ] -= ftinMax;
										}
									}
									// pitch is the frequency step between bins, 1/(dt·ftdr); for
									// dt = 1e-6 s and ftdr = 1024 it is about 976.6 Hz.
									double pitch = 1.0 / dt / ftdr;	//ピッチを計算
									// Y maps 0 dB to the top and −40 dB to the bottom of
									// pictureBox3; with height 200, −10 dB gives Y = 50, and bins
									// below −40 dB fall below the panel.
									fps = new Point[ ftdr / 2 ];	//フーリエ級数配列の座標を計算する配列を初期化
									for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の座標を計算する配列の数だけ繰り返す
									{
										// Bin 0 is pinned to X = 0 because its frequency is zero.
										// Other bins are placed on a log2 axis from fmin to fmax:
										// with fmin 100 Hz, fmax 10 kHz and width 400, 1 kHz lands
										// at about 200.
										if( i == 0 )	//0なら
										{
											fps[ i ].X = 0;	//フーリエ級数配列の座標を計算する配列の位置0.Xに0を代入
										}
										else	//でなければ
										{
											//フーリエ級数配列の座標を計算する配列の位置iのXに
											//表示周波数範囲に対する対数軸上の位置を代入
											fps[ i ].X = (int) ( Math.Log( pitch * i / fmin ) / Math.Log( 2.0 ) * pictureBox3.Size.Width / Math.Log( fmax / fmin, 2.0 ) );
										}
										//フーリエ級数配列の座標を計算する配列の位置iに
										//ピクチャボックスの高さ
										//-（（フーリエ級数配列の該当位置の値+40.0）/40.0）*ピクチャボックスの高さ
										//を代入
										fps[ i ].Y = pictureBox3.Size.Height - (int) ( ( ftin[ i ] + 40.0 ) / 40.0  * pictureBox3.Size.Height );
									}
									//フーリエ級数配列の座標を計算する配列の座標を描画
									pictureBox3.Refresh();
								}
								// The flag is cleared before alertCheck, so the limit check starts
								// fresh for the new waveform; only this file branch calls it.
								alertflag = false;	//アラート用にフラグを初期化
								alertCheck();	//上下限チェックメソッドを呼ぶ
								statusLabel.Text = "Updating source wave completed";	//ステータスバーのラベルを更新
								// The bar and the percentage text are returned to zero once all
								// stages have finished.
								progressBar.Value = 0;	//プログレスバーを初期化
								progressPercent.Text = "0 %";	//プログレスパーセントを更新
							}
						}
					}
				}
				catch( OverflowException )	//オーバーフローエラー
				{
					// Only signalType, tin and tdr go back to the values the button handler saved;
					// dt, tmax, ps, ftin and the other fields keep whatever was already assigned.
					signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
					tin = tmptin;	//入力信号配列をバックアップした値で初期化
					tdr = tmptdr;	//データ数をバックアップした値で初期化
					MessageBox.Show( "Time Step is too short (#43)", "Overflow Error" );	//エラーメッセージ
				}
				catch( OutOfMemoryException )	//メモリオーバーエラー
				{
					signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
					tin = tmptin;	//入力信号配列をバックアップした値で初期化
					tdr = tmptdr;	//データ数をバックアップした値で初期化
					MessageBox.Show( "Out of memory (#44)", "Memory Allocation Error" );	//エラーメッセージ
				}
			}
			else if( signalType == 1 )	//信号タイプがガウシアンパルスの場合
			{
				// The Gaussian branch reuses the three parameter boxes as m (amplitude), a (decay
				// rate) and t0 (peak time).
				mulLabel.Visible = true;	//パラメータ1ラベルを表示
				atLabel.Visible = true;	//パラメータ2ラベルを表示
				t0Label.Visible = true;	//パラメータ3ラベルを表示
				mulLabel.Text = "m :";	//パラメータ1ラベルにテキストを表示
				atLabel.Text = "a :";	//パラメータ2ラベルにテキストを表示
				t0Label.Text = "t0 :";	//パラメータ3ラベルにテキストを表示
				sourceMulTextBox.Visible = true;	//パラメータ1テキストボックスを表示
				sourceAtTextBox.Visible = true;	//パラメータ2テキストボックスを表示
				sourceT0TextBox.Visible = true;	//パラメータ3テキストボックスを表示
				mulUnitLabel.Visible = true;	//単位1ラベルを表示
				// The amplitude unit shown follows the boundary-condition radio button: N/m^2 when
				// ssRadioButton is checked, N otherwise.
				if( ssRadioButton.Checked )	//電波源印加境界条件が時
				{
					mulUnitLabel.Text = "[N/m^2]";	//強さの単位(N/m^2)
				}
				else	//ソフトエッジ境界条件時
				{
					mulUnitLabel.Text = "[N]";	//強さの単位(N)
				}
				atUnitLabel.Visible = false;	//単位2ラベルを表示しない
				t0UnitLabel.Visible = true;	//単位3ラベルを表示
				//入力されたmulが数値（空は無効）であり、
				//かつ0より大きい（0しい以下なら無効）場合
				if( double.TryParse( sourceMulTextBox.Text, out tmp1 ) &&
				    tmp1 >= 0.0 &&
				    double.TryParse( sourceAtTextBox.Text, out tmp2 ) &&
				    tmp2 >= 0.0 &&
				    double.TryParse( sourceT0TextBox.Text, out tmp3 ) &&
				    tmp3 > 0.0 )
				{
					// Reached only when m and a are zero or more and t0 is greater than zero; any
					// other input skips the rebuild.
					if( unitTime == 0 )	//μs単位時
					{
						tmp3 /= 1.0e6;	//t0をμ秒単位からs単位に変換
					}
					else if( unitTime == 1 )	//ms単位時
					{
						tmp3 /= 1.0e3;	//t0をms単位からs単位に変換
					}
					//入力されたdtが数値（空は無効）であり、
					//かつ0より大きい（0しい以下なら無効）場合
					if( double.TryParse( dtTextBox.Text, out tmp4 ) && tmp4 > 0.0 )
					{
						if( unitTime == 0 )	//μs単位時
						{
							tmp4 /= 1.0e6;	//dtをμ秒単位からs単位に変換
						}
						else if( unitTime == 1 )	//ms単位時
						{
							tmp4 /= 1.0e3;	//dtをms単位からs単位に変換
						}
						////入力されたtmaxが数値（空は無効）であり、
						////かつ0より大きい（0しい以下なら無効）場合
						if( double.TryParse( tmaxTextBox.Text, out tmp5 ) && tmp5 > 0.0 )
						{
							if( unitTime == 0 )	//μs単位時
							{
								tmp5 /= 1.0e6;	//tmaxをμ秒単位からs単位に変換
							}
							else if( unitTime == 1 )	//ms単位時
							{
								tmp5 /= 1.0e3;	//tmaxをms単位からs単位に変換
							}
							// In this branch and the next two, the backups are restored on
							// failure, but no progress bar update and no alertCheck call happen.
							try
							{
								mul = tmp1;//入力された1番目のパラメータを取得
								at = tmp2;//入力された2番目のパラメータを取得
								t0 = tmp3;//入力された3番目のパラメータを取得
								dt = tmp4;	//時間考察幅を取得
								tmax = tmp5;	//最大時間を取得
								//2t0が最大時間より短い時
								if( t0 * 2.0 <= tmax )
								{
									// The pulse is generated over 2·t0, so the peak sits in the
									// middle, unless tmax is shorter; for example t0 = 1e-3 s with
									// dt = 1e-6 s gives 2000 samples.
									tdr = (int) ( t0 * 2.0 / dt );	//データ数を計算
								}
								else	//でなければ
								{
									tdr = (int) ( tmax / dt );	//データ数を計算
								}
								tin = new double[ tdr ];	//入力信号配列を初期化
								// Each sample is m·exp(−a·(t − t0)²), which reaches m at t = t0;
								// with a = 0 every sample equals m and the time plot stays flat.
								for( int i=0; i<tdr; i++ )	//入力信号配列の数だけ繰り返す
								{
									//入力信号配列にガウシアンパルスの式を計算した値を代入
									tin[ i ] = mul * Math.Exp( -at * Math.Pow( i * dt - t0, 2.0 ) );
								}
								double_array_max( tin, out tinMax, out tinMaxt );	//入力信号配列の最大値と最大値の位置を取得
								double_array_min( tin, out tinMin, out tinMint );	//入力信号配列の最小値と最小値の位置を取得
								ps = new Point[ tdr ];	//入力信号配列の座標を計算する配列を初期化
								for( int i=0; i<tdr; i++ )	//入力信号配列の座標を計算する配列の数だけ繰り返す
								{
									if( Math.Abs( tinMax - tinMin ) > 0.0 )	//入力信号配列の最大値-最小値の絶対値が0より大きい時
									{
										//入力信号配列の座標を計算する配列の位置iの座標を計算
										ps[ i ].X = (int) ( (double) i / (double) tdr * pictureBox1.Size.Width );//入力信号配列の座標を計算する配列の位置iのXを計算
										ps[ i ].Y = pictureBox1.Size.Height - (int) ( ( tin[ i ] - tinMin ) / ( tinMax - tinMin ) * pictureBox1.Size.Height );//入力信号配列の座標を計算する配列の位置iのYを計算
									}
								}
								pictureBox1.Refresh();	//画面描画
								// From here on, the plotting and spectrum steps match the file
								// branch, without the progress updates.
								int n = searchBitSize( tdr );	//28ビット以下で最大の2ベキ値を探して取得するメソッドを呼ぶ
								ftdr = 1 << n;	//考察幅を設定
								double[] tmpin = new double[ ftdr ];	//仮入力信号配列を初期化（入力信号配列の実数部）
								double[] re = new double[ ftdr ];	//高速フーリエ変換後の配列を初期化（実数部）
								double[] im = new double[ ftdr ];	//高速フーリエ変換後の配列を初期化（虚数部）
								for( int i=0; i<ftdr; i++ )	//考察幅の数だけ繰り返す
								{
									if( i < tdr )//現在位置が入力信号配列の数より小さい時
									{
										tmpin[ i ] = tin[ i ];	//入力信号配列を入力する
									}
									else	//でなければ
									{
										tmpin[ i ] = 0.0;	//入力しない
									}
								}
								// im is still all zeros here, so the transform input is purely
								// real.
								FFT( tmpin, im, out re, out im, n );	//高速フーリエ変換を行うメソッドを呼ぶ
								ftin = new double[ ftdr / 2 ];	//フーリエ級数配列を初期化
								for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の数だけ繰り返す
								{
									double r = Math.Sqrt( re[ i ]*re[ i ] + im[ i ]*im[ i ] );	//配列の二乗和平方根を計算
									if( r == 0.0 )	//計算した値が0なら
									{
										ftin[ i ] = - 1000.0;	//フーリエ級数配列の該当位置に-1000.0を代入
									}
									else	//でなければ
									{
										ftin[ i ] = 20.0 * Math.Log10( r );	//フーリエ級数配列に計算した値の常用対数*20.0を代入
									}
								}
								double_array_max( ftin, out ftinMax, out ftinMaxt );	//フーリエ級数配列の最大値と最大値の位置を取得
								double_array_min( ftin, out ftinMin, out ftinMint );	//フーリエ級数配列の最小値と最小値の位置を取得
								// This normalizes the spectrum the same way as the file branch, so
								// the plotted curve always peaks at 0 dB unless every bin is the
								// marker.
								if( ftinMax != -1000.0 )	//フーリエ級数配列の最大値が-1000.0でない時
								{
									//フーリエ級数配列の値からフーリエ級数配列の最大値を引く
									for( int i=0; i<ftdr / 2; i++ )
									{
										ftin[ i ] -= ftinMax;
									}
								}
								// The bin spacing depends on the padded length ftdr, not on tdr.
								double pitch = 1.0 / dt / ftdr;	//ピッチを計算
								fps = new Point[ ftdr / 2 ];	//フーリエ級数配列の座標を計算する配列を初期化
								for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の座標を計算する配列の数だけ繰り返す
								{
									if( i == 0 )	//0なら
									{
										fps[ i ].X = 0;	//フーリエ級数配列の座標を計算する配列の位置0.Xに0を代入
									}
									else	//でなければ
									{
										//フーリエ級数配列の座標を計算する配列の位置iのXに
										//表示周波数範囲に対する対数軸上の位置を代入
										fps[ i ].X = (int) ( Math.Log( pitch * i / fmin ) / Math.Log( 2.0 ) * pictureBox3.Size.Width / Math.Log( fmax / fmin, 2.0 ) );
									}
									//フーリエ級数配列の座標を計算する配列の位置iに
									//ピクチャボックスの高さ
									//-（（フーリエ級数配列の該当位置の値+40.0）/40.0）*ピクチャボックスの高さ
									//を代入
									fps[ i ].Y = pictureBox3.Size.Height - (int) ( ( ftin[ i ] + 40.0 ) / 40.0  * pictureBox3.Size.Height );
								}
								pictureBox3.Refresh();	//フーリエ級数配列の座標を計算する配列の座標を描画
							}
							catch( OverflowException )	//オーバーフローエラー
							{
								// Only these three fields are rolled back; mul, at, t0, dt and
								// tmax keep the new values already assigned in the try block.
								signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
								tin = tmptin;	//入力信号配列をバックアップした値で初期化
								tdr = tmptdr;	//考察幅をバックアップした値で初期化
								MessageBox.Show( "Time Step is too short (#43)", "Overflow Error" );	//エラーメッセージ
							}
							catch( OutOfMemoryException )	//メモリオーバーエラー
							{
								signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
								tin = tmptin;	//入力信号配列をバックアップした値で初期化
								tdr = tmptdr;	//考察幅をバックアップした値で初期化
								MessageBox.Show( "Out of memory (#44)", "Memory Allocation Error" );	//エラーメッセージ
							}
						}
					}
				}
			}
			else if( signalType == 2 )	//信号タイプがインパルスの場合
			{
				// The impulse branch reuses the boxes as fl and fh (band edges in the chosen
				// frequency unit) and t0 (time delay of the pulse centre).
				mulLabel.Visible = true;	//パラメータ1ラベルを表示
				atLabel.Visible = true;	//パラメータ2ラベルを表示
				t0Label.Visible = true;	//パラメータ3ラベルを表示
				mulLabel.Text = "fl :";	//パラメータ1ラベルにテキストを表示
				atLabel.Text = "fh :";	//パラメータ2ラベルにテキストを表示
				t0Label.Text = "t0 :";	//パラメータ3ラベルにテキストを表示
				sourceMulTextBox.Visible = true;	//パラメータ1テキストボックスを表示
				sourceAtTextBox.Visible = true;	//パラメータ2テキストボックスを表示
				sourceT0TextBox.Visible = true;	//パラメータ3テキストボックスを表示
				mulUnitLabel.Visible = true;	//単位1ラベルを表示
				// If none of the three frequency radio buttons is checked, the unit label keeps
				// its previous text.
				if( freqHzRadioButton.Checked )	//Hz単位選択時
				{
					mulUnitLabel.Text = "[Hz]";	//単位1ラベルのテキストにHzを表示
				}
				else if( freqKHzRadioButton.Checked )	//kHz単位選択時
				{
					mulUnitLabel.Text = "[kHz]";	//単位1ラベルのテキストにkHzを表示
				}
				else if( freqMHzRadioButton.Checked )	//MHz単位選択時
				{
					mulUnitLabel.Text = "[MHz]";	//単位1ラベルのテキストのMHzを表示
				}
				atUnitLabel.Visible = true;	//単位2ラベルを表示
				t0UnitLabel.Visible = true;	//単位3ラベルを表示
				////入力されたdtが数値（空は無効）であり、
				////かつ0より大きい（0しい以下なら無効）場合
				if( double.TryParse( dtTextBox.Text, out tmp4 ) && tmp4 > 0.0 )
				{
					if( unitTime == 0 )	//μs単位時
					{
						tmp4 /= 1.0e6;	//dtをμs単位からs単位に変換
					}
					else if( unitTime == 1 )	//ms単位時
					{
						tmp4 /= 1.0e3;	//dtをms単位からs単位に変換
					}
					////入力されたtmaxが数値（空は無効）であり、
					////かつ0より大きい（0しい以下なら無効）場合
					if( double.TryParse( tmaxTextBox.Text, out tmp5 ) && tmp5 > 0.0 )
					{
						if( unitTime == 0 )	//μs単位時
						{
							tmp5 /= 1.0e6;	//tmaxをμs単位からs単位に変換
						}
						else if( unitTime == 1 )	//ms単位時
						{
							tmp5 /= 1.0e3;	//tmaxをms単位からs単位に変換
						}
						//入力されたmulと単位が数値（空は無効）であり、
						//かつ0以上の場合
						if( double.TryParse( sourceMulTextBox.Text, out tmp6 ) && tmp6 >= 0.0 )
						{
							// unitFreq values other than 2 and 3 leave the frequency as typed, in
							// Hz.
							if( unitFreq == 2 )	//kHz単位時
							{
								tmp6 *= 1.0e3;	//fl（下限周波数）をkHz単位からHz単位に変換
							}
							else if( unitFreq == 3 )	//MHz単位時
							{
								tmp6 *= 1.0e6;	//MHz単位からHz単位に変換
							}
							//入力されたAtと単位が数値（空は無効）であり、
							//かつ0以上の場合
							if( double.TryParse( sourceAtTextBox.Text, out tmp10 ) && tmp10 >= 0.0 )
							{
								if( unitFreq == 2 )	//kHz単位時
								{
									tmp10 *= 1.0e3;	//fh（上限周波数）をkHz単位からHz単位に変換
								}
								else if( unitFreq == 3 )	//MHz単位時
								{
									tmp10 *= 1.0e6;	//MHz単位からHz単位に変換
								}
								//入力されたAtの方が入力されたMulより大きく
								//入力されたt0が数値（空は無効）であり、
								//かつ0より大きい（0しい以下なら無効）場合
								if( tmp10 > tmp6 && double.TryParse( sourceT0TextBox.Text, out tmp7 ) && tmp7 > 0.0 )
								{
									// Reached only when fh is strictly greater than fl and t0 is
									// positive; equal band edges skip the rebuild.
									if( unitTime == 0 )	//μs単位時
									{
										tmp7 /= 1.0e6;	//t0をμs単位からs単位に変換
									}
									else if( unitTime == 1 )	//ms単位時
									{
										tmp7 /= 1.0e3;	//t0をms単位からs単位に変換
									}
									//入力されたminFreqTextBoxが数値（空は無効）であり、
									//かつ0以上の場合
									if( double.TryParse( minFreqTextBox.Text, out tmp8 ) && tmp8 >= 0.0 )
									{
										// The display frequency limits must also parse, zero or
										// more for the lower and positive for the upper, before
										// the waveform is rebuilt.
										if( unitFreq == 2 )	//kHz単位時
										{
											tmp8 *= 1.0e3;	//f下限（下限周波数）をkHz単位からHz単位に変換
										}
										else if( unitFreq == 3 )	//MHz単位時
										{
											tmp8 *= 1.0e6;	//f下限（下限周波数）をMHz単位からHz単位に変換
										}
										//入力されたmaxFreqTextBoxが数値（空は無効）であり、
										//かつ0より大きい（0しい以下なら無効）場合
										if( double.TryParse( maxFreqTextBox.Text, out tmp9 ) && tmp9 > 0.0 )
										{
											if( unitFreq == 2 )	//kHz単位時
											{
												tmp9 *= 1.0e3;	//f上限（上限周波数）をkHz単位からHz単位に変換
											}
											else if( unitFreq == 3 )	//MHz単位時
											{
												tmp9 *= 1.0e6;	//f上限（上限周波数）をMHz単位からHz単位に変換
											}
											//x, y, z方向の格子定義リストの全格子に対して、sourcepointに対応する格子幅
											//を取得し、正であるなら
											if( xGridList.searchDelta( sourcePoint.x ) > 0.0 && yGridList.searchDelta( sourcePoint.y ) > 0.0 && zGridList.searchDelta( sourcePoint.z ) > 0.0 )
											{
												// The grid widths at sourcePoint must all be
												// positive in x, y and z, or the impulse is not
												// rebuilt.
												try
												{
													// The new dt, tmax and t0 are stored before
													// generation, so they persist even if a later step
													// throws.
													dt = tmp4;	//時間考察幅を取得
													tmax = tmp5;
													t0 = tmp7;
													double fmul = tmp6;
													double fat = tmp10;
													double xd = xGridList.searchDelta( sourcePoint.x );//x方向の格子定義リストの全格子に対して、sourcepointに対応する格子幅を取得
													double yd = yGridList.searchDelta( sourcePoint.y );//y方向の格子定義リストの全格子に対して、sourcepointに対応する格子幅を取得
													double zd = zGridList.searchDelta( sourcePoint.z );//z方向の格子定義リストの全格子に対して、sourcepointに対応する格子幅を取得
													//2t0が最大時間より短い時
													if( t0 * 2.0 <= tmax )
													{
														// As with the Gaussian, the pulse spans 2·t0 unless
														// tmax is shorter.
														tdr = (int) ( t0 * 2.0 / dt );	//データ数を計算
													}
													else	//でなければ
													{
														tdr = (int) ( tmax / dt );	//データ数を計算
													}
													tin = new double[ tdr ];	//入力信号配列を初期化
													for( int i=0; i<tdr; i++ )	//データ数だけ繰り返す
													{
														double t = dt * i;	//現在の時刻を計算
														// tmp is π(t − t0), so the sinc terms and the taper
														// are both centred on t0.
														double tmp = Math.PI * ( t - t0 );
														// Near t0 the expression sin(2f·x)/x tends to 2f, so
														// the limit is used directly when |tmp| is within
														// err; for example fl = 0 and fh = 1000 Hz give
														// 2000.
														if( Math.Abs( tmp ) <= err )	//計算した値の絶対値が0の時
														{
															// An fl below err is handled as a low-pass impulse,
															// with only the fh term.
															if( fmul < err )	//ローパス時
															{
																tin[ i ] = 2.0 * fat;//入力信号配列にsinc式を計算した値を代入
															}
															else	//でなければ
															{
																//入力信号配列にsinc式を計算した値を代入
																tin[ i ] = 2.0 * ( fat - fmul );
															}
														}
														else
														{
															// The taper 0.54 + 0.46·cos(tmp/t0) equals 1 at t =
															// t0 and 0.08 at t = 0 and t = 2·t0, so it softens
															// both ends of the pulse.
															if( fmul < err )	//ローパス時
															{
																//入力信号配列にsinc式を計算した値を代入
																tin[ i ] = Math.Sin( 2.0 * fat * tmp ) / tmp * ( 0.54 + 0.46 * Math.Cos( tmp / t0 ) );
															}
															else	//でなければ
															{
																//入力信号配列にsinc式を計算した値を代入
																tin[ i ] = ( Math.Sin( 2.0 * fat * tmp ) / tmp - Math.Sin( 2.0 * fmul * tmp ) / tmp ) * ( 0.54 + 0.46 * Math.Cos( tmp / t0 ) );
															}
														}
													}
													// The largest absolute sample becomes the divisor in
													// the loop below, so the scaled pulse fits within −1
													// to 1.
													double_array_max( tin, out tinMax, out tinMaxt );	//入力信号配列の最大値と最大値の位置を取得
													double_array_min( tin, out tinMin, out tinMint );	//入力信号配列の最小値と最小値の位置を取得
													for( int i=0; i<tdr; i++ )	//入力信号配列のサイズだけ繰り返す
													{
														//入力信号配列を入力信号配列の最大値と最小値の大きい方の絶対値で除す
														tin[ i ] /= Math.Max( Math.Abs( tinMax ), Math.Abs( tinMin ) );
													}
													// Fixing the plot range at −1 to 1 keeps zero at
													// mid-height, rather than stretching the curve to
													// its own extremes.
													tinMax = 1.0;	//入力信号配列の最大値を1に変換
													tinMin = -1.0;	//入力信号配列の最小値を-1に変換
													// Since the range is fixed, the flat-signal guard
													// below is always true for this branch.
													ps = new Point[ tdr ];	//入力信号配列の座標を計算する配列を初期化
													for( int i=0; i<tdr; i++ )	//入力信号配列の座標を計算する配列の数だけ繰り返す
													{
														if( Math.Abs( tinMax - tinMin ) > 0.0 )	//入力信号配列の最大値-最小値の絶対値が0より大きい時
														{
															//画面上にプロットされる座標を計算
															ps[ i ].X = (int) ( (double) i / (double) tdr * pictureBox1.Size.Width );
															ps[ i ].Y = pictureBox1.Size.Height - (int) ( ( tin[ i ] - tinMin ) / ( tinMax - tinMin ) * pictureBox1.Size.Height );
														}
													}
													pictureBox1.Refresh();	//画面描画
													// The padding, FFT and dB steps are the same as in
													// the other branches.
													int n = searchBitSize( tdr );	//28ビット以下で最大の2ベキ値を探して取得
													ftdr = 1 << n;	//考察幅を設定
													double[] tmpin = new double[ ftdr ];	//仮入力信号配列を初期化（入力信号配列の実数部）
													double[] re = new double[ ftdr ];	//高速フーリエ変換後の配列を初期化（実数部）
													double[] im = new double[ ftdr ];	//高速フーリエ変換後の配列を初期化（虚数部）
													for( int i=0; i<ftdr; i++ )	//考察幅の数だけ繰り返す
													{
														if( i < tdr )	//現在位置が入力信号配列の数より小さい時
														{
															tmpin[ i ] = tin[ i ];	//入力信号配列を入力する
														}
														else	//でなければ
														{
															tmpin[ i ] = 0.0;	//入力しない
														}
													}
													FFT( tmpin, im, out re, out im, n );	//高速フーリエ変換を行うメソッドを呼ぶ
													// The spectrum of the normalized pulse is what is
													// shown, so the absolute values of fl and fh only
													// affect its shape.
													ftin = new double[ ftdr / 2 ];	//フーリエ級数配列を初期化
													for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の数だけ繰り返す
													{
														double r = Math.Sqrt( re[ i ]*re[ i ] + im[ i ]*im[ i ] );	//配列の二乗和平方根を計算
														if( r == 0.0 )	//計算した値が0なら
														{
															ftin[ i ] = - 1000.0;	//フーリエ級数配列の該当位置に-1000.0を代入
														}
														else	//でなければ
														{
															ftin[ i ] = 20.0 * Math.Log10( r );	//フーリエ級数配列に計算した値の常用対数*20.0を代入
														}
													}
													double_array_max( ftin, out ftinMax, out ftinMaxt );	//フーリエ級数配列の最大値と最大値の位置を取得
													double_array_min( ftin, out ftinMin, out ftinMint );	//フーリエ級数配列の最小値と最小値の位置を取得
													if( ftinMax != -1000.0 )	//フーリエ級数配列の最大値が-1000.0でない時
													{
														//フーリエ級数配列の値からフーリエ級数配列の最大値を引く
														for( int i=0; i<ftdr / 2; i++ )
														{
															ftin[ i ] -= ftinMax;
														}
													}
													// The bin spacing uses the new dt and the padded
													// length ftdr.
													double pitch = 1.0 / dt / ftdr;	//ピッチを計算
													fps = new Point[ ftdr / 2 ];	//フーリエ級数配列の座標を計算する配列を初期化
													for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の座標を計算する配列の数だけ繰り返す
													{
														if( i == 0 )	//0なら
														{
															fps[ i ].X = 0;	//フーリエ級数配列の座標を計算する配列の位置0.Xに0を代入
														}
														else	//でなければ
														{
															//フーリエ級数配列の座標を計算する配列の位置iのXに
															//表示周波数範囲に対する対数軸上の位置を代入
															fps[ i ].X = (int) ( Math.Log( pitch * i / fmin ) / Math.Log( 2.0 ) * pictureBox3.Size.Width / Math.Log( fmax / fmin, 2.0 ) );
														}
														//フーリエ級数配列の座標を計算する配列の位置iに
														//ピクチャボックスの高さ
														//-（（フーリエ級数配列の該当位置の値+40.0）/40.0）*ピクチャボックスの高さ
														//を代入
														fps[ i ].Y = pictureBox3.Size.Height - (int) ( ( ftin[ i ] + 40.0 ) / 40.0  * pictureBox3.Size.Height );
													}
													pictureBox3.Refresh();	//フーリエ級数配列の座標を計算する配列の座標を描画
												}
												catch( OverflowException )	//オーバーフローエラー
												{
													// Error codes 45 and 46 distinguish this branch from
													// the Gaussian and file branches in the message
													// text.
													signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
													tin = tmptin;	//入力信号をバックアップした値で初期化
													tdr = tmptdr;	//考察幅をバックアップした値で初期化
													MessageBox.Show( "Time Step is too short (#45)", "Overflow Error" );	//エラーメッセージ
												}
												catch( OutOfMemoryException )	//メモリオーバーエラー
												{
													signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
													tin = tmptin;	//入力信号をバックアップした値で初期化
													tdr = tmptdr;	//考察幅をバックアップした値で初期化
													MessageBox.Show( "Out of memory (#46)", "Memory Allocation Error" );	//エラーメッセージ
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else if( signalType == 3 )	//信号タイプが正弦波の場合
			{
				// The sine branch uses only m (amplitude) and f (frequency); the t0 controls are
				// hidden and the t0 label text is cleared.
				mulLabel.Visible = true;	//パラメータ1ラベルを表示
				atLabel.Visible = true;	//パラメータ2ラベルを表示
				t0Label.Visible = false;	//パラメータ3ラベルを表示しない
				mulLabel.Text = "m :";	//パラメータ1ラベルにテキストを表示
				atLabel.Text = "f :";	//パラメータ2ラベルにテキストを表示
				t0Label.Text = "";	//パラメータ3ラベルにテキストを表示しない
				sourceMulTextBox.Visible = true;	//パラメータ1テキストボックスを表示
				sourceAtTextBox.Visible = true;	//パラメータ2テキストボックスを表示
				sourceT0TextBox.Visible = false;	//パラメータ3テキストボックスを表示しない
				mulUnitLabel.Visible = true;	//単位1ラベルを表示
				if( ssRadioButton.Checked )	//SS条件の場合
				{
					//パラメータ1の単位ラベルに電波源印加境界条件の時の単位を表示
					mulUnitLabel.Text = "[N/m^2]";
				}
				else	//ソフトエッジ境界条件の場合
				{
					//パラメータ1の単位ラベルにソフトエッジ境界条件の時の単位を表示
					mulUnitLabel.Text = "[N]";
				}
				atUnitLabel.Visible = true;
				t0UnitLabel.Visible = false;
				//入力されたmulTextBoxのTectが数値（空は無効）であり、
				//かつ0以上の場合
				if( double.TryParse( sourceMulTextBox.Text, out tmp1 ) && tmp1 >= 0.0 &&
				    double.TryParse( sourceAtTextBox.Text, out tmp2 ) && tmp2 >= 0.0 )
				{
					// Only f is converted here; the amplitude m has no frequency unit.
					if( unitFreq == 2 )	//kHz単位の場合
					{
						tmp2 *= 1.0e3;	//kHz単位をHz単位に変換
					}
					else if( unitFreq == 3 )	//MHz単位の場合
					{
						tmp2 *= 1.0e6;	//MHz単位をHz単位に変換
					}
					//入力されたdtが数値（空は無効）であり、
					//かつ0より大きい（0しい以下なら無効）場合
					if( double.TryParse( dtTextBox.Text, out tmp4 ) && tmp4 > 0.0 )
					{
						if( unitTime == 0 )	//μs単位の場合
						{
							tmp4 /= 1.0e6;	//dtをμs単位からs単位に変換
						}
						else if( unitTime == 1 )	//ms単位の場合
						{
							tmp4 /= 1.0e3;	//dtをms単位からs単位に変換
						}
						////入力されたtmaxが数値（空は無効）であり、
						////かつ0より大きい（0しい以下なら無効）場合
						if( double.TryParse( tmaxTextBox.Text, out tmp5 ) && tmp5 > 0.0 )
						{
							if( unitTime == 0 )	//μs単位の場合
							{
								tmp5 /= 1.0e6;	//tmaxをμs単位からs単位に変換
							}
							else if( unitTime == 1 )	//ms単位の場合
							{
								tmp5 /= 1.0e3;	//tmaxをms単位からs単位に変換
							}
							try
							{
							mul = tmp1;//入力された1番目のパラメータを取得
							at = tmp2;//入力された2番目のパラメータを取得
							dt = tmp4;	//時間考察幅を取得
							tmax = tmp5;
							// A sine has no natural end, so it always runs for the full tmax; tmax
							// 1e-3 s with dt 1e-6 s gives 1000 samples.
							tdr = (int) ( tmax / dt );	//データ数を計算
							tin = new double[ tdr ];	//入力信号配列を初期化
							// Each sample is m·sin(2π·f·i·dt), so the first sample is always zero;
							// with f = 0 or m = 0 the signal is flat and no points are mapped.
							for( int i=0; i<tdr; i++ )	//データ数の数だけ繰り返す
							{
								//入力信号配列に正弦波の式を計算した値を代入
								tin[ i ] = mul * Math.Sin( 2.0 * Math.PI * at * dt * i );
							}
							double_array_max( tin, out tinMax, out tinMaxt );	//入力信号配列の最大値と最大値の位置を取得
							double_array_min( tin, out tinMin, out tinMint );	//入力信号配列の最小値と最小値の位置を取得
							ps = new Point[ tdr ];	//入力信号配列の座標を計算する配列を初期化
							for( int i=0; i<tdr; i++ )	//入力信号配列の座標を計算する配列の数だけ繰り返す
							{
								if( Math.Abs( tinMax - tinMin ) > 0.0 )	//入力信号配列の最大値-最小値の絶対値が0より大きい時
								{
									//画面上にプロットされる座標を計算
									ps[ i ].X = (int) ( (double) i / (double) tdr * pictureBox1.Size.Width );
									ps[ i ].Y = pictureBox1.Size.Height - (int) ( ( tin[ i ] - tinMin ) / ( tinMax - tinMin ) * pictureBox1.Size.Height );
								}
							}
							pictureBox1.Refresh();	//画面描画
							// The same padding and FFT steps follow; the spectrum peak is then
							// moved to 0 dB.
							int n = searchBitSize( tdr );	//28ビット以下で最大の2ベキ値を探して取得するメソッドを呼ぶ
							ftdr = 1 << n;	//考察幅を設定
							double[] tmpin = new double[ ftdr ];	//仮入力信号配列を初期化（入力信号配列の実数部）
							double[] re = new double[ ftdr ];	//高速フーリエ変換後の配列を初期化（実数部）
							double[] im = new double[ ftdr ];	//高速フーリエ変換後の配列を初期化（虚数部）
							for( int i=0; i<ftdr; i++ )	//考察幅の数だけ繰り返す
							{
								if( i < tdr )	//現在位置が入力信号配列の数より小さい時
								{
									tmpin[ i ] = tin[ i ];	//入力信号配列を入力する
								}
								else	//でなければ
								{
									tmpin[ i ] = 0.0;	//入力しない
								}
							}
							FFT( tmpin, im, out re, out im, n );	//高速フーリエ変換を行うメソッドを呼ぶ
							ftin = new double[ ftdr / 2 ];	//フーリエ級数配列を初期化
							for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の数だけ繰り返す
							{
								double r = Math.Sqrt( re[ i ]*re[ i ] + im[ i ]*im[ i ] );	//配列の二乗和平方根を計算
								if( r == 0.0 )	//計算した値が0の時
								{
									ftin[ i ] = - 1000.0;	//フーリエ級数配列の該当位置に-1000.0を代入
								}
								else	//でなければ
								{
									ftin[ i ] = 20.0 * Math.Log10( r );	//フーリエ級数配列に計算した値の常用対数*20.0を代入
								}
							}
							double_array_max( ftin, out ftinMax, out ftinMaxt );	//フーリエ級数配列の最大値と最大値の位置を取得
							double_array_min( ftin, out ftinMin, out ftinMint );	//フーリエ級数配列の最小値と最小値の位置を取得
							if( ftinMax != -1000.0 )	//フーリエ級数配列の最大値が-1000.0でない時
							{
								//フーリエ級数配列の値からフーリエ級数配列の最大値を引く
								for( int i=0; i<ftdr / 2; i++ )
								{
									ftin[ i ] -= ftinMax;
								}
							}
							double pitch = 1.0 / dt / ftdr;	//ピッチを計算
							fps = new Point[ ftdr / 2 ];	//フーリエ級数配列の座標を計算する際に使用する配列を初期化
							for( int i=0; i<ftdr / 2; i++ )	//フーリエ級数配列の座標を計算する配列の数だけ繰り返す
							{
								if( i == 0 )	//0なら
								{
									fps[ i ].X = 0;	//フーリエ級数配列の座標を計算する配列の位置0.X(0軸の周波数)に0を代入
								}
								else	//でなければ
								{
									//フーリエ級数配列の座標を計算する配列の位置iのX(iの周波数)に
									//表示周波数範囲に対する対数軸上の位置を代入
									fps[ i ].X = (int) ( Math.Log( pitch * i / fmin ) / Math.Log( 2.0 ) * pictureBox3.Size.Width / Math.Log( fmax / fmin, 2.0 ) );
								}
								//フーリエ級数配列の座標を計算する配列の位置iのY(iの周波数)に
								//ピクチャボックスの高さ
								//-（（フーリエ級数配列の該当位置の値+40.0）/40.0）*ピクチャボックスの高さ
								//を代入
								fps[ i ].Y = pictureBox3.Size.Height - (int) ( ( ftin[ i ] + 40.0 ) / 40.0  * pictureBox3.Size.Height );
							}
							pictureBox3.Refresh();	//FFTした結果を表示する配列座標を描画
							}
							catch( OverflowException )	//オーバーフローエラー
							{
								// The rollback here uses the error codes 61 and 62.
								signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
								tin = tmptin;	//入力信号波形をバックアップした値で初期化
								tdr = tmptdr;	//データ数をバックアップした値で初期化
								MessageBox.Show( "Time Step is too short (#61)", "Overflow Error" );	//エラーメッセージ
							}
							catch( OutOfMemoryException )	//メモリオーバーエラー
							{
								signalType = tmpsignalType;	//信号タイプにバックアップした値を代入
								tin = tmptin;	//入力信号波形をバックアップした値で初期化
								tdr = tmptdr;	//データ数をバックアップした値で初期化
								MessageBox.Show( "Out of memory (#62)", "Memory Allocation Error" );	//エラーメッセージ
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Sourceファイルを開くダイアログで選択した波形データファイルを読み込むメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sourceOpenButton_Click( object sender, System.EventArgs e )
		{
			// These backups are what sourceUpdate restores on a failure, so they must be taken
			// before signalType or tin change.
			tmpsignalType = signalType;//model.signalTypeを一時的にtmpsignalTypeに代入
			tmptin = tin;//model.tinを一時的にtmptinに代入
			tmptdr = tdr;//model.tdrを一時的にtmptdrに代入
			// If the dialog is cancelled nothing is read, but allUpdate at the end still runs.
			if( openFileDialog3.ShowDialog() == DialogResult.OK )//波形ファイルを開くダイアログが開かれ、ファイル名が選択された時
			{
				// A record is a line with at least two comma-separated fields, a first field that
				// parses as a time of zero or more, and a second field that parses as a value; for
				// example "0.001,2.5" counts and a header like "t,v" does not.
				ntCount = 0; //時間 tからtからレコード数のカウンタを初期化
				int lineCount = 0;//ファイルの総行数のカウンタを初期化
				// The first pass only counts records and lines, so that the arrays in the second
				// pass can be sized exactly.
				using( FileStream fs = new FileStream( openFileDialog3.FileName, FileMode.Open, FileAccess.Read ) )//選択したファイルを開く
				{
					using( StreamReader sr = new StreamReader( fs, Encoding.GetEncoding( "Shift_JIS" ) ) )//ShiftJISで開く
					{
						try
						{
							// Peek returns −1 at the end of the stream, which ends the counting
							// loop.
							while( sr.Peek() >= 0 )
							{
								//t1 Tin, sr.Peek()が0以上の場合
								string line = sr.ReadLine();//ファイル行を取得
								string[] str = line.Split( new char[]{ ',' } );//ファイル行を",",で配列に分割
								double tmp = 0.0;//temp配列の初期化
								double tmpv = 0.0;
								//分割されたファイル行の配列0番目が数値であり、
								//0以上の場合
								if( str.Length > 1 && double.TryParse( str[ 0 ], out tmp ) && tmp >= 0.0 && double.TryParse( str[ 1 ], out tmpv ) )
								{
									// ntCount counts records only, while lineCount counts every
									// line, so the second pass knows how many lines to read.
									ntCount++;//時間 tからtからレコード数のカウンタを加算
								}
								lineCount++;//ファイルの総行数を加算
							}
						}
						catch( System.IO.EndOfStreamException )	//ファイルの終端に達した時
						{
							// The finally block below also closes the reader, and the using blocks
							// dispose it again afterward.
							if( sr != null )//波形データファイルの中身があるなら
							{
								sr.Close();//波形データファイルを閉じる
							}
						}
						catch( NullReferenceException )	//特殊な場合、原因は分かりませんでしたがエラーを起こす箇所
						{
							// After a failed count, signalType, tin and tdr are put back and the
							// file is not loaded.
							signalType = tmpsignalType;//model.signalTypeを一時的にした値を代入
							tin = tmptin;//model.tinを一時的にした値を代入
							tdr = tmptdr;//model.tdrを一時的にした値を代入
							MessageBox.Show( "Reading file failed (#80)", "File Read Error" );	//エラーメッセージ
							if( sr != null )
							{
								sr.Close();
							}
						}
						catch( FormatException )	//変数間で型が一致しない場合（想定では、波形データファイルの文字列をdoubleに変換するときのことだと思われる）
						{
							signalType = tmpsignalType;//model.signalTypeを一時的にした値を代入
							tin = tmptin;//model.tinを一時的にした値を代入
							tdr = tmptdr;//model.tdrを一時的にした値を代入
							MessageBox.Show( "Reading file failed (#81)", "File Read Error" );	//エラーメッセージ
							if( sr != null )
							{
								sr.Close();
							}
						}
						finally //途中でエラーが生じても必ず行われること
						{
							// Closing runs whether counting succeeded or failed, before the file
							// is opened a second time.
							if( sr != null )
							{
								sr.Close();
							}
						}
					}
				}
				// The second pass reopens the same file from the start and applies the same record
				// test, so index i runs from 0 to ntCount − 1.
				using( FileStream fs = new FileStream( openFileDialog3.FileName, FileMode.Open, FileAccess.Read ) )
				{
					using( StreamReader sr = new StreamReader( fs, Encoding.GetEncoding( "Shift_JIS" ) ) )
					{
						try
						{
							// Both arrays are replaced even if the count is zero; the previous
							// file data is dropped at this point.
							readT = new double[ ntCount ];//時間 tプロット用配列をレコード数で初期化
							readTin = new double[ ntCount ];//時間 Tinプロット用配列をレコード数で初期化
							int i = 0;//指定したファイル行（変数i）の初期化
							// The loop reads exactly lineCount lines, matching the count taken in
							// the first pass.
							for( int j=0; j<lineCount; j++ )
							{
								string line = sr.ReadLine();//ファイル行を取得
								string[] str = line.Split( new char[]{ ',' } );//ファイル行を","で配列に分割
								double tmp = 0.0;//temp配列の初期化
								double tmpv = 0.0;
								//分割されたファイル行の配列0番目が数値であり、
								//0以上の場合
								if( str.Length > 1 && double.TryParse( str[ 0 ], out tmp ) && tmp >= 0.0 && double.TryParse( str[ 1 ], out tmpv ) )
								{
									// The fields are parsed again with double.Parse; this gives
									// the same numbers the TryParse test accepted, under the same
									// culture.
									readT[ i ] = double.Parse( str[ 0 ] );//分割されたファイル行配列の0番目をもう一度doubleに変換してプロット用配列のの指定したファイル行に代入
									readTin[ i ] = double.Parse( str[ 1 ] );//分割されたファイル行配列の1番目をもう一度doubleに変換してプロット用配列のの指定したファイル行に代入
									i++;//指定したファイル行を加算
								}
							}
							if( sr != null )//波形データファイルの中身があるなら
							{
								sr.Close();//波形データファイルを閉じる
							}
							// signalType is switched to the file waveform only after both arrays
							// are filled, and sourceUpdate then resamples them onto dt.
							signalType = 0;//model.Source.SignalTypeを0に初期化
							sourceUpdate();//波形パネルを更新するメソッドを呼ぶ
						}
						catch( OutOfMemoryException )	//メモリオーバーエラー
						{
							signalType = tmpsignalType;//model.signalTypeを一時的にした値を代入
							tin = tmptin;//model.tinを一時的にした値を代入
							tdr = tmptdr;//model.tdrを一時的にした値を代入
							MessageBox.Show( "Out of memory (#49)", "Memory Allocation Error" );	//エラーメッセージ
							if( sr != null )//波形データファイルの中身があるなら
							{
								sr.Close();//波形データファイルを閉じる
							}
						}
						finally //途中でエラーが生じても必ず行われること
						{
							if( sr != null )//波形データファイルの中身があるなら
							{
								sr.Close();//波形データファイルを閉じる
							}
						}
					}
				}
			}
			// allUpdate runs even when the dialog was cancelled or reading failed, so the other
			// panels are refreshed either way.
			allUpdate();//波形パネル、波形FFTパネル、画面上の境界条件Margin、評価点、局所Yeeセル、ローカル格子の表示、可視光線の利用有無、分割設定の各パネルをアップデートするメソッドを呼ぶ
		}
		/// <summary>
		/// ガウシアンパルスボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gaussianButton_Click( object sender, System.EventArgs e )
		{
			// The backups come first, so that a failed Gaussian build can return to the previous
			// waveform.
			tmpsignalType = signalType;//model.signalTypeを一時的にtmpsignalTypeに代入
			tmptin = tin;//model.tinを一時的にtmptinに代入
			tmptdr = tdr;//model.tdrを一時的にtmptdrに代入
			signalType = 1;	//信号タイプをガウシアンパルスに代入
			sourceUpdate();//波形パネルを更新するメソッドを呼ぶ

			allUpdate();//波形パネル、波形FFTパネル、画面上の境界条件Margin、評価点、局所Yeeセル、ローカル格子の表示、可視光線の利用有無、分割設定の各パネルをアップデートするメソッドを呼ぶ
		}

		/// <summary>
		/// Switches to the windowed band-limited impulse in the same way as the other buttons: save
		/// the backups, set signalType 2, rebuild, then refresh all panels.
		/// </summary>
		private void iplsButton_Click( object sender, System.EventArgs e )
		{
			tmpsignalType = signalType;
			tmptin = tin;
			tmptdr = tdr;
			signalType = 2;
			sourceUpdate();

			allUpdate();
		}

		/// <summary>
		/// Switches to the sine waveform; the same backup step protects the previous waveform if
		/// the build fails.
		/// </summary>
		private void sineButton_Click( object sender, System.EventArgs e )
		{
			tmpsignalType = signalType;//model.signalTypeを一時的にtmpsignalTypeに代入
			tmptin = tin;//model.tinを一時的にtmptinに代入
			tmptdr = tdr;//model.tdrを一時的にtmptdrに代入
			signalType = 3;	//信号タイプを正弦波に代入
			sourceUpdate();//波形パネルを更新するメソッドを呼ぶ

			allUpdate();//波形パネル、波形FFTパネル、画面上の境界条件Margin、評価点、局所Yeeセル、ローカル格子の表示、可視光線の利用有無、分割設定の各パネルをアップデートするメソッドを呼ぶ
		}

		/// <summary>
		/// Fires after Refresh in sourceUpdate and whenever Windows repaints the box, so tdr and
		/// tin must stay consistent with each other at every point.
		/// </summary>
		private void pictureBox1_Paint( object sender, PaintEventArgs e )
		{
			// The grid is drawn first so the curve is painted on top of it.
			draw_backline( tdr, tin, e );//波形プロットパネルのグリッド線を描画
			draw_mainline( tdr, e );//波形プロットパネルの曲線を描画
		}

		/// <summary>
		/// Draws the spectrum panel from ftdr and ftin, repainting after each Refresh call on
		/// pictureBox3.
		/// </summary>
		private void pictureBox3_Paint( object sender, PaintEventArgs e )
		{
			draw_fbackline( ftdr, ftin, e );//波形フーリエ変換パネルのグリッド線を描画
			draw_fmainline( ftdr, e );//波形フーリエ変換パネルの曲線を描画
		}
	}
}
