using System;
using System.Windows.Forms;

namespace FDTD_SOLVER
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
            MainForm form = new MainForm();
            // A .fdc given on the command line is opened as File > Open would.
            if (args.Length != 0) { form.readData(args[0]); }
            Application.Run(form);
        }
    }
}
