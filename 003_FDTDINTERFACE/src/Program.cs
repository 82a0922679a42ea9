/*
 * Shows MainForm, passes it the first command-line argument if there is one, and pumps messages by
 * hand until the form closes.
 */
using System;
using System.Windows.Forms;

namespace FDTD_INTERFACE
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The using block disposes the form once the loop ends.
			using (MainForm form = new MainForm())
			{
				form.Show();
				if (args.Length != 0) { form.readVersion(args[0]); }
				// requestStop()を有効にするためにはDoEvents()によるメッセージペーピングが必要である。
				// しかし、単にDoEvents() だけではCPU使用率が100％のままなので、通常は
				// Thread.Sleep()によりスケジューラへ制御を渡してやりCPU使用率を抑える必要がある。
				while (form.Created)
				{
					System.Threading.Thread.Sleep(1);
					Application.DoEvents();
				}

			}
		}
	}

}
